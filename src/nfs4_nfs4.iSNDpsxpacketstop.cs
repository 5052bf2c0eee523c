/*
 * Runs recompiled sound-system routines against emulated memory, with MIPS registers held in a
 * CpuContext. Each public entry point first checks a numbered hook slot and runs the hook there
 * instead of the _Orig body when one is set. The packet-stop body marks one entry of a pointer
 * table as stopped and counts the records in a 44-byte-stride array whose flag byte at +0xFF has
 * its top bit clear. It resets two words when that count is zero, then calls iSNDpacketsetirq with
 * A0 holding the count while two SR interrupt bits are cleared. The add and remove bodies share a
 * signed byte count at 0x80148BDD and a word list starting at 0x80148C00: add appends at the end,
 * and remove deletes the first match by shifting later entries down. While Pgxp.CpuTracking is on,
 * each register or memory change is mirrored to PgxpCpu by MIPS register number, and the _t locals
 * pass it the operand values from before the overwrite.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A non-null delegate in __HookSlots[2385] replaces the whole routine and the _Orig body
        /// is skipped. NoInlining keeps this entry point a separate method so it is not folded into
        /// its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2385)]
        public static void iSNDpsxpacketstop(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[2385];
            if (__hook != null) { __hook(c, m); return; }
            iSNDpsxpacketstop_Orig(c, m);
        }

        /// <summary>
        /// Expects A0 to point at a record whose byte at +0x27 is a signed index into a pointer
        /// table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpsxpacketstop_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // Set up stack frame
            uint _funcEntrySP = c.SP;
            // Reserves 24 bytes so RA and S0 can be saved at +20 and +16, because the later call
            // overwrites RA and S0 is reused to hold SR.
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _funcEntrySP);
            // a1 = 0
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // v1 = 0x80150000
            c.V1 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // v0 = mem[a0 + 39]
            c.V0 = mem.ReadU8(c.A0 + 0x27);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _tV0_straddle4 = c.V1;
            // a3 = v1 - 29612
            c.A3 = (c.V1 - 0x73AC);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, -29612, c.A3, _tV0_straddle4);
            uint _tV0_straddle5 = c.V0;
            // v0 = v0 << 24
            c.V0 = (c.V0 << 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _tV0_straddle5);
            uint _tV0_straddle6 = c.V0;
            // v0 = v0 >> 22
            c.V0 = (uint)((int)c.V0 >> 22);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 22, c.V0, _tV0_straddle6);
            uint _tV0_straddle7 = c.V0; uint _tA3_straddle8 = c.A3;
            // v0 = v0 + a3
            c.V0 = (c.V0 + c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, _tV0_straddle7, _tA3_straddle8);
            // v1 = mem[v0 + 1272]
            c.V1 = mem.ReadU32(c.V0 + 0x4F8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x4F8, c.V1);
            // v0 = 4294967295
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // mem[v1 + 66] = v0.u8
            mem.WriteU8(c.V1 + 0x42, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x42, c.V0);
            // mem[a0 + 39] = v0.u8
            mem.WriteU8(c.A0 + 0x27, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x27, c.V0);
            // v0 = 0x80150000
            c.V0 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // v0 = mem[v0 - 29779]
            c.V0 = (mem.ReadU8(c.V0 - 0x7453));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // With a count of zero the scan is skipped and A0 stays 0, which leads to the reset
            // branch further down.
            if (c.V0 == 0)
            {
                // a0 = a1
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            }
            else
            {
                // a0 = a1
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                // a2 = v0
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                // v1 = a3
                c.V1 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                // Runs at least once because the count is nonzero. A1 counts the records visited
                // and A0 counts those whose flag byte at +0xFF is below 0x80. For example, a count
                // of 3 with flags 0x05, 0xFF, 0x00 ends with A0 = 2.
                while (true)
                {
                    // Polling on each pass lets pending interrupts be serviced while the scan
                    // runs.
                    Interrupts.Poll(c, m);
                    // v0 = mem[v1 + 255]
                    c.V0 = mem.ReadU8(c.V1 + 0xFF);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint _tV0_straddle9 = c.V0;
                    // v0 = v0 << 24
                    c.V0 = (c.V0 << 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _tV0_straddle9);
                    // After the shift, the sign bit is bit 7 of the flag byte, so only flags
                    // 0x00–0x7F are counted.
                    if ((int)c.V0 >= 0)
                    {
                        uint _tA0_straddle10 = c.A0;
                        c.A0 = c.A0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _tA0_straddle10);
                    }
                    uint _tA1_straddle10 = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _tA1_straddle10);
                    uint _tA1_straddle11 = c.A1; uint _tA2_straddle12 = c.A2;
                    // loop while a1 < a2
                    c.V0 = ((int)c.A1 < (int)c.A2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, _tA1_straddle11, _tA2_straddle12);
                    if (c.V0 == 0)
                        break;
                    uint _tV1_straddle12 = c.V1;
                    c.V1 = c.V1 + 44u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 44, c.V1, _tV1_straddle12);
                }
                uint _tV1_straddle13 = c.V1;
                // One more stride step after the loop exits; V1 is reassigned below before it is
                // read again.
                c.V1 = c.V1 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 44, c.V1, _tV1_straddle13);
            }
            // When at least one record was counted, this path only reloads V1 and leaves memory
            // untouched.
            if (c.A0 != 0)
            {
                // v1 = 0x80150000
                c.V1 = 0x80150000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                // v1 = 0x80150000
                c.V1 = 0x80150000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint _tV1_straddle13b = c.V1;
                // v1 = v1 - 29612
                c.V1 = (c.V1 - 0x73AC);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -29612, c.V1, _tV1_straddle13b);
                // v0 = 0x80100000
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _tV0_straddle13c = c.V0;
                // v0 = v0 + 16984
                c.V0 = (c.V0 + 0x4258);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16984, c.V0, _tV0_straddle13c);
                // mem[v1 + 1824] = 0
                mem.WriteU32(c.V1 + 0x720, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0x720, 0u);
                // mem[v1 + 1832] = v0
                mem.WriteU32(c.V1 + 0x728, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x728, c.V0);
            }
            // S0 keeps the original SR so it can be put back once the call returns.
            c.S0 = c.SR;
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            c.At = 0xFFFFFBFE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            uint _tS0_straddle14 = c.S0; uint _tAt_straddle15 = c.At;
            // The mask 0xFFFFFBFE clears SR bit 0 (current interrupt enable) and bit 10 (an
            // interrupt mask bit), so interrupts stay off during iSNDpacketsetirq.
            c.T0 = (c.S0 & c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 16, 1, c.T0, _tS0_straddle14, _tAt_straddle15);
            c.SR = c.T0;
            // RA is set to the return address the original call instruction would have produced.
            c.RA = 0x80105124;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDpacketsetirq(c, m);
            // Restores SR from S0, which brings back the interrupt state from before the call.
            c.SR = c.S0;
            // Restores RA and S0 from the frame before releasing the 24 bytes.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint _tSP_straddle16 = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _tSP_straddle16);
            return;
        }

        /// <summary>
        /// A non-null delegate in __HookSlots[2386] replaces the whole routine and the _Orig body
        /// is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2386)]
        public static void iSNDserveraddclient(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[2386];
            if (__hook != null) { __hook(c, m); return; }
            iSNDserveraddclient_Orig(c, m);
        }

        /// <summary>
        /// Appends the word in A0 to the client list. It uses no stack frame and makes no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDserveraddclient_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // v0 = 0x80150000
            c.V0 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _tV0_straddle18 = c.V0;
            // v0 = v0 - 29796
            c.V0 = (c.V0 - 0x7464);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29796, c.V0, _tV0_straddle18);
            // v1 = mem.s8[v0 + 65]
            c.V1 = (uint)(sbyte)(mem.ReadU8(c.V0 + 0x41));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint _tV1_straddle19 = c.V1;
            c.V1 = (c.V1 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _tV1_straddle19);
            uint _tV1_straddle20 = c.V1; uint _tV0_straddle21 = c.V0;
            // v1 = v1 + v0
            c.V1 = (c.V1 + c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tV1_straddle20, _tV0_straddle21);
            // mem[v1 + 100] = a0
            mem.WriteU32(c.V1 + 0x64, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 0x64, c.A0);
            // v1 = mem[v0 + 65]
            c.V1 = (mem.ReadU8(c.V0 + 0x41));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint _tV1_straddle22 = c.V1;
            // v1 = v1 + 1
            c.V1 = (c.V1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, _tV1_straddle22);
            // mem[v0 + 65] = v1.u8
            mem.WriteU8(c.V0 + 0x41, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x41, c.V1);
        }

        /// <summary>
        /// A non-null delegate in __HookSlots[2387] replaces the whole routine and the _Orig body
        /// is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2387)]
        public static void iSNDserverremoveclient(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[2387];
            if (__hook != null) { __hook(c, m); return; }
            iSNDserverremoveclient_Orig(c, m);
        }

        /// <summary>
        /// Removes the first list entry equal to A0 and shifts the later entries down by one slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDserverremoveclient_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // A2 keeps the value to match because A0 is reused as the loop index.
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.V0 = 0x80150000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _tV0_straddle24 = c.V0;
            c.V1 = (c.V0 - 0x7464);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -29796, c.V1, _tV0_straddle24);
            c.V0 = (uint)(sbyte)(mem.ReadU8(c.V1 + 0x41));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // For a count of zero or below, returns with A0 = 0 and leaves the list unchanged.
            if ((int)c.V0 <= 0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                return;
            }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            uint _tA0_straddle28 = c.A0;
            c.V0 = (c.A0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _tA0_straddle28);
            // Linear search: on entry to each pass V0 holds index*4 and A1 holds the base
            // 0x80148B9C.
            while (true)
            {
                Interrupts.Poll(c, m);
                uint _tV0_straddle30 = c.V0; uint _tA1_straddle31 = c.A1;
                c.V0 = (c.V0 + c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _tV0_straddle30, _tA1_straddle31);
                c.V0 = mem.ReadU32(c.V0 + 0x64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x64, c.V0);
                // On the first match the count is decremented before compacting, and the routine
                // returns afterwards, so any later duplicates remain.
                if (c.V0 == c.A2)
                {
                    c.V0 = (mem.ReadU8(c.A1 + 0x41));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint _tV0_straddle38 = c.V0;
                    c.V0 = (c.V0 - 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _tV0_straddle38);
                    mem.WriteU8(c.A1 + 0x41, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x41, c.V0);
                    uint _tV0_straddle40 = c.V0;
                    c.V0 = (c.V0 << 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, _tV0_straddle40);
                    uint _tV0_straddle41 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, _tV0_straddle41);
                    uint _tA0_straddle42 = c.A0; uint _tV0_straddle43 = c.V0;
                    // When the matched index is not below the new count (it was the last entry),
                    // nothing needs shifting.
                    c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, _tA0_straddle42, _tV0_straddle43);
                    if (c.V0 == 0)
                    {
                        uint _tA0_straddle46 = c.A0;
                        c.V1 = (c.A0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, _tA0_straddle46);
                        return;
                    }
                    uint _tA0_straddle47 = c.A0;
                    c.V1 = (c.A0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, _tA0_straddle47);
                    // Each pass copies slot i+1 into slot i. For example, count 4 with a match at
                    // index 1 gives a new count of 3, copies [2]→[1] and [3]→[2], then stops at A0
                    // = 3; slot 3 keeps its old value.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        uint _tA0_straddle50 = c.A0;
                        c.A0 = c.A0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _tA0_straddle50);
                        uint _tA0_straddle51 = c.A0;
                        c.V0 = (c.A0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _tA0_straddle51);
                        uint _tV0_straddle52 = c.V0; uint _tA1_straddle53 = c.A1;
                        c.V0 = (c.V0 + c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _tV0_straddle52, _tA1_straddle53);
                        c.V0 = mem.ReadU32(c.V0 + 0x64);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x64, c.V0);
                        uint _tV1_straddle54 = c.V1; uint _tA1_straddle55 = c.A1;
                        c.V1 = (c.V1 + c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _tV1_straddle54, _tA1_straddle55);
                        mem.WriteU32(c.V1 + 0x64, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x64, c.V0);
                        // The count is re-read signed on every pass to bound the shift.
                        c.V0 = (uint)(sbyte)(mem.ReadU8(c.A1 + 0x41));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint _tA0_straddle56 = c.A0; uint _tV0_straddle57 = c.V0;
                        c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, _tA0_straddle56, _tV0_straddle57);
                        if (c.V0 == 0)
                            break;
                        uint _tA0_straddle58 = c.A0;
                        c.V1 = (c.A0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, _tA0_straddle58);
                    }
                    uint _tA0_straddle59 = c.A0;
                    c.V1 = (c.A0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, _tA0_straddle59);
                    return;
                }
                // No match: advance the index and re-check it against the current count, returning
                // with the list unchanged once every entry has been compared.
                c.V0 = (uint)(sbyte)(mem.ReadU8(c.A1 + 0x41));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _tA0_straddle36 = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _tA0_straddle36);
                uint _tA0_straddle37 = c.A0; uint _tV0_straddle39 = c.V0;
                c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, _tA0_straddle37, _tV0_straddle39);
                // The next index*4 is placed in V0 before the exit test, so the loop top can use
                // it directly.
                bool _more = c.V0 != 0;
                uint _tA0_straddle49 = c.A0;
                c.V0 = (c.A0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, _tA0_straddle49);
                if (!_more)
                    return;
            }
        }

        /// <summary>
        /// A non-null delegate in __HookSlots[2388] replaces the routine; otherwise
        /// SNDSYS_service_Orig runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2388)]
        public static void SNDSYS_service(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[2388];
            if (__hook != null) { __hook(c, m); return; }
            SNDSYS_service_Orig(c, m);
        }

    }
}
