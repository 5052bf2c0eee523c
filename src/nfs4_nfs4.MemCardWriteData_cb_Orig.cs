/*
 * Runs one step of a memory-card write state machine whose state word sits in guest memory at the
 * address passed in A0, and routes two other entry points through hook slots.
 * MemCardWriteData_cb_Orig follows guest MIPS code: it saves S0, S1 and RA in a 0x20-byte stack
 * frame, branches on the state word, and calls other guest routines through the shared CpuContext
 * with RA preloaded. It then restores the frame and leaves its result in V0. A retry counter at
 * 0x80137FAC keeps its value between calls and limits how often a nonzero card event sends the
 * state back to 10. Every register change is also reported to PgxpCpu when Pgxp.CpuTracking is
 * set. MemCardReadFile and func_800FBF0C each run a registered hook from __HookSlots if there is
 * one, and otherwise run their _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
        public static partial class nfs4_nfs4
        {
                /// <summary>
                /// Handles one state per call: 0 resets the retry counter and moves to 10; 10 waits
                /// on two polling loops, clears the card event and moves to 30; 30 checks for a
                /// card event and either retries or reports it. Any other state returns 0
                /// unchanged. V0 is 1 only when a result was reported to the word at 0x80148858,
                /// and 0 on every other path.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static void MemCardWriteData_cb_Orig(CpuContext c, IMemory m)
                {
                        // The cast throws InvalidCastException if the memory object passed in is
                        // not a PSMemory.
                        PSMemory p = (PSMemory)m;
                        // The old SP is kept so the PGXP addi record gets both the source and the
                        // result value.
                        uint savedSp = c.SP;
                        c.SP = c.SP - 0x20;
                        if (Pgxp.CpuTracking)
                        {
                        // PGXP calls use MIPS register numbers: 29 is SP, 31 is RA, 16 and 17 are
                        // S0 and S1, 2 and 3 are V0 and V1, 4 to 6 are A0 to A2, and 1 is AT.
                        PgxpCpu.Addi(29, 29, -0x20, c.SP, savedSp);
                        }
                        p.WriteU32((c.SP + 0x14), c.S1);
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Sw(17, (c.SP + 0x14), c.S1);
                        }
                        // S1 keeps the state-word pointer for the whole call, because A0 is reused
                        // as an argument register for later calls.
                        c.S1 = c.A0;
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Move(17, 4, c.S1);
                        }
                        // RA is saved because each call below loads a new guest return address
                        // into RA; it is reloaded before the method returns.
                        p.WriteU32((c.SP + 0x18), c.RA);
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Sw(31, (c.SP + 0x18), c.RA);
                        }
                        p.WriteU32((c.SP + 0x10), c.S0);
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Sw(16, (c.SP + 0x10), c.S0);
                        }
                        // Reads the current state, which chooses the branch below.
                        c.V1 = p.ReadU32((c.S1));
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Lw(3, (c.S1 + 0x0), c.V1);
                        }
                        // S0 = 10 is both the value compared against the state and, on the retry
                        // and state-0 paths, the value written back to the state word. The
                        // state-10 branch replaces S0 with a base address.
                        c.S0 = 0xA;
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Const(16, c.S0);
                        }
                        uint sltSrc;
                        if (c.V1 == c.S0)
                        {
                                sltSrc = c.V1;
                                // Signed compare as in MIPS slti: the state is tested as int, so
                                // 0xFFFFFFFF counts as -1 and is below 11. It is evaluated on both
                                // sides of the state-10 test.
                                c.V0 = (uint)((int)(c.V1) < (int)(11) ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Slti(2, 3, 0xB, c.V0, sltSrc);
                                }
                                // The base is 0x80150000 - 30620 = 0x80148864. The words at
                                // base+0, +4, +8 and +0xC feed the two waiting loops.
                                c.S0 = 0x80150000u;
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Lui(16, c.S0);
                                }
                                uint pollBase = c.S0;
                                c.S0 = c.S0 - 30620;
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Addi(16, 16, -30620, c.S0, pollBase);
                                }
                                // First wait: calls func_8010A9CC with A0 = [base], A1 = [base+4],
                                // A2 = 0, and repeats until its V0 equals the word at base+4.
                                // Interrupts.Poll gives the runtime a chance to service interrupts
                                // on each pass; without it, a loop whose exit depends on memory
                                // changed by interrupts could spin forever.
                                do
                                {
                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                        c.A0 = p.ReadU32((c.S0));
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Lw(4, (c.S0 + 0x0), c.A0);
                                        }
                                        c.A1 = p.ReadU32((c.S0 + 0x4));
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Lw(5, (c.S0 + 0x4), c.A1);
                                        }
                                        c.A2 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Move(6, 0, c.A2);
                                        }
                                        // RA is set to the guest return address the callee would
                                        // see after a jal, so the called code sees the same link
                                        // value as on hardware.
                                        c.RA = ((uint)(2148515228));
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Const(31, c.RA);
                                        }
                                        func_8010A9CC(c, m);
                                        // base+4 is read again after the call rather than reusing
                                        // A1, so a change made during the call is included in the
                                        // exit test.
                                        c.V1 = p.ReadU32((c.S0 + 0x4));
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Lw(3, (c.S0 + 0x4), c.V1);
                                        }
                                }
                                while (c.V0 != c.V1);
                                c.RA = ((uint)(2148515252));
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Const(31, c.RA);
                                }
                                // Runs only after the first loop has exited, then the same base is
                                // rebuilt in S0 for the second loop.
                                _clr_card_event(c, m);
                                c.S0 = 0x80150000u;
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Lui(16, c.S0);
                                }
                                uint queueBase = c.S0;
                                c.S0 = c.S0 - 30620;
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Addi(16, 16, -30620, c.S0, queueBase);
                                }
                                // Second wait: calls func_8010A9EC with A0 = [base], A1 =
                                // [base+0xC], A2 = [base+8], and repeats for as long as it returns
                                // nonzero. A zero return ends the loop.
                                while (true)
                                {
                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                        c.A0 = p.ReadU32((c.S0));
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Lw(4, (c.S0 + 0x0), c.A0);
                                        }
                                        c.A1 = p.ReadU32((c.S0 + 0xC));
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Lw(5, (c.S0 + 0xC), c.A1);
                                        }
                                        c.A2 = p.ReadU32((c.S0 + 0x8));
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Lw(6, (c.S0 + 0x8), c.A2);
                                        }
                                        c.RA = ((uint)(2148515280));
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Const(31, c.RA);
                                        }
                                        func_8010A9EC(c, m);
                                        if (c.V0 == 0)
                                        {
                                                break;
                                        }
                                        c.V0 = 0x1E;
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Const(2, c.V0);
                                        }
                                }
                                // Stores state 30 so that the next call goes to the event-check
                                // path. The method then returns 0.
                                c.V0 = 0x1E;
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Const(2, c.V0);
                                }
                                p.WriteU32((c.S1), c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Sw(2, (c.S1 + 0x0), c.V0);
                                }
                                c.V0 = 0;
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Move(2, 0, c.V0);
                                }
                        }
                        else
                        {
                                sltSrc = c.V1;
                                c.V0 = (uint)((int)(c.V1) < (int)(11) ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                PgxpCpu.Slti(2, 3, 0xB, c.V0, sltSrc);
                                }
                                // Set on the paths that have already stored a new state word, so
                                // that V0 is forced to 0 at the end.
                                bool clearResult = false;
                                if (c.V0 == 0)
                                {
                                        c.V0 = 0x1E;
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Const(2, c.V0);
                                        }
                                        if (c.V1 == c.V0)
                                        {
                                                c.V0 = 0;
                                                if (Pgxp.CpuTracking)
                                                {
                                                PgxpCpu.Move(2, 0, c.V0);
                                                }
                                                c.RA = ((uint)(2148515100));
                                                if (Pgxp.CpuTracking)
                                                {
                                                PgxpCpu.Const(31, c.RA);
                                                }
                                                // If _chk_card_event returns 0, no event is pending.
                                                // The method returns 0 with the state left at 30, so
                                                // the next call checks again.
                                                _chk_card_event(c, m);
                                                if (c.V0 == 0)
                                                {
                                                        c.V0 = 0;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                        PgxpCpu.Move(2, 0, c.V0);
                                                        }
                                                }
                                                else
                                                {
                                                        c.V0 = 0;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                        PgxpCpu.Move(2, 0, c.V0);
                                                        }
                                                        c.RA = ((uint)(2148515116));
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                        PgxpCpu.Const(31, c.RA);
                                                        }
                                                        // The event value from _get_card_event is moved into
                                                        // A0, the argument register read by
                                                        // MemCardEventToRslt if the event is reported.
                                                        _get_card_event(c, m);
                                                        c.A0 = c.V0;
                                                        if (Pgxp.CpuTracking)
                                                        {
                                                        PgxpCpu.Move(4, 2, c.A0);
                                                        }
                                                        // Cleared only when a retry is scheduled; otherwise
                                                        // the event, zero or not, is converted and reported.
                                                        bool reportResult = true;
                                                        if (c.A0 != 0)
                                                        {
                                                                c.V0 = 0x80130000u;
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Lui(2, c.V0);
                                                                }
                                                                // The counter is loaded, incremented and stored
                                                                // before the limit test, so each nonzero event
                                                                // counts once even when it leads to a retry.
                                                                c.V0 = p.ReadU32((c.V0 + 0x7FAC));
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Lw(2, (c.V0 + 0x7FAC), c.V0);
                                                                }
                                                                uint counterOld = c.V0;
                                                                c.V0 = c.V0 + 1;
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Addi(2, 2, 1, c.V0, counterOld);
                                                                }
                                                                c.At = 0x80130000u;
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Lui(1, c.At);
                                                                }
                                                                p.WriteU32((c.At + 0x7FAC), c.V0);
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Sw(2, (c.At + 0x7FAC), c.V0);
                                                                }
                                                                uint counterNew = c.V0;
                                                                // The signed test on the new count allows three
                                                                // retries. Counts 1, 2 and 3 send the state back to
                                                                // 10, and the fourth nonzero event in a row (count
                                                                // 4) is reported. The counter is reset only on the
                                                                // state-0 path.
                                                                c.V0 = (uint)((int)(c.V0) < (int)(4) ? 1 : 0);
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Slti(2, 2, 4, c.V0, counterNew);
                                                                }
                                                                if (c.V0 != 0)
                                                                {
                                                                        p.WriteU32((c.S1), c.S0);
                                                                        if (Pgxp.CpuTracking)
                                                                        {
                                                                        PgxpCpu.Sw(16, (c.S1 + 0x0), c.S0);
                                                                        }
                                                                        clearResult = true;
                                                                        reportResult = false;
                                                                }
                                                        }
                                                        else
                                                        {
                                                                // A zero event leaves A0 at 0 for
                                                                // MemCardEventToRslt, so it is reported at once and
                                                                // the counter is left unchanged.
                                                                c.A0 = 0;
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Move(4, 0, c.A0);
                                                                }
                                                        }
                                                        // MemCardEventToRslt turns the event in A0 into a
                                                        // result in V0. That result is stored at (0x80150000
                                                        // - 30636) + 4 = 0x80148858. Returning 1 tells the
                                                        // caller that a result was reported.
                                                        if (reportResult)
                                                        {
                                                                c.RA = ((uint)(2148515184));
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Const(31, c.RA);
                                                                }
                                                                MemCardEventToRslt(c, m);
                                                                c.V1 = 0x80150000u;
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Lui(3, c.V1);
                                                                }
                                                                uint resultBase = c.V1;
                                                                c.V1 = c.V1 - 30636;
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Addi(3, 3, -30636, c.V1, resultBase);
                                                                }
                                                                p.WriteU32((c.V1 + 0x4), c.V0);
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Sw(2, (c.V1 + 0x4), c.V0);
                                                                }
                                                                c.V0 = 1;
                                                                if (Pgxp.CpuTracking)
                                                                {
                                                                PgxpCpu.Const(2, c.V0);
                                                                }
                                                        }
                                                }
                                        }
                                        else
                                        {
                                                // States of 11 and above other than 30 return 0, and
                                                // the state word is not touched.
                                                c.V0 = 0;
                                                if (Pgxp.CpuTracking)
                                                {
                                                PgxpCpu.Move(2, 0, c.V0);
                                                }
                                        }
                                }
                                else
                                {
                                        c.V0 = 0x1E;
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Const(2, c.V0);
                                        }
                                        // State 0 starts a new write: the retry counter at
                                        // 0x80137FAC is zeroed and the state becomes 10.
                                        if (c.V1 == 0)
                                        {
                                                c.V0 = 0;
                                                if (Pgxp.CpuTracking)
                                                {
                                                PgxpCpu.Move(2, 0, c.V0);
                                                }
                                                c.At = 0x80130000u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                PgxpCpu.Lui(1, c.At);
                                                }
                                                p.WriteU32((c.At + 0x7FAC), 0u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                PgxpCpu.Sw(0, (c.At + 0x7FAC), 0u);
                                                }
                                                p.WriteU32((c.S1), c.S0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                PgxpCpu.Sw(16, (c.S1 + 0x0), c.S0);
                                                }
                                                clearResult = true;
                                        }
                                        else
                                        {
                                                // States below 11 other than 0 (state 10 never
                                                // reaches this branch) return 0 with no change.
                                                c.V0 = 0;
                                                if (Pgxp.CpuTracking)
                                                {
                                                PgxpCpu.Move(2, 0, c.V0);
                                                }
                                        }
                                }
                                // Overrides V0 on the paths that stored a new state, so those
                                // calls always return 0.
                                if (clearResult)
                                {
                                        c.V0 = 0;
                                        if (Pgxp.CpuTracking)
                                        {
                                        PgxpCpu.Move(2, 0, c.V0);
                                        }
                                }
                        }
                        c.RA = p.ReadU32((c.SP + 0x18));
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Lw(31, (c.SP + 0x18), c.RA);
                        }
                        c.S1 = p.ReadU32((c.SP + 0x14));
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Lw(17, (c.SP + 0x14), c.S1);
                        }
                        c.S0 = p.ReadU32((c.SP + 0x10));
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Lw(16, (c.SP + 0x10), c.S0);
                        }
                        uint dstOr_01 = c.SP;
                        // Releases the 0x20-byte frame. The amount must match the prologue, or the
                        // caller's SP would be wrong.
                        c.SP = c.SP + 0x20;
                        if (Pgxp.CpuTracking)
                        {
                        PgxpCpu.Addi(29, 29, 32, c.SP, dstOr_01);
                        }
                }
                
                /// <summary>
                /// Calls to MemCardReadFile go through hook slot 2205, so a registered hook can
                /// replace the default body.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                [HookSlot(2205)]
                public static void MemCardReadFile(CpuContext c, IMemory m)
                {
                        // The slot is read once into a local, so the null check and the call use
                        // the same delegate even if the slot changes in between.
                        var __hook = __HookSlots[2205];
                        if (__hook != null)
                        {
                            __hook(c, m);
                        }
                        else
                        {
                            MemCardReadFile_Orig(c, m);
                        }
                }

                /// <summary>
                /// The default body calls the runtime's LibMcrd.MemCardReadFile with the same
                /// CpuContext and memory, rather than guest code.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                public static void MemCardReadFile_Orig(CpuContext c, IMemory m)
                {
                        RecompOne.Runtime.Sdk.LibMcrd.MemCardReadFile(c, m);
                }

                /// <summary>
                /// Same dispatch as MemCardReadFile, using hook slot 2206.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                [HookSlot(2206)]
                public static void func_800FBF0C(CpuContext c, IMemory m)
                {
                        // The slot is read once into a local, so the null check and the call use
                        // the same delegate.
                        var __hook = __HookSlots[2206];
                        if (__hook != null)
                        {
                            __hook(c, m);
                        }
                        else
                        {
                            // With no hook registered, func_800FBF0C_Orig runs with the unchanged
                            // context and memory.
                            func_800FBF0C_Orig(c, m);
                        }
                }
        }
}
