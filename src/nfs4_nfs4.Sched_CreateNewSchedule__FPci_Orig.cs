/*
 * Maintains a schedule table in emulated memory: word 0 holds a capacity, word 1 (offset 4) the
 * current entry count, and 16-byte entries follow from offset 8, their first three words holding a
 * signed key, a function pointer and an argument. Sched_CreateNewSchedule__FPci_Orig reserves the
 * block through reservememadr, fills in the header and presets each entry's key to 0x7FFE.
 * Sched_AddFunction inserts an entry so that keys stay in ascending order, and func_800B7034_Orig
 * hands its registers to purgememadr. Arguments arrive in CpuContext registers A0–A3, results
 * leave in V0, and memory is reached through PSMemory. Register and memory updates are mirrored by
 * PgxpCpu calls while Pgxp.CpuTracking is on, using MIPS register numbers such as 29 for SP and 31
 * for RA.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    /// <summary> Recompiled implementations for this module. </summary>
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the capacity n in A1 and returns in V0 the address of a new block of n*16 + 24
        /// bytes from reservememadr, called with A2 = 0. Word 0 gets n and the count word gets 0.
        /// For n &gt; 0, entries 0..n-1 get key 0x7FFE and a zero function word; the argument word
        /// is not written. Example: n = 3 requests 72 bytes and sets keys at offsets 8, 24 and 40.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sched_CreateNewSchedule__FPci_Orig(CpuContext c, IMemory m)
        {
            uint a1;
            uint t0;
            uint t1;
            uint t2;
            uint t3;
            uint t4;
            uint t5;
            uint t6;
            PSMemory mem = (PSMemory)m;
            uint temp_6 = c.SP;
            // Opens a 24-byte frame that saves S0 at SP+16 and RA at SP+20. S0 carries n across
            // the call and RA is overwritten before it, so both are restored at the end, before
            // the frame is released.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, temp_6); };
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); };
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); };
            // The shift and add compute the byte size n*16 + 24 into A1, the size argument for
            // reservememadr; a1 and t0 only keep the earlier values for the PGXP reports.
            a1 = c.S0;
            c.A1 = c.S0 << 0x4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 16, 4, c.A1, a1); };
            t0 = c.A1;
            c.A1 = c.A1 + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)24, c.A1, t0); };
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); };
            c.A2 = 0x0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); };
            // RA is given a fixed return address before the call, because the callee may read or
            // save RA.
            c.RA = 0x800B6FE4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            reservememadr(c, m);
            // The reserved address comes back in V0 and stays in A1, serving as the base for all
            // header and entry writes and as the return value.
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); };
            mem.WriteU32(c.A1, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.A1, c.S0); };
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); };
            c.A0 = 0x0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
            // This is a signed test, so an n of zero or a negative n skips the entry loop and only
            // clears the count.
            if ((int)(c.V0) <= 0x0)
            {
                mem.WriteU32(c.A1 + 4, 0x0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 4, 0x0); };
            }
            else
            {
                mem.WriteU32(c.A1 + 4, 0x0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 4, 0x0); };
                // This is the preset key for each entry. AddFunction compares new keys against
                // stored keys with a signed less-than.
                c.A2 = 0x7FFE;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); };
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); };
                // V1 walks the entries 16 bytes at a time while A0 counts them. The bound is
                // re-read from word 0 on each pass. With n = 3 the loop writes at base, base+16
                // and base+32, then exits when A0 reaches 3.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    mem.WriteU32(c.V1 + 8, c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V1 + 8, c.A2); };
                    mem.WriteU32(c.V1 + 12, 0x0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 12, 0x0); };
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1, c.V0); };
                    t2 = c.A0;
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, t2); };
                    t3 = c.A0;
                    t4 = c.V0;
                    c.V0 = (int)(t3) < (int)(t4) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, t3, t4); };
                    if (c.V0 == 0x0) break;
                    t5 = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, t5); };
                }
                t6 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, t6); };
            }
            // Restores the caller's RA and S0 from the frame and returns the block base in V0.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); };
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); };
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); };
            t1 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t1); };
        }

        /// <summary>
        /// Runs the delegate installed in hook slot 1212 instead of func_800B7034_Orig when one is
        /// set; otherwise it calls func_800B7034_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1212)]
        public static void func_800B7034(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[1212];
            if (fn != null) { fn(c, m); return; }
            func_800B7034_Orig(c, m);
        }
        /// <summary>
        /// Saves RA in a 24-byte frame, calls purgememadr with A0–A3 exactly as received, then
        /// restores RA. V0 is left as purgememadr set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B7034_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint temp_0 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, temp_0); };
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); };
            c.RA = 0x800B7044;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            purgememadr(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); };
            uint temp_1 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x18, c.SP, temp_1); };
        }

        /// <summary>
        /// Runs the delegate in hook slot 1213 when one is set; otherwise it runs the _Orig
        /// insertion routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1213)]
        public static void Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[1213];
            if (fn != null) { fn(c, m); return; }
            Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi_Orig(c, m);
        }
        /// <summary>
        /// Inserts an entry into the schedule at A0 with function A1, argument A2 and key A3. It
        /// first increments the count at A0+4, then scans from index 0 for the first stored key
        /// strictly greater than A3 (signed). The entries from that index to the old end shift up
        /// one slot, and the new entry is written into the freed slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sched_AddFunction__FP15Sched_tSchedulePFPv_vPvi_Orig(CpuContext c, IMemory m)
        {
            uint v0_1;
            uint temp_v0_2;
            uint t3;
            uint temp_v0_3;
            uint temp_v0_4;
            uint temp_v0_5;
            uint temp_v0_6;
            uint temp_v0_7;
            uint temp_v0_8;
            uint temp_v0_9;
            uint temp_v0_10;
            uint temp_v0_11;
            uint t0;
            uint a3;
            uint t8;
            // slotReady records that the shift path has already put the insert offset in V0;
            // otherwise V0 is derived from T1 after the scan.
            bool slotReady = false;
            PSMemory mem = (PSMemory)m;
            // T2 is the scan index and T1 the chosen insert index; both start at 0.
            c.T2 = 0x0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 0, c.T2); };
            c.V0 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4, c.V0); };
            c.T1 = c.T2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 10, c.T1); };
            v0_1 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, v0_1); };
            // Signed test on the new count: if the count is not positive, the scan is skipped and
            // the entry goes to index 0.
            if ((int)(c.V0) <= 0x0)
            {
                mem.WriteU32(c.A0 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4, c.V0); };
            }
            else
            {
                mem.WriteU32(c.A0 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4, c.V0); };
                temp_v0_2 = c.T2;
                c.V0 = c.T2 << 0x4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 4, c.V0, temp_v0_2); };
                // Each pass reads the key of entry T2 at A0 + T2*16 + 8. The scan includes the new
                // last slot, so a key below the value stored there stops the scan at the end
                // without any shift.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    t3 = c.A0;
                    temp_v0_3 = c.V0;
                    c.V0 = t3 + temp_v0_3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, t3, temp_v0_3); };
                    c.V0 = mem.ReadU32(c.V0 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8, c.V0); };
                    temp_v0_4 = c.A3;
                    temp_v0_5 = c.V0;
                    // Because the test is a strict less-than, a stored key equal to A3 does not
                    // stop the scan, so the new entry lands after existing equal keys.
                    c.V0 = (int)(temp_v0_4) < (int)(temp_v0_5) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 2, c.V0, temp_v0_4, temp_v0_5); };
                    if (c.V0 == 0x0)
                    {
                        c.T1 = c.T2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 10, c.T1); };
                    }
                    else
                    {
                        c.T1 = c.T2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 10, c.T1); };
                        c.V0 = mem.ReadU32(c.A0 + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4, c.V0); };
                        temp_v0_6 = c.V0;
                        // T0, the new count minus 1, indexes the slot gained at the end; entries
                        // move only when the insert index T1 is below it.
                        c.T0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, (short)-1, c.T0, temp_v0_6); };
                        temp_v0_7 = c.T1;
                        temp_v0_8 = c.T0;
                        c.V0 = (int)(temp_v0_7) < (int)(temp_v0_8) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 9, 8, c.V0, temp_v0_7, temp_v0_8); };
                        if (c.V0 == 0x0)
                        {
                            // When T1 is already the last slot nothing moves, and V0 is recomputed
                            // from T1 after the loop.
                            temp_v0_9 = c.T0;
                            c.V0 = c.T0 << 0x4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 4, c.V0, temp_v0_9); };
                            break;
                        }
                        temp_v0_9 = c.T0;
                        c.V0 = c.T0 << 0x4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 4, c.V0, temp_v0_9); };
                        // V1 = A0 + T0*16, so V1-8 addresses the key of entry T0-1 and V1+8 the
                        // key of entry T0.
                        t0 = c.V0;
                        a3 = c.A0;
                        c.V1 = t0 + a3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 4, c.V1, t0, a3); };
                        // Copies the four words of entry T0-1 into entry T0, working from the end
                        // toward T2 so that no entry is overwritten before it moves. Example: with
                        // keys [10, 30], the count now 3 and A3 = 20, the scan stops at T1 = 1
                        // with T0 = 2. One pass moves 30 to entry 2, T0 drops to 1 and the loop
                        // ends, and 20 is then written at entry 1, giving [10, 20, 30].
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32(c.V1 - 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 - 8, c.T3); };
                            c.T4 = mem.ReadU32(c.V1 - 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.V1 - 4, c.T4); };
                            c.T5 = mem.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(13, c.V1, c.T5); };
                            c.T6 = mem.ReadU32(c.V1 + 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(14, c.V1 + 4, c.T6); };
                            mem.WriteU32(c.V1 + 8, c.T3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.V1 + 8, c.T3); };
                            mem.WriteU32(c.V1 + 12, c.T4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.V1 + 12, c.T4); };
                            mem.WriteU32(c.V1 + 16, c.T5);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(13, c.V1 + 16, c.T5); };
                            mem.WriteU32(c.V1 + 20, c.T6);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(14, c.V1 + 20, c.T6); };
                            t8 = c.T0;
                            c.T0 = c.T0 - 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)-1, c.T0, t8); };
                            temp_v0_10 = c.T2;
                            temp_v0_11 = c.T0;
                            c.V0 = (int)(temp_v0_10) < (int)(temp_v0_11) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 10, 8, c.V0, temp_v0_10, temp_v0_11); };
                            if (c.V0 == 0x0) break;
                            v0_1 = c.V1;
                            c.V1 = c.V1 - 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-16, c.V1, v0_1); };
                        }
                        v0_1 = c.V1;
                        c.V1 = c.V1 - 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-16, c.V1, v0_1); };
                        // The freed slot is T1, and its byte offset T1*16 goes to V0 for the final
                        // writes.
                        temp_v0_2 = c.T1;
                        c.V0 = c.T1 << 0x4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 4, c.V0, temp_v0_2); };
                        slotReady = true;
                        break;
                    }
                    // No larger key was found at T2, so the scan advances and stops once T2
                    // reaches the count re-read from A0+4. T1 is then count - 1, the slot at the
                    // end.
                    c.V0 = mem.ReadU32(c.A0 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4, c.V0); };
                    t8 = c.T1;
                    c.T2 = c.T1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 9, (short)1, c.T2, t8); };
                    temp_v0_10 = c.T2;
                    temp_v0_11 = c.V0;
                    c.V0 = (int)(temp_v0_10) < (int)(temp_v0_11) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 10, 2, c.V0, temp_v0_10, temp_v0_11); };
                    if (c.V0 == 0x0)
                    {
                        temp_v0_2 = c.T2;
                        c.V0 = c.T2 << 0x4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 4, c.V0, temp_v0_2); };
                        break;
                    }
                    temp_v0_2 = c.T2;
                    c.V0 = c.T2 << 0x4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 4, c.V0, temp_v0_2); };
                }
            }
            // Without a shift, the insert index is T1: 0 when the count was not positive,
            // otherwise the index where the scan stopped.
            if (!slotReady)
            {
                temp_v0_2 = c.T1;
                c.V0 = c.T1 << 0x4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 4, c.V0, temp_v0_2); };
            }
            // Writes the key, function and argument into the first three words of the chosen entry
            // at A0 + 8 + index*16; its fourth word keeps whatever it held.
            t0 = c.A0;
            a3 = c.V0;
            c.V0 = t0 + a3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, t0, a3); };
            mem.WriteU32(c.V0 + 8, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V0 + 8, c.A3); };
            mem.WriteU32(c.V0 + 12, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V0 + 12, c.A1); };
            mem.WriteU32(c.V0 + 16, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V0 + 16, c.A2); };
        }

        /// <summary>
        /// Runs the delegate in hook slot 1214 when one is set; otherwise it calls the _Orig
        /// deletion routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1214)]
        public static void Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[1214];
            if (fn != null) { fn(c, m); return; }
            Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv_Orig(c, m);
        }
    }
}
