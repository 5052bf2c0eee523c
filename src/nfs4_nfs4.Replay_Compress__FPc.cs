/*
 * Implements run-length compression and decompression of replay data on the emulated CPU, with
 * each routine behind a hook slot that a mod can take over. Compress reads 32 source bytes from A0
 * into a fixed buffer at 0x80120000 - 4528. Byte 0 of that buffer holds the encoded length, and
 * the encoded bytes are followed by a zero. Runs of three or more equal bytes become a 255 marker,
 * a count and the value, and shorter runs are copied as literals. Decompress reads that layout
 * from A0, expands it into a second fixed buffer and returns that buffer's address in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// If slot 1188 holds a delegate, that delegate runs instead of the built-in compressor;
        /// otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1188)]
        public static void Replay_Compress__FPc(CpuContext c, IMemory m) {
            var hook = __HookSlots[1188u];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Replay_Compress__FPc_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Replay_Compress__FPc_Orig(CpuContext c, IMemory m) {
            // The cast assumes the memory object is the concrete PSMemory, because the body needs
            // its byte read and write calls.
            var m_ = (PSMemory)m;
            // T1 is the done flag that ends the outer loop. It is only ever set to 1, never
            // cleared.
            c.T1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            // A3 is the output length and starts at 1, which keeps byte 0 free for the length
            // header written at the end.
            c.A3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // T5 holds the 255 marker that opens each encoded run.
            c.T5 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var baseAddr = c.V0;
            // T4 is the base of the compression buffer, 4528 bytes below 0x80120000.
            c.T4 = unchecked(c.V0 - 4528u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, unchecked((short)(short)-4528), c.T4, baseAddr);
            var bufferBase = c.T4;
            var writeIndex = c.A3;
            // A2 is the output write cursor. Every branch advances A2 and A3 together, so A2
            // always equals T4 + A3.
            c.A2 = unchecked(bufferBase + writeIndex);
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 12, 7, c.A2, bufferBase, writeIndex);
            var srcStart = c.A0;
            // T3 marks the end of the input at source+32 and is checked after each run.
            c.T3 = unchecked(c.A0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 4, unchecked((short)(short)32), c.T3, srcStart);
            // T2 copies T3 and serves as the inner loop's scan limit.
            c.T2 = c.T3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 11, c.T2);
            while (true) {
                // Interrupts are polled on every pass of each loop so long loops do not block
                // them.
                Interrupts.Poll(c, m);
                // ReadU8 zero-extends, so T0 is the run's byte value in the range 0 to 255, and
                // the following mask leaves it unchanged.
                c.T0 = m_.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                var curByte = c.T0;
                c.V1 = unchecked(c.T0 & 255u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 8, (ushort)(ushort)((ushort)(255u) & 0xFFFF), c.V1, curByte);
                var srcBefore = c.A0;
                // A0 moves to the first byte that is compared against the run value.
                c.A0 = unchecked(c.A0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(short)1), c.A0, srcBefore);
                var runBroken = false;
                // This loop counts matching bytes into A1, starting from 0.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = m_.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                    // On a mismatch, A1 still gains 1 so the count includes the run's first byte.
                    // A0 is left on the differing byte, which starts the next run. For input A A
                    // B, A1 ends at 2 and A0 points at B.
                    if (c.V0 != c.V1) {
                        var runBeforeMismatch = c.A1;
                        c.A1 = unchecked(c.A1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(short)1), c.A1, runBeforeMismatch);
                        runBroken = true;
                        break;
                    }
                    var runBefore = c.A1;
                    c.A1 = unchecked(c.A1 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(short)1), c.A1, runBefore);
                    var scanPos = c.A0;
                    var scanLimit = c.T2;
                    // The scan stops once A0 reaches T2 on a matching byte, so the byte at
                    // source+32 can be compared and counted. A0 then stays at T2.
                    c.V0 = ((int)(scanPos) < (int)(scanLimit)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 10, c.V0, scanPos, scanLimit);
                    if (c.V0 == 0) break;
                    var scanBefore = c.A0;
                    c.A0 = unchecked(c.A0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(short)1), c.A0, scanBefore);
                }
                // The +1 and -1 cancel, so when the limit is reached A0 stays at T2 and the end
                // check below ends compression.
                if (!runBroken) {
                    var posBeforeInc = c.A0;
                    c.A0 = unchecked(c.A0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(short)1), c.A0, posBeforeInc);
                    var posBeforeDec = c.A0;
                    c.A0 = unchecked(c.A0 - 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(short)-1), c.A0, posBeforeDec);
                }
                var runLength = c.A1;
                // Runs shorter than 3 are copied as literals, because a triple would not be
                // smaller. A run of 2 writes 2 bytes, while a run of 5 writes 255, 5 and the
                // value.
                c.V0 = ((int)(runLength) < (int)(3u)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)(short)3), c.V0, runLength);
                if (c.V0 != 0) {
                    var shortIndex = c.A3;
                    var shortBase = c.T4;
                    c.V0 = unchecked(shortIndex + shortBase);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 12, c.V0, shortIndex, shortBase);
                    // A1 is at least 1 here because both exits from the scan increment it, so the
                    // copy branch below is the one that runs.
                    if ((int)(c.A1) <= 0) {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    } else {
                        c.V1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        // This writes the run byte A1 times. A3 is bumped only when another copy
                        // follows, and the step after the loop adds the last one. For A1 = 2, A2
                        // and A3 each rise by 2.
                        while (true) {
                            Interrupts.Poll(c, m);
                            m_.WriteU8(c.A2, (byte)(byte)c.T0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.T0);
                            var copyOutBefore = c.A2;
                            c.A2 = unchecked(c.A2 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(short)1), c.A2, copyOutBefore);
                            var copiedBefore = c.V1;
                            c.V1 = unchecked(c.V1 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(short)1), c.V1, copiedBefore);
                            var copied = c.V1;
                            var copyLimit = c.A1;
                            c.V0 = ((int)(copied) < (int)(copyLimit)) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, copied, copyLimit);
                            if (c.V0 == 0) break;
                            var copyCountBefore = c.A3;
                            c.A3 = unchecked(c.A3 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(short)1), c.A3, copyCountBefore);
                        }
                        var finalCountBefore = c.A3;
                        c.A3 = unchecked(c.A3 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(short)1), c.A3, finalCountBefore);
                    }
                } else {
                    var longIndex = c.A3;
                    var longBase = c.T4;
                    // V0 is T4 + A3, the same slot A2 points to. The count and value are stored
                    // relative to it.
                    c.V0 = unchecked(longIndex + longBase);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 12, c.V0, longIndex, longBase);
                    // The triple is written as marker, then count at +1, then value at +2, and A2
                    // and A3 each skip 3 bytes.
                    m_.WriteU8(c.A2, (byte)(byte)c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.T5);
                    var outBefore = c.A2;
                    c.A2 = unchecked(c.A2 + 3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(short)3), c.A2, outBefore);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    var countBefore = c.A3;
                    c.A3 = unchecked(c.A3 + 3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(short)3), c.A3, countBefore);
                    // Only the low byte of the count is stored, so a count above 255 would wrap.
                    m_.WriteU8(unchecked(c.V0 + 1), (byte)(byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.V0 + 1), c.A1);
                    m_.WriteU8(unchecked(c.V1 + 2), (byte)(byte)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.V1 + 2), c.T0);
                }
                var readPos = c.A0;
                var readEnd = c.T3;
                // Once A0 has reached source+32, the done flag is set and the outer loop exits.
                c.V0 = ((int)(readPos) < (int)(readEnd)) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 11, c.V0, readPos, readEnd);
                if (c.V0 == 0) {
                    c.T1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                }
                if (c.T1 != 0) break;
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The header byte is A3, the total length including the header itself. Three literal
            // bytes plus one triple give 1 + 3 + 3 = 7. Like the count, only the low byte is kept.
            m_.WriteU8(unchecked(c.V0 - 4528), (byte)(byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.V0 - 4528), c.A3);
            var endBase = c.V0;
            c.V0 = unchecked(c.V0 - 4528u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(short)-4528), c.V0, endBase);
            var endIndex = c.A3;
            var endBuffer = c.V0;
            c.V1 = unchecked(endIndex + endBuffer);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 2, c.V1, endIndex, endBuffer);
            // A zero is written just past the last encoded byte, at buffer index A3.
            m_.WriteU8(c.V1, (byte)(byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, 0u);
        }

        /// <summary>
        /// If slot 1189 holds a delegate, it replaces the built-in decompressor; otherwise the
        /// _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1189)]
        public static void Replay_Decompress__FPc(CpuContext c, IMemory m) {
            var hook = __HookSlots[1189u];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Replay_Decompress__FPc_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Replay_Decompress__FPc_Orig(CpuContext c, IMemory m) {
            var m_ = (PSMemory)m;
            // T1 is the header byte, the total encoded length counting itself, and T0 is the
            // number of bytes consumed so far, starting at 1.
            c.T1 = m_.ReadU8(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            var pos = c.T0;
            var total = c.T1;
            // If the header is 0 or 1, nothing is decoded and the output buffer is left as it was,
            // though its address is still returned.
            c.V0 = ((int)(pos) < (int)(total)) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 9, c.V0, pos, total);
            if (c.V0 == 0) {
                c.T2 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            } else {
                c.T2 = 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                var srcBefore = c.A0;
                var skip = c.T0;
                // A0 skips the header byte so it points at the first encoded byte.
                c.A0 = unchecked(srcBefore + skip);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 8, c.A0, srcBefore, skip);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var outBase = c.V0;
                // A1 is the output cursor into a buffer 4492 bytes below 0x80120000, which is 36
                // bytes above the compression buffer because 4528 - 4492 = 36.
                c.A1 = unchecked(c.V0 - 4492u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)(short)-4492), c.A1, outBase);
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = m_.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A byte equal to 255 starts a triple: the count is at +1 and the value at +2.
                    if (c.V0 == c.T2) {
                        c.A3 = m_.ReadU8(unchecked(c.A0 + 1));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                        // A count of 0 writes nothing, but the three bytes of the triple are still
                        // consumed below.
                        if (c.A3 == 0) {
                            c.V1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        } else {
                            c.V1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                            c.A2 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                            // The value is read again on each pass from A2 + 2, where A2 is fixed
                            // at the triple's start, and is written A3 times. A1 advances between
                            // writes, and once more after the loop, for A3 bytes in total.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = m_.ReadU8(unchecked(c.A2 + 2));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                var repeatBefore = c.V1;
                                c.V1 = unchecked(c.V1 + 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(short)1), c.V1, repeatBefore);
                                m_.WriteU8(c.A1, (byte)(byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
                                var repeated = c.V1;
                                var repeatCount = c.A3;
                                c.V0 = ((int)(repeated) < (int)(repeatCount)) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 7, c.V0, repeated, repeatCount);
                                if (c.V0 == 0) break;
                                var outBeforeRepeat = c.A1;
                                c.A1 = unchecked(c.A1 + 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(short)1), c.A1, outBeforeRepeat);
                            }
                            var outBeforeNext = c.A1;
                            c.A1 = unchecked(c.A1 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(short)1), c.A1, outBeforeNext);
                        }
                        var srcBeforeRun = c.A0;
                        // A0 and T0 both move 3 bytes past the triple, which keeps T0 equal to the
                        // offset of A0 from the header.
                        c.A0 = unchecked(c.A0 + 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(short)3), c.A0, srcBeforeRun);
                        var posBeforeRun = c.T0;
                        c.T0 = unchecked(c.T0 + 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(short)3), c.T0, posBeforeRun);
                    } else {
                        // Any other byte is copied through as a literal, and the input position
                        // and output position each advance by 1.
                        m_.WriteU8(c.A1, (byte)(byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
                        var outBeforeLiteral = c.A1;
                        c.A1 = unchecked(c.A1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(short)1), c.A1, outBeforeLiteral);
                        var srcBeforeLiteral = c.A0;
                        c.A0 = unchecked(c.A0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(short)1), c.A0, srcBeforeLiteral);
                        var posBeforeLiteral = c.T0;
                        c.T0 = unchecked(c.T0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(short)1), c.T0, posBeforeLiteral);
                    }
                    var readCount = c.T0;
                    var readTotal = c.T1;
                    // Decoding continues until T0 reaches the header length. If a triple straddles
                    // the end, T0 can overshoot, which also stops the loop.
                    c.V0 = ((int)(readCount) < (int)(readTotal)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 9, c.V0, readCount, readTotal);
                } while (c.V0 != 0);
            }
            // The address of the decompression buffer is left in V0, the MIPS return register, on
            // both paths.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var resultBase = c.V0;
            c.V0 = unchecked(c.V0 - 4492u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(short)-4492), c.V0, resultBase);
        }

        /// <summary>
        /// If slot 1190 holds a delegate, it runs in place of Replay_InitReplay__Fv_Orig; otherwise
        /// the _Orig method runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1190)]
        public static void Replay_InitReplay__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[1190u];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Replay_InitReplay__Fv_Orig(c, m);
        }
    }
}
