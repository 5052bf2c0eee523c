/*
 * Sound-stream routines that run on a CPU register context and a memory image, taking arguments in
 * A0 and returning results in V0. Each public entry point checks its slot in __HookSlots and runs
 * an installed hook in place of its _Orig body. The bodies share a table of 32-bit pointers at
 * 0x80140000 - 580. getstreamptr reads the table's first word. removerequest picks an entry by the
 * low byte of A0 and compacts that entry's array of 44-byte records. releasecallback picks an
 * entry by a byte reached through the word just before A0 and hands one of its fields to
 * STREAM_release. Each register or memory update in the _Orig bodies is followed by a PgxpCpu call
 * when Pgxp.CpuTracking is on, with registers named by their MIPS numbers (29 SP, 31 RA, 16 S0, 2
 * V0, 4 A0).
 */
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
        /// Hook dispatcher for slot 1811. An installed delegate fully replaces
        /// iSNDstreamdestroyall_Orig, so a hook that still wants the stock behaviour must call the
        /// _Orig method itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1811)]
        public static void iSNDstreamdestroyall(CpuContext c, IMemory m)
        {
            var hook0 = __HookSlots[1811];
            if (hook0 != null)
            {
                hook0(c, m);
                return;
            }
            iSNDstreamdestroyall_Orig(c, m);
        }

        /// <summary>
        /// Destroys stream slot 0 through SNDSTRM_destroy and returns 0 in V0. S0 and the caller's
        /// RA are preserved across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamdestroyall_Orig(CpuContext c, IMemory m)
        { 
            PSMemory memory = (PSMemory)m;
            // Opens a 24-byte stack frame. S0 is saved at +16 because it serves as the loop
            // counter, and RA is saved at +20 because the nested call overwrites it.
            uint temp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, temp);
            }
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            c.S0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 0, c.S0);
            }
            memory.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            // Trace: S0 starts at 0, so A0 = 0 and SNDSTRM_destroy runs. S0 then becomes 1, and
            // the signed test 1 > 0 breaks out. The body therefore runs exactly once.
            while (true) {
                // Gives pending interrupts a chance to run on every pass of the loop.
                Interrupts.Poll(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                // Loads the return address that the call instruction would have set. The caller's
                // own RA is already saved on the stack and is reloaded after the loop.
                c.RA = 0x800E9588;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                SNDSTRM_destroy(c, m);
                temp = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, 1, c.S0, temp);
                }
                if ((int)c.S0 > (int)0)
                {
                    break;
                }
                c.V0 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            // V0 is cleared after the loop as well, so the method returns 0 whatever
            // SNDSTRM_destroy left in V0.
            c.V0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
            // Restores RA and S0 from the same offsets they were saved at, then releases the frame
            // so SP matches its value on entry.
            c.RA = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            temp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, temp);
            }
            return;
        }

        /// <summary>
        /// Hook dispatcher for slot 1812. A non-null delegate runs instead of
        /// iSNDstreamgetstreamptr_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1812)]
        public static void iSNDstreamgetstreamptr(CpuContext c, IMemory m)
        {
            var hook0 = __HookSlots[1812];
            if (hook0 != null)
            {
                hook0(c, m);
                return;
            }
            iSNDstreamgetstreamptr_Orig(c, m);
        }

        /// <summary>
        /// Returns in V0 the first word of the pointer table when A0 is 0, and returns 0 for any
        /// other A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamgetstreamptr_Orig(CpuContext c, IMemory m)
        { 
            PSMemory memory = (PSMemory)m;
            // On the nonzero path, the upper-address load into V0 is overwritten by the V0 = 0
            // below. Only the A0 == 0 path reads memory.
            if (c.A0 != 0)
            {
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // Reads the word at 0x80140000 - 580, which is table entry 0, and returns straight
                // away.
                c.V0 = memory.ReadU32(c.V0 - 580);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 580, c.V0);
                }
                return;
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
            return;
        }

        /// <summary>
        /// Hook dispatcher for slot 1813. A non-null delegate runs instead of
        /// iSNDstreamremoverequest_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1813)]
        public static void iSNDstreamremoverequest(CpuContext c, IMemory m)
        {
            var hook0 = __HookSlots[1813];
            if (hook0 != null)
            {
                hook0(c, m);
                return;
            }
            iSNDstreamremoverequest_Orig(c, m);
        }

        /// <summary>
        /// Removes from one record array every 44-byte record whose word at +4 equals A0. It slides
        /// the kept records down in place, then adjusts two header bytes. The header is found
        /// through the table entry at index (A0 &amp; 255). The word at header+0 is the array base,
        /// the byte at +22 is the record count, and the byte at +23 is a record index that the
        /// method keeps pointing at the same record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamremoverequest_Orig(CpuContext c, IMemory m)
        { 
            PSMemory memory = (PSMemory)m;
            // Builds the table base and the entry address. For example, A0 = 0x0102 gives low byte
            // 2, shifted to 8, so the table base plus 8 is read.
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint temp = c.V0;
            c.V0 = c.V0 - 580;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -580, c.V0, temp);
            }
            temp = c.A0;
            c.V1 = c.A0 & 255;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 4, 255, c.V1, temp);
            }
            temp = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, temp);
            }
            temp = c.V1;
            c.V1 = temp + c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, temp, c.V0);
            }
            c.A1 = memory.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.V1, c.A1);
            }
            // T2 counts the records kept so far. It is also the index those records move to.
            c.T2 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(10, 0, c.T2);
            }
            c.V0 = memory.ReadU8(c.A1 + 22);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            temp = c.V0;
            // Shifting the count byte into the top eight bits makes the signed compare treat it as
            // a signed 8-bit value. A count of 0, or a byte of 128 to 255, skips the loop. The
            // header updates after the loop still run in that case.
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 24, c.V0, temp);
            }
            if ((int)c.V0 <= (int)0)
            {
                c.A3 = c.T2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 10, c.A3);
                }
            }
            else
            {
                // A3 is the source record index. T1 is the source byte offset and T0 is the
                // destination byte offset, all starting at 0. The offsets step by 44 while the
                // indices step by 1.
                c.A3 = c.T2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 10, c.A3);
                }
                c.T1 = c.T2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(9, 10, c.T1);
                }
                c.T0 = c.T2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(8, 10, c.T0);
                }
                while (true) {
                    Interrupts.Poll(c, m);
                    // The array base is reread from the header on every pass rather than kept in a
                    // register.
                    c.V0 = memory.ReadU32(c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A1, c.V0);
                    }
                    uint temp_r2 = c.V0;
                    uint temp_r9 = c.T1;
                    c.V1 = temp_r2 + temp_r9;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 2, 9, c.V1, temp_r2, temp_r9);
                    }
                    // Compares the record's word at +4 with the full 32-bit A0, not only the low
                    // byte used to choose the table entry. Matching records are skipped, which
                    // removes them.
                    c.V0 = memory.ReadU32(c.V1 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                    }
                    if (c.V0 != c.A0)
                    {
                        // The +23 byte is sign-extended from 8 bits before it is compared with the
                        // source index A3. If it names this record, it is rewritten to T2, the
                        // record's new position. This happens before T2 is incremented.
                        c.V0 = memory.ReadU8(c.A1 + 23);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        temp = c.V0;
                        c.V0 = c.V0 << 24;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 24, c.V0, temp);
                        }
                        temp = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 24, c.V0, temp);
                        }
                        if (c.V0 == c.A3)
                        {
                            memory.WriteU8(c.A1 + 23, (byte)c.T2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.A1 + 23, c.T2);
                            }
                        }
                        c.V0 = memory.ReadU32(c.A1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A1, c.V0);
                        }
                        uint temp_r3 = c.V1;
                        // A2 marks source + 32, the end of the two 16-byte blocks copied by the
                        // inner loop.
                        c.A2 = c.V1 + 32;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 3, 32, c.A2, temp_r3);
                        }
                        uint temp_r8 = c.T0;
                        uint temp_r2_1 = c.V0;
                        c.V0 = temp_r8 + temp_r2_1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 8, 2, c.V0, temp_r8, temp_r2_1);
                        }
                        // Copies four words per pass. V0 advances only when the loop continues, so
                        // after the second pass it still points 16 bytes into the destination. The
                        // extra +16 below corrects for that.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.T3 = memory.ReadU32(c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(11, c.V1, c.T3);
                            }
                            c.T4 = memory.ReadU32(c.V1 + 4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(12, c.V1 + 4, c.T4);
                            }
                            c.T5 = memory.ReadU32(c.V1 + 8);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(13, c.V1 + 8, c.T5);
                            }
                            c.T6 = memory.ReadU32(c.V1 + 12);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(14, c.V1 + 12, c.T6);
                            }
                            memory.WriteU32(c.V0, c.T3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(11, c.V0, c.T3);
                            }
                            memory.WriteU32(c.V0 + 4, c.T4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(12, c.V0 + 4, c.T4);
                            }
                            memory.WriteU32(c.V0 + 8, c.T5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(13, c.V0 + 8, c.T5);
                            }
                            memory.WriteU32(c.V0 + 12, c.T6);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(14, c.V0 + 12, c.T6);
                            }
                            temp = c.V1;
                            c.V1 = c.V1 + 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, 16, c.V1, temp);
                            }
                            if (c.V1 != c.A2)
                            {
                                temp = c.V0;
                                c.V0 = c.V0 + 16;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 16, c.V0, temp);
                                }
                            }
                            else break;
                        }
                        temp = c.V0;
                        c.V0 = c.V0 + 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 16, c.V0, temp);
                        }
                        // Copies the last 12 bytes, at offsets 32 to 43, which completes the
                        // 44-byte record. While nothing has been removed yet, T0 equals T1 and the
                        // record is copied onto itself.
                        c.T3 = memory.ReadU32(c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(11, c.V1, c.T3);
                        }
                        c.T4 = memory.ReadU32(c.V1 + 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(12, c.V1 + 4, c.T4);
                        }
                        c.T5 = memory.ReadU32(c.V1 + 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(13, c.V1 + 8, c.T5);
                        }
                        memory.WriteU32(c.V0, c.T3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(11, c.V0, c.T3);
                        }
                        memory.WriteU32(c.V0 + 4, c.T4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(12, c.V0 + 4, c.T4);
                        }
                        memory.WriteU32(c.V0 + 8, c.T5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(13, c.V0 + 8, c.T5);
                        }
                        temp = c.T0;
                        // The destination offset and the kept count advance only for records that
                        // are kept. The source offset T1 and the source index A3 advance for every
                        // record.
                        c.T0 = c.T0 + 44;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(8, 8, 44, c.T0, temp);
                        }
                        temp = c.T2;
                        c.T2 = c.T2 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(10, 10, 1, c.T2, temp);
                        }
                    }
                    temp = c.T1;
                    c.T1 = c.T1 + 44;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(9, 9, 44, c.T1, temp);
                    }
                    c.V0 = memory.ReadU8(c.A1 + 22);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    temp = c.A3;
                    c.A3 = c.A3 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 7, 1, c.A3, temp);
                    }
                    temp = c.V0;
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 24, c.V0, temp);
                    }
                    temp = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 24, c.V0, temp);
                    }
                    temp_r9 = c.A3;
                    uint temp_r2_2 = c.V0;
                    // Continues while the source index is below the signed count byte. Trace:
                    // suppose the +4 words are 5, 7, 5, A0 = 7 and the +23 byte is 2. Record 0
                    // stays in slot 0. Record 1 is skipped. Record 2 moves to slot 1, and the +23
                    // byte becomes 1.
                    c.V0 = (uint)((int)temp_r9 < (int)temp_r2_2 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 7, 2, c.V0, temp_r9, temp_r2_2);
                    }
                    if (c.V0 != 0)
                    {
                        continue;
                    }
                    break;
                }
            }
            // Lowers the count byte at +22 by one. WriteU8 keeps only the low 8 bits of V0.
            c.V0 = memory.ReadU8(c.A1 + 22);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            temp = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -1, c.V0, temp);
            }
            memory.WriteU8(c.A1 + 22, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A1 + 22, c.V0);
            }
            c.V1 = memory.ReadU8(c.A1 + 23);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = memory.ReadU8(c.A1 + 22);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            temp = c.V1;
            c.V1 = c.V1 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 24, c.V1, temp);
            }
            temp = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 24, c.V0, temp);
            }
            uint temp_r2_3 = c.V0;
            uint temp_r3_2 = c.V1;
            // Both bytes are compared as signed 8-bit values. If the new count is below the +23
            // index, the index is lowered by one. For example, a count of 2 with an index of 3
            // leaves the index at 2, while a count of 2 with an index of 2 leaves it unchanged.
            c.V0 = (uint)((int)temp_r2_3 < (int)temp_r3_2 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 3, c.V0, temp_r2_3, temp_r3_2);
            }
            if (c.V0 != 0)
            {
                c.V0 = memory.ReadU8(c.A1 + 23);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                temp = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -1, c.V0, temp);
                }
                memory.WriteU8(c.A1 + 23, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A1 + 23, c.V0);
                }
            }
            return;
        }

        /// <summary>
        /// Hook dispatcher for slot 1814. A non-null delegate runs instead of
        /// iSNDstreamreleasecallback_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1814)]
        public static void iSNDstreamreleasecallback(CpuContext c, IMemory m)
        {
            var hook0 = __HookSlots[1814];
            if (hook0 != null)
            {
                hook0(c, m);
                return;
            }
            iSNDstreamreleasecallback_Orig(c, m);
        }

        /// <summary>
        /// Finds a table entry through the buffer passed in A0 and calls STREAM_release with that
        /// entry's word at +4. Whatever STREAM_release leaves in V0 is left there on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamreleasecallback_Orig(CpuContext c, IMemory m)
        { 
            PSMemory memory = (PSMemory)m;
            uint temp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, temp);
            }
            // Only RA needs saving, because the body uses just caller-saved registers around the
            // one call.
            memory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            // The word stored 4 bytes before A0 points to a byte, and that byte is used as the
            // table index.
            c.A1 = memory.ReadU32(c.A0 - 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A0 - 4, c.A1);
            }
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // Index to address: the byte is scaled by 4 and added to the table base. For example,
            // index 3 reads the word at base + 12, and that word is the record pointer.
            c.V0 = memory.ReadU8(c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            temp = c.V1;
            c.V1 = c.V1 - 580;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, -580, c.V1, temp);
            }
            temp = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, temp);
            }
            temp = c.V0;
            c.V0 = temp + c.V1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, temp, c.V1);
            }
            c.V0 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            // The record's word at +4 becomes the argument to STREAM_release. This is the same
            // field removerequest compares against its A0.
            c.A0 = memory.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V0 + 4, c.A0);
            }
            c.RA = 0x800E9720;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            STREAM_release(c, m);
            // Restores RA and releases the 24-byte frame after STREAM_release returns.
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            temp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, temp);
            }
            return;
        }

        /// <summary>
        /// Hook dispatcher for slot 1815. A non-null delegate runs instead of
        /// iSNDstreamnotifycallback_Orig, and otherwise the _Orig body runs with the same context
        /// and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1815)]
        public static void iSNDstreamnotifycallback(CpuContext c, IMemory m)
        {
            var hook0 = __HookSlots[1815];
            if (hook0 != null)
            {
                hook0(c, m);
                return;
            }
            iSNDstreamnotifycallback_Orig(c, m);
        }
    }
}
