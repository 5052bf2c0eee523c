/*
 * Sorts a table of record pointers held in emulated memory twice, working through the CPU register
 * context and the memory interface, and also provides a hook-dispatch entry point for another
 * routine. Cars_SortCars__Fv_Orig reads an entry count N from the word at GP+684. It bubble-sorts
 * the pointer table at 0x80110DC0 by a signed 16-bit key at offset 8, then stores each record's
 * new position at offset 604. It then bubble-sorts a table that starts 36 bytes later by an
 * unsigned 16-bit key at offset 6, cross-linking each swapped pair through offset 640.
 * func_8008BE88 runs a hook registered in slot 702 in place of its _Orig body when one is present.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Works only through registers in c: V1 is the pair index i, T1 is the swapped-this-pass
        /// flag, T3 is the table base, A3 and A2 hold the addresses of adjacent slots, and A1 and
        /// A0 hold the record pointers read from them. Its results are the reordered tables and the
        /// fields written into the records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_SortCars__Fv_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // The entry count N is reloaded from this same GP-relative word at every pass and
            // before numbering, so each phase uses whatever count memory holds at that moment.
            c.V1 = ps.ReadU32(c.GP + 684u);
            // Each PgxpCpu call mirrors the operation just done, using its register numbers, but
            // only while Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 684u, c.V1);
            c.V0 = 0x80110000u; // 2148597760
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var t2 = c.V0;
            // Base of the first pointer table; entries are 4-byte pointers at base + i*4.
            c.T3 = unchecked(c.V0 + 0x00000DC0); // 3520
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 3520, c.T3, t2);
            var t8 = c.V1;
            // T4 = N-1 is computed once, so it only decides whether any pass runs at all.
            c.T4 = unchecked(c.V1 + 0xFFFFFFFF); // -1
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 3, -1, c.T4, t8);
            c.V1 = 0u; // 0
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            while (true)
            {
                // Interrupts are polled on every iteration of every loop, so a long sort still
                // services them.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // With N of 0 or 1, or a count that is negative when read as signed, no pass runs,
                // T1 becomes 0 and the loop exits at once.
                if ((int)c.T4 <= 0)
                {
                    c.T1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 3, c.T1);
                }
                else
                {
                    // Clears the swap flag for this pass, since V1 is 0 here.
                    c.T1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 3, c.T1);
                    c.V0 = ps.ReadU32(c.GP + 684u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 684u, c.V0);
                    var a4 = c.V0;
                    // T2 = N-1 is the exclusive bound on i for this pass.
                    c.T2 = unchecked(c.V0 + 0xFFFFFFFF); // -1
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, -1, c.T2, a4);
                    var t0 = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t0);
                    // The pass runs at least once because N-1 > 0 here; each step compares slots i
                    // and i+1 and then advances i.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        var v0 = c.V0;
                        var t3 = c.T3;
                        c.A3 = unchecked(v0 + t3);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 11, c.A3, v0, t3);
                        var v1 = c.V1;
                        c.T0 = unchecked(c.V1 + 1); // 1
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 3, 1, c.T0, v1);
                        var t0_2 = c.T0;
                        c.V0 = t0_2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, t0_2);
                        var v0_2 = c.V0;
                        var t3_2 = c.T3;
                        c.A2 = unchecked(v0_2 + t3_2);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 11, c.A2, v0_2, t3_2);
                        c.A1 = ps.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3, c.A1);
                        c.A0 = ps.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
                        // Keys are sign-extended halfwords at offset 8, so the signed compare
                        // below puts negative keys first.
                        c.V1 = (uint)(short)ps.ReadU16(c.A1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 8u, c.V1);
                        c.V0 = (uint)(short)ps.ReadU16(c.A0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 8u, c.V0);
                        var v0_3 = c.V0;
                        var v1_2 = c.V1;
                        // Sets V0 only when the later key is strictly smaller, so records with
                        // equal keys keep their relative order.
                        c.V0 = ((int)v0_3 < (int)v1_2) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0_3, v1_2);
                        if (c.V0 == 0)
                        {
                            c.V1 = c.T0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
                        }
                        else
                        {
                            c.V1 = c.T0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
                            // Marks that this pass swapped, which forces another full pass.
                            c.T1 = 1u; // 1
                            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                            // Only the two pointers in the table are exchanged; the records
                            // themselves stay where they are.
                            ps.WriteU32(c.A3, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3, c.A0);
                            ps.WriteU32(c.A2, c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2, c.A1);
                        }
                        var v1_3 = c.V1;
                        var t2_2 = c.T2;
                        // Continues while i < N-1. For example, with keys [5,2,7] and N=3: at i=0
                        // the pair swaps to give [2,5,7]; at i=1, 5 and 7 are in order; the pass
                        // ends with T1=1, so a second pass runs, finds no swap and exits.
                        c.V0 = ((int)v1_3 < (int)t2_2) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 10, c.V0, v1_3, t2_2);
                        if (c.V0 == 0) break;
                        var v1_4 = c.V1;
                        c.V0 = v1_4 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_4);
                    }
                    var v1_5 = c.V1;
                    c.V0 = v1_5 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_5);
                }
                // Exits once a pass makes no swap; T1 is then 0, and the numbering test below
                // relies on that.
                if (c.T1 == 0) break;
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            c.A1 = ps.ReadU32(c.GP + 684u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 684u, c.A1);
            var t1 = c.T1;
            var a1 = c.A1;
            // Since T1 is 0 here, this tests 0 < N; numbering is skipped for a count of zero or
            // less.
            c.V0 = ((int)t1 < (int)a1) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 5, c.V0, t1, a1);
            if (c.V0 == 0)
            {
                c.V0 = 0x80110000u; // 2148597760
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000u; // 2148597760
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var t2_3 = c.V0;
                // A0 steps through the first table one pointer at a time.
                c.A0 = unchecked(c.V0 + 0x00000DC0); // 3520
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 3520, c.A0, t2_3);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ps.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    // Writes each record's sorted position into its word at offset 604; the sorted
                    // example above gets 0, 1 and 2.
                    ps.WriteU32(c.V0 + 604u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 604u, c.V1);
                    var v1_6 = c.V1;
                    c.V1 = unchecked(c.V1 + 1); // 1
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, v1_6);
                    var v1_7 = c.V1;
                    var a1_2 = c.A1;
                    c.V0 = ((int)v1_7 < (int)a1_2) ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, v1_7, a1_2);
                    if (c.V0 == 0) break;
                    var a0 = c.A0;
                    c.A0 = unchecked(c.A0 + 4); // 4
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0);
                }
                var a0_2 = c.A0;
                c.A0 = unchecked(c.A0 + 4); // 4
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0_2);
            }
            c.V0 = 0x80110000u; // 2148597760
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var t2_4 = c.V0;
            // The second table starts 36 bytes, or nine pointers, after the first and is sorted
            // using the same count N.
            c.T3 = unchecked(c.V0 + 0x00000DE4); // 3556
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 3556, c.T3, t2_4);
            c.V1 = ps.ReadU32(c.GP + 684u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 684u, c.V1);
            c.V0 = 0x80120000u; // 2148663296
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var t2_5 = c.V0;
            // Only the word at T4+4, which is 0x8011F368, is read from here; it is copied into
            // both records of each swapped pair.
            c.T4 = unchecked(c.V0 + 0xFFFFF364); // -3228
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, -3228, c.T4, t2_5);
            var t8_2 = c.V1;
            // T5 = N-1 gates the passes the same way T4 did in the first sort.
            c.T5 = unchecked(c.V1 + 0xFFFFFFFF); // -1
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 3, -1, c.T5, t8_2);
            c.V1 = 0u; // 0
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                if ((int)c.T5 <= 0)
                {
                    c.T1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 3, c.T1);
                }
                else
                {
                    c.T1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 3, c.T1);
                    c.V0 = ps.ReadU32(c.GP + 684u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 684u, c.V0);
                    var a4_2 = c.V0;
                    c.T2 = unchecked(c.V0 + 0xFFFFFFFF); // -1
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, -1, c.T2, a4_2);
                    var t0_3 = c.V1;
                    c.V0 = t0_3 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t0_3);
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        var v0_4 = c.V0;
                        var t3_3 = c.T3;
                        c.A3 = unchecked(v0_4 + t3_3);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 11, c.A3, v0_4, t3_3);
                        var v1_8 = c.V1;
                        c.T0 = unchecked(c.V1 + 1); // 1
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 3, 1, c.T0, v1_8);
                        var t0_4 = c.T0;
                        c.V0 = t0_4 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 2, c.V0, t0_4);
                        var v0_5 = c.V0;
                        var t3_4 = c.T3;
                        c.A2 = unchecked(v0_5 + t3_4);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 11, c.A2, v0_5, t3_4);
                        c.A1 = ps.ReadU32(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3, c.A1);
                        c.A0 = ps.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
                        // This key is the halfword at offset 6, zero-extended and compared
                        // unsigned, so values of 0x8000 and above sort after smaller ones rather
                        // than as negatives.
                        c.V1 = ps.ReadU16(c.A1 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 6u, c.V1);
                        c.V0 = ps.ReadU16(c.A0 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 6u, c.V0);
                        var v0_6 = c.V0;
                        var v1_9 = c.V1;
                        // A swap happens only when the later key is strictly smaller, which gives
                        // ascending order and leaves equal keys in place.
                        c.V0 = (v0_6 < v1_9) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, v0_6, v1_9);
                        if (c.V0 == 0)
                        {
                            c.V1 = c.T0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
                        }
                        else
                        {
                            c.V1 = c.T0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
                            // Links the pair before the swap: the earlier record's word at 640
                            // gets the later record's pointer, and the next reads store the
                            // earlier pointer into the later record's word at 640.
                            ps.WriteU32(c.A1 + 640u, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 640u, c.A0);
                            c.V1 = ps.ReadU32(c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                            c.V0 = ps.ReadU32(c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                            ps.WriteU32(c.V1 + 640u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 640u, c.V0);
                            c.A0 = ps.ReadU32(c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
                            // This word is reread on every swap, and both records of the pair
                            // receive the same value at offset 644.
                            c.V0 = ps.ReadU32(c.T4 + 4u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 4u, c.V0);
                            c.V1 = ps.ReadU32(c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                            ps.WriteU32(c.A0 + 644u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 644u, c.V0);
                            ps.WriteU32(c.V1 + 644u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 644u, c.V0);
                            c.V1 = ps.ReadU32(c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
                            c.V0 = ps.ReadU32(c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                            c.T1 = 1u; // 1
                            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                            // Exchanges the two table slots; T1 was set just above, so another
                            // pass will follow.
                            ps.WriteU32(c.A3, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                            ps.WriteU32(c.A2, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
                            // Restores V1 to i+1, because the loads above reused it as scratch.
                            c.V1 = c.T0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 8, c.V1);
                        }
                        var v1_10 = c.V1;
                        var t2_6 = c.T2;
                        // Same bound as the first sort. For example, with offset-6 keys [9,4] and
                        // N=2: 4<9 unsigned, so the slots swap to [4,9], both records are linked
                        // at 640 and given the same word at 644, and a second pass finds nothing
                        // and ends.
                        c.V0 = ((int)v1_10 < (int)t2_6) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 10, c.V0, v1_10, t2_6);
                        if (c.V0 == 0) break;
                        var v1_11 = c.V1;
                        c.V0 = v1_11 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_11);
                    }
                    var v1_12 = c.V1;
                    c.V0 = v1_12 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1_12);
                }
                if (c.T1 == 0) break;
                c.V1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            // V1 is 0 on return.
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
        }
        
        /// <summary>
        /// Dispatcher for hook slot 702: a delegate registered in __HookSlots[702] replaces
        /// func_8008BE88_Orig for this call, and both receive the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(702)]
        public static void func_8008BE88(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[702];
            if (slot != null)
            {
                // The hook takes full control, and the original body does not run after it.
                slot(c, m);
                return;
            }
            func_8008BE88_Orig(c, m);
        }
    }
}
