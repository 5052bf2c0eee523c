/*
 * Decides whether the car whose pointer arrives in A0 is put back in place, and if so places it
 * and resets it. The body is a register-level translation working on CpuContext registers and
 * PSMemory. A nonzero word at car+628 ends the call at once. A zero second argument runs a chain
 * of tests on the car that can also end it without a reset. Otherwise it picks an index from the
 * halfword at car+8, steps it by S3 (read from car+1360), wraps it by a global count, and moves it
 * when it lies near the word at GP+716. It builds a sideways offset from a 32-byte record, calls
 * Newton_SetInitialSlicePositionOrientationEtc one or more times, clears three car words and calls
 * Cars_ResetVariablesAfterACollision.
 */
namespace Recompiled
{
    using global::RecompOne.Runtime.Context;
    using global::RecompOne.Runtime.Memory;
    using global::RecompOne.Runtime.Pgxp;
    using global::System.Runtime.CompilerServices;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this large body into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_ResetCollidedCars__FP8Car_tObjii_Orig(CpuContext c, IMemory m)
        {
            #pragma warning disable CS0219
            // All guest loads and stores go through this PSMemory view; the cast throws
            // InvalidCastException if m is any other IMemory.
            var b = (PSMemory)m;
            // prev keeps a register's old value, and lhs and rhs keep the operands, so the Pgxp
            // tracker still sees the inputs after the destination register has been overwritten.
            uint prev;
            uint lhs;
            uint rhs;
            // product is 64-bit so the signed 32x32 multiply keeps both halves, which are split
            // into LO and HI.
            long product;

            // Opens a 56-byte frame. SP+16..27 is a three-word local passed to the callee, and
            // SP+32..52 hold S0, S1, S2, S3, S4 and RA in that order.
            prev = c.SP;
            c.SP = c.SP - 56;
            // Each guarded PgxpCpu call passes guest register numbers (29 is SP, 31 is RA) and the
            // values just computed to the tracker; when Pgxp.CpuTracking is off they are skipped.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, prev);
            // S2 must be saved before it takes the car pointer, because L14 restores the caller's
            // value from this slot.
            b.WriteU32(c.SP + 40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            // S2 holds the car pointer for the whole call, since A0 is reused for memset and for
            // every callee's arguments.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            b.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            // S1 keeps the second argument. Zero runs the tests below, any nonzero value goes
            // straight to placement, and 2 keeps the unstepped index at L1; later S1 is reused as
            // the loop counter.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            prev = c.SP;
            // memset gets destination SP+16, fill value 0 and count 12 in A0..A2, which zeroes the
            // three-word local before it carries the offset.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // The save order does not matter; each register goes to its own slot and comes back
            // from that slot at L14.
            b.WriteU32(c.SP + 52, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52, c.RA);
            b.WriteU32(c.SP + 48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            b.WriteU32(c.SP + 44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            b.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // RA is set to the guest return address before each call, so callees see the same RA
            // as a jal would give.
            c.RA = 0x800870BC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // After this, the function itself writes only the first word of the local; the other
            // two stay as memset left them unless a callee changes them.
            memset(c, m);
            // Both words are read before the branch. S3, from car+1360, is the step direction used
            // at L0, L3 and L5, where it is compared with -1, and it is passed as the fourth
            // argument.
            c.V0 = b.ReadU32(c.S2 + 628);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 628, c.V0);
            c.S3 = b.ReadU32(c.S2 + 1360);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S2 + 1360, c.S3);
            // With a nonzero car+628, car+1932 is cleared here and again at the shared exit, and
            // the car is left where it is.
            if (c.V0 != 0)
            {
                b.WriteU32(c.S2 + 1932, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 1932, 0);
            }
            else
            {
                b.WriteU32(c.S2 + 1932, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 1932, 0);
                // Any nonzero second argument skips every test below and goes to placement at L0.
                if (c.S1 != 0)
                {
                    goto L0;
                }
                // The next three blocks form a dot product of the vectors at car+336..344 and
                // car+252..260. Each factor is divided by 256 rounding toward zero: 255 is added
                // to a negative value before the arithmetic shift, so -1 gives 0 rather than -1.
                c.V1 = b.ReadU32(c.S2 + 336);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 336, c.V1);
                if ((int)c.V1 < 0)
                {
                    prev = c.V1;
                    c.V1 = c.V1 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev);
                }
                c.V0 = b.ReadU32(c.S2 + 252);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 252, c.V0);
                if ((int)c.V0 >= 0)
                {
                    prev = c.V1;
                    // A0 gets the car+336 quotient on both branches; only the car+252 factor needs
                    // its own negative adjustment, made after its load.
                    c.A0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, prev);
                }
                else
                {
                    prev = c.V1;
                    c.A0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                lhs = c.A0;
                rhs = c.V0;
                // Only LO is used, so a scaled product wider than 32 bits wraps. Example: 65536
                // and 49152 become 256 and 192, whose product is 49152.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
                c.V1 = b.ReadU32(c.S2 + 340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 340, c.V1);
                c.A1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                if ((int)c.V1 < 0)
                {
                    prev = c.V1;
                    c.V1 = c.V1 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev);
                }
                // The second pair is car+340 times car+256, scaled the same way. Its product goes
                // through T0 and is added to the first product in A1.
                c.V0 = b.ReadU32(c.S2 + 256);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 256, c.V0);
                if ((int)c.V0 >= 0)
                {
                    prev = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
                }
                else
                {
                    prev = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                // The third pair is car+344 times car+260. Its negative adjustment for car+344 is
                // made in the same branch that sums the first two products into V1.
                c.A0 = b.ReadU32(c.S2 + 344);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 344, c.A0);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                if ((int)c.A0 >= 0)
                {
                    lhs = c.A1;
                    rhs = c.T0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 8, c.V1, lhs, rhs);
                }
                else
                {
                    lhs = c.A1;
                    rhs = c.T0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 8, c.V1, lhs, rhs);
                    prev = c.A0;
                    c.A0 = c.A0 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, c.A0, prev);
                }
                c.V0 = b.ReadU32(c.S2 + 260);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 260, c.V0);
                if ((int)c.V0 >= 0)
                {
                    prev = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);
                }
                else
                {
                    prev = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);
                    prev = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                lhs = c.A0;
                rhs = c.V0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
                prev = 0;
                // 0xC000 is 49152. The test passes only when 49152 is strictly below the dot sum,
                // so a sum of exactly 49152, as in the single-axis example above, still leads to
                // placement.
                c.V0 = 0xC000;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xC000, c.V0, prev);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                // V1 now holds the full three-term dot sum.
                lhs = c.V1;
                rhs = c.T0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                // A sum at or below 0xC000 sends the car to placement at L0. A0=0xFFFF is loaded
                // on both branches because the limit tests that follow use it.
                if (c.V0 == 0)
                {
                    prev = 0;
                    c.A0 = 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)0xFFFF, c.A0, prev);
                    goto L0;
                }
                prev = 0;
                c.A0 = 0xFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)0xFFFF, c.A0, prev);
                // Each of car+276, car+284 and car+392 above 0xFFFF, compared as signed, also
                // leads to L0.
                c.V0 = b.ReadU32(c.S2 + 276);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 276, c.V0);
                lhs = c.A0;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    goto L0;
                }
                c.V0 = b.ReadU32(c.S2 + 284);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 284, c.V0);
                lhs = c.A0;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    // V0=14 is loaded on both branches for the car+448 test that follows.
                    c.V0 = 0xE;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L0;
                }
                c.V0 = 0xE;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = b.ReadU32(c.S2 + 448);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 448, c.V1);
                // car+448 equal to 0 or 14 leads to L0; the same two values keep the repeat loop
                // at L12 running.
                if (c.V1 == c.V0 || c.V1 == 0)
                {
                    goto L0;
                }
                // A zero car+128 leads to L0; it is also the loop's third continue condition at
                // L12.
                c.V0 = b.ReadU32(c.S2 + 128);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 128, c.V0);
                if (c.V0 == 0)
                {
                    goto L0;
                }
                // The halfword at car+380 is compared unsigned against 6, and 6 or more leads to
                // L0. ReadU16 does not sign-extend, so a value with the top bit set is 32768 or
                // more and counts as 6 or more.
                c.V0 = b.ReadU16(c.S2 + 380);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 380, c.V0);
                prev = c.V0;
                c.V0 = (uint)(c.V0 < 6 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)6, c.V0, prev);
                if (c.V0 == 0)
                {
                    goto L0;
                }
                c.V0 = b.ReadU32(c.S2 + 392);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 392, c.V0);
                lhs = c.A0;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    goto L0;
                }
            }
            // Reached only when every test passed, or from the car+628 branch. No placement
            // happens and control goes straight to the register restore.
            b.WriteU32(c.S2 + 1932, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 1932, 0);
            goto L14;

            L0: ;
            // Placement starts from the sign-extended halfword at car+8 plus four times S3.
            // Example: 10 with S3=-1 gives 6.
            c.S0 = (uint)(short)b.ReadU16(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S2 + 8, c.S0);
            prev = c.S3;
            c.V0 = c.S3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
            // The sign of 4*S3 picks which wrap to check: a negative step can only go below 0, and
            // a non-negative one can only reach N.
            if ((int)c.V0 < 0)
            {
                lhs = c.S0;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, lhs, rhs);
            }
            else
            {
                lhs = c.S0;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, lhs, rhs);
                // The word at 0x80140000-9540 is the count N. A sum at or past N has N subtracted
                // once. Example: N=100, 98+4=102 becomes 2.
                c.V1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540, c.V1);
                lhs = c.A1;
                rhs = c.V1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, lhs, rhs);
                if (c.V0 != 0)
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L1;
                }
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                lhs = c.A1;
                rhs = c.V1;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, lhs, rhs);
                goto L1;
            }
            // On the negative-step path, a sum below 0 has N added once. Example: N=100, 2-4=-2
            // becomes 98.
            if ((int)c.A1 >= 0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            L1: ;
            // With a second argument of 2, the stepped value is dropped and the car+8 halfword is
            // used as it is; any other value keeps the stepped index.
            if (c.S1 != c.V0)
            {
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            }
            else
            {
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                c.S0 = (uint)(short)b.ReadU16(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S2 + 8, c.S0);
            }
            // The word at GP+716 is a centre C. The code up to L5 moves S0 when it lies within
            // five of C, with a window bound wrapped by N when C+5 reaches N or C-5 drops below 0.
            c.V1 = b.ReadU32(c.GP + 716);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 716, c.V1);
            // When C is 0 or less, N is not loaded, and control goes straight to the wrapped
            // upper-bound test after this if/else.
            if ((int)c.V1 <= 0)
            {
                prev = c.V1;
                c.A0 = c.V1 + 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)5, c.A0, prev);
            }
            else
            {
                prev = c.V1;
                c.A0 = c.V1 + 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)5, c.A0, prev);
                c.A1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = b.ReadU32(c.A1 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 9540, c.A1);
                lhs = c.A0;
                rhs = c.A1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, lhs, rhs);
                // When C+5 is below N the upper bound needs no wrap. S0 at or above C+5 goes to L5
                // unchanged; otherwise V0=C-5 and the lower bound is checked at L2.
                if (c.V0 == 0)
                {
                    lhs = c.S0;
                    rhs = c.A0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, lhs, rhs);
                }
                else
                {
                    lhs = c.S0;
                    rhs = c.A0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, lhs, rhs);
                    if (c.V0 != 0)
                    {
                        prev = c.V1;
                        c.V0 = c.V1 - 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-5), c.V0, prev);
                        goto L2;
                    }
                    prev = c.V1;
                    c.V0 = c.V1 - 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-5), c.V0, prev);
                    goto L5;
                }
                // This is also reached when C+5 is N or more. On that path A1 holds N, so S0 is
                // compared with C+5-N, the wrapped upper bound, and only a smaller S0 goes on to
                // the lower-bound check.
                prev = c.A1;
                c.V0 = c.A1 - 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-5), c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
                lhs = c.S0;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
                if (c.V0 == 0)
                {
                    goto L5;
                }
                c.V1 = b.ReadU32(c.GP + 716);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 716, c.V1);
                prev = c.V1;
                // V0=C-5 is the lower bound, as on the jump to L2 from the unwrapped branch.
                c.V0 = c.V1 - 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-5), c.V0, prev);
                L2: ;
                // For a lower bound below 0, the comparison made in this branch is replaced by the
                // one that follows: S0 is moved only if C-5+N is below it.
                if ((int)c.V0 < 0)
                {
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
                }
                else
                {
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
                    // With a non-negative lower bound, S0 strictly above C-5 is inside the window
                    // and goes to L3; S0 at or below C-5 keeps its value. Example: C=50, S0=48:
                    // 45<48, so S0 is moved.
                    if (c.V0 != 0)
                    {
                        prev = c.S3;
                        c.V0 = c.S3 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                        goto L3;
                    }
                    prev = c.S3;
                    c.V0 = c.S3 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                    goto L5;
                }
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                prev = c.V0;
                c.V0 = c.V0 - 5;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-5), c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.S0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
                if (c.V0 == 0)
                {
                    prev = c.S3;
                    c.V0 = c.S3 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                    goto L5;
                }
                prev = c.S3;
                c.V0 = c.S3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
                // L3 moves S0 five steps in the direction of S3 (V0 held 4*S3, plus S3) and wraps
                // once by N as at L0. Example: N=100, C=50, S3=1, S0=48 gives 53.
                L3: ;
                lhs = c.V0;
                rhs = c.S3;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
                if ((int)c.V0 < 0)
                {
                    lhs = c.S0;
                    rhs = c.V0;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, lhs, rhs);
                }
                else
                {
                    lhs = c.S0;
                    rhs = c.V0;
                    c.A1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, lhs, rhs);
                    c.V1 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 9540);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540, c.V1);
                    lhs = c.A1;
                    rhs = c.V1;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, lhs, rhs);
                    if (c.V0 != 0)
                    {
                        // S0 takes the unwrapped sum on both branches so it stands when no wrap is
                        // needed; L4 overwrites it with the wrapped value.
                        c.S0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                        goto L5;
                    }
                    c.S0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                    lhs = c.A1;
                    rhs = c.V1;
                    c.A1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, lhs, rhs);
                    goto L4;
                }
                if ((int)c.A1 >= 0)
                {
                    c.S0 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                    goto L5;
                }
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                L4: ;
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            }
            L5: ;
            // The next steps test whether the word at car+596 is odd. (x + sign bit)>>1<<1 rounds
            // x toward zero to an even value, and the XOR with x is nonzero only for odd x.
            // Example: 5 gives 4^5=1, and -2 gives -2^-2=0.
            c.V1 = b.ReadU32(c.S2 + 596);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 596, c.V1);
            // S4 stays zero for the rest of the call, so the S4<<14 added in the loop at L11 is
            // zero.
            c.S4 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            c.A0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            prev = c.V1;
            c.V0 = c.V1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            // The odd flag in V1 is inverted when S3 is -1, and inverted again when the word at
            // 0x80140000-10012 is -1. The result picks the side: nonzero runs the byte-30 branch
            // below, and zero runs L7.
            if (c.S3 != c.A0)
            {
                lhs = 0;
                rhs = c.V0;
                c.V1 = (uint)(lhs < rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 0, 2, c.V1, lhs, rhs);
            }
            else
            {
                lhs = 0;
                rhs = c.V0;
                c.V1 = (uint)(lhs < rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 0, 2, c.V1, lhs, rhs);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, lhs, rhs);
            }
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 10012);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10012, c.V0);
            if (c.V0 != c.A0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, lhs, rhs);
            }
            if (c.V1 == 0)
            {
                prev = c.S0;
                c.V0 = c.S0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, prev);
                goto L7;
            }
            prev = c.S0;
            // S0*32 indexes a table of 32-byte records whose base is the word at 0x80140000-9548,
            // and the same record address is computed at L7.
            c.V0 = c.S0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, prev);
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 - 9548);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            // This side uses byte 30 and the high nibble of byte 29. For these byte loads the
            // tracker's entries are invalidated rather than updated.
            c.V1 = b.ReadU8(c.V0 + 30);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = b.ReadU8(c.V0 + 29);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V1;
            c.V1 = c.V1 << 15;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 15, c.V1, prev);
            prev = c.V0;
            c.V0 = c.V0 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, prev);
            lhs = c.V1;
            rhs = c.V0;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            // The result is -T0 + 384*(car+308/256 toward zero), since (v<<1)+v is 3v and <<7
            // makes 384v. Example: byte30=1, byte29=0x20, car+308=512 give -65536+768 = -64768.
            c.V1 = b.ReadU32(c.S2 + 308);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 308, c.V1);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            if ((int)c.V1 >= 0)
            {
                lhs = 0;
                rhs = c.T0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 8, c.A0, lhs, rhs);
            }
            else
            {
                lhs = 0;
                rhs = c.T0;
                c.A0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 8, c.A0, lhs, rhs);
                prev = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev);
            }
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
            prev = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, prev);
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
            goto L8;

            L6: ;
            // L6 runs only after the loop's 41st repeat. The first offset word is cleared,
            // Newton_SetInitialSlicePositionOrientationEtc is called once more with A0 already
            // holding the car, and control joins L13.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            b.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            prev = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, prev);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            c.RA = 0x800873E0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            goto L13;

            L7: ;
            // The other side uses byte 31 and the low nibble of byte 29. Example: byte31=2, nibble
            // 3, car+308=512 give 2<<15*3 - 384*2 = 196608 - 768 = 195840.
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 - 9548);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            c.V1 = b.ReadU8(c.V0 + 31);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = b.ReadU8(c.V0 + 29);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V1;
            c.V1 = c.V1 << 15;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 15, c.V1, prev);
            prev = c.V0;
            c.V0 = c.V0 & 15;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, prev);
            lhs = c.V1;
            rhs = c.V0;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            c.A0 = b.ReadU32(c.S2 + 308);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 308, c.A0);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            // For a negative car+308 the shift is redone after adding 255, so the division rounds
            // toward zero like the other branches, and the first shift result is not used.
            if ((int)c.A0 >= 0)
            {
                prev = c.A0;
                c.V1 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, prev);
            }
            else
            {
                prev = c.A0;
                c.V1 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, prev);
                prev = c.A0;
                c.A0 = c.A0 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, c.A0, prev);
                prev = c.A0;
                c.V1 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, prev);
            }
            prev = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 7;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, prev);
            lhs = c.T1;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 9, 2, c.V0, lhs, rhs);

            L8: ;
            // The offset goes in the first word of the local. The call's four arguments are the
            // car pointer, index S0, the local's address and S3.
            b.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            prev = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, prev);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            c.RA = 0x8008744C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
            c.V1 = b.ReadU32(c.S2 + 448);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 448, c.V1);
            // From here S1 counts repeats; the argument value it held is no longer needed.
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            goto L12;

            L9: ;
            // L9, L10 and L11 are entry points into the same call setup, and a path jumping to a
            // later label has already loaded the earlier arguments. Interrupts.Poll runs at each
            // of these targets and at L6.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            L10: ;
            RecompOne.Runtime.Interrupts.Poll(c, m);
            prev = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, prev);
            L11: ;
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            prev = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
            // The offset word is read back from the local, whose address the callee received, and
            // S4<<14 is added before the next call.
            c.V0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
            prev = c.S4;
            c.V1 = c.S4 << 14;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 20, 14, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            b.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 0x8008747C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
            prev = c.S1;
            // The loop ends when S1 reaches 41, that is after 41 repeats following the first call,
            // and finishes at L6.
            c.V0 = (uint)((int)c.S1 < 41 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)41, c.V0, prev);
            if (c.V0 == 0)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                goto L6;
            }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.V1 = b.ReadU32(c.S2 + 448);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 448, c.V1);
            L12: ;
            // The repeat continues while car+448 is 0 or 14, or car+128 is 0. Once none of these
            // holds, control goes to L13 without the extra zero-offset call made at L6.
            if (c.V1 == 0)
            {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                goto L9;
            }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.V0 = 0xE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                goto L10;
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.V0 = b.ReadU32(c.S2 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 128, c.V0);
            if (c.V0 == 0)
            {
                prev = c.SP;
                c.A2 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, prev);
                goto L11;
            }
            prev = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, prev);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

            L13: ;
            // Three consecutive words, car+172 to car+180, are zeroed before
            // Cars_ResetVariablesAfterACollision is called with the car in A0.
            b.WriteU32(c.A0 + 180, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 180, 0);
            b.WriteU32(c.A0 + 176, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 176, 0);
            b.WriteU32(c.A0 + 172, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 172, 0);
            c.RA = 0x800874C8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_ResetVariablesAfterACollision__FP8Car_tObj(c, m);

            L14: ;
            // Every path, with or without placement, ends here. RA and S0..S4 come back from the
            // frame and the 56 bytes are released, so the caller's callee-saved registers are
            // restored.
            c.RA = b.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52, c.RA);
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
            prev = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, prev);
        }
    }
}
