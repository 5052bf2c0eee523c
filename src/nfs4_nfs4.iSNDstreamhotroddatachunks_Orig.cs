/*
 * Services one audio stream slot: it reads a stream record pointer from a fixed table address and
 * checks that the record is flagged active, has mode byte 1 and is not held. It then tops up
 * playback from a chunk table inside the record. The amount requested is the smaller of the
 * chunk's remaining span (word +36 minus word +32) and the space reported by
 * SNDPKTPLAY_submitspace. Each unit is fetched with STREAM_get and handed to iSNDstreamparsedata
 * until the count runs out or the bytes fed reach 16384. Emulated registers live in CpuContext,
 * guest memory in PSMemory, and each step is mirrored to PgxpCpu when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Works on emulated registers in c and guest memory in m; callee-saved S0 to S5 and RA are
        /// spilled to a 48-byte frame and restored before returning, so callers see them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamhotroddatachunks_Orig(CpuContext c, IMemory m) {
            // The IMemory is cast to PSMemory for its typed reads and writes; any other IMemory
            // implementation would throw here.
            var mem = (PSMemory)m;
            uint __t = c.SP;
            // Opens the 48-byte stack frame; RA and S0 to S5 go at offsets 16 to 40, and the
            // epilogue reads them back from the same offsets.
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, __t);
            mem.WriteU32(unchecked(c.SP + 28), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked(c.SP + 28), c.S3);
            // S3 is the running total of bytes passed to the parser and starts at zero.
            c.S3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            mem.WriteU32(unchecked(c.SP + 36), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, unchecked(c.SP + 36), c.S5);
            // S5 counts processed slots and starts at zero, copied from S3.
            c.S5 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 19, c.S5);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(unchecked(c.SP + 32), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, unchecked(c.SP + 32), c.S4);
            __t = c.V0;
            // S4 points at the table slot holding the stream record pointer, formed as the loaded
            // upper constant minus 580.
            c.S4 = c.V0 - 580;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, -580, c.S4, __t);
            mem.WriteU32(unchecked(c.SP + 40), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 40), c.RA);
            mem.WriteU32(unchecked(c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked(c.SP + 24), c.S2);
            mem.WriteU32(unchecked(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 20), c.S1);
            mem.WriteU32(unchecked(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16), c.S0);
            uint __a, __b;
            while (true) {
                // Polls emulated interrupts once per pass so pending interrupt handlers can run
                // during this loop.
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S4, c.S1);
                // A null slot pointer skips all processing and goes straight to the slot counter.
                if (c.S1 != 0) {
                    c.V0 = mem.ReadU8(c.S1 + 22);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // Byte +22 of the record must be nonzero for the stream to be serviced.
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU8(c.S1 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        __t = c.V0;
                        c.V0 = c.V0 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, __t);
                        __t = c.V0;
                        // Shift left by 24 and then arithmetic shift right by 24 sign-extend the
                        // byte, so 0x01 gives 1 and 0xFF gives -1; only a value of exactly 1
                        // passes.
                        c.V0 = (uint)((int)c.V0 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, __t);
                        if (c.V0 == c.V1) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.RA = 2148441604;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // iSNDstreamisheld gets the record in A0, and a zero result in V0
                            // means the stream may be fed.
                            iSNDstreamisheld(c, m);
                            // A nonzero result leaves the stream as it is for this pass.
                            if (c.V0 == 0) {
                                c.V1 = mem.ReadU8(c.S1 + 23);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                __t = c.V1;
                                c.V1 = c.V1 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, __t);
                                __t = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, __t);
                                __t = c.V1;
                                // The signed byte at +23 is scaled to b*44 by these steps: b*2
                                // plus b gives 3b, shifting by 2 gives 12b, subtracting b gives
                                // 11b, and the shift below gives 44b. For example, b = 2 gives
                                // offset 88.
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __t);
                                __a = c.V0;
                                __b = c.V1;
                                c.V0 = __a + __b;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b);
                                __t = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t);
                                __a = c.V0;
                                __b = c.V1;
                                c.V0 = __a - __b;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b);
                                c.V1 = mem.ReadU32(c.S1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                                __t = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t);
                                __a = c.V1;
                                __b = c.V0;
                                // A0 becomes the chunk entry address: the table base read from
                                // word 0 of the record plus the 44-byte-stride offset.
                                c.A0 = __a + __b;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, __a, __b);
                                c.V0 = mem.ReadU32(c.A0 + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 36), c.V0);
                                // Both the entry's end word (+36) and its position word (+32) must
                                // be nonzero, otherwise nothing is fed.
                                if (c.V0 != 0) {
                                    c.V0 = mem.ReadU32(c.A0 + 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 32), c.V0);
                                    if (c.V0 != 0) {
                                        c.V1 = mem.ReadU32(c.A0 + 36);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.A0 + 36), c.V1);
                                        c.V0 = mem.ReadU32(c.A0 + 32);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 32), c.V0);
                                        c.A0 = mem.ReadU32(c.S1 + 12);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.S1 + 12), c.A0);
                                        __a = c.V1;
                                        __b = c.V0;
                                        // S2 is the remaining span of the chunk, the end word
                                        // minus the position word.
                                        c.S2 = __a - __b;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 3, 2, c.S2, __a, __b);
                                        c.RA = 2148441708;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        // Word +12 of the record is passed in A0, and the
                                        // available submit space comes back in V0.
                                        SNDPKTPLAY_submitspace(c, m);
                                        c.S0 = c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                                        __a = c.S2;
                                        __b = c.S0;
                                        bool __cond = (int)__a < (int)__b;
                                        c.V0 = (uint)(__cond ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 16, c.V0, __a, __b);
                                        // The signed compare keeps S0 = min(space, remaining); for
                                        // example, space 10 and remaining 4 give 4 units.
                                        if (c.V0 != 0) {
                                            c.S0 = c.S2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                                        }
                                        // Zero or negative counts skip the feed loop entirely.
                                        if ((int)c.S0 > 0) {
                                            do {
                                                // The counter is decremented before the fetch, so a
                                                // fetch that returns null still uses up one unit.
                                                Interrupts.Poll(c, m);
                                                c.A0 = mem.ReadU32(c.S1 + 4);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.S1 + 4), c.A0);
                                                __t = c.S0;
                                                c.S0 = c.S0 - 1;
                                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, __t);
                                                c.RA = 2148441748;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                // STREAM_get reads the stream handle from record
                                                // word +4 and returns a buffer pointer, or zero when
                                                // nothing is available.
                                                STREAM_get(c, m);
                                                c.A1 = c.V0;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                                                // On a null buffer only A0 is set and no parse call
                                                // is made.
                                                if (c.A1 == 0) {
                                                    c.A0 = c.S1;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                                } else {
                                                    c.A0 = c.S1;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                                    c.V0 = mem.ReadU32(c.A1 + 4);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A1 + 4), c.V0);
                                                    __a = c.S3;
                                                    __b = c.V0;
                                                    // The buffer's word +4 is added to the running byte
                                                    // total before iSNDstreamparsedata receives the
                                                    // record in A0 and the buffer in A1.
                                                    c.S3 = __a + __b;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, __a, __b);
                                                    c.RA = 2148441772;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                    iSNDstreamparsedata(c, m);
                                                }
                                                // The loop ends when the count reaches zero or when
                                                // S3 is no longer below 16384; the signed compare
                                                // means that, for example, a total of 16000 plus 500
                                                // stops it.
                                                if ((int)c.S0 <= 0) {
                                                    __a = c.S3;
                                                    c.V0 = (uint)((int)c.S3 < 16384 ? 1 : 0);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 16384, c.V0, __a);
                                                    break;
                                                }
                                                __a = c.S3;
                                                c.V0 = (uint)((int)c.S3 < 16384 ? 1 : 0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 16384, c.V0, __a);
                                            } while (c.V0 != 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                __t = c.S5;
                c.S5 = c.S5 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, __t);
                // S5 goes from 0 to 1 on the first pass, so this test exits after one slot and S4
                // is not advanced to a second entry.
                if ((int)c.S5 > 0) break;
                __t = c.S4;
                c.S4 = c.S4 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, __t);
            }
            __t = c.S4;
            c.S4 = c.S4 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, __t);
            // Restores RA and S0 to S5 from the frame, in the reverse of the prologue's order.
            c.RA = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 40), c.RA);
            c.S5 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, unchecked(c.SP + 36), c.S5);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, unchecked(c.SP + 32), c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked(c.SP + 28), c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked(c.SP + 24), c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked(c.SP + 20), c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 16), c.S0);
            __t = c.SP;
            // Closes the frame, returning SP to its value on entry.
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, __t);
        }

        /// <summary>
        /// Dispatch point for hook slot 1823: a registered hook replaces the call entirely and gets
        /// the same context and memory. With no hook, iSNDstreamservice_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1823)]
        public static void iSNDstreamservice(CpuContext c, IMemory m) {
            var hook = __HookSlots[1823];
            if (hook != null) { hook(c, m); return; }
            iSNDstreamservice_Orig(c, m);
        }
    }
}
