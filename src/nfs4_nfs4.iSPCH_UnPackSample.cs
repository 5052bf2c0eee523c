/*
 * Unpacks one entry of a sample table into an output block. A0 points at the table, A1 is the
 * entry index and A2 is the output block. The block is first passed to iSPCH_InitSample; if the
 * index is in range, the block then receives the entry's extra bytes, a start value and a length,
 * and V0 returns 1, otherwise V0 returns 0. Entries are fixed-size records that begin 8 bytes into
 * the table, and a record with bit 7 of its first byte set takes its position from another record
 * named by its second byte. The public entry point either runs a hook registered in __HookSlots or
 * falls through to the _Orig body, which works directly on emulated registers and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatcher for slot 2571: if a hook delegate is installed it runs instead of the body
        /// and nothing else happens, so the hook alone decides V0 and the output block; otherwise
        /// iSPCH_UnPackSample_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2571)]
        public static void iSPCH_UnPackSample(CpuContext c, IMemory m) { var slot = __HookSlots[2571]; if (slot != null) { slot(c, m); return; } iSPCH_UnPackSample_Orig(c, m); }

        /// <summary>
        /// Output layout written on success: +0 length (end minus start), +4 start value, +8 the
        /// per-record byte count n as a 32-bit word, and +12 onward n bytes copied from the record.
        /// Callee-saved S0–S5 and RA are restored from the stack frame before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_UnPackSample_Orig(CpuContext c, IMemory m)
        {
            // The memory accesses below go through the concrete PSMemory type; the C# cast throws
            // if m is a different IMemory implementation.
            PSMemory memory = (PSMemory)m;
            uint prev;
            // Reserves a 48-byte frame; S0–S5 are saved at offsets 16 to 36 and RA at 40, and the
            // same slots are read back at the end.
            c.SP -= 48;
            // Each Pgxp line repeats the preceding register or memory operation for the Pgxp
            // tracker, and only when CpuTracking is on.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -48, c.SP, c.SP + 48);
            memory.WriteU32(c.SP + 32, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32, c.S4);
            // From here on, S4 holds the table pointer, S3 the entry index and S5 the output
            // block.
            c.S4 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
            memory.WriteU32(c.SP + 28, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 5, c.S3);
            memory.WriteU32(c.SP + 36, c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 36, c.S5);
            c.S5 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 6, c.S5);
            memory.WriteU32(c.SP + 20, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 is the return value and stays 0 unless the success path is reached; S2 serves as
            // the "end found" flag of the scan further down.
            c.S1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
            memory.WriteU32(c.SP + 24, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 17, c.S2);
            // The output block goes to iSPCH_InitSample in A0, before any field of it is written
            // here.
            c.A0 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 21, c.A0);
            memory.WriteU32(c.SP + 40, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40, c.RA);
            memory.WriteU32(c.SP + 16, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // RA is set to the guest return address, as the original call instruction would set
            // it, before control passes to iSPCH_InitSample.
            c.RA = 0x8010c26cU;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x8010c26cU);
            iSPCH_InitSample(c, m);
            // The byte at table+3 is the entry count; the index is compared with it as a signed
            // int, and an index equal to or above the count returns 0 without writing the block.
            c.V0 = memory.ReadU8(c.S4 + 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            prev = c.V0;
            c.V0 = Convert.ToUInt32((int)(c.S3) < (int)(prev));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 2, c.V0, c.S3, prev);
            if (c.V0 == 0)
            {
                // Out-of-range path: only S0 is set, and V0 later takes S1, which is 0.
                c.S0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 17, c.S0);
            }
            else
            {
                c.S0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 17, c.S0);
                // n is the low nibble of table+2 (0..15), and each record is n+2 bytes long: two
                // position bytes followed by n extra bytes. For example, n = 3 gives a 5-byte
                // stride.
                c.V0 = memory.ReadU8(c.S4 + 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                c.A1 = c.V0 & 15;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 2, 15, c.A1, c.V0);
                c.A3 = ((uint)(c.A1) + 2U);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 5, 2, c.A3, c.A1);
                // Only the low 32 bits of index × stride (LO) are used as the record offset; HI is
                // not read again.
                long _mult1 = (long)(int)(c.S3) * (long)(int)(c.A3);
                c.LO = ((uint)(_mult1 >> 0));
                c.HI = ((uint)(_mult1 >> 32));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(19, 7, c.HI, c.LO, c.S3, c.A3, true);
                c.A2 = ((uint)(c.S4) + 8U);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 20, 8, c.A2, c.S4);
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.V0 = Convert.ToUInt32((int)(c.S1) < (int)(c.A1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 5, c.V0, c.S1, c.A1);
                // n is stored at output+8 before the copy, so it is written even when n is 0.
                memory.WriteU32(c.S5 + 8, c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.S5 + 8, c.A1);
                c.T1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
                // With n = 0 no bytes are copied, and A2 simply points at the record at
                // table+8+index×stride.
                if (c.V0 == 0)
                {
                    prev = c.A2;
                    c.A2 = ((uint)(c.A2) + (uint)(c.T1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 9, c.A2, prev, c.T1);
                }
                else
                {
                    prev = c.A2;
                    c.A2 = ((uint)(c.A2) + (uint)(c.T1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 9, c.A2, prev, c.T1);
                    c.V1 = ((uint)(c.S5) + (uint)(c.A0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 21, 4, c.V1, c.S5, c.A0);
                    // Copies record bytes 2..n+1 to output+12 onward. For example, n = 3 and index
                    // 2 put the record at table+18, so table+20..22 go to output+12..14. The loop
                    // body runs at least once, which is why the n > 0 check above must come first.
                    do
                    {
                        // Polled on every pass so the runtime can handle interrupts during the
                        // loop.
                        Interrupts.Poll(c, m);
                        c.V0 = ((uint)(c.A0) + (uint)(c.A2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 6, c.V0, c.A0, c.A2);
                        c.V0 = memory.ReadU8(c.V0 + 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        prev = c.A0;
                        c.A0 = ((uint)(c.A0) + 1U);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                        memory.WriteU8(c.V1 + 12, unchecked((byte)(c.V0)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 12, c.V0);
                        c.V0 = Convert.ToUInt32((int)(c.A0) < (int)(c.A1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 5, c.V0, c.A0, c.A1);
                        if (c.V0 == 0) break;
                        c.V1 = ((uint)(c.S5) + (uint)(c.A0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 21, 4, c.V1, c.S5, c.A0);
                    } while (true);
                    c.V1 = ((uint)(c.S5) + (uint)(c.A0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 21, 4, c.V1, c.S5, c.A0);
                }
                // Bit 7 of the record's first byte marks it as a reference to another record.
                c.V0 = memory.ReadU8(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                prev = c.V0;
                c.V0 = c.V0 & 128;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 128, c.V0, prev);
                if (c.V0 == 0)
                {
                    // A0 points at the record right after the current one, where the scan for the
                    // end value starts.
                    c.A0 = ((uint)(c.A2) + (uint)(c.A3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 6, 7, c.A0, c.A2, c.A3);
                }
                else
                {
                    c.A0 = ((uint)(c.A2) + (uint)(c.A3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 6, 7, c.A0, c.A2, c.A3);
                    // Reference case: byte 1 gives a new index, and the position is taken from
                    // that record instead. Only one level is followed, because the new record's
                    // own bit 7 is not checked here. A0 and the scan start are recomputed from the
                    // new index.
                    c.S3 = memory.ReadU8(c.A2 + 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(19);
                    long _mult = (long)(int)(c.S3) * (long)(int)(c.A3);
                    c.LO = ((uint)(_mult >> 0));
                    c.HI = ((uint)(_mult >> 32));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(19, 7, c.HI, c.LO, c.S3, c.A3, true);
                    c.A2 = ((uint)(c.S4) + 8U);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 20, 8, c.A2, c.S4);
                    c.T1 = c.LO;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
                    prev = c.A2;
                    c.A2 = ((uint)(c.A2) + (uint)(c.T1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 9, c.A2, prev, c.T1);
                    c.A0 = ((uint)(c.A2) + (uint)(c.A3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 6, 7, c.A0, c.A2, c.A3);
                }
                // A1 is the index of the record at A0 and is compared against the entry count
                // during the scan.
                c.A1 = ((uint)(c.S3) + 1U);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 19, 1, c.A1, c.S3);
                // Start value = the record's first two bytes read big-endian, then shifted left 8.
                // For example, bytes 0x12 0x34 give 0x1234, which becomes 0x123400.
                c.V0 = memory.ReadU8(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                c.V1 = memory.ReadU8(c.A2 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                prev = c.V0;
                c.V0 = c.V0 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                c.A2 = ((uint)(c.V0) + (uint)(c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 2, 3, c.A2, c.V0, c.V1);
                prev = c.A2;
                c.A2 = c.A2 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 8, c.A2, prev);
                // S2 is the end-found flag; the scan below runs only while it is 0.
                if (c.S2 != 0)
                {
                    memory.WriteU32(c.S5 + 4, c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.S5 + 4, c.A2);
                }
                else
                {
                    memory.WriteU32(c.S5 + 4, c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.S5 + 4, c.A2);
                    // The count is re-read into T0 for the scan bounds, and V0 says whether a
                    // record remains at A1.
                    c.T0 = memory.ReadU8(c.S4 + 3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                    c.V0 = Convert.ToUInt32((int)(c.A1) < (int)(c.T0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 8, c.V0, c.A1, c.T0);
                    do
                    {
                        Interrupts.Poll(c, m);
                        // Running past the last record makes the end value the halfword at table+4
                        // shifted left 8, and sets the flag.
                        if (c.V0 == 0)
                        {
                            c.V0 = memory.ReadU16(c.S4 + 4);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S4 + 4, c.V0);
                            c.S2 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, 1);
                            c.S0 = c.V0 << 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 8, c.S0, c.V0);
                        }
                        else
                        {
                            c.V0 = memory.ReadU8(c.A0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            prev = c.V0;
                            c.V0 = c.V0 & 128;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 128, c.V0, prev);
                            // Reference records are skipped: A0 advances by one stride and A1 by
                            // one, and the loop repeats.
                            if (c.V0 != 0)
                            {
                                prev = c.A0;
                                c.A0 = ((uint)(c.A0) + (uint)(c.A3));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 7, c.A0, prev, c.A3);
                                prev = c.A1;
                                c.A1 = ((uint)(c.A1) + 1U);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 1, c.A1, prev);
                            }
                            else
                            {
                                // The first non-reference record ends the scan, and its first two
                                // bytes give the end value in the same big-endian, shift-by-8 form
                                // as the start.
                                c.S2 = 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, 1);
                                c.V0 = memory.ReadU8(c.A0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                c.V1 = memory.ReadU8(c.A0 + 1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                                prev = c.V0;
                                c.V0 = c.V0 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                                c.S0 = ((uint)(c.V0) + (uint)(c.V1));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 3, c.S0, c.V0, c.V1);
                                prev = c.S0;
                                c.S0 = c.S0 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 8, c.S0, prev);
                            }
                        }
                        // Exits once an end value has been set; otherwise it re-checks the bound
                        // and continues.
                        if (c.S2 != 0) break;
                        c.V0 = Convert.ToUInt32((int)(c.A1) < (int)(c.T0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 8, c.V0, c.A1, c.T0);
                    } while (true);
                    c.V0 = Convert.ToUInt32((int)(c.A1) < (int)(c.T0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 8, c.V0, c.A1, c.T0);
                }
                // Length = end − start. For example, an end of 0x128000 (bytes 0x12 0x80) minus a
                // start of 0x123400 gives 0x4C00, stored at output+0 with 32-bit wraparound.
                c.V0 = ((uint)(c.S0) - (uint)(c.A2));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 16, 6, c.V0, c.S0, c.A2);
                memory.WriteU32(c.S5, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S5, c.V0);
                // Success: S1 becomes 1 and is returned in V0.
                c.S1 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, 1);
            }
            // V0 carries the result: 1 if the block was filled, 0 if the index was out of range.
            c.V0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0);
            // The saved RA and S5–S0 are reloaded from the same frame offsets they were stored at,
            // so the caller sees these registers unchanged.
            c.RA = memory.ReadU32(c.SP + 40);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S5 = memory.ReadU32(c.SP + 36);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = memory.ReadU32(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = memory.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = memory.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = memory.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = memory.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // Releases the 48-byte frame, returning SP to its value on entry.
            c.SP = ((uint)(c.SP) + 48U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 48, c.SP, c.SP - 48);
        }

        /// <summary>
        /// Dispatcher for slot 2572, following the same pattern: an installed hook replaces
        /// iSNDplatformresolve_Orig entirely, and without one the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2572)]
        public static void iSNDplatformresolve(CpuContext c, IMemory m) { var slot = __HookSlots[2572]; if (slot != null) { slot(c, m); return; } iSNDplatformresolve_Orig(c, m); }
    }
}
