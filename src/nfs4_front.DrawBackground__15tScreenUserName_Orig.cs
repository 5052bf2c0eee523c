/*
 * Draws a screen background from the object whose pointer arrives in A0, working on the register
 * context c and the memory m. The steps run in this order. First, three levels in the range 0..128
 * are derived from a word the object points to. Next, SubtractiveBox calls and a grid of glyphs
 * (rows of 9 bytes at object+112) are drawn. Then come 7 vertical lines, count+1 horizontal lines
 * and 32 extended shapes. The stack slots SP+32, SP+40, SP+48, SP+56 and SP+64 carry values
 * between these phases. The two private helpers take no position arguments: they read S0, S1, S3,
 * S4, S6, S7 and FP exactly as the glyph loop leaves them, so they are only meaningful when called
 * from inside that loop.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    ///       <para>Original name: DrawBackground__15tScreenUserName</para>
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawBackground__15tScreenUserName_Orig(CpuContext c, IMemory m)
    {
        // The memory is cast to PSMemory, so an IMemory of any other concrete type makes this cast
        // throw InvalidCastException before anything is drawn.
        PSMemory ram = (PSMemory)m;
        // A 112-byte frame is opened. The ten registers stored below sit at SP+72..SP+108 and are
        // reloaded from the same slots before SP is restored at the end.
        uint saved_sp = c.SP;
        c.SP = unchecked(c.SP - 112u);
        // Each PgxpCpu call mirrors the operation just done, using MIPS register numbers (29 is
        // SP, 31 is RA). These calls run only while Pgxp.CpuTracking is set, and register and
        // memory values are the same either way.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, c.SP, saved_sp);
        ram.WriteU32(unchecked(c.SP + 108u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 108u), c.RA);
        ram.WriteU32(unchecked(c.SP + 104u), c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, unchecked(c.SP + 104u), c.FP);
        ram.WriteU32(unchecked(c.SP + 100u), c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, unchecked(c.SP + 100u), c.S7);
        ram.WriteU32(unchecked(c.SP + 96u), c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked(c.SP + 96u), c.S6);
        ram.WriteU32(unchecked(c.SP + 92u), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked(c.SP + 92u), c.S5);
        ram.WriteU32(unchecked(c.SP + 88u), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 88u), c.S4);
        ram.WriteU32(unchecked(c.SP + 84u), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 84u), c.S3);
        ram.WriteU32(unchecked(c.SP + 80u), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 80u), c.S2);
        ram.WriteU32(unchecked(c.SP + 76u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 76u), c.S1);
        ram.WriteU32(unchecked(c.SP + 72u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 72u), c.S0);
        // The incoming object pointer is parked in the caller's first argument slot at SP+112 and
        // re-read from there whenever it is needed, because A0 is reused for every call's first
        // argument.
        ram.WriteU32(unchecked(c.SP + 112u), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked(c.SP + 112u), c.A0);
        // A two-step load: the word at object+100 is an address, and the word 116 bytes past it is
        // the source value. A1 keeps that full word for all three level derivations below.
        c.V0 = ram.ReadU32(unchecked(c.A0 + 100u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 100u), c.V0);
        c.V0 = ram.ReadU32(unchecked(c.V0 + 116u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 116u), c.V0);
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        uint old_v0_52 = c.V0;
        // Shifting left 16, then arithmetic right 17, sign-extends the low halfword and halves it,
        // rounding toward negative infinity. For a low half of 400 this gives 200.
        c.V0 = unchecked(c.V0 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old_v0_52);
        uint old_v0_57 = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 17));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, old_v0_57);
        uint old_v0_60 = c.V0;
        // The first level is that half minus 128, so a low half of 400 gives 200 - 128 = 72.
        c.A0 = unchecked(c.V0 - 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -128, c.A0, old_v0_60);
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        uint old_v1_64 = c.V1;
        // Two set-less-than tests feed a clamp to 0..128: values at or below 0 become 0, values of
        // 129 or more become 128, and 1..128 stay as they are.
        c.V0 = unchecked((uint)((int)c.V1 < 128 ? 1 : 0));
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 128, c.V0, old_v1_64);
        bool shadeBelowMax = c.V0 != 0;
        uint old_v1_69 = c.V1;
        c.V0 = unchecked((uint)((int)c.V1 < 129 ? 1 : 0));
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, old_v1_69);
        // A low half of 100 gives 50 - 128 = -78 and takes this branch to 0. A low half of 600
        // gives 300 - 128 = 172 and takes the next branch to 128.
        if (shadeBelowMax && (int)c.V1 <= 0)
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        else if (c.V0 == 0)
        {
            c.A0 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        // The clamped first level stays at SP+40 until the last loop, which passes it as the fifth
        // argument of every DrawShapeExtended__FiiiiiiP18tDrawShapeExtended call.
        ram.WriteU16(unchecked(c.SP + 40u), (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, unchecked(c.SP + 40u), c.A0);
        uint old_a1_82 = c.A1;
        // The second level is the sign-extended low halfword shifted right arithmetically by 2, a
        // divide by four with no offset. A low half of 400 gives 100.
        c.V0 = unchecked(c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, old_a1_82);
        uint old_v0_87 = c.V0;
        c.A0 = unchecked((uint)((int)c.V0 >> 18));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 18, c.A0, old_v0_87);
        // V1 keeps an unclamped copy for the tests below, while A0 is the value copied into A3
        // when it is already in range.
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        uint old_v1_90 = c.V1;
        c.V0 = unchecked((uint)((int)c.V1 < 128 ? 1 : 0));
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 128, c.V0, old_v1_90);
        bool lineBelowMax = c.V0 != 0;
        uint old_v1_95 = c.V1;
        c.V0 = unchecked((uint)((int)c.V1 < 129 ? 1 : 0));
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, old_v1_95);
        // This is the same 0..128 clamp, written as two ifs. Non-positive values keep the 0
        // because the second if is skipped; positive values copy A0 and are then capped at 128.
        // With 100 the result stays 100.
        if (lineBelowMax)
        {
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        }
        if (!lineBelowMax || (int)c.V1 > 0)
        {
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            if (c.V0 == 0)
            {
                c.A3 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            }
        }
        uint old_a1_105 = c.A1;
        c.V0 = unchecked(c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, old_a1_105);
        uint old_v0_110 = c.V0;
        // The third level is the sign-extended low halfword itself, with no shift or offset.
        c.V1 = unchecked((uint)((int)c.V0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, old_v0_110);
        uint old_v1_112 = c.V1;
        c.V0 = unchecked((uint)((int)c.V1 < 128 ? 1 : 0));
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 128, c.V0, old_v1_112);
        bool fadeBelowMax = c.V0 != 0;
        // The second level at SP+48 is the base from which the vertical-line and horizontal-line
        // loops subtract twice a counter.
        ram.WriteU16(unchecked(c.SP + 48u), (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, unchecked(c.SP + 48u), c.A3);
        // The third level is clamped to 0..128 and written into the object at +104. The glyph loop
        // reads it back from there as CalcFadeVal__Fii's second argument.
        if (fadeBelowMax && (int)c.V1 <= 0)
        {
            c.T1 = ram.ReadU32(unchecked(c.SP + 112u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, unchecked(c.SP + 112u), c.T1);
            // A zero or negative low half stores 0.
            ram.WriteU16(unchecked(c.T1 + 104u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.T1 + 104u), 0u);
        }
        else
        {
            uint old_v1_115 = c.V1;
            c.V0 = unchecked((uint)((int)c.V1 < 129 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 129, c.V0, old_v1_115);
            // A0 takes the full word, but only its low halfword is stored, and that low halfword
            // equals V1 whenever V1 is 1..128.
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            if (c.V0 == 0)
            {
                c.A0 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            c.T0 = ram.ReadU32(unchecked(c.SP + 112u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, unchecked(c.SP + 112u), c.T0);
            ram.WriteU16(unchecked(c.T0 + 104u), (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, unchecked(c.T0 + 104u), c.A0);
        }
        // S0 is built from an upper-half load plus an OR. It fills two of the four stack arguments
        // of each SubtractiveBox call below, with zero in the other two.
        c.S0 = 524288u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint old_s0_122 = c.S0;
        c.S0 = unchecked(c.S0 | 2056u);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 2056, c.S0, old_s0_122);
        // Following the MIPS O32 convention, the first four arguments go in A0–A3 and the next
        // four at SP+16..SP+28. Both boxes share A0 = 240, A2 = 194 and A3 = 85. They differ in A1
        // (42 versus 127) and in which pair of stack slots holds S0.
        c.A0 = 240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 42u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 194u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 85u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // The first box takes S0 in its fifth and sixth arguments and zero in its seventh and
        // eighth.
        ram.WriteU32(unchecked(c.SP + 16u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16u), c.S0);
        ram.WriteU32(unchecked(c.SP + 20u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 20u), c.S0);
        ram.WriteU32(unchecked(c.SP + 24u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 24u), 0u);
        ram.WriteU32(unchecked(c.SP + 28u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 28u), 0u);
        // RA gets a constant before each direct call, leaving the register state a jal would
        // leave; the callee may store and restore it like any saved register.
        c.RA = 2147792808u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SubtractiveBox__Fiiiiiiii(c, ram);
        c.A0 = 240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 127u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 194u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 85u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // For the second box the stack arguments swap: zeros go to SP+16 and SP+20, and S0 goes to
        // SP+24 and SP+28.
        ram.WriteU32(unchecked(c.SP + 16u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
        ram.WriteU32(unchecked(c.SP + 20u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 20u), 0u);
        ram.WriteU32(unchecked(c.SP + 24u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 24u), c.S0);
        ram.WriteU32(unchecked(c.SP + 28u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 28u), c.S0);
        c.RA = 2147792844u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SubtractiveBox__Fiiiiiiii(c, ram);
        c.T2 = ram.ReadU32(unchecked(c.SP + 112u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.SP + 112u), c.T2);
        // FP, S7 and S6 hold constants for the rest of the glyph loop. FP (1) and S7 (2) are the
        // two stack arguments of every FETextRender_FullTextRGB__FPcssics call, and S6 (14) is the
        // stack argument of every PSXDrawSquare__Fiiiii call made by the helpers.
        c.FP = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
        c.S7 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
        c.S6 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S5 starts as the halfword at global +11842 and grows by 15 per glyph row. ReadU16
        // zero-extends here, but later uses keep only the low 16 bits, sign-extended.
        c.S5 = ram.ReadU16(unchecked(c.V0 + 11842u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(21, unchecked(c.V0 + 11842u), c.S5);
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // SP+56 is the glyph-row counter, a halfword that starts at 0.
        ram.WriteU16(unchecked(c.SP + 56u), (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.SP + 56u), 0u);
        uint old_v0_190 = c.V0;
        // Two signed bytes from global +9624 are copied to SP+32 and SP+33. SP+32 is overwritten
        // with each glyph before drawing while SP+33 keeps its byte, and the address SP+32 is the
        // string argument given to FETextRender_FullTextRGB__FPcssics.
        c.T2 = unchecked(c.V0 + 9624u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 9624, c.T2, old_v0_190);
        c.T3 = (uint)unchecked((sbyte)ram.ReadU8(c.T2));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T0 = (uint)unchecked((sbyte)ram.ReadU8(unchecked(c.T2 + 1u)));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        ram.WriteU8(unchecked(c.SP + 32u), (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP + 32u), c.T3);
        ram.WriteU8(unchecked(c.SP + 33u), (byte)c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP + 33u), c.T0);
        // This outer loop runs over rows while the row counter is below the signed halfword at
        // global +11840, so a count of 0 or less draws no glyphs at all.
        while (true)
        {
            // Each loop iteration here and in the helpers starts with Interrupts.Poll, giving
            // pending interrupts a chance to run between drawing calls.
            Interrupts.Poll(c, ram);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T3 = ram.ReadU16(unchecked(c.SP + 56u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(11, unchecked(c.SP + 56u), c.T3);
            // The row count is re-read on every pass rather than cached, so the signed halfword at
            // +11840 as it stands at each test decides whether another row is drawn.
            c.V0 = (uint)unchecked((short)ram.ReadU16(unchecked(c.V0 + 11840u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.V0 + 11840u), c.V0);
            uint old_t3_253 = c.T3;
            c.V1 = unchecked(c.T3 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 11, 16, c.V1, old_t3_253);
            uint old_v1_256 = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, old_v1_256);
            uint old_v1_258 = c.V1;
            uint old_v0_259 = c.V0;
            c.V1 = unchecked((uint)((int)c.V1 < (int)c.V0 ? 1u : 0u));
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, old_v1_258, old_v0_259);
            uint old_s5_262 = c.S5;
            // V0 = S5 - 1 is computed before the exit test. When the loop continues, it is kept in
            // the upper half of S4, and S4 >> 16 becomes the A2 argument of every text call in
            // this row.
            c.V0 = unchecked(c.S5 - 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, -1, c.V0, old_s5_262);
            if (c.V1 == 0)
                break;
            // At the start of each row, S1 restarts at 258 and the column counter at SP+64
            // restarts at 0.
            c.S1 = 258u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            ram.WriteU16(unchecked(c.SP + 64u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, unchecked(c.SP + 64u), 0u);
            uint old_v0_272 = c.V0;
            c.S4 = unchecked(c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 2, 16, c.S4, old_v0_272);
            uint old_s5_274 = c.S5;
            c.V0 = unchecked(c.S5 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 16, c.V0, old_s5_274);
            uint old_v0_277 = c.V0;
            // S3 keeps the sign-extended S5 for the helpers, which draw their squares at S3 - 2,
            // one below the text value S4 >> 16.
            c.S3 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 2, 16, c.S3, old_v0_277);
            // This inner loop runs over columns and stops at the first zero byte, so each row is a
            // zero-terminated run inside a 9-byte stride. A row of 9 non-zero bytes carries on
            // into the next row's bytes.
            while (true)
            {
                Interrupts.Poll(c, ram);
                c.T0 = ram.ReadU16(unchecked(c.SP + 64u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, unchecked(c.SP + 64u), c.T0);
                c.T1 = ram.ReadU16(unchecked(c.SP + 56u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(9, unchecked(c.SP + 56u), c.T1);
                c.T2 = ram.ReadU32(unchecked(c.SP + 112u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, unchecked(c.SP + 112u), c.T2);
                uint old_t0_285 = c.T0;
                c.A0 = unchecked(c.T0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 8, 16, c.A0, old_t0_285);
                uint old_a0_290 = c.A0;
                c.A0 = unchecked((uint)((int)c.A0 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old_a0_290);
                uint old_t1_292 = c.T1;
                c.V1 = unchecked(c.T1 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 9, 16, c.V1, old_t1_292);
                uint old_v1_295 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, old_v1_295);
                uint old_v1_297 = c.V1;
                // The glyph address is object + row*9 + column + 112, with row*9 built as (row <<
                // 3) + row. For row 2, column 3 that is object + 18 + 3 + 112 = object + 133.
                c.V0 = unchecked(c.V1 << 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, old_v1_297);
                uint old_v0_300 = c.V0;
                uint old_v1_301 = c.V1;
                c.V0 = unchecked(old_v0_300 + old_v1_301);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old_v0_300, old_v1_301);
                uint old_a0_305 = c.A0;
                uint old_v0_306 = c.V0;
                c.A0 = unchecked(old_a0_305 + old_v0_306);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, old_a0_305, old_v0_306);
                uint old_t2_308 = c.T2;
                uint old_a0_309 = c.A0;
                c.A0 = unchecked(old_t2_308 + old_a0_309);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 10, 4, c.A0, old_t2_308, old_a0_309);
                // ReadU8 zero-extends, so the glyph value is 0..255 for the table test below.
                c.V0 = ram.ReadU8(unchecked(c.A0 + 112u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A0 is loaded before the zero test and ORed with 16896 afterwards to form
                // CalcFadeVal__Fii's first argument.
                c.A0 = 11862016u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                if (c.V0 == 0)
                    break;
                ram.WriteU8(unchecked(c.SP + 32u), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.SP + 32u), c.V0);
                // CalcFadeVal__Fii's second argument is the third level, read back from
                // object+104.
                c.A1 = (uint)unchecked((short)ram.ReadU16(unchecked(c.T2 + 104u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, unchecked(c.T2 + 104u), c.A1);
                uint old_a0_317 = c.A0;
                c.A0 = unchecked(c.A0 | 16896u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 16896, c.A0, old_a0_317);
                c.RA = 2147793024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CalcFadeVal__Fii(c, ram);
                c.V1 = ram.ReadU8(unchecked(c.SP + 32u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // The returned value is kept in S0 and passed as A3 to the text calls. The box
                // helpers overwrite S0, but S0 is reassigned from CalcFadeVal__Fii before the next
                // glyph uses it.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                uint old_v1_326 = c.V1;
                // Subtracting 33 and comparing unsigned against 62 accepts only bytes 33..94 in
                // one test. '!' (33) gives index 0 and byte 94 gives index 61. A space (32) wraps
                // to 0xFFFFFFFF and fails, so it goes straight to the normal draw.
                c.V1 = unchecked(c.V1 - 33u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -33, c.V1, old_v1_326);
                uint old_v1_329 = c.V1;
                c.V0 = unchecked(c.V1 < 62u ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 62, c.V0, old_v1_329);
                bool inTable = c.V0 != 0;
                c.V0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                bool drawCharacter = true;
                // For accepted glyphs, a word is read from the 62-entry table at global +9632, at
                // offset (glyph - 33) * 4. Byte 35 reads the word at +9640.
                if (inTable)
                {
                    uint old_v0_336 = c.V0;
                    c.V0 = unchecked(c.V0 + 9632u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 9632, c.V0, old_v0_336);
                    uint old_v1_339 = c.V1;
                    c.V1 = unchecked(c.V1 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old_v1_339);
                    uint old_v1_341 = c.V1;
                    uint old_v0_342 = c.V0;
                    c.V1 = unchecked(old_v1_341 + old_v0_342);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, old_v1_341, old_v0_342);
                    c.V0 = ram.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    uint old_v0_344 = c.V0;
                    // The table word is a code address, and this switch maps the addresses it
                    // recognises to handlers. drawCharacter is cleared whenever the glyph itself
                    // must not be drawn.
                    switch (old_v0_344)
                    {
                        case 2147793076u:
                            // One word, id 518, is drawn with a single square beside it.
                            DrawWordWithBox(c, ram, 518u);
                            drawCharacter = false;
                            break;
                        case 2147793084u:
                            // Word 518 is drawn at S1+36 with 3 - 1 = 2 squares after it. The last
                            // argument is the base for the RA constants inside the helper.
                            DrawWordWithBoxes(c, ram, 518u, 36u, 3, 2147793092u);
                            drawCharacter = false;
                            break;
                        case 2147793224u:
                            // Same single-box form as the first case, for word id 519.
                            DrawWordWithBox(c, ram, 519u);
                            drawCharacter = false;
                            break;
                        case 2147793232u:
                            // Same run-of-boxes form for word 519: text at S1+36 and 2 squares.
                            DrawWordWithBoxes(c, ram, 519u, 36u, 3, 2147793240u);
                            drawCharacter = false;
                            break;
                        case 2147793372u:
                            // Same single-box form as the first case, for word id 520.
                            DrawWordWithBox(c, ram, 520u);
                            drawCharacter = false;
                            break;
                        case 2147793460u:
                            // Word 520 is drawn at S1+78 with 6 - 1 = 5 squares.
                            DrawWordWithBoxes(c, ram, 520u, 78u, 6, 2147793468u);
                            drawCharacter = false;
                            break;
                        // This address falls through to the normal single-glyph draw.
                        case 2147793600u:
                            break;
                        // This address equals the constant given as RA before the normal text
                        // call; landing on it skips drawing and goes straight to the column
                        // advance.
                        case 2147793636u:
                            drawCharacter = false;
                            break;
                        // Any other table address is handed to Dispatcher.Call, and this method
                        // returns at once. The rest of the row, the remaining rows and all the
                        // line and shape loops below are then not drawn by this call.
                        default:
                            Dispatcher.Call(c, ram, c.V0);
                            return;
                    }
                }
                if (drawCharacter)
                {
                    // The normal draw passes the two-byte buffer at SP+32 and a position of S1 + 8
                    // sign-extended to 16 bits. It also passes S4 >> 16, the fade value in S0, and
                    // FP and S7 on the stack. Column 0 draws at 258 + 8 = 266.
                    uint old_sp_480 = c.SP;
                    c.A0 = unchecked(c.SP + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, old_sp_480);
                    uint old_s1_482 = c.S1;
                    c.A1 = unchecked(c.S1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 8, c.A1, old_s1_482);
                    uint old_a1_484 = c.A1;
                    c.A1 = unchecked(c.A1 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old_a1_484);
                    uint old_a1_486 = c.A1;
                    c.A1 = unchecked((uint)((int)c.A1 >> 16));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old_a1_486);
                    uint old_s4_488 = c.S4;
                    c.A2 = unchecked((uint)((int)c.S4 >> 16));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 20, 16, c.A2, old_s4_488);
                    c.A3 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                    ram.WriteU32(unchecked(c.SP + 16u), c.FP);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(30, unchecked(c.SP + 16u), c.FP);
                    ram.WriteU32(unchecked(c.SP + 20u), c.S7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, unchecked(c.SP + 20u), c.S7);
                    c.RA = 2147793636u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FETextRender_FullTextRGB__FPcssics(c, ram);
                }
                // After every glyph, drawn or skipped, the column counter rises by 1 and S1 by 28,
                // so column n sits at 258 + 28n.
                c.T3 = ram.ReadU16(unchecked(c.SP + 64u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(11, unchecked(c.SP + 64u), c.T3);
                uint old_s1_521 = c.S1;
                c.S1 = unchecked(c.S1 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 28, c.S1, old_s1_521);
                uint old_t3_523 = c.T3;
                c.T3 = unchecked(c.T3 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, 1, c.T3, old_t3_523);
                ram.WriteU16(unchecked(c.SP + 64u), (ushort)c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(11, unchecked(c.SP + 64u), c.T3);
            }
            // At the end of a row, the row counter rises by 1 and S5 by 15. S4 and S3 are rebuilt
            // from the new S5 at the top of the next row.
            c.T0 = ram.ReadU16(unchecked(c.SP + 56u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, unchecked(c.SP + 56u), c.T0);
            uint old_s5_533 = c.S5;
            c.S5 = unchecked(c.S5 + 15u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 15, c.S5, old_s5_533);
            uint old_t0_535 = c.T0;
            c.T0 = unchecked(c.T0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, old_t0_535);
            ram.WriteU16(unchecked(c.SP + 56u), (ushort)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, unchecked(c.SP + 56u), c.T0);
        }
        // A second pair of SubtractiveBox calls repeats the first pair's register arguments and
        // slot swap, with a different value in S0.
        c.S0 = 5242880u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint old_s0_543 = c.S0;
        c.S0 = unchecked(c.S0 | 20560u);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, 20560, c.S0, old_s0_543);
        c.A0 = 240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 42u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 194u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 85u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        ram.WriteU32(unchecked(c.SP + 16u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16u), c.S0);
        ram.WriteU32(unchecked(c.SP + 20u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 20u), c.S0);
        ram.WriteU32(unchecked(c.SP + 24u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 24u), 0u);
        ram.WriteU32(unchecked(c.SP + 28u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 28u), 0u);
        c.RA = 2147793720u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SubtractiveBox__Fiiiiiiii(c, ram);
        c.A0 = 240u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 127u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 194u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 85u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        ram.WriteU32(unchecked(c.SP + 16u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0u);
        ram.WriteU32(unchecked(c.SP + 20u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 20u), 0u);
        ram.WriteU32(unchecked(c.SP + 24u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 24u), c.S0);
        ram.WriteU32(unchecked(c.SP + 28u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 28u), c.S0);
        c.RA = 2147793756u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SubtractiveBox__Fiiiiiiii(c, ram);
        // The vertical-line loop has S0 count 0..6 while S1 starts at 252 and steps by 28, giving
        // first coordinates 252, 280, …, 420. A2 is 46 on every call.
        c.S1 = 252u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        while (true)
        {
            Interrupts.Poll(c, ram);
            uint old_s1_564 = c.S1;
            c.A1 = unchecked(c.S1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 16, c.A1, old_s1_564);
            uint old_a1_566 = c.A1;
            c.A1 = unchecked((uint)((int)c.A1 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old_a1_566);
            c.A2 = 46u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint old_s0_569 = c.S0;
            // (S0 << 16) >> 15 is twice the sign-extended counter.
            c.A3 = unchecked(c.S0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 16, c.A3, old_s0_569);
            uint old_a3_571 = c.A3;
            c.A3 = unchecked((uint)((int)c.A3 >> 15));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 15, c.A3, old_a3_571);
            c.T1 = ram.ReadU16(unchecked(c.SP + 48u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, unchecked(c.SP + 48u), c.T1);
            // The object pointer is A0, the first argument of
            // DrawVerticalLine__15tScreenUserNamesss.
            c.A0 = ram.ReadU32(unchecked(c.SP + 112u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.SP + 112u), c.A0);
            uint old_t1_582 = c.T1;
            uint old_a3_583 = c.A3;
            // The last argument is the second level minus 2*i, truncated to a signed halfword.
            // With a level of 100 the seven lines get 100, 98, 96, 94, 92, 90 and 88.
            c.A3 = unchecked(old_t1_582 - old_a3_583);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 9, 7, c.A3, old_t1_582, old_a3_583);
            uint old_a3_586 = c.A3;
            c.A3 = unchecked(c.A3 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, old_a3_586);
            uint old_a3_588 = c.A3;
            c.A3 = unchecked((uint)((int)c.A3 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, old_a3_588);
            c.RA = 2147793808u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawVerticalLine__15tScreenUserNamesss(c, ram);
            uint old_s0_592 = c.S0;
            c.V0 = unchecked(c.S0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, old_s0_592);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint old_v0_595 = c.V0;
            c.V0 = unchecked(c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old_v0_595);
            uint old_v0_598 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old_v0_598);
            uint old_v0_600 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 < 7 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 7, c.V0, old_v0_600);
            // The exit test sits between the increment and the step of S1, so the loop body runs
            // exactly seven times.
            if (c.V0 == 0)
                break;
            uint old_s1_603 = c.S1;
            c.S1 = unchecked(c.S1 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 28, c.S1, old_s1_603);
        }
        uint old_s1_605 = c.S1;
        c.S1 = unchecked(c.S1 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 28, c.S1, old_s1_605);
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        // The horizontal lines reuse the glyph globals: S5 restarts at the +11842 halfword minus
        // 3, and the line count is the signed halfword at +11840 plus 1.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V1 = ram.ReadU16(unchecked(c.V0 + 11842u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, unchecked(c.V0 + 11842u), c.V1);
        c.V0 = (uint)unchecked((short)ram.ReadU16(unchecked(c.A0 + 11840u)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked(c.A0 + 11840u), c.V0);
        uint old_v0_622 = c.V0;
        c.V0 = unchecked(c.V0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, old_v0_622);
        uint old_v1_624 = c.V1;
        c.S5 = unchecked(c.V1 - 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 3, -3, c.S5, old_v1_624);
        // The guard skips the loop only when count + 1 is 0 or negative. The loop tests at its
        // end, so a count of 0 still draws one line.
        if ((int)c.V0 > 0)
        {
            // S1 now holds the global base so the count can be re-read each iteration. A1 is 240
            // for every call and is set again after each call, because a callee may change
            // argument registers.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.A1 = 240u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            while (true)
            {
                Interrupts.Poll(c, ram);
                uint old_s5_637 = c.S5;
                // A2 takes S5 before S5 steps by 15, so the lines fall at base - 3, base + 12,
                // base + 27 and so on.
                c.A2 = unchecked(c.S5 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 21, 16, c.A2, old_s5_637);
                uint old_a2_639 = c.A2;
                c.A2 = unchecked((uint)((int)c.A2 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, old_a2_639);
                uint old_s5_641 = c.S5;
                c.S5 = unchecked(c.S5 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 15, c.S5, old_s5_641);
                uint old_s0_643 = c.S0;
                c.V0 = unchecked(c.S0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, old_s0_643);
                uint old_v0_646 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old_v0_646);
                c.A0 = ram.ReadU32(unchecked(c.SP + 112u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.SP + 112u), c.A0);
                // The count is read again here to build this line's last argument.
                c.A3 = (uint)unchecked((short)ram.ReadU16(unchecked(c.S1 + 11840u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, unchecked(c.S1 + 11840u), c.A3);
                c.T2 = ram.ReadU16(unchecked(c.SP + 48u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(10, unchecked(c.SP + 48u), c.T2);
                uint old_a3_652 = c.A3;
                uint old_v0_653 = c.V0;
                c.A3 = unchecked(old_a3_652 - old_v0_653);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, old_a3_652, old_v0_653);
                uint old_a3_656 = c.A3;
                c.A3 = unchecked(c.A3 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 1, c.A3, old_a3_656);
                uint old_t2_658 = c.T2;
                uint old_a3_659 = c.A3;
                // The last argument is the second level minus 2*(count - i), as a signed halfword.
                // With count 3 and level 100, i = 0..3 gives 94, 96, 98 and 100.
                c.A3 = unchecked(old_t2_658 - old_a3_659);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 10, 7, c.A3, old_t2_658, old_a3_659);
                uint old_a3_662 = c.A3;
                c.A3 = unchecked(c.A3 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, old_a3_662);
                uint old_a3_664 = c.A3;
                c.A3 = unchecked((uint)((int)c.A3 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, old_a3_664);
                c.RA = 2147793936u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawHorizontalLine__15tScreenUserNamesss(c, ram);
                uint old_s0_668 = c.S0;
                c.V0 = unchecked(c.S0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, old_s0_668);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                uint old_v0_671 = c.V0;
                c.V0 = unchecked(c.V0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old_v0_671);
                // The exit test re-reads the count and continues while i < count + 1, so a count
                // changed by DrawHorizontalLine__15tScreenUserNamesss changes the number of lines.
                c.V1 = (uint)unchecked((short)ram.ReadU16(unchecked(c.S1 + 11840u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, unchecked(c.S1 + 11840u), c.V1);
                uint old_v0_675 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old_v0_675);
                uint old_v1_677 = c.V1;
                c.V1 = unchecked(c.V1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, old_v1_677);
                uint old_v0_680 = c.V0;
                uint old_v1_681 = c.V1;
                c.V0 = unchecked((uint)((int)old_v0_680 < (int)old_v1_681 ? 1 : 0));
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, old_v0_680, old_v1_681);
                c.A1 = 240u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                if (c.V0 == 0)
                    break;
            }
        }
        // The last loop makes 32 DrawShapeExtended__FiiiiiiP18tDrawShapeExtended calls with A0 = i
        // for i = 0..31. A1–A3 and SP+20/SP+24 are zero, and SP+16 holds the sign-extended first
        // level from SP+40.
        c.T3 = ram.ReadU16(unchecked(c.SP + 40u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(11, unchecked(c.SP + 40u), c.T3);
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        uint old_t3_689 = c.T3;
        c.V0 = unchecked(c.T3 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 11, 16, c.V0, old_t3_689);
        uint old_v0_692 = c.V0;
        c.S1 = unchecked((uint)((int)c.V0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 16, c.S1, old_v0_692);
        uint old_s0_695 = c.S0;
        c.A0 = unchecked(c.S0 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, old_s0_695);
        while (true)
        {
            Interrupts.Poll(c, ram);
            uint old_a0_699 = c.A0;
            c.A0 = unchecked((uint)((int)c.A0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, old_a0_699);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            // SP+16 is rewritten before each call, so every call sees the first level there
            // whatever the previous callee left.
            ram.WriteU32(unchecked(c.SP + 16u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 16u), c.S1);
            ram.WriteU32(unchecked(c.SP + 20u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 20u), 0u);
            ram.WriteU32(unchecked(c.SP + 24u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 24u), 0u);
            c.RA = 2147794024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, ram);
            uint old_s0_710 = c.S0;
            c.V0 = unchecked(c.S0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, old_s0_710);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint old_v0_713 = c.V0;
            c.V0 = unchecked(c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old_v0_713);
            uint old_v0_716 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old_v0_716);
            uint old_v0_718 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 < 32 ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, old_v0_718);
            uint old_s0_721 = c.S0;
            // The next index is shifted into the upper half before the exit test and shifted back
            // down at the top of the loop.
            c.A0 = unchecked(c.S0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, old_s0_721);
            if (c.V0 == 0)
                break;
        }
        // The saved registers come back from the slots they were stored in, and SP returns to its
        // entry value. The caller therefore sees S0–S7, FP and RA as they were on entry.
        c.RA = ram.ReadU32(unchecked(c.SP + 108u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 108u), c.RA);
        c.FP = ram.ReadU32(unchecked(c.SP + 104u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, unchecked(c.SP + 104u), c.FP);
        c.S7 = ram.ReadU32(unchecked(c.SP + 100u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, unchecked(c.SP + 100u), c.S7);
        c.S6 = ram.ReadU32(unchecked(c.SP + 96u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, unchecked(c.SP + 96u), c.S6);
        c.S5 = ram.ReadU32(unchecked(c.SP + 92u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP + 92u), c.S5);
        c.S4 = ram.ReadU32(unchecked(c.SP + 88u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 88u), c.S4);
        c.S3 = ram.ReadU32(unchecked(c.SP + 84u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 84u), c.S3);
        c.S2 = ram.ReadU32(unchecked(c.SP + 80u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 80u), c.S2);
        c.S1 = ram.ReadU32(unchecked(c.SP + 76u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 76u), c.S1);
        c.S0 = ram.ReadU32(unchecked(c.SP + 72u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 72u), c.S0);
        uint old_sp_757 = c.SP;
        c.SP = unchecked(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, old_sp_757);
    }

    /// <summary>
    /// Draws the text TextSys_Word__Fi returns for wordId at S1 + 22, then one square at the same
    /// offset. It has no frame of its own and reads S0, S1, S3, S4, S6, S7 and FP as the glyph loop
    /// set them, so calling it elsewhere draws at whatever those registers hold.
    /// </summary>
    private static void DrawWordWithBox(CpuContext c, PSMemory ram, uint wordId)
    {
        c.A0 = wordId;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2147793384u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // TextSys_Word__Fi's result in V0 becomes the string argument, replacing the glyph buffer
        // used by the normal draw.
        nfs4_nfs4.TextSys_Word__Fi(c, ram);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        uint old_s1_1 = c.S1;
        c.A1 = unchecked(c.S1 + 22u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 22, c.A1, old_s1_1);
        uint old_a1_2 = c.A1;
        c.A1 = unchecked(c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old_a1_2);
        uint old_a1_3 = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old_a1_3);
        uint old_s4_4 = c.S4;
        // The row value S4 >> 16 and the fade in S0 are passed exactly as in the normal glyph
        // draw; only the first coordinate moves from S1 + 8 to S1 + 22.
        c.A2 = unchecked((uint)((int)c.S4 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 20, 16, c.A2, old_s4_4);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        ram.WriteU32(unchecked(c.SP + 16u), c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, unchecked(c.SP + 16u), c.FP);
        ram.WriteU32(unchecked(c.SP + 20u), c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, unchecked(c.SP + 20u), c.S7);
        c.RA = 2147793420u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_FullTextRGB__FPcssics(c, ram);
        // The square gets 0, the sign-extended S1 plus 22, S3 - 2, and 2 in registers, plus S6
        // (14) at SP+16.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        uint old_s1_5 = c.S1;
        c.A1 = unchecked(c.S1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 16, c.A1, old_s1_5);
        uint old_a1_6 = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old_a1_6);
        uint old_a1_7 = c.A1;
        c.A1 = unchecked(c.A1 + 22u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 22, c.A1, old_a1_7);
        uint old_s3_8 = c.S3;
        c.A2 = unchecked(c.S3 - 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 19, -2, c.A2, old_s3_8);
        c.A3 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        ram.WriteU32(unchecked(c.SP + 16u), c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked(c.SP + 16u), c.S6);
        c.RA = 2147793452u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // S3 - 2 works out to one less than the text call's S4 >> 16, because S4 was built from S5
        // - 1 and S3 from S5.
        PSXDrawSquare__Fiiiii(c, ram);
    }

    /// <summary>
    /// Like DrawWordWithBox, but the text goes at S1 + textOffset, followed by boxCount - 1 squares
    /// with the i-th at S1 + 28i - 6 for i from 1. Its three RA constants are returnAddress,
    /// returnAddress + 36 and returnAddress + 96.
    /// </summary>
    private static void DrawWordWithBoxes(CpuContext c, PSMemory ram, uint wordId, uint textOffset, int boxCount, uint returnAddress)
    {
        c.A0 = wordId;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = returnAddress;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, ram);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        uint old_s1_1 = c.S1;
        // textOffset is added before truncation to a signed halfword. With S1 = 286 and offset 36,
        // the text goes at 322.
        c.A1 = unchecked(c.S1 + textOffset);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)textOffset, c.A1, old_s1_1);
        uint old_a1_2 = c.A1;
        c.A1 = unchecked(c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, old_a1_2);
        uint old_a1_3 = c.A1;
        c.A1 = unchecked((uint)((int)c.A1 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, old_a1_3);
        uint old_s4_4 = c.S4;
        c.A2 = unchecked((uint)((int)c.S4 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 20, 16, c.A2, old_s4_4);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        ram.WriteU32(unchecked(c.SP + 16u), c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, unchecked(c.SP + 16u), c.FP);
        ram.WriteU32(unchecked(c.SP + 20u), c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, unchecked(c.SP + 20u), c.S7);
        c.RA = unchecked(returnAddress + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FETextRender_FullTextRGB__FPcssics(c, ram);
        // S0 is reused as the square index starting at 1, overwriting the fade value; the glyph
        // loop recomputes S0 before the next glyph. S2 keeps the sign-extended S1 as the base.
        c.S0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        uint old_s1_5 = c.S1;
        c.V0 = unchecked(c.S1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, old_s1_5);
        uint old_v0_6 = c.V0;
        c.S2 = unchecked((uint)((int)c.V0 >> 16));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 16, c.S2, old_v0_6);
        // The fifth argument slot is filled with S6 before the first square.
        ram.WriteU32(unchecked(c.SP + 16u), c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked(c.SP + 16u), c.S6);
        while (true)
        {
            Interrupts.Poll(c, ram);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            uint old_s0_7 = c.S0;
            c.V0 = unchecked(c.S0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, old_s0_7);
            uint old_v0_8 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old_v0_8);
            uint old_v0_9 = c.V0;
            // (i << 3) - i is 7i, and shifting left by 2 makes 28i, the same column step the glyph
            // loop uses. With boxCount 3, i = 1 and 2 place squares at S1 + 22 and S1 + 50.
            c.A1 = unchecked(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 3, c.A1, old_v0_9);
            uint old_a1_10 = c.A1;
            uint old_v0_11 = c.V0;
            c.A1 = unchecked(old_a1_10 - old_v0_11);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, old_a1_10, old_v0_11);
            uint old_a1_12 = c.A1;
            c.A1 = unchecked(c.A1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, old_a1_12);
            uint old_s2_13 = c.S2;
            uint old_a1_14 = c.A1;
            c.A1 = unchecked(old_s2_13 + old_a1_14);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 5, c.A1, old_s2_13, old_a1_14);
            uint old_a1_15 = c.A1;
            c.A1 = unchecked(c.A1 - 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -6, c.A1, old_a1_15);
            uint old_s3_16 = c.S3;
            // Every square uses S3 - 2 and a fixed 2, so all squares of one word lie on the same
            // row.
            c.A2 = unchecked(c.S3 - 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 19, -2, c.A2, old_s3_16);
            c.A3 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = unchecked(returnAddress + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PSXDrawSquare__Fiiiii(c, ram);
            uint old_s0_17 = c.S0;
            c.V0 = unchecked(c.S0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, old_s0_17);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint old_v0_18 = c.V0;
            c.V0 = unchecked(c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old_v0_18);
            uint old_v0_19 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old_v0_19);
            uint old_v0_20 = c.V0;
            // The index is tested after the increment, so the loop always draws at least one
            // square, even when boxCount is 1 or less.
            c.V0 = unchecked((uint)((int)c.V0 < boxCount ? 1 : 0));
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)boxCount, c.V0, old_v0_20);
            if (c.V0 == 0)
                break;
            // SP+16 is written again before each later call, so the fifth argument is S6 every
            // time, whatever the previous call left in that slot.
            ram.WriteU32(unchecked(c.SP + 16u), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, unchecked(c.SP + 16u), c.S6);
        }
    }
}
