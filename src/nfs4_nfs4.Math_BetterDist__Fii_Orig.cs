/*
 * Computes a shift-and-add estimate from two signed integers and returns it in V0. The two
 * integers arrive in A0 and A1. The estimate is the larger value plus a fraction of the smaller,
 * and the fraction is chosen from four bands of the ratio smaller/larger. Every step reads and
 * writes the CpuContext registers, and A0, A1, A2 and V1 are used as scratch. When
 * Pgxp.CpuTracking is on, each step is mirrored into PgxpCpu with the same register numbers and
 * operand values. The hook-slot entry at the end runs an installed delegate if there is one and
 * otherwise calls Math_ResolveRotatedVector__FiiiPiT3_Orig.
 */
using System.Runtime.CompilerServices;
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Register numbers passed to PgxpCpu to name destination and source registers. They follow
        /// MIPS numbering for v0, v1 and a0 to a2, and they must match the CpuContext field used on
        /// the same line, or the tracker will follow the wrong register.
        /// </summary>
        private const int RegV0 = 2;
        private const int RegV1 = 3;
        private const int RegA0 = 4;
        private const int RegA1 = 5;
        private const int RegA2 = 6;

        /// <summary>
        /// Reads A0 and A1 as signed 32-bit values. Comparisons use signed order and shifts are
        /// arithmetic, so a negative input shifts toward -1 rather than 0. The uint additions wrap
        /// on overflow instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Math_BetterDist__Fii_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Holds V0 from before each add, because V0 is both source and destination and the
            // tracker call needs the operand value as it was before the write.
            uint prev;
            // Sorts the pair so that A2 ends with the larger value and A0 with the smaller. With
            // A0=100 and A1=40, A1<A0 holds, so A2=100 and A0=40. With A0=10 and A1=100, A2
            // becomes 100 and A0 stays 10. On a tie both registers hold the same value.
            c.V0 = ((int)c.A1 < (int)c.A0) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(RegV0, RegA1, RegA0, c.V0, c.A1, c.A0); }
            if (c.V0 == (int)0)
            {
                // A1 is not below A0, so A0 already holds the smaller value. A2 is set to A0 and
                // then immediately replaced, ending as A1.
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(RegA2, RegA0, c.A2); }
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(RegA2, RegA1, c.A2); }
            }
            else
            {
                // A1 is the smaller value here, so the old A0 moves to A2 before A0 is
                // overwritten. Doing these two moves in the other order would lose the larger
                // value.
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(RegA2, RegA0, c.A2); }
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(RegA0, RegA1, c.A0); }
            }

            // First band edge is larger>>2, a quarter of the larger value truncated. A1 can be
            // reused now because the larger value lives in A2.
            c.A1 = (uint)((int)c.A2 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegA1, RegA2, 2, c.A1, c.A2); }
            // V0 is 1 only when the smaller value is strictly below the quarter edge. An exact
            // match falls through to the half test.
            c.V0 = ((int)c.A0 < (int)c.A1) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(RegV0, RegA0, RegA1, c.V0, c.A0, c.A1); }
            if (c.V0 == (int)0)
            {
                c.V0 = (uint)((int)c.A0 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV0, RegA0, 4, c.V0, c.A0); }
            }
            else
            {
                // Band one, smaller below a quarter of the larger: adds the smaller shifted by 4,
                // 6, 7, 9, 14, 15 and 16 to the larger. Each term is truncated separately, so
                // small values add nothing. For larger 100 and smaller 10 the result is 100, since
                // 10>>4 is already 0.
                c.V0 = (uint)((int)c.A0 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV0, RegA0, 4, c.V0, c.A0); }
                prev = c.V0;
                c.V0 = (uint)c.A2 + prev;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegA2, RegV0, c.V0, c.A2, prev); }
                c.V1 = (uint)((int)c.A0 >> 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 6, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 7);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 7, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 9, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 14, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 15, c.V1, c.A0); }
                // The loop body runs once. It polls interrupts, finishes the last two additions
                // and returns, so nothing after this branch runs for band one.
                while (true)
                {
                    // Interrupts.Poll receives the live context and memory. It is called only on
                    // the tails of bands one and two, not on the paths of the two upper bands.
                    Interrupts.Poll(c, m);
                    prev = c.V0;
                    c.V0 = prev + (uint)c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                    c.V1 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 16, c.V1, c.A0); }
                    prev = c.V0;
                    c.V0 = prev + (uint)c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                    return;
                }
            }

            // Second band edge is larger>>1, kept in V1 so the three-quarter edge can be built
            // from it later.
            c.V1 = (uint)((int)c.A2 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA2, 1, c.V1, c.A2); }
            // V0 is 1 when the smaller value is strictly below half the larger, which selects band
            // two.
            c.V0 = ((int)c.A0 < (int)c.V1) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(RegV0, RegA0, RegV1, c.V0, c.A0, c.V1); }
            if (c.V0 == (int)0)
            {
                c.V0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV0, RegA0, 3, c.V0, c.A0); }
            }
            else
            {
                // Band two, smaller at least a quarter but below half of the larger: adds the
                // smaller shifted by 3, 5, 6, 7, 8, 9, 12, 13, 14 and 16 to the larger. For larger
                // 100 and smaller 40: 40>>3=5 and 40>>5=1, while every later term is 0, giving
                // 106.
                c.V0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV0, RegA0, 3, c.V0, c.A0); }
                prev = c.V0;
                c.V0 = (uint)c.A2 + prev;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegA2, RegV0, c.V0, c.A2, prev); }
                c.V1 = (uint)((int)c.A0 >> 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 5, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 6, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 7);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 7, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 8, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 9, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 12, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 13);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 13, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 14, c.V1, c.A0); }
                // Same single-pass tail as band one. The final shift by 16 is added after the
                // interrupt poll, and the method then returns with the result in V0.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    prev = c.V0;
                    c.V0 = prev + (uint)c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                    c.V1 = (uint)((int)c.A0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 16, c.V1, c.A0); }
                    prev = c.V0;
                    c.V0 = prev + (uint)c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                    return;
                }
            }

            // Third band edge is (larger>>1)+(larger>>2), reusing V1 and A1 from the earlier
            // tests. For a larger value of 100 this is 50+25 = 75, and for 3 it is 1+0 = 1.
            c.V0 = (uint)c.V1 + (uint)c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV1, RegA1, c.V0, c.V1, c.A1); }
            prev = c.V0;
            // V0 is 1 when the smaller value is strictly below the three-quarter edge. In that
            // case the if is skipped and band three runs below.
            c.V0 = ((int)c.A0 < (int)prev) ? 1U : 0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(RegV0, RegA0, RegV0, c.V0, c.A0, prev); }
            // Band four, smaller at or above the three-quarter edge: adds the smaller shifted by
            // 2, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14 and 15. For larger 100 and smaller 80: 20+5+2+1
            // is added, giving 128.
            if (c.V0 == (int)0)
            {
                c.V1 = (uint)((int)c.A0 >> 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 5, c.V1, c.A0); }
                c.V0 = (uint)((int)c.A0 >> 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV0, RegA0, 2, c.V0, c.A0); }
                prev = c.V0;
                // The sum is seeded with the larger value plus smaller>>2, and the remaining
                // shifts of the smaller accumulate onto it in V0.
                c.V0 = (uint)c.A2 + prev;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegA2, RegV0, c.V0, c.A2, prev); }
                c.V1 = (uint)((int)c.A0 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 4, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 5, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 6, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 7);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 7, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 8, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 9, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 11, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 12);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 12, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 13);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 13, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 14, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                c.V1 = (uint)((int)c.A0 >> 15);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 15, c.V1, c.A0); }
                prev = c.V0;
                c.V0 = prev + (uint)c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
                return;
            }

            // Band three, smaller from half up to below three quarters of the larger: adds the
            // smaller shifted by 2, 5, 8, 10, 11, 12 and 13. For larger 100 and smaller 60: 15+1
            // is added, giving 116, since 60>>8 and later terms are 0.
            c.V1 = (uint)((int)c.A0 >> 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 5, c.V1, c.A0); }
            c.V0 = (uint)((int)c.A0 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV0, RegA0, 2, c.V0, c.A0); }
            prev = c.V0;
            // The smaller>>5 term is held in V1 while V0 is seeded with the larger value plus
            // smaller>>2, then added on the next step.
            c.V0 = (uint)c.A2 + prev;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegA2, RegV0, c.V0, c.A2, prev); }
            prev = c.V0;
            c.V0 = prev + (uint)c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
            c.V1 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 8, c.V1, c.A0); }
            prev = c.V0;
            c.V0 = prev + (uint)c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
            c.V1 = (uint)((int)c.A0 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 10, c.V1, c.A0); }
            prev = c.V0;
            c.V0 = prev + (uint)c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
            c.V1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 11, c.V1, c.A0); }
            prev = c.V0;
            c.V0 = prev + (uint)c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
            c.V1 = (uint)((int)c.A0 >> 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 12, c.V1, c.A0); }
            prev = c.V0;
            c.V0 = prev + (uint)c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
            c.V1 = (uint)((int)c.A0 >> 13);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(RegV1, RegA0, 13, c.V1, c.A0); }
            prev = c.V0;
            c.V0 = prev + (uint)c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(RegV0, RegV0, RegV1, c.V0, prev, c.V1); }
            // All four bands leave the result in V0. A0, A1, A2 and V1 hold the sorted inputs and
            // the last shifted term, not the caller's arguments.
            return;
        }

        /// <summary>
        /// Entry point for hook slot 938. If __HookSlots[938] holds a delegate, only that delegate
        /// runs, with the same context and memory, and the _Orig routine is skipped. If the slot is
        /// null, the call goes straight to Math_ResolveRotatedVector__FiiiPiT3_Orig.
        /// </summary>
        [HookSlot(938), MethodImpl(MethodImplOptions.NoInlining)]
        public static void Math_ResolveRotatedVector__FiiiPiT3(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The slot is read once into a local, so the null test and the call use the same
            // delegate even if the array entry is replaced between them.
            var hook = __HookSlots[938];
            if (hook != null) { hook(c, m); return; }
            Math_ResolveRotatedVector__FiiiPiT3_Orig(c, m);
        }

    }
}
