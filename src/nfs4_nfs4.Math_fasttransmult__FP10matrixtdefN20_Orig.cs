/*
 * Multiplies two 3×3 matrices of 32-bit signed fixed-point values and writes the product to a
 * third address, working on emulated CPU registers and memory. The outer loop walks the rows of
 * the left matrix and the inner loop walks the columns of the right matrix. Each of the nine
 * results goes first into a scratch area on the stack, and only after all nine are computed is the
 * scratch copied to the destination. The file also holds a dispatcher that runs a registered hook
 * for slot 945 or falls back to its `_Orig` body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Expects A0 = left matrix, A1 = right matrix and A2 = destination, each laid out as nine
    /// words row by row with 12 bytes per row. The result is C[r][c] = Σk
    /// (A[r][k]&gt;&gt;3)·(B[k][c]&gt;&gt;3)&gt;&gt;10, a net shift of 16 bits, so 16.16 values
    /// keep their scale: 1.0 = 65536 → 8192, 8192·8192 = 67108864, &gt;&gt;10 = 65536.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Math_fasttransmult__FP10matrixtdefN20_Orig(CpuContext c, IMemory m)
    {
        var _m = (PSMemory)m;
        var sp = c.SP;
        // The 56-byte frame uses bytes 0–35 for the nine scratch results and bytes 40–52 for saved
        // S0–S3.
        c.SP = c.SP - 56u;
        // Each PgxpCpu call mirrors the operation just done into the PGXP tracker, passing
        // register numbers (29 is SP) with the new and source values, and runs only while tracking
        // is on.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-56), c.SP, sp); }
        _m.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); }
        // A0 and A2 are reused as scratch below, so the left matrix base lives in S2 and the
        // destination in S1 for the whole call.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        _m.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        // T6 is the row's base cell index (0, 3, 6), and T7 points at A[row][0]. T8 and T9 are the
        // byte offsets of A[row][1] and A[row][2] (4 and 8, then +12 per row).
        c.T6 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(14, 0, c.T6); }
        c.T9 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(25, c.T9); }
        c.T8 = 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(24, c.T8); }
        c.T7 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(15, 18, c.T7); }
        _m.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52u, c.S3); }
        _m.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
        // One pass per row of the left matrix; the three A elements of the row stay fixed while
        // the inner loop runs.
        while (true)
        {
            Poll(c, m);
            c.T1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 0, c.T1); }
            var matrixBase1 = c.S2;
            var colOffset1 = c.T8;
            // S0 and A2 point at A[row][1] and A[row][2].
            c.S0 = matrixBase1 + colOffset1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 18, 24, c.S0, matrixBase1, colOffset1); }
            var matrixBase2 = c.S2;
            var colOffset2 = c.T9;
            c.A2 = matrixBase2 + colOffset2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 18, 25, c.A2, matrixBase2, colOffset2); }
            // T2, T3 and T4 reach B[0][col], B[1][col] and B[2][col], at offsets 0, 12 and 24 from
            // A1. T2 and T3 step by 4 per column; T4 is reset here for every row.
            c.T4 = 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
            c.T3 = 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
            c.T2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 5, c.T2); }
            // One pass per column computes a single dot product of the row with column col.
            while (true)
            {
                Poll(c, m);
                c.A0 = _m.ReadU32(c.T7);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T7, c.A0); }
                c.V0 = _m.ReadU32(c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T2, c.V0); }
                var rawA1 = c.A0;
                // Both factors are shifted right arithmetically by 3 before multiplying, so
                // negative values round toward minus infinity.
                c.V1 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 4, 3, c.V1, rawA1); }
                var rawB1 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, rawB1); }
                var factorA1 = c.V1;
                var factorB1 = c.V0;
                // Only the low 32 bits of the 64-bit product are kept in LO and used. For example,
                // two values of 8.0 (524288) become 65536 each, and their product of 2^32 leaves
                // LO as 0.
                var product1 = (long)(int)factorA1 * (long)(int)factorB1;
                c.LO = (uint)product1;
                c.HI = (uint)(product1 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, factorA1, factorB1, true); }
                c.T0 = _m.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S0, c.T0); }
                var baseA = c.A1;
                var offsetA = c.T3;
                c.V0 = baseA + offsetA;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 11, c.V0, baseA, offsetA); }
                c.A3 = _m.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0, c.A3); }
                // The first product is taken from LO here because the next multiply overwrites LO.
                c.T5 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(13, c.T5, c.LO); }
                var rawA2 = c.T0;
                c.V1 = (uint)((int)c.T0 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 3, c.V1, rawA2); }
                var rawB2 = c.A3;
                c.V0 = (uint)((int)c.A3 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 3, c.V0, rawB2); }
                var factorA2 = c.V1;
                var factorB2 = c.V0;
                var product2 = (long)(int)factorA2 * (long)(int)factorB2;
                c.LO = (uint)product2;
                c.HI = (uint)(product2 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, factorA2, factorB2, true); }
                var baseB = c.A1;
                var offsetB = c.T4;
                c.V0 = baseB + offsetB;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 12, c.V0, baseB, offsetB); }
                c.V1 = _m.ReadU32(c.A2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2, c.V1); }
                c.V0 = _m.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                var rawA3 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 3, c.V1, rawA3); }
                var rawB3 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, rawB3); }
                var factorA3 = c.V1;
                var factorB3 = c.V0;
                var product3 = (long)(int)factorA3 * (long)(int)factorB3;
                c.LO = (uint)product3;
                c.HI = (uint)(product3 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, factorA3, factorB3, true); }
                var oldT2 = c.T2;
                c.T2 = c.T2 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, (short)4, c.T2, oldT2); }
                var oldT3 = c.T3;
                c.T3 = c.T3 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 11, (short)4, c.T3, oldT3); }
                // The cell index is row base plus column, e.g. row 1, column 2 gives 3 + 2 = 5. It
                // is turned into byte offset 20 into the scratch area.
                var rowIndex = c.T6;
                var colIndex = c.T1;
                c.A0 = rowIndex + colIndex;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 14, 9, c.A0, rowIndex, colIndex); }
                var oldT1 = c.T1;
                // T1 is incremented after being added into the index, so the index uses the column
                // being computed and the loop test sees the next one.
                c.T1 = c.T1 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 9, (short)1, c.T1, oldT1); }
                var cellIndex = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, cellIndex); }
                var termRaw1 = c.T5;
                // Each product gets the final >>10 on its own before the three terms are summed,
                // so the low bits of each term are dropped separately.
                c.V1 = (uint)((int)c.T5 >> 10);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 13, 10, c.V1, termRaw1); }
                var termRaw2 = c.A3;
                c.V0 = (uint)((int)c.A3 >> 10);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 10, c.V0, termRaw2); }
                var term1 = c.V1;
                var term2 = c.V0;
                c.V1 = term1 + term2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, term1, term2); }
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                var termRaw3 = c.T0;
                c.V0 = (uint)((int)c.T0 >> 10);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 8, 10, c.V0, termRaw3); }
                var partialSum = c.V1;
                var term3 = c.V0;
                c.V1 = partialSum + term3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, partialSum, term3); }
                var stackBase = c.SP;
                var cellOffset = c.A0;
                c.V0 = stackBase + cellOffset;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, stackBase, cellOffset); }
                // The result goes to stack scratch rather than the destination. This lets the
                // destination be the same memory as either input, since no input word is
                // overwritten while it is still being read.
                _m.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0, c.V1); }
                var colCounter = c.T1;
                // The inner loop ends after columns 0, 1 and 2.
                c.V0 = (uint)((int)c.T1 < 3 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 9, (short)3, c.V0, colCounter); }
                if (c.V0 == 0u) { break; }
                var oldT4 = c.T4;
                c.T4 = c.T4 + 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 12, (short)4, c.T4, oldT4); }
            }
            var prevT4 = c.T4;
            c.T4 = c.T4 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 12, (short)4, c.T4, prevT4); }
            var prevT9 = c.T9;
            // T8 and T9 move 12 bytes, one row, to the next row's second and third elements.
            c.T9 = c.T9 + 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(25, 25, (short)12, c.T9, prevT9); }
            var prevT8 = c.T8;
            c.T8 = c.T8 + 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(24, 24, (short)12, c.T8, prevT8); }
            var prevT6 = c.T6;
            c.T6 = c.T6 + 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(14, 14, (short)3, c.T6, prevT6); }
            var rowCounter = c.T6;
            // T6 takes the values 0, 3, 6 and then 9, so exactly three rows run.
            c.V0 = (uint)((int)c.T6 < 9 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 14, (short)9, c.V0, rowCounter); }
            if (c.V0 == 0u) { break; }
            var prevT7 = c.T7;
            // T7 advances to A[row][0] of the next row only when another row follows.
            c.T7 = c.T7 + 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, (short)12, c.T7, prevT7); }
        }
        var lastT7 = c.T7;
        c.T7 = c.T7 + 12u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(15, 15, (short)12, c.T7, lastT7); }
        // All nine results now exist, so they are copied from scratch offsets 0–32 to the
        // destination at the same offsets. The copy is done in groups of five and four words.
        c.A0 = _m.ReadU32(c.SP);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP, c.A0); }
        c.V0 = _m.ReadU32(c.SP + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 4u, c.V0); }
        c.T0 = _m.ReadU32(c.SP + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 8u, c.T0); }
        c.A3 = _m.ReadU32(c.SP + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 12u, c.A3); }
        c.V1 = _m.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 16u, c.V1); }
        _m.WriteU32(c.S1, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S1, c.A0); }
        _m.WriteU32(c.S1 + 4u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 4u, c.V0); }
        _m.WriteU32(c.S1 + 8u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S1 + 8u, c.T0); }
        _m.WriteU32(c.S1 + 12u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S1 + 12u, c.A3); }
        _m.WriteU32(c.S1 + 16u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 16u, c.V1); }
        // The remaining four words are cells 5–8 of the result.
        c.A0 = _m.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 20u, c.A0); }
        c.V0 = _m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 24u, c.V0); }
        c.T0 = _m.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 28u, c.T0); }
        c.A3 = _m.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 32u, c.A3); }
        _m.WriteU32(c.S1 + 20u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S1 + 20u, c.A0); }
        _m.WriteU32(c.S1 + 24u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 24u, c.V0); }
        _m.WriteU32(c.S1 + 28u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S1 + 28u, c.T0); }
        _m.WriteU32(c.S1 + 32u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.S1 + 32u, c.A3); }
        // The callee-saved registers are restored from the frame in the reverse of the slots they
        // were stored in. S1 is restored only after the copy is done, because the copy still needs
        // the destination base held in it.
        c.S3 = _m.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52u, c.S3); }
        c.S2 = _m.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
        c.S1 = _m.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
        c.S0 = _m.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        var frameSp = c.SP;
        // Releases the 56-byte frame, so SP matches its value on entry.
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)56, c.SP, frameSp); }
    }

    /// <summary>
    /// When a delegate is registered in slot 945 it runs in place of the original body, which is
    /// then skipped entirely. With no delegate, the call falls through to `__14tPauseMenuDefs_Orig`
    /// with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(945)]
    public static void __14tPauseMenuDefs(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[945];
        if (__slot != null)
        {
            __slot(c, m);
            return;
        }
        __14tPauseMenuDefs_Orig(c, m);
    }
}
