/*
 * Recompiled menu drawing code that runs on an emulated CPU state `c` and memory `m`. One method
 * hands a transition call to a replaceable hook. The other draws a left/right choice item as two
 * text strings, two extended shapes and a rounded rectangle. Arguments arrive in A0–A3 and results
 * come back in V0. Callee-saved registers are spilled to a stack frame carved from SP and restored
 * before return. Each register or memory operation is followed by a guarded call that mirrors it
 * to the PgxpCpu tracker when `Pgxp.CpuTracking` is on, so each mirror call must stay right after
 * the operation it copies.
 */
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Runs the delegate in slot 126 of `__HookSlots` when one is installed, and then returns
        /// without calling the `_Orig` method. With no hook, the original body runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlotAttribute(126)] public static void TransitionOn__29tMenuItemOptionsTwoItemChoice(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { var hook = __HookSlots[126]; if (hook != null) { hook(c, m); return; } TransitionOn__29tMenuItemOptionsTwoItemChoice_Orig(c, m); }
        /// <summary>
        /// Takes the item pointer in A0, an x position in A1, a y position in A2 and a flag in A3.
        /// It returns nothing; every result is drawing done by the called routines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void Draw__31tMenuItemOptionsLeftRightChoiceiib_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var ram = (RecompOne.Runtime.Memory.PSMemory)m;
            uint _sp_tmp0 = c.SP;
            // Adding 4294967192 wraps to SP − 104, opening a 104-byte frame that the closing +104
            // releases. Offsets 16–24 hold outgoing stack arguments, 32–47 hold local structures,
            // and 64–96 hold the saved registers.
            c.SP = c.SP + 4294967192u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, _sp_tmp0);
            ram.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            // S1, S4, S5 and S6 keep the four incoming arguments across the calls below, because
            // A0–A3 are reloaded for each call's own arguments.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            ram.WriteU32(c.SP + 80u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            ram.WriteU32(c.SP + 84u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84u, c.S5);
            c.S5 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            ram.WriteU32(c.SP + 88u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 88u, c.S6);
            c.S6 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 7, c.S6);
            c.A0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Reads a pointer from a fixed global address. S3 is set 1312 bytes past it. The
            // halfwords at S3+16 and S3+18 later feed the second string's x offset, the second
            // shape's x and the rectangle's fourth field.
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 + 12020u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12020u, c.V0);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            ram.WriteU32(c.SP + 96u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 96u, c.RA);
            ram.WriteU32(c.SP + 92u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 92u, c.S7);
            ram.WriteU32(c.SP + 76u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
            ram.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
            ram.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            // The signed halfword at item+8 is passed with A0 = 6 and A2 = 0 to
            // CalcTextFadeSelToHi. Its V0 result becomes S2, the colour argument reused by both
            // text renders.
            c.A1 = (uint)(short)ram.ReadU16(c.S1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 8u, c.A1);
            uint _v2_tmp82 = c.V0;
            c.S3 = c.V0 + 1312u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 1312, c.S3, _v2_tmp82);
            // RA is loaded with the emulated return address before each direct call, so the callee
            // sees the value the emulated program would.
            c.RA = 2147593620u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcTextFadeSelToHi__F13tMenuTextTypess(c, m);
            // The word at item+4 is turned into a string pointer by TextSys_Word, which becomes
            // the first text's A0.
            c.A0 = ram.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4u, c.A0);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.RA = 2147593632u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            uint _s4_tmp89 = c.S4;
            // The first text goes at x = S4 + 148 and y = S5 + 3. Each is truncated to a signed
            // 16-bit value by the shift-left-16 / arithmetic-shift-right-16 pair, so S5 = 100
            // gives y = 103. S0 keeps that y for the second text.
            c.A1 = c.S4 + 148u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, 148, c.A1, _s4_tmp89);
            uint _a1_tmp91 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _a1_tmp91);
            uint _a1_tmp93 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _a1_tmp93);
            uint _s5_tmp95 = c.S5;
            c.S0 = c.S5 + 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 21, 3, c.S0, _s5_tmp95);
            uint _s0_tmp97 = c.S0;
            c.S0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, _s0_tmp97);
            uint _s0_tmp99 = c.S0;
            c.S0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, _s0_tmp99);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
            c.S7 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
            // The fifth and sixth render arguments go on the stack at SP+16 and SP+20: 0 and 1
            // here, and 0 and 2 for the second string.
            ram.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            ram.WriteU32(c.SP + 20u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 20u, c.S7);
            c.RA = 2147593684u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextRGB__FPcssics(c, m);
            // Indirect call: V1 is the object pointer at item+28, and its table pointer sits at
            // V1+12. The signed halfword at table+24 is added to V1 to form A0, and the word at
            // table+28 is the target given to `Dispatcher.Call`, with A1 = -1.
            c.V1 = ram.ReadU32(c.S1 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 28u, c.V1);
            c.V0 = ram.ReadU32(c.V1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = (uint)(short)ram.ReadU16(c.V0 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 24u, c.A0);
            c.V0 = ram.ReadU32(c.V0 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28u, c.V0);
            uint _v1_tmp121 = c.V1;
            uint _a0_tmp123 = c.A0;
            c.A0 = _v1_tmp121 + _a0_tmp123;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, _v1_tmp121, _a0_tmp123);
            c.RA = 2147593720u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            uint _v0_tmp126 = c.V0;
            // The call's V0 is sign-extended from 16 bits and converted by TextSys_Word into the
            // second string drawn below.
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _v0_tmp126);
            uint _v0_tmp128 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, _v0_tmp128);
            c.RA = 2147593732u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.A3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
            // The second string's x is built as follows. The halfword at S3+16 is sign-extended
            // and halved by shifting left 16 then arithmetic right 17. S4 and 217 are added, and
            // the sum is truncated to 16 bits. For example, a halfword of 40 with S4 = 10 gives 20
            // + 10 + 217 = 247. An odd negative value rounds down, so -5 halves to -3.
            c.A1 = ram.ReadU16(c.S3 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S3 + 16u, c.A1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            ram.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            uint _a1_tmp140 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _a1_tmp140);
            uint _a1_tmp142 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 17);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 17, c.A1, _a1_tmp142);
            uint _a1_tmp143 = c.A1;
            uint _s4_tmp146 = c.S4;
            c.A1 = _a1_tmp143 + _s4_tmp146;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 20, c.A1, _a1_tmp143, _s4_tmp146);
            uint _a1_tmp147 = c.A1;
            c.A1 = c.A1 + 217u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 217, c.A1, _a1_tmp147);
            uint _a1_tmp149 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, _a1_tmp149);
            uint _a1_tmp151 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, _a1_tmp151);
            c.RA = 2147593788u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_FullTextRGB__FPcssics(c, m);
            // CalcFadeVal gets two constant arguments plus the item's halfword at +8, the same
            // value used for the text fade. Its result is stored at SP+44, inside the block at
            // SP+40 whose address both DrawShapeExtended calls receive.
            c.A0 = 11862016u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint _a0_tmp158 = c.A0;
            c.A0 = c.A0 | 16896u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 16896, c.A0, _a0_tmp158);
            c.A2 = (uint)(short)ram.ReadU16(c.S1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 8u, c.A2);
            uint _zero_tmp163 = 0u;
            c.A1 = 48830u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 48830, c.A1, _zero_tmp163);
            c.RA = 2147593808u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fiii(c, m);
            uint _s4_tmp171 = c.S4;
            // First shape: A0 = 10, A1 = 280, x = S4 + 166, y = S5 + 6. Unlike the text positions,
            // these are not truncated to 16 bits.
            c.A2 = c.S4 + 166u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 20, 166, c.A2, _s4_tmp171);
            uint _s5_tmp175 = c.S5;
            c.A3 = c.S5 + 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 21, 6, c.A3, _s5_tmp175);
            ram.WriteU32(c.SP + 44u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
            // The flag in S6 chooses the sixth stack argument: 1 when the flag is zero and 0
            // otherwise. SP+16 is 0 on both paths.
            if (c.S6 == 0u) {
                ram.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                ram.WriteU32(c.SP + 20u, c.S7);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 20u, c.S7);
            } else {
                ram.WriteU32(c.SP + 16u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                ram.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            }
            c.A0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint _sp_tmp179 = c.SP;
            c.V0 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, _sp_tmp179);
            ram.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.RA = 2147593860u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // Second shape: A0 = 11, A1 = 280, same y, and x = S4 − the halfword at S3+16 + 303.
            // For example, S4 = 10 and a halfword of 40 give 273. The same flag rule picks the
            // value at SP+20.
            c.V0 = (uint)(short)ram.ReadU16(c.S3 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 16u, c.V0);
            uint _s5_tmp190 = c.S5;
            c.A3 = _s5_tmp190 + 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 21, 6, c.A3, _s5_tmp190);
            ram.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            uint _s4_tmp194 = c.S4;
            uint _v0_tmp195 = c.V0;
            c.V0 = _s4_tmp194 - _v0_tmp195;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 20, 2, c.V0, _s4_tmp194, _v0_tmp195);
            uint _v0_tmp196 = c.V0;
            if (c.S6 == 0u) {
                c.A2 = c.V0 + 303u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 303, c.A2, _v0_tmp196);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            } else {
                c.A2 = c.V0 + 303u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 303, c.A2, _v0_tmp196);
                ram.WriteU32(c.SP + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            }
            c.A0 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint _sp_tmp205 = c.SP;
            c.V0 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, _sp_tmp205);
            ram.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.RA = 2147593920u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // Builds a four-halfword rectangle at SP+32 from S4, S5, 297 and the halfword at
            // S3+18. It is drawn by DrawShape_NFS4RoundRectangle with -1 in A0, the rectangle's
            // address in A1 and the flag sign-extended from its low 16 bits in A2.
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint _sp_tmp210 = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, _sp_tmp210);
            c.V0 = 297u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint _s6_tmp219 = c.S6;
            c.A2 = c.S6 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 22, 16, c.A2, _s6_tmp219);
            ram.WriteU16(c.SP + 32u, (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 32u, c.S4);
            ram.WriteU16(c.SP + 34u, (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 34u, c.S5);
            ram.WriteU16(c.SP + 36u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36u, c.V0);
            c.V0 = ram.ReadU16(c.S3 + 18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 18u, c.V0);
            uint _a2_tmp225 = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, _a2_tmp225);
            ram.WriteU16(c.SP + 38u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 38u, c.V0);
            c.RA = 2147593964u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShape_NFS4RoundRectangle__FiR4RECTs(c, m);
            // Restores RA and S0–S7 from the frame, then releases it, so the caller gets back its
            // callee-saved registers unchanged.
            c.RA = ram.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 96u, c.RA);
            c.S7 = ram.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92u, c.S7);
            c.S6 = ram.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88u, c.S6);
            c.S5 = ram.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84u, c.S5);
            c.S4 = ram.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
            c.S3 = ram.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
            c.S2 = ram.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = ram.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = ram.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            uint _sp_tmp250 = c.SP;
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, _sp_tmp250);
        }
    }
}
