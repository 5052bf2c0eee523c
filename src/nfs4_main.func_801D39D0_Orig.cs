/*
 * Drains a 64-slot ring of deferred calls held near 0x801d0000 and returns the number of entries
 * still pending, or 1 straight away if bit 0x01000000 of a status word is set. The status word is
 * reached through a pointer at 0x801d0000+27300, and the ring's head and tail indexes live at
 * +27320 and +27324. While the ring is non-empty and that bit stays clear, each entry waits for
 * bit 0x04000000 of a second status word, then runs through Dispatcher.Call with two word
 * arguments from the entry. The tail is advanced after each call. SetIntrMask_main is called with
 * 0 before draining and called again afterwards with the value it left in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled {
    public static unsafe partial class nfs4_main {

        // Function: func_801D39D0
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801D39D0_Orig(CpuContext c, IMemory m) {
            // The typed PSMemory view is used for every word read and write, while the untyped
            // IMemory m is what gets passed on to callees.
            PSMemory b = (PSMemory)m;
            c.V0 = 0x801d0000;
            // Each PgxpCpu call repeats the operation just done for PGXP tracking, using MIPS
            // register numbers (2 is V0, 29 is SP, 31 is RA); it runs only when CPU tracking is on
            // and does not change any result.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // This word is itself an address, and it is dereferenced after the stack frame is set
            // up.
            c.V0 = b.ReadU32(c.V0 + 27300);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27300, c.V0); }
            uint spBefore = c.SP;
            // Opens a 32-byte frame; RA, S1 and S0 go in its top three words and are reloaded at
            // the end before SP is restored.
            c.SP -= 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, spBefore); }
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            // S0 is a callee-saved register, so this mask survives the calls below and is reused
            // to test the same status bit again later.
            c.S0 = 0x01000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            uint flags = c.V0;
            uint busyBit = c.S0;
            c.V0 = flags & busyBit;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 16, c.V0, flags, busyBit); }
            // With the bit already set, V0 = 1 becomes the return value and the ring is not
            // touched.
            if (c.V0 != 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                // This 1 does not reach the caller on this path, because SetIntrMask_main runs
                // next and whatever it leaves in V0 is what gets stored at +27332.
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // A0 = 0 is the single argument passed to SetIntrMask_main.
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                // RA is loaded with the return address before each call that expects one.
                c.RA = 0x801d3a04;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SetIntrMask_main(c, m);
                c.A0 = 0x801d0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // Head index; entries are consumed from the tail at +27324 toward it.
                c.A0 = b.ReadU32(c.A0 + 27320);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 27320, c.A0); }
                c.V1 = 0x801d0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = b.ReadU32(c.V1 + 27324);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27324, c.V1); }
                c.At = 0x801d0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                // Head equal to tail means the ring is empty, so nothing is dispatched, but the
                // SetIntrMask_main result is still saved in both branches.
                if (c.A0 == c.V1) {
                    // Saved here and passed back to SetIntrMask_main after the drain.
                    b.WriteU32(c.At + 27332, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 27332, c.V0); }
                } else {
                    b.WriteU32(c.At + 27332, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 27332, c.V0); }
                    c.V0 = 0x801d0000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 27300);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27300, c.V0); }
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                    uint flagsAgain = c.V0;
                    uint busyBitAgain = c.S0;
                    c.V0 = flagsAgain & busyBitAgain;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 16, c.V0, flagsAgain, busyBitAgain); }
                    // Draining starts only if the status bit is clear at this second check.
                    if (c.V0 == 0) {
                        // S1 holds the ready bit waited on for each entry, and S0 is reloaded with
                        // the bit that stops the drain.
                        c.S1 = 0x04000000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
                        c.S0 = 0x01000000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                        do {
                            // Polling lets pending interrupts be serviced while this code loops.
                            Interrupts.Poll(c, m);
                            c.V0 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 27324);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27324, c.V0); }
                            c.V1 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 27320);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27320, c.V1); }
                            // Computes (tail + 1) & 63 to test whether the entry about to run is
                            // the last one before head; for example, tail 63 gives 64 & 63 = 0,
                            // which matches a head of 0.
                            uint headBefore = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (int)1, c.V0, headBefore); }
                            uint headNext = c.V0;
                            c.V0 = c.V0 & 0x3F;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 63, c.V0, headNext); }
                            if (c.V0 == c.V1) {
                                c.V0 = 0x801d0000;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                // The word at +27036 is the same word read later as the argument
                                // word at +27032+4; DMACallback_main is called only when it is
                                // zero.
                                c.V0 = b.ReadU32(c.V0 + 27036);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27036, c.V0); }
                                if (c.V0 != 0) {
                                    c.A0 = 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                } else {
                                    c.A0 = 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                    c.A1 = 0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                                    c.RA = 0x801d3a84;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    // DMACallback_main is called with A0 = 2 and A1 = 0.
                                    DMACallback_main(c, m);
                                }
                            }
                            c.V1 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            // This is another pointer; V1 keeps the status word's address so the
                            // wait loop below can read it again.
                            c.V1 = b.ReadU32(c.V1 + 27288);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27288, c.V1); }
                            c.V0 = b.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                            uint dmaStatus = c.V0;
                            uint readyBit = c.S1;
                            c.V0 = dmaStatus & readyBit;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 17, c.V0, dmaStatus, readyBit); }
                            // When the ready bit is already set, there is no wait; otherwise the
                            // word is polled until the bit appears.
                            if (c.V0 != 0) {
                                c.A0 = 0x04000000;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            } else {
                                c.A0 = 0x04000000;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                do {
                                    Interrupts.Poll(c, m);
                                    c.V0 = b.ReadU32(c.V1);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                                    uint polledStatus = c.V0;
                                    uint polledBit = c.A0;
                                    c.V0 = polledStatus & polledBit;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, polledStatus, polledBit); }
                                } while (c.V0 == 0);
                            }
                            c.A1 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                            c.A1 = b.ReadU32(c.A1 + 27324);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 27324, c.A1); }
                            c.V1 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 27324);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27324, c.V1); }
                            // Every ring entry is 96 bytes, computed as index × 3 × 32. For
                            // example, tail 5 gives 15 << 5 = 480, so its words are at 0x801d0000
                            // + 28016/28020/28024 + 480.
                            uint tailIdx = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tailIdx); }
                            uint tailTwice = c.V0;
                            uint tailOnce = c.V1;
                            c.V0 = tailTwice + tailOnce;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tailTwice, tailOnce); }
                            uint tailTriple = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, tailTriple); }
                            uint readIdx = c.A1;
                            c.V1 = c.A1 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, readIdx); }
                            uint readTwice = c.V1;
                            uint readOnce = c.A1;
                            c.V1 = readTwice + readOnce;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, readTwice, readOnce); }
                            c.A0 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            uint tableBase = c.A0;
                            uint tableOffset = c.V0;
                            c.A0 = tableBase + tableOffset;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, tableBase, tableOffset); }
                            // The first argument word sits at entry offset 4.
                            c.A0 = b.ReadU32(c.A0 + 28020);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 28020, c.A0); }
                            c.A1 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                            c.A1 = b.ReadU32(c.A1 + 27324);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 27324, c.A1); }
                            uint readTriple = c.V1;
                            c.V1 = c.V1 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 5, c.V1, readTriple); }
                            uint argIdx = c.A1;
                            c.V0 = c.A1 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 1, c.V0, argIdx); }
                            uint argTwice = c.V0;
                            uint argOnce = c.A1;
                            c.V0 = argTwice + argOnce;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, argTwice, argOnce); }
                            uint argTriple = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, argTriple); }
                            c.A1 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                            uint argBase = c.A1;
                            uint argOffset = c.V0;
                            c.A1 = argBase + argOffset;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, argBase, argOffset); }
                            // The second argument word sits at entry offset 8; each of the three
                            // index reads here uses the tail at +27324.
                            c.A1 = b.ReadU32(c.A1 + 28024);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 28024, c.A1); }
                            c.V0 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint funcBase = c.V0;
                            uint funcOffset = c.V1;
                            c.V0 = funcBase + funcOffset;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, funcBase, funcOffset); }
                            // The target address sits at entry offset 0 and is what
                            // Dispatcher.Call jumps to.
                            c.V0 = b.ReadU32(c.V0 + 28016);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 28016, c.V0); }
                            c.RA = 0x801d3b28;
                            // A0 and A1 hold the entry's two arguments; the called code may change
                            // head, tail or the status words, which is why they are all read again
                            // afterwards.
                            Dispatcher.Call(c, m, c.V0);
                            c.V0 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 27324);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27324, c.V0); }
                            // The tail moves forward only after the call returns, wrapping from 63
                            // to 0.
                            uint tailBefore = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (int)1, c.V0, tailBefore); }
                            uint tailNext = c.V0;
                            c.V0 = c.V0 & 0x3F;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 63, c.V0, tailNext); }
                            c.At = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                            b.WriteU32(c.At + 27324, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 27324, c.V0); }
                            c.V1 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 + 27320);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27320, c.V1); }
                            c.V0 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V0 = b.ReadU32(c.V0 + 27324);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27324, c.V0); }
                            // The loop ends once the tail reaches the head, meaning every queued
                            // entry has run.
                            if (c.V1 == c.V0) break;
                            c.V0 = 0x801d0000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            // Otherwise the status bit is tested again, and draining stops early
                            // if it has become set.
                            c.V0 = b.ReadU32(c.V0 + 27300);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27300, c.V0); }
                            c.V0 = b.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                            uint loopFlags = c.V0;
                            uint loopBusyBit = c.S0;
                            c.V0 = loopFlags & loopBusyBit;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 16, c.V0, loopFlags, loopBusyBit); }
                        } while (c.V0 == 0);
                    }
                }
                c.A0 = 0x801d0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // Gives SetIntrMask_main back the value saved at +27332, whether or not any
                // entries ran.
                c.A0 = b.ReadU32(c.A0 + 27332);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 27332, c.A0); }
                c.RA = 0x801d3b90;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SetIntrMask_main(c, m);
                c.V1 = 0x801d0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = b.ReadU32(c.V1 + 27320);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27320, c.V1); }
                c.V0 = 0x801d0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = b.ReadU32(c.V0 + 27324);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27324, c.V0); }
                // The follow-up call below is considered only when the ring is fully drained.
                if (c.V1 == c.V0) {
                    c.V0 = 0x801d0000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 27300);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27300, c.V0); }
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                    c.V1 = 0x01000000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    uint finalFlags = c.V0;
                    uint finalBusyBit = c.V1;
                    c.V0 = finalFlags & finalBusyBit;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, finalFlags, finalBusyBit); }
                    // It also requires the status bit to still be clear.
                    if (c.V0 == 0) {
                        c.V1 = 0x801d0000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        uint callbackBase = c.V1;
                        // Two words at +27032 are used here: a nonzero word at +27032 enables the
                        // call, and the word at +27036 is its target.
                        c.V1 = c.V1 + 27032;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (int)27032, c.V1, callbackBase); }
                        c.V0 = b.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                        if (c.V0 != 0) {
                            c.A0 = b.ReadU32(c.V1 + 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 4, c.A0); }
                            // A zero target makes no call; only V0 changes, and V0 is overwritten
                            // below anyway.
                            if (c.A0 == 0) {
                                uint callbackSlot = c.V1;
                                c.V0 = c.V1 - 8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (int)-8, c.V0, callbackSlot); }
                            } else {
                                uint callbackEntry = c.V1;
                                c.V0 = c.V1 - 8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (int)-8, c.V0, callbackEntry); }
                                // V0 + 8 points back to +27032, so the enable word is cleared
                                // before the call, and a later pass skips it unless the word is
                                // set again.
                                b.WriteU32(c.V0 + 8, 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 8, 0); }
                                c.RA = 0x801d3c00;
                                Dispatcher.Call(c, m, c.A0);
                            }
                        }
                    }
                }
                c.V0 = 0x801d0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = b.ReadU32(c.V0 + 27320);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27320, c.V0); }
                c.V1 = 0x801d0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V1 = b.ReadU32(c.V1 + 27324);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27324, c.V1); }
                uint head = c.V0;
                uint tail = c.V1;
                // The return value is (head − tail) & 63, the number of entries still queued. For
                // example, head 3 and tail 60 give an unsigned 0xFFFFFFC7, and & 63 yields 7. An
                // emptied ring gives 0.
                c.V0 = head - tail;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, head, tail); }
                uint pending = c.V0;
                c.V0 = c.V0 & 0x3F;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 63, c.V0, pending); }
            }
            // Reloads the registers saved in the prologue and releases the 32-byte frame; V0 stays
            // as the result.
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint spAfter = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (int)32, c.SP, spAfter); }
        }

    }
}
