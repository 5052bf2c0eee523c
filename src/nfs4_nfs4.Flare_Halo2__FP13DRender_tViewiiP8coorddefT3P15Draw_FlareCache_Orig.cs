/*
 * Draws a screen-space effect for one world point. The point is taken relative to a view origin,
 * scaled down by 1024 and projected with the geometry coprocessor, and the method returns early
 * when a blink timer, a horizontal view cone, a minimum depth or a depth-limit check rejects it. A
 * 16-byte table entry, picked by the low byte of the third argument, supplies eight working bytes,
 * a fallback size and a flag word. Its bits switch on random jitter, a spin taken from screen
 * position, a fade or a stretch driven by an optional second world point, and an extra draw-mode
 * block. Stages pass results through the stack frame, the global size word at GP+4896 and the
 * coprocessor's rotation and translation registers; these are left set when one of three routines,
 * chosen by view depth, is called with the screen position and depth slot. Draw-mode blocks are
 * linked into a depth-indexed chain before and after that call, through a pointer pair in fixed
 * memory.
 */
using System;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Register arguments and one stacked word. A0 points at a block whose words at +8, +12 and +16
    /// are the origin subtracted from every point. A1 is a size, where -1 selects word 2 of the
    /// table entry. The low byte of A2 indexes the table, and its full value is compared with 30.
    /// A3 points at the point's x, y and z words. The word the caller placed at its own SP+16 is a
    /// second point, or zero. No result is prepared for the caller; the effects are memory writes
    /// and called routines. S0-S7 and RA are saved on entry and restored on every exit.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Flare_Halo2__FP13DRender_tViewiiP8coorddefT3P15Draw_FlareCache_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // All memory access in the method goes through this PSMemory view. It also supplies the
        // left/right word helpers used below to copy the working bytes into globals.
        var ram = (PSMemory)(object)m;
        uint __sp = c.SP;
        // Frame layout by offset. SP+16 holds the fifth argument for SetDrawMode_nfs4. SP+24-32
        // hold the view-space position, SP+40-44 and 48-52 the two scaled offsets, and SP+56-63
        // the working copy of the entry bytes. SP+64 and 88 hold the two screen positions and
        // SP+72-80 the second view-space position. SP+96-176 are vector and matrix scratch, SP+192
        // the depth slot, and SP+200-232 the saved registers. The caller's stacked argument
        // therefore sits at SP+256.
        c.SP = (uint)(c.SP - 240);
        // The PgxpCpu calls receive the operands and results of the step just performed. Nothing
        // in this method reads a value back from them, so they never steer the arithmetic or the
        // branches.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-240)), c.SP, __sp);
        // Each callee-saved register has a fixed slot: S0 at 200, rising by 4 up to S7 at 228, and
        // RA at 232. The epilogue reads these same slots back. These saves are interleaved with
        // the argument setup, so any new use of an S register must keep its slot.
        ram.WriteU32(c.SP + 200, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 200, c.S0);
        // S0 carries the size from here on. It is replaced by entry word 2 when it equals -1, and
        // it can grow by the random jitter before being published at GP+4896.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        ram.WriteU32(c.SP + 208, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 208, c.S2);
        // S2 keeps the third argument unmasked because the fade path compares the whole value with
        // 30. A value of 30 matches, but 286, whose low byte is also 30, does not. The streak path
        // later reuses S2 for an angle.
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        ram.WriteU32(c.SP + 220, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 220, c.S5);
        ram.WriteU32(c.SP + 204, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 204, c.S1);
        uint __rhs_2_1 = c.S2;
        // Only the low byte picks the entry, so indices run from 0 to 255; 286 and 30 both select
        // entry 30.
        c.S1 = (uint)((uint)(c.S2) & 255);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 18, unchecked((ushort)(255)), c.S1, __rhs_2_1);
        // The entry address is the fixed table base plus index*16, so index 3 gives base+48. The
        // word at +12 becomes the flag word in S3. Words 0 and 1 are later copied into the frame,
        // and word 2 is the fallback size.
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint __lhs_3_2 = c.V0;
        c.V0 = (uint)(c.V0 + 4696);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(4696)), c.V0, __lhs_3_2);
        uint __rhs_8_3 = c.S1;
        c.V1 = (uint)(c.S1 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 4, c.V1, __rhs_8_3);
        // The stacked argument is read from the caller's outgoing area, 16 bytes above the frame.
        c.A2 = ram.ReadU32(c.SP + 256);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 256, c.A2);
        uint __lhs_9_4 = c.V1;
        uint __rhs_9_5 = c.V0;
        c.V1 = (uint)(c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs_9_4, __rhs_9_5);
        ram.WriteU32(c.SP + 232, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 232, c.RA);
        ram.WriteU32(c.SP + 228, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 228, c.S7);
        ram.WriteU32(c.SP + 224, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 224, c.S6);
        ram.WriteU32(c.SP + 216, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 216, c.S4);
        ram.WriteU32(c.SP + 212, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 212, c.S3);
        // S3 holds the flag word for the whole method. Every optional stage is a single bit test
        // against it, and no stage writes it back.
        c.S3 = ram.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1 + 12, c.S3);
        // Without a second point, bits 0 and 2 are cleared; the mask keeps every bit except those
        // worth 1 and 4. Both stages that dereference the stacked pointer are thereby skipped, and
        // flags 0x47 become 0x42. S5, the spin angle, is zeroed on both paths, so the later Z
        // rotation is by 0 unless bit 8 sets it.
        if (c.A2 != 0) {
            c.S5 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        } else {
            c.S5 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            c.V0 = 4294967290u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint __lhs_32_6 = c.S3;
            uint __rhs_32_7 = c.V0;
            c.S3 = (uint)(c.S3 & c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 2, c.S3, __lhs_32_6, __rhs_32_7);
        }
        // V0 keeps the origin block's base because A0 is overwritten by the origin y before the
        // origin z is read. Likewise, A3 is replaced by its own third word only after its first
        // two words are loaded. Afterwards T1, A0 and T0 hold the origin x, y and z, and they are
        // reused for the second point.
        uint __lhs_38_8 = c.A0;
        c.V0 = (uint)(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(8)), c.V0, __lhs_38_8);
        c.V1 = ram.ReadU32(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
        c.A1 = ram.ReadU32(c.A3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 4, c.A1);
        c.T1 = ram.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 8, c.T1);
        c.A3 = ram.ReadU32(c.A3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 + 8, c.A3);
        c.A0 = ram.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4, c.A0);
        c.T0 = ram.ReadU32(c.V0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 8, c.T0);
        uint __lhs_65_9 = c.V1;
        uint __rhs_65_10 = c.T1;
        // Each axis is point minus origin, in wrapping 32-bit arithmetic.
        c.V1 = (uint)(c.V1 - c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 9, c.V1, __lhs_65_9, __rhs_65_10);
        uint __lhs_70_11 = c.A1;
        uint __rhs_70_12 = c.A0;
        c.A1 = (uint)(c.A1 - c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, __lhs_70_11, __rhs_70_12);
        uint __lhs_75_13 = c.A3;
        uint __rhs_75_14 = c.T0;
        c.A3 = (uint)(c.A3 - c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 8, c.A3, __lhs_75_13, __rhs_75_14);
        uint __rhs_80_15 = c.V1;
        // An arithmetic shift by 10 divides by 1024, rounding toward negative infinity: 5120 gives
        // 5 and -1500 gives -2. Only the low 16 bits are stored, so the short vector at SP+40 is
        // exact only while each difference stays within roughly ±33.5 million.
        c.V0 = (uint)((int)(c.V1) >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 10, c.V0, __rhs_80_15);
        ram.WriteU16(c.SP + 40, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
        uint __rhs_83_16 = c.A1;
        c.V0 = (uint)((int)(c.A1) >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 10, c.V0, __rhs_83_16);
        ram.WriteU16(c.SP + 42, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
        uint __rhs_86_17 = c.A3;
        c.V0 = (uint)((int)(c.A3) >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 10, c.V0, __rhs_86_17);
        ram.WriteU16(c.SP + 44, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
        // Bits 0 and 2 both need the second point. It is converted the same way into the short
        // vector at SP+48, reusing the origin still held in T1, A0 and T0. Both branches leave V0
        // holding bit 16 for the blink test.
        uint __rhs_89_18 = c.S3;
        c.V0 = (uint)((uint)(c.S3) & 5);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(5)), c.V0, __rhs_89_18);
        if (c.V0 == 0) {
            uint __rhs_90_19 = c.S3;
            c.V0 = (uint)((uint)(c.S3) & 16);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(16)), c.V0, __rhs_90_19);
        } else {
            uint __rhs_91_20 = c.S3;
            c.V0 = (uint)((uint)(c.S3) & 16);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(16)), c.V0, __rhs_91_20);
            // The fifth argument is dereferenced only here and only when bit 0 or 2 survived the
            // masking above, so a zero pointer never reaches these loads.
            c.V1 = ram.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
            c.A1 = ram.ReadU32(c.A2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 4, c.A1);
            c.A3 = ram.ReadU32(c.A2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A2 + 8, c.A3);
            uint __lhs_98_21 = c.V1;
            uint __rhs_98_22 = c.T1;
            c.V1 = (uint)(c.V1 - c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 9, c.V1, __lhs_98_21, __rhs_98_22);
            uint __lhs_103_23 = c.A1;
            uint __rhs_103_24 = c.A0;
            c.A1 = (uint)(c.A1 - c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, __lhs_103_23, __rhs_103_24);
            uint __lhs_108_25 = c.A3;
            uint __rhs_108_26 = c.T0;
            c.A3 = (uint)(c.A3 - c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 8, c.A3, __lhs_108_25, __rhs_108_26);
            uint __rhs_113_27 = c.V1;
            c.V0 = (uint)((int)(c.V1) >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 10, c.V0, __rhs_113_27);
            ram.WriteU16(c.SP + 48, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48, c.V0);
            uint __rhs_116_28 = c.A1;
            c.V0 = (uint)((int)(c.A1) >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 10, c.V0, __rhs_116_28);
            ram.WriteU16(c.SP + 50, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 50, c.V0);
            uint __rhs_119_29 = c.A3;
            c.V0 = (uint)((int)(c.A3) >> 10);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 10, c.V0, __rhs_119_29);
            ram.WriteU16(c.SP + 52, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 52, c.V0);
            uint __rhs_122_30 = c.S3;
            c.V0 = (uint)((uint)(c.S3) & 16);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(16)), c.V0, __rhs_122_30);
        }
        // Blink stage. Bit 16 tests a global counter shifted right by 6. Bit 32 tests the counter
        // plus 27 shifted right by 5. The effect is skipped when bit 0 of the chosen value is 1.
        // With neither bit set the flag goes false and nothing is tested. Bit 16 takes precedence
        // when both are set.
        bool __testVisibleBit = true;
        if (c.V0 == 0) {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __rhs_131_32 = c.S3;
            c.V0 = (uint)((uint)(c.S3) & 32);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(32)), c.V0, __rhs_131_32);
            if (c.V0 == 0) {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                __testVisibleBit = false;
            } else {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Bit 32 gives a period of 64 counts, 32 shown and 32 hidden, offset by 27. A
                // counter of 5 gives (5+27)>>5 = 1, which hides the effect; a counter of 40 gives
                // 67>>5 = 2, which shows it.
                c.V0 = ram.ReadU32(c.V0 - 3224);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
                uint __lhs_137_33 = c.V0;
                c.V0 = (uint)(c.V0 + 27);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(27)), c.V0, __lhs_137_33);
                uint __rhs_137_34 = c.V0;
                c.V0 = (uint)((int)(c.V0) >> 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, __rhs_137_34);
            }
        } else {
            // Bit 16 shows the effect for 64 counts, then hides it for 64. A counter of 70 gives
            // 70>>6 = 1, hidden; 130 gives 2, shown.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ram.ReadU32(c.V0 - 3224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
            uint __rhs_129_31 = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, __rhs_129_31);
        }
        if (__testVisibleBit) {
            uint __rhs_142_35 = c.V0;
            c.V0 = (uint)((uint)(c.V0) & 1);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(1)), c.V0, __rhs_142_35);
        }
        // Everything that projects or draws sits inside this block. Any rejection below falls
        // through to the shared epilogue, so nothing after it needs its own cleanup.
        if (!__testVisibleBit || c.V0 == 0) {
            // Flare_SetMatrix is called with a fixed global block as its argument. The RTPS that
            // follows projects with whatever rotation and translation the coprocessor holds after
            // this call returns, so the call has to stay ahead of it.
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint __lhs_146_36 = c.A0;
            c.A0 = (uint)(c.A0 + 260);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(260)), c.A0, __lhs_146_36);
            // Before each call RA is set to a constant, the return point that the machine's call
            // would have recorded. The values computed here never read it.
            c.RA = 2148328372;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Flare_SetMatrix__FP10matrixtdef(c, m);
            uint __lhs_150_37 = c.SP;
            c.V0 = (uint)(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(40)), c.V0, __lhs_150_37);
            // The short vector at SP+40 is loaded as the coprocessor input, with x and y packed in
            // one word and z in the next, and then projected. MAC1-MAC3 then hold the view-space
            // position, and SXY2 and SZ3 hold the screen position and depth; all are read out
            // below.
            uint __rhs_152_38 = ram.ReadU32(c.V0);
            RecompOne.Runtime.Gte.Write(0, __rhs_152_38);
            PgxpCpu.Lwc2(0, c.V0, __rhs_152_38);
            uint __rhs_154_39 = ram.ReadU32(c.V0 + 4);
            RecompOne.Runtime.Gte.Write(1, __rhs_154_39);
            PgxpCpu.Lwc2(1, c.V0 + 4, __rhs_154_39);
            RecompOne.Runtime.Gte.Rtps(12, false);
            // The entry address is rebuilt because the call above may have changed V0 and V1.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __lhs_158_40 = c.V0;
            c.V0 = (uint)(c.V0 + 4696);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(4696)), c.V0, __lhs_158_40);
            uint __rhs_160_41 = c.S1;
            c.V1 = (uint)(c.S1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 4, c.V1, __rhs_160_41);
            uint __lhs_161_42 = c.V1;
            uint __rhs_161_43 = c.V0;
            c.V1 = (uint)(c.V1 + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs_161_42, __rhs_161_43);
            // The entry's first eight bytes are copied to SP+56 and SP+60, so the jitter can alter
            // the copy while the table stays unchanged.
            c.V0 = ram.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            ram.WriteU32(c.SP + 56, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
            c.V0 = ram.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
            ram.WriteU32(c.SP + 60, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60, c.V0);
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Only exactly -1 falls back to the entry's third word. Any other size, including 0,
            // is used as given.
            if (c.S0 != c.V0) {
                // S6 holds SP+24, the address of the view-space x, y and z, for the rest of the
                // method. The streak path later reads its translation through it.
                c.S6 = (uint)(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, unchecked((short)(24)), c.S6, c.SP);
            } else {
                c.S6 = (uint)(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, unchecked((short)(24)), c.S6, c.SP);
                c.S0 = ram.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V1 + 8, c.S0);
            }
            uint __lhs_177_44 = RecompOne.Runtime.Gte.Read(25);
            ram.WriteU32(c.S6, __lhs_177_44);
            PgxpCpu.Swc2(25, c.S6, __lhs_177_44);
            uint __lhs_179_45 = RecompOne.Runtime.Gte.Read(26);
            ram.WriteU32(c.S6 + 4, __lhs_179_45);
            PgxpCpu.Swc2(26, c.S6 + 4, __lhs_179_45);
            uint __lhs_181_46 = RecompOne.Runtime.Gte.Read(27);
            ram.WriteU32(c.S6 + 8, __lhs_181_46);
            PgxpCpu.Swc2(27, c.S6 + 8, __lhs_181_46);
            // View-cone test. The effect is drawn only when z >= x, z >= -x (that is, z >= |x|)
            // and z >= 128; y is not tested. x=-300 with z=500 passes. x=600 with z=500 fails the
            // first compare. x=50 with z=100 passes the cone but fails the 128 floor.
            c.A0 = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
            c.V1 = ram.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
            uint __lhs_187_47 = c.V1;
            uint __rhs_187_48 = c.A0;
            c.V0 = (int)(c.V1) < (int)(c.A0) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, __lhs_187_47, __rhs_187_48);
            // Failing z >= x ends the method here: only -x is computed, and nothing further runs.
            if (c.V0 != 0) {
                uint __lhs_188_49 = 0;
                uint __rhs_188_50 = c.A0;
                c.V0 = (uint)(__lhs_188_49 - __rhs_188_50);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, __lhs_188_49, __rhs_188_50);
            } else {
                uint __lhs_190_49 = 0;
                uint __rhs_190_50 = c.A0;
                c.V0 = (uint)(__lhs_190_49 - __rhs_190_50);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, __lhs_190_49, __rhs_190_50);
                uint __lhs_191_51 = c.V1;
                uint __rhs_191_52 = c.V0;
                c.V0 = (int)(__lhs_191_51) < (int)(__rhs_191_52) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, __lhs_191_51, __rhs_191_52);
                if (c.V0 != 0) {
                    uint __lhs_197_53 = c.V1;
                    // The 128 floor is signed, so any negative z has already failed the cone and
                    // never reaches this compare.
                    c.V0 = (int)(c.V1) < 128 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(128)), c.V0, __lhs_197_53);
                } else {
                    uint __lhs_200_54 = c.V1;
                    c.V0 = (int)(c.V1) < 128 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(128)), c.V0, __lhs_200_54);
                    if (c.V0 != 0) {
                        c.V0 = (uint)(c.SP + 64);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(64)), c.V0, c.SP);
                    } else {
                        c.V0 = (uint)(c.SP + 64);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(64)), c.V0, c.SP);
                        // SXY2 holds screen x and y as two halfwords, landing at SP+64 (x) and
                        // SP+66 (y). SP+64 is also the first argument handed to whichever drawing
                        // routine runs.
                        uint __lhs_207_56 = RecompOne.Runtime.Gte.Read(14);
                        ram.WriteU32(c.V0, __lhs_207_56);
                        PgxpCpu.Swc2(14, c.V0, __lhs_207_56);
                        c.V0 = (uint)(c.SP + 192);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(192)), c.V0, c.SP);
                        // The depth slot is SZ3 >> 3, done as >>2 and then >>1 through SP+192; an
                        // SZ3 of 800 gives slot 100. The final value at SP+192 indexes both
                        // draw-mode links and is the second argument of the drawing routine.
                        c.T4 = RecompOne.Runtime.Gte.Read(19);
                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 19, c.T4);
                        uint __rhs_211_57 = c.T4;
                        c.T4 = (uint)((int)(c.T4) >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(12, 12, 2, c.T4, __rhs_211_57);
                        ram.WriteU32(c.V0, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V0, c.T4);
                        c.V0 = ram.ReadU32(c.SP + 192);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 192, c.V0);
                        uint __rhs_214_58 = c.V0;
                        c.V1 = (uint)((int)(c.V0) >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 1, c.V1, __rhs_214_58);
                        // A negative slot is rejected. So is any slot above a global limit minus
                        // 3: with a limit of 1024, slot 1021 is drawn and slot 1022 is not.
                        if ((int)(c.V1) < 0) {
                            ram.WriteU32(c.SP + 192, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 192, c.V1);
                        } else {
                            ram.WriteU32(c.SP + 192, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 192, c.V1);
                            c.V0 = 2148794368;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = ram.ReadU32(c.V0 - 5480);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5480, c.V0);
                            uint __lhs_222_59 = c.V0;
                            c.V0 = (uint)(c.V0 - 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-3)), c.V0, __lhs_222_59);
                            uint __lhs_224_60 = c.V0;
                            uint __rhs_224_61 = c.V1;
                            c.V0 = (int)(__lhs_224_60) < (int)(__rhs_224_61) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs_224_60, __rhs_224_61);
                            if (c.V0 != 0) {
                                uint __rhs_226_62 = c.S3;
                                // Bit 128 jitters the effect. r = random() mod 20 is added to the
                                // size four times over, and once to six of the eight copied bytes.
                                c.V0 = (uint)((uint)(c.S3) & 128);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(128)), c.V0, __rhs_226_62);
                            } else {
                                uint __rhs_228_63 = c.S3;
                                c.V0 = (uint)((uint)(c.S3) & 128);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(128)), c.V0, __rhs_228_63);
                                if (c.V0 == 0) {
                                    uint __rhs_229_64 = c.S3;
                                    c.V0 = (uint)((uint)(c.S3) & 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(8)), c.V0, __rhs_229_64);
                                } else {
                                    uint __rhs_231_65 = c.S3;
                                    c.V0 = (uint)((uint)(c.S3) & 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(8)), c.V0, __rhs_231_65);
                                    c.RA = 2148328596;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    random(c, m);
                                    // The unsigned multiply by the constant assembled here
                                    // (3435973837) keeps the high word, and the shift by 4 then
                                    // divides by 20 for any 32-bit input. For 47 the high word is
                                    // 37, which gives 2.
                                    c.V1 = 3435921408;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    uint __lhs_236_69 = c.V1;
                                    c.V1 = (uint)(c.V1 | 52429);
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(52429)), c.V1, __lhs_236_69);
                                    uint __lhs_237_67 = c.V0;
                                    uint __rhs_237_68 = c.V1;
                                    ulong __prod_237_70 = (ulong)__lhs_237_67 * (ulong)__rhs_237_68;
                                    c.LO = (uint)__prod_237_70;
                                    c.HI = (uint)(__prod_237_70 >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __lhs_237_67, __rhs_237_68, false);
                                    c.T7 = c.HI;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(15, c.T7, c.HI);
                                    uint __rhs_238_71 = c.T7;
                                    c.A0 = (uint)(c.T7 >> 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 15, 4, c.A0, __rhs_238_71);
                                    uint __rhs_238_72 = c.A0;
                                    // A0*4 + A0, then *4, is A0*20. Subtracting it leaves the
                                    // remainder, always 0 to 19; for 47 that is 47 - 40 = 7.
                                    c.V1 = (uint)(c.A0 << 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, __rhs_238_72);
                                    uint __lhs_239_73 = c.V1;
                                    uint __rhs_239_74 = c.A0;
                                    c.V1 = (uint)(c.V1 + c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __lhs_239_73, __rhs_239_74);
                                    uint __rhs_239_75 = c.V1;
                                    c.V1 = (uint)(c.V1 << 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __rhs_239_75);
                                    uint __lhs_240_76 = c.V0;
                                    uint __rhs_240_77 = c.V1;
                                    c.A0 = (uint)(c.V0 - c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 3, c.A0, __lhs_240_76, __rhs_240_77);
                                    uint __rhs_240_78 = c.A0;
                                    // The size grows by r*4, anywhere from 0 to 76. With r = 7, a
                                    // size of 100 becomes 128.
                                    c.V0 = (uint)(c.A0 << 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, __rhs_240_78);
                                    uint __lhs_241_79 = c.S0;
                                    uint __rhs_241_80 = c.V0;
                                    c.S0 = (uint)(c.S0 + c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __lhs_241_79, __rhs_241_80);
                                    // Bytes 56, 57, 58, 60, 61 and 62 each get r added with 8-bit
                                    // wraparound, so 250 + 7 stores 1. Bytes 59 and 63 are not
                                    // changed. The loads and stores are interleaved, but each byte
                                    // is read before its own write, so the outcome matches six
                                    // separate adds.
                                    c.V0 = ram.ReadU8(c.SP + 56);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.V1 = ram.ReadU8(c.SP + 57);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    uint __lhs_245_81 = c.V0;
                                    uint __rhs_245_82 = c.A0;
                                    c.V0 = (uint)(c.V0 + c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __lhs_245_81, __rhs_245_82);
                                    ram.WriteU8(c.SP + 56, (byte)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 58);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    uint __lhs_247_82 = c.V1;
                                    uint __rhs_247_83 = c.A0;
                                    c.V1 = (uint)(c.V1 + c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __lhs_247_82, __rhs_247_83);
                                    ram.WriteU8(c.SP + 57, (byte)(c.V1));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 57, c.V1);
                                    c.V1 = ram.ReadU8(c.SP + 60);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    uint __lhs_249_83 = c.V0;
                                    uint __rhs_249_84 = c.A0;
                                    c.V0 = (uint)(c.V0 + c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __lhs_249_83, __rhs_249_84);
                                    ram.WriteU8(c.SP + 58, (byte)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 58, c.V0);
                                    c.V0 = ram.ReadU8(c.SP + 61);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    uint __lhs_251_84 = c.V1;
                                    uint __rhs_251_85 = c.A0;
                                    c.V1 = (uint)(c.V1 + c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __lhs_251_84, __rhs_251_85);
                                    ram.WriteU8(c.SP + 60, (byte)(c.V1));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.V1);
                                    c.V1 = ram.ReadU8(c.SP + 62);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    uint __lhs_253_85 = c.V0;
                                    uint __rhs_253_86 = c.A0;
                                    c.V0 = (uint)(c.V0 + c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __lhs_253_85, __rhs_253_86);
                                    uint __lhs_254_86 = c.V1;
                                    uint __rhs_254_87 = c.A0;
                                    c.V1 = (uint)(c.V1 + c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __lhs_254_86, __rhs_254_87);
                                    ram.WriteU8(c.SP + 61, (byte)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 61, c.V0);
                                    ram.WriteU8(c.SP + 62, (byte)(c.V1));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 62, c.V1);
                                    uint __rhs_257_88 = c.S3;
                                    c.V0 = (uint)((uint)(c.S3) & 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(8)), c.V0, __rhs_257_88);
                                }
                                if (c.V0 == 0) {
                                    // Bit 8 sets the spin angle to (screen x + screen y) * 4, read
                                    // as signed halfwords, so the spin follows the point across
                                    // the screen; x 100 with y 60 gives 640. Without bit 8, S5
                                    // stays 0.
                                    uint __rhs_260_89 = c.S3;
                                    c.V0 = (uint)((uint)(c.S3) & 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(64)), c.V0, __rhs_260_89);
                                } else {
                                    uint __rhs_262_90 = c.S3;
                                    c.V0 = (uint)((uint)(c.S3) & 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(64)), c.V0, __rhs_262_90);
                                    c.V0 = (uint)(short)ram.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0);
                                    c.V1 = (uint)(short)ram.ReadU16(c.SP + 66);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 66, c.V1);
                                    uint __lhs_267_91 = c.V0;
                                    uint __rhs_267_92 = c.V1;
                                    c.V0 = (uint)(c.V0 + c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs_267_91, __rhs_267_92);
                                    uint __rhs_268_93 = c.V0;
                                    c.S5 = (uint)(c.V0 << 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 2, 2, c.S5, __rhs_268_93);
                                    uint __rhs_270_94 = c.S3;
                                    c.V0 = (uint)((uint)(c.S3) & 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(64)), c.V0, __rhs_270_94);
                                }
                                // The eight working bytes are copied into two consecutive global
                                // words. The left/right word pairs move four bytes whatever the
                                // alignment of either address. The copy happens even if the fade
                                // below later hides the effect.
                                c.T7 = 2148794368;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
                                uint __lhs_272_95 = c.T7;
                                c.T7 = (uint)(c.T7 - 5292);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, unchecked((short)(-5292)), c.T7, __lhs_272_95);
                                c.S7 = ram.ReadWordLeft(c.S7, c.SP + 59);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(23);
                                c.S7 = ram.ReadWordRight(c.S7, c.SP + 56);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(23);
                                ram.WriteWordLeft(c.T7 + 3, c.S7);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7 + 3, c.S7);
                                ram.WriteWordRight(c.T7, c.S7);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.S7);
                                c.T7 = 2148794368;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(15, c.T7);
                                uint __lhs_276_96 = c.T7;
                                c.T7 = (uint)(c.T7 - 5288);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, unchecked((short)(-5288)), c.T7, __lhs_276_96);
                                c.S7 = ram.ReadWordLeft(c.S7, c.SP + 63);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(23);
                                c.S7 = ram.ReadWordRight(c.S7, c.SP + 60);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(23);
                                ram.WriteWordLeft(c.T7 + 3, c.S7);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7 + 3, c.S7);
                                ram.WriteWordRight(c.T7, c.S7);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T7, c.S7);
                                // S0 now holds the size before any fade, published at GP+4896. The
                                // fade scales it there in place, and both matrix builds read it
                                // back from there.
                                ram.WriteU32(c.GP + 4896, c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 4896, c.S0);
                                // Bit 64 links a first draw-mode block before any drawing routine
                                // runs; a second block is linked unconditionally afterwards,
                                // unless the fade hides the effect. Each block goes in at the head
                                // of the slot's chain, so this first one is reached after the
                                // second when walking that slot.
                                if (c.V0 == 0) {
                                    c.T3 = 528482304;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                } else {
                                    c.T3 = 528482304;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                    uint __lhs_277_97 = c.T3;
                                    c.T3 = (uint)(c.T3 | 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, unchecked((ushort)(4)), c.T3, __lhs_277_97);
                                    // T1 keeps the low 24 bits and T2 keeps the top byte. The link
                                    // words below are split into a top byte that each word keeps
                                    // and a low 24-bit part that carries the link.
                                    c.T1 = 16711680;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                                    uint __lhs_279_98 = c.T1;
                                    c.T1 = (uint)(c.T1 | 65535);
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)(65535)), c.T1, __lhs_279_98);
                                    uint __rhs_280_99 = 0;
                                    c.A1 = (uint)(__rhs_280_99);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                    c.A2 = c.A1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                                    c.A3 = 288;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                    c.T2 = 4278190080;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                                    // A0 is the next free 12-byte block, read from the word at
                                    // 528482304+4. T0 is the slot's address: slot*4 plus the base
                                    // word stored at 528482304, so slot 100 gives base+400. The
                                    // block's first word keeps its own top byte and takes the low
                                    // 24 bits of the slot's old word, so it now points where the
                                    // slot pointed.
                                    c.A0 = ram.ReadU32(c.T3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3, c.A0);
                                    c.T0 = ram.ReadU32(c.SP + 192);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 192, c.T0);
                                    c.V0 = 528482304;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = ram.ReadU32(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                    uint __lhs_289_100 = c.T0;
                                    c.T0 = (uint)(c.T0 << 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 2, c.T0, __lhs_289_100);
                                    uint __lhs_290_101 = c.T0;
                                    uint __rhs_290_102 = c.V0;
                                    c.T0 = (uint)(c.T0 + c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, __lhs_290_101, __rhs_290_102);
                                    c.V1 = ram.ReadU32(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                    c.V0 = ram.ReadU32(c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                                    uint __lhs_294_103 = c.V1;
                                    uint __rhs_294_104 = c.T2;
                                    c.V1 = (uint)(c.V1 & c.T2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, __lhs_294_103, __rhs_294_104);
                                    uint __lhs_295_105 = c.V0;
                                    uint __rhs_295_106 = c.T1;
                                    c.V0 = (uint)(c.V0 & c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, __lhs_295_105, __rhs_295_106);
                                    uint __lhs_296_107 = c.V1;
                                    uint __rhs_296_108 = c.V0;
                                    c.V1 = (uint)(c.V1 | c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __lhs_296_107, __rhs_296_108);
                                    ram.WriteU32(c.A0, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                    c.V0 = ram.ReadU32(c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                                    uint __lhs_299_109 = c.A0;
                                    c.V1 = (uint)(c.A0 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)(12)), c.V1, __lhs_299_109);
                                    // The free pointer advances by 12. The slot word keeps its own
                                    // top byte and takes the low 24 bits of the block's address,
                                    // which makes the new block the head of that slot's chain.
                                    ram.WriteU32(c.T3, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                                    uint __lhs_301_110 = c.A0;
                                    uint __rhs_301_111 = c.T1;
                                    c.V1 = (uint)(c.A0 & c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, __lhs_301_110, __rhs_301_111);
                                    uint __lhs_302_112 = c.V0;
                                    uint __rhs_302_113 = c.T2;
                                    c.V0 = (uint)(c.V0 & c.T2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, __lhs_302_112, __rhs_302_113);
                                    uint __lhs_303_114 = c.V0;
                                    uint __rhs_303_115 = c.V1;
                                    c.V0 = (uint)(c.V0 | c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs_303_114, __rhs_303_115);
                                    ram.WriteU32(c.T0, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                                    // SetDrawMode_nfs4 receives the block, 0, 0, 288 and a zero
                                    // fifth argument at SP+16. The second call below differs only
                                    // in its third argument.
                                    ram.WriteU32(c.SP + 16, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                                    c.RA = 2148328928;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    SetDrawMode_nfs4(c, m);
                                }
                                // S4 takes the view-space z. It selects the drawing routine at the
                                // end, and the fade path may quarter it first.
                                c.S4 = ram.ReadU32(c.SP + 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
                                uint __rhs_305_117 = c.S3;
                                c.V0 = (uint)((uint)(c.S3) & 5);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(5)), c.V0, __rhs_305_117);
                                // Bits 0 and 2 project the second point too, from its short vector
                                // at SP+48, using the same coprocessor state as the first point.
                                // Its view-space x, y and z go to SP+72-80, and its screen
                                // position to SP+88 (x) and SP+90 (y).
                                if (c.V0 == 0) {
                                    c.V0 = (uint)(c.SP + 48);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(48)), c.V0, c.SP);
                                } else {
                                    c.V0 = (uint)(c.SP + 48);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(48)), c.V0, c.SP);
                                    uint __rhs_307_118 = ram.ReadU32(c.V0);
                                    RecompOne.Runtime.Gte.Write(0, __rhs_307_118);
                                    PgxpCpu.Lwc2(0, c.V0, __rhs_307_118);
                                    uint __rhs_309_119 = ram.ReadU32(c.V0 + 4);
                                    RecompOne.Runtime.Gte.Write(1, __rhs_309_119);
                                    PgxpCpu.Lwc2(1, c.V0 + 4, __rhs_309_119);
                                    RecompOne.Runtime.Gte.Rtps(12, false);
                                    c.V0 = (uint)(c.SP + 72);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(72)), c.V0, c.SP);
                                    uint __lhs_313_120 = RecompOne.Runtime.Gte.Read(25);
                                    ram.WriteU32(c.V0, __lhs_313_120);
                                    PgxpCpu.Swc2(25, c.V0, __lhs_313_120);
                                    uint __lhs_315_121 = RecompOne.Runtime.Gte.Read(26);
                                    ram.WriteU32(c.V0 + 4, __lhs_315_121);
                                    PgxpCpu.Swc2(26, c.V0 + 4, __lhs_315_121);
                                    uint __lhs_317_122 = RecompOne.Runtime.Gte.Read(27);
                                    ram.WriteU32(c.V0 + 8, __lhs_317_122);
                                    PgxpCpu.Swc2(27, c.V0 + 8, __lhs_317_122);
                                    c.V0 = (uint)(c.SP + 88);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(88)), c.V0, c.SP);
                                    uint __lhs_320_123 = RecompOne.Runtime.Gte.Read(14);
                                    ram.WriteU32(c.V0, __lhs_320_123);
                                    PgxpCpu.Swc2(14, c.V0, __lhs_320_123);
                                }
                                // This flag is set only when the fade reaches zero. It then
                                // bypasses the matrix build, the drawing routine and the second
                                // draw-mode link; the globals and any first draw-mode block
                                // already written stay as they are.
                                bool __flareHidden = false;
                                uint __rhs_322_124 = c.S3;
                                c.V0 = (uint)((uint)(c.S3) & 4);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(4)), c.V0, __rhs_322_124);
                                // Bit 4 selects the streak path. Otherwise the plain or fade path
                                // runs, with bit 0 deciding whether to fade.
                                if (c.V0 == 0) {
                                    uint __rhs_325_125 = c.S3;
                                    c.V0 = (uint)((uint)(c.S3) & 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(1)), c.V0, __rhs_325_125);
                                    // No fade. S0 points at SP+96, which the matrix build resets
                                    // to identity before reading it.
                                    if (c.V0 == 0) {
                                        c.A0 = (uint)(c.SP + 96);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(96)), c.A0, c.SP);
                                        c.S0 = (uint)(c.SP + 96);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)(96)), c.S0, c.SP);
                                    } else {
                                        c.A0 = (uint)(c.SP + 96);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(96)), c.A0, c.SP);
                                        c.A1 = (uint)(c.SP + 112);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(112)), c.A1, c.SP);
                                        // Fade. SP+96-104 receives the first view position minus
                                        // the second, which is the view-space direction from the
                                        // second point to the first. VectorNormal is then called
                                        // on it with SP+112 as the output.
                                        c.V0 = ram.ReadU32(c.SP + 24);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24, c.V0);
                                        c.V1 = ram.ReadU32(c.SP + 72);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72, c.V1);
                                        c.A2 = ram.ReadU32(c.SP + 76);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76, c.A2);
                                        c.A3 = ram.ReadU32(c.SP + 80);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 80, c.A3);
                                        uint __lhs_400_200 = c.V0;
                                        uint __rhs_400_201 = c.V1;
                                        c.V0 = (uint)(c.V0 - c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs_400_200, __rhs_400_201);
                                        ram.WriteU32(c.SP + 96, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96, c.V0);
                                        c.V0 = ram.ReadU32(c.SP + 28);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28, c.V0);
                                        c.V1 = ram.ReadU32(c.SP + 32);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
                                        uint __lhs_401_202 = c.V0;
                                        uint __rhs_401_203 = c.A2;
                                        c.V0 = (uint)(c.V0 - c.A2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, __lhs_401_202, __rhs_401_203);
                                        uint __lhs_402_204 = c.V1;
                                        uint __rhs_402_205 = c.A3;
                                        c.V1 = (uint)(c.V1 - c.A3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, __lhs_402_204, __rhs_402_205);
                                        ram.WriteU32(c.SP + 100, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100, c.V0);
                                        ram.WriteU32(c.SP + 104, c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 104, c.V1);
                                        c.RA = 2148329764;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        // Only the third word of that output, at SP+120, is used
                                        // afterwards, as the fade factor.
                                        VectorNormal(c, m);
                                        uint __rhs_403_206 = c.S3;
                                        c.V0 = (uint)((uint)(c.S3) & 2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(2)), c.V0, __rhs_403_206);
                                        // Bit 2 sharpens the fade. The factor becomes (v - 3891) *
                                        // 20, computed as ((v<<2)+v)<<2, so v = 4000 gives 109*20
                                        // = 2180.
                                        if (c.V0 != 0) {
                                            c.V1 = ram.ReadU32(c.SP + 120);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 120, c.V1);
                                            uint __lhs_404_207 = c.V1;
                                            c.V1 = (uint)(c.V1 - 3891);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-3891)), c.V1, __lhs_404_207);
                                            uint __rhs_405_208 = c.V1;
                                            c.V0 = (uint)(c.V1 << 2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __rhs_405_208);
                                            uint __lhs_406_209 = c.V0;
                                            uint __rhs_406_210 = c.V1;
                                            c.V0 = (uint)(c.V0 + c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs_406_209, __rhs_406_210);
                                            uint __rhs_407_211 = c.V0;
                                            c.V0 = (uint)(c.V0 << 2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rhs_407_211);
                                            ram.WriteU32(c.SP + 120, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 120, c.V0);
                                        }
                                        c.V0 = ram.ReadU32(c.SP + 120);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 120, c.V0);
                                        uint __lhs_408_212 = c.V0;
                                        // Then 600 is subtracted and negative results clamp to 0.
                                        // 2180 becomes 1580, and any factor of 600 or less gives
                                        // 0, which hides the effect.
                                        c.V1 = (uint)(c.V0 - 600);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-600)), c.V1, __lhs_408_212);
                                        if ((int)(c.V1) < 0) {
                                            c.V1 = 0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                                        }
                                        if (c.V1 == 0) {
                                            ram.WriteU32(c.SP + 120, c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 120, c.V1);
                                            __flareHidden = true;
                                        } else {
                                            ram.WriteU32(c.SP + 120, c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 120, c.V1);
                                            // The size is scaled by factor/2048 through a signed
                                            // product, keeping the low word and shifting right by
                                            // 11. Size 100 with factor 1580 gives 158000 >> 11 =
                                            // 77; a factor of 2048 leaves the size unchanged.
                                            c.V0 = ram.ReadU32(c.GP + 4896);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4896, c.V0);
                                            uint __lhs_409_213 = c.V0;
                                            uint __rhs_409_214 = c.V1;
                                            long __prod_409_215 = (long)(int)__lhs_409_213 * (long)(int)__rhs_409_214;
                                            c.LO = (uint)__prod_409_215;
                                            c.HI = (uint)(__prod_409_215 >> 32);
                                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __lhs_409_213, __rhs_409_214, true);
                                            c.T7 = c.LO;
                                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(15, c.T7, c.LO);
                                            uint __rhs_410_216 = c.T7;
                                            c.V0 = (uint)((int)(c.T7) >> 11);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 15, 11, c.V0, __rhs_410_216);
                                            ram.WriteU32(c.GP + 4896, c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4896, c.V0);
                                            c.V0 = 30;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            // Only a third argument of exactly 30 quarters S4.
                                            // Adding 3 to a negative value before the shift rounds
                                            // toward zero, so -5 gives -1 rather than -2. A z of
                                            // 8000 gives 2000, which moves the effect from the far
                                            // tier to the near one.
                                            if (c.S2 != c.V0) {
                                                c.S0 = (uint)(c.SP + 96);
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)(96)), c.S0, c.SP);
                                            } else {
                                                c.S0 = (uint)(c.SP + 96);
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)(96)), c.S0, c.SP);
                                                if ((int)(c.S4) >= 0) {
                                                    c.V0 = c.S4;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
                                                } else {
                                                    c.V0 = c.S4;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
                                                    uint __lhs_411_217 = c.S4;
                                                    c.V0 = (uint)(c.S4 + 3);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, unchecked((short)(3)), c.V0, __lhs_411_217);
                                                }
                                                uint __rhs_412_218 = c.V0;
                                                c.S4 = (uint)((int)(c.V0) >> 2);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 2, c.S4, __rhs_412_218);
                                                c.S0 = (uint)(c.SP + 96);
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)(96)), c.S0, c.SP);
                                            }
                                        }
                                    }
                                    // The plain and fade paths build the final matrix as R(S5) *
                                    // diag(size, size, 0). It is loaded into the rotation
                                    // registers with the view position as the translation.
                                    if (!__flareHidden) {
                                        c.V0 = ram.ReadU32(c.GP + 4896);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4896, c.V0);
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                        // Five words at SP+128 form a row-major 3x3 halfword
                                        // matrix: size on the first two diagonal entries, and zero
                                        // elsewhere, including the third diagonal entry. The words
                                        // at 128 and 136 also put the size's upper 16 bits into
                                        // the neighbouring off-diagonal halfwords, which stay zero
                                        // only for sizes 0 to 65535.
                                        ram.WriteU32(c.SP + 144, 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 144, 0);
                                        ram.WriteU32(c.SP + 132, 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 132, 0);
                                        ram.WriteU32(c.SP + 140, 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 140, 0);
                                        ram.WriteU32(c.SP + 128, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 128, c.V0);
                                        ram.WriteU32(c.SP + 136, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 136, c.V0);
                                        c.RA = 2148329924;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        // SP+96 (A0 is S0) is reset to identity, and RotMatrixZ
                                        // then turns it by S5.
                                        Flare_IdentMatrix__FP6MATRIX(c, m);
                                        c.V0 = (uint)(c.SP + 24);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(24)), c.V0, c.SP);
                                        // The view position from SP+24 goes into translation
                                        // control registers 5-7.
                                        c.T4 = ram.ReadU32(c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0, c.T4);
                                        c.T5 = ram.ReadU32(c.V0 + 4);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 4, c.T5);
                                        c.T6 = ram.ReadU32(c.V0 + 8);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 8, c.T6);
                                        RecompOne.Runtime.Gte.WriteControl(5, c.T4);
                                        RecompOne.Runtime.Gte.WriteControl(6, c.T5);
                                        RecompOne.Runtime.Gte.WriteControl(7, c.T6);
                                        c.A0 = c.S5;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                        c.A1 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 2148329964;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        RotMatrixZ(c, m);
                                        // The turned matrix is loaded into rotation registers 0-4
                                        // before the products are taken. The coprocessor already
                                        // holds it, so the results can be written straight back
                                        // over SP+96.
                                        c.T4 = ram.ReadU32(c.S0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0, c.T4);
                                        c.T5 = ram.ReadU32(c.S0 + 4);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 4, c.T5);
                                        RecompOne.Runtime.Gte.WriteControl(0, c.T4);
                                        RecompOne.Runtime.Gte.WriteControl(1, c.T5);
                                        c.T4 = ram.ReadU32(c.S0 + 8);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0 + 8, c.T4);
                                        c.T5 = ram.ReadU32(c.S0 + 12);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 12, c.T5);
                                        c.T6 = ram.ReadU32(c.S0 + 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S0 + 16, c.T6);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                                        RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.T6);
                                        // Each block multiplies the loaded matrix by one column of
                                        // SP+128 and stores the product into the same column of
                                        // SP+96. The halfwords at +0, +6 and +12 of a row-major
                                        // 3x3 form one column.
                                        c.V0 = (uint)(c.SP + 128);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(128)), c.V0, c.SP);
                                        c.T4 = ram.ReadU16(c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.V0, c.T4);
                                        c.T5 = ram.ReadU16(c.V0 + 6);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.V0 + 6, c.T5);
                                        c.T6 = ram.ReadU16(c.V0 + 12);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.V0 + 12, c.T6);
                                        RecompOne.Runtime.Gte.Write(9, c.T4);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                                        RecompOne.Runtime.Gte.Write(10, c.T5);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                                        RecompOne.Runtime.Gte.Write(11, c.T6);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                                        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
                                        c.T4 = RecompOne.Runtime.Gte.Read(9);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                                        c.T5 = RecompOne.Runtime.Gte.Read(10);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                                        c.T6 = RecompOne.Runtime.Gte.Read(11);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                                        ram.WriteU16(c.S0, (ushort)(c.T4));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.S0, c.T4);
                                        ram.WriteU16(c.S0 + 6, (ushort)(c.T5));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.S0 + 6, c.T5);
                                        ram.WriteU16(c.S0 + 12, (ushort)(c.T6));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.S0 + 12, c.T6);
                                        // Second column: the source starts at SP+130 and the
                                        // destination at SP+98.
                                        c.V0 = (uint)(c.SP + 130);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(130)), c.V0, c.SP);
                                        c.T4 = ram.ReadU16(c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.V0, c.T4);
                                        c.T5 = ram.ReadU16(c.V0 + 6);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.V0 + 6, c.T5);
                                        c.T6 = ram.ReadU16(c.V0 + 12);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.V0 + 12, c.T6);
                                        RecompOne.Runtime.Gte.Write(9, c.T4);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                                        RecompOne.Runtime.Gte.Write(10, c.T5);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                                        RecompOne.Runtime.Gte.Write(11, c.T6);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                                        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
                                        c.V0 = (uint)(c.SP + 98);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(98)), c.V0, c.SP);
                                        c.T4 = RecompOne.Runtime.Gte.Read(9);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                                        c.T5 = RecompOne.Runtime.Gte.Read(10);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                                        c.T6 = RecompOne.Runtime.Gte.Read(11);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                                        ram.WriteU16(c.V0, (ushort)(c.T4));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.V0, c.T4);
                                        ram.WriteU16(c.V0 + 6, (ushort)(c.T5));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.V0 + 6, c.T5);
                                        ram.WriteU16(c.V0 + 12, (ushort)(c.T6));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.V0 + 12, c.T6);
                                        // Third column: the source starts at SP+132 and the
                                        // destination at SP+100.
                                        c.V0 = (uint)(c.SP + 132);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(132)), c.V0, c.SP);
                                        c.T4 = ram.ReadU16(c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.V0, c.T4);
                                        c.T5 = ram.ReadU16(c.V0 + 6);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.V0 + 6, c.T5);
                                        c.T6 = ram.ReadU16(c.V0 + 12);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.V0 + 12, c.T6);
                                        RecompOne.Runtime.Gte.Write(9, c.T4);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                                        RecompOne.Runtime.Gte.Write(10, c.T5);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                                        RecompOne.Runtime.Gte.Write(11, c.T6);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                                        RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
                                        c.V0 = (uint)(c.SP + 100);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(100)), c.V0, c.SP);
                                        c.T4 = RecompOne.Runtime.Gte.Read(9);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                                        c.T5 = RecompOne.Runtime.Gte.Read(10);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                                        c.T6 = RecompOne.Runtime.Gte.Read(11);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                                        ram.WriteU16(c.V0, (ushort)(c.T4));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.V0, c.T4);
                                        ram.WriteU16(c.V0 + 6, (ushort)(c.T5));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.V0 + 6, c.T5);
                                        ram.WriteU16(c.V0 + 12, (ushort)(c.T6));
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.V0 + 12, c.T6);
                                        // The finished product replaces the rotation registers,
                                        // and V0 is set from S4 < 3200 for the tier choice.
                                        c.T4 = ram.ReadU32(c.S0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0, c.T4);
                                        c.T5 = ram.ReadU32(c.S0 + 4);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 4, c.T5);
                                        RecompOne.Runtime.Gte.WriteControl(0, c.T4);
                                        RecompOne.Runtime.Gte.WriteControl(1, c.T5);
                                        c.T4 = ram.ReadU32(c.S0 + 8);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0 + 8, c.T4);
                                        c.T5 = ram.ReadU32(c.S0 + 12);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 12, c.T5);
                                        c.T6 = ram.ReadU32(c.S0 + 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S0 + 16, c.T6);
                                        RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                                        RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                                        RecompOne.Runtime.Gte.WriteControl(4, c.T6);
                                        uint __rhs_413_219 = c.S4;
                                        c.V0 = (int)(c.S4) < 3200 ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)(3200)), c.V0, __rhs_413_219);
                                    }
                                } else {
                                    // Streak path (bit 4). The effect is stretched along the
                                    // screen line from the first point's screen position to the
                                    // second's. S1 becomes dy and S0 becomes dx, each computed
                                    // from coordinates read as signed halfwords.
                                    uint __rhs_327_126 = c.S3;
                                    c.V0 = (uint)((uint)(c.S3) & 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 19, unchecked((ushort)(1)), c.V0, __rhs_327_126);
                                    c.S1 = (uint)(short)ram.ReadU16(c.SP + 90);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.SP + 90, c.S1);
                                    c.V0 = (uint)(short)ram.ReadU16(c.SP + 66);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 66, c.V0);
                                    c.S0 = (uint)(short)ram.ReadU16(c.SP + 88);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.SP + 88, c.S0);
                                    uint __lhs_336_125 = c.S1;
                                    uint __rhs_336_126 = c.V0;
                                    c.S1 = (uint)(c.S1 - c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 2, c.S1, __lhs_336_125, __rhs_336_126);
                                    c.V0 = (uint)(short)ram.ReadU16(c.SP + 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0);
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    uint __lhs_340_126 = c.S0;
                                    uint __rhs_340_127 = c.V0;
                                    c.S0 = (uint)(c.S0 - c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, __lhs_340_126, __rhs_340_127);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 2148329036;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // fixedatan receives dy in A0 and dx in A1. Its result shifted
                                    // right by 4 becomes the second rotation angle, kept in S2.
                                    fixedatan(c, m);
                                    // Each square keeps only the low 32 bits of the signed
                                    // product, and their sum goes to isqrt in A0. dx 30 with dy 40
                                    // gives 2500.
                                    uint __lhs_344_129 = c.S0;
                                    uint __rhs_344_130 = c.S0;
                                    long __prod_344_132 = (long)(int)__lhs_344_129 * (long)(int)__rhs_344_130;
                                    c.LO = (uint)__prod_344_132;
                                    c.HI = (uint)(__prod_344_132 >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 16, c.HI, c.LO, __lhs_344_129, __rhs_344_130, true);
                                    c.V1 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                                    uint __lhs_345_131 = c.S1;
                                    uint __rhs_345_132 = c.S1;
                                    long __prod_345_134 = (long)(int)__lhs_345_131 * (long)(int)__rhs_345_132;
                                    c.LO = (uint)__prod_345_134;
                                    c.HI = (uint)(__prod_345_134 >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 17, c.HI, c.LO, __lhs_345_131, __rhs_345_132, true);
                                    uint __rhs_345_133 = c.V0;
                                    c.S2 = (uint)((int)(c.V0) >> 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 4, c.S2, __rhs_345_133);
                                    c.T0 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                    uint __lhs_346_134 = c.V1;
                                    uint __rhs_346_135 = c.T0;
                                    c.A0 = (uint)(c.V1 + c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 8, c.A0, __lhs_346_134, __rhs_346_135);
                                    c.RA = 2148329072;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    isqrt(c, m);
                                    // The value returned by isqrt is multiplied by the view-space
                                    // z, again keeping the low 32 bits. The product is shifted
                                    // right by 4 below.
                                    c.V1 = ram.ReadU32(c.SP + 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
                                    uint __lhs_349_136 = c.V0;
                                    uint __rhs_349_137 = c.V1;
                                    long __prod_349_139 = (long)(int)__lhs_349_136 * (long)(int)__rhs_349_137;
                                    c.LO = (uint)__prod_349_139;
                                    c.HI = (uint)(__prod_349_139 >> 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __lhs_349_136, __rhs_349_137, true);
                                    c.S1 = (uint)(c.SP + 96);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)(96)), c.S1, c.SP);
                                    c.V1 = ram.ReadU32(c.GP + 4896);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4896, c.V1);
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // SP+160 becomes diag(size + length*z/16, size, 0) in the same
                                    // layout as SP+128. With length 50, z 800 and size 100, the
                                    // first diagonal entry is 100 + 40000/16 = 2600.
                                    ram.WriteU32(c.SP + 176, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 176, 0);
                                    ram.WriteU32(c.SP + 164, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 164, 0);
                                    ram.WriteU32(c.SP + 172, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 172, 0);
                                    ram.WriteU32(c.SP + 168, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 168, c.V1);
                                    c.T0 = c.LO;
                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                                    uint __rhs_354_138 = c.T0;
                                    c.V0 = (uint)((int)(c.T0) >> 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 4, c.V0, __rhs_354_138);
                                    uint __lhs_355_139 = c.V1;
                                    uint __rhs_355_140 = c.V0;
                                    c.V1 = (uint)(c.V1 + c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs_355_139, __rhs_355_140);
                                    ram.WriteU32(c.SP + 160, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 160, c.V1);
                                    c.RA = 2148329132;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Two identity matrices are prepared: SP+96 for the spin S5
                                    // and SP+128 for the line angle S2.
                                    Flare_IdentMatrix__FP6MATRIX(c, m);
                                    c.S0 = (uint)(c.SP + 128);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)(128)), c.S0, c.SP);
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.RA = 2148329144;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Flare_IdentMatrix__FP6MATRIX(c, m);
                                    // The translation again comes from the view position that S6
                                    // points at.
                                    c.T4 = ram.ReadU32(c.S6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S6, c.T4);
                                    c.T5 = ram.ReadU32(c.S6 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S6 + 4, c.T5);
                                    c.T6 = ram.ReadU32(c.S6 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S6 + 8, c.T6);
                                    RecompOne.Runtime.Gte.WriteControl(5, c.T4);
                                    RecompOne.Runtime.Gte.WriteControl(6, c.T5);
                                    RecompOne.Runtime.Gte.WriteControl(7, c.T6);
                                    // SP+96 is turned by the spin S5, then SP+128 by the line
                                    // angle S2.
                                    c.A0 = c.S5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                    c.RA = 2148329180;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    RotMatrixZ(c, m);
                                    c.A0 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                    c.A1 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    c.RA = 2148329192;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    RotMatrixZ(c, m);
                                    // R(S2) is loaded, and SP+160 is replaced in place by R(S2)
                                    // times the stretch, one column at a time. Each product writes
                                    // only the column it has just read, so working in place is
                                    // sound.
                                    c.T4 = ram.ReadU32(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0, c.T4);
                                    c.T5 = ram.ReadU32(c.S0 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 4, c.T5);
                                    RecompOne.Runtime.Gte.WriteControl(0, c.T4);
                                    RecompOne.Runtime.Gte.WriteControl(1, c.T5);
                                    c.T4 = ram.ReadU32(c.S0 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S0 + 8, c.T4);
                                    c.T5 = ram.ReadU32(c.S0 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S0 + 12, c.T5);
                                    c.T6 = ram.ReadU32(c.S0 + 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S0 + 16, c.T6);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                                    RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.T6);
                                    c.V1 = (uint)(c.SP + 160);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, unchecked((short)(160)), c.V1, c.SP);
                                    c.T4 = ram.ReadU16(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.V1, c.T4);
                                    c.T5 = ram.ReadU16(c.V1 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.V1 + 6, c.T5);
                                    c.T6 = ram.ReadU16(c.V1 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.V1 + 12, c.T6);
                                    RecompOne.Runtime.Gte.Write(9, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                                    RecompOne.Runtime.Gte.Write(10, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                                    RecompOne.Runtime.Gte.Write(11, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                                    RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
                                    c.T4 = RecompOne.Runtime.Gte.Read(9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                                    c.T5 = RecompOne.Runtime.Gte.Read(10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                                    c.T6 = RecompOne.Runtime.Gte.Read(11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                                    ram.WriteU16(c.V1, (ushort)(c.T4));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.V1, c.T4);
                                    ram.WriteU16(c.V1 + 6, (ushort)(c.T5));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.V1 + 6, c.T5);
                                    ram.WriteU16(c.V1 + 12, (ushort)(c.T6));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.V1 + 12, c.T6);
                                    c.V0 = (uint)(c.SP + 162);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(162)), c.V0, c.SP);
                                    c.T4 = ram.ReadU16(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.V0, c.T4);
                                    c.T5 = ram.ReadU16(c.V0 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.V0 + 6, c.T5);
                                    c.T6 = ram.ReadU16(c.V0 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.V0 + 12, c.T6);
                                    RecompOne.Runtime.Gte.Write(9, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                                    RecompOne.Runtime.Gte.Write(10, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                                    RecompOne.Runtime.Gte.Write(11, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                                    RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
                                    c.T4 = RecompOne.Runtime.Gte.Read(9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                                    c.T5 = RecompOne.Runtime.Gte.Read(10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                                    c.T6 = RecompOne.Runtime.Gte.Read(11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                                    ram.WriteU16(c.V0, (ushort)(c.T4));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.V0, c.T4);
                                    ram.WriteU16(c.V0 + 6, (ushort)(c.T5));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.V0 + 6, c.T5);
                                    ram.WriteU16(c.V0 + 12, (ushort)(c.T6));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.V0 + 12, c.T6);
                                    c.V0 = (uint)(c.SP + 164);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(164)), c.V0, c.SP);
                                    c.T4 = ram.ReadU16(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.V0, c.T4);
                                    c.T5 = ram.ReadU16(c.V0 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.V0 + 6, c.T5);
                                    c.T6 = ram.ReadU16(c.V0 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.V0 + 12, c.T6);
                                    RecompOne.Runtime.Gte.Write(9, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                                    RecompOne.Runtime.Gte.Write(10, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                                    RecompOne.Runtime.Gte.Write(11, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                                    RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
                                    c.T4 = RecompOne.Runtime.Gte.Read(9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                                    c.T5 = RecompOne.Runtime.Gte.Read(10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                                    c.T6 = RecompOne.Runtime.Gte.Read(11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                                    ram.WriteU16(c.V0, (ushort)(c.T4));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.V0, c.T4);
                                    ram.WriteU16(c.V0 + 6, (ushort)(c.T5));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.V0 + 6, c.T5);
                                    ram.WriteU16(c.V0 + 12, (ushort)(c.T6));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.V0 + 12, c.T6);
                                    // R(S2)*stretch is loaded as the multiplier, and SP+96 is
                                    // replaced in place by that matrix times R(S5). The result is
                                    // R(S2) * stretch * R(S5).
                                    c.T4 = ram.ReadU32(c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1, c.T4);
                                    c.T5 = ram.ReadU32(c.V1 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1 + 4, c.T5);
                                    RecompOne.Runtime.Gte.WriteControl(0, c.T4);
                                    RecompOne.Runtime.Gte.WriteControl(1, c.T5);
                                    c.T4 = ram.ReadU32(c.V1 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 8, c.T4);
                                    c.T5 = ram.ReadU32(c.V1 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1 + 12, c.T5);
                                    c.T6 = ram.ReadU32(c.V1 + 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V1 + 16, c.T6);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                                    RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.T6);
                                    c.T4 = ram.ReadU16(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.S1, c.T4);
                                    c.T5 = ram.ReadU16(c.S1 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.S1 + 6, c.T5);
                                    c.T6 = ram.ReadU16(c.S1 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.S1 + 12, c.T6);
                                    RecompOne.Runtime.Gte.Write(9, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                                    RecompOne.Runtime.Gte.Write(10, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                                    RecompOne.Runtime.Gte.Write(11, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                                    RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
                                    c.T4 = RecompOne.Runtime.Gte.Read(9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                                    c.T5 = RecompOne.Runtime.Gte.Read(10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                                    c.T6 = RecompOne.Runtime.Gte.Read(11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                                    ram.WriteU16(c.S1, (ushort)(c.T4));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.S1, c.T4);
                                    ram.WriteU16(c.S1 + 6, (ushort)(c.T5));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.S1 + 6, c.T5);
                                    ram.WriteU16(c.S1 + 12, (ushort)(c.T6));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.S1 + 12, c.T6);
                                    // Second column of SP+96, read and written at SP+98.
                                    c.V0 = (uint)(c.SP + 98);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(98)), c.V0, c.SP);
                                    c.T4 = ram.ReadU16(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.V0, c.T4);
                                    c.T5 = ram.ReadU16(c.V0 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.V0 + 6, c.T5);
                                    c.T6 = ram.ReadU16(c.V0 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.V0 + 12, c.T6);
                                    RecompOne.Runtime.Gte.Write(9, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                                    RecompOne.Runtime.Gte.Write(10, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                                    RecompOne.Runtime.Gte.Write(11, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                                    RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
                                    c.T4 = RecompOne.Runtime.Gte.Read(9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                                    c.T5 = RecompOne.Runtime.Gte.Read(10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                                    c.T6 = RecompOne.Runtime.Gte.Read(11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                                    ram.WriteU16(c.V0, (ushort)(c.T4));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.V0, c.T4);
                                    ram.WriteU16(c.V0 + 6, (ushort)(c.T5));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.V0 + 6, c.T5);
                                    ram.WriteU16(c.V0 + 12, (ushort)(c.T6));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.V0 + 12, c.T6);
                                    // Third column of SP+96, read and written at SP+100.
                                    c.V0 = (uint)(c.SP + 100);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)(100)), c.V0, c.SP);
                                    c.T4 = ram.ReadU16(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.V0, c.T4);
                                    c.T5 = ram.ReadU16(c.V0 + 6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.V0 + 6, c.T5);
                                    c.T6 = ram.ReadU16(c.V0 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(14, c.V0 + 12, c.T6);
                                    RecompOne.Runtime.Gte.Write(9, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 12, c.T4);
                                    RecompOne.Runtime.Gte.Write(10, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 13, c.T5);
                                    RecompOne.Runtime.Gte.Write(11, c.T6);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 14, c.T6);
                                    RecompOne.Runtime.Gte.MvmvaOp(12, false, 0, 3, 3);
                                    c.T4 = RecompOne.Runtime.Gte.Read(9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 9, c.T4);
                                    c.T5 = RecompOne.Runtime.Gte.Read(10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 10, c.T5);
                                    c.T6 = RecompOne.Runtime.Gte.Read(11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Mfc2(14, 11, c.T6);
                                    ram.WriteU16(c.V0, (ushort)(c.T4));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.V0, c.T4);
                                    ram.WriteU16(c.V0 + 6, (ushort)(c.T5));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(13, c.V0 + 6, c.T5);
                                    ram.WriteU16(c.V0 + 12, (ushort)(c.T6));
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(14, c.V0 + 12, c.T6);
                                    // The final matrix is loaded into the rotation registers. V0
                                    // again holds S4 < 3200 for the tier choice.
                                    c.T4 = ram.ReadU32(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S1, c.T4);
                                    c.T5 = ram.ReadU32(c.S1 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S1 + 4, c.T5);
                                    RecompOne.Runtime.Gte.WriteControl(0, c.T4);
                                    RecompOne.Runtime.Gte.WriteControl(1, c.T5);
                                    c.T4 = ram.ReadU32(c.S1 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S1 + 8, c.T4);
                                    c.T5 = ram.ReadU32(c.S1 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S1 + 12, c.T5);
                                    c.T6 = ram.ReadU32(c.S1 + 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S1 + 16, c.T6);
                                    RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                                    RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                                    RecompOne.Runtime.Gte.WriteControl(4, c.T6);
                                    uint __rhs_356_141 = c.S4;
                                    c.V0 = (int)(c.S4) < 3200 ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)(3200)), c.V0, __rhs_356_141);
                                }
                                // Tier choice on S4. Below 3200 runs Flare_OctFlareSpikes. From
                                // 3200 to 7039 runs func_800CD3F4 and then
                                // Flare_PreCalcHexLightBeam. 7040 and above runs Flare_QuadFlare.
                                // A z of 5000 takes the middle tier. Every routine receives SP+64
                                // (the screen position) and the depth slot.
                                if (!__flareHidden) {
                                    if (c.V0 == 0) {
                                        uint __rhs_358_142 = c.S4;
                                        c.V0 = (int)(c.S4) < 7040 ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)(7040)), c.V0, __rhs_358_142);
                                        if (c.V0 == 0) {
                                            c.S0 = (uint)(c.SP + 64);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)(64)), c.S0, c.SP);
                                            c.A1 = ram.ReadU32(c.SP + 192);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 192, c.A1);
                                            c.A0 = (uint)(c.SP + 64);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(64)), c.A0, c.SP);
                                            c.RA = 2148330328;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Flare_QuadFlare__FPli(c, m);
                                            c.T3 = 528482304;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                        } else {
                                            c.S0 = (uint)(c.SP + 64);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)(64)), c.S0, c.SP);
                                            c.A1 = ram.ReadU32(c.SP + 192);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 192, c.A1);
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            c.RA = 2148330296;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_800CD3F4(c, m);
                                            // A0 and A1 are reloaded between the two calls because
                                            // the first call may change them; both calls receive
                                            // the same address and slot.
                                            c.A1 = ram.ReadU32(c.SP + 192);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 192, c.A1);
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            c.RA = 2148330308;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Flare_PreCalcHexLightBeam__FPli(c, m);
                                            c.T3 = 528482304;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                        }
                                    } else {
                                        uint __rhs_359_143 = c.S4;
                                        c.V0 = (int)(c.S4) < 7040 ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)(7040)), c.V0, __rhs_359_143);
                                        c.A1 = ram.ReadU32(c.SP + 192);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 192, c.A1);
                                        c.A0 = (uint)(c.SP + 64);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(64)), c.A0, c.SP);
                                        c.RA = 2148330268;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        Flare_OctFlareSpikes__FPli(c, m);
                                        c.T3 = 528482304;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                    }
                                    // The second draw-mode block is linked into the same slot as
                                    // the first, so walking that chain reaches it before the
                                    // first. Its third argument is 1 when bit 64 is set and 0
                                    // otherwise; comparing 0 < (flags & 64) as unsigned turns the
                                    // bit test into exactly 0 or 1.
                                    uint __lhs_362_143 = c.T3;
                                    c.T3 = (uint)(c.T3 | 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, unchecked((ushort)(4)), c.T3, __lhs_362_143);
                                    c.T1 = 16711680;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                                    uint __lhs_364_144 = c.T1;
                                    c.T1 = (uint)(c.T1 | 65535);
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, unchecked((ushort)(65535)), c.T1, __lhs_364_144);
                                    uint __rhs_365_145 = 0;
                                    c.A1 = (uint)(__rhs_365_145);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                    uint __rhs_369_146 = c.S3;
                                    c.A2 = (uint)((uint)(c.S3) & 64);
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 19, unchecked((ushort)(64)), c.A2, __rhs_369_146);
                                    uint __lhs_369_147 = 0;
                                    uint __rhs_369_148 = c.A2;
                                    c.A2 = __lhs_369_147 < __rhs_369_148 ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(6, 0, 6, c.A2, __lhs_369_147, __rhs_369_148);
                                    c.A3 = 288;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                    c.T2 = 4278190080;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                                    // Same link sequence as the first block. The free 12-byte
                                    // block is taken, pointed at the slot's old head, the free
                                    // pointer advanced, and the block made the new head.
                                    c.A0 = ram.ReadU32(c.T3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3, c.A0);
                                    c.T0 = ram.ReadU32(c.SP + 192);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 192, c.T0);
                                    c.V0 = 528482304;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = ram.ReadU32(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                                    uint __lhs_378_150 = c.T0;
                                    c.T0 = (uint)(c.T0 << 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 2, c.T0, __lhs_378_150);
                                    uint __lhs_379_151 = c.T0;
                                    uint __rhs_379_152 = c.V0;
                                    c.T0 = (uint)(c.T0 + c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 2, c.T0, __lhs_379_151, __rhs_379_152);
                                    c.V1 = ram.ReadU32(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                    c.V0 = ram.ReadU32(c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                                    uint __lhs_383_153 = c.V1;
                                    uint __rhs_383_154 = c.T2;
                                    c.V1 = (uint)(c.V1 & c.T2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, __lhs_383_153, __rhs_383_154);
                                    uint __lhs_384_155 = c.V0;
                                    uint __rhs_384_156 = c.T1;
                                    c.V0 = (uint)(c.V0 & c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, __lhs_384_155, __rhs_384_156);
                                    uint __lhs_385_157 = c.V1;
                                    uint __rhs_385_158 = c.V0;
                                    c.V1 = (uint)(c.V1 | c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __lhs_385_157, __rhs_385_158);
                                    ram.WriteU32(c.A0, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                    c.V0 = ram.ReadU32(c.T0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                                    uint __lhs_388_159 = c.A0;
                                    c.V1 = (uint)(c.A0 + 12);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)(12)), c.V1, __lhs_388_159);
                                    ram.WriteU32(c.T3, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                                    uint __lhs_390_160 = c.A0;
                                    uint __rhs_390_161 = c.T1;
                                    c.V1 = (uint)(c.A0 & c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 4, 9, c.V1, __lhs_390_160, __rhs_390_161);
                                    uint __lhs_391_162 = c.V0;
                                    uint __rhs_391_163 = c.T2;
                                    c.V0 = (uint)(c.V0 & c.T2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, __lhs_391_162, __rhs_391_163);
                                    uint __lhs_392_164 = c.V0;
                                    uint __rhs_392_165 = c.V1;
                                    c.V0 = (uint)(c.V0 | c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __lhs_392_164, __rhs_392_165);
                                    ram.WriteU32(c.T0, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
                                    ram.WriteU32(c.SP + 16, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                                    c.RA = 2148330448;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    SetDrawMode_nfs4(c, m);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Shared epilogue for every exit path. S0-S7 and RA are restored from the slots the
        // prologue used.
        c.RA = ram.ReadU32(c.SP + 232);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 232, c.RA);
        c.S7 = ram.ReadU32(c.SP + 228);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 228, c.S7);
        c.S6 = ram.ReadU32(c.SP + 224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 224, c.S6);
        c.S5 = ram.ReadU32(c.SP + 220);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 220, c.S5);
        c.S4 = ram.ReadU32(c.SP + 216);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 216, c.S4);
        c.S3 = ram.ReadU32(c.SP + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 212, c.S3);
        c.S2 = ram.ReadU32(c.SP + 208);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 208, c.S2);
        c.S1 = ram.ReadU32(c.SP + 204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 204, c.S1);
        c.S0 = ram.ReadU32(c.SP + 200);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 200, c.S0);
        uint __lhs_394_174 = c.SP;
        // Releases the 240-byte frame, leaving SP as it was on entry.
        c.SP = (uint)(c.SP + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(240)), c.SP, __lhs_394_174);
    }
}
}
