/*
 * Marks pending records in a 64-slot ring of 32-byte records in guest memory, then shuts that ring
 * down, all as guest code running over a CpuContext register file and a PSMemory address space.
 * Each public method first checks a hook slot, so a registered handler can replace it; otherwise
 * the _Orig body runs. CopSpeak_CleanUp calls CopSpeak_Stop, which calls func_8009A5AC. That
 * method flushes the ring through CopSpeak_Flush, waits for two GP-relative indices to match,
 * stops the handle at GP+2920 and resets the ring state. CopSpeak_CleanUp then releases up to four
 * 16-byte slots. Lines guarded by Pgxp.CpuTracking only mirror the preceding register or memory
 * operation into the PGXP tracker and leave guest state unchanged.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Hook entry: when slot 893 holds a delegate, that delegate fully replaces the body and
        /// the _Orig method is not run. Slots 894 to 897 below follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(893)]
        public static void CopSpeak_Flush__Fv(CpuContext c, IMemory __mem) {
            var __disp = __HookSlots[893];
            if (__disp != null) { __disp(c, __mem); return; }
            CopSpeak_Flush__Fv_Orig(c, __mem);
        }

        /// <summary>
        /// Writes 0xFF into byte 30 of every ring record from the index at GP+2916 up to, but not
        /// including, the index at GP+2912. Neither index is written back here; func_8009A5AC
        /// resets both later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopSpeak_Flush__Fv_Orig(CpuContext c, IMemory __mem) {
            // The cast throws InvalidCastException if the memory object is not a PSMemory.
            PSMemory m = (PSMemory)__mem;
            c.V1 = m.ReadU32(c.GP + 2916u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2916u, c.V1);
            c.V0 = m.ReadU32(c.GP + 2912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2912u, c.V0);
            // Equal indices mean no records are pending, so nothing is marked.
            if (c.V1 == c.V0) {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                return;
            }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __at_2148597760 = c.V0;
            // A2 is the ring base, and record i starts at A2 + i * 32, which is why the index is
            // shifted left by 5.
            c.A2 = c.V0 + 12776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)12776, c.A2, __at_2148597760);
            // Only the low byte of A1 is stored, so every marked record gets 0xFF.
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint __at_2 = c.V1;
            c.V0 = (uint)(c.V1 << 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, __at_2);
            while (true) {
                // Polls interrupts once per record so pending handlers can run during a long
                // flush.
                RecompOne.Runtime.Interrupts.Poll(c, __mem);
                uint __at_3 = c.V0;
                uint __at_4 = c.A2;
                c.V0 = __at_3 + __at_4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, __at_3, __at_4);
                m.WriteU8(c.V0 + 30u, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 30u, c.A1);
                uint __at_5 = c.V1;
                // Signed compare: any index below 63 advances by one, and 63 or more wraps to 0.
                // Example: with read index 62 and write index 1, records 62, 63 and 0 are marked
                // and the loop stops at 1.
                c.V0 = (uint)((int)__at_5 < 63 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)63, c.V0, __at_5);
                if (c.V0 == 0u) {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }
                else {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    uint __at_6 = c.V1;
                    c.A0 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)1, c.A0, __at_6);
                }
                // The write index is reloaded on every pass, so if an interrupt handler changes
                // it, the stopping point moves with it.
                c.V0 = m.ReadU32(c.GP + 2912u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2912u, c.V0);
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                if (c.V1 == c.V0) break;
                uint __at_7 = c.V1;
                c.V0 = (uint)(c.V1 << 5);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, __at_7);
            }
            uint __at_8 = c.V1;
            c.V0 = (uint)(c.V1 << 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, __at_8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(894)]
        public static void func_8009A5AC(CpuContext c, IMemory __mem) {
            var __disp = __HookSlots[894];
            if (__disp != null) { __disp(c, __mem); return; }
            func_8009A5AC_Orig(c, __mem);
        }

        /// <summary>
        /// Drains and resets the ring, then clears its indices and control halfwords so the ring
        /// starts empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009A5AC_Orig(CpuContext c, IMemory __mem) {
            PSMemory m = (PSMemory)__mem;
            c.V1 = m.ReadU32(c.GP + 2932u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2932u, c.V1);
            c.V0 = m.ReadU32(c.GP + 2928u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2928u, c.V0);
            // Builds a 24-byte frame with RA at SP+20 and S0 at SP+16. S0 must be restored because
            // it is reused below to hold the -1 marker.
            uint __at_9 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __at_9);
            m.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // S0 is saved on both paths, but only the unequal path flushes and waits.
            if (c.V1 == c.V0) {
                m.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            else {
                m.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                // Before each call, RA is loaded with the guest return address that the callee
                // expects.
                c.RA = 2148115916u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CopSpeak_Flush__Fv(c, __mem);
                // Nothing in this loop writes GP+2928 or GP+2932. It ends only when func_8009A29C,
                // systemtask or an interrupt handler makes the two words equal.
                while (true) {
                    c.V1 = m.ReadU32(c.GP + 2932u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2932u, c.V1);
                    c.V0 = m.ReadU32(c.GP + 2928u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2928u, c.V0);
                    if (c.V1 == c.V0) break;
                    RecompOne.Runtime.Interrupts.Poll(c, __mem);
                    c.RA = 2148115932u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8009A29C(c, __mem);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.RA = 2148115940u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    systemtask(c, __mem);
                }
            }
            // GP+2920 holds a value passed to SNDstop in A0. A value of -1 means there is nothing
            // to stop, so the call is skipped.
            c.A0 = m.ReadU32(c.GP + 2920u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 2920u, c.A0);
            c.S0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            if (c.A0 != c.S0) {
                c.RA = 2148115984u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDstop(c, __mem);
            }
            c.RA = 2148115992u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CopSpeak_RadioStaticSquelch__Fv(c, __mem);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Sets the value to -1 after the stop, so a later call skips SNDstop.
            m.WriteU32(c.GP + 2920u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 2920u, c.S0);
            uint __at_10 = c.A0;
            // func_8009A0D0 receives ring base + 12744, which is 32 bytes before the first record
            // that CopSpeak_Flush marks.
            c.A0 = c.A0 + 12744u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)12744, c.A0, __at_10);
            c.RA = 2148116008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8009A0D0(c, __mem);
            c.RA = m.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = m.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // These stores clear both index pairs (GP+2912/2916 and GP+2928/2932) and zero three
            // halfwords. They also set GP+2952 to 32764, and all of this happens after
            // func_8009A0D0 returns.
            c.V0 = 32764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU32(c.GP + 2912u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 2912u, 0u);
            m.WriteU32(c.GP + 2928u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 2928u, 0u);
            m.WriteU32(c.GP + 2932u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 2932u, 0u);
            m.WriteU32(c.GP + 2916u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 2916u, 0u);
            m.WriteU16(c.GP + 2948u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.GP + 2948u, 0u);
            m.WriteU16(c.GP + 2954u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.GP + 2954u, 0u);
            m.WriteU16(c.GP + 2950u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.GP + 2950u, 0u);
            m.WriteU16(c.GP + 2952u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.GP + 2952u, c.V0);
            uint __at_11 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __at_11);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(895)]
        public static void CopSpeak_Stop__Fv(CpuContext c, IMemory __mem) {
            var __disp = __HookSlots[895];
            if (__disp != null) { __disp(c, __mem); return; }
            CopSpeak_Stop__Fv_Orig(c, __mem);
        }

        /// <summary>
        /// Builds a 24-byte frame only to keep RA across the call to func_8009A5AC, which goes
        /// through hook slot 894.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopSpeak_Stop__Fv_Orig(CpuContext c, IMemory __mem) {
            PSMemory m = (PSMemory)__mem;
            uint __at_12 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __at_12);
            m.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.RA = 2148116076u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8009A5AC(c, __mem);
            c.RA = m.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint __at_13 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __at_13);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(896)]
        public static void CopSpeak_CleanUp__Fv(CpuContext c, IMemory __mem) {
            var __disp = __HookSlots[896];
            if (__disp != null) { __disp(c, __mem); return; }
            CopSpeak_CleanUp__Fv_Orig(c, __mem);
        }

        /// <summary>
        /// Runs CopSpeak_Stop, then walks four 16-byte slots starting at ring base + 12648. If a
        /// slot's word at +4 is nonzero, it calls func_800EB2AC with A0 set to the word at +0 and
        /// A1 set to 100. If the word at +8 is nonzero, that word goes to purgememadr. Each word is
        /// zeroed after its call, so running cleanup again skips it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopSpeak_CleanUp__Fv_Orig(CpuContext c, IMemory __mem) {
            PSMemory m = (PSMemory)__mem;
            // The 32-byte frame saves RA, S1 and S0, because S1 and S0 hold the loop counter and
            // slot pointer across the calls.
            uint __at_14 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, __at_14);
            m.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.RA = 2148116112u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CopSpeak_Stop__Fv(c, __mem);
            // S1 counts slots 0 to 3, and S0 points at the current slot.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __at_17 = c.V0;
            c.S0 = c.V0 + 12648u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)12648, c.S0, __at_17);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, __mem);
                c.V0 = m.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                if (c.V0 != 0u) {
                    c.A0 = m.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    c.A1 = 100u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148116152u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800EB2AC(c, __mem);
                    m.WriteU32(c.S0 + 4u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
                }
                c.A0 = m.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                if (c.A0 != 0u) {
                    c.RA = 2148116180u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    purgememadr(c, __mem);
                    m.WriteU32(c.S0 + 8u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8u, 0u);
                }
                uint __at_18 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, __at_18);
                uint __at_19 = c.S1;
                // The loop stops after the fourth slot; S0 advances only when another slot
                // follows.
                c.V0 = (uint)((int)__at_19 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)4, c.V0, __at_19);
                if (c.V0 == 0u) break;
                uint __at_20 = c.S0;
                c.S0 = c.S0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)16, c.S0, __at_20);
            }
            // This step moves S0 past the fourth slot, but S0 is restored from the frame before
            // returning.
            uint __at_21 = c.S0;
            c.S0 = c.S0 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)16, c.S0, __at_21);
            // The store is skipped only when GP+2944 is already zero, so the word is zero either
            // way.
            c.V0 = m.ReadU32(c.GP + 2944u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2944u, c.V0);
            if (c.V0 != 0u) {
                m.WriteU32(c.GP + 2944u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 2944u, 0u);
            }
            c.RA = m.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = m.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = m.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __at_22 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __at_22);
        }

        /// <summary>
        /// Hook entry for slot 897; with no handler registered, it runs func_8009A710_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(897)]
        public static void func_8009A710(CpuContext c, IMemory __mem) {
            var __disp = __HookSlots[897];
            if (__disp != null) { __disp(c, __mem); return; }
            func_8009A710_Orig(c, __mem);
        }

    }
}
