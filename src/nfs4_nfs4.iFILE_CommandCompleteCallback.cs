/*
 * Recompiled MIPS routines that run against emulated PlayStation memory through a CpuContext
 * register file, and each one can be replaced through a hook slot. The command-complete routine
 * takes the pending command record pointed to from a shared block 572 bytes below 0x80140000. It
 * writes a status into that record, clears the pending pointer and runs the record's callback
 * through the dispatcher. When no callback is still running, it then calls iFILE_ExecCommand.
 * reserveop scans the 48-byte entries of the table that the same block points to, with interrupts
 * disabled, claims the first entry whose 4-bit state field is zero, and returns that entry's
 * address in V0, or 0 if none is claimed. When Pgxp.CpuTracking is on, each register or memory
 * step is mirrored to PgxpCpu, using MIPS register numbers (2 = V0, 29 = SP, 31 = RA and so on).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using Recompiled;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// A delegate in slot 1921 replaces the whole routine and the recompiled body is skipped;
        /// with an empty slot the _Orig body runs. The other public routines here use the same
        /// pattern with their own slot numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1921)]
        public static void iFILE_CommandCompleteCallback(CpuContext c, IMemory m)
        {
            var __staticHook = __HookSlots[1921];
            if (__staticHook != null) { __staticHook(c, m); return; }
            iFILE_CommandCompleteCallback_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iFILE_CommandCompleteCallback_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory object to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            PSMemory mem = ((PSMemory)m);
            // 0x80140000 - 552 is the pending-record pointer, which is also field +20 of the block
            // at 0x80140000 - 572 that is used below through S0.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A2 = mem.ReadU32(c.V0 - 552u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 - 552u, c.A2);
            // Standard 24-byte frame with RA at SP+20 and S0 at SP+16, restored at the end on
            // every path, because RA is reassigned before each call and S0 is reused as the block
            // base.
            var t0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // With no pending record, only the frame is saved and restored.
            if (c.A2 != 0u)
            {
                c.V0 = mem.ReadU32(c.A2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 4u, c.V0);
                c.V1 = mem.ReadU32(c.A2 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8u, c.V1);
                // Status written to record +8 is -1 when field +4 is nonzero; otherwise it is 1
                // when the incoming A0 is nonzero and -2 when A0 is zero. Example: [+4] = 0 and A0
                // = 5 gives 1.
                if (c.V0 != 0u)
                {
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 4294967294u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 != 0u)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }

                mem.WriteU32(c.A2 + 8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 8u, c.V0);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var t1 = c.V0;
                // S0 is the block base; its +20 word is the pending-record pointer, so zeroing it
                // detaches the record before the callback runs, while A2 still holds the record
                // address for the loads that follow.
                c.S0 = c.V0 - 572u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -572, c.S0, t1);
                mem.WriteU32(c.S0 + 20u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20u, 0u);
                c.V0 = mem.ReadU32(c.A2 + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 40u, c.V0);
                // Field +40 holds the callback address; when it is zero no callback runs, but the
                // next-command check below still happens.
                if (c.V0 != 0u)
                {
                    // Block word +16 counts callbacks in progress; it is raised around the call so
                    // that any completion reached from inside the callback sees a nonzero count.
                    c.V0 = mem.ReadU32(c.S0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                    var t2 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t2);
                    mem.WriteU32(c.S0 + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                    // Callback arguments are A0 = record +0, A1 = the status just stored at +8,
                    // and A2 = record +20; A2 is loaded last because it is the base register for
                    // the other loads.
                    c.A0 = mem.ReadU32(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2, c.A0);
                    c.V0 = mem.ReadU32(c.A2 + 40u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 40u, c.V0);
                    c.A1 = mem.ReadU32(c.A2 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 8u, c.A1);
                    c.A2 = mem.ReadU32(c.A2 + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 20u, c.A2);
                    // RA is set to the return address the MIPS code would use, then
                    // Dispatcher.Call runs the routine at the address held in V0.
                    c.RA = 2148456952u;
                    Dispatcher.Call(c, m, c.V0);
                    // The counter is re-read from memory because the callback may have changed it.
                    c.V0 = mem.ReadU32(c.S0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                    var t3 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t3);
                    mem.WriteU32(c.S0 + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                }

                // The next command starts, through iFILE_ExecCommand with A0 = 0, only when the
                // counter is zero. A completion raised inside a callback sees a count of 1 or more
                // and skips this step, which leaves it to the outer level.
                c.V0 = mem.ReadU32(c.S0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                if (c.V0 == 0u)
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2148456992u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iFILE_ExecCommand(c, m);
                }
            }

            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var t4 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t4);
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1922)]
        public static void func_800EDA30(CpuContext c, IMemory m)
        {
            var __staticHook = __HookSlots[1922];
            if (__staticHook != null) { __staticHook(c, m); return; }
            func_800EDA30_Orig(c, m);
        }

        /// <summary>
        /// With no hook in slot 1922 this routine returns at once and changes no register or
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800EDA30_Orig(CpuContext c, IMemory m)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1923)]
        public static void reserveop(CpuContext c, IMemory m)
        {
            var __staticHook = __HookSlots[1923];
            if (__staticHook != null) { __staticHook(c, m); return; }
            reserveop_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void reserveop_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = ((PSMemory)m);
            // T5 keeps the caller's SR so that it can be written back after the scan, on both the
            // found and not-found paths.
            c.T5 = c.SR;

            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);

            // The mask 0xFFFFFBFE clears SR bits 0 and 10. Bit 0 is the R3000 current interrupt
            // enable, so the scan and the claim run with interrupts off.
            c.At = 4294966270u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);

            {
                var t0 = c.T5;
                var t1 = c.At;
                c.T0 = t0 & t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 13, 1, c.T0, t0, t1);
            }

            c.SR = c.T0;

            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Word 0 of the block is the entry count; the scan runs only when that count is
            // greater than zero as a signed value.
            c.V0 = mem.ReadU32(c.V1 - 572u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 572u, c.V0);

            // A2 is the entry index; after the scan, its value decides the result.
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);

            if ((int)c.V0 > 0)
            {
                c.T1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(9, 3, c.T1);

                {
                    var t1 = c.T1;
                    c.T0 = t1 - 572u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 9, -572, c.T0, t1);
                }

                // Loop constants: T2 = 0xFF0FFFFF clears the state field in bits 20-23, T3 =
                // 0x00100000 sets that field to 1, A3 = 0x000FFFFF masks a 20-bit serial, and T4 =
                // 0xFFF00000 keeps bits 20-31.
                c.T2 = 4279173120u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                {
                    var t2 = c.T2;
                    c.T2 = c.T2 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 65535, c.T2, t2);
                }

                c.T3 = 1048576u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);

                c.A3 = 983040u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                {
                    var t2 = c.A3;
                    c.A3 = c.A3 | 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 65535, c.A3, t2);
                }

                c.T4 = 4293918720u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);

                // A1 is the byte offset of the current entry and is advanced by 48 for each index.
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);

                while (true)
                {
                    // Poll runs at the top of each iteration, before the entry is read.
                    Poll(c, m);

                    // The table pointer is re-read from block +24 on every step rather than
                    // cached.
                    c.V0 = mem.ReadU32(c.T0 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 24u, c.V0);

                    {
                        var a1 = c.A1;
                        var v = c.V0;
                        c.A0 = a1 + v;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 5, 2, c.A0, a1, v);
                    }

                    c.V1 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);

                    {
                        var t3 = c.V1;
                        // The state field is bits 20-23 of the entry's first word, and zero marks
                        // a free entry. Example: 0x12045678 >> 20 = 0x120, & 15 = 0, so that entry
                        // is free.
                        c.V0 = t3 >> 20;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 20, c.V0, t3);
                    }

                    {
                        var t2 = c.V0;
                        c.V0 = c.V0 & 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, t2);
                    }

                    // A nonzero state means the entry is taken, so control goes to the index
                    // advance below.
                    if (c.V0 != 0u)
                    {
                        var t3 = c.V1;
                        var t2 = c.T2;
                        c.V0 = t3 & t2;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 10, c.V0, t3, t2);
                    }
                    else
                    {
                        {
                            // Claiming sets the state field to 1; with the example word,
                            // 0x12045678 & 0xFF0FFFFF | 0x00100000 = 0x12145678.
                            var t3 = c.V1;
                            var t2 = c.T2;
                            c.V0 = t3 & t2;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 10, c.V0, t3, t2);
                        }

                        {
                            var t2 = c.V0;
                            var t0 = c.T3;
                            c.V0 = t2 | t0;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 11, c.V0, t2, t0);
                        }

                        mem.WriteU32(c.A0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);

                        c.V0 = mem.ReadU32(c.T0 + 24u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 24u, c.V0);

                        {
                            var a1 = c.A1;
                            var v = c.V0;
                            c.V0 = a1 + v;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, a1, v);
                        }

                        // The entry's index is stored as the byte at offset 3, so only the low 8
                        // bits of A2 are kept.
                        mem.WriteU8(c.V0 + 3u, (byte)c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3u, c.A2);

                        c.A0 = mem.ReadU32(c.T0 + 24u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 24u, c.A0);

                        // GP+5876 holds a serial counter that carries over between calls. Its low
                        // 20 bits replace bits 0-19 of the entry, while bits 20-31 of the entry
                        // are kept.
                        c.V1 = mem.ReadU32(c.GP + 5876u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5876u, c.V1);

                        {
                            var a1 = c.A1;
                            var a0 = c.A0;
                            c.A0 = a1 + a0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 5, 4, c.A0, a1, a0);
                        }

                        {
                            var t3 = c.V1;
                            var a3 = c.A3;
                            c.A1 = t3 & a3;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 3, 7, c.A1, t3, a3);
                        }

                        c.V0 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);

                        {
                            var rs = c.V1;
                            c.V1 = rs + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, rs);
                        }

                        // The counter is stored incremented and goes back to 0 once it passes
                        // 0xFFFFF. Example: an old value of 0xFFFFF is written into the entry,
                        // becomes 0x100000, compares greater than 0xFFFFF, and the stored counter
                        // is reset to 0.
                        mem.WriteU32(c.GP + 5876u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5876u, c.V1);

                        {
                            var t3 = c.A3;
                            var v1 = c.V1;
                            c.V1 = ((int)t3 < (int)v1) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 7, 3, c.V1, t3, v1);
                        }

                        {
                            var t2 = c.V0;
                            var t4 = c.T4;
                            c.V0 = t2 & t4;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 12, c.V0, t2, t4);
                        }

                        {
                            var v = c.V0;
                            var a1 = c.A1;
                            c.V0 = v | a1;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, v, a1);
                        }

                        if (c.V1 == 0u)
                        {
                            mem.WriteU32(c.A0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                        }
                        else
                        {
                            mem.WriteU32(c.A0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                            mem.WriteU32(c.GP + 5876u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5876u, 0u);
                        }
                        // A claim ends the scan with A2 at the claimed index, which is below the
                        // count.
                        break;
                    }

                    // The count is re-read on each step, so the loop bound follows any change to
                    // block word 0 during the scan.
                    c.V0 = mem.ReadU32(c.T1 - 572u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 - 572u, c.V0);

                    {
                        var rs = c.A2;
                        c.A2 = rs + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, rs);
                    }

                    {
                        var a2 = c.A2;
                        var v0 = c.V0;
                        c.V0 = ((int)a2 < (int)v0) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, a2, v0);
                    }

                    {
                        var rs = c.A1;
                        c.A1 = rs + 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 48, c.A1, rs);
                    }

                    // The loop exits once the next index reaches the count, which leaves A2 equal
                    // to the count as the not-found marker.
                    if (c.V0 == 0u) break;
                }
            }

            // SR is restored before the result is computed.
            c.SR = c.T5;

            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU32(c.V0 - 572u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 572u, c.V1);

            // If A2 equals the count, nothing was claimed; this includes an empty table, where the
            // count is 0 and A2 is 0. In that case V0 = 0 is returned. A0 holds the block base on
            // both paths.
            if (c.A2 == c.V1)
            {
                var a2 = c.V0;
                c.A0 = a2 - 572u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -572, c.A0, a2);
            }
            else
            {
                {
                    var a2 = c.V0;
                    c.A0 = a2 - 572u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -572, c.A0, a2);
                }

                {
                    // The entry address is table + A2 * 48, computed as (A2 * 2 + A2) << 4.
                    // Example: index 2 gives 6 << 4 = 96 bytes into the table.
                    var a2 = c.A2;
                    c.V0 = a2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, a2);
                }

                {
                    var v0 = c.V0;
                    var a2 = c.A2;
                    c.V0 = v0 + a2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0, a2);
                }

                c.V1 = mem.ReadU32(c.A0 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 24u, c.V1);

                {
                    var v0 = c.V0;
                    c.V0 = v0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0);
                }

                {
                    var v1 = c.V1;
                    var v0 = c.V0;
                    c.V0 = v1 + v0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, v1, v0);
                }

                return;
            }

            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// A delegate in hook slot 1924 replaces this routine when the slot is filled; otherwise
        /// func_800EDB54_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1924)]
        public static void func_800EDB54(CpuContext c, IMemory m)
        {
            var __staticHook = __HookSlots[1924];
            if (__staticHook != null) { __staticHook(c, m); return; }
            func_800EDB54_Orig(c, m);
        }
    }
}
