/*
 * Probes the position on either side of a car object and checks each probe against a set of
 * weights. Each probe offsets the word at car+1820 by car+308 and 16384, calls
 * AIWorld_LaneIndex__Fii, and compares the returned index with car+1732 to get a class: 0 below, 1
 * equal, 2 above. The class selects one of three weights read from a fixed global block, and the
 * bonus at car+1824 is added to it. The index of the largest weight is then compared with the
 * class. Only when both probes agree is car+1820 copied into car+1368 and V0 set to 1, and the
 * wrapper at the end lets hook slot 66 replace AI_TryToShareLanes.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Works on the shared CpuContext, with the car pointer in A0 on entry and a 0 or 1 result
        /// in V0 on exit. S0, S1, S2 and RA are preserved through a 48-byte stack frame in guest
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_CheckPreferredLateralPosition__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
            // All memory access goes through PSMemory, so the IMemory passed in must be that type
            // or the cast throws.
            PSMemory b = (PSMemory)m;
            // s keeps the SP from before the decrement, so the PGXP tracker can record the source
            // of the frame allocation.
            uint s = c.SP;

            // Frame layout: SP+16 to SP+24 hold a working copy of the three weights, and SP+32 to
            // SP+44 hold the saved S0, S1, S2 and RA.
            c.SP = c.SP - 48u;
            // When CpuTracking is on, each emulated instruction is mirrored to PgxpCpu with its
            // MIPS register numbers (29 is SP, 16 is S0, 31 is RA), so tracking follows the same
            // data flow.
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, -48, c.SP, s);}

            b.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 32u, c.S0);}

            // S0 holds the car pointer for the whole function because A0 is reused as a call
            // argument.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 4, c.S0);}

            b.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 44u, c.RA);}

            b.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(18, c.SP + 40u, c.S2);}

            b.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(17, c.SP + 36u, c.S1);}

            // In the first probe, the position passed to the lookup is car+1820 minus car+308
            // minus 16384, in 32-bit wraparound arithmetic.
            c.A1 = b.ReadU32(c.S0 + 1820u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.S0 + 1820u, c.A1);}

            c.V0 = b.ReadU32(c.S0 + 308u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 308u, c.V0);}

            // The halfword at car+8 is sign-extended to form the first argument.
            c.A0 = (uint)((short)b.ReadU16(c.S0 + 8u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(4, c.S0 + 8u, c.A0);}

            {
                uint t388 = c.A1;
                uint t389 = c.V0;
                c.A1 = t388 - t389;
                if (Pgxp.CpuTracking) {PgxpCpu.Sub(5, 5, 2, c.A1, t388, t389);}
            }

            {
                uint t390 = c.A1;
                c.A1 = c.A1 - 16384u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, -16384, c.A1, t390);}
            }

            // RA gets a fixed guest return address before the call; the caller's own RA was
            // already saved at SP+44.
            c.RA = 2147854028u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}

            // The callee returns its result in V0 and may overwrite argument registers, which is
            // why the car pointer stays in S0.
            AIWorld_LaneIndex__Fii(c, m);

            // The returned index is compared with the word at car+1732 to classify the probe.
            c.V1 = b.ReadU32(c.S0 + 1732u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S0 + 1732u, c.V1);}

            // When the values differ, slt gives 1 and xor 1 flips it, so S2 becomes 0 when the
            // index is below car+1732 and 2 when it is above. For example, index 3 against 5 gives
            // slt 1, then xor 0, so S2 is 0.
            if (c.V0 != c.V1)
            {
                {
                    uint t391 = c.V0;
                    uint t392 = c.V1;
                    c.V0 = (uint)(((int)t391 < (int)t392) ? 1 : 0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 2, 3, c.V0, t391, t392);}
                }

                {
                    uint t395 = c.V0;
                    c.V0 = c.V0 ^ 1u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, 1, c.V0, t395);}
                }

                {
                    uint t396 = c.V0;
                    c.S2 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(18, 2, 1, c.S2, t396);}
                }
            }
            else
            {
                {
                    uint t393 = c.V0;
                    uint t394 = c.V1;
                    c.V0 = (uint)(((int)t393 < (int)t394) ? 1 : 0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 2, 3, c.V0, t393, t394);}
                }

                // An equal index gives the middle class 1; the comparison just above does not
                // affect S2.
                c.S2 = 1u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(18, c.S2);}
            }

            // V0 becomes the base of a fixed global block, and its words at +48, +52 and +56 are
            // the weights for classes 0, 1 and 2.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}

            {
                uint t397 = c.V0;
                c.V0 = c.V0 - 9908u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, -9908, c.V0, t397);}
            }

            c.V1 = b.ReadU32(c.V0 + 48u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.V0 + 48u, c.V1);}

            c.A0 = b.ReadU32(c.V0 + 52u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.V0 + 52u, c.A0);}

            c.V0 = b.ReadU32(c.V0 + 56u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 + 56u, c.V0);}

            // The weights are copied to SP+16, +20 and +24, so adding the bonus changes only this
            // call's copy and leaves the global block as it was.
            b.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 24u, c.V0);}

            {
                uint t398 = c.S2;
                // S2*4 turns the class into a byte offset, so SP+16+S2*4 addresses the weight for
                // that class.
                c.V0 = c.S2 << 2;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 18, 2, c.V0, t398);}
            }

            b.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.SP + 16u, c.V1);}

            {
                uint t399 = c.SP;
                c.V1 = c.SP + 16u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 29, 16, c.V1, t399);}
            }

            {
                uint t400 = c.V1;
                uint t401 = c.V0;
                c.V1 = t400 + t401;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 2, c.V1, t400, t401);}
            }

            b.WriteU32(c.SP + 20u, c.A0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(4, c.SP + 20u, c.A0);}

            // The selected stack weight is read, has car+1824 added to it, and is written back.
            c.V0 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V1, c.V0);}

            c.A0 = b.ReadU32(c.S0 + 1824u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0 + 1824u, c.A0);}

            {
                uint t402 = c.V0;
                uint t403 = c.A0;
                c.V0 = t402 + t403;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 4, c.V0, t402, t403);}
            }

            b.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1, c.V0);}

            // Both first weights are reloaded from the stack because the write above may have
            // changed either of them.
            c.V1 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.SP + 16u, c.V1);}

            c.A0 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.SP + 20u, c.A0);}

            {
                uint t404 = c.V1;
                uint t405 = c.A0;
                // This is an argmax over the three weights. S1 starts at 0 and V1 at weight 0; if
                // weight 1 is strictly greater, S1 becomes 1 and V1 takes weight 1.
                c.V0 = (uint)(((int)t404 < (int)t405) ? 1 : 0);
                if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 3, 4, c.V0, t404, t405);}
            }

            if (c.V0 == 0u)
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 0, c.S1);}
            }
            else
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 0, c.S1);}

                c.S1 = 1u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(17, c.S1);}

                c.V1 = c.A0;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(3, 4, c.V1);}
            }

            c.V0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.SP + 24u, c.V0);}

            {
                uint t406 = c.V1;
                uint t407 = c.V0;
                c.V0 = (uint)(((int)t406 < (int)t407) ? 1 : 0);
                if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 3, 2, c.V0, t406, t407);}
            }

            // Weight 2 wins only if it is strictly greater than the running maximum, so ties favor
            // the lower index. For example, weights 10, 20 and 5 with bonus 15 on class 2 become
            // 10, 20 and 20, and S1 stays 1.
            if (c.V0 != 0u)
            {
                c.S1 = 2u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(17, c.S1);}
            }

            // The second probe repeats the first on the other side, using car+1820 plus car+308
            // plus 16384 with the same car+8 argument.
            c.A1 = b.ReadU32(c.S0 + 1820u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.S0 + 1820u, c.A1);}

            c.V0 = b.ReadU32(c.S0 + 308u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 308u, c.V0);}

            c.A0 = (uint)((short)b.ReadU16(c.S0 + 8u));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(4, c.S0 + 8u, c.A0);}

            {
                uint t408 = c.A1;
                uint t409 = c.V0;
                c.A1 = t408 + t409;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(5, 5, 2, c.A1, t408, t409);}
            }

            {
                uint t410 = c.A1;
                c.A1 = c.A1 + 16384u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, 16384, c.A1, t410);}
            }

            c.RA = 2147854208u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}

            AIWorld_LaneIndex__Fii(c, m);

            c.V1 = b.ReadU32(c.S0 + 1732u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S0 + 1732u, c.V1);}

            // This is the same classification as the first probe, but the class goes to A2 because
            // S1 and S2 already hold the first probe's results.
            if (c.V0 != c.V1)
            {
                {
                    uint t411 = c.V0;
                    uint t412 = c.V1;
                    c.V0 = (uint)(((int)t411 < (int)t412) ? 1 : 0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 2, 3, c.V0, t411, t412);}
                }

                {
                    uint t415 = c.V0;
                    c.V0 = c.V0 ^ 1u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, 1, c.V0, t415);}
                }

                {
                    uint t416 = c.V0;
                    c.A2 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(6, 2, 1, c.A2, t416);}
                }
            }
            else
            {
                {
                    uint t413 = c.V0;
                    uint t414 = c.V1;
                    c.V0 = (uint)(((int)t413 < (int)t414) ? 1 : 0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 2, 3, c.V0, t413, t414);}
                }

                c.A2 = 1u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
            }

            // The weights are reloaded from the global block, so the bonus added in the first
            // probe does not carry over.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}

            {
                uint t417 = c.V0;
                c.V0 = c.V0 - 9908u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, -9908, c.V0, t417);}
            }

            c.V1 = b.ReadU32(c.V0 + 48u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.V0 + 48u, c.V1);}

            c.A0 = b.ReadU32(c.V0 + 52u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.V0 + 52u, c.A0);}

            c.V0 = b.ReadU32(c.V0 + 56u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 + 56u, c.V0);}

            b.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 24u, c.V0);}

            {
                uint t418 = c.A2;
                c.V0 = c.A2 << 2;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 6, 2, c.V0, t418);}
            }

            b.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.SP + 16u, c.V1);}

            {
                uint t419 = c.SP;
                c.V1 = c.SP + 16u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 29, 16, c.V1, t419);}
            }

            {
                uint t420 = c.V1;
                uint t421 = c.V0;
                c.V1 = t420 + t421;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 2, c.V1, t420, t421);}
            }

            b.WriteU32(c.SP + 20u, c.A0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(4, c.SP + 20u, c.A0);}

            c.V0 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V1, c.V0);}

            c.A0 = b.ReadU32(c.S0 + 1824u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0 + 1824u, c.A0);}

            {
                uint t422 = c.V0;
                uint t423 = c.A0;
                c.V0 = t422 + t423;
                if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 4, c.V0, t422, t423);}
            }

            b.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1, c.V0);}

            c.V1 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.SP + 16u, c.V1);}

            // A1 holds weight 1 here and is reused because no further call needs it.
            c.A1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.SP + 20u, c.A1);}

            {
                uint t424 = c.V1;
                uint t425 = c.A1;
                c.V0 = (uint)(((int)t424 < (int)t425) ? 1 : 0);
                if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 3, 5, c.V0, t424, t425);}
            }

            // The argmax for the second probe goes into A0, with the same rule that ties favor the
            // lower index.
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
            }
            else
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}

                c.A0 = 1u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}

                c.V1 = c.A1;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(3, 5, c.V1);}
            }

            c.V0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.SP + 24u, c.V0);}

            {
                uint t426 = c.V1;
                uint t427 = c.V0;
                c.V0 = (uint)(((int)t426 < (int)t427) ? 1 : 0);
                if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 3, 2, c.V0, t426, t427);}
            }

            if (c.V0 != 0u)
            {
                c.A0 = 2u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}
            }

            // The result is 1 only when each probe's argmax equals its own class. A mismatch on
            // either side leaves V0 at 0 and the car unchanged.
            if (c.S1 != c.S2)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(2, 0, c.V0);}
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(2, 0, c.V0);}

                if (c.A0 == c.A2)
                {
                    c.V1 = b.ReadU32(c.S0 + 1820u);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S0 + 1820u, c.V1);}

                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}

                    // On success, car+1820 is copied into car+1368; this is the only write to the
                    // car object in this function.
                    b.WriteU32(c.S0 + 1368u, c.V1);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S0 + 1368u, c.V1);}
                }
            }

            // The epilogue restores RA, S2, S1 and S0 from the frame before releasing it, so the
            // caller gets its registers back as they were.
            c.RA = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 44u, c.RA);}

            c.S2 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(18, c.SP + 40u, c.S2);}

            c.S1 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP + 36u, c.S1);}

            c.S0 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 32u, c.S0);}

            {
                uint t428 = c.SP;
                c.SP = c.SP + 48u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, 48, c.SP, t428);}
            }
        }

        /// <summary>
        /// This is the public entry for AI_TryToShareLanes. A handler in hook slot 66 replaces the
        /// body entirely; otherwise the _Orig implementation runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(66)]
        public static void AI_TryToShareLanes__FP8Car_tObjT0(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
            // The slot is read on every call, so installing or clearing a hook takes effect on the
            // next call.
            var hook = __HookSlots[66];
            if (hook != null) { hook(c, m); return; }
            AI_TryToShareLanes__FP8Car_tObjT0_Orig(c, m);
        }
    }
}
