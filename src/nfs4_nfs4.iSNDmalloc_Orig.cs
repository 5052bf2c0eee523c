/*
 * Reserves a block in a pool described by a table at a fixed address. The table holds a base
 * pointer word at offset 0, an entry count halfword at +4, a capacity halfword at +6 and a
 * high-water word at +8, followed from +12 by 4-byte entries, each a start halfword and a length
 * halfword counted in 4-byte units. The byte size in A0 is rounded up to units, and then gaps are
 * tried in array order: before entry 0, between neighbouring entries, and after the last entry up
 * to the capacity. Each candidate gap is put in the stack words SP+16 (start) and SP+20 (length)
 * and handed by address to iSNDmemconstrain, and the length it leaves there decides whether the
 * request fits. On a fit the entry is inserted at that position, the count and high-water mark are
 * raised, and V0 returns base + start*4; otherwise V0 is 0.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDmalloc_Orig(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)m;
            uint t0 = 0;
            uint t1 = 0;
            uint t2 = 0;
            uint t3 = 0;
            uint t4 = 0;
            uint t5 = 0;
            uint t6 = 0;
            uint t7 = 0;
            // Opens a 48-byte frame. RA and S0–S4 are saved at SP+24..44 so the epilogue at L3 can
            // restore them. SP+16 and SP+20 are scratch words passed by address to
            // iSNDmemconstrain.
            c.SP = c.SP - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, (uint)(c.SP), (uint)(((uint)(c.SP + 48u))));;
            mem.WriteU32((uint)(((uint)(c.SP + 32u))), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(((uint)(c.SP + 32u))), c.S2);;
            // S2 keeps the requested size, because A0 is reused for arguments and loads further
            // down.
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, (uint)(c.S2));;
            c.V0 = 2148859904u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)(c.V0));;
            t1 = c.V0;
            // V1 becomes the table header H. All later offsets (+4 count, +6 capacity, +8
            // high-water, +12 entries) are measured from it.
            c.V1 = c.V0 - 26392u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -26392, (uint)(c.V1), (uint)(t1));;
            mem.WriteU32((uint)(((uint)(c.SP + 44u))), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(((uint)(c.SP + 44u))), c.RA);;
            mem.WriteU32((uint)(((uint)(c.SP + 40u))), c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(((uint)(c.SP + 40u))), c.S4);;
            mem.WriteU32((uint)(((uint)(c.SP + 36u))), c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(((uint)(c.SP + 36u))), c.S3);;
            mem.WriteU32((uint)(((uint)(c.SP + 28u))), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(((uint)(c.SP + 28u))), c.S1);;
            mem.WriteU32((uint)(((uint)(c.SP + 24u))), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(((uint)(c.SP + 24u))), c.S0);;
            // Entry count. Indices from 0 to count-1 are valid entries.
            c.A0 = mem.ReadU16((uint)(((uint)(c.V1 + 4u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(((uint)(c.V1 + 4u))), c.A0);;
            t1 = c.A0;
            c.V0 = c.A0 < 128u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 128, (uint)(c.V0), (uint)(t1));;
            if (c.V0 == 0u)
            {
                c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, (uint)(c.S0));;
            }
            else
            {
                c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, (uint)(c.S0));;
                t0 = c.S2;
                // Rounds the byte size up to 4-byte units: (size + 3) >> 2. For example, 10 bytes
                // gives 13 >> 2 = 3 units and 8 bytes gives 11 >> 2 = 2.
                c.S2 = c.S2 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 3, (uint)(c.S2), (uint)(t0));;
                if (c.A0 != 0u)
                {
                    t0 = c.S2;
                    c.S2 = (uint)((int)(c.S2) >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 2, (uint)(c.S2), (uint)(t0));;
                }
                else
                {
                    t0 = c.S2;
                    c.S2 = (uint)((int)(c.S2) >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 2, (uint)(c.S2), (uint)(t0));;
                    t0 = c.SP;
                    c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, (uint)(c.A0), (uint)(t0));;
                    c.V0 = mem.ReadU16((uint)(((uint)(c.V1 + 6u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(((uint)(c.V1 + 6u))), c.V0);;
                    t2 = c.SP;
                    c.A1 = c.SP + 20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 20, (uint)(c.A1), (uint)(t2));;
                    // Writes the candidate gap into the two stack words whose addresses are in A0
                    // and A1: start 0 and length equal to the capacity.
                    mem.WriteU32((uint)(((uint)(c.SP + 16u))), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(((uint)(c.SP + 16u))), 0u);;
                    mem.WriteU32((uint)(((uint)(c.SP + 20u))), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(((uint)(c.SP + 20u))), c.V0);;
                    // RA is set to a fixed value before each call. This mirrors the address a
                    // jump-and-link would leave, so callee code that reads RA sees a consistent
                    // value.
                    c.RA = 2148559324u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(c.RA));;
                    iSNDmemconstrain(c, m);
                    // The length is reread from the stack after the call, so any change
                    // iSNDmemconstrain makes to it governs the fit test.
                    c.V0 = mem.ReadU32((uint)(((uint)(c.SP + 20u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(((uint)(c.SP + 20u))), c.V0);;
                    t2 = c.V0;
                    t3 = c.S2;
                    // Signed test: length < units means the request does not fit. Both outcomes
                    // clear V0. A fit goes to L1 to write entry 0, and a miss returns 0.
                    c.V0 = (int)(t2) < (int)(t3) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, (uint)(c.V0), (uint)(t2), (uint)(t3));;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));;
                        goto L1;
                    }
                    else
                    {
                        c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));;
                        goto L3;
                    }
                }
                // Scan path. The count is reloaded from H+4 and the loop runs only while S0 <
                // count. S0 is the index of the entry whose preceding gap is being tried.
                c.V0 = mem.ReadU16((uint)(((uint)(c.V1 + 4u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(((uint)(c.V1 + 4u))), c.V0);;
                t2 = c.S0;
                t3 = c.V0;
                c.V0 = (int)(t2) < (int)(t3) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, (uint)(c.V0), (uint)(t2), (uint)(t3));;
                if (c.V0 == 0u)
                {
                    t2 = c.S0;
                    c.V0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, (uint)(c.V0), (uint)(t2));;
                }
                else
                {
                    t2 = c.S0;
                    c.V0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, (uint)(c.V0), (uint)(t2));;
                    t3 = c.V1;
                    // Loop invariants: S4 = H+12 addresses entry S0 through V0 = S0*4; S3 = H+8
                    // plus the same offset addresses entry S0-1; S1 = H.
                    c.S4 = c.V1 + 12u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, 12, (uint)(c.S4), (uint)(t3));;
                    t4 = c.V1;
                    c.S3 = c.V1 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 3, 8, (uint)(c.S3), (uint)(t4));;
                    c.S1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, (uint)(c.S1));;
                    while (true)
                    {
                        // Polls interrupts on every pass so the runtime can service them while the
                        // loop runs.
                        Interrupts.Poll(c, m);
                        // For S0 > 0 the gap runs from the end of entry S0-1 to the start of entry
                        // S0. Index 0 has no predecessor, so its gap starts at 0.
                        if (c.S0 != 0u)
                        {
                            t7 = c.V0;
                            t3 = c.S4;
                            c.A1 = t7 + t3; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 20, (uint)(c.A1), (uint)(t7), (uint)(t3));;
                        }
                        else
                        {
                            t6 = c.V0;
                            t3 = c.S4;
                            c.A1 = t6 + t3; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 20, (uint)(c.A1), (uint)(t6), (uint)(t3));;
                            // Gap before the first entry: start 0 and length equal to the first
                            // entry's start. For example, if entry 0 starts at 5, the gap is (0,
                            // 5).
                            c.V0 = mem.ReadU16((uint)((uint)(c.A1))); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1), c.V0);;
                            mem.WriteU32((uint)(((uint)(c.SP + 16u))), 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(((uint)(c.SP + 16u))), 0u);;
                            mem.WriteU32((uint)(((uint)(c.SP + 20u))), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(((uint)(c.SP + 20u))), c.V0);;
                            goto L0;
                        }
                        t7 = c.V0;
                        t3 = c.S3;
                        c.A2 = t7 + t3; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 19, (uint)(c.A2), (uint)(t7), (uint)(t3));;
                        // Start and length of entry S0-1. Their sum is that entry's end, which
                        // becomes the gap start.
                        c.V0 = mem.ReadU16((uint)((uint)(c.A2))); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A2), c.V0);;
                        c.A0 = mem.ReadU16((uint)(((uint)(c.A2 + 2u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(((uint)(c.A2 + 2u))), c.A0);;
                        c.V1 = mem.ReadU16((uint)((uint)(c.A1))); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.A1), c.V1);;
                        t5 = c.V0;
                        t6 = c.A0;
                        c.V0 = t5 + t6; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, (uint)(c.V0), (uint)(t5), (uint)(t6));;
                        t7 = c.V1;
                        t6 = c.V0;
                        // Gap length = start of entry S0 minus end of entry S0-1. With entries
                        // (0,4) and (6,2), index 1 gives start 4 and length 6-4 = 2.
                        c.V1 = t7 - t6; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, (uint)(c.V1), (uint)(t7), (uint)(t6));;
                        mem.WriteU32((uint)(((uint)(c.SP + 16u))), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(((uint)(c.SP + 16u))), c.V0);;
                        mem.WriteU32((uint)(((uint)(c.SP + 20u))), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(((uint)(c.SP + 20u))), c.V1);;
                        // Shared join point for both gap forms: the stack words hold the
                        // candidate, and iSNDmemconstrain is called on them.
                        L0:
                        t6 = c.SP;
                        c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, (uint)(c.A0), (uint)(t6));;
                        t7 = c.SP;
                        c.A1 = c.SP + 20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 20, (uint)(c.A1), (uint)(t7));;
                        c.RA = 2148559452u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(c.RA));;
                        iSNDmemconstrain(c, m);
                        c.V0 = mem.ReadU32((uint)(((uint)(c.SP + 20u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(((uint)(c.SP + 20u))), c.V0);;
                        t5 = c.V0;
                        t6 = c.S2;
                        c.V0 = (int)(t5) < (int)(t6) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, (uint)(c.V0), (uint)(t5), (uint)(t6));;
                        // A fit means length >= units. The new entry then takes index S0, so
                        // entries S0..count-1 have to move up one place first.
                        if (c.V0 == 0u)
                        {
                            c.A0 = mem.ReadU16((uint)(((uint)(c.S1 + 4u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(((uint)(c.S1 + 4u))), c.A0);;
                            t5 = c.S0;
                            t6 = c.A0;
                            c.V0 = (int)(t5) < (int)(t6) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, (uint)(c.V0), (uint)(t5), (uint)(t6));;
                            // If S0 is not below the count there is nothing to shift. A0 is then
                            // recomputed at L1 as S0*4, the new entry's offset.
                            if (c.V0 == 0u)
                            {
                                t5 = c.A0;
                                c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, (uint)(c.V1), (uint)(t5));;
                                goto L1;
                            }
                            else
                            {
                                t5 = c.A0;
                                c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, (uint)(c.V1), (uint)(t5));;
                                // Shifts from the top down: each pass decrements A0 and copies
                                // entry A0 into slot A0+1, working from index count-1 down to
                                // index S0. Going downward keeps entries from being overwritten
                                // before they are copied.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    t5 = c.V1;
                                    t6 = c.S1;
                                    c.V1 = t5 + t6; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, (uint)(c.V1), (uint)(t5), (uint)(t6));;
                                    t5 = c.A0;
                                    c.A0 = c.A0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, (uint)(c.A0), (uint)(t5));;
                                    t5 = c.A0;
                                    c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, (uint)(c.V0), (uint)(t5));;
                                    t6 = c.V0;
                                    t7 = c.S1;
                                    c.V0 = t6 + t7; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, (uint)(c.V0), (uint)(t6), (uint)(t7));;
                                    // The left/right load pair and the matching store pair below
                                    // move one whole 4-byte entry (start and length) from
                                    // H+12+4*A0 to H+12+4*(A0+1).
                                    c.A3 = mem.ReadWordLeft((uint)(c.A3), (uint)((uint)(c.V0 + 15u))); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);;
                                    c.A3 = mem.ReadWordRight((uint)(c.A3), (uint)((uint)(c.V0 + 12u))); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);;
                                    mem.WriteWordLeft((uint)(((uint)(c.V1 + 15u))), c.A3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(((uint)(c.V1 + 15u))), (uint)(c.A3));;
                                    mem.WriteWordRight((uint)(((uint)(c.V1 + 12u))), c.A3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(((uint)(c.V1 + 12u))), (uint)(c.A3));;
                                    t5 = c.S0;
                                    t6 = c.A0;
                                    // Stops once A0 reaches S0. Slot S0 is then a copy of its old
                                    // contents, and the new entry overwrites it at L2.
                                    c.V0 = (int)(t5) < (int)(t6) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, (uint)(c.V0), (uint)(t5), (uint)(t6));;
                                    if (c.V0 == 0u) break;
                                    t5 = c.A0;
                                    c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, (uint)(c.V1), (uint)(t5));;
                                }
                                t5 = c.A0;
                                c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, (uint)(c.V1), (uint)(t5));;
                                t5 = c.S0;
                                // A0 = S0*4 is the byte offset of the freed slot. L2 adds H+12 to
                                // it.
                                c.A0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 2, (uint)(c.A0), (uint)(t5));;
                            }
                            goto L2;
                        }
                        // No fit here, so move to the next index. The count is reread from H+4 on
                        // each pass.
                        c.V0 = mem.ReadU16((uint)(((uint)(c.S1 + 4u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(((uint)(c.S1 + 4u))), c.V0);;
                        t5 = c.S0;
                        c.S0 = c.S0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, (uint)(c.S0), (uint)(t5));;
                        t5 = c.S0;
                        t6 = c.V0;
                        c.V0 = (int)(t5) < (int)(t6) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, (uint)(c.V0), (uint)(t5), (uint)(t6));;
                        if (c.V0 == 0u) break;
                        t5 = c.S0;
                        c.V0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, (uint)(c.V0), (uint)(t5));;
                    }
                    t6 = c.S0;
                    // After the loop S0 equals the count. The next step tries the gap after the
                    // last entry, and on success writes the new entry at index S0.
                    c.V0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, (uint)(c.V0), (uint)(t6));;
                }
                c.V1 = 2148859904u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, (uint)(c.V1));;
                t7 = c.V1;
                c.V1 = c.V1 - 26384u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -26384, (uint)(c.V1), (uint)(t7));;
                t6 = c.V0;
                t7 = c.V1;
                // A2 = H+8 + count*4 addresses the last entry. Its start plus length is the end of
                // the used area.
                c.A2 = t6 + t7; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, (uint)(c.A2), (uint)(t6), (uint)(t7));;
                t7 = c.SP;
                c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, (uint)(c.A0), (uint)(t7));;
                t6 = c.SP;
                c.A1 = c.SP + 20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 20, (uint)(c.A1), (uint)(t6));;
                c.V0 = mem.ReadU16((uint)((uint)(c.A2))); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A2), c.V0);;
                c.A2 = mem.ReadU16((uint)(((uint)(c.A2 + 2u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (uint)(((uint)(c.A2 + 2u))), c.A2);;
                // Capacity halfword at H+6. The tail gap is capacity minus the end of the last
                // entry. For example, a capacity of 16 with a last entry (6,2) gives a gap of (8,
                // 8).
                c.V1 = mem.ReadU16((uint)(((uint)(c.V1 - 2u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(((uint)(c.V1 - 2u))), c.V1);;
                t6 = c.V0;
                t7 = c.A2;
                c.V0 = t6 + t7; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, (uint)(c.V0), (uint)(t6), (uint)(t7));;
                t6 = c.V1;
                t7 = c.V0;
                c.V1 = t6 - t7; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, (uint)(c.V1), (uint)(t6), (uint)(t7));;
                mem.WriteU32((uint)(((uint)(c.SP + 16u))), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(((uint)(c.SP + 16u))), c.V0);;
                mem.WriteU32((uint)(((uint)(c.SP + 20u))), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(((uint)(c.SP + 20u))), c.V1);;
                c.RA = 2148559620u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(c.RA));;
                iSNDmemconstrain(c, m);
                c.V0 = mem.ReadU32((uint)(((uint)(c.SP + 20u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(((uint)(c.SP + 20u))), c.V0);;
                t5 = c.V0;
                t6 = c.S2;
                c.V0 = (int)(t5) < (int)(t6) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, (uint)(c.V0), (uint)(t5), (uint)(t6));;
                // Too short after iSNDmemconstrain, so return 0 and leave the table unchanged.
                if (c.V0 != 0u)
                {
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));;
                    goto L3;
                }
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));;
                // L1 is the shared entry for the empty-table and tail cases: A0 = S0*4 is the slot
                // offset. The shifting path jumps straight to L2 with A0 already set.
                L1:
                t1 = c.S0;
                c.A0 = c.S0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 2, (uint)(c.A0), (uint)(t1));;
                L2:
                c.V1 = 2148859904u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, (uint)(c.V1));;
                t1 = c.V1;
                // V1 = H+12, the entry array. The new entry's start is taken as the halfword at
                // SP+16, and its length is the rounded unit count S2.
                c.V1 = c.V1 - 26380u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -26380, (uint)(c.V1), (uint)(t1));;
                c.V0 = mem.ReadU16((uint)(((uint)(c.SP + 16u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(((uint)(c.SP + 16u))), c.V0);;
                t4 = c.A0;
                t5 = c.V1;
                c.A1 = t4 + t5; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 3, (uint)(c.A1), (uint)(t4), (uint)(t5));;
                mem.WriteU16((uint)(((uint)(c.A1 + 2u))), (ushort)c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sh(18, (uint)(((uint)(c.A1 + 2u))), c.S2);;
                mem.WriteU16((uint)((uint)(c.A1)), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A1), c.V0);;
                t1 = c.V1;
                c.A1 = c.V1 - 12u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, -12, (uint)(c.A1), (uint)(t1));;
                // A1 = H. The count halfword at H+4 is incremented, so each successful call adds
                // exactly one entry.
                c.V0 = mem.ReadU16((uint)(((uint)(c.A1 + 4u)))); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(((uint)(c.A1 + 4u))), c.V0);;
                t1 = c.V0;
                c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, (uint)(c.V0), (uint)(t1));;
                mem.WriteU16((uint)(((uint)(c.A1 + 4u))), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(((uint)(c.A1 + 4u))), c.V0);;
                // The full start word from SP+16 times 4 is the byte offset into the pool. It is
                // added to the base pointer word at H+0 to form the returned address.
                c.A0 = mem.ReadU32((uint)(((uint)(c.SP + 16u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(((uint)(c.SP + 16u))), c.A0);;
                c.V1 = mem.ReadU32((uint)(((uint)(c.V1 - 12u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(((uint)(c.V1 - 12u))), c.V1);;
                t1 = c.A0;
                c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, (uint)(c.V0), (uint)(t1));;
                t1 = c.V1;
                t2 = c.V0;
                c.V1 = t1 + t2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (uint)(c.V1), (uint)(t1), (uint)(t2));;
                c.V0 = mem.ReadU32((uint)(((uint)(c.A1 + 8u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(((uint)(c.A1 + 8u))), c.V0);;
                t1 = c.A0;
                t2 = c.S2;
                // A0 = start + units is the end of the new block in units. For example, start 8
                // with 3 units gives 11.
                c.A0 = t1 + t2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 18, (uint)(c.A0), (uint)(t1), (uint)(t2));;
                t1 = c.V0;
                t2 = c.A0;
                c.V0 = (int)(t1) < (int)(t2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, (uint)(c.V0), (uint)(t1), (uint)(t2));;
                // Raises the high-water word at H+8 only when the new end is larger (signed
                // compare). In both cases V0 already holds the returned address.
                if (c.V0 == 0u)
                {
                    c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, (uint)(c.V0));;
                    goto L3;
                }
                c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, (uint)(c.V0));;
                mem.WriteU32((uint)(((uint)(c.A1 + 8u))), c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(((uint)(c.A1 + 8u))), c.A0);;
                goto L3;
            }
            // Zero result for a full table, that is a count of 128 or more.
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));;
            L3:
            c.RA = mem.ReadU32((uint)(((uint)(c.SP + 44u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(((uint)(c.SP + 44u))), c.RA);;
            c.S4 = mem.ReadU32((uint)(((uint)(c.SP + 40u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(((uint)(c.SP + 40u))), c.S4);;
            c.S3 = mem.ReadU32((uint)(((uint)(c.SP + 36u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(((uint)(c.SP + 36u))), c.S3);;
            c.S2 = mem.ReadU32((uint)(((uint)(c.SP + 32u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(((uint)(c.SP + 32u))), c.S2);;
            c.S1 = mem.ReadU32((uint)(((uint)(c.SP + 28u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(((uint)(c.SP + 28u))), c.S1);;
            c.S0 = mem.ReadU32((uint)(((uint)(c.SP + 24u)))); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(((uint)(c.SP + 24u))), c.S0);;
            t6 = c.SP;
            c.SP = c.SP + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, (uint)(c.SP), (uint)(t6));;
        }

    }
}
