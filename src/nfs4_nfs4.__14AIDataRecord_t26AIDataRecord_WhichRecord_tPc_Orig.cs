/*
 * Manages AIDataRecord_t records in emulated memory through a CpuContext register file: each
 * routine takes its arguments in A0 to A2, returns its result in V0, and keeps its stack frame in
 * SP. The routines share one table of 24 word slots holding record pointers. StartUp1 zeroes the
 * table, AddRecordToCollection puts a pointer in the first empty slot, and
 * RemoveRecordFromCollection clears the slot that holds a given pointer. The first routine stamps
 * a record and registers it, and ___14AIDataRecord_t_Orig stamps the same record, calls
 * SaveAndPurge and then unregisters it. Each method with a HookSlot attribute runs the delegate
 * stored at its index in __HookSlots if one is set, and otherwise runs its _Orig body. Each
 * register or memory step is followed by a matching PgxpCpu call, which runs only when
 * Pgxp.CpuTracking is on.
 */
namespace Recompiled
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    using static RecompOne.Runtime.Interrupts;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Prepares the record whose pointer is in A0. It stores a constant word at offset 84, adds
        /// the record to the table, then writes A2 to offset 76 and zero to offset 80, and returns
        /// the record pointer in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __14AIDataRecord_t26AIDataRecord_WhichRecord_tPc_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            {
                // Opens a 32-byte frame that holds S0, S1 and RA at SP+16, +20 and +24. The same
                // slots are reloaded at the end before SP is raised by 32, so the caller gets its
                // S0, S1, RA and SP back.
                c.SP = c.SP - 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, s);
            }
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // The record pointer and A2 go into S0 and S1. Under the MIPS convention a callee
            // restores the S registers but not the A registers, so these values survive the call
            // below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            // The word stored at offset 84 is the sum of this constant and the next one; the
            // teardown routine builds the same word.
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint @as = c.V0;
            c.V0 = c.V0 + 23676u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23676, c.V0, @as);
            b.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // This field is written before the record is added to the table.
            b.WriteU32(c.S0 + 84u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 84u, c.V0);
            // RA is loaded with a fixed value before each call in this file, so the callee sees it
            // in the register. Control still comes back through the C# call.
            c.RA = 2147931724u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 still holds the record here. The call's V0 result is 1 if the record was stored
            // and 0 if all 24 slots were taken. The next line overwrites it, so the fields below
            // are written in both cases.
            AddRecordToCollection__14AIDataRecord_t(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // V0 and S0 hold the same pointer, so A2 ends up at offset 76 of the record.
            b.WriteU32(c.V0 + 76u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 76u, c.S1);
            b.WriteU32(c.V0 + 80u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 80u, 0u);
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint by = c.SP;
            {
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, by);
            }
        }
    

        /// <summary>
        /// When __HookSlots[302] holds a delegate, it replaces ___14AIDataRecord_t_Orig for the
        /// whole call and receives the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(302)]
        public static void ___14AIDataRecord_t(CpuContext c, IMemory m)
        {
            var h = __HookSlots[302];
            if (h is null) { ___14AIDataRecord_t_Orig(c, m); } else { h(c, m); }
        }
    
        /// <summary>
        /// Tears down the record in A0. It stamps offset 84, calls SaveAndPurge, removes the record
        /// from the table and, if bit 0 of A1 is set, passes the record to func_800A4910.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___14AIDataRecord_t_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            {
                c.SP = c.SP - 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, s);
            }
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // The A1 flags stay in S0 and the record stays in S1 across all three calls; both
            // registers are restored from the frame at the end.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint @as = c.V0;
            c.V0 = c.V0 + 23676u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23676, c.V0, @as);
            b.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // This is the same constant word the setup routine writes, and it is stored before
            // SaveAndPurge runs.
            b.WriteU32(c.S1 + 84u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 84u, c.V0);
            c.RA = 2147931796u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SaveAndPurge__14AIDataRecord_t(c, m);
            // A0 is reloaded from S1 because the A registers are not kept across the SaveAndPurge
            // call.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147931804u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            RemoveRecordFromCollection__14AIDataRecord_t(c, m);
            uint by = c.S0;
            // Only bit 0 of the A1 flags is tested. For example, A1 = 3 masks to 1 and the call
            // below runs, while A1 = 2 masks to 0 and it is skipped.
            c.S0 = c.S0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, 1, c.S0, by);
            if (c.S0 != 0u)
            {
                // A0 is set from S1 again for the same reason, since RemoveRecordFromCollection
                // ran in between.
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2147931824u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A4910(c, m);
            }
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint @do = c.SP;
            {
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, @do);
            }
        }
    

        /// <summary>
        /// When __HookSlots[303] holds a delegate, it replaces the table scan for the whole call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(303)]
        public static void AddRecordToCollection__14AIDataRecord_t(CpuContext c, IMemory m)
        {
            var h = __HookSlots[303];
            if (h is null) { AddRecordToCollection__14AIDataRecord_t_Orig(c, m); } else { h(c, m); }
        }
    
        /// <summary>
        /// Walks the 24 slots from the table base in 4-byte steps. It stores A0 in the first slot
        /// that reads zero and returns V0 = 1, or returns V0 = 0 when every slot is non-zero. A0 =
        /// 0 changes nothing in the table but still returns 1 if a slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddRecordToCollection__14AIDataRecord_t_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint s = c.V0;
            // RemoveRecordFromCollection and StartUp1 derive the same table base from these two
            // constants.
            c.V1 = c.V0 - 3476u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-3476)), c.V1, s);
            while (true)
            {
                // Poll runs once for each slot visited.
                Poll(c, m);
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                if (c.V0 != 0u)
                {
                    uint @as = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, @as);
                }
                else
                {
                    // A1 is counted up on success too, so it ends one above the index of the slot
                    // used. For example, it is 1 when slot 0 was empty.
                    uint by = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, by);
                    b.WriteU32(c.V1, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                uint @do = c.A1;
                // A1 equals the number of slots checked, and the loop continues while it is below
                // 24. So slots 0 to 23 are visited, and after slot 23 A1 = 24 ends the loop.
                c.V0 = (uint)((int)c.A1 < 24 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)24), c.V0, @do);
                if (c.V0 == 0u) break;
                uint @if = c.V1;
                c.V1 = c.V1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, @if);
            }
            // After a full scan, V1 moves one more word to base + 96, and V0 = 0 reports that
            // nothing was stored.
            uint @in = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, @in);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
    

        /// <summary>
        /// When __HookSlots[304] holds a delegate, it replaces the removal scan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(304)]
        public static void RemoveRecordFromCollection__14AIDataRecord_t(CpuContext c, IMemory m)
        {
            var h = __HookSlots[304];
            if (h is null) { RemoveRecordFromCollection__14AIDataRecord_t_Orig(c, m); } else { h(c, m); }
        }
    
        /// <summary>
        /// Uses the same 24-slot walk as AddRecordToCollection, but looks for the first slot equal
        /// to A0 and writes zero there. It returns V0 = 1 if a match was found, else 0. Only the
        /// first match is cleared, so a pointer stored twice keeps one copy. With A0 = 0, the first
        /// empty slot matches and V0 is 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveRecordFromCollection__14AIDataRecord_t_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint s = c.V0;
            c.V1 = c.V0 - 3476u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-3476)), c.V1, s);
            while (true)
            {
                Poll(c, m);
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                if (c.V0 != c.A0)
                {
                    uint @as = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, @as);
                }
                else
                {
                    uint by = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, by);
                    b.WriteU32(c.V1, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0u);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                uint @do = c.A1;
                // Same bound as in AddRecordToCollection, so at most 24 slots are compared.
                c.V0 = (uint)((int)c.A1 < 24 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)24), c.V0, @do);
                if (c.V0 == 0u) break;
                uint @if = c.V1;
                c.V1 = c.V1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, @if);
            }
            uint @in = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, @in);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
    

        /// <summary>
        /// When __HookSlots[305] holds a delegate, it replaces the whole startup sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(305)]
        public static void StartUp1__14AIDataRecord_t(CpuContext c, IMemory m)
        {
            var h = __HookSlots[305];
            if (h is null) { StartUp1__14AIDataRecord_t_Orig(c, m); } else { h(c, m); }
        }
    
        /// <summary>
        /// Zeroes the table and the words at GP+92 and GP+96. It then builds two objects and keeps
        /// their pointers at GP+84 and GP+88. Its 24-byte frame holds only RA, at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartUp1__14AIDataRecord_t_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            {
                c.SP = c.SP - 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, s);
            }
            // V1 counts down from 23. V0 starts at base + 92, the last of the 24 slots, and moves
            // down 4 bytes on each pass.
            c.V1 = 23u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint @as = c.V0;
            c.V0 = c.V0 - 3476u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-3476)), c.V0, @as);
            uint by = c.V0;
            c.V0 = c.V0 + 92u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 92, c.V0, by);
            b.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            b.WriteU32(c.GP + 92u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 92u, 0u);
            b.WriteU32(c.GP + 96u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 96u, 0u);
            while (true)
            {
                Poll(c, m);
                b.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                uint @do = c.V1;
                c.V1 = c.V1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, @do);
                // The test comes after the decrement, so zero is written for V1 values 23 through
                // 0. That clears 24 slots, the last one at the base, and V1 is -1 on exit.
                if ((int)c.V1 < 0) break;
                uint @if = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, @if);
            }
            // After the loop, V0 ends at base - 4, and it is replaced by the next call's result.
            uint @in = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, @in);
            // func_800A48C0 is called with A0 = 88. Its V0 result becomes the A0 of the BestLine
            // call, which gets A1 = 5, and that call's V0 is kept at GP+84.
            c.A0 = 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147932020u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A48C0(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147932032u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __23AIDataRecord_BestLine_t26AIDataRecord_WhichRecord_t(c, m);
            b.WriteU32(c.GP + 84u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 84u, c.V0);
            // The same pattern repeats with A1 = 6 and the TrackCurve routine, whose V0 is stored
            // at GP+88.
            c.A0 = 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147932044u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A48C0(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147932056u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __25AIDataRecord_TrackCurve_t26AIDataRecord_WhichRecord_t(c, m);
            // RA is reloaded before the last store; this order does not matter, because that store
            // reads only V0 and GP.
            c.RA = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            b.WriteU32(c.GP + 88u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 88u, c.V0);
            uint @is = c.SP;
            {
                c.SP = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, @is);
            }
        }
    

        /// <summary>
        /// When __HookSlots[306] holds a delegate, it runs in place of
        /// StartUp2__14AIDataRecord_t_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(306)]
        public static void StartUp2__14AIDataRecord_t(CpuContext c, IMemory m)
        {
            var h = __HookSlots[306];
            if (h is null) { StartUp2__14AIDataRecord_t_Orig(c, m); } else { h(c, m); }
        }
    }
}
