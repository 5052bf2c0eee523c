/*
 * Walks a buffer of length-prefixed chunks and hands each complete chunk to filterchunk. It
 * records the result in per-queue counters, and it also routes the open and close callbacks
 * through replaceable hook slots. parsechunks_Orig reads the read pointer at +68 and the end at
 * +72 of the object in A0. For each chunk whose header top byte is clear and which lies fully
 * before the end, it either tags and queues the chunk (nonnegative filterchunk result) or marks it
 * with -2 (negative result), then advances the read pointer by the chunk length. Counter updates
 * happen with two SR bits cleared, and the saved SR is restored afterwards. opencallback_Orig
 * passes a completion through FILE_completeop and calls restartstream when that reports nonzero,
 * and every emulated step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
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
        /// Moves packets into file msg queues.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void parsechunks_Orig(CpuContext c, IMemory m)
        {
            // The generic memory is cast to PSMemory for word access. The 48-byte frame holds RA
            // and S0–S5 at offsets 16 to 40, and they are restored from the same slots before
            // returning, so the caller's registers survive the loop's reuse of S0–S5.
            PSMemory b = (PSMemory)(m);
            uint SP = c.SP;
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, SP); }
            b.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            // S2 keeps the parser object passed in A0 for the whole call, because A0 is reused
            // below as an argument and as a result register.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            b.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40, c.RA); }
            b.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36, c.S5); }
            b.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32, c.S4); }
            b.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // V1 is the end of the filled data (+72), S0 the current read pointer (+68), and S3 a
            // second object whose words at +4 and +92 steer the loop. The difference is compared
            // signed, so an end below the read pointer also counts as under 8 bytes.
            c.V1 = b.ReadU32(c.S2 + 72);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 72, c.V1); }
            c.S0 = b.ReadU32(c.S2 + 68);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S2 + 68, c.S0); }
            c.S3 = b.ReadU32(c.S2 + 80);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.S2 + 80, c.S3); }
            c.V0 = (c.V1 - c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 16, c.V0, c.V1, c.S0); }
            uint available = c.V0;
            // Fewer than 8 bytes leaves no room for a chunk header. For example, end 0x1006 and
            // read pointer 0x1000 give 6, so the function returns 0 without touching anything.
            c.V0 = (((int)c.V0 < 8) ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 8, c.V0, available); }
            bool finished = false;
            if ((c.V0 != 0))
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                // S5 holds -2 (0xFFFFFFFE), the marker written over the first word of a chunk that
                // filterchunk rejects.
                c.S5 = 4294967294;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
                do
                {
                    // Interrupts are polled once per chunk, before its header word is read.
                    Interrupts.Poll(c, m);
                    // The word at chunk+4 is the whole chunk length in bytes, header included,
                    // since the chunk end is computed as start plus this value.
                    c.S1 = b.ReadU32(c.S0 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.S0 + 4, c.S1); }
                    c.V0 = 4278190080;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint mask = c.V0;
                    c.V0 = (c.S1 & c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 17, 2, c.V0, c.S1, mask); }
                    // A nonzero top byte means the chunk already carries a queue tag, which this
                    // routine ORs in below. Parsing stops there and returns 0, which also keeps a
                    // tag from ever being used as part of the length.
                    if ((c.V0 != 0))
                    {
                        c.S4 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 16, c.S4); }
                        break;
                    }
                    c.S4 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 16, c.S4); }
                    c.V0 = (c.S0 + c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 17, c.V0, c.S0, c.S1); }
                    uint chunkEnd = c.V0;
                    // This unsigned check confirms the whole chunk lies inside the filled data.
                    // For example, start 0x1000, length 0x20 and end 0x1018 give chunkEnd 0x1020,
                    // which is past the end, so the partial chunk is left for a later call and 0
                    // is returned.
                    c.V0 = ((c.V1 < c.V0) ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 3, 2, c.V0, c.V1, chunkEnd); }
                    if ((c.V0 != 0))
                    {
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        break;
                    }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    // RA is loaded with the return address the emulated call convention hands to
                    // the callee.
                    c.RA = 2148520016;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // filterchunk receives the parser in A0 and the chunk start in A1. A
                    // nonnegative V0 result selects a queue; a negative one rejects the chunk.
                    filterchunk(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                    if (((int)c.A0 >= 0))
                    {
                        // The queue number goes into the header's top byte so a later pass stops
                        // at this chunk. For example, result 2 turns header 0x00000040 into
                        // 0x02000040.
                        c.V1 = (c.A0 << 24);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 24, c.V1, c.A0); }
                        c.V0 = b.ReadU32(c.S0 + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 4, c.V0); }
                        uint header = c.V0;
                        c.V0 = (c.V0 | c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, header, c.V1); }
                        b.WriteU32(c.S0 + 4, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
                        // SR is saved in A2 and ANDed with 0xFFFFFBFE, clearing bits 0 and 10
                        // while the shared counters are read and changed. Both paths write A2 back
                        // to SR before leaving this block.
                        c.A2 = c.SR;
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                        c.At = 4294966270;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                        c.T0 = (c.At & c.A2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 6, 1, c.T0, c.A2, c.At); }
                        c.SR = c.T0;
                        // When the word at +4 of the S3 object equals 4, A1 becomes 1. Nothing is
                        // queued or consumed, the read pointer stays put, and after SR is restored
                        // the function returns 0 with the chunk already tagged.
                        c.V0 = b.ReadU32(c.S3 + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 4, c.V0); }
                        uint state = c.V0;
                        c.V0 = (c.V0 ^ 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 4, c.V0, state); }
                        c.A1 = ((c.V0 < 1) ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(5, 2, 1, c.A1, c.V0); }
                        if ((c.A1 != 0))
                        {
                            c.V0 = (c.A0 << 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 4, c.V0, c.A0); }
                        }
                        else
                        {
                            // Queue entries are 16 bytes and numbered from 1, so an entry sits at
                            // table(+24) + result*16 - 16. For example, result 1 gives the table
                            // start and result 3 gives table+32.
                            c.V0 = (c.A0 << 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 4, c.V0, c.A0); }
                            c.V1 = b.ReadU32(c.S2 + 24);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 24, c.V1); }
                            uint offset = c.V0;
                            c.V0 = (c.V0 - 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -16, c.V0, offset); }
                            uint queues = c.V1;
                            c.V1 = (c.V1 + c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, queues, c.V0); }
                            c.V0 = b.ReadU32(c.V1 + 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 8, c.V0); }
                            uint queued = c.V0;
                            // Word +8 of the entry accumulates queued bytes. When it was zero
                            // before the add (the sum equals the chunk length), word +12 also
                            // receives the chunk start, recording the first chunk placed into an
                            // empty entry.
                            c.V0 = (c.V0 + c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, queued, c.S1); }
                            if ((c.V0 != c.S1))
                            {
                                b.WriteU32(c.V1 + 8, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 8, c.V0); }
                            }
                            else
                            {
                                b.WriteU32(c.V1 + 8, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 8, c.V0); }
                                b.WriteU32(c.V1 + 12, c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.V1 + 12, c.S0); }
                            }
                            // The read pointer at +68 advances by the chunk length so the next
                            // iteration starts at the following chunk.
                            c.V0 = b.ReadU32(c.S2 + 68);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 68, c.V0); }
                            uint consumed = c.V0;
                            c.V0 = (c.V0 + c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, consumed, c.S1); }
                            b.WriteU32(c.S2 + 68, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 68, c.V0); }
                            // Word +60 grows by the chunk length, and word +56 is cleared only
                            // when this add carries it from below the limit at +52 to at or above
                            // it (signed compare). For example, limit 0x100, level 0xF0 and chunk
                            // 0x20 reach 0x110 and clear +56, while a level already at 0x100
                            // leaves +56 alone.
                            c.V0 = b.ReadU32(c.S2 + 60);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 60, c.V0); }
                            c.A0 = b.ReadU32(c.S2 + 52);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 52, c.A0); }
                            c.V1 = (c.V0 + c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 17, c.V1, c.V0, c.S1); }
                            uint level = c.V0;
                            c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, level, c.A0); }
                            if ((c.V0 == 0))
                            {
                                b.WriteU32(c.S2 + 60, c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 60, c.V1); }
                            }
                            else
                            {
                                b.WriteU32(c.S2 + 60, c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 60, c.V1); }
                                c.V0 = (((int)c.V1 < (int)c.A0) ? 1u : 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, c.V1, c.A0); }
                                if ((c.V0 == 0))
                                {
                                    b.WriteU32(c.S2 + 56, 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 56, 0); }
                                }
                            }
                        }
                        // Writes back the SR saved before the counter update.
                        c.SR = c.A2;
                    }
                    else
                    {
                        c.V1 = (c.A0 << 24);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 24, c.V1, c.A0); }
                        // As on the accepted path, SR is saved in A2 with bits 0 and 10 cleared,
                        // and the same state-4 check decides whether the chunk is consumed.
                        c.A2 = c.SR;
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                        c.At = 4294966270;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                        c.T0 = (c.At & c.A2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 6, 1, c.T0, c.A2, c.At); }
                        c.SR = c.T0;
                        c.V0 = b.ReadU32(c.S3 + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 4, c.V0); }
                        uint state = c.V0;
                        c.V0 = (c.V0 ^ 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 4, c.V0, state); }
                        c.A1 = ((c.V0 < 1) ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(5, 2, 1, c.A1, c.V0); }
                        if ((c.A1 == 0))
                        {
                            // A rejected chunk has its first word overwritten with -2 and is
                            // skipped by advancing the read pointer by its length, so it is not
                            // offered to filterchunk again.
                            b.WriteU32(c.S0, c.S5);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.S0, c.S5); }
                            c.V0 = b.ReadU32(c.S2 + 68);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 68, c.V0); }
                            uint consumed = c.V0;
                            c.V0 = (c.V0 + c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, consumed, c.S1); }
                            b.WriteU32(c.S2 + 68, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 68, c.V0); }
                        }
                        c.SR = c.A2;
                    }
                    // A1 still holds the state-4 result from whichever branch ran. In that case
                    // the loop ends with return value 0 and the read pointer unchanged.
                    if ((c.A1 != 0))
                    {
                        c.V0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                        finished = true;
                        break;
                    }
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    // S4 still points at the chunk just handled, and the function returns 1 if
                    // that chunk's first word equals the word at +92 of the S3 object. On the
                    // reject path that first word is now -2, so the marker is what gets compared.
                    c.V1 = b.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4, c.V1); }
                    c.V0 = b.ReadU32(c.S3 + 92);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 92, c.V0); }
                    if ((c.V1 == c.V0))
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        finished = true;
                        break;
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The end and read pointer are reloaded from memory because the read pointer
                    // was advanced there. The loop repeats while at least 8 bytes remain, using
                    // the same signed test as on entry.
                    c.V1 = b.ReadU32(c.S2 + 72);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 72, c.V1); }
                    c.S0 = b.ReadU32(c.S2 + 68);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S2 + 68, c.S0); }
                    c.V0 = (c.V1 - c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 16, c.V0, c.V1, c.S0); }
                    uint remaining = c.V0;
                    c.V0 = (((int)c.V0 < 8) ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 8, c.V0, remaining); }
                }
                while ((c.V0 == 0));
                // Leaving through the tag or incomplete-chunk breaks, or by running short of
                // bytes, returns 0. Only the state-4 exit (0) and the +92 match (1) set the result
                // themselves.
                if (!finished)
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
            }
            // Restores RA and S0–S5 from the slots filled at entry and releases the 48-byte frame.
            c.RA = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }
            c.S5 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36, c.S5); }
            c.S4 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
            c.S3 = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
            c.S2 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint VRAM = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, VRAM); }
        }

        /// <summary>
        /// Executes File Open Callback. Starts First Op.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2230)]
        public static void opencallback(CpuContext c, IMemory m)
        {
            // A delegate stored in hook slot 2230 replaces the open callback entirely; the
            // original body runs only when that slot is null.
            Action<CpuContext, IMemory>? __hookCb = __HookSlots[2230];
            if (__hookCb != null) { __hookCb(c, m); return; }
            opencallback_Orig(c, m);
        }

        /// <summary>
        /// Executes File Open Callback. Starts First Op.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void opencallback_Orig(CpuContext c, IMemory m)
        {
            // The file object arrives as the third argument in A2 and is kept in S0 across the
            // calls, with S0's old value saved in the 24-byte frame.
            PSMemory b = (PSMemory)(m);
            uint SP = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, SP); }
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            b.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            // FILE_completeop is given the word at +164 of the file object, and its V0 result is
            // stored at +156 whether it is zero or not.
            c.A0 = b.ReadU32(c.S0 + 164);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 164, c.A0); }
            c.RA = 2148520408;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FILE_completeop(c, m);
            // Only a nonzero completion result goes on to restartstream, which receives the file
            // object in A0 and its word at +48 in A1.
            if ((c.V0 == 0))
            {
                b.WriteU32(c.S0 + 156, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156, c.V0); }
            }
            else
            {
                b.WriteU32(c.S0 + 156, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156, c.V0); }
                c.A1 = b.ReadU32(c.S0 + 48);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 48, c.A1); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2148520428;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                restartstream(c, m);
            }
            // Restores RA and S0 and releases the 24-byte frame.
            c.RA = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint VRAM = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, VRAM); }
        }

        /// <summary>
        /// The close callback uses hook slot 2231 the same way: a registered delegate runs instead
        /// of closecallback_Orig, which runs only when the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2231)]
        public static void closecallback(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? __hookCb = __HookSlots[2231];
            if (__hookCb != null) { __hookCb(c, m); return; }
            closecallback_Orig(c, m);
        }
    }
}
