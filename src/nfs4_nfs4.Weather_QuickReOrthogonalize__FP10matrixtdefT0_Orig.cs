/*
 * Rebuilds a 3x3 matrix of three 12-byte rows at A1 from the third row of the matrix at A0,
 * working on the emulated CPU context and memory. It copies the source third row into the
 * destination third row and hands it to Math_NormalizeVector. It then picks a reference vector
 * into a stack scratch slot and lays out two cross-product-shaped rows: row 0 from the reference
 * and the new third row, and row 1 from the third row and row 0. Each step is a register-level
 * translation, and when Pgxp.CpuTracking is set, each register or memory effect is reported to
 * PgxpCpu in the same order.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inlining is turned off. Arguments come in CpuContext registers, A0 as the source matrix
        /// address and A1 as the destination. Only memory and the callee-saved registers S0–S7 and
        /// RA are restored on exit, and V0, V1, A0–A3 and T0 are left clobbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_QuickReOrthogonalize__FP10matrixtdefT0_Orig(CpuContext c, IMemory m)
        {
            // Memory goes through the PSMemory view. A memory object of any other IMemory type
            // makes this cast throw.
            var b = (PSMemory)m;
            var sp = c.SP;
            // A 72-byte frame holds the scratch vector at SP+16..SP+24 and the saved S0–S7 and RA
            // at SP+32..SP+64. The frame is released by the matching add at the end.
            c.SP -= 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-72), c.SP, sp);
            // Callee-saved registers are stored before they are reused. The saves are interleaved
            // with the address setup, but each lands in its own slot before its register is
            // written.
            b.WriteU32(c.SP + 52, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
            // S5 keeps the source matrix address across every call, since A0 is overwritten by
            // each fixedmult argument setup.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            b.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            // S4 keeps the destination matrix address, the base for rows 0 (offset 0), 1 (offset
            // 12) and 2 (offset 24).
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            b.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            var at = c.S4;
            // S3 is the destination third row. A0 is set to it here and left untouched until
            // Math_NormalizeVector is called, so that call works on this row.
            c.S3 = c.S4 + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 20, (short)24, c.S3, at);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            // V0 plus 29392 gives a fixed address whose three words are the default reference
            // vector.
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 60, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
            var t0 = c.S5;
            // S7 points at the source middle row (offset 12), the fallback reference if the
            // default is too closely aligned.
            c.S7 = c.S5 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 21, (short)12, c.S7, t0);
            b.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            b.WriteU32(c.SP + 64, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
            b.WriteU32(c.SP + 56, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
            b.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            b.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            var v0 = c.V0;
            c.T0 = c.V0 + 29392;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)29392, c.T0, v0);
            // The default reference is copied word by word into the stack scratch vector. Later
            // steps read only the scratch copy, so swapping in the fallback needs only an
            // overwrite.
            c.V1 = b.ReadU32(c.T0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
            c.A2 = b.ReadU32(c.T0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T0 + 4, c.A2);
            c.A3 = b.ReadU32(c.T0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T0 + 8, c.A3);
            b.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
            b.WriteU32(c.SP + 20, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 20, c.A2);
            b.WriteU32(c.SP + 24, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 24, c.A3);
            // The source third row's x, y and z are copied into the destination third row before
            // it is passed to Math_NormalizeVector.
            c.V1 = b.ReadU32(c.S5 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 24, c.V1);
            c.A2 = b.ReadU32(c.S5 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S5 + 28, c.A2);
            c.A3 = b.ReadU32(c.S5 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S5 + 32, c.A3);
            b.WriteU32(c.S4 + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S4 + 24, c.V1);
            b.WriteU32(c.S4 + 28, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S4 + 28, c.A2);
            b.WriteU32(c.S4 + 32, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S4 + 32, c.A3);
            var t1 = c.S5;
            // S2 is the source third row. The alignment test below reads from it, not from the
            // destination copy that was just passed to Math_NormalizeVector.
            c.S2 = c.S5 + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 21, (short)24, c.S2, t1);
            // RA is set to a return-address constant before each call, matching the call it stands
            // in for. The callee and any Pgxp tracking see the same link value.
            c.RA = 0x800E39D8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 still holds S3 here, so the call gets the destination third row.
            Math_NormalizeVector__FP8coorddef(c, m);
            // The next three fixedmult calls pair the scratch vector's x, y and z with the source
            // third row's x, y and z. S0 and S1 keep the first two results while V0 is reused.
            c.A0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
            c.A1 = b.ReadU32(c.S5 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 24, c.A1);
            var t2 = c.S4;
            // S6 is the destination middle row, written at the end. It is computed here because S4
            // no longer changes.
            c.S6 = c.S4 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 20, (short)12, c.S6, t2);
            c.RA = 0x800E39E8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
            c.A1 = b.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800E39F8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
            c.A1 = b.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 8, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x800E3A08;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // S0 becomes the sum of the three fixedmult results, a dot-product-shaped alignment
            // measure.
            var r0 = c.S0;
            var r1 = c.S1;
            c.S0 = r0 + r1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, r0, r1);
            var r2 = c.S0;
            var r3 = c.V0;
            c.S0 = r2 + r3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, r2, r3);
            // Signed test on the sum. In both branches the same three fixedmult calls are
            // repeated, so S0 ends as the sum if positive and as its negation otherwise. For
            // example, -70000 becomes 70000. A sum of int.MinValue wraps back to itself.
            if ((int)c.S0 > 0)
            {
                c.A0 = b.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                c.A1 = b.ReadU32(c.S5 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 24, c.A1);
                c.RA = 0x800E3A28;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
                c.A1 = b.ReadU32(c.S2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x800E3A38;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
                c.A1 = b.ReadU32(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 8, c.A1);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                c.RA = 0x800E3A48;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                var p0 = c.S0;
                var p1 = c.S1;
                c.S0 = p0 + p1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, p0, p1);
                var p2 = c.S0;
                var p3 = c.V0;
                c.S0 = p2 + p3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, p2, p3);
            }
            else
            {
                // Non-positive branch: the three products are recomputed exactly as above before
                // the negation.
                c.A0 = b.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
                c.A1 = b.ReadU32(c.S5 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 24, c.A1);
                c.RA = 0x800E3A64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
                c.A1 = b.ReadU32(c.S2 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 4, c.A1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x800E3A74;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
                c.A1 = b.ReadU32(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 8, c.A1);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                c.RA = 0x800E3A84;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                var r4 = c.S0;
                var r5 = c.S1;
                c.S0 = r4 + r5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, r4, r5);
                var r6 = c.S0;
                var r7 = c.V0;
                c.S0 = r6 + r7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, r6, r7);
                // Subtracting from zero negates the recomputed sum in 32-bit unsigned arithmetic,
                // which gives two's complement negation.
                var r8 = 0u;
                var r9 = c.S0;
                c.S0 = r8 - r9;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, r8, r9);
            }
            var zero = 0u;
            // 64880 is the alignment threshold, loaded through an OR with zero.
            c.V0 = 64880;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)64880, c.V0, zero);
            var limit = c.V0;
            var dot = c.S0;
            // The comparison is signed, as the SLT it mirrors. S0 becomes 1 only when the
            // magnitude is strictly above 64880. For example, 70000 gives 1 and the scratch vector
            // is replaced, while 64880 itself gives 0 and the default stays.
            c.S0 = (int)limit < (int)dot ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 2, 16, c.S0, limit, dot);
            if (c.S0 != 0)
            {
                // Fallback: the source middle row's three words overwrite the scratch vector, so
                // every later step uses it instead of the default.
                c.V1 = b.ReadU32(c.S7 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S7, c.V1);
                c.A2 = b.ReadU32(c.S7 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S7 + 4, c.A2);
                c.A3 = b.ReadU32(c.S7 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 8, c.A3);
                b.WriteU32(c.SP + 16, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                b.WriteU32(c.SP + 20, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 20, c.A2);
                b.WriteU32(c.SP + 24, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 24, c.A3);
            }
            // Destination row 0 x is fixedmult(ref.y, row2.z) minus fixedmult(ref.z, row2.y). Here
            // ref is the scratch vector and row2 is the destination third row as left by
            // Math_NormalizeVector.
            c.A0 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
            c.A1 = b.ReadU32(c.S3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 8, c.A1);
            c.RA = 0x800E3AC8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
            c.A1 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 4, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800E3AD8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            var r10 = c.S0;
            var r11 = c.V0;
            c.S0 = r10 - r11;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, r10, r11);
            // Row 0 x is stored before y is computed. The later reads come only from the scratch
            // vector and S3, so this early write does not feed back into the next terms.
            b.WriteU32(c.S4, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S4, c.S0);
            // Row 0 y is fixedmult(ref.z, row2.x) minus fixedmult(ref.x, row2.z).
            c.A0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
            c.A1 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3, c.A1);
            c.RA = 0x800E3AF0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
            c.A1 = b.ReadU32(c.S3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 8, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800E3B00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            var r12 = c.S0;
            var r13 = c.V0;
            c.S0 = r12 - r13;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, r12, r13);
            b.WriteU32(c.S4 + 4, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S4 + 4, c.S0);
            // Row 0 z is fixedmult(ref.x, row2.y) minus fixedmult(ref.y, row2.x).
            c.A0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
            c.A1 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 4, c.A1);
            c.RA = 0x800E3B18;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
            c.A1 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800E3B28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // A0 is loaded with the row 0 address between the last multiply and the subtraction.
            // It is ready for Math_NormalizeVector once z is stored.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            var r14 = c.S0;
            var r15 = c.V0;
            c.S0 = r14 - r15;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, r14, r15);
            b.WriteU32(c.S4 + 8, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S4 + 8, c.S0);
            c.RA = 0x800E3B38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Row 0 goes through Math_NormalizeVector only after all three components are written,
            // because the call reads the row from memory.
            Math_NormalizeVector__FP8coorddef(c, m);
            // Destination row 1 x is fixedmult(row2.y, row0.z) minus fixedmult(row2.z, row0.y). It
            // uses row 0 as left by the call above.
            c.A0 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 4, c.A0);
            c.A1 = b.ReadU32(c.S4 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 8, c.A1);
            c.RA = 0x800E3B48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 8, c.A0);
            c.A1 = b.ReadU32(c.S4 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 4, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800E3B58;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            var r16 = c.S0;
            var r17 = c.V0;
            c.S0 = r16 - r17;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, r16, r17);
            // Row 1 is written through S6 (destination plus 12). Unlike rows 0 and 2, it is not
            // passed to Math_NormalizeVector here.
            b.WriteU32(c.S6, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S6, c.S0);
            // Row 1 y is fixedmult(row2.z, row0.x) minus fixedmult(row2.x, row0.z).
            c.A0 = b.ReadU32(c.S3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 8, c.A0);
            c.A1 = b.ReadU32(c.S4 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4, c.A1);
            c.RA = 0x800E3B70;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
            c.A1 = b.ReadU32(c.S4 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 8, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800E3B80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            var r18 = c.S0;
            var r19 = c.V0;
            c.S0 = r18 - r19;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, r18, r19);
            b.WriteU32(c.S6 + 4, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S6 + 4, c.S0);
            // Row 1 z is fixedmult(row2.x, row0.y) minus fixedmult(row2.y, row0.x).
            c.A0 = b.ReadU32(c.S3 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
            c.A1 = b.ReadU32(c.S4 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4 + 4, c.A1);
            c.RA = 0x800E3B98;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = b.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 4, c.A0);
            c.A1 = b.ReadU32(c.S4 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S4, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800E3BA8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            var r20 = c.S0;
            var r21 = c.V0;
            c.S0 = r20 - r21;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, r20, r21);
            b.WriteU32(c.S6 + 8, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S6 + 8, c.S0);
            // RA and S7–S0 are reloaded from the same slots they were saved to, so the caller gets
            // its values back.
            c.RA = b.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
            c.S7 = b.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
            c.S6 = b.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
            c.S5 = b.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
            c.S4 = b.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
            c.S3 = b.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
            c.S2 = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            // Releasing the 72-byte frame restores SP to its value on entry. It must match the
            // subtraction at the start.
            var spEnd = c.SP;
            c.SP += 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, spEnd);
        }
    }
}
