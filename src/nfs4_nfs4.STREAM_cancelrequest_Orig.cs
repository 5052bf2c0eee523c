/*
 * Cancels a request on a stream. validatehandle fills a stream pointer into the frame. Then, with
 * interrupts masked, func_800FC4E4 looks up the request, which is either freed or marked with
 * state 4 while a span of buffer positions is captured. For a marked request, each 16-byte entry
 * of the stream's table (base at +0x18, count at +0x1C) is processed in one of two ways: matching
 * tagged blocks in the span are rewritten as released and their sizes are taken off the entry's
 * count, or the entry is drained through STREAM_get and STREAM_release. Register state lives in
 * CpuContext, and most steps are mirrored to PgxpCpu using standard MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A0 is passed unchanged to validatehandle, and A1 is the key handed to func_800FC4E4. The
        /// result is left in V0, and every saved register is restored on each path through the
        /// body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_cancelrequest_Orig(CpuContext c, IMemory m)
        {
            // Loads and stores in this body go through the PSMemory view M, while callees still
            // receive the original m.
            var M = (PSMemory)m;
            // Frame layout: 0x10 and 0x14 are slots that validatehandle writes through A1 and A2,
            // with 0x14 later reused for the current table entry; 0x18 through 0x3C hold S0–S7, FP
            // and RA.
            c.SP -= 0x40U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -64, c.SP, unchecked(c.SP + 0x40U)); }
            M.WriteU32(c.SP + 0x18U, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x18U, c.S0); }
            // A1 is reused below as an out-pointer, so the incoming key is kept in S0 across the
            // validatehandle call.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            c.A1 = c.SP + 0x10U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, c.SP); }
            c.A2 = c.SP + 0x14U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 20, c.A2, c.SP); }
            M.WriteU32(c.SP + 0x3CU, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x3CU, c.RA); }
            M.WriteU32(c.SP + 0x38U, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 0x38U, c.FP); }
            M.WriteU32(c.SP + 0x34U, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 0x34U, c.S7); }
            M.WriteU32(c.SP + 0x30U, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 0x30U, c.S6); }
            M.WriteU32(c.SP + 0x2CU, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 0x2CU, c.S5); }
            M.WriteU32(c.SP + 0x28U, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x28U, c.S4); }
            M.WriteU32(c.SP + 0x24U, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x24U, c.S3); }
            M.WriteU32(c.SP + 0x20U, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x20U, c.S2); }
            M.WriteU32(c.SP + 0x1CU, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x1CU, c.S1); }
            // Before each call, RA is loaded with a fixed code address, so callees see a
            // return-address value just as a real call would leave it.
            c.RA = 0x800FDF3CU; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            validatehandle(c, m);
            // Only a zero result continues. Any nonzero V0 from validatehandle reaches the
            // epilogue untouched and becomes the return value.
            if (c.V0 == 0U)
            {
                // Clearing bits 0 and 10 of the status register masks interrupts while the request
                // is looked up and its state changed. The caller's SR is kept in S2 and restored
                // afterwards.
                c.S2 = c.SR; if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                c.At = 0xFFFFFBFEU; if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                c.T0 = c.S2 & c.At; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 18, 1, c.T0, c.S2, c.At); }
                c.SR = c.T0;
                c.A0 = M.ReadU32(c.SP + 0x10U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x10U, c.A0); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.RA = 0x800FDF70U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // func_800FC4E4 receives the stream pointer from slot 0x10 and the saved key. A
                // zero result means no request was found.
                func_800FC4E4(c, m);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                // The constant 4 serves twice: it is the state compared against here, and it is
                // the value stored as the new state when the request is marked.
                c.A0 = 4U; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                bool pending = false;
                // Three cases do not count as pending: no request, a request already in state 4,
                // or a request in state 1. Any other state makes the request pending.
                if (c.A1 != 0U)
                {
                    c.V0 = M.ReadU32(c.A1 + 0x4U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0x4U, c.V0); }
                    c.A2 = 1U; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    if (c.V0 != c.A0)
                    {
                        if (c.V0 != c.A2)
                        {
                            pending = true;
                        }
                        else
                        {
                            c.A0 = M.ReadU32(c.SP + 0x10U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x10U, c.A0); }
                            c.RA = 0x800FDFA0U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // A request in state 1 is freed outright. The V0 from freerequest is
                            // then overwritten with 1.
                            freerequest(c, m);
                        }
                    }
                }
                if (!pending)
                {
                    // Returning 1 skips the table walk, because it runs only when V0 is zero.
                    c.V0 = 1U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V1 = M.ReadU32(c.SP + 0x10U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x10U, c.V1); }
                    // Marks the pending request with state 4, the value still in A0.
                    M.WriteU32(c.A1 + 0x4U, c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.A1 + 0x4U, c.A0); }
                    // The span to clean starts at the stream's +0x40 value (S4). If the request is
                    // not the one recorded at stream+0x4C, the span starts at the request's own
                    // +0x60 value instead.
                    c.S7 = M.ReadU32(c.V1 + 0x40U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.V1 + 0x40U, c.S7); }
                    c.V0 = M.ReadU32(c.V1 + 0x4CU);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x4CU, c.V0); }
                    c.S4 = c.S7;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 23, c.S4); }
                    if (c.A1 != c.V0)
                    {
                        c.S4 = M.ReadU32(c.A1 + 0x60U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.A1 + 0x60U, c.S4); }
                    }
                    // The request's +0xC word is followed as a link to the next request.
                    c.A1 = M.ReadU32(c.A1 + 0xCU);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 0xCU, c.A1); }
                    bool fromNext = false;
                    if (c.A1 != 0U)
                    {
                        c.V0 = M.ReadU32(c.A1 + 0x4U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0x4U, c.V0); }
                        // The span ends at the next request's +0x60 value if that request exists
                        // and is not in state 1. Otherwise it ends at stream+0x44. V0 is cleared
                        // on both branches, so the walk below always runs for a pending request.
                        fromNext = c.V0 != c.A2;
                        c.V0 = 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                    if (fromNext)
                    {
                        c.S6 = M.ReadU32(c.A1 + 0x60U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.A1 + 0x60U, c.S6); }
                    }
                    else
                    {
                        c.S6 = M.ReadU32(c.V1 + 0x44U);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.V1 + 0x44U, c.S6); }
                        c.V0 = 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                }
                // Restores the interrupt state captured in S2 before the lengthy walk, so
                // Interrupts.Poll calls below can take effect.
                c.SR = c.S2;
                if (c.V0 == 0U)
                {
                    c.V1 = M.ReadU32(c.SP + 0x10U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x10U, c.V1); }
                    c.V0 = M.ReadU32(c.V1 + 0x1CU);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x1CU, c.V0); }
                    c.S3 = 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                    // The count is compared signed, so zero or a negative count skips the loop.
                    // That count then stays in V0 as the return value.
                    if ((int)c.V0 > 0)
                    {
                        // FP holds 0xFFFFFFFF, the block header word that marks a wrap point in
                        // the buffer.
                        c.FP = 0xFFFFFFFFU;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
                        do
                        {
                            // Polling on each iteration lets pending interrupts be serviced inside
                            // these unbounded loops.
                            Interrupts.Poll(c, m);
                            c.V0 = M.ReadU32(c.V1 + 0x18U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x18U, c.V0); }
                            // Entries are 16 bytes each. Example: with S3 = 2 and a table base of
                            // 0x80100000, the entry is at 0x80100020, and its count is read from
                            // 0x80100028.
                            c.V1 = c.S3 << 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 19, 4, c.V1, c.S3); }
                            uint old_v1 = c.V1;
                            c.V1 = c.V0 + c.V1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, c.V0, old_v1); }
                            c.V0 = M.ReadU32(c.V1 + 0x8U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x8U, c.V0); }
                            // The entry address is kept in the frame because the calls below
                            // overwrite V1.
                            M.WriteU32(c.SP + 0x14U, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 0x14U, c.V1); }
                            bool drain = true;
                            if ((int)c.V0 > 0)
                            {
                                c.A0 = c.S7;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 23, c.A0); }
                                c.A2 = M.ReadU32(c.V1 + 0xCU);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 0xCU, c.A2); }
                                c.A1 = c.S4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                                c.RA = 0x800FE04CU; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // Tests the entry's +0xC position with inbetween against the
                                // stream's +0x40 value (S7) and the span start (S4). A nonzero
                                // result selects the block rewrite; otherwise the entry is
                                // drained.
                                inbetween(c, m);
                                bool inside = c.V0 != 0U;
                                c.S0 = c.S4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 20, c.S0); }
                                if (inside)
                                {
                                    drain = false;
                                    c.V0 = M.ReadU32(c.SP + 0x14U);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x14U, c.V0); }
                                    c.V0 = M.ReadU32(c.V0 + 0x4U);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x4U, c.V0); }
                                    // The entry's tag is its +4 low byte, shifted into the top
                                    // byte to match the block header format. Example: an entry tag
                                    // of 0x03 gives S5 = 0x03000000.
                                    c.S5 = c.V0 << 24;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(21, 2, 24, c.S5, c.V0); }
                                    // If the span is empty (start equals end), the block walk does
                                    // nothing and the drain is skipped as well.
                                    if (c.S4 != c.S6)
                                    {
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = M.ReadU32(c.S0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0, c.V0); }
                                            // A first header word equal to the FP sentinel marks a
                                            // wrap point. The walk then continues from the
                                            // stream's +0x20 start address without advancing by a
                                            // size.
                                            bool wrapped = c.V0 == c.FP;
                                            c.V0 = 0x00FF0000U;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                            if (wrapped)
                                            {
                                                c.V0 = M.ReadU32(c.SP + 0x10U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x10U, c.V0); }
                                                c.S0 = M.ReadU32(c.V0 + 0x20U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V0 + 0x20U, c.S0); }
                                            }
                                            else
                                            {
                                                c.V1 = M.ReadU32(c.S0 + 0x4U);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x4U, c.V1); }
                                                uint prev_v0 = c.V0;
                                                c.V0 |= 0x0000FFFFU;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)0xFFFF, c.V0, prev_v0); }
                                                // A block's +4 word packs a tag in the top byte and
                                                // a size in the low 24 bits. Example: 0x03000120
                                                // gives S1 = 0x120 and tag 0x03000000.
                                                c.S1 = c.V1 & c.V0;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 3, 2, c.S1, c.V1, c.V0); }
                                                c.V0 = 0xFF000000U;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                                uint prev_v1 = c.V1;
                                                c.V1 = c.V1 & c.V0;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, prev_v1, c.V0); }
                                                // Only blocks whose tag matches the entry are
                                                // released. Other blocks are just stepped over by
                                                // their size.
                                                if (c.V1 == c.S5)
                                                {
                                                    // Interrupts are masked again, so the
                                                    // read-modify-write of the entry's +8 count cannot
                                                    // interleave with interrupt code. Example: a count
                                                    // of 0x300 minus S1 = 0x120 leaves 0x1E0.
                                                    c.S2 = c.SR; if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                                                    c.At = 0xFFFFFBFEU; if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                                                    c.T0 = c.S2 & c.At; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 18, 1, c.T0, c.S2, c.At); }
                                                    c.SR = c.T0;
                                                    c.V0 = M.ReadU32(c.SP + 0x14U);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x14U, c.V0); }
                                                    c.V1 = M.ReadU32(c.V0 + 0x8U);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x8U, c.V1); }
                                                    uint prev_count = c.V1;
                                                    c.V1 = c.V1 - c.S1;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, c.V1, prev_count, c.S1); }
                                                    M.WriteU32(c.V0 + 0x8U, c.V1);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 0x8U, c.V1); }
                                                    c.SR = c.S2;
                                                    c.A0 = M.ReadU32(c.SP + 0x10U);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x10U, c.A0); }
                                                    c.A1 = c.S1;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                                                    c.RA = 0x800FE0F0U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                                    // decbufferusage receives the stream pointer and the
                                                    // released size, and is called after the count
                                                    // update, with interrupts restored.
                                                    decbufferusage(c, m);
                                                    c.V0 = 0xFFFFFFFEU;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                                    // The first word of the block is overwritten with
                                                    // 0xFFFFFFFE. The +4 word is rewritten as the bare
                                                    // size, with its top byte cleared, so its tag no
                                                    // longer matches a nonzero entry tag.
                                                    M.WriteU32(c.S0, c.V0);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                                                    M.WriteU32(c.S0 + 0x4U, c.S1);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.S0 + 0x4U, c.S1); }
                                                }
                                                uint prev_s0 = c.S0;
                                                // The next block header is S1 bytes further on. The
                                                // walk stops only when S0 lands exactly on the span
                                                // end S6.
                                                c.S0 = c.S0 + c.S1;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, prev_s0, c.S1); }
                                            }
                                            if (c.S0 == c.S6) break;
                                        }
                                    }
                                }
                            }
                            // This path runs when the entry's count was not positive, or when its
                            // position failed the first inbetween test.
                            if (drain)
                            {
                                c.V0 = M.ReadU32(c.SP + 0x14U);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x14U, c.V0); }
                                c.A2 = M.ReadU32(c.V0 + 0xCU);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 0xCU, c.A2); }
                                c.A0 = c.S4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                                // Each pass first checks the entry's position against the span (S4
                                // to S6). If it is in range, one item is fetched with STREAM_get
                                // and handed straight to STREAM_release. The loop ends when the
                                // position leaves the span or the entry's +8 count drops to zero
                                // or below, so one get/release can happen even when the count
                                // started at zero or below.
                                while (true)
                                {
                                    c.A1 = c.S6;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
                                    c.RA = 0x800FE160U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    inbetween(c, m);
                                    if (c.V0 == 0U) break;
                                    Interrupts.Poll(c, m);
                                    c.A0 = M.ReadU32(c.SP + 0x14U);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x14U, c.A0); }
                                    c.RA = 0x800FE130U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    // STREAM_get takes the entry address and returns an item in
                                    // V0. That item is passed as A1 to STREAM_release for the same
                                    // entry.
                                    STREAM_get(c, m);
                                    c.A0 = M.ReadU32(c.SP + 0x14U);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x14U, c.A0); }
                                    c.A1 = c.V0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                                    c.RA = 0x800FE13CU; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    STREAM_release(c, m);
                                    c.V1 = M.ReadU32(c.SP + 0x14U);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x14U, c.V1); }
                                    c.V0 = M.ReadU32(c.V1 + 0x8U);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x8U, c.V0); }
                                    c.A0 = c.S4;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                                    if ((int)c.V0 <= 0) break;
                                    // The position is reloaded after each release, since
                                    // STREAM_release may have moved it.
                                    c.A2 = M.ReadU32(c.V1 + 0xCU);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 0xCU, c.A2); }
                                }
                            }
                            // The entry count is reread from the stream on each pass, so a change
                            // made during the calls bounds the loop.
                            c.V1 = M.ReadU32(c.SP + 0x10U);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x10U, c.V1); }
                            c.V0 = M.ReadU32(c.V1 + 0x1CU);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x1CU, c.V0); }
                            uint old_s3 = c.S3;
                            c.S3 = c.S3 + 1U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, old_s3); }
                            uint old_v0 = c.V0;
                            // The comparison is signed and uses the incremented index. When the
                            // loop ends, V0 is 0, which becomes the return value for a pending
                            // request.
                            c.V0 = ((int)c.S3 < (int)c.V0) ? 1U : 0U;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 2, c.V0, c.S3, old_v0); }
                        } while (c.V0 != 0U);
                    }
                }
            }
            // The epilogue restores RA, FP and S7 through S0 from the frame in reverse of the
            // prologue, then releases the 0x40-byte frame. All paths, including a failed
            // validatehandle, pass through it.
            c.RA = M.ReadU32(c.SP + 0x3CU);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x3CU, c.RA); }
            c.FP = M.ReadU32(c.SP + 0x38U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 0x38U, c.FP); }
            c.S7 = M.ReadU32(c.SP + 0x34U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 0x34U, c.S7); }
            c.S6 = M.ReadU32(c.SP + 0x30U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 0x30U, c.S6); }
            c.S5 = M.ReadU32(c.SP + 0x2CU);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x2CU, c.S5); }
            c.S4 = M.ReadU32(c.SP + 0x28U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x28U, c.S4); }
            c.S3 = M.ReadU32(c.SP + 0x24U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x24U, c.S3); }
            c.S2 = M.ReadU32(c.SP + 0x20U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x20U, c.S2); }
            c.S1 = M.ReadU32(c.SP + 0x1CU);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x1CU, c.S1); }
            c.S0 = M.ReadU32(c.SP + 0x18U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x18U, c.S0); }
            uint old_sp_2 = c.SP;
            c.SP = c.SP + 0x40U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 64, c.SP, old_sp_2); }
        }
    }
}
