/*
 * Draws and sets up an in-box two-way slider menu item, using the shared CpuContext and PSMemory.
 * Each method works on the register fields of c. It saves callee-saved registers in a stack frame
 * it opens and closes itself, and passes arguments in A0–A3 plus words at SP+16 upward. The setup
 * method calls the left-right slider routine on the object and then stores defaults at offsets 8,
 * 24, 38, 40 and 44; the draw method later reads offsets 8 and 38 to feed its fade, text and
 * slider calls. Hook wrappers run a delegate registered in __HookSlots in place of the _Orig body,
 * and every step is mirrored into PgxpCpu when Pgxp.CpuTracking is set.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Draws the item whose pointer arrives in A0. A1 and A2 are stored as halfwords at
        /// object+32 and +34 and serve as the drawing origin. A3 is kept in S1 and passed to both
        /// squares and, less 8, to the slider. The method draws two squares, a text label and a
        /// slider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__25tInsideBoxLeftRightSlideriiib_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            // The 80-byte frame holds the outgoing stack arguments from SP+16 to SP+48 and the
            // saved S0–S4 and RA from SP+56 to SP+76. SP must return to its entry value at the
            // end.
            c.SP -= 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-80), c.SP, s);
            b.WriteU32(c.SP + 56, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0);
            // S0 holds the object pointer for the whole body because every call overwrites A0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.A0 = 5570560;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint @as = c.A0;
            c.A0 |= 7680;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)7680, c.A0, @as);
            b.WriteU32(c.SP + 76, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA);
            b.WriteU32(c.SP + 72, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72, c.S4);
            b.WriteU32(c.SP + 68, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68, c.S3);
            b.WriteU32(c.SP + 64, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64, c.S2);
            b.WriteU32(c.SP + 60, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60, c.S1);
            // The origin halfwords are stored in the object first because the calls clobber A1 and
            // A2. Every later use re-reads them from +32 and +34.
            b.WriteU16(c.S0 + 32, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 32, c.A1);
            c.A1 = 13107200;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint by = c.A1;
            c.A1 |= 15390;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)15390, c.A1, by);
            b.WriteU16(c.S0 + 34, (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S0 + 34, c.A2);
            // The third argument to CalcFadeVal is the signed halfword at object+8, which the
            // setup method initialises to 0. A0 and A1 carry fixed constants built from an
            // upper/lower pair.
            c.A2 = (uint)(short)(b.ReadU16(c.S0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 8, c.A2);
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
            // RA is loaded with a fixed address before each direct call, so the callee finds a
            // value in it. The RA saved at SP+76 is the one restored at exit.
            c.RA = 2147611796;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // call
            CalcFadeVal__Fiii(c, m);
            c.A0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A1 = (uint)(short)(b.ReadU16(c.S0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 8, c.A1);
            // The fade value returned in V0 is moved to S3 because the next call overwrites V0. It
            // becomes the first argument of both squares.
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            c.RA = 2147611816;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // call
            CalcTextFadeUnselToSel__F13tMenuTextTypess(c, m);
            // The first square gets the fade from S3, the origin re-read from the object, and the
            // A3 value kept in S1.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A3 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            c.S2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.A1 = (uint)(short)(b.ReadU16(c.S0 + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 32, c.A1);
            c.A2 = (uint)(short)(b.ReadU16(c.S0 + 34));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 34, c.A2);
            // S4 keeps the result of CalcTextFadeUnselToSel, which later becomes the fourth
            // argument of the text render call.
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
            // The fifth argument goes at SP+16, above the 16 bytes reserved for A0–A3. S2 = 1 is
            // reused for the second square because S2 survives calls.
            b.WriteU32(c.SP + 16, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
            c.RA = 2147611848;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // call
            PSXDrawSquare__Fiiiii(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = (uint)(short)(b.ReadU16(c.S0 + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 32, c.A1);
            c.A2 = (uint)(short)(b.ReadU16(c.S0 + 34));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 34, c.A2);
            c.A3 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            b.WriteU32(c.SP + 16, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
            uint @do = c.A2;
            // The second square is drawn 8 units below the first, for example origin y 40 gives
            // 48. It uses the same fade, the same A3 and the same fifth argument of 1.
            c.A2 += 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)8, c.A2, @do);
            c.RA = 2147611876;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // call
            PSXDrawSquare__Fiiiii(c, m);
            // The word at object+4 is passed to TextSys_Word__Fi, and its result in V0 becomes the
            // first argument of the render call.
            c.A0 = b.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
            uint @if = c.S1;
            // S1 drops by 8 here and keeps that value. It is sign-extended to 16 bits later and
            // passed as the slider's sixth argument at SP+20; for example, 40 becomes 32.
            c.S1 -= 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-8), c.S1, @if);
            c.RA = 2147611888;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // call
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = b.ReadU16(c.S0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 32, c.A1);
            c.A2 = b.ReadU16(c.S0 + 34);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 34, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            // The fifth and sixth arguments of the render call are both 0.
            b.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            b.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            // The text is placed at origin plus (4, 10). Each add is followed by a shift left and
            // an arithmetic shift right by 16, which keeps only the low 16 bits as a signed value;
            // for example, 0xFFFE + 4 = 0x10002 wraps to 2.
            uint @in = c.A1;
            c.A1 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, @in);
            uint @is = c.A1;
            c.A1 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, @is);
            uint on = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, on);
            uint @or = c.A2;
            c.A2 += 10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)10, c.A2, @or);
            uint acc = c.A2;
            c.A2 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, acc);
            uint @add = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, @add);
            c.RA = 2147611940;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // call
            FETextRender_FullTextRGB__FPcssics(c, m);
            // Makes an indirect call through the pointer at object+28. The word at offset 12 from
            // that pointer points to a record whose signed halfword at +16 is added to the pointer
            // to form A0, and whose word at +20 is the target address that Dispatcher.Call runs.
            // A1 is passed as -1.
            c.V1 = b.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28, c.V1);
            c.V0 = b.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12, c.V0);
            c.A1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = (uint)(short)(b.ReadU16(c.V0 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16, c.A0);
            c.V0 = b.ReadU32(c.V0 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0);
            uint @and = c.V1;
            uint cue = c.A0;
            c.A0 = @and + cue;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, @and, cue);
            c.RA = 2147611976;
            Dispatcher.Call(c, m, c.V0);
            uint dir = c.V0;
            // Only the low byte of the dispatched call's result is kept, and it becomes the
            // slider's first argument.
            c.A0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)255, c.A0, dir);
            uint emm = c.S1;
            c.S1 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, emm);
            uint emn = c.S1;
            c.S1 = (uint)((int)c.S1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 16, c.S1, emn);
            c.A3 = b.ReadU16(c.S0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 32, c.A3);
            c.V0 = b.ReadU16(c.S0 + 34);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 34, c.V0);
            c.V1 = b.ReadU32(c.S0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28, c.V1);
            // The slider origin is offset by (4, 2) from the stored origin, with the same 16-bit
            // wrap. A1 and A2 are the bytes at offsets 8 and 9 of the object pointed to by
            // object+28.
            uint emo = c.A3;
            c.A3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)4, c.A3, emo);
            uint emp = c.A3;
            c.A3 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, emp);
            uint emq = c.V0;
            c.V0 += 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, emq);
            uint emr = c.V0;
            c.V0 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, emr);
            c.A1 = b.ReadU8(c.V1 + 8);
            // For byte loads, PGXP tracking for the destination register is cleared instead of
            // recording a value.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = b.ReadU8(c.V1 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            uint ems = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, ems);
            // The slider's stack arguments, from the fifth onward, are: y+2, S1, the halfword at
            // object+38 (set to 5 by the setup method), 4, 4, 0, 0, the halfword at object+8, and
            // 0 at SP+48.
            b.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.V1 = (uint)(short)(b.ReadU16(c.S0 + 38));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 38, c.V1);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            b.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            b.WriteU32(c.SP + 36, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 36, 0);
            b.WriteU32(c.SP + 40, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 40, 0);
            b.WriteU32(c.SP + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
            c.V0 = (uint)(short)(b.ReadU16(c.S0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8, c.V0);
            uint emt = c.A3;
            c.A3 = (uint)((int)c.A3 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, emt);
            b.WriteU32(c.SP + 48, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48, 0);
            b.WriteU32(c.SP + 44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
            c.RA = 2147612084;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // call
            DrawSlider__FsssssssssbT9ss(c, m);
            // Restores the callee-saved registers and RA from the same slots they were saved to,
            // then releases the frame.
            c.RA = b.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
            c.S4 = b.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4);
            c.S3 = b.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3);
            c.S2 = b.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2);
            c.S1 = b.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1);
            c.S0 = b.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0);
            uint emu = c.SP;
            c.SP += 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, emu);
        }

        /// <summary>
        /// Hook slot 231: if a delegate is registered, it runs and the _Orig body is skipped;
        /// otherwise the call falls through to the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(231)]
        public static void __22tInsideBoxTwoWaySliderUiP13tListIteratori(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __h = __HookSlots[231]; if (__h != null) { __h(c, m); return; } __22tInsideBoxTwoWaySliderUiP13tListIteratori_Orig(c, m); }

        /// <summary>
        /// Sets up the two-way slider object whose pointer is in A0, storing the A3 value at +40.
        /// The object pointer is returned in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __22tInsideBoxTwoWaySliderUiP13tListIteratori_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, s);
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 and S1 keep the object pointer and A3 across the base call, which may overwrite
            // the argument registers. A1 and A2 pass through to it unchanged.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
            c.RA = 2147612144;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // call
            __24tMenuItemLeftRightSliderUiP13tListIterator(c, m);
            // These stores come after __24tMenuItemLeftRightSliderUiP13tListIterator returns, so
            // they replace anything it wrote at the same offsets. The draw method later reads +8
            // and +38.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // The word at object+24 is set to a fixed address formed from an upper half plus 2920.
            c.V1 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint @as = c.V1;
            c.V1 += 2920;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2920, c.V1, @as);
            b.WriteU32(c.V0 + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 24, c.V1);
            c.V1 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Only the low 16 bits of the A3 argument are kept at +40.
            b.WriteU16(c.V0 + 40, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.V0 + 40, c.S1);
            b.WriteU16(c.V0 + 8, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 8, 0);
            b.WriteU16(c.V0 + 38, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 38, c.V1);
            b.WriteU32(c.V0 + 44, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 44, 0);
            // Restores S1, S0 and RA from their frame slots before releasing the 32 bytes.
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint by = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, by);
        }

        /// <summary>
        /// Hook slot 232 wrapper for func_8001F628, with the same run-the-delegate-or-fall-through
        /// behaviour as slot 231.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(232)]
        public static void func_8001F628(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __h = __HookSlots[232]; if (__h != null) { __h(c, m); return; } func_8001F628_Orig(c, m); }

    }
}
