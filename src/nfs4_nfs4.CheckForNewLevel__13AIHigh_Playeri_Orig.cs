/*
 * Steps or resets a level index kept in a block at offset 0x8C of the object whose address arrives
 * in A0. When the word reached through the object's first pointer, at +0x390, is below 2, the
 * method makes an indirect call described at +0x14. Then, if the flag at +0x78 is set, it may move
 * the index up by one, clamp it, and recompute values derived from it. Otherwise it resets the
 * index to zero and clears +0x78. All state lives in emulated memory and CpuContext registers, and
 * each register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Uses the register convention carried by CpuContext: A0 is the object base and A1 is a
        /// flag that forces a level step when nonzero. S0–S3 and RA are spilled to the stack on
        /// entry and restored before return, so callers see them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForNewLevel__13AIHigh_Playeri_Orig(CpuContext c, IMemory m)
        {
            // prev, lhs and rhs keep operand values from before each update so the Pgxp tracker
            // receives the inputs as well as the result; product holds the full signed 64-bit
            // multiply before it is split into LO and HI.
            uint prev, lhs, rhs;
            long product;

            // Prologue
            prev = c.SP;
            // Opens a 40-byte frame; the five saved registers occupy offsets 0x10 through 0x20 and
            // are read back from the same slots at the end.
            c.SP = (c.SP - 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, prev);
            m.WriteU32(c.SP + 0x0018U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x0018U, c.S2);
            // S2 holds the object base for the whole method and S1 holds the step flag; both
            // survive the calls below because they are saved registers.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            m.WriteU32(c.SP + 0x0014U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x0014U, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            prev = c.S2;
            // V1 points at the level block at object+0x8C; its word +8 is the current index, +0xC
            // the highest index seen, +0x10 the current record address.
            c.V1 = (c.S2 + 0x8CU);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, (short)140, c.V1, prev);
            m.WriteU32(c.SP + 0x0020U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0020U, c.RA);
            m.WriteU32(c.SP + 0x001CU, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x001CU, c.S3);
            m.WriteU32(c.SP + 0x0010U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x0010U, c.S0);

            c.V0 = m.ReadU32(c.S2 + 0x0000U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
            // S3 keeps the index as it was on entry; the tail compares against it to decide
            // whether +0x84 must be recomputed.
            c.S3 = m.ReadU32(c.V1 + 0x0008U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1 + 0x0008U, c.S3);
            c.V0 = m.ReadU32(c.V0 + 0x0390U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x0390U, c.V0);
            prev = c.V0;
            // Signed compare: a value of 0 or 1 (or any negative value) takes the main path, while
            // 2 and above take the reset path.
            c.V0 = ((int)c.V0 < 2) ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, prev);

            if (c.V0 != 0)
            {
                // S0 becomes the working copy of the index that the step logic increments and
                // clamps.
                c.S0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);

                // The descriptor at [object+0x14] supplies a signed halfword at +0x18, which is
                // added to the object base to form the A0 argument, and a target address at +0x1C
                // that Dispatcher.Call jumps to. RA is set first so the callee returns into this
                // method.
                c.V0 = m.ReadU32(c.S2 + 0x0014U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x0014U, c.V0);
                c.A0 = (uint)(short)m.ReadU16(c.V0 + 0x0018U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x0018U, c.A0);
                c.V0 = m.ReadU32(c.V0 + 0x001CU);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x001CU, c.V0);
                lhs = c.S2;
                rhs = c.A0;
                c.A0 = (lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, lhs, rhs);
                c.RA = 2147887936U;
                Dispatcher.Call(c, m, c.V0);
                // A zero flag at +0x78 skips all stepping, so only the index-change check at the
                // tail runs.
                c.V0 = m.ReadU32(c.S2 + 0x0078U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x0078U, c.V0);

                if (c.V0 == 0)
                {
                    prev = c.S2;
                    // V1 is rebuilt from S2 because the dispatched call can overwrite it.
                    c.V1 = (c.S2 + 0x008CU);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, (short)140, c.V1, prev);
                }
                else
                {
                    prev = c.S2;
                    c.V1 = (c.S2 + 0x008CU);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, (short)140, c.V1, prev);

                    bool advanceLevel;
                    // A nonzero A1 forces the step without looking at the word at +0x8C.
                    if (c.S1 != 0)
                    {
                        prev = c.S2;
                        c.A0 = (c.S2 + 0x8CU);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)140, c.A0, prev);
                        advanceLevel = true;
                    }
                    else
                    {
                        prev = c.S2;
                        c.A0 = (c.S2 + 0x8CU);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)140, c.A0, prev);
                        // The block's first word is divided by 65536 rounding toward zero, and the
                        // step happens only when the result is at most 0. For example 0x18000
                        // gives 1 (no step), 0xFFFF gives 0 (step), and -0x18000 gives
                        // (-98304+65535)>>16 = -1 (step).
                        c.V1 = m.ReadU32(c.S2 + 0x008CU);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x008CU, c.V1);
                        if ((int)c.V1 >= 0)
                        {
                            c.A0 = 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        }
                        else
                        {
                            c.A0 = 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            // Adding 65535 before the arithmetic shift makes negative values round
                            // toward zero; -1 alone would shift to -1, but -1+65535 = 65534 shifts
                            // to 0.
                            c.V0 = 65535U;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0U);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = (lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        }
                        prev = c.V1;
                        c.V0 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, prev);
                        if ((int)c.V0 <= 0)
                        {
                            c.A0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        advanceLevel = (c.A0 != 0);
                        prev = c.S2;
                        c.A0 = (c.S2 + 0x8CU);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)140, c.A0, prev);
                    }

                    if (advanceLevel)
                    {
                        // The entry count is the first word of the table whose address is at
                        // block+4.
                        c.V0 = m.ReadU32(c.A0 + 0x0004U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x0004U, c.V0);
                        c.V1 = m.ReadU32(c.V0 + 0x0000U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                        prev = c.S0;
                        // Increments the index, then clamps it when it reaches the count. With a
                        // count of 5, an index of 3 becomes 4 and stays; an index of 4 becomes 5,
                        // fails the test and is set to 5-2 = 3.
                        c.S0 = (c.S0 + 0x0001U);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                        lhs = c.S0;
                        rhs = c.V1;
                        c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, lhs, rhs);
                        if (c.V0 != 0)
                        {
                            c.S1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                        }
                        else
                        {
                            c.S1 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                            prev = c.V1;
                            c.S0 = (c.V1 - 2U);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, (short)(-2), c.S0, prev);
                        }
                        // Word +0xC holds the highest index reached: it is raised to the new index
                        // only when it is smaller, while +8 is always written.
                        c.V0 = m.ReadU32(c.S1 + 0x000CU);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x000CU, c.V0);
                        lhs = c.V0;
                        rhs = c.S0;
                        c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
                        if (c.V0 == 0)
                        {
                            m.WriteU32(c.S1 + 0x0008U, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 0x0008U, c.S0);
                        }
                        else
                        {
                            m.WriteU32(c.S1 + 0x0008U, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 0x0008U, c.S0);
                            m.WriteU32(c.S1 + 0x000CU, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 0x000CU, c.S0);
                        }

                        // The record address is table base + index*52, built as ((i*2+i)*4+i)*4.
                        // For index 2: 6, 24, 26, 104 bytes.
                        c.V1 = m.ReadU32(c.S1 + 0x0008U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x0008U, c.V1);
                        c.A0 = m.ReadU32(c.S1 + 0x0004U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x0004U, c.A0);
                        prev = c.V1;
                        c.V0 = (c.V1 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = (lhs + rhs);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        prev = c.V0;
                        c.V0 = (c.V0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = (lhs + rhs);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        c.V1 = m.ReadU32(c.A0 + 0x0004U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x0004U, c.V1);
                        prev = c.V0;
                        c.V0 = (c.V0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = (lhs + rhs);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        // The computed record address is cached at block+0x10; the tail later
                        // reads it to find the record's field at +0x20.
                        m.WriteU32(c.S1 + 0x0010U, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 0x0010U, c.V1);
                        // The record's word at +0x24 is multiplied by a global word; only the low
                        // 32 bits from LO are kept.
                        c.V1 = m.ReadU32(c.V1 + 0x0024U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x0024U, c.V1);
                        c.V0 = 2148794368U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = m.ReadU32(c.V0 - 0x2718U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2718U, c.V0);
                        lhs = c.V1;
                        rhs = c.V0;
                        product = ((long)(int)lhs * (long)(int)rhs);
                        c.LO = (uint)product; c.HI = (uint)(product >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                        c.V1 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        // Same round-toward-zero divide by 65536 as above, so a product of -1
                        // yields 0 instead of -1.
                        if ((int)c.V1 >= 0)
                        {
                            c.V0 = 65535U;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0U);
                        }
                        else
                        {
                            c.V0 = 65535U;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0U);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = (lhs + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        }
                        prev = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                        prev = c.V1;
                        // The divisor is the rounded value times 32, and the quotient is 65536
                        // divided by it. A rounded value of 4 gives divisor 128 and quotient 512.
                        c.A0 = (c.V1 << 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 5, c.A0, prev);
                        c.V0 = 65536U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        lhs = c.V0;
                        rhs = c.A0;
                        // When the divisor is zero, LO and HI keep their old contents and
                        // Bios.Break is called at the check below.
                        if (rhs != 0)
                        {
                            if (lhs == 2147483648U && rhs == uint.MaxValue)
                            {
                                c.LO = 2147483648U;
                                c.HI = 0U;
                            }
                            else
                            {
                                c.LO = (uint)((int)lhs / (int)rhs);
                                c.HI = (uint)((int)lhs % (int)rhs);
                            }
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, lhs, rhs, true);
                        if (c.A0 == 0) Bios.Break(c, m);
                        // Guards the single signed overflow case of a division by -1; here the
                        // dividend in V0 is 65536.
                        c.At = 4294967295U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        if (c.A0 != c.At)
                        {
                            c.At = 2147483648U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        }
                        else
                        {
                            c.At = 2147483648U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            if (c.V0 == c.At) Bios.Break(c, m);
                        }
                        c.A0 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                        prev = c.V1;
                        // The rounded value shifted left 21 replaces the block's first word, so
                        // dividing it by 65536 later yields the same divisor. For example 4<<21 =
                        // 0x800000, and 0x800000>>16 = 128.
                        c.V1 = (c.V1 << 21);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 21, c.V1, prev);
                        c.V0 = 2148597760U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        m.WriteU32(c.S2 + 0x008CU, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0x008CU, c.V1);
                        m.WriteU32(c.S1 + 0x001CU, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 0x001CU, c.A0);
                        // A global word selects the factor in A1: value 2 uses one constant and
                        // value 4 another. Any other value skips fixedmult and leaves the plain
                        // quotient at +0x1C.
                        c.V1 = m.ReadU32(c.V0 + 0x44A8U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44A8U, c.V1);
                        c.V0 = 2U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                        bool applyFactor;
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 4U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A1 = 43253U;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)43253, c.A1, 0U);
                            applyFactor = (c.V1 == c.V0);
                        }
                        else
                        {
                            c.V0 = 4U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A1 = 65536U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            prev = c.A1;
                            c.A1 = (c.A1 | 13107U);
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)13107, c.A1, prev);
                            applyFactor = true;
                        }
                        if (applyFactor)
                        {
                            // A0 still holds the quotient and A1 the factor; fixedmult's result in
                            // V0 overwrites the quotient stored at block+0x1C.
                            c.RA = 2147888256U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            m.WriteU32(c.S1 + 0x001CU, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x001CU, c.V0);
                        }
                        // Clears block+0x18 on each step, whether or not the factor was applied.
                        m.WriteU32(c.S1 + 0x0018U, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x0018U, 0U);
                    }

                    prev = c.S2;
                    // V1 is reset to the block base because the step code reused it for other
                    // values.
                    c.V1 = (c.S2 + 0x008CU);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, (short)140, c.V1, prev);
                }

                c.V0 = m.ReadU32(c.V1 + 0x0008U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x0008U, c.V0);
                // Runs only when the index at block+8 differs from the one read on entry, whether
                // it was changed by the step or by the dispatched call.
                if (c.S3 != c.V0)
                {
                    c.V0 = 2148794368U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Multiplies the +4 word of a global structure by the current record's +0x20
                    // word and stores the low 32 bits at object+0x84.
                    c.V0 = m.ReadU32(c.V0 - 0x2728U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2728U, c.V0);
                    c.V1 = m.ReadU32(c.V1 + 0x0010U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x0010U, c.V1);
                    c.A0 = m.ReadU32(c.V0 + 0x0004U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x0004U, c.A0);
                    c.V0 = m.ReadU32(c.V1 + 0x0020U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x0020U, c.V0);
                    lhs = c.A0;
                    rhs = c.V0;
                    product = ((long)(int)lhs * (long)(int)rhs);
                    c.LO = (uint)product; c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
                    c.A2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                    m.WriteU32(c.S2 + 0x0084U, c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S2 + 0x0084U, c.A2);
                }
            }
            else
            {
                c.S0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                // The copy of S3 is replaced at once; on this path S0 is the level block base
                // rather than an index.
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                c.V0 = m.ReadU32(c.S0 + 0x000CU);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x000CU, c.V0);
                // Resets the index to 0; +0xC is also zeroed when it is negative, so a
                // non-negative maximum survives the reset.
                if ((int)c.V0 >= 0)
                {
                    m.WriteU32(c.S0 + 0x0008U, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x0008U, 0U);
                }
                else
                {
                    m.WriteU32(c.S0 + 0x0008U, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x0008U, 0U);
                    m.WriteU32(c.S0 + 0x000CU, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x000CU, 0U);
                }

                // Same record lookup as in the step branch, but with index 0, so the record is the
                // table's first entry.
                c.V1 = m.ReadU32(c.S0 + 0x0008U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x0008U, c.V1);
                c.A0 = m.ReadU32(c.S0 + 0x0004U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x0004U, c.A0);
                prev = c.V1;
                c.V0 = (c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = (c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                c.V1 = m.ReadU32(c.A0 + 0x0004U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x0004U, c.V1);
                prev = c.V0;
                c.V0 = (c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = (lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                m.WriteU32(c.S0 + 0x0010U, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x0010U, c.V1);
                c.V1 = m.ReadU32(c.V1 + 0x0024U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x0024U, c.V1);
                c.V0 = 2148794368U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = m.ReadU32(c.V0 - 0x2718U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2718U, c.V0);
                lhs = c.V1;
                rhs = c.V0;
                product = ((long)(int)lhs * (long)(int)rhs);
                c.LO = (uint)product; c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                // Rounds toward zero before the divide by 65536, as in the step branch.
                if ((int)c.V1 >= 0)
                {
                    c.V0 = 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0U);
                }
                else
                {
                    c.V0 = 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0U);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = (lhs + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                prev = c.V1;
                c.A0 = (c.V1 << 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 5, c.A0, prev);
                c.V0 = 65536U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                lhs = c.V0;
                rhs = c.A0;
                if (rhs != 0)
                {
                    if (lhs == 2147483648U && rhs == uint.MaxValue)
                    {
                        c.LO = 2147483648U;
                        c.HI = 0U;
                    }
                    else
                    {
                        c.LO = (uint)((int)lhs / (int)rhs);
                        c.HI = (uint)((int)lhs % (int)rhs);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, lhs, rhs, true);
                // Breaks on a zero divisor, as in the step branch.
                if (c.A0 == 0) Bios.Break(c, m);
                c.At = 4294967295U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.A0 != c.At)
                {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At) Bios.Break(c, m);
                }
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                prev = c.V1;
                // Stores the rounded value shifted left 21 into object+0x8C, as in the step
                // branch.
                c.V1 = (c.V1 << 21);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 21, c.V1, prev);
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                m.WriteU32(c.S2 + 0x008CU, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0x008CU, c.V1);
                m.WriteU32(c.S0 + 0x001CU, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 0x001CU, c.A0);
                c.V1 = m.ReadU32(c.V0 + 0x44A8U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44A8U, c.V1);
                c.V0 = 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                bool applyFactor;
                // The same global selects the fixedmult factor, as in the step branch.
                if (c.V1 != c.V0)
                {
                    c.V0 = 4U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A1 = 43253U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)43253, c.A1, 0U);
                    applyFactor = (c.V1 == c.V0);
                }
                else
                {
                    c.V0 = 4U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A1 = 65536U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    prev = c.A1;
                    c.A1 = (c.A1 | 13107U);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)13107, c.A1, prev);
                    applyFactor = true;
                }
                if (applyFactor)
                {
                    c.RA = 2147887892U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    m.WriteU32(c.S0 + 0x001CU, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x001CU, c.V0);
                }
                // Clears block+0x18 and the object's +0x78 flag, which is the flag the main path
                // reads before stepping.
                m.WriteU32(c.S0 + 0x0018U, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x0018U, 0U);
                m.WriteU32(c.S2 + 0x0078U, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x0078U, 0U);
            }

            // Restores RA and S0–S3 from the frame and releases the 40 bytes, leaving SP as it was
            // on entry.
            c.RA = m.ReadU32(c.SP + 0x0020U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0020U, c.RA);
            c.S3 = m.ReadU32(c.SP + 0x001CU);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x001CU, c.S3);
            c.S2 = m.ReadU32(c.SP + 0x0018U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x0018U, c.S2);
            c.S1 = m.ReadU32(c.SP + 0x0014U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x0014U, c.S1);
            c.S0 = m.ReadU32(c.SP + 0x0010U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x0010U, c.S0);
            prev = c.SP;
            c.SP = (c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, prev);
        }
    }
}
