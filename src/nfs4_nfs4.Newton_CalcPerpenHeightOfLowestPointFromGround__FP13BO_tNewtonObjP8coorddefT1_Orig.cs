/*
 * Computes a signed fixed-point value along the three-word vector at A1 and returns it in V0. That
 * value is the dot product of the A1 vector with (the three words at A0+160 minus the three words
 * at A2), minus the magnitudes of three terms. Each term is the dot product of the A1 vector with
 * a three-word row of the A0 object (offsets 240, 252 and 264), multiplied by one word at offset
 * 308, 312 or 316. Every multiply first divides both operands by 256, rounding toward zero, so
 * operands with 16 fractional bits give a product with 16 fractional bits. The method works only
 * through the shared CpuContext registers and a 32-byte stack frame that it opens below SP and
 * closes before it returns.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Register contract: A0 is the object base, A1 points to three consecutive words (x, y,
        /// z), and A2 points to three more words; the result is left in V0. A0, A1, A2, A3, V1, T0
        /// to T7, LO and HI are all overwritten, so a caller must not expect them to keep their
        /// values. Every "if (Pgxp.CpuTracking)" line reports the step just computed to the
        /// tracker, using MIPS register numbers (2 = V0, 3 = V1, 4 to 7 = A0 to A3, 8 to 15 = T0 to
        /// T7, 29 = SP).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Newton_CalcPerpenHeightOfLowestPointFromGround__FP13BO_tNewtonObjP8coorddefT1_Orig(CpuContext c, IMemory m) {
            // A direct cast, so an IMemory that is not a PSMemory throws InvalidCastException
            // here, before any register is touched.
            PSMemory mem = (PSMemory)m;
            // Reads the x word of the A1 vector; its sign decides whether the 255 rounding bias is
            // added before the shift further down.
            c.V1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) Lw(3, c.A1, c.V1);
            // Both branches run the same stack adjustment, and only the negative path also adds
            // 255. With that bias the later arithmetic shift by 8 truncates toward zero: -300
            // becomes -45 >> 8 = -1, the same as -300/256, where a bare -300 >> 8 would give -2.
            if ((int)c.V1 >= 0)
            {
                // Opens the 32-byte frame. Slots SP+0, SP+4 and SP+8 hold the three scaled row
                // terms, and SP+16, SP+20 and SP+24 hold the difference vector.
                c.SP = c.SP - 32;
                if (Pgxp.CpuTracking) Addi(29, 29, (short)-32, c.SP, (uint)(c.SP + 32));
            }
            else
            {
                c.SP = c.SP - 32;
                if (Pgxp.CpuTracking) Addi(29, 29, (short)-32, c.SP, (uint)(c.SP + 32));
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            // First word of the first row (offset 240); this pairs with the vector's x.
            c.V0 = mem.ReadU32(c.A0 + 240u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 240u, c.V0);
            // Both paths shift the already biased x into A3. Only a negative row word gets its own
            // +255 bias, so that its shift also rounds toward zero.
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.A3 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(7, 3, 8, c.A3, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.A3 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(7, 3, 8, c.A3, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                // Second operand of the pair, now also divided by 256.
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.A3;
                uint op1 = c.V0;
                // A signed 64-bit multiply of the two quotients, of which only the low word (LO)
                // is read back. For example 0x10000 (1.0) and 0x18000 (1.5) become 256 and 384,
                // and the product is 98304 = 0x18000, which is 1.5.
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(7, 2, c.HI, c.LO, op0, op1, true);
            }
            // The y word is loaded before LO is moved into A3. This keeps the instruction order of
            // the mult/mflo pair, and the order has no effect on the values.
            c.V1 = mem.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) Lw(3, c.A1 + 4u, c.V1);
            // A3 now holds x*row[0] and carries the running sum for the first row.
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) Mflo(7, c.A3, c.LO);
            // Same rounding-bias rule for the y word: a non-negative value is shifted as it is.
            if ((int)c.V1 < 0)
            {
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            // Second word of the first row (offset 244); the next block repeats the divide-by-256
            // multiply with y.
            c.V0 = mem.ReadU32(c.A0 + 244u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 244u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.V1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, op0, op1, true);
            }
            // Loads z. In both branches below, the y product in T7 is added to A3, and only a
            // negative z is biased.
            c.V1 = mem.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) Lw(3, c.A1 + 8u, c.V1);
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) Mflo(15, c.T7, c.LO);
            if ((int)c.V1 >= 0)
            {
                uint rs = c.A3;
                uint rt = c.T7;
                c.A3 = rs + rt;
                if (Pgxp.CpuTracking) Add(7, 7, 15, c.A3, rs, rt);
            }
            else
            {
                uint rs = c.A3;
                uint rt = c.T7;
                c.A3 = rs + rt;
                if (Pgxp.CpuTracking) Add(7, 7, 15, c.A3, rs, rt);
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            // Third word of the first row (offset 248).
            c.V0 = mem.ReadU32(c.A0 + 248u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 248u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.V1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, op0, op1, true);
            }
            // T7 holds z*row[2]; the next sum completes the three-term dot product of the A1
            // vector with row 240..248.
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) Mflo(15, c.T7, c.LO);
            {
                uint rs = c.A3;
                uint rt = c.T7;
                // V1 is the full dot product. It is biased and shifted like any other operand
                // before being multiplied by the word at offset 308.
                c.V1 = rs + rt;
                if (Pgxp.CpuTracking) Add(3, 7, 15, c.V1, rs, rt);
            }
            // The dot product itself can be negative, so it gets the same toward-zero bias before
            // the shift.
            if ((int)c.V1 < 0)
            {
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            // Scale word for the first row (offset 308).
            c.V0 = mem.ReadU32(c.A0 + 308u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 308u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.V1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, op0, op1, true);
            }
            // T7 is the first scaled term. It is parked at SP+0 because T7 is reused as scratch
            // for the next rows, and it is read back into T6 at the end.
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) Mflo(15, c.T7, c.LO);
            mem.WriteU32(c.SP, c.T7);
            if (Pgxp.CpuTracking) Sw(15, c.SP, c.T7);
            // Starts the second row (offsets 252, 256, 260), which is scaled by offset 312. It
            // repeats the same load, bias, shift and multiply steps, again reading x, y and z
            // through A1.
            c.V1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) Lw(3, c.A1, c.V1);
            if ((int)c.V1 < 0)
            {
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            c.V0 = mem.ReadU32(c.A0 + 252u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 252u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.A3 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(7, 3, 8, c.A3, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.A3 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(7, 3, 8, c.A3, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.A3;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(7, 2, c.HI, c.LO, op0, op1, true);
            }
            // The y word again; A3 takes the x product of the second row.
            c.V1 = mem.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) Lw(3, c.A1 + 4u, c.V1);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) Mflo(7, c.A3, c.LO);
            if ((int)c.V1 < 0)
            {
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            c.V0 = mem.ReadU32(c.A0 + 256u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 256u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.V1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, op0, op1, true);
            }
            // The z word; the y product joins A3 in both branches.
            c.V1 = mem.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) Lw(3, c.A1 + 8u, c.V1);
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) Mflo(15, c.T7, c.LO);
            if ((int)c.V1 >= 0)
            {
                uint rs = c.A3;
                uint rt = c.T7;
                c.A3 = rs + rt;
                if (Pgxp.CpuTracking) Add(7, 7, 15, c.A3, rs, rt);
            }
            else
            {
                uint rs = c.A3;
                uint rt = c.T7;
                c.A3 = rs + rt;
                if (Pgxp.CpuTracking) Add(7, 7, 15, c.A3, rs, rt);
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            // Third word of the second row (offset 260).
            c.V0 = mem.ReadU32(c.A0 + 260u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 260u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.V1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, op0, op1, true);
            }
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) Mflo(15, c.T7, c.LO);
            {
                uint rs = c.A3;
                uint rt = c.T7;
                // V1 is the second row's dot product with the A1 vector.
                c.V1 = rs + rt;
                if (Pgxp.CpuTracking) Add(3, 7, 15, c.V1, rs, rt);
            }
            if ((int)c.V1 < 0)
            {
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            // Scale word for the second row (offset 312).
            c.V0 = mem.ReadU32(c.A0 + 312u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 312u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.V1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, op0, op1, true);
            }
            // The second scaled term stays in T0 for the sign test below and is also stored at
            // SP+4. T0 is overwritten by the y difference later, so the final sum reads this slot
            // instead.
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) Mflo(8, c.T0, c.LO);
            mem.WriteU32(c.SP + 4, c.T0);
            if (Pgxp.CpuTracking) Sw(8, c.SP + 4, c.T0);
            // Third row (offsets 264, 268, 272), scaled by offset 316, built in the same way.
            c.V1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) Lw(3, c.A1, c.V1);
            if ((int)c.V1 < 0)
            {
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            c.V0 = mem.ReadU32(c.A0 + 264u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 264u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.A3 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(7, 3, 8, c.A3, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.A3 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(7, 3, 8, c.A3, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.A3;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(7, 2, c.HI, c.LO, op0, op1, true);
            }
            // y word for the third row; A3 holds the x product.
            c.V1 = mem.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) Lw(3, c.A1 + 4u, c.V1);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) Mflo(7, c.A3, c.LO);
            if ((int)c.V1 < 0)
            {
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            c.V0 = mem.ReadU32(c.A0 + 268u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 268u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.V1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, op0, op1, true);
            }
            // z word for the third row; the y product is added into A3 in both branches.
            c.V1 = mem.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) Lw(3, c.A1 + 8u, c.V1);
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) Mflo(15, c.T7, c.LO);
            if ((int)c.V1 >= 0)
            {
                uint rs = c.A3;
                uint rt = c.T7;
                c.A3 = rs + rt;
                if (Pgxp.CpuTracking) Add(7, 7, 15, c.A3, rs, rt);
            }
            else
            {
                uint rs = c.A3;
                uint rt = c.T7;
                c.A3 = rs + rt;
                if (Pgxp.CpuTracking) Add(7, 7, 15, c.A3, rs, rt);
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            c.V0 = mem.ReadU32(c.A0 + 272u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 272u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.V1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, op0, op1, true);
            }
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) Mflo(15, c.T7, c.LO);
            {
                // V1 is the third row's dot product.
                uint rs = c.A3;
                uint rt = c.T7;
                c.V1 = rs + rt;
                if (Pgxp.CpuTracking) Add(3, 7, 15, c.V1, rs, rt);
            }
            if ((int)c.V1 < 0)
            {
                uint v1_before = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) Addi(3, 3, (short)255, c.V1, v1_before);
            }
            // Scale word for the third row (offset 316).
            c.V0 = mem.ReadU32(c.A0 + 316u);
            if (Pgxp.CpuTracking) Lw(2, c.A0 + 316u, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
            }
            else
            {
                uint v1_before = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, v1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.V1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(3, 2, c.HI, c.LO, op0, op1, true);
            }
            // T5 defaults to -1 and becomes 1 only when the first term is negative. As a result,
            // T5*T6 is always minus the magnitude of the term: 500 gives -500, -500 gives -500,
            // and 0 gives 0.
            c.T5 = uint.MaxValue;
            if (Pgxp.CpuTracking) Const(13, c.T5);
            c.T6 = mem.ReadU32(c.SP);
            if (Pgxp.CpuTracking) Lw(14, c.SP, c.T6);
            // T1 is the third scaled term. It is stored at SP+8 on both paths, but the final sum
            // uses T1 directly.
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) Mflo(9, c.T1, c.LO);
            // Only the sign factor differs between the paths; the store to SP+8 is common to both.
            if ((int)c.T6 >= 0)
            {
                mem.WriteU32(c.SP + 8, c.T1);
                if (Pgxp.CpuTracking) Sw(9, c.SP + 8, c.T1);
            }
            else
            {
                mem.WriteU32(c.SP + 8, c.T1);
                if (Pgxp.CpuTracking) Sw(9, c.SP + 8, c.T1);
                c.T5 = 1;
                if (Pgxp.CpuTracking) Const(13, c.T5);
            }
            // Sign factor T4 for the second term, which is still in T0. The negative path first
            // writes -1 and then overwrites it with 1.
            if ((int)c.T0 >= 0)
            {
                c.T4 = uint.MaxValue;
                if (Pgxp.CpuTracking) Const(12, c.T4);
            }
            else
            {
                c.T4 = uint.MaxValue;
                if (Pgxp.CpuTracking) Const(12, c.T4);
                c.T4 = 1;
                if (Pgxp.CpuTracking) Const(12, c.T4);
            }
            // Sign factor T3 for the third term in T1, following the same -1 or 1 rule.
            if ((int)c.T1 >= 0)
            {
                c.T3 = uint.MaxValue;
                if (Pgxp.CpuTracking) Const(11, c.T3);
            }
            else
            {
                c.T3 = uint.MaxValue;
                if (Pgxp.CpuTracking) Const(11, c.T3);
                c.T3 = 1;
                if (Pgxp.CpuTracking) Const(11, c.T3);
            }
            // Word at offset 160 minus the first word at A2 gives the x of the difference vector,
            // stored at SP+16.
            c.V1 = mem.ReadU32(c.A0 + 160u);
            if (Pgxp.CpuTracking) Lw(3, c.A0 + 160u, c.V1);
            c.V0 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) Lw(2, c.A2, c.V0);
            {
                uint rs = c.V1;
                uint rt = c.V0;
                c.A3 = rs - rt;
                if (Pgxp.CpuTracking) Sub(7, 3, 2, c.A3, rs, rt);
            }
            mem.WriteU32(c.SP + 16, c.A3);
            if (Pgxp.CpuTracking) Sw(7, c.SP + 16, c.A3);
            // Difference y (offset 164 minus A2+4) goes into T0, which ends T0's role as the
            // second term.
            c.V1 = mem.ReadU32(c.A0 + 164u);
            if (Pgxp.CpuTracking) Lw(3, c.A0 + 164u, c.V1);
            c.V0 = mem.ReadU32(c.A2 + 4u);
            if (Pgxp.CpuTracking) Lw(2, c.A2 + 4u, c.V0);
            {
                uint rs = c.V1;
                uint rt = c.V0;
                c.T0 = rs - rt;
                if (Pgxp.CpuTracking) Sub(8, 3, 2, c.T0, rs, rt);
            }
            mem.WriteU32(c.SP + 20, c.T0);
            if (Pgxp.CpuTracking) Sw(8, c.SP + 20, c.T0);
            // Difference z (offset 168 minus A2+8). After this read, A0 is no longer needed as the
            // object base.
            c.V1 = mem.ReadU32(c.A0 + 168u);
            if (Pgxp.CpuTracking) Lw(3, c.A0 + 168u, c.V1);
            c.V0 = mem.ReadU32(c.A2 + 8u);
            if (Pgxp.CpuTracking) Lw(2, c.A2 + 8u, c.V0);
            {
                uint rs = c.V1;
                uint rt = c.V0;
                c.T2 = rs - rt;
                if (Pgxp.CpuTracking) Sub(10, 3, 2, c.T2, rs, rt);
            }
            mem.WriteU32(c.SP + 24, c.T2);
            if (Pgxp.CpuTracking) Sw(10, c.SP + 24, c.T2);
            // A0 is reused to hold the A1 vector's x. From here on it is a value, not the object
            // pointer.
            c.A0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) Lw(4, c.A1, c.A0);
            // V0 takes the difference x as the second operand. Both paths copy it, and only a
            // negative vector x gets the +255 bias.
            if ((int)c.A0 >= 0)
            {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) Move(2, 7, c.V0);
            }
            else
            {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) Move(2, 7, c.V0);
                uint a0_before = c.A0;
                c.A0 = c.A0 + 255;
                if (Pgxp.CpuTracking) Addi(4, 4, (short)255, c.A0, a0_before);
            }
            // Shifts the vector x into A2; the A2 pointer was already read at 614, so it is free.
            // Only a negative difference x is biased before its own shift.
            if ((int)c.V0 >= 0)
            {
                uint a0_before = c.A0;
                c.A2 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) Sra(6, 4, 8, c.A2, a0_before);
            }
            else
            {
                uint a0_before = c.A0;
                c.A2 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) Sra(6, 4, 8, c.A2, a0_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                // x product of the final dot product, the A1 vector with the difference vector.
                uint op0 = c.A2;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(6, 2, c.HI, c.LO, op0, op1, true);
            }
            // Vector y through A1, paired with the difference y from T0.
            c.A0 = mem.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) Lw(4, c.A1 + 4u, c.A0);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) Mflo(6, c.A2, c.LO);
            if ((int)c.A0 >= 0)
            {
                c.V0 = c.T0;
                if (Pgxp.CpuTracking) Move(2, 8, c.V0);
            }
            else
            {
                c.V0 = c.T0;
                if (Pgxp.CpuTracking) Move(2, 8, c.V0);
                uint a0_before = c.A0;
                c.A0 = c.A0 + 255;
                if (Pgxp.CpuTracking) Addi(4, 4, (short)255, c.A0, a0_before);
            }
            if ((int)c.V0 >= 0)
            {
                uint a0_before = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) Sra(4, 4, 8, c.A0, a0_before);
            }
            else
            {
                uint a0_before = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) Sra(4, 4, 8, c.A0, a0_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                // y product; together with A2 below it forms the first two terms of the final dot
                // product.
                uint op0 = c.A0;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(4, 2, c.HI, c.LO, op0, op1, true);
            }
            // A1 is overwritten with its own z word, so this must be the last read through the A1
            // pointer. Both paths add the y product to the x product in V1.
            c.A1 = mem.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) Lw(5, c.A1 + 8u, c.A1);
            c.T7 = c.LO;
            if (Pgxp.CpuTracking) Mflo(15, c.T7, c.LO);
            if ((int)c.A1 >= 0)
            {
                uint rs = c.A2;
                uint rt = c.T7;
                c.V1 = rs + rt;
                if (Pgxp.CpuTracking) Add(3, 6, 15, c.V1, rs, rt);
            }
            else
            {
                uint rs = c.A2;
                uint rt = c.T7;
                c.V1 = rs + rt;
                if (Pgxp.CpuTracking) Add(3, 6, 15, c.V1, rs, rt);
                uint a1_before = c.A1;
                c.A1 = c.A1 + 255;
                if (Pgxp.CpuTracking) Addi(5, 5, (short)255, c.A1, a1_before);
            }
            // The difference z from T2 becomes the last operand; its sign chooses whether it is
            // biased.
            c.V0 = c.T2;
            if (Pgxp.CpuTracking) Move(2, 10, c.V0);
            if ((int)c.V0 >= 0)
            {
                uint a1_before = c.A1;
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) Sra(5, 5, 8, c.A1, a1_before);
            }
            else
            {
                uint a1_before = c.A1;
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) Sra(5, 5, 8, c.A1, a1_before);
                uint v0_before = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) Addi(2, 2, (short)255, c.V0, v0_before);
            }
            {
                uint v0_before = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, v0_before);
            }
            {
                uint op0 = c.A1;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(5, 2, c.HI, c.LO, op0, op1, true);
            }
            // A1 is the z product, so V1 + A1 will give the full dot product of the A1 vector with
            // the difference.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) Mflo(5, c.A1, c.LO);
            {
                // Multiplies the first term by its sign factor, giving minus its magnitude. The
                // factor is ±1, so the product fits in LO.
                uint op0 = c.T5;
                uint op1 = c.T6;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(13, 14, c.HI, c.LO, op0, op1, true);
            }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) Mflo(6, c.A2, c.LO);
            // The second term is reloaded from SP+4 because T0 now holds the difference y.
            c.V0 = mem.ReadU32(c.SP + 4);
            if (Pgxp.CpuTracking) Lw(2, c.SP + 4, c.V0);
            {
                uint op0 = c.T4;
                uint op1 = c.V0;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(12, 2, c.HI, c.LO, op0, op1, true);
            }
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) Mflo(7, c.A3, c.LO);
            {
                // Third term times its sign factor. LO is read only after the two additions below.
                uint op0 = c.T3;
                uint op1 = c.T1;
                long prod = (long)(int)op0 * (long)(int)op1;
                c.LO = (uint)prod;
                c.HI = (uint)(prod >> 32);
                if (Pgxp.CpuTracking) Mult(11, 9, c.HI, c.LO, op0, op1, true);
            }
            {
                // V1 is the dot product of the A1 vector with (offset-160 point minus the A2
                // point).
                uint rs = c.V1;
                uint rt = c.A1;
                c.V1 = rs + rt;
                if (Pgxp.CpuTracking) Add(3, 3, 5, c.V1, rs, rt);
            }
            {
                // Sum of the first two negated magnitudes; the third is added next.
                uint rs = c.A2;
                uint rt = c.A3;
                c.V0 = rs + rt;
                if (Pgxp.CpuTracking) Add(2, 6, 7, c.V0, rs, rt);
            }
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) Mflo(4, c.A0, c.LO);
            {
                uint rs = c.V0;
                uint rt = c.A0;
                c.V0 = rs + rt;
                if (Pgxp.CpuTracking) Add(2, 2, 4, c.V0, rs, rt);
            }
            {
                // Final result: the dot product minus the three magnitudes. For example, a dot
                // product of 0xA0000 (10.0) and terms of 1.0, -2.0 and 0.5 give 10.0 - 3.5 = 6.5,
                // which is 0x68000.
                uint rs = c.V0;
                uint rt = c.V1;
                c.V0 = rs + rt;
                if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, rs, rt);
            }
            // Closes the frame. The six stack slots are not cleared and stay in memory below the
            // restored SP.
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) Addi(29, 29, (short)32, c.SP, (uint)(c.SP - 32));
        }
    }
}
