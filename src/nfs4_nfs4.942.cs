/*
 * Runs translated MIPS routines for asynchronous file requests against a CpuContext register file
 * and emulated memory, mirroring each register step into PgxpCpu whenever Pgxp.CpuTracking is on.
 * asyncsystemtask_Orig drains one request queue: it cancels flagged requests and calls each other
 * request's function pointer through Dispatcher.Call, then moves that request to a second queue.
 * loadsegreadcallback_Orig takes a request record whose address arrives in A2 and folds the count
 * returned by FILE_completeop into the record. It then cancels the request, finishes it, or issues
 * the next FILE_read. Both routines follow the MIPS calling convention: they carve a stack frame,
 * save S0, S1 and RA, and restore them before returning. The hook-slot wrappers let a delegate in
 * __HookSlots replace an _Orig body.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Handles one completion for the record at A2, which is kept in both S0 and S1. A nonzero
        /// word at +12 sends the record to cancelrequest. A count below the global at GP+6492 sends
        /// it to finishrequest. Any other count sets up and issues the next FILE_read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void loadsegreadcallback_Orig(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m; // hoisted PSMemory cast
            uint a;
            uint a3;
            uint t0;
            // The 40-byte frame holds S0, S1 and RA at 24, 28 and 32. Slots 16 and 20 carry the
            // fifth and sixth stack arguments passed to FILE_read.
            a = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking)
            {
                // Register numbers in PgxpCpu calls are MIPS indices: 29 is SP, 16 and 17 are S0
                // and S1, 31 is RA, 2 and 3 are V0 and V1, and 4 to 7 are A0 to A3.
                PgxpCpu.Addi(29, 29, -40, c.SP, a);
            }
            mm.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            }
            c.S0 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 6, c.S0);
            }
            mm.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            }
            mm.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            }
            // The word at +24 of the record is FILE_completeop's argument. Its V0 result, moved
            // into A0, is the count used by every update below.
            c.A0 = mm.ReadU32(c.S0 + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 24u, c.A0);
            }
            c.S1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 16, c.S1);
            }
            // RA gets this call site's guest return address, the value a MIPS jal would leave
            // there.
            c.RA = 2148474232u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FILE_completeop(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 2, c.A0);
            }
            c.V0 = mm.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
            }
            c.V1 = mm.ReadU32(c.S0 + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 32u, c.V1);
            }
            // The word at +8 grows by the count.
            a = c.V0;
            a3 = c.A0;
            c.V0 = a + a3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, a, a3);
            }
            mm.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            }
            c.V0 = mm.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
            }
            // The word at +32 also grows by the count, and the new value goes to both +32 and the
            // global at GP+6528. For example, 0x1000 plus a count of 0x800 stores 0x1800 in both
            // places.
            a = c.V1;
            a3 = c.A0;
            c.V1 = a + a3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 4, c.V1, a, a3);
            }
            mm.WriteU32(c.S0 + 32u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S0 + 32u, c.V1);
            }
            mm.WriteU32(c.GP + 6528u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.GP + 6528u, c.V1);
            }
            // V0 still holds the +12 word, which was loaded before the stores. So when it is
            // nonzero, cancelrequest receives a record whose +8 and +32 counters have already been
            // advanced.
            if (c.V0 != 0u)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2148474284u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                cancelrequest(c, m);
            }
            else
            {
                c.V1 = mm.ReadU32(c.GP + 6492u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.GP + 6492u, c.V1);
                }
                a = c.A0;
                a3 = c.V1;
                // The comparison is signed. A count smaller than the GP+6492 global, such as 0x400
                // against 0x800, leads to finishrequest. An equal or larger count continues to the
                // next read.
                c.V0 = (uint)(((int)a < (int)a3) ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 4, 3, c.V0, a, a3);
                }
                if (c.V0 != 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.RA = 2148474320u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    finishrequest(c, m);
                }
                else
                {
                    // The word at +36 decreases and the word at +40 increases by the same count.
                    // A3 is then loaded from the updated +36.
                    c.V0 = mm.ReadU32(c.S0 + 36u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 36u, c.V0);
                    }
                    t0 = c.V0;
                    a3 = c.A0;
                    c.V0 = t0 - a3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 4, c.V0, t0, a3);
                    }
                    mm.WriteU32(c.S0 + 36u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
                    }
                    c.V0 = mm.ReadU32(c.S0 + 40u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 40u, c.V0);
                    }
                    c.A3 = mm.ReadU32(c.S0 + 36u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(7, c.S0 + 36u, c.A3);
                    }
                    a = c.V0;
                    a3 = c.A0;
                    c.V0 = a + a3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 4, c.V0, a, a3);
                    }
                    mm.WriteU32(c.S0 + 40u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                    }
                    // A3 becomes the signed minimum of the new +36 value and the GP+6492 global.
                    // For example, 0x1000 against 0x800 gives 0x800, while 0x300 stays 0x300.
                    a = c.V1;
                    t0 = c.A3;
                    c.V0 = (uint)(((int)a < (int)t0) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 3, 7, c.V0, a, t0);
                    }
                    if (c.V0 != 0u)
                    {
                        c.A3 = c.V1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(7, 3, c.A3);
                        }
                    }
                    // FILE_read takes A0 from the global at GP+6524, A1 from +32 and A2 from +40,
                    // with A3 set to the clamped length. It also takes two stack arguments: the
                    // constant 99 at SP+16 and the record address at SP+20.
                    c.A0 = mm.ReadU32(c.GP + 6524u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.GP + 6524u, c.A0);
                    }
                    c.V0 = 99u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mm.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                    mm.WriteU32(c.SP + 20u, c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                    }
                    c.A1 = mm.ReadU32(c.S1 + 32u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.S1 + 32u, c.A1);
                    }
                    c.A2 = mm.ReadU32(c.S1 + 40u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.S1 + 40u, c.A2);
                    }
                    c.RA = 2148474408u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    FILE_read(c, m);
                    // Both branches store FILE_read's result at +24 of the record. Only a nonzero
                    // result goes on to FILE_callbackop, with that result in A0.
                    if (c.V0 == 0u)
                    {
                        mm.WriteU32(c.S1 + 24u, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
                    }
                    else
                    {
                        mm.WriteU32(c.S1 + 24u, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 2, c.A0);
                        }
                        // A1 is built in two steps, an upper half and then a 16-bit offset, in the
                        // same way as a lui/addiu pair.
                        c.A1 = 2148466688u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(5, c.A1);
                        }
                        a = c.A1;
                        c.A1 = c.A1 + 7512u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, 7512, c.A1, a);
                        }
                        c.RA = 2148474432u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        FILE_callbackop(c, m);
                    }
                }
            }
            // Every branch above rejoins here. The saved registers are reloaded and SP goes back
            // up by 40 to its entry value.
            c.RA = mm.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            }
            c.S1 = mm.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            }
            c.S0 = mm.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            }
            a = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 40, c.SP, a);
            }
        }

        /// <summary>
        /// A non-null delegate in slot 2011 runs in place of asyncsystemtask_Orig, and the wrapper
        /// returns at once without running the original body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2011)]
        public static void asyncsystemtask(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[2011];
            if (__h != null) { __h(c, m); return; }
            asyncsystemtask_Orig(c, m);
        }

        /// <summary>
        /// Loops until queuefetch returns 0 from the queue whose address is built as 2148794368
        /// minus 3664, then returns with V0 set to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void asyncsystemtask_Orig(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m; // hoisted PSMemory cast
            uint a;
            a = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, a);
            }
            // A0 must hold the queue address before each queuefetch call. It is set here once and
            // rebuilt at the bottom of the loop, because the calls inside the loop overwrite A0.
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            a = c.A0;
            c.A0 = c.A0 - 3664u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, -3664, c.A0, a);
            }
            mm.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            mm.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            while (true)
            {
                c.RA = 2148474568u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                queuefetch(c, m);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }
                // V0 is cleared before the null test, so an empty queue makes the routine exit
                // with V0 equal to 0.
                c.V0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                if (c.S0 == 0u)
                    break;
                // Polling inside the loop lets pending interrupts be serviced between requests
                // instead of waiting until the whole queue drains.
                Interrupts.Poll(c, m);
                c.V0 = mm.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                }
                // A nonzero word at +12 cancels the request. That path skips both the handler call
                // and the move to the second queue.
                if (c.V0 != 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.RA = 2148474500u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    cancelrequest(c, m);
                }
                else
                {
                    // The word at +20 is called as a guest function address through
                    // Dispatcher.Call, with the word at +0 as its A0 argument. RA is set to the
                    // return site first.
                    c.A0 = mm.ReadU32(c.S0 + 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + 0u, c.A0);
                    }
                    c.V0 = mm.ReadU32(c.S0 + 20u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                    }
                    c.RA = 2148474528u;
                    Dispatcher.Call(c, m, c.V0);
                    // After the handler returns, the request goes to a second queue whose address
                    // is 8 bytes below the fetch queue.
                    c.A0 = 2148794368u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    a = c.A0;
                    c.A0 = c.A0 - 3672u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, -3672, c.A0, a);
                    }
                    // The word at +0 is replaced with the zero-extended value of its first byte.
                    // The byte load has no tracked PGXP value, so V0's tracking is invalidated
                    // rather than copied.
                    c.V0 = mm.ReadU8(c.S0 + 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 16, c.A1);
                    }
                    mm.WriteU32(c.S0 + 0u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 0u, c.V0);
                    }
                    c.RA = 2148474552u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    queueadd(c, m);
                }
                // A0 is restored to the fetch queue address for the next queuefetch, since the
                // calls in either branch overwrite it.
                c.A0 = 2148794368u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                a = c.A0;
                c.A0 = c.A0 - 3664u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -3664, c.A0, a);
                }
            }
            // The epilogue restores RA and S0 and releases the 24-byte frame. V0 still holds the 0
            // set before the loop exit.
            c.RA = mm.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }
            c.S0 = mm.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            a = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, a);
            }
        }

        /// <summary>
        /// initasync uses the same hook pattern with slot 2012: a non-null delegate replaces
        /// initasync_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2012)]
        public static void initasync(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[2012];
            if (__h != null) { __h(c, m); return; }
            initasync_Orig(c, m);
        }
    }
}
