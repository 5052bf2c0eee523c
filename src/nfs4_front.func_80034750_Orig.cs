/*
 * Fixed routines run against a shared CpuContext register set and PSMemory, passing arguments and
 * results only through registers such as A0, A1, V0, SP and RA and through words at fixed
 * addresses. Each public hooked method first checks its entry in __HookSlots and runs that
 * delegate in place of its _Orig body. Each _Orig body that calls further methods lowers SP to
 * make a stack frame, saves RA and any S registers it uses, loads argument registers, makes its
 * calls, then restores everything and raises SP by the same amount. After every register or memory
 * step, when Pgxp.CpuTracking is on, the same operation is reported to PgxpCpu with the register
 * numbers and values involved. The longest routine, func_800347D4_Orig, runs its startup sequence
 * only while the word at 2147811328 + 7944 is zero, and it sets that word to 1 before doing so.
 */
using System;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Calls Confirm__Fii with A0 set to the word stored at 2147811328 + 7920 plus 808, and A1
        /// set to 657. It keeps RA in a 24-byte stack frame across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034750_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so
            // every caller must pass a PSMemory.
            RecompOne.Runtime.Memory.PSMemory mem = (PSMemory)m;
            {
                // The frame is 24 bytes, and only the word at SP+16 is used. The matching add at
                // the end must use the same 24 so that SP is balanced on return.
                uint s_oldrt = c.SP; c.SP = unchecked(c.SP - 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, s_oldrt); }
            }
            {
                c.V0 = 2147811328u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            {
                // The address is 2147811328 + 7920 = 2147819248, and A0 receives the 32-bit word
                // stored there.
                c.A0 = mem.ReadU32(c.V0 + 7920); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 7920, c.A0); }
            }
            {
                c.A1 = 657; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            }
            {
                // RA is saved before the call because the line before the call overwrites it.
                // Without this save, the caller's RA would be lost.
                mem.WriteU32(c.SP + 16, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            }
            {
                // The offset is added to the loaded word itself, not to the address it was read
                // from. For example, a loaded word of 4096 gives A0 = 4904.
                uint s_oldrt = c.A0; c.A0 = c.A0 + 808; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 808, c.A0, s_oldrt); }
            }
            {
                // RA is set to a fixed constant just before the call, following the same register
                // protocol as every other call here.
                c.RA = 2147698540u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Confirm__Fii(c, m);
            }
            {
                // RA is read back from the slot written before the call, so the caller sees its
                // own RA again.
                c.RA = mem.ReadU32(c.SP + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            }
            {
                uint s_oldrt = c.SP; c.SP = c.SP + 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, s_oldrt); }
            }
        }

        /// <summary>
        /// Dispatch for slot 572: a registered hook fully replaces func_8003477C_Orig, and the body
        /// is not run after the hook. The HookSlot number and the __HookSlots index must stay
        /// equal, or the method would pick up another slot's hook.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(572)]
        public static void func_8003477C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[572];
            if (hook is not null) {
                hook.Invoke(c, m);
                return;
            }
            func_8003477C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003477C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        }

        /// <summary>
        /// Dispatch for slot 573, following the same replace-or-fall-through rule as slot 572.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(573)]
        public static void func_80034784(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[573];
            if (hook is not null) {
                hook.Invoke(c, m);
                return;
            }
            func_80034784_Orig(c, m);
        }

        /// <summary>
        /// Passes the word stored at 2147811328 + 6568 (address 2147817896) in A0 to func_80013894,
        /// keeping RA in a 24-byte frame across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034784_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (PSMemory)m;
            {
                // V0 is loaded before SP is lowered. Neither step reads the other's register, so
                // this order has no effect on the result.
                c.V0 = 2147811328u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            {
                c.A0 = mem.ReadU32(c.V0 + 6568); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 6568, c.A0); }
            }
            {
                uint s_oldrt = c.SP; c.SP = unchecked(c.SP - 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, s_oldrt); }
            }
            {
                mem.WriteU32(c.SP + 16, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            }
            {
                // The RA constant here is the only difference from func_800347AC_Orig. Both bodies
                // read the same word and call the same function.
                c.RA = 2147698588u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80013894(c, m);
            }
            {
                c.RA = mem.ReadU32(c.SP + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            }
            {
                uint s_oldrt = c.SP; c.SP = c.SP + 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, s_oldrt); }
            }
        }

        /// <summary>
        /// Dispatch for slot 574, following the same replace-or-fall-through rule as the other
        /// hooked methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(574)]
        public static void func_800347AC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[574];
            if (hook is not null) {
                hook.Invoke(c, m);
                return;
            }
            func_800347AC_Orig(c, m);
        }

        /// <summary>
        /// Same steps as func_80034784_Orig: A0 is the word at 2147811328 + 6568, then
        /// func_80013894 is called with RA preserved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800347AC_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (PSMemory)m;
            {
                c.V0 = 2147811328u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            {
                c.A0 = mem.ReadU32(c.V0 + 6568); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 6568, c.A0); }
            }
            {
                uint s_oldrt = c.SP; c.SP = unchecked(c.SP - 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, s_oldrt); }
            }
            {
                mem.WriteU32(c.SP + 16, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            }
            {
                c.RA = 2147698628u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80013894(c, m);
            }
            {
                c.RA = mem.ReadU32(c.SP + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            }
            {
                uint s_oldrt = c.SP; c.SP = c.SP + 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, s_oldrt); }
            }
        }

        /// <summary>
        /// Dispatch for slot 575. A hook here replaces the whole guarded startup sequence,
        /// including the write that sets its flag word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(575)]
        public static void func_800347D4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[575];
            if (hook is not null) {
                hook.Invoke(c, m);
                return;
            }
            func_800347D4_Orig(c, m);
        }

        /// <summary>
        /// Runs a one-time sequence while the flag word at 2147811328 + 7944 is zero. It optionally
        /// stops a song, waits for a counter to advance by 60, and removes a timer. It then sets up
        /// MCRD options, choosing two pointer fields from the incoming A1 and A0, re-adds the
        /// timer, and calls two further routines with waits between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800347D4_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (PSMemory)m;
            {
                // The 72-byte frame holds S0 at SP+56, S1 at SP+60, RA at SP+64, and an options
                // block at SP+16 through SP+51.
                uint s_oldrt = c.SP; c.SP = unchecked(c.SP - 72); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-72)), c.SP, s_oldrt); }
            }
            {
                // S1 is saved before being overwritten and is restored in the epilogue, so the
                // caller's S1 survives.
                mem.WriteU32(c.SP + 60, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 60, c.S1); }
            }
            {
                // The first argument (A0) moves to S1 because A0 is reused below as an address
                // base and as a call argument.
                c.S1 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            }
            {
                c.A0 = 2147811328u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            }
            {
                // V0 is the guard word. A nonzero value skips straight to the epilogue, with no
                // calls and no memory changes.
                c.V0 = mem.ReadU32(c.A0 + 7944); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 7944, c.V0); }
            }
            {
                mem.WriteU32(c.SP + 56, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56, c.S0); }
            }
            {
                // The second argument (A1) is kept in S0 until the MCRD options are filled. S0 and
                // S1 must keep their values across the intervening calls for those choices to be
                // correct.
                c.S0 = c.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            }
            {
                mem.WriteU32(c.SP + 64, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 64, c.RA); }
            }
            if (c.V0 == 0u) {
                {
                    c.V0 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                {
                    // The address is 2148794368 - 6820 = 2148787548. A nonzero word there decides
                    // whether the song-stop branch runs.
                    c.V1 = mem.ReadU32(c.V0 - 6820u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 6820u, c.V1); }
                }
                {
                    c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                {
                    // The flag is set to 1 before any call, so a nested or later call to this
                    // routine while the word stays nonzero does nothing.
                    mem.WriteU32(c.A0 + 7944, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 7944, c.V0); }
                }
                if (c.V1 != 0u) {
                    {
                        // AudioMus_StopSong__Fi gets 0 in A0, and the timedwait after it gets 5.
                        c.A0 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    }
                    {
                        c.RA = 2147698708u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        nfs4_nfs4.AudioMus_StopSong__Fi(c, m);
                    }
                    {
                        c.A0 = 5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    }
                    {
                        c.RA = 2147698716u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        nfs4_nfs4.timedwait(c, m);
                    }
                }
                {
                    c.RA = 2147698724u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // Runs on both paths, whether or not the song-stop branch was taken.
                    nfs4_nfs4.func_800E4D60(c, m);
                }
                {
                    c.V0 = 2148794368u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                {
                    // V1 takes a baseline from the word at 2148794368 - 4212 (address 2148790156).
                    // The loop below measures progress against this baseline.
                    c.V1 = mem.ReadU32(c.V0 - 4212u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 4212u, c.V1); }
                }
                {
                    // The base address is copied into A0 because V0 is overwritten inside the loop
                    // on each pass.
                    c.A0 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                }
                do {
                    // Polling lets interrupt handlers run, and these may change the watched word.
                    // Without it the word could never advance and the loop would not end.
                    Interrupts.Poll(c, m);
                    {
                        c.V0 = mem.ReadU32(c.A0 - 4212u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 - 4212u, c.V0); }
                    }
                    {
                        // The unsigned subtraction wraps, so a counter that overflows is still
                        // measured correctly. For example, a baseline of 4294967290 and a current
                        // value of 54 give a difference of 60.
                        uint s_lhs = c.V0; uint s_rhs = c.V1; c.V0 = unchecked(s_lhs - s_rhs); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, s_lhs, s_rhs); }
                    }
                    {
                        // The loop continues while the difference, read as a signed value, is
                        // below 60. For example, a baseline of 1000 exits at a current value of
                        // 1060 but keeps looping at 1059.
                        uint s_oldrt = c.V0; c.V0 = ((int)(c.V0) < (int)(60)) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 60, c.V0, s_oldrt); }
                    }
                } while (c.V0 != 0u);
                {
                    c.A0 = 2148073472u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                }
                {
                    // The address is 2148073472 - 15320 = 2148058152. The same address is built
                    // again later for addtimer, so deltimer and addtimer bracket the MCRD setup.
                    uint s_oldrt = c.A0; c.A0 = unchecked(c.A0 - 15320); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(-15320)), c.A0, s_oldrt); }
                }
                {
                    c.RA = 2147698772u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.deltimer(c, m);
                }
                {
                    c.A0 = 20; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                {
                    c.RA = 2147698780u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // A wait of 20 separates the timer removal from MCRD_init, which receives 0 in
                    // A0.
                    nfs4_nfs4.timedwait(c, m);
                }
                {
                    c.A0 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                }
                {
                    c.RA = 2147698788u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    MCRD_init(c, m);
                }
                {
                    uint s_oldrt = c.SP; c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, s_oldrt); }
                }
                {
                    c.RA = 2147698796u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // MCRD_getopts receives SP+16 as the address of the options block. The writes
                    // that follow replace fields in that block before MCRD_setopts reads it.
                    MCRD_getopts(c, m);
                }
                {
                    c.V0 = 2147811328u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                {
                    uint s_oldrt = c.V0; c.V0 = c.V0 + 7924; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7924, c.V0, s_oldrt); }
                }
                {
                    // The word at SP+20 is set to the address 2147811328 + 7924 (2147819252), not
                    // to the value stored there.
                    mem.WriteU32(c.SP + 20, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
                }
                {
                    c.V0 = 512; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                {
                    // Four halfwords at SP+28, +30, +32 and +34 receive 512, 256, 32 and 96. These
                    // are 16-bit stores, so only the low half of V0 is written.
                    mem.WriteU16(c.SP + 28, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
                }
                {
                    c.V0 = 256; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                {
                    mem.WriteU16(c.SP + 30, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 30, c.V0); }
                }
                {
                    c.V0 = 32; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                {
                    mem.WriteU16(c.SP + 32, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
                }
                {
                    c.V0 = 96; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                {
                    mem.WriteU16(c.SP + 34, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
                }
                {
                    c.V0 = 2147680256u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                {
                    uint s_oldrt = c.V0; c.V0 = c.V0 + 18256; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 18256, c.V0, s_oldrt); }
                }
                {
                    // The words at SP+16 and SP+24 are cleared to zero.
                    mem.WriteU32(c.SP + 16, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0u); }
                }
                {
                    mem.WriteU32(c.SP + 24, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24, 0u); }
                }
                {
                    // The word at SP+36 is set to 2147680256 + 18256.
                    mem.WriteU32(c.SP + 36, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 36, c.V0); }
                }
                {
                    c.V0 = 2147680256u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                // The SP+40 field depends on the second argument, now in S0: nonzero uses offset
                // 18248, and zero uses 18204.
                if (c.S0 != 0u) {
                    uint s_oldrt = c.V0; c.V0 = c.V0 + 18248; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 18248, c.V0, s_oldrt); }
                } else {
                    uint s_oldrt = c.V0; c.V0 = c.V0 + 18204; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 18204, c.V0, s_oldrt); }
                }
                {
                    mem.WriteU32(c.SP + 40, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 40, c.V0); }
                }
                {
                    c.V0 = 2147680256u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                // The SP+44 field depends on the first argument, now in S1: nonzero uses offset
                // 18308, and zero uses 18300.
                if (c.S1 != 0u) {
                    uint s_oldrt = c.V0; c.V0 = c.V0 + 18308; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 18308, c.V0, s_oldrt); }
                } else {
                    uint s_oldrt = c.V0; c.V0 = c.V0 + 18300; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 18300, c.V0, s_oldrt); }
                }
                {
                    mem.WriteU32(c.SP + 44, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 44, c.V0); }
                }
                {
                    c.V0 = 2147680256u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                {
                    uint s_oldrt = c.V0; c.V0 = c.V0 + 18348; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 18348, c.V0, s_oldrt); }
                }
                {
                    mem.WriteU32(c.SP + 48, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 48, c.V0); }
                }
                {
                    uint s_oldrt = c.SP; c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, s_oldrt); }
                }
                {
                    c.RA = 2147698936u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // MCRD_setopts receives the same block address that MCRD_getopts filled, after
                    // the writes above.
                    MCRD_setopts(c, m);
                }
                {
                    c.A0 = 2148073472u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                }
                {
                    uint s_oldrt = c.A0; c.A0 = unchecked(c.A0 - 15320); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(-15320)), c.A0, s_oldrt); }
                }
                {
                    c.RA = 2147698948u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // Re-adds the timer at 2148058152 that was removed before the MCRD calls.
                    nfs4_nfs4.addtimer(c, m);
                }
                {
                    c.A0 = 20; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                {
                    c.RA = 2147698956u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.timedwait(c, m);
                }
                {
                    c.RA = 2147698964u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // Waits of 20 come before func_800E4CF4 and before func_800DCEA4, and neither
                    // call is given arguments here.
                    nfs4_nfs4.func_800E4CF4(c, m);
                }
                {
                    c.A0 = 20; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                {
                    c.RA = 2147698972u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.timedwait(c, m);
                }
                {
                    c.RA = 2147698980u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.func_800DCEA4(c, m);
                }
            }
            {
                // The epilogue runs on both the guarded and the skipped path, restoring RA, S1 and
                // S0 from the frame before releasing all 72 bytes.
                c.RA = mem.ReadU32(c.SP + 64); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 64, c.RA); }
            }
            {
                c.S1 = mem.ReadU32(c.SP + 60); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60, c.S1); }
            }
            {
                c.S0 = mem.ReadU32(c.SP + 56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56, c.S0); }
            }
            {
                uint s_oldrt = c.SP; c.SP = c.SP + 72; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 72, c.SP, s_oldrt); }
            }
        }

        /// <summary>
        /// Dispatch for slot 576, following the same replace-or-fall-through rule as the other
        /// hooked methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(576)]
        public static void func_80034938(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[576];
            if (hook is not null) {
                hook.Invoke(c, m);
                return;
            }
            func_80034938_Orig(c, m);
        }
    }
}
