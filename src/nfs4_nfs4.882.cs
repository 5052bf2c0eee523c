/*
 * Services an audio stream table and counts its occupied entries, running MIPS-style code against
 * emulated CPU registers and memory. iSNDstreamservice_Orig wraps its work in iSNDenteraudio and
 * iSNDleaveaudio. It reads a stream pointer from a table slot and restarts packet playback for a
 * stream in state 2 once no frames are outstanding. It then pulls chunks with STREAM_get and hands
 * each one to iSNDstreamparsechunk. iSNDstreamnumcreated_Orig walks the same table and returns in
 * V0 how many slots hold a nonzero pointer, and the public entry points run a hook from
 * __HookSlots in place of the _Orig body when one is registered.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RegNumbers;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Arguments and results pass through CpuContext registers, not C# parameters: the calls
        /// below are fed through A0 to A3 and their results read from V0, while RA and S0 to S4 are
        /// saved in the stack frame and restored before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamservice_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory to be a PSMemory; any other implementation throws
            // InvalidCastException here.
            PSMemory memoryBase = (PSMemory)m;
            uint spBefore = c.SP;
            // Reserve a 40-byte frame. RA and S4 to S0 are stored at offsets 36 down to 16 and
            // reloaded from the same offsets at the end, before SP is raised by 40, so the offsets
            // and the frame size must change together.
            c.SP = c.SP - 40;
            // With tracking on, each register or memory step is mirrored to PGXP with its register
            // numbers and values; spBefore keeps the source SP because c.SP has already been
            // overwritten when Addi is called.
            if (Pgxp.CpuTracking) { Addi(REG_SP, REG_SP, unchecked((short)-40), c.SP, spBefore); }
            memoryBase.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_RA, c.SP + 36, c.RA); }
            memoryBase.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S4, c.SP + 32, c.S4); }
            memoryBase.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S3, c.SP + 28, c.S3); }
            memoryBase.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S2, c.SP + 24, c.S2); }
            memoryBase.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S1, c.SP + 20, c.S1); }
            memoryBase.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_S0, c.SP + 16, c.S0); }
            // RA is loaded with a constant before each call, as a jump-and-link would, so the
            // callee finds a return address in RA.
            c.RA = 2148441868;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
            // Paired with iSNDleaveaudio after the loop; every path through the loop reaches that
            // exit call.
            iSNDenteraudio(c, m);
            c.S4 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S4, REG_ZERO, c.S4); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
            uint tableUpper = c.V0;
            // S3 points at the stream table: 2148794368 - 580 = 2148793788, the same address
            // iSNDstreamnumcreated_Orig computes.
            c.S3 = c.V0 - 580;
            if (Pgxp.CpuTracking) { Addi(REG_S3, REG_V0, unchecked((short)-580), c.S3, tableUpper); }
            // S4 counts slots from 0 and the loop breaks once it is above 0, so the body runs for
            // one slot: S4 goes from 0 to 1, and 1 > 0 ends the loop.
            while (true)
            {
                // Polling at the top of each pass lets pending interrupts run while this code
                // loops.
                Interrupts.Poll(c, m);
                // A zero slot means no stream, so all servicing is skipped and control goes
                // straight to the slot counter.
                c.S0 = memoryBase.ReadU32(c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S0, c.S3, c.S0); }
                if (c.S0 != 0)
                {
                    // The byte at offset 22 must be nonzero for the stream to be serviced at all;
                    // byte loads only invalidate the tracked value instead of recording it.
                    c.V0 = memoryBase.ReadU8(c.S0 + 22);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(REG_V0); }
                    if (c.V0 != 0)
                    {
                        c.V0 = memoryBase.ReadU8(c.S0 + 20);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(REG_V0); }
                        c.V1 = 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V1, c.V1); }
                        uint stateByte = c.V0;
                        // Shifting left and then arithmetically right by 24 sign-extends the state
                        // byte: 2 stays 2, while 254 becomes 0xFE000000 and then 0xFFFFFFFE, which
                        // is -2, so states above 127 never match 2.
                        c.V0 = c.V0 << 24;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_V0, 24, c.V0, stateByte); }
                        uint stateShifted = c.V0;
                        c.V0 = unchecked((uint)(((int)c.V0) >> 24));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(REG_V0, REG_V0, 24, c.V0, stateShifted); }
                        // Starts false, so a stream whose state is not 2 goes straight to the hold
                        // check below.
                        bool framesPending = false;
                        if (c.V0 == c.V1)
                        {
                            c.A0 = memoryBase.ReadU32(c.S0 + 12);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A0, c.S0 + 12, c.A0); }
                            c.RA = 2148441948;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                            // The word at offset 12 is the handle passed to every SNDPKTPLAY call.
                            // A signed result above 0 means frames are still outstanding, and both
                            // the restart and the chunk reading are skipped for this stream.
                            SNDPKTPLAY_framesoutstanding(c, m);
                            framesPending = (int)c.V0 > 0;
                            if (!framesPending)
                            {
                                // The left/right load pair reads the four bytes at offsets 32 to
                                // 35 without needing alignment, and the store pair writes them to
                                // offsets 28 to 31; bytes 01 02 03 04 at 32 to 35 end up unchanged
                                // at 28 to 31.
                                c.T0 = memoryBase.ReadWordLeft(c.T0, c.S0 + 35);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(REG_T0); }
                                c.T0 = memoryBase.ReadWordRight(c.T0, c.S0 + 32);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(REG_T0); }
                                memoryBase.WriteWordLeft(c.S0 + 31, c.T0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 31, c.T0); }
                                memoryBase.WriteWordRight(c.S0 + 28, c.T0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 28, c.T0); }
                                c.A0 = memoryBase.ReadU32(c.S0 + 12);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A0, c.S0 + 12, c.A0); }
                                c.RA = 2148441988;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                                // Playback is stopped before it is started again on the same
                                // handle. For the start call, A1 points at the four bytes just
                                // copied to offset 28, A2 at offset 36 and A3 at offset 76.
                                SNDPKTPLAY_stop(c, m);
                                uint streamForA1 = c.S0;
                                c.A1 = c.S0 + 28;
                                if (Pgxp.CpuTracking) { Addi(REG_A1, REG_S0, unchecked((short)28), c.A1, streamForA1); }
                                uint streamForA2 = c.S0;
                                c.A2 = c.S0 + 36;
                                if (Pgxp.CpuTracking) { Addi(REG_A2, REG_S0, unchecked((short)36), c.A2, streamForA2); }
                                c.A0 = memoryBase.ReadU32(c.S0 + 12);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A0, c.S0 + 12, c.A0); }
                                uint streamForA3 = c.S0;
                                c.A3 = c.S0 + 76;
                                if (Pgxp.CpuTracking) { Addi(REG_A3, REG_S0, unchecked((short)76), c.A3, streamForA3); }
                                c.RA = 2148442008;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                                SNDPKTPLAY_start(c, m);
                                // The start result is kept at offset 8 and the state byte is set
                                // to 1, so the hold check that follows in this same pass reads
                                // state 1 and takes the submitspace branch.
                                memoryBase.WriteU32(c.S0 + 8, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(REG_V0, c.S0 + 8, c.V0); }
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V0, c.V0); }
                                memoryBase.WriteU8(c.S0 + 20, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 20, c.V0); }
                            }
                        }
                        if (!framesPending)
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A0, REG_S0, c.A0); }
                            c.RA = 2148442028;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                            // Receives the stream pointer in A0; a nonzero V0 means the stream is
                            // held and no chunks are read.
                            iSNDstreamisheld(c, m);
                            if (c.V0 == 0)
                            {
                                c.V0 = memoryBase.ReadU8(c.S0 + 20);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(REG_V0); }
                                c.V1 = 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_V1, c.V1); }
                                uint heldStateByte = c.V0;
                                c.V0 = c.V0 << 24;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(REG_V0, REG_V0, 24, c.V0, heldStateByte); }
                                uint heldStateShifted = c.V0;
                                c.V0 = unchecked((uint)(((int)c.V0) >> 24));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(REG_V0, REG_V0, 24, c.V0, heldStateShifted); }
                                // A state other than 1 allows up to 10 chunk reads, while state 1
                                // asks SNDPKTPLAY_submitspace how many to read; a result of 0
                                // reads none.
                                if (c.V0 != c.V1)
                                {
                                    c.S1 = 10;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_S1, c.S1); }
                                }
                                else
                                {
                                    c.S1 = 10;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_S1, c.S1); }
                                    c.A0 = memoryBase.ReadU32(c.S0 + 12);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A0, c.S0 + 12, c.A0); }
                                    c.RA = 2148442072;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                                    SNDPKTPLAY_submitspace(c, m);
                                    // S1 is a signed budget; a negative value still gives one pass
                                    // of the do-while, because the loop only tests it after the
                                    // first read.
                                    c.S1 = c.V0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S1, REG_V0, c.S1); }
                                }
                                if (c.S1 != 0)
                                {
                                    // S2 holds the last iSNDstreamparsechunk result and starts at
                                    // 0; reading continues only while it is nonzero and budget
                                    // remains.
                                    c.S2 = 0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S2, REG_ZERO, c.S2); }
                                    do
                                    {
                                        Interrupts.Poll(c, m);
                                        // The word at offset 4 goes to STREAM_get as A0. S1 is
                                        // decremented before the call, so each attempt uses one
                                        // unit of budget whether or not data comes back.
                                        c.A0 = memoryBase.ReadU32(c.S0 + 4);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_A0, c.S0 + 4, c.A0); }
                                        uint remainingBefore = c.S1;
                                        c.S1 = c.S1 - 1;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_S1, REG_S1, -1, c.S1, remainingBefore); }
                                        c.RA = 2148442108;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                                        STREAM_get(c, m);
                                        // A zero from STREAM_get skips parsing and leaves S2
                                        // unchanged: on the first pass S2 is still 0 and the loop
                                        // ends, while on later passes the previous nonzero result
                                        // keeps it going until S1 reaches 0.
                                        if (c.V0 == 0)
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A0, REG_S0, c.A0); }
                                        }
                                        else
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A0, REG_S0, c.A0); }
                                            c.A1 = c.V0;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_V0, c.A1); }
                                            c.RA = 2148442124;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
                                            // Gets the stream in A0 and the STREAM_get result in
                                            // A1; its V0 decides whether reading continues.
                                            iSNDstreamparsechunk(c, m);
                                            c.S2 = c.V0;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_S2, REG_V0, c.S2); }
                                        }
                                    } while (c.S2 != 0 && (int)c.S1 > 0);
                                }
                            }
                        }
                    }
                }
                uint indexBefore = c.S4;
                c.S4 = c.S4 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_S4, REG_S4, 1, c.S4, indexBefore); }
                // The comparison is signed, so S4 is tested as an int.
                if ((int)c.S4 > 0)
                {
                    break;
                }
                uint slotBefore = c.S3;
                c.S3 = c.S3 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_S3, REG_S3, 4, c.S3, slotBefore); }
            }
            uint lastSlot = c.S3;
            c.S3 = c.S3 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_S3, REG_S3, 4, c.S3, lastSlot); }
            c.RA = 2148442164;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(REG_RA, c.RA); }
            // Leaves the audio section entered at the start, before the saved registers are
            // reloaded.
            iSNDleaveaudio(c, m);
            // Reload RA and S4 to S0 from the offsets they were saved at, then release the 40-byte
            // frame so the caller gets its registers and SP back unchanged.
            c.RA = memoryBase.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_RA, c.SP + 36, c.RA); }
            c.S4 = memoryBase.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S4, c.SP + 32, c.S4); }
            c.S3 = memoryBase.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S3, c.SP + 28, c.S3); }
            c.S2 = memoryBase.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S2, c.SP + 24, c.S2); }
            c.S1 = memoryBase.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S1, c.SP + 20, c.S1); }
            c.S0 = memoryBase.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_S0, c.SP + 16, c.S0); }
            uint spRestore = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_SP, REG_SP, 40, c.SP, spRestore); }
        }

        /// <summary>
        /// If slot 1824 of __HookSlots holds a delegate, that delegate runs in place of the
        /// original body, and the original is not called.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(1824), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDstreamnumcreated(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[1824];
            if (__hook != null) { __hook(c, m); return; }
            iSNDstreamnumcreated_Orig(c, m);
        }

        /// <summary>
        /// Makes no calls and builds no stack frame, so it changes only V0, V1, A0 and A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDstreamnumcreated_Orig(CpuContext c, IMemory m)
        {
            PSMemory memoryBase = (PSMemory)m;
            // A1 is the running count and A0 the slot index, both starting at 0.
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A1, REG_ZERO, c.A1); }
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_A0, REG_A1, c.A0); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(REG_V0, c.V0); }
            uint tableUpper = c.V0;
            // Same table address as in iSNDstreamservice_Orig, 2148793788.
            c.V1 = c.V0 - 580;
            if (Pgxp.CpuTracking) { Addi(REG_V1, REG_V0, unchecked((short)-580), c.V1, tableUpper); }
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = memoryBase.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(REG_V0, c.V1, c.V0); }
                // Each slot holding a nonzero word adds one to the count.
                if (c.V0 != 0)
                {
                    uint countBefore = c.A1;
                    c.A1 = c.A1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_A1, REG_A1, 1, c.A1, countBefore); }
                }
                uint indexBefore = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_A0, REG_A0, 1, c.A0, indexBefore); }
                // The signed bound of 0 ends the loop after the first slot, so the result is 0 or
                // 1: a zero slot gives 0, a nonzero one gives 1.
                if ((int)c.A0 > 0)
                {
                    break;
                }
                uint slotBefore = c.V1;
                c.V1 = c.V1 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_V1, REG_V1, 4, c.V1, slotBefore); }
            }
            uint lastSlot = c.V1;
            c.V1 = c.V1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(REG_V1, REG_V1, 4, c.V1, lastSlot); }
            // The count is returned in V0, the register callers read results from.
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(REG_V0, REG_A1, c.V0); }
        }

        /// <summary>
        /// Same dispatch for slot 1825: a registered hook runs instead of iSNDstreamcreate_Orig.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(1825), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDstreamcreate(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[1825];
            if (__hook != null) { __hook(c, m); return; }
            iSNDstreamcreate_Orig(c, m);
        }
    }
}

// MIPS register numbers for the PGXP calls in this file.
file static class RegNumbers { public const int REG_ZERO = 0, REG_V0 = 2, REG_V1 = 3, REG_A0 = 4, REG_A1 = 5, REG_A2 = 6, REG_A3 = 7, REG_T0 = 8, REG_S0 = 16, REG_S1 = 17, REG_S2 = 18, REG_S3 = 19, REG_S4 = 20, REG_SP = 29, REG_RA = 31; }
