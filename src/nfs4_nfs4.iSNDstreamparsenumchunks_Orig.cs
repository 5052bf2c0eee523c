/*
 * Two stream routines that share one per-stream record. A word at record offset 0 points to a
 * table of 44-byte entries, and the signed byte at record offset 23 picks the entry.
 * iSNDstreamparsenumchunks_Orig releases the object held at record offset 4 and stores a word from
 * its second argument into the chosen entry at offset 36. iSNDstreamparsedata runs the hook in
 * slot 1818 when one is set, and otherwise runs iSNDstreamparsedata_Orig. That routine builds a
 * descriptor on its stack frame, updates counters in the chosen entry, passes the descriptor to
 * SNDPKTPLAY_submit and records the result in the entry. Both routines work only on the registers
 * of the CpuContext and the PSMemory passed in, and both end with V0 set to 1.
 */
namespace Recompiled {
    using global::RecompOne.Runtime.Context;
    using global::RecompOne.Runtime.Memory;
    using global::RecompOne.Runtime.Modding;

    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Releases the object kept at word 4 of the record in A0, then writes word 12 of the block
        /// in A1 into field 36 of the selected table entry. Arguments arrive in A0 and A1 and the
        /// result leaves in V0. S0, S1 and RA are saved and restored through a 32-byte stack frame,
        /// so callers get those registers back unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDstreamparsenumchunks_Orig(CpuContext c, IMemory m) {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            {
                // Opens a 32-byte frame by moving SP down; the matching add of 32 at the end must
                // stay in step, or the caller gets a wrong SP. When CPU tracking is on, each
                // register step is mirrored to PgxpCpu after the C# update, with the register
                // numbers, the new value and the old value.
                var at = c.SP;
                uint _r = c.SP - 32;
                c.SP = _r;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-32), c.SP, at);
            }
            // S0 is saved before it is reused to hold the record pointer, because the caller
            // expects it back unchanged.
            mem.WriteU32(c.SP + 16, c.S0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            {
                // S0 keeps the record pointer across the STREAM_release call, since A0 is about to
                // be reloaded as that call's argument.
                uint tmp = c.A0;
                c.S0 = tmp;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            }
            mem.WriteU32(c.SP + 20, c.S1);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // The argument passed to STREAM_release is the word at record offset 4, not the record
            // itself.
            c.A0 = mem.ReadU32(c.S0 + 4);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 4, c.A0);
            {
                // A1 is copied to S1 before the call so that the second argument survives it; it
                // is read again only after STREAM_release returns.
                uint tmp = c.A1;
                c.S1 = tmp;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 5, c.S1);
            }
            // RA is set to a fixed value before the call, as a jump-and-link would do; the
            // caller's RA saved at SP+24 is what gets restored, so this constant never reaches the
            // caller.
            uint _imm = 2148440512;
            c.RA = _imm;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // Whatever STREAM_release leaves in V0 is discarded; V0 is overwritten below and
            // finally set to 1.
            STREAM_release(c, m);
            // Byte loads are not tracked, so the register is marked invalid instead of recorded.
            c.V1 = mem.ReadU8(c.S0 + 23);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.A0 = mem.ReadU32(c.S1 + 12);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 12, c.A0);
            {
                // Shifting left and then arithmetically right by 24 sign-extends the byte, so 0x80
                // to 0xFF become -128 to -1 and select entries before the table base.
                uint v = c.V1;
                c.V1 = c.V1 << 24;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 24, c.V1, v);
            }
            {
                uint v = c.V1;
                c.V1 = (uint)((int)c.V1 >> 24);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 24, c.V1, v);
            }
            {
                // The next steps compute 44 times the index without a multiply: v*2 + v = 3v,
                // times 4 = 12v, minus v = 11v, times 4 = 44v. For index 2 this gives 6, 24, 22
                // and then 88, so the entry starts 88 bytes past the table base.
                uint v = c.V1;
                c.V0 = c.V1 << 1;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, v);
            }
            {
                uint a = c.V0;
                uint b = c.V1;
                c.V0 = a + b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, a, b);
            }
            {
                uint v = c.V0;
                c.V0 = c.V0 << 2;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, v);
            }
            {
                uint a = c.V0;
                uint b = c.V1;
                c.V0 = a - b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, a, b);
            }
            // Word 0 of the record is the table base; adding 44 times the index gives the entry
            // address.
            c.V1 = mem.ReadU32(c.S0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0, c.V1);
            {
                uint v = c.V0;
                c.V0 = c.V0 << 2;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, v);
            }
            {
                uint a = c.V0;
                uint b = c.V1;
                c.V0 = a + b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, a, b);
            }
            // Stores the word read from offset 12 of the A1 block into field 36 of the selected
            // entry.
            mem.WriteU32(c.V0 + 36, c.A0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0 + 36, c.A0);
            // Restores RA, S1 and S0 from the slots they were saved in; SP is still lowered here,
            // so these reads hit those same slots.
            c.RA = mem.ReadU32(c.SP + 24);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // The routine always reports 1 in V0, whatever the release call returned.
            c.V0 = 1;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            {
                // The frame is closed last, after every load from it, so the slot reads above stay
                // valid.
                var at = c.SP;
                uint _r = c.SP + 32;
                c.SP = _r;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, at);
            }
        }

        /// <summary>
        /// Dispatch point for hook slot 1818. An installed hook fully replaces
        /// iSNDstreamparsedata_Orig, which then does not run at all, so a hook that wants the
        /// default behaviour must call it itself. The slot is read on every call, so installing or
        /// clearing a hook takes effect on the next call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1818)]
        public static void iSNDstreamparsedata(CpuContext c, IMemory m) {
            var __hook = __HookSlots[1818];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            iSNDstreamparsedata_Orig(c, m);
        }

        /// <summary>
        /// Works on the stream record in A0 and the block in A1. It builds a descriptor at SP+16:
        /// the word at SP+20 first holds A1's word 12 and is later replaced by a scaled size, and
        /// the words from SP+28 up hold one address per chunk. It then updates the record's
        /// selected 44-byte entry, calls SNDPKTPLAY_submit with the record's word 12 and the
        /// descriptor, and stores the result in the entry. RA and S0 are saved in a 56-byte frame,
        /// and V0 is 1 on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDstreamparsedata_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            {
                // Opens a 56-byte frame: the descriptor occupies the area from SP+16, RA is saved
                // at SP+52 and S0 at SP+48.
                var at = c.SP;
                uint _r = c.SP - 56;
                c.SP = _r;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-56), c.SP, at);
            }
            mem.WriteU32(c.SP + 52, c.RA);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 52, c.RA);
            mem.WriteU32(c.SP + 48, c.S0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 48, c.S0);
            // A1's word 12 is parked at SP+20; after the chunk loops it is read back as the input
            // to the size calculation, then overwritten with the result.
            c.V0 = mem.ReadU32(c.A1 + 12);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 12, c.V0);
            {
                // T0 holds the record pointer for the rest of the routine, because A0 is reused as
                // the loop counter.
                uint tmp = c.A0;
                c.T0 = tmp;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 4, c.T0);
            }
            mem.WriteU32(c.SP + 20, c.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20, c.V0);
            // Byte 47 of the record chooses how chunk addresses are formed: a nonzero value reads
            // a table of offsets from the block, and zero gives every chunk the same address.
            c.V0 = mem.ReadU8(c.T0 + 47);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 != 0u) {
                {
                    uint tmp = 0;
                    c.T1 = tmp;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(9, 0, c.T1);
                }
                {
                    // A2 walks the offset table that starts 16 bytes into the A1 block.
                    var at = c.A1;
                    uint _r = c.A1 + 16;
                    c.A2 = _r;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 5, (short)16, c.A2, at);
                }
                // Byte 30 of the record is the chunk count, with one word per chunk in the offset
                // table.
                c.V1 = mem.ReadU8(c.T0 + 30);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                {
                    uint tmp = 0;
                    c.A0 = tmp;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                }
                {
                    // A3 = A2 + count*4 is the first byte after the offset table and serves as the
                    // base that each offset is added to. For A1 = 0x1000 and a count of 2, A2 is
                    // 0x1010 and A3 is 0x1018.
                    uint v = c.V1;
                    c.V0 = c.V1 << 2;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, v);
                }
                {
                    var a = c.A2;
                    uint b = c.V0;
                    c.A3 = a + b;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 6, 2, c.A3, a, b);
                }
                // With a zero count the loop is skipped entirely and no chunk addresses are
                // written.
                if (c.V1 != 0u) {
                    {
                        // V1 points at the descriptor base and each address is stored at V1+12, so
                        // the first lands at SP+28, the next at SP+32, and so on.
                        var at = c.SP;
                        uint _r = c.SP + 16;
                        c.V1 = _r;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 29, (short)16, c.V1, at);
                    }
                    // Interrupts are polled once per pass, so they are still serviced while a long
                    // chunk table is walked.
                    while (true) {
                        global::RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.A2);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
                        {
                            // A2 advances one word per chunk, in step with A0, the chunk counter.
                            var v = c.A2;
                            c.A2 = c.A2 + 4;
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)4, c.A2, v);
                        }
                        {
                            var v = c.A0;
                            c.A0 = c.A0 + 1;
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, v);
                        }
                        {
                            // Each chunk address is the table end plus the stored offset.
                            // Continuing the example, offsets 0 and 0x200 give 0x1018 at SP+28 and
                            // 0x1218 at SP+32.
                            var a = c.A3;
                            uint b = c.V0;
                            c.V0 = a + b;
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 7, 2, c.V0, a, b);
                        }
                        mem.WriteU32(c.V1 + 12, c.V0);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 12, c.V0);
                        // The count is re-read from memory on every pass rather than kept in a
                        // register. Because the counter is incremented before the test, the loop
                        // runs exactly count times for a count from 1 to 255, provided the byte
                        // does not change meanwhile.
                        c.V0 = mem.ReadU8(c.T0 + 30);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        {
                            uint a = c.A0;
                            uint b = c.V0;
                            // The comparison is signed, but both values are small non-negative
                            // counts, so it behaves like an unsigned test.
                            c.V0 = (uint)((int)a < (int)b ? 1 : 0);
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, a, b);
                        }
                        if (c.V0 == 0u) break;
                        {
                            var v = c.V1;
                            c.V1 = c.V1 + 4;
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)4, c.V1, v);
                        }
                    }
                    {
                        var v = c.V1;
                        c.V1 = c.V1 + 4;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)4, c.V1, v);
                    }
                }
            } else {
                {
                    // With byte 47 zero, every chunk gets the address A1+16, because the step held
                    // in T1 is zero and A2 never moves.
                    uint tmp = 0;
                    c.T1 = tmp;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(9, 0, c.T1);
                }
                {
                    var at = c.A1;
                    uint _r = c.A1 + 16;
                    c.A3 = _r;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 5, (short)16, c.A3, at);
                }
                c.V0 = mem.ReadU8(c.T0 + 30);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                {
                    uint tmp = c.T1;
                    c.A0 = tmp;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 9, c.A0);
                }
                // The count is checked once before the loop so that a zero count writes nothing;
                // A0 was cleared to 0 from T1 just above.
                if (c.V0 != 0u) {
                    {
                        uint tmp = c.A3;
                        c.A2 = tmp;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 7, c.A2);
                    }
                    {
                        var at = c.SP;
                        uint _r = c.SP + 16;
                        c.V1 = _r;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 29, (short)16, c.V1, at);
                    }
                    while (true) {
                        global::RecompOne.Runtime.Interrupts.Poll(c, m);
                        // The address is written before the step and the count test, so with a
                        // nonzero count the first chunk is always recorded.
                        mem.WriteU32(c.V1 + 12, c.A2);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.V1 + 12, c.A2);
                        {
                            var a = c.A2;
                            uint b = c.T1;
                            c.A2 = a + b;
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 9, c.A2, a, b);
                        }
                        // As in the other loop, the count is re-read on every pass and the counter
                        // is incremented before the test, so the loop runs count times.
                        c.V0 = mem.ReadU8(c.T0 + 30);
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        {
                            uint v = c.A0;
                            c.A0 = c.A0 + 1;
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, v);
                        }
                        {
                            var a = c.A0;
                            uint b = c.V0;
                            c.V0 = (uint)((int)a < (int)b ? 1 : 0);
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, a, b);
                        }
                        if (c.V0 == 0u) break;
                        {
                            var v = c.V1;
                            c.V1 = c.V1 + 4;
                            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)4, c.V1, v);
                        }
                    }
                    {
                        var v = c.V1;
                        c.V1 = c.V1 + 4;
                        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)4, c.V1, v);
                    }
                }
            }
            // The constant and the OR with 9363 build a full 32-bit multiplier in two steps, as
            // LUI and ORI would. It is then multiplied, signed, by the saved word from SP+20 plus
            // 27.
            c.V1 = 2454257664;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.SP + 20);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 20, c.V0);
            {
                uint v = c.V1;
                c.V1 = c.V1 | 9363;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, (ushort)9363, c.V1, v);
            }
            {
                var v = c.V0;
                c.V0 = c.V0 + 27;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)27, c.V0, v);
            }
            {
                // The product is a signed 64-bit value; only the high 32 bits in HI are read
                // below.
                long _r = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)_r;
                c.HI = (uint)(_r >> 32);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
            }
            // A2 takes the first chunk address from SP+28; the word just before that address is
            // overwritten with A1 further down.
            c.A2 = mem.ReadU32(c.SP + 28);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.SP + 28, c.A2);
            {
                uint tmp = c.HI;
                c.T2 = tmp;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(10, c.T2, c.HI);
            }
            {
                // HI plus the input value is shifted arithmetically right by 4. The sign word
                // (value >> 31, which is -1 for a negative value and 0 otherwise) is then
                // subtracted, which adds 1 when the input was negative.
                var a = c.T2;
                uint b = c.V0;
                c.V1 = a + b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 10, 2, c.V1, a, b);
            }
            {
                uint v = c.V1;
                c.V1 = (uint)((int)c.V1 >> 4);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 4, c.V1, v);
            }
            {
                uint v = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 31, c.V0, v);
            }
            {
                var a = c.V1;
                uint b = c.V0;
                c.V1 = a - b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, a, b);
            }
            {
                // Computes q*8 - q = 7q and then multiplies by 4 to get 28q; for q = 3 this is 24
                // - 3 = 21, then 84. The result replaces the word at SP+20 in the descriptor.
                uint v = c.V1;
                c.V0 = c.V1 << 3;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 3, c.V0, v);
            }
            {
                var a = c.V0;
                uint b = c.V1;
                c.V0 = a - b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, a, b);
            }
            {
                uint v = c.V0;
                c.V0 = c.V0 << 2;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, v);
            }
            mem.WriteU32(c.SP + 20, c.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20, c.V0);
            // Selects the record's table entry the same way as iSNDstreamparsenumchunks_Orig: the
            // sign-extended byte 23, times 44, added to word 0 of the record.
            c.V1 = mem.ReadU8(c.T0 + 23);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.A0 = mem.ReadU32(c.T0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T0, c.A0);
            // Stores the A1 pointer in the word just before the first chunk address.
            mem.WriteU32(c.A2 - 4, c.A1);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.A2 - 4, c.A1);
            {
                uint v = c.V1;
                c.V1 = c.V1 << 24;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 24, c.V1, v);
            }
            {
                uint v = c.V1;
                c.V1 = (uint)((int)c.V1 >> 24);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 24, c.V1, v);
            }
            {
                uint v = c.V1;
                c.V0 = c.V1 << 1;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, v);
            }
            {
                var a = c.V0;
                uint b = c.V1;
                c.V0 = a + b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, a, b);
            }
            {
                uint v = c.V0;
                c.V0 = c.V0 << 2;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, v);
            }
            {
                var a = c.V0;
                uint b = c.V1;
                c.V0 = a - b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, a, b);
            }
            {
                uint v = c.V0;
                c.V0 = c.V0 << 2;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, v);
            }
            {
                var a = c.A0;
                uint b = c.V0;
                c.S0 = a + b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 4, 2, c.S0, a, b);
            }
            // Word 4 of the entry is copied into the first word of the A1 block, replacing
            // whatever was there.
            c.V0 = mem.ReadU32(c.S0 + 4);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 4, c.V0);
            mem.WriteU32(c.A1, c.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1, c.V0);
            // Entry field 28 accumulates the scaled size from SP+20, and field 32 counts the
            // calls; both are plain 32-bit adds that wrap on overflow.
            c.V0 = mem.ReadU32(c.S0 + 28);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 28, c.V0);
            c.V1 = mem.ReadU32(c.SP + 20);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 20, c.V1);
            {
                var a = c.V0;
                uint b = c.V1;
                c.V0 = a + b;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, a, b);
            }
            mem.WriteU32(c.S0 + 28, c.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 28, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 32);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 32, c.V0);
            {
                var v = c.V0;
                c.V0 = c.V0 + 1;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, v);
            }
            mem.WriteU32(c.S0 + 32, c.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 32, c.V0);
            // SNDPKTPLAY_submit receives the record's word 12 in A0 and the descriptor address
            // SP+16 in A1, so the descriptor must be fully built before this point.
            c.A0 = mem.ReadU32(c.T0 + 12);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T0 + 12, c.A0);
            {
                var at = c.SP;
                uint _r = c.SP + 16;
                c.A1 = _r;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)16, c.A1, at);
            }
            uint _imm = 2148440920;
            c.RA = _imm;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            SNDPKTPLAY_submit(c, m);
            // The submit result in V0 is stored in entry field 12.
            mem.WriteU32(c.S0 + 12, c.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 12, c.V0);
            // Field 8 takes the value of field 12 only while field 8 is negative; once a
            // non-negative result has been copied there, later calls leave it unchanged.
            c.V0 = mem.ReadU32(c.S0 + 8);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 8, c.V0);
            if ((int)c.V0 < 0) {
                c.V0 = mem.ReadU32(c.S0 + 12);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 12, c.V0);
                mem.WriteU32(c.S0 + 8, c.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 8, c.V0);
            }
            // Restores RA and S0 and closes the 56-byte frame. V0 is set to 1, so the submit
            // result reaches callers only through the entry, not through the return value.
            c.RA = mem.ReadU32(c.SP + 52);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 52, c.RA);
            c.S0 = mem.ReadU32(c.SP + 48);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 48, c.S0);
            c.V0 = 1;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            {
                var at = c.SP;
                uint _r = c.SP + 56;
                c.SP = _r;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)56, c.SP, at);
            }
        }
    }
}
