/*
 * Holds MIPS routines translated to C#: one draws a level read from an object, one sets up an
 * object after calling __7tScreen, and one clears per-slot icon data. Each public method checks
 * its entry in __HookSlots and runs the registered delegate instead of the matching _Orig body,
 * which runs only when the slot is empty. The _Orig bodies work directly on CpuContext registers
 * and PSMemory. They pass the object pointer in A0 and any arguments beyond A3 at SP+16 onward,
 * and they save and restore callee-saved registers and RA in their own stack frame. Loops call
 * Interrupts.Poll on every pass.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Dispatches through hook slot 779: a non-null delegate there replaces the whole routine,
        /// otherwise func_80047EC0_Orig runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(779)]
        public static void func_80047EC0(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[779];
            if (hook != null) { hook(c, m); return; }
            func_80047EC0_Orig(c, m);
        }

        /// <summary>
        /// Takes an object pointer in A0 and reads the halfword h at A0+92. It derives a level as
        /// clamp(2*h - 128, 0, 128). When 2*h is at least 100 it draws a text label and a box. It
        /// then draws four shapes, numbered 56 to 59, all using that level. Example: h=100 gives
        /// 200-128=72, and since 200&gt;=100 the label is drawn; h=40 gives -48, which clamps to 0,
        /// and no label is drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80047EC0_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            uint var_sp = c.SP;
            // Opens a 48-byte frame: RA, S1 and S0 are saved at SP+40/36/32, and SP+16..24 serve
            // as outgoing slots for callee arguments beyond A3.
            c.SP = c.SP - 48;
            // Each Pgxp line records the matching register or memory operation for the tracker
            // only when CpuTracking is on; it does not alter the computed values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, var_sp);
            memory.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            memory.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            memory.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            c.V0 = memory.ReadU16(c.A0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 92, c.V0);
            uint var_v0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, var_v0);
            // A1 keeps the doubled value for the later test against 100, while A0 becomes the
            // doubled value minus 128.
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            uint var_v0_2 = c.V0;
            c.A0 = c.V0 - 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)-128), c.A0, var_v0_2);
            uint var_a0 = c.A0;
            // Shifting left and then arithmetic-right by 16 sign-extends the low halfword, so the
            // comparisons below treat it as a signed 16-bit value.
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, var_a0);
            uint var_v0_3 = c.V0;
            c.V1 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, var_v0_3);
            uint var_v1 = c.V1;
            // Clamp logic: values of zero or less jump to L_800481F0 and give A0=0; values from 1
            // through 128 keep A0 as is; values above 128 take the else arm that forces A0 to 128.
            // Every path also loads V0 from A1 for the next test.
            c.V0 = unchecked((uint)((int)c.V1 < 128 ? 1u : 0u));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)128), c.V0, var_v1);
            if (c.V0 == 0) {
                uint var_v1_2 = c.V1;
                c.V0 = unchecked((uint)((int)c.V1 < 129 ? 1u : 0u));
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)129), c.V0, var_v1_2);
            } else {
                uint var_v1_3 = c.V1;
                c.V0 = unchecked((uint)((int)c.V1 < 129 ? 1u : 0u));
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)129), c.V0, var_v1_3);
                if ((int)c.V1 <= 0) goto L_800481F0;
            }
            if (c.V0 != 0) {
                uint var_a1 = c.A1;
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, var_a1);
            } else {
                uint var_a1_2 = c.A1;
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, var_a1_2);
                c.A0 = 128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            goto L_800481F4;
L_800481F0:
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            uint var_a1_3 = c.A1;
            c.V0 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, var_a1_3);
L_800481F4:
            uint var_v0_4 = c.V0;
            // V0 is now the sign-extended doubled halfword. Below 100 the label drawing is skipped
            // and S1 just takes the level.
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, var_v0_4);
            uint var_v0_5 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 < 100 ? 1u : 0u));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)100), c.V0, var_v0_5);
            if (c.V0 != 0) {
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            } else {
                // S1 holds the level across the calls below, because A0..A3 and V0 are reused for
                // arguments and results.
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                // Draws text entry 638 with 480, 220 and 1 in A1..A3 and with 1 and 4 in the two
                // stack slots, then looks up entry 638 again to measure it.
                c.A0 = 638;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 480;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 220;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                // RA is set to the return point before each call so the callee sees the same
                // return address the routine would have.
                c.RA = 0x80047F4C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_front.FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
                c.A0 = 638;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80047F54;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // The word returned by TextSys_Word__Fi goes to textpixels, and the result it
                // leaves in V0 sets the box size.
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 0x80047F5C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.textpixels(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = 480;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 220;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // A3 becomes -(result)-5, so a result of 60 gives -65. PSXDrawSquare__Fiiiii
                // receives 0, 480, 220, that value, and 7 in the first stack slot.
                uint var_v0_6 = 0u;
                uint var_v0_7 = c.V0;
                c.V0 = var_v0_6 - var_v0_7;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, var_v0_6, var_v0_7);
                uint var_v0_8 = c.V0;
                c.A3 = c.V0 - 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)-5), c.A3, var_v0_8);
                c.V0 = 7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.RA = 0x80047F7C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_front.PSXDrawSquare__Fiiiii(c, m);
            }
            // S0 counts shapes from 0, and S1 is sign-extended again so the stack argument carries
            // a signed 16-bit level.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            uint var_s1 = c.S1;
            c.V0 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, var_s1);
            uint var_v0_9 = c.V0;
            c.S1 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 16, c.S1, var_v0_9);
            uint var_s0 = c.S0;
            c.A0 = c.S0 + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)56), c.A0, var_s0);
// Each pass calls DrawShapeExtended with A0 = 56 + S0, zeros in A1..A3, the level at SP+16 and
// zeros at SP+20 and SP+24. The loop runs exactly four times, for shapes 56 through 59.
L_800480F4:
            Interrupts.Poll(c, m);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            memory.WriteU32(c.SP + 16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
            memory.WriteU32(c.SP + 20, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
            memory.WriteU32(c.SP + 24, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
            c.RA = 0x80047FA8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_front.DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            uint var_s0_2 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, var_s0_2);
            uint var_s0_3 = c.S0;
            c.V0 = unchecked((uint)((int)c.S0 < 4 ? 1u : 0u));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)4), c.V0, var_s0_3);
            if (c.V0 != 0) {
                uint var_s0_4 = c.S0;
                c.A0 = c.S0 + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)56), c.A0, var_s0_4);
                goto L_800480F4;
            }
            uint var_s0_5 = c.S0;
            c.A0 = c.S0 + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)56), c.A0, var_s0_5);
            // Restores RA, S1 and S0 from the frame and releases it, so the caller sees its
            // registers and stack pointer unchanged.
            c.RA = memory.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S1 = memory.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = memory.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint var_sp_2 = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, var_sp_2);
        }
        /// <summary>
        /// Dispatches through hook slot 780, falling back to __14tScreenMemcard_Orig when no
        /// delegate is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(780)]
        public static void __14tScreenMemcard(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[780];
            if (hook != null) { hook(c, m); return; }
            __14tScreenMemcard_Orig(c, m);
        }

        /// <summary>
        /// Runs __7tScreen on the object in A0 first, then sets three fields: the address
        /// 0x800121D8 at offset 96, -1 at offset 1412 and 1 at offset 104. The object pointer is
        /// kept in S0 across the call and is returned in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __14tScreenMemcard_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            uint var_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, var_sp);
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            memory.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 0x80047FE0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_front.__7tScreen(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // 0x80010000 plus 8664 yields 0x800121D8; the address is built in two steps, as with a
            // lui/addiu pair.
            c.V1 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint var_v1 = c.V1;
            c.V1 = c.V1 + 8664;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)8664), c.V1, var_v1);
            memory.WriteU32(c.V0 + 96, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 96, c.V1);
            c.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            memory.WriteU32(c.V0 + 1412, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 1412, c.V1);
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            memory.WriteU32(c.V0 + 104, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 104, c.V1);
            c.RA = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint var_sp_2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, var_sp_2);
        }
        /// <summary>
        /// Dispatches through hook slot 781, falling back to ReleaseIcons__14tScreenMemcard_Orig
        /// when no delegate is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(781)]
        public static void ReleaseIcons__14tScreenMemcard(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[781];
            if (hook != null) { hook(c, m); return; }
            ReleaseIcons__14tScreenMemcard_Orig(c, m);
        }

        /// <summary>
        /// Walks 15 slots of the object in A0. For index i it clears the bytes at offsets 592+i,
        /// 607+i and 622+i, which form three 15-byte runs laid back to back. If the halfword at
        /// 1300+2*i is nonzero, it releases that id through Texture_MenuReleaseClutId__Fs and then
        /// zeroes the halfword.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReleaseIcons__14tScreenMemcard_Orig(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            uint var_sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, var_sp);
            memory.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // S2 keeps the object base for the byte offsets, S1 the slot index, and S0 a cursor
            // that advances 2 bytes per slot through the halfword array.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            memory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
            memory.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
L_80048514:
            Interrupts.Poll(c, m);
            uint var_s2 = c.S2;
            uint var_s1 = c.S1;
            c.V0 = var_s2 + var_s1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 17, c.V0, var_s2, var_s1);
            memory.WriteU8(c.V0 + 592, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 592, 0);
            memory.WriteU8(c.V0 + 607, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 607, 0);
            memory.WriteU8(c.V0 + 622, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 622, 0);
            // A zero halfword means no id is held, so no release call is made. Zeroing it after
            // the release means a second call to this routine skips slots already released.
            c.A0 = memory.ReadU16(c.S0 + 1300);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 1300, c.A0);
            if (c.A0 != 0) {
                uint var_a0 = c.A0;
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, var_a0);
                uint var_a0_2 = c.A0;
                // The id is sign-extended to 16 bits before it is passed in A0.
                c.A0 = unchecked((uint)((int)c.A0 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, var_a0_2);
                c.RA = 0x8004805C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.Texture_MenuReleaseClutId__Fs(c, m);
                memory.WriteU16(c.S0 + 1300, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 1300, 0);
            }
            uint var_s1_2 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, var_s1_2);
            uint var_s1_3 = c.S1;
            // Index 15 ends the loop, so the last halfword handled is at offset 1328 and the last
            // bytes cleared are at 606, 621 and 636.
            c.V0 = unchecked((uint)((int)c.S1 < 15 ? 1u : 0u));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)15), c.V0, var_s1_3);
            if (c.V0 != 0) {
                uint var_s0 = c.S0;
                c.S0 = c.S0 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)2), c.S0, var_s0);
                goto L_80048514;
            }
            uint var_s0_2 = c.S0;
            c.S0 = c.S0 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)2), c.S0, var_s0_2);
            c.RA = memory.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint var_sp_2 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, var_sp_2);
        }
        /// <summary>
        /// Dispatches through hook slot 782, falling back to Initialize__14tScreenMemcard_Orig when
        /// no delegate is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(782)]
        public static void Initialize__14tScreenMemcard(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[782];
            if (hook != null) { hook(c, m); return; }
            Initialize__14tScreenMemcard_Orig(c, m);
        }
    }
}
