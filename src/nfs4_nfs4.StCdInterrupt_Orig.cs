/*
 * Runs one interrupt pass that fills a ring of 32-byte entries, with all shared state in fixed
 * words in the 0x80040000 and 0x80050000 pages. The outer method keeps a 0x40-byte frame and skips
 * all work when the word at 0x80057FE0 is exactly 1. Otherwise the local HandleInterrupt gets a
 * result from CdReady, brings a 32-byte header into the current entry, and checks it against
 * expected values. It then moves a 2016-byte payload into that entry's data slot and advances the
 * ring index at 0x80057FEC. Data comes from _st_dma when the word at 0x80057FB8 is zero, or from
 * _st_copy_words out of the buffer that word points at. Most exits leave a code in the word at
 * 0x80047DD0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Sets up a 0x40-byte frame and saves RA at SP+0x38. It runs HandleInterrupt unless the
        /// gate word is 1, then restores RA and SP. HandleInterrupt uses the frame as follows:
        /// SP+0x10..0x18 hold the extra arguments for _st_dma, SP+0x22 and SP+0x24 hold halfword
        /// copies of the CdReady bytes, SP+0x28..0x2B is a four-byte buffer, and SP+0x30..0x31
        /// receives the CdReady output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StCdInterrupt_Orig(CpuContext c, IMemory m)
        {
            // Every memory access below goes through b; the explicit cast throws
            // InvalidCastException if m is not a PSMemory.
            PSMemory b = (PSMemory)m;
            uint lhs;

            // lhs keeps the old SP only so the tracking call can report both values; SP drops by
            // 0x40, e.g. 0x801FFF00 becomes 0x801FFEC0, and the matching add at the end must
            // restore exactly the same amount.
            lhs = c.SP;
            c.SP = c.SP - 0x40;
            // Each CpuTracking-guarded call repeats the step just performed for the tracking
            // layer, with register numbers (29 for SP, 2 for V0, 31 for RA, and so on) plus the
            // new and, where relevant, old values; no branch in this method reads anything back
            // from them.
            if (CpuTracking) { Addi(29, 29, -0x40, c.SP, lhs); }
            c.V0 = 0x80050000;
            if (CpuTracking) { Lui(2, c.V0); }
            // Gate word: HandleInterrupt runs only when this is not exactly 1. HandleInterrupt
            // itself stores 1 here after the last entry of a group, so later passes do nothing
            // until the word is changed elsewhere.
            c.V0 = b.ReadU32(c.V0 + 0x7fe0);
            if (CpuTracking) { Lw(2, c.V0 + 0x7fe0, c.V0); }
            // A0 is set to 1 before the branch because HandleInterrupt's early exit stores A0 into
            // 0x80057FBC and 0x80047DD0 and expects it to still be 1; moving this line after the
            // call would change those stores.
            c.A0 = 0x1;
            if (CpuTracking) { Const(4, c.A0); }
            // Both arms save RA first. The calls inside HandleInterrupt load RA with fixed values,
            // so the caller's RA has to be reloaded from SP+0x38 before this method returns.
            if (c.V0 == c.A0) {
                b.WriteU32(c.SP + 0x38, c.RA);
                if (CpuTracking) { Sw(31, c.SP + 0x38, c.RA); }
            }
            else {
                b.WriteU32(c.SP + 0x38, c.RA);
                if (CpuTracking) { Sw(31, c.SP + 0x38, c.RA); }
                // HandleInterrupt shares c, b and this frame with the outer method; when it
                // returns, control always comes back here for the epilogue.
                HandleInterrupt();
            }
            // Restores the caller's RA and releases the frame. This runs on every path, including
            // each early return inside HandleInterrupt, since those returns leave only the local
            // function.
            c.RA = b.ReadU32(c.SP + 0x38);
            if (CpuTracking) { Lw(31, c.SP + 0x38, c.RA); }
            lhs = c.SP;
            c.SP = c.SP + 0x40;
            if (CpuTracking) { Addi(29, 29, 64, c.SP, lhs); }

            // Local function that works on the outer method's c, b and stack frame. Its return
            // statements end only this function, and it declares its own lhs and rhs scratch
            // values.
            void HandleInterrupt()
            {
                uint lhs;
                uint rhs;

                c.V0 = 0x80050000;
                if (CpuTracking) { Lui(2, c.V0); }
                // A nonzero word at 0x80057FCC enables a quick check before CdReady is called;
                // when the word is zero, control goes straight to the CdReady call.
                c.V0 = b.ReadU32(c.V0 + 0x7fcc);
                if (CpuTracking) { Lw(2, c.V0 + 0x7fcc, c.V0); }
                if (c.V0 != 0) {
                    c.V0 = 0x80040000;
                    if (CpuTracking) { Lui(2, c.V0); }
                    // Double indirection: 0x80047DA8 holds an address, and the word stored at that
                    // address is the one tested for bit 24 (mask 0x1000000).
                    c.V0 = b.ReadU32(c.V0 + 0x7da8);
                    if (CpuTracking) { Lw(2, c.V0 + 0x7da8, c.V0); }
                    c.V0 = b.ReadU32(c.V0);
                    if (CpuTracking) { Lw(2, c.V0, c.V0); }
                    c.V1 = 0x1000000;
                    if (CpuTracking) { Lui(3, c.V1); }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs & rhs;
                    if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                    // Bit 24 set: the pass stores 1 at 0x80057FBC, advances 0x80057FD8 in copy
                    // mode, records code 1 and returns without calling CdReady or touching any
                    // ring entry.
                    if (c.V0 != 0) {
                        c.V0 = 0x80050000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        // The word at 0x80057FB8 is both the mode switch and, when nonzero, the
                        // base address of the copy source used by _st_copy_words further down.
                        c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                        if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                        c.At = 0x80050000;
                        if (CpuTracking) { Lui(1, c.At); }
                        // Both arms make the same store to 0x80057FBC. Only the copy-mode arm also
                        // advances the counter at 0x80057FD8, e.g. from 4 to 5.
                        if (c.V0 == 0) {
                            b.WriteU32(c.At + 0x7fbc, c.A0);
                            if (CpuTracking) { Sw(4, c.At + 0x7fbc, c.A0); }
                        }
                        else {
                            b.WriteU32(c.At + 0x7fbc, c.A0);
                            if (CpuTracking) { Sw(4, c.At + 0x7fbc, c.A0); }
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7fd8);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7fd8, c.V0); }
                            lhs = c.V0;
                            c.V0 = c.V0 + 0x1;
                            if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7fd8, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7fd8, c.V0); }
                        }
                        // Code 1 is written from A0, which still holds the 1 the outer method set
                        // before calling HandleInterrupt.
                        c.At = 0x80040000;
                        if (CpuTracking) { Lui(1, c.At); }
                        b.WriteU32(c.At + 0x7dd0, c.A0);
                        if (CpuTracking) { Sw(4, c.At + 0x7dd0, c.A0); }
                        return;
                    }
                }
                // Reached when either quick check fails. A1 points CdReady at the two-byte output
                // area SP+0x30..0x31, and RA is preset to a fixed value as it is before every call
                // here.
                lhs = c.SP;
                c.A1 = c.SP + 0x30;
                if (CpuTracking) { Addi(5, 29, 48, c.A1, lhs); }
                c.RA = 0x800F8860;
                if (CpuTracking) { Const(31, c.RA); }
                // CdReady's result comes back in V0. A result of 5 skips the whole block below, so
                // the pass ends with no status code written and no entry touched.
                CdReady(c, m);
                c.V1 = 0x5;
                if (CpuTracking) { Const(3, c.V1); }
                if (c.V0 != c.V1) {
                    // The two output bytes are widened and saved as halfwords at SP+0x22 and
                    // SP+0x24; only the first one is examined again, through the copy at SP+0x22.
                    c.V0 = b.ReadU8(c.SP + 0x30);
                    if (CpuTracking) { Invalidate(2); }
                    c.V1 = b.ReadU8(c.SP + 0x31);
                    if (CpuTracking) { Invalidate(3); }
                    b.WriteU16(c.SP + 0x22, (ushort)(c.V0));
                    if (CpuTracking) { Sh(2, c.SP + 0x22, c.V0); }
                    b.WriteU16(c.SP + 0x24, (ushort)(c.V1));
                    if (CpuTracking) { Sh(3, c.SP + 0x24, c.V1); }
                    c.V0 = b.ReadU16(c.SP + 0x22);
                    if (CpuTracking) { Lh(2, c.SP + 0x22, c.V0); }
                    lhs = c.V0;
                    // Bit 2 (value 4) of the first byte selects the error exit. For example, byte
                    // 0x06 has the bit set and takes that exit, while 0x02 continues.
                    c.V0 = c.V0 & 0x4;
                    if (CpuTracking) { Andi(2, 2, 4, c.V0, lhs); }
                    if (c.V0 == 0) {
                        c.V0 = 0x3;
                        if (CpuTracking) { Const(2, c.V0); }
                    }
                    else {
                        c.V0 = 0x3;
                        if (CpuTracking) { Const(2, c.V0); }
                        c.At = 0x80040000;
                        if (CpuTracking) { Lui(1, c.At); }
                        // Code 3 is written and HandleInterrupt returns before an entry is
                        // selected, so 0x80055BA0 keeps whatever address it held from the previous
                        // pass.
                        b.WriteU32(c.At + 0x7dd0, c.V0);
                        if (CpuTracking) { Sw(2, c.At + 0x7dd0, c.V0); }
                        return;
                    }
                    // The current entry address is the base at 0x80057FE8 plus the index at
                    // 0x80057FEC times 32. For example, base 0x80100000 and index 3 give
                    // 0x80100060.
                    c.V0 = 0x80050000;
                    if (CpuTracking) { Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 0x7fec);
                    if (CpuTracking) { Lw(2, c.V0 + 0x7fec, c.V0); }
                    c.V1 = 0x80050000;
                    if (CpuTracking) { Lui(3, c.V1); }
                    c.V1 = b.ReadU32(c.V1 + 0x7fe8);
                    if (CpuTracking) { Lw(3, c.V1 + 0x7fe8, c.V1); }
                    lhs = c.V0;
                    // A shift left by 5 multiplies by 32, the size of one ring entry; the same
                    // stride is used when the payload area is placed after the entries.
                    c.V0 = c.V0 << 5;
                    if (CpuTracking) { Sll(2, 2, 5, c.V0, lhs); }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (CpuTracking) { Add(3, 3, 2, c.V1, lhs, rhs); }
                    c.At = 0x80050000;
                    if (CpuTracking) { Lui(1, c.At); }
                    // 0x80055BA0 caches the current entry address. Later steps reload it from
                    // here, in particular after each call, which receives c and may change any
                    // register.
                    b.WriteU32(c.At + 0x5ba0, c.V1);
                    if (CpuTracking) { Sw(3, c.At + 0x5ba0, c.V1); }
                    // The entry's first halfword works as its state. It is set to 3 when the entry
                    // is filled and cleared to 0 when an entry is rejected, so any nonzero value
                    // makes this pass end with code 4.
                    c.V0 = b.ReadU16(c.V1);
                    if (CpuTracking) { Lh(2, c.V1, c.V0); }
                    if (c.V0 != 0) {
                        c.V0 = 0x80050000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                        if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                        // In copy mode the counter at 0x80057FD8 is still advanced although
                        // nothing is read on this path; in DMA mode only the code is stored.
                        if (c.V0 == 0) {
                            c.V0 = 0x4;
                            if (CpuTracking) { Const(2, c.V0); }
                        }
                        else {
                            c.V0 = 0x4;
                            if (CpuTracking) { Const(2, c.V0); }
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7fd8);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7fd8, c.V0); }
                            lhs = c.V0;
                            c.V0 = c.V0 + 0x1;
                            if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7fd8, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7fd8, c.V0); }
                            c.V0 = 0x4;
                            if (CpuTracking) { Const(2, c.V0); }
                        }
                        // Code 4 is written from V0, which the copy-mode arm reloads with 4 after
                        // using V0 for the counter increment.
                        c.At = 0x80040000;
                        if (CpuTracking) { Lui(1, c.At); }
                        b.WriteU32(c.At + 0x7dd0, c.V0);
                        if (CpuTracking) { Sw(2, c.At + 0x7dd0, c.V0); }
                    }
                    else {
                        // Empty slot: a fixed run of byte and word stores goes through the
                        // addresses held at 0x80047D88, 0x80047D94, 0x80047D98 and 0x80047D9C.
                        // Each pointer is reloaded before use, and the target at 0x80047D88
                        // receives a zero byte twice.
                        c.V0 = 0x80040000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 0x7d88);
                        if (CpuTracking) { Lw(2, c.V0 + 0x7d88, c.V0); }
                        b.WriteU8(c.V0, (byte)(0));
                        if (CpuTracking) { InvalidateMem(c.V0, 0); }
                        c.V0 = 0x80040000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 0x7d94);
                        if (CpuTracking) { Lw(2, c.V0 + 0x7d94, c.V0); }
                        b.WriteU8(c.V0, (byte)(0));
                        if (CpuTracking) { InvalidateMem(c.V0, 0); }
                        c.V0 = 0x80040000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 0x7d88);
                        if (CpuTracking) { Lw(2, c.V0 + 0x7d88, c.V0); }
                        // A0 is built as 0x20000 | 0x943 = 0x20943, the value stored through the
                        // 0x80047D98 pointer a few steps later.
                        c.A0 = 0x20000;
                        if (CpuTracking) { Lui(4, c.A0); }
                        b.WriteU8(c.V0, (byte)(0));
                        if (CpuTracking) { InvalidateMem(c.V0, 0); }
                        c.V1 = 0x80040000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        c.V1 = b.ReadU32(c.V1 + 0x7d94);
                        if (CpuTracking) { Lw(3, c.V1 + 0x7d94, c.V1); }
                        c.V0 = 0x80;
                        if (CpuTracking) { Const(2, c.V0); }
                        b.WriteU8(c.V1, (byte)(c.V0));
                        if (CpuTracking) { InvalidateMem(c.V1, c.V0); }
                        c.V0 = 0x80040000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 0x7d98);
                        if (CpuTracking) { Lw(2, c.V0 + 0x7d98, c.V0); }
                        lhs = c.A0;
                        c.A0 = c.A0 | 0x943;
                        if (CpuTracking) { Ori(4, 4, 2371, c.A0, lhs); }
                        b.WriteU32(c.V0, c.A0);
                        if (CpuTracking) { Sw(4, c.V0, c.A0); }
                        c.V1 = 0x80040000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        c.V1 = b.ReadU32(c.V1 + 0x7d9c);
                        if (CpuTracking) { Lw(3, c.V1 + 0x7d9c, c.V1); }
                        // 0x1323 is stored through the 0x80047D9C pointer; the completion path
                        // later stores 0x1325 through the same pointer.
                        c.V0 = 0x1323;
                        if (CpuTracking) { Const(2, c.V0); }
                        b.WriteU32(c.V1, c.V0);
                        if (CpuTracking) { Sw(2, c.V1, c.V0); }
                        c.V0 = 0x80080000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        // 0x80080000 - 0x62F8 = 0x80079D08. When that word is nonzero, both byte
                        // loops are skipped, so SP+0x28..0x2B is not refreshed and the later copy
                        // into the entry uses whatever the frame held there.
                        c.V0 = b.ReadU32(c.V0 - 0x62f8);
                        if (CpuTracking) { Lw(2, c.V0 - 0x62f8, c.V0); }
                        if (c.V0 != 0) {
                            c.A0 = 0;
                            if (CpuTracking) { Move(4, 0, c.A0); }
                        }
                        else {
                            c.A0 = 0;
                            if (CpuTracking) { Move(4, 0, c.A0); }
                            lhs = c.SP;
                            c.A1 = c.SP + 0x28;
                            if (CpuTracking) { Addi(5, 29, 40, c.A1, lhs); }
                            // Reads four bytes from the address held at 0x80047D90 into
                            // SP+0x28..0x2B, one per pass. A0 is the index, so pass 0 writes
                            // SP+0x28 and pass 3 writes SP+0x2B, and Poll runs at the top of every
                            // pass.
                            do {
                                Poll(c, m);
                                c.V0 = 0x80040000;
                                if (CpuTracking) { Lui(2, c.V0); }
                                c.V0 = b.ReadU32(c.V0 + 0x7d90);
                                if (CpuTracking) { Lw(2, c.V0 + 0x7d90, c.V0); }
                                lhs = c.A1;
                                rhs = c.A0;
                                c.V1 = lhs + rhs;
                                if (CpuTracking) { Add(3, 5, 4, c.V1, lhs, rhs); }
                                c.V0 = b.ReadU8(c.V0);
                                if (CpuTracking) { Invalidate(2); }
                                lhs = c.A0;
                                c.A0 = c.A0 + 0x1;
                                if (CpuTracking) { Addi(4, 4, 1, c.A0, lhs); }
                                b.WriteU8(c.V1, (byte)(c.V0));
                                if (CpuTracking) { InvalidateMem(c.V1, c.V0); }
                                lhs = c.A0;
                                // The loop continues while the index, already incremented, is
                                // below 4. This gives exactly four passes.
                                c.V0 = (c.A0 < 0x4) ? 1u : 0u;
                                if (CpuTracking) { Sltiu(2, 4, 4, c.V0, lhs); }
                            } while (c.V0 != 0);
                            c.A0 = 0;
                            if (CpuTracking) { Move(4, 0, c.A0); }
                            c.V1 = 0x80040000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 0x7d90);
                            if (CpuTracking) { Lw(3, c.V1 + 0x7d90, c.V1); }
                            // Eight more byte reads from the same address follow and their values
                            // are dropped. Here the pointer at 0x80047D90 is read once before the
                            // loop instead of on every pass.
                            do {
                                Poll(c, m);
                                c.V0 = b.ReadU8(c.V1);
                                if (CpuTracking) { Invalidate(2); }
                                lhs = c.A0;
                                c.A0 = c.A0 + 0x1;
                                if (CpuTracking) { Addi(4, 4, 1, c.A0, lhs); }
                                lhs = c.A0;
                                c.V0 = (c.A0 < 0x8) ? 1u : 0u;
                                if (CpuTracking) { Sltiu(2, 4, 8, c.V0, lhs); }
                            } while (c.V0 != 0);
                        }
                        c.V0 = 0x80050000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                        if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                        // Header fetch into the current entry. DMA mode calls _st_dma with A0=3,
                        // A1=entry, A2=0, A3=8 and stack arguments 0x11000000, 0, 0; copy mode
                        // calls _st_copy_words instead.
                        if (c.V0 == 0) {
                            c.T0 = 0x11000000;
                            if (CpuTracking) { Lui(8, c.T0); }
                            c.A0 = 0x3;
                            if (CpuTracking) { Const(4, c.A0); }
                            c.A2 = 0;
                            if (CpuTracking) { Move(6, 0, c.A2); }
                            c.A1 = 0x80050000;
                            if (CpuTracking) { Lui(5, c.A1); }
                            c.A1 = b.ReadU32(c.A1 + 0x5ba0);
                            if (CpuTracking) { Lw(5, c.A1 + 0x5ba0, c.A1); }
                            c.A3 = 0x8;
                            if (CpuTracking) { Const(7, c.A3); }
                            // Stack slots SP+0x10, 0x14 and 0x18 carry _st_dma's arguments beyond
                            // A0 to A3; they are rewritten before every _st_dma call in this
                            // method.
                            b.WriteU32(c.SP + 0x10, c.T0);
                            if (CpuTracking) { Sw(8, c.SP + 0x10, c.T0); }
                            b.WriteU32(c.SP + 0x14, 0);
                            if (CpuTracking) { Sw(0, c.SP + 0x14, 0); }
                            b.WriteU32(c.SP + 0x18, 0);
                            if (CpuTracking) { Sw(0, c.SP + 0x18, 0); }
                            c.RA = 0x800F8A2C;
                            if (CpuTracking) { Const(31, c.RA); }
                            _st_dma(c, m);
                        }
                        else {
                            // Copy mode: A0 is the entry, A1 is the source base (V0, the
                            // 0x80057FB8 word) plus the counter shifted left by 11, A2 is 8 and A3
                            // is 0. For example, base 0x80200000 and counter 2 give 0x80201000,
                            // the start of the third 2048-byte block.
                            c.T0 = 0x11000000;
                            if (CpuTracking) { Lui(8, c.T0); }
                            c.A2 = 0x8;
                            if (CpuTracking) { Const(6, c.A2); }
                            c.A3 = 0;
                            if (CpuTracking) { Move(7, 0, c.A3); }
                            c.A1 = 0x80050000;
                            if (CpuTracking) { Lui(5, c.A1); }
                            c.A1 = b.ReadU32(c.A1 + 0x7fd8);
                            if (CpuTracking) { Lw(5, c.A1 + 0x7fd8, c.A1); }
                            c.A0 = 0x80050000;
                            if (CpuTracking) { Lui(4, c.A0); }
                            c.A0 = b.ReadU32(c.A0 + 0x5ba0);
                            if (CpuTracking) { Lw(4, c.A0 + 0x5ba0, c.A0); }
                            lhs = c.A1;
                            c.A1 = c.A1 << 11;
                            if (CpuTracking) { Sll(5, 5, 11, c.A1, lhs); }
                            lhs = c.V0;
                            rhs = c.A1;
                            c.A1 = lhs + rhs;
                            if (CpuTracking) { Add(5, 2, 5, c.A1, lhs, rhs); }
                            c.RA = 0x800F8A00;
                            if (CpuTracking) { Const(31, c.RA); }
                            // The counter is not advanced after this copy; the payload copy later
                            // reads the same block at offset 0x20 and advances the counter then.
                            _st_copy_words(c, m);
                        }
                        // Waits on the word reached through 0x80047DB8. If bit 24 is set, Poll
                        // runs and the word is read again until the bit clears; the wait has no
                        // pass limit.
                        c.A0 = 0x80040000;
                        if (CpuTracking) { Lui(4, c.A0); }
                        c.A0 = b.ReadU32(c.A0 + 0x7db8);
                        if (CpuTracking) { Lw(4, c.A0 + 0x7db8, c.A0); }
                        c.V0 = b.ReadU32(c.A0);
                        if (CpuTracking) { Lw(2, c.A0, c.V0); }
                        c.V1 = 0x1000000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs & rhs;
                        if (CpuTracking) { Bitwise(2, 2, 3, c.V0, lhs, rhs); }
                        if (c.V0 == 0) {
                            c.V1 = c.A0;
                            if (CpuTracking) { Move(3, 4, c.V1); }
                        }
                        else {
                            c.V1 = c.A0;
                            if (CpuTracking) { Move(3, 4, c.V1); }
                            c.A0 = 0x1000000;
                            if (CpuTracking) { Lui(4, c.A0); }
                            // A0 holds the mask 0x1000000 and V1 the address, so each pass rereads
                            // the same word after calling Poll.
                            do {
                                Poll(c, m);
                                c.V0 = b.ReadU32(c.V1);
                                if (CpuTracking) { Lw(2, c.V1, c.V0); }
                                lhs = c.V0;
                                rhs = c.A0;
                                c.V0 = lhs & rhs;
                                if (CpuTracking) { Bitwise(2, 2, 4, c.V0, lhs, rhs); }
                            } while (c.V0 != 0);
                        }
                        // A0 becomes 0x20000 | 0x843 = 0x20843; it is stored through the
                        // 0x80047D98 pointer only after the entry update below.
                        c.A0 = 0x20000;
                        if (CpuTracking) { Lui(4, c.A0); }
                        lhs = c.A0;
                        c.A0 = c.A0 | 0x843;
                        if (CpuTracking) { Ori(4, 4, 2115, c.A0, lhs); }
                        c.V0 = 0x80050000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 0x5ba0);
                        if (CpuTracking) { Lw(2, c.V0 + 0x5ba0, c.V0); }
                        c.V1 = 0x80040000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        c.V1 = b.ReadU32(c.V1 + 0x7d98);
                        if (CpuTracking) { Lw(3, c.V1 + 0x7d98, c.V1); }
                        // The ReadWordLeft and ReadWordRight pair assembles the four bytes at
                        // SP+0x28..0x2B into A1 without any alignment requirement. The
                        // WriteWordLeft and WriteWordRight pair then stores them at
                        // entry+0x1C..0x1F, replacing the last word of the 32-byte entry.
                        c.A1 = b.ReadWordLeft(c.A1, c.SP + 0x2b);
                        if (CpuTracking) { Invalidate(5); }
                        c.A1 = b.ReadWordRight(c.A1, c.SP + 0x28);
                        if (CpuTracking) { Invalidate(5); }
                        b.WriteWordLeft(c.V0 + 0x1f, c.A1);
                        if (CpuTracking) { InvalidateMem(c.V0 + 0x1f, c.A1); }
                        b.WriteWordRight(c.V0 + 0x1c, c.A1);
                        if (CpuTracking) { InvalidateMem(c.V0 + 0x1c, c.A1); }
                        b.WriteU32(c.V1, c.A0);
                        if (CpuTracking) { Sw(4, c.V1, c.A0); }
                        c.V1 = 0x80040000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        c.V1 = b.ReadU32(c.V1 + 0x7d9c);
                        if (CpuTracking) { Lw(3, c.V1 + 0x7d9c, c.V1); }
                        // 0x1325 is stored through the 0x80047D9C pointer, after the 0x20843 store
                        // through the 0x80047D98 pointer.
                        c.V0 = 0x1325;
                        if (CpuTracking) { Const(2, c.V0); }
                        b.WriteU32(c.V1, c.V0);
                        if (CpuTracking) { Sw(2, c.V1, c.V0); }
                        c.V1 = 0x80050000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        // Pending-match check. It applies only when 0x80057FD4 is exactly 1 and
                        // the word at 0x80057FFC is nonzero; in that case the entry's halfword at
                        // +8 must equal that word.
                        c.V1 = b.ReadU32(c.V1 + 0x7fd4);
                        if (CpuTracking) { Lw(3, c.V1 + 0x7fd4, c.V1); }
                        c.V0 = 0x1;
                        if (CpuTracking) { Const(2, c.V0); }
                        if (c.V1 == c.V0) {
                            c.A0 = 0x80050000;
                            if (CpuTracking) { Lui(4, c.A0); }
                            c.A0 = b.ReadU32(c.A0 + 0x7ffc);
                            if (CpuTracking) { Lw(4, c.A0 + 0x7ffc, c.A0); }
                            if (c.A0 != 0) {
                                c.V1 = 0x80050000;
                                if (CpuTracking) { Lui(3, c.V1); }
                                c.V1 = b.ReadU32(c.V1 + 0x5ba0);
                                if (CpuTracking) { Lw(3, c.V1 + 0x5ba0, c.V1); }
                                c.V0 = b.ReadU16(c.V1 + 8);
                                if (CpuTracking) { Lh(2, c.V1 + 8, c.V0); }
                                // Mismatch: the entry's first halfword is cleared and the pass
                                // ends without a status code. In copy mode 0x80057FD8 is advanced
                                // first, so the next pass reads the following 2048-byte block.
                                if (c.A0 != c.V0) {
                                    b.WriteU16(c.V1, 0);
                                    if (CpuTracking) { Sh(0, c.V1, 0); }
                                    c.V0 = 0x80050000;
                                    if (CpuTracking) { Lui(2, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                                    if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                                    if (c.V0 == 0) {
                                        return;
                                    }
                                    c.V0 = 0x80050000;
                                    if (CpuTracking) { Lui(2, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 + 0x7fd8);
                                    if (CpuTracking) { Lw(2, c.V0 + 0x7fd8, c.V0); }
                                    lhs = c.V0;
                                    c.V0 = c.V0 + 0x1;
                                    if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                                    c.At = 0x80050000;
                                    if (CpuTracking) { Lui(1, c.At); }
                                    b.WriteU32(c.At + 0x7fd8, c.V0);
                                    if (CpuTracking) { Sw(2, c.At + 0x7fd8, c.V0); }
                                    return;
                                }
                                // Match: 0x80057FD4 is cleared, so this check is skipped on later
                                // passes until a hook path below sets it back to 1.
                                c.At = 0x80050000;
                                if (CpuTracking) { Lui(1, c.At); }
                                b.WriteU32(c.At + 0x7fd4, 0);
                                if (CpuTracking) { Sw(0, c.At + 0x7fd4, 0); }
                            }
                        }
                        // Header test: the first halfword must be 0x160, and bits 10 to 14 of the
                        // halfword at +2 must equal the word at 0x80057FC0. For example, 0x2C00 >>
                        // 10 = 0xB and 0xB & 0x1F = 11, so 0x80057FC0 must hold 11.
                        c.A0 = 0x80050000;
                        if (CpuTracking) { Lui(4, c.A0); }
                        c.A0 = b.ReadU32(c.A0 + 0x5ba0);
                        if (CpuTracking) { Lw(4, c.A0 + 0x5ba0, c.A0); }
                        c.V1 = b.ReadU16(c.A0);
                        if (CpuTracking) { Lh(3, c.A0, c.V1); }
                        c.V0 = 0x160;
                        if (CpuTracking) { Const(2, c.V0); }
                        // headerMatches stays false when the first halfword is not 0x160, so the
                        // +2 halfword and 0x80057FC0 are read only for that value.
                        bool headerMatches = false;
                        if (c.V1 == c.V0) {
                            c.V0 = b.ReadU16(c.A0 + 0x2);
                            if (CpuTracking) { Lh(2, c.A0 + 0x2, c.V0); }
                            c.V1 = 0x80050000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 0x7fc0);
                            if (CpuTracking) { Lw(3, c.V1 + 0x7fc0, c.V1); }
                            lhs = c.V0;
                            c.V0 = c.V0 >> 10;
                            if (CpuTracking) { Srl(2, 2, 10, c.V0, lhs); }
                            lhs = c.V0;
                            c.V0 = c.V0 & 0x1f;
                            if (CpuTracking) { Andi(2, 2, 31, c.V0, lhs); }
                            headerMatches = c.V0 == c.V1;
                        }
                        // Rejected header: copy mode resets the counter at 0x80057FD8 to 0, code 5
                        // is recorded, and the entry's first halfword is cleared so the same slot
                        // is reused on the next pass.
                        if (!headerMatches) {
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                            if (c.V0 != 0) {
                                c.At = 0x80050000;
                                if (CpuTracking) { Lui(1, c.At); }
                                b.WriteU32(c.At + 0x7fd8, 0);
                                if (CpuTracking) { Sw(0, c.At + 0x7fd8, 0); }
                            }
                            else {
                                c.V0 = b.ReadU16(c.A0);
                                if (CpuTracking) { Lh(2, c.A0, c.V0); }
                            }
                            c.V1 = 0x80050000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 0x5ba0);
                            if (CpuTracking) { Lw(3, c.V1 + 0x5ba0, c.V1); }
                            c.V0 = 0x5;
                            if (CpuTracking) { Const(2, c.V0); }
                            c.At = 0x80040000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7dd0, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7dd0, c.V0); }
                            // V1 was reloaded from 0x80055BA0 just above, so the cleared halfword
                            // belongs to the entry that failed the test.
                            b.WriteU16(c.V1, 0);
                            if (CpuTracking) { Sh(0, c.V1, 0); }
                            return;
                        }
                        c.V1 = 0x80050000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        // 0x80057FDC, read sign-extended, is the position expected within the
                        // current group, and it is compared with the entry's halfword at +4.
                        c.V1 = (uint)(short)b.ReadU16(c.V1 + 0x7fdc);
                        if (CpuTracking) { Lh(3, c.V1 + 0x7fdc, c.V1); }
                        c.V0 = b.ReadU16(c.A0 + 4);
                        if (CpuTracking) { Lh(2, c.A0 + 4, c.V0); }
                        bool sectorInSequence = false;
                        // A matching position is not enough when 0x80057FC8 is nonzero: the
                        // entry's halfword at +8 must then equal that value too.
                        if (c.V1 == c.V0) {
                            c.V1 = 0x80050000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 0x7fc8);
                            if (CpuTracking) { Lw(3, c.V1 + 0x7fc8, c.V1); }
                            // When 0x80057FC8 is zero, no group value is set, so a matching
                            // position alone marks the entry as in sequence.
                            if (c.V1 == 0) {
                                sectorInSequence = true;
                            }
                            else {
                                c.V0 = b.ReadU16(c.A0 + 8);
                                if (CpuTracking) { Lh(2, c.A0 + 8, c.V0); }
                                sectorInSequence = c.V1 == c.V0;
                            }
                        }
                        // Out of sequence: init_ring_status receives A0 = the word at 0x80057FF0
                        // and A1 = 0x80057FEC minus that word, e.g. 5 - 2 = 3. Afterwards the
                        // index at 0x80057FEC is set back to 0x80057FF0, the entry is cleared and
                        // code 6 is recorded.
                        if (!sectorInSequence) {
                            c.A0 = 0x80050000;
                            if (CpuTracking) { Lui(4, c.A0); }
                            c.A0 = b.ReadU32(c.A0 + 0x7ff0);
                            if (CpuTracking) { Lw(4, c.A0 + 0x7ff0, c.A0); }
                            c.A1 = 0x80050000;
                            if (CpuTracking) { Lui(5, c.A1); }
                            c.A1 = b.ReadU32(c.A1 + 0x7fec);
                            if (CpuTracking) { Lw(5, c.A1 + 0x7fec, c.A1); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            // Both sequence markers are cleared before the call. The next accepted
                            // entry must therefore have +4 equal to 0, which is the group-start
                            // case below.
                            b.WriteU32(c.At + 0x7fc8, 0);
                            if (CpuTracking) { Sw(0, c.At + 0x7fc8, 0); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU16(c.At + 0x7fdc, 0);
                            if (CpuTracking) { Sh(0, c.At + 0x7fdc, 0); }
                            lhs = c.A1;
                            rhs = c.A0;
                            c.A1 = lhs - rhs;
                            if (CpuTracking) { Sub(5, 5, 4, c.A1, lhs, rhs); }
                            c.RA = 0x800F8C00;
                            if (CpuTracking) { Const(31, c.RA); }
                            init_ring_status(c, m);
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7ff0);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7ff0, c.V0); }
                            // The entry address is read from 0x80055BA0 after init_ring_status
                            // returns, so the halfword cleared next is the current entry's
                            // whatever registers the call changed.
                            c.V1 = 0x80050000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 0x5ba0);
                            if (CpuTracking) { Lw(3, c.V1 + 0x5ba0, c.V1); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7fec, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7fec, c.V0); }
                            b.WriteU16(c.V1, 0);
                            if (CpuTracking) { Sh(0, c.V1, 0); }
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                            // Both arms end with V0 = 6; the copy-mode arm borrows V0 to advance
                            // 0x80057FD8 and then sets 6 again before the common store.
                            if (c.V0 == 0) {
                                c.V0 = 0x6;
                                if (CpuTracking) { Const(2, c.V0); }
                            }
                            else {
                                c.V0 = 0x6;
                                if (CpuTracking) { Const(2, c.V0); }
                                c.V0 = 0x80050000;
                                if (CpuTracking) { Lui(2, c.V0); }
                                c.V0 = b.ReadU32(c.V0 + 0x7fd8);
                                if (CpuTracking) { Lw(2, c.V0 + 0x7fd8, c.V0); }
                                lhs = c.V0;
                                c.V0 = c.V0 + 0x1;
                                if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                                c.At = 0x80050000;
                                if (CpuTracking) { Lui(1, c.At); }
                                b.WriteU32(c.At + 0x7fd8, c.V0);
                                if (CpuTracking) { Sw(2, c.At + 0x7fd8, c.V0); }
                                c.V0 = 0x6;
                                if (CpuTracking) { Const(2, c.V0); }
                            }
                            c.At = 0x80040000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7dd0, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7dd0, c.V0); }
                            return;
                        }
                        c.V1 = 0x80050000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        c.V1 = b.ReadU32(c.V1 + 0x5ba0);
                        if (CpuTracking) { Lw(3, c.V1 + 0x5ba0, c.V1); }
                        c.V0 = b.ReadU16(c.V1 + 4);
                        if (CpuTracking) { Lh(2, c.V1 + 4, c.V0); }
                        // A nonzero halfword at +4 continues a group: code 0xA is taken directly,
                        // with no limit or space check. Only the first entry of a group (+4 equal
                        // to 0) goes through the setup below.
                        if (c.V0 != 0) {
                            c.V0 = 0xa;
                            if (CpuTracking) { Const(2, c.V0); }
                        }
                        else {
                            c.V0 = 0xa;
                            if (CpuTracking) { Const(2, c.V0); }
                            // Group start: the halfword at +8 is saved in 0x80057FC8 and the
                            // position counter 0x80057FDC is reset to 0, so later entries of this
                            // group must repeat the same +8 value.
                            c.V0 = b.ReadU16(c.V1 + 8);
                            if (CpuTracking) { Lh(2, c.V1 + 8, c.V0); }
                            c.V1 = 0x80050000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 0x7fd0);
                            if (CpuTracking) { Lw(3, c.V1 + 0x7fd0, c.V1); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU16(c.At + 0x7fdc, 0);
                            if (CpuTracking) { Sh(0, c.At + 0x7fdc, 0); }
                            lhs = c.V0;
                            c.V0 = c.V0 & 0xffff;
                            if (CpuTracking) { Andi(2, 2, 65535, c.V0, lhs); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7fc8, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7fc8, c.V0); }
                            // A zero limit at 0x80057FD0 skips the limit test. Otherwise a +8
                            // value not below the limit (e.g. 40 with a limit of 40) leads to the
                            // rewind, hook and code 7 path.
                            if (c.V1 == 0) {
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = (lhs < rhs) ? 1u : 0u;
                                if (CpuTracking) { Sltu(2, 2, 3, c.V0, lhs, rhs); }
                            }
                            else {
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = (lhs < rhs) ? 1u : 0u;
                                if (CpuTracking) { Sltu(2, 2, 3, c.V0, lhs, rhs); }
                                // An Sltu result of 0 means +8 is at or above the limit. That path
                                // rewinds the ring exactly like the out-of-sequence path, then
                                // sets 0x80057FD4 to 1 and calls the hook.
                                if (c.V0 == 0) {
                                    c.A0 = 0x80050000;
                                    if (CpuTracking) { Lui(4, c.A0); }
                                    c.A0 = b.ReadU32(c.A0 + 0x7ff0);
                                    if (CpuTracking) { Lw(4, c.A0 + 0x7ff0, c.A0); }
                                    c.A1 = 0x80050000;
                                    if (CpuTracking) { Lui(5, c.A1); }
                                    c.A1 = b.ReadU32(c.A1 + 0x7fec);
                                    if (CpuTracking) { Lw(5, c.A1 + 0x7fec, c.A1); }
                                    c.At = 0x80050000;
                                    if (CpuTracking) { Lui(1, c.At); }
                                    b.WriteU32(c.At + 0x7fc8, 0);
                                    if (CpuTracking) { Sw(0, c.At + 0x7fc8, 0); }
                                    c.At = 0x80050000;
                                    if (CpuTracking) { Lui(1, c.At); }
                                    b.WriteU16(c.At + 0x7fdc, 0);
                                    if (CpuTracking) { Sh(0, c.At + 0x7fdc, 0); }
                                    lhs = c.A1;
                                    rhs = c.A0;
                                    c.A1 = lhs - rhs;
                                    if (CpuTracking) { Sub(5, 5, 4, c.A1, lhs, rhs); }
                                    c.RA = 0x800F8CCC;
                                    if (CpuTracking) { Const(31, c.RA); }
                                    init_ring_status(c, m);
                                    c.V0 = 0x80050000;
                                    if (CpuTracking) { Lui(2, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 + 0x7ff0);
                                    if (CpuTracking) { Lw(2, c.V0 + 0x7ff0, c.V0); }
                                    c.V1 = 0x80050000;
                                    if (CpuTracking) { Lui(3, c.V1); }
                                    c.V1 = b.ReadU32(c.V1 + 0x5ba0);
                                    if (CpuTracking) { Lw(3, c.V1 + 0x5ba0, c.V1); }
                                    c.At = 0x80050000;
                                    if (CpuTracking) { Lui(1, c.At); }
                                    b.WriteU32(c.At + 0x7fec, c.V0);
                                    if (CpuTracking) { Sw(2, c.At + 0x7fec, c.V0); }
                                    b.WriteU16(c.V1, 0);
                                    if (CpuTracking) { Sh(0, c.V1, 0); }
                                    c.V1 = 0x80050000;
                                    if (CpuTracking) { Lui(3, c.V1); }
                                    // 0x80055BB4 holds an optional code address. 0x80057FD4 is set
                                    // to 1 either way, and Dispatcher.Call runs the code at that
                                    // address with RA preset only when the address is nonzero.
                                    c.V1 = b.ReadU32(c.V1 + 0x5bb4);
                                    if (CpuTracking) { Lw(3, c.V1 + 0x5bb4, c.V1); }
                                    c.V0 = 0x1;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    c.At = 0x80050000;
                                    if (CpuTracking) { Lui(1, c.At); }
                                    if (c.V1 == 0) {
                                        b.WriteU32(c.At + 0x7fd4, c.V0);
                                        if (CpuTracking) { Sw(2, c.At + 0x7fd4, c.V0); }
                                    }
                                    else {
                                        b.WriteU32(c.At + 0x7fd4, c.V0);
                                        if (CpuTracking) { Sw(2, c.At + 0x7fd4, c.V0); }
                                        c.RA = 0x800F8D08;
                                        Dispatcher.Call(c, m, c.V1);
                                    }
                                    c.V0 = 0x80050000;
                                    if (CpuTracking) { Lui(2, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                                    if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                                    // Code 7 is recorded, and the counter at 0x80057FD8 is
                                    // advanced in copy mode, as on the other rejecting exits.
                                    if (c.V0 == 0) {
                                        c.V0 = 0x7;
                                        if (CpuTracking) { Const(2, c.V0); }
                                    }
                                    else {
                                        c.V0 = 0x7;
                                        if (CpuTracking) { Const(2, c.V0); }
                                        c.V0 = 0x80050000;
                                        if (CpuTracking) { Lui(2, c.V0); }
                                        c.V0 = b.ReadU32(c.V0 + 0x7fd8);
                                        if (CpuTracking) { Lw(2, c.V0 + 0x7fd8, c.V0); }
                                        lhs = c.V0;
                                        c.V0 = c.V0 + 0x1;
                                        if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                                        c.At = 0x80050000;
                                        if (CpuTracking) { Lui(1, c.At); }
                                        b.WriteU32(c.At + 0x7fd8, c.V0);
                                        if (CpuTracking) { Sw(2, c.At + 0x7fd8, c.V0); }
                                        c.V0 = 0x7;
                                        if (CpuTracking) { Const(2, c.V0); }
                                    }
                                    c.At = 0x80040000;
                                    if (CpuTracking) { Lui(1, c.At); }
                                    b.WriteU32(c.At + 0x7dd0, c.V0);
                                    if (CpuTracking) { Sw(2, c.At + 0x7dd0, c.V0); }
                                    return;
                                }
                            }
                            // Space check: free = word at 0x80057FF8 - index - 1, compared
                            // unsigned with the entry's halfword at +6. For example, 16 - 10 - 1 =
                            // 5 against 8 means the group does not fit. If the index is at or
                            // above 0x80057FF8, the subtraction wraps to a large value and the
                            // group is treated as fitting.
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7ff8);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7ff8, c.V0); }
                            c.V1 = 0x80050000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 0x7fec);
                            if (CpuTracking) { Lw(3, c.V1 + 0x7fec, c.V1); }
                            c.A0 = 0x80050000;
                            if (CpuTracking) { Lui(4, c.A0); }
                            c.A0 = b.ReadU32(c.A0 + 0x5ba0);
                            if (CpuTracking) { Lw(4, c.A0 + 0x5ba0, c.A0); }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs - rhs;
                            if (CpuTracking) { Sub(2, 2, 3, c.V0, lhs, rhs); }
                            c.V1 = b.ReadU16(c.A0 + 6);
                            if (CpuTracking) { Lh(3, c.A0 + 6, c.V1); }
                            lhs = c.V0;
                            c.V0 = c.V0 - 0x1;
                            if (CpuTracking) { Addi(2, 2, -1, c.V0, lhs); }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = (lhs < rhs) ? 1u : 0u;
                            if (CpuTracking) { Sltu(2, 2, 3, c.V0, lhs, rhs); }
                            // Not enough room. With no limit set at 0x80057FD0, the entry is kept
                            // with its first halfword set to 1, 0x80057FD4 is set, the hook runs
                            // and code 8 is recorded.
                            if (c.V0 != 0) {
                                c.V0 = 0x80050000;
                                if (CpuTracking) { Lui(2, c.V0); }
                                c.V0 = b.ReadU32(c.V0 + 0x7fd0);
                                if (CpuTracking) { Lw(2, c.V0 + 0x7fd0, c.V0); }
                                if (c.V0 != 0) {
                                    c.V0 = 0x1;
                                    if (CpuTracking) { Const(2, c.V0); }
                                }
                                else {
                                    c.V0 = 0x1;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    // Unlike the code 9 path, the entry is not cleared here; its
                                    // first halfword becomes 1, so a later pass that selects it
                                    // takes the code 4 exit.
                                    b.WriteU16(c.A0, (ushort)(c.V0));
                                    if (CpuTracking) { Sh(2, c.A0, c.V0); }
                                    c.V1 = 0x80050000;
                                    if (CpuTracking) { Lui(3, c.V1); }
                                    c.V1 = b.ReadU32(c.V1 + 0x5bb4);
                                    if (CpuTracking) { Lw(3, c.V1 + 0x5bb4, c.V1); }
                                    c.V0 = 0x1;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    c.At = 0x80050000;
                                    if (CpuTracking) { Lui(1, c.At); }
                                    if (c.V1 == 0) {
                                        b.WriteU32(c.At + 0x7fd4, c.V0);
                                        if (CpuTracking) { Sw(2, c.At + 0x7fd4, c.V0); }
                                    }
                                    else {
                                        b.WriteU32(c.At + 0x7fd4, c.V0);
                                        if (CpuTracking) { Sw(2, c.At + 0x7fd4, c.V0); }
                                        c.RA = 0x800F8DAC;
                                        Dispatcher.Call(c, m, c.V1);
                                    }
                                    c.V0 = 0x80050000;
                                    if (CpuTracking) { Lui(2, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                                    if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                                    if (c.V0 == 0) {
                                        c.V0 = 0x8;
                                        if (CpuTracking) { Const(2, c.V0); }
                                    }
                                    else {
                                        c.V0 = 0x8;
                                        if (CpuTracking) { Const(2, c.V0); }
                                        c.V0 = 0x80050000;
                                        if (CpuTracking) { Lui(2, c.V0); }
                                        c.V0 = b.ReadU32(c.V0 + 0x7fd8);
                                        if (CpuTracking) { Lw(2, c.V0 + 0x7fd8, c.V0); }
                                        lhs = c.V0;
                                        c.V0 = c.V0 + 0x1;
                                        if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                                        c.At = 0x80050000;
                                        if (CpuTracking) { Lui(1, c.At); }
                                        b.WriteU32(c.At + 0x7fd8, c.V0);
                                        if (CpuTracking) { Sw(2, c.At + 0x7fd8, c.V0); }
                                        c.V0 = 0x8;
                                        if (CpuTracking) { Const(2, c.V0); }
                                    }
                                    c.At = 0x80040000;
                                    if (CpuTracking) { Lui(1, c.At); }
                                    b.WriteU32(c.At + 0x7dd0, c.V0);
                                    if (CpuTracking) { Sw(2, c.At + 0x7dd0, c.V0); }
                                    return;
                                }
                                // Not enough room, with a limit set. If the first entry at the
                                // base (0x80057FE8) is occupied, the current entry is cleared and
                                // code 9 is recorded; otherwise the current entry is moved to slot
                                // 0.
                                c.V0 = 0x80050000;
                                if (CpuTracking) { Lui(2, c.V0); }
                                c.V0 = b.ReadU32(c.V0 + 0x7fe8);
                                if (CpuTracking) { Lw(2, c.V0 + 0x7fe8, c.V0); }
                                // The base entry's first halfword is read sign-extended; only zero
                                // versus nonzero matters here.
                                c.V0 = (uint)(short)b.ReadU16(c.V0);
                                if (CpuTracking) { Lh(2, c.V0, c.V0); }
                                if (c.V0 == 0) {
                                    c.V0 = 0x1;
                                    if (CpuTracking) { Const(2, c.V0); }
                                }
                                else {
                                    c.V0 = 0x1;
                                    if (CpuTracking) { Const(2, c.V0); }
                                    // A0 still holds the current entry address, so it is the
                                    // current entry that is released, not the one at the base.
                                    b.WriteU16(c.A0, 0);
                                    if (CpuTracking) { Sh(0, c.A0, 0); }
                                    c.V0 = 0x80050000;
                                    if (CpuTracking) { Lui(2, c.V0); }
                                    c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                                    if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                                    if (c.V0 == 0) {
                                        c.V0 = 0x9;
                                        if (CpuTracking) { Const(2, c.V0); }
                                    }
                                    else {
                                        c.V0 = 0x9;
                                        if (CpuTracking) { Const(2, c.V0); }
                                        c.V0 = 0x80050000;
                                        if (CpuTracking) { Lui(2, c.V0); }
                                        c.V0 = b.ReadU32(c.V0 + 0x7fd8);
                                        if (CpuTracking) { Lw(2, c.V0 + 0x7fd8, c.V0); }
                                        lhs = c.V0;
                                        c.V0 = c.V0 + 0x1;
                                        if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                                        c.At = 0x80050000;
                                        if (CpuTracking) { Lui(1, c.At); }
                                        b.WriteU32(c.At + 0x7fd8, c.V0);
                                        if (CpuTracking) { Sw(2, c.At + 0x7fd8, c.V0); }
                                        c.V0 = 0x9;
                                        if (CpuTracking) { Const(2, c.V0); }
                                    }
                                    c.At = 0x80040000;
                                    if (CpuTracking) { Lui(1, c.At); }
                                    b.WriteU32(c.At + 0x7dd0, c.V0);
                                    if (CpuTracking) { Sw(2, c.At + 0x7dd0, c.V0); }
                                    return;
                                }
                                // Relocation: the current entry is marked 1 first, so the copy
                                // made below also starts with 1. The index at 0x80057FEC is reset
                                // to 0 before the eight words are copied.
                                b.WriteU16(c.A0, (ushort)(c.V0));
                                if (CpuTracking) { Sh(2, c.A0, c.V0); }
                                c.A1 = 0x80050000;
                                if (CpuTracking) { Lui(5, c.A1); }
                                c.A1 = b.ReadU32(c.A1 + 0x7fe8);
                                if (CpuTracking) { Lw(5, c.A1 + 0x7fe8, c.A1); }
                                c.V1 = 0x80050000;
                                if (CpuTracking) { Lui(3, c.V1); }
                                c.V1 = b.ReadU32(c.V1 + 0x5ba0);
                                if (CpuTracking) { Lw(3, c.V1 + 0x5ba0, c.V1); }
                                c.A0 = 0;
                                if (CpuTracking) { Move(4, 0, c.A0); }
                                c.At = 0x80050000;
                                if (CpuTracking) { Lui(1, c.At); }
                                b.WriteU32(c.At + 0x7fec, 0);
                                if (CpuTracking) { Sw(0, c.At + 0x7fec, 0); }
                                // Copies 32 bytes, with V1 walking the source and A1 the
                                // destination. A1 advances only when another pass follows, so the
                                // extra add after the loop leaves it at base + 0x20.
                                do {
                                    Poll(c, m);
                                    c.V0 = b.ReadU32(c.V1);
                                    if (CpuTracking) { Lw(2, c.V1, c.V0); }
                                    lhs = c.V1;
                                    c.V1 = c.V1 + 0x4;
                                    if (CpuTracking) { Addi(3, 3, 4, c.V1, lhs); }
                                    lhs = c.A0;
                                    c.A0 = c.A0 + 0x1;
                                    if (CpuTracking) { Addi(4, 4, 1, c.A0, lhs); }
                                    b.WriteU32(c.A1, c.V0);
                                    if (CpuTracking) { Sw(2, c.A1, c.V0); }
                                    lhs = c.A0;
                                    c.V0 = (c.A0 < 0x8) ? 1u : 0u;
                                    if (CpuTracking) { Sltiu(2, 4, 8, c.V0, lhs); }
                                    if (c.V0 == 0) {
                                        break;
                                    }
                                    lhs = c.A1;
                                    c.A1 = c.A1 + 0x4;
                                    if (CpuTracking) { Addi(5, 5, 4, c.A1, lhs); }
                                } while (true);
                                lhs = c.A1;
                                c.A1 = c.A1 + 0x4;
                                if (CpuTracking) { Addi(5, 5, 4, c.A1, lhs); }
                                c.V0 = 0x80050000;
                                if (CpuTracking) { Lui(2, c.V0); }
                                c.V0 = b.ReadU32(c.V0 + 0x7fe8);
                                if (CpuTracking) { Lw(2, c.V0 + 0x7fe8, c.V0); }
                                c.At = 0x80050000;
                                if (CpuTracking) { Lui(1, c.At); }
                                // 0x80055BA0 now points at the base, so the header checks already
                                // done stay valid and the payload goes to slot 0's data area.
                                b.WriteU32(c.At + 0x5ba0, c.V0);
                                if (CpuTracking) { Sw(2, c.At + 0x5ba0, c.V0); }
                            }
                            // Stores the current index (0 after a relocation) in 0x80057FF0; this
                            // is the value the rewind paths later restore 0x80057FEC to.
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7fec);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7fec, c.V0); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7ff0, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7ff0, c.V0); }
                            c.V0 = 0xa;
                            if (CpuTracking) { Const(2, c.V0); }
                        }
                        // Code 0xA, written for every accepted entry, is followed by the payload
                        // setup; 0x80057FDC then grows by one per accepted entry.
                        c.At = 0x80040000;
                        if (CpuTracking) { Lui(1, c.At); }
                        b.WriteU32(c.At + 0x7dd0, c.V0);
                        if (CpuTracking) { Sw(2, c.At + 0x7dd0, c.V0); }
                        c.V0 = 0x80050000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU16(c.V0 + 0x7fdc);
                        if (CpuTracking) { Lh(2, c.V0 + 0x7fdc, c.V0); }
                        c.A0 = 0x80050000;
                        if (CpuTracking) { Lui(4, c.A0); }
                        c.A0 = b.ReadU32(c.A0 + 0x7ff8);
                        if (CpuTracking) { Lw(4, c.A0 + 0x7ff8, c.A0); }
                        c.V1 = 0x80050000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        c.V1 = b.ReadU32(c.V1 + 0x7fe8);
                        if (CpuTracking) { Lw(3, c.V1 + 0x7fe8, c.V1); }
                        c.A1 = 0x80050000;
                        if (CpuTracking) { Lui(5, c.A1); }
                        c.A1 = b.ReadU32(c.A1 + 0x7fec);
                        if (CpuTracking) { Lw(5, c.A1 + 0x7fec, c.A1); }
                        // The payload target is base + 0x80057FF8 * 32 + index * 2016, so the data
                        // slots start right after the entries. For example, base 0x80100000, 16
                        // entries and index 2 give 0x80100000 + 0x200 + 0xFC0 = 0x801011C0.
                        lhs = c.V0;
                        c.V0 = c.V0 + 0x1;
                        if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                        lhs = c.A0;
                        c.A0 = c.A0 << 5;
                        if (CpuTracking) { Sll(4, 4, 5, c.A0, lhs); }
                        lhs = c.V1;
                        rhs = c.A0;
                        c.V1 = lhs + rhs;
                        if (CpuTracking) { Add(3, 3, 4, c.V1, lhs, rhs); }
                        c.At = 0x80050000;
                        if (CpuTracking) { Lui(1, c.At); }
                        b.WriteU16(c.At + 0x7fdc, (ushort)(c.V0));
                        if (CpuTracking) { Sh(2, c.At + 0x7fdc, c.V0); }
                        lhs = c.A1;
                        // index * 2016 is built as ((index << 6) - index) << 5, that is index * 63
                        // * 32; for index 2 this is (128 - 2) * 32 = 4032.
                        c.V0 = c.A1 << 6;
                        if (CpuTracking) { Sll(2, 5, 6, c.V0, lhs); }
                        lhs = c.V0;
                        rhs = c.A1;
                        c.V0 = lhs - rhs;
                        if (CpuTracking) { Sub(2, 2, 5, c.V0, lhs, rhs); }
                        lhs = c.V0;
                        c.V0 = c.V0 << 5;
                        if (CpuTracking) { Sll(2, 2, 5, c.V0, lhs); }
                        c.A0 = 0x80050000;
                        if (CpuTracking) { Lui(4, c.A0); }
                        c.A0 = b.ReadU32(c.A0 + 0x7fcc);
                        if (CpuTracking) { Lw(4, c.A0 + 0x7fcc, c.A0); }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (CpuTracking) { Add(3, 3, 2, c.V1, lhs, rhs); }
                        c.At = 0x80050000;
                        if (CpuTracking) { Lui(1, c.At); }
                        // 0x80057FE4 keeps the payload target for both transfer variants below.
                        b.WriteU32(c.At + 0x7fe4, c.V1);
                        if (CpuTracking) { Sw(3, c.At + 0x7fe4, c.V1); }
                        // The 0x80057FCC word chooses the value stored through the 0x80047D98
                        // pointer and the T0 value later passed to _st_dma. Zero gives 0x21020843
                        // with T0 = 0x11400000 | 0x100 = 0x11400100. Nonzero gives 0x20943 with T0
                        // = 0x11000000, plus 0x1323 through the 0x80047D9C pointer.
                        if (c.A0 == 0) {
                            c.T0 = 0x11000000;
                            if (CpuTracking) { Lui(8, c.T0); }
                            c.V1 = 0x21020000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            lhs = c.V1;
                            c.V1 = c.V1 | 0x843;
                            if (CpuTracking) { Ori(3, 3, 2115, c.V1, lhs); }
                            c.T0 = 0x11400000;
                            if (CpuTracking) { Lui(8, c.T0); }
                            c.V0 = 0x80040000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7d98);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7d98, c.V0); }
                            lhs = c.T0;
                            c.T0 = c.T0 | 0x100;
                            if (CpuTracking) { Ori(8, 8, 256, c.T0, lhs); }
                            b.WriteU32(c.V0, c.V1);
                            if (CpuTracking) { Sw(3, c.V0, c.V1); }
                        }
                        else {
                            c.T0 = 0x11000000;
                            if (CpuTracking) { Lui(8, c.T0); }
                            c.V1 = 0x20000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            c.V0 = 0x80040000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7d98);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7d98, c.V0); }
                            lhs = c.V1;
                            c.V1 = c.V1 | 0x943;
                            if (CpuTracking) { Ori(3, 3, 2371, c.V1, lhs); }
                            b.WriteU32(c.V0, c.V1);
                            if (CpuTracking) { Sw(3, c.V0, c.V1); }
                            c.V1 = 0x80040000;
                            if (CpuTracking) { Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 0x7d9c);
                            if (CpuTracking) { Lw(3, c.V1 + 0x7d9c, c.V1); }
                            c.V0 = 0x1323;
                            if (CpuTracking) { Const(2, c.V0); }
                            b.WriteU32(c.V1, c.V0);
                            if (CpuTracking) { Sw(2, c.V1, c.V0); }
                        }
                        c.V0 = 0x80050000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 0x5ba0);
                        if (CpuTracking) { Lw(2, c.V0 + 0x5ba0, c.V0); }
                        // Last-entry test: the entry is the last of its group when +4 equals +6
                        // minus 1, e.g. +6 = 4 and +4 = 3. The else arm handles that case.
                        c.V1 = b.ReadU16(c.V0 + 6);
                        if (CpuTracking) { Lh(3, c.V0 + 6, c.V1); }
                        c.V0 = b.ReadU16(c.V0 + 4);
                        if (CpuTracking) { Lh(2, c.V0 + 4, c.V0); }
                        lhs = c.V1;
                        c.V1 = c.V1 - 0x1;
                        if (CpuTracking) { Addi(3, 3, -1, c.V1, lhs); }
                        // Not the last entry. The payload goes to 0x80057FE4 with 0x1F8 (504) as
                        // the size argument; 504 * 4 = 2016, the data slot stride computed above.
                        if (c.V1 != c.V0) {
                            c.V1 = 0x1;
                            if (CpuTracking) { Const(3, c.V1); }
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                            if (c.V0 == 0) {
                                c.A2 = 0x1f8;
                                if (CpuTracking) { Const(6, c.A2); }
                                c.A0 = 0x3;
                                if (CpuTracking) { Const(4, c.A0); }
                                // A2 is first set to 0x1F8 and then to 0, so _st_dma receives 0 in
                                // A2 and 0x1F8 in A3.
                                c.A2 = 0;
                                if (CpuTracking) { Move(6, 0, c.A2); }
                                c.A1 = 0x80050000;
                                if (CpuTracking) { Lui(5, c.A1); }
                                c.A1 = b.ReadU32(c.A1 + 0x7fe4);
                                if (CpuTracking) { Lw(5, c.A1 + 0x7fe4, c.A1); }
                                c.A3 = 0x1f8;
                                if (CpuTracking) { Const(7, c.A3); }
                                // The stack arguments are T0 as chosen above, then 0 and 0; only
                                // the last-entry variant puts 1 in the middle slot.
                                b.WriteU32(c.SP + 0x10, c.T0);
                                if (CpuTracking) { Sw(8, c.SP + 0x10, c.T0); }
                                b.WriteU32(c.SP + 0x14, 0);
                                if (CpuTracking) { Sw(0, c.SP + 0x14, 0); }
                                b.WriteU32(c.SP + 0x18, 0);
                                if (CpuTracking) { Sw(0, c.SP + 0x18, 0); }
                                c.RA = 0x800F9084;
                                if (CpuTracking) { Const(31, c.RA); }
                                _st_dma(c, m);
                            }
                            else {
                                // Copy mode reads from the same 2048-byte block as the header, at
                                // base + counter * 0x800 + 0x20, just past the header's 32 bytes.
                                // 0x20 + 2016 = 2048, so this copy ends at the end of the block.
                                c.A2 = 0x1f8;
                                if (CpuTracking) { Const(6, c.A2); }
                                c.A3 = 0;
                                if (CpuTracking) { Move(7, 0, c.A3); }
                                c.A1 = 0x80050000;
                                if (CpuTracking) { Lui(5, c.A1); }
                                c.A1 = b.ReadU32(c.A1 + 0x7fd8);
                                if (CpuTracking) { Lw(5, c.A1 + 0x7fd8, c.A1); }
                                c.A0 = 0x80050000;
                                if (CpuTracking) { Lui(4, c.A0); }
                                c.A0 = b.ReadU32(c.A0 + 0x7fe4);
                                if (CpuTracking) { Lw(4, c.A0 + 0x7fe4, c.A0); }
                                lhs = c.A1;
                                c.A1 = c.A1 << 11;
                                if (CpuTracking) { Sll(5, 5, 11, c.A1, lhs); }
                                lhs = c.V0;
                                rhs = c.A1;
                                c.A1 = lhs + rhs;
                                if (CpuTracking) { Add(5, 2, 5, c.A1, lhs, rhs); }
                                lhs = c.A1;
                                c.A1 = c.A1 + 0x20;
                                if (CpuTracking) { Addi(5, 5, 32, c.A1, lhs); }
                                c.RA = 0x800F9044;
                                if (CpuTracking) { Const(31, c.RA); }
                                _st_copy_words(c, m);
                                c.V0 = 0x80050000;
                                if (CpuTracking) { Lui(2, c.V0); }
                                c.V0 = b.ReadU32(c.V0 + 0x7fd8);
                                if (CpuTracking) { Lw(2, c.V0 + 0x7fd8, c.V0); }
                                lhs = c.V0;
                                c.V0 = c.V0 + 0x1;
                                if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                                c.At = 0x80050000;
                                if (CpuTracking) { Lui(1, c.At); }
                                // The counter advances only after the payload copy, so the next
                                // pass's header copy starts at the next 2048-byte block.
                                b.WriteU32(c.At + 0x7fd8, c.V0);
                                if (CpuTracking) { Sw(2, c.At + 0x7fd8, c.V0); }
                            }
                        }
                        else {
                            // Last entry: 0x80057FE0 is set to 1, which makes the outer method
                            // skip HandleInterrupt on later passes. The transfers differ only by a
                            // 1 flag: stack slot 0x14 for _st_dma, A3 for _st_copy_words.
                            c.V1 = 0x1;
                            if (CpuTracking) { Const(3, c.V1); }
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7fb8);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7fb8, c.V0); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7fe0, c.V1);
                            if (CpuTracking) { Sw(3, c.At + 0x7fe0, c.V1); }
                            if (c.V0 == 0) {
                                c.A2 = 0x1f8;
                                if (CpuTracking) { Const(6, c.A2); }
                                c.A0 = 0x3;
                                if (CpuTracking) { Const(4, c.A0); }
                                c.A2 = 0;
                                if (CpuTracking) { Move(6, 0, c.A2); }
                                c.A1 = 0x80050000;
                                if (CpuTracking) { Lui(5, c.A1); }
                                c.A1 = b.ReadU32(c.A1 + 0x7fe4);
                                if (CpuTracking) { Lw(5, c.A1 + 0x7fe4, c.A1); }
                                c.A3 = 0x1f8;
                                if (CpuTracking) { Const(7, c.A3); }
                                b.WriteU32(c.SP + 0x10, c.T0);
                                if (CpuTracking) { Sw(8, c.SP + 0x10, c.T0); }
                                // V1 still holds 1, so the middle stack argument is 1 here, unlike
                                // the 0 passed in the not-last branch.
                                b.WriteU32(c.SP + 0x14, c.V1);
                                if (CpuTracking) { Sw(3, c.SP + 0x14, c.V1); }
                                b.WriteU32(c.SP + 0x18, 0);
                                if (CpuTracking) { Sw(0, c.SP + 0x18, 0); }
                                c.RA = 0x800F8FE8;
                                if (CpuTracking) { Const(31, c.RA); }
                                _st_dma(c, m);
                            }
                            else {
                                c.A2 = 0x1f8;
                                if (CpuTracking) { Const(6, c.A2); }
                                c.A3 = 0x1;
                                if (CpuTracking) { Const(7, c.A3); }
                                c.A1 = 0x80050000;
                                if (CpuTracking) { Lui(5, c.A1); }
                                c.A1 = b.ReadU32(c.A1 + 0x7fd8);
                                if (CpuTracking) { Lw(5, c.A1 + 0x7fd8, c.A1); }
                                c.A0 = 0x80050000;
                                if (CpuTracking) { Lui(4, c.A0); }
                                c.A0 = b.ReadU32(c.A0 + 0x7fe4);
                                if (CpuTracking) { Lw(4, c.A0 + 0x7fe4, c.A0); }
                                lhs = c.A1;
                                c.A1 = c.A1 << 11;
                                if (CpuTracking) { Sll(5, 5, 11, c.A1, lhs); }
                                lhs = c.V0;
                                rhs = c.A1;
                                c.A1 = lhs + rhs;
                                if (CpuTracking) { Add(5, 2, 5, c.A1, lhs, rhs); }
                                lhs = c.A1;
                                c.A1 = c.A1 + 0x20;
                                if (CpuTracking) { Addi(5, 5, 32, c.A1, lhs); }
                                c.RA = 0x800F8FA8;
                                if (CpuTracking) { Const(31, c.RA); }
                                _st_copy_words(c, m);
                                c.V0 = 0x80050000;
                                if (CpuTracking) { Lui(2, c.V0); }
                                c.V0 = b.ReadU32(c.V0 + 0x7fd8);
                                if (CpuTracking) { Lw(2, c.V0 + 0x7fd8, c.V0); }
                                lhs = c.V0;
                                c.V0 = c.V0 + 0x1;
                                if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                                c.At = 0x80050000;
                                if (CpuTracking) { Lui(1, c.At); }
                                b.WriteU32(c.At + 0x7fd8, c.V0);
                                if (CpuTracking) { Sw(2, c.At + 0x7fd8, c.V0); }
                            }
                            // Closing a group: 0x80057FC4 becomes the new expected value at
                            // 0x80057FC0 for the header test. The position counter 0x80057FDC and
                            // the group value 0x80057FC8 are cleared, so the next group must start
                            // at +4 equal to 0.
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7fc4);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7fc4, c.V0); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU16(c.At + 0x7fdc, 0);
                            if (CpuTracking) { Sh(0, c.At + 0x7fdc, 0); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7fc8, 0);
                            if (CpuTracking) { Sw(0, c.At + 0x7fc8, 0); }
                            c.At = 0x80050000;
                            if (CpuTracking) { Lui(1, c.At); }
                            b.WriteU32(c.At + 0x7fc0, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7fc0, c.V0); }
                        }
                        // Common completion for every accepted entry: 0x1325 is stored through the
                        // 0x80047D9C pointer and the entry's first halfword is set to 3.
                        c.V1 = 0x80040000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        c.V1 = b.ReadU32(c.V1 + 0x7d9c);
                        if (CpuTracking) { Lw(3, c.V1 + 0x7d9c, c.V1); }
                        c.V0 = 0x1325;
                        if (CpuTracking) { Const(2, c.V0); }
                        b.WriteU32(c.V1, c.V0);
                        if (CpuTracking) { Sw(2, c.V1, c.V0); }
                        c.V1 = 0x80050000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        c.V1 = b.ReadU32(c.V1 + 0x5ba0);
                        if (CpuTracking) { Lw(3, c.V1 + 0x5ba0, c.V1); }
                        c.V0 = 0x3;
                        if (CpuTracking) { Const(2, c.V0); }
                        // With the first halfword at 3, a later pass that lands on this entry
                        // takes the code 4 exit until it is cleared.
                        b.WriteU16(c.V1, (ushort)(c.V0));
                        if (CpuTracking) { Sh(2, c.V1, c.V0); }
                        c.V0 = 0x80050000;
                        if (CpuTracking) { Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 + 0x7fec);
                        if (CpuTracking) { Lw(2, c.V0 + 0x7fec, c.V0); }
                        c.V1 = 0x80050000;
                        if (CpuTracking) { Lui(3, c.V1); }
                        c.V1 = b.ReadU32(c.V1 + 0x7fb8);
                        if (CpuTracking) { Lw(3, c.V1 + 0x7fb8, c.V1); }
                        lhs = c.V0;
                        // The index at 0x80057FEC goes up by one with no bound check here; it
                        // comes back down only when a rewind or relocation path stores a new
                        // value.
                        c.V0 = c.V0 + 0x1;
                        if (CpuTracking) { Addi(2, 2, 1, c.V0, lhs); }
                        c.At = 0x80050000;
                        if (CpuTracking) { Lui(1, c.At); }
                        // In copy mode only, data_ready_callback runs after the index update, and
                        // only when 0x80057FE0 is nonzero; in DMA mode it is not called here.
                        if (c.V1 == 0) {
                            b.WriteU32(c.At + 0x7fec, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7fec, c.V0); }
                        }
                        else {
                            b.WriteU32(c.At + 0x7fec, c.V0);
                            if (CpuTracking) { Sw(2, c.At + 0x7fec, c.V0); }
                            c.V0 = 0x80050000;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 0x7fe0);
                            if (CpuTracking) { Lw(2, c.V0 + 0x7fe0, c.V0); }
                            if (c.V0 != 0) {
                                c.RA = 0x800F90E0;
                                if (CpuTracking) { Const(31, c.RA); }
                                data_ready_callback(c, m);
                            }
                        }
                    }
                }
            }
        }
    }
}
