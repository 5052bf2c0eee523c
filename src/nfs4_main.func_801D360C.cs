/*
 * Seven MIPS routines of nfs4_main that work on emulated memory through a CpuContext register set,
 * each split into a hook dispatcher and an _Orig body. Most bodies load a target address from a
 * word variable at 0x801D0000 plus an offset between 0x6A94 and 0x6AA4, then store a word to that
 * target address. These pointer variables must therefore hold valid addresses before the routines
 * run. func_801D360C and func_801D3630 share a byte table at 0x801D6C68: the first records a byte
 * and the second reads it back. Results come back in V0, and when Pgxp.CpuTracking is on, each
 * register operation is also reported to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(92)]
        public static void func_801D360C(CpuContext c, IMemory m) {
            // A non-null delegate in __HookSlots[92] runs instead of the body, and the body is
            // skipped entirely. A hook that still wants the default behaviour must call
            // func_801D360C_Orig itself.
            Action<CpuContext, IMemory>? f = __HookSlots[92];
            if (f != null) { f(c, m); return; }
            func_801D360C_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D360C_Orig(CpuContext c, IMemory m) {
            PSMemory d = (PSMemory)m;
            // 0x801D0000 plus 27288 (0x6A98) is a variable holding an address. A0 is written to
            // the address stored there, not to 0x801D6A98 itself.
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = d.ReadU32(c.V0 + (uint) 27288);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint) 27288, c.V0);
            d.WriteU32(c.V0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
            uint a0 = c.A0;
            // The top byte of A0 selects the table slot and the low byte is stored. For example,
            // A0 = 0xE1000123 puts 0x23 at 0x801D6C68 + 0xE1.
            c.V0 = c.A0 >> 24;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 24, c.V0, a0);
            c.At = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            uint a0_1 = c.At;
            uint v0 = c.V0;
            c.At = a0_1 + v0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(1, 1, 2, c.At, a0_1, v0);
            d.WriteU8(c.At + (uint) 27752, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.At + (uint) 27752, c.A0);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(93)]
        public static void func_801D3630(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? f = __HookSlots[93];
            if (f != null) { f(c, m); return; }
            func_801D3630_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D3630_Orig(CpuContext c, IMemory m) {
            PSMemory d = (PSMemory)m;
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint a0 = c.V0;
            uint a0_1 = c.A0;
            // A0 is added unscaled as a byte index, matching the A0 >> 24 slot that func_801D360C
            // writes. A caller passes the slot number, not the full word.
            c.V0 = a0 + a0_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, a0, a0_1);
            c.V0 = d.ReadU8(c.V0 + (uint) 27752);
            // A byte loaded from memory has no tracked value, so tracking for V0 is cleared.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(94)]
        public static void func_801D3644(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? f = __HookSlots[94];
            if (f != null) { f(c, m); return; }
            func_801D3644_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D3644_Orig(CpuContext c, IMemory m) {
            PSMemory d = (PSMemory)m;
            // Stores 0x04000000 through the pointer at 0x6A98, then copies A1 words starting at A0
            // to the address held at 0x6A94. Returns 0 in V0.
            uint a1 = c.A1;
            // A2 counts down from A1 - 1. A1 is then reused as the sentinel 0xFFFFFFFF, so the
            // loop ends when A2 wraps below zero.
            c.A2 = c.A1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, -1, c.A2, a1);
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = d.ReadU32(c.V1 + (uint) 27288);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint) 27288, c.V1);
            c.V0 = 67108864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // With A1 = 0, only the leading word is stored and no source data is read.
            if (c.A1 == 0u) {
                d.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            }
            else {
                d.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.A1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // Trace for A1 = 2: A2 starts at 1. The first pass reads w0, A2 becomes 0, and w0
                // is stored inside the loop. The second pass reads w1, A2 becomes 0xFFFFFFFF and
                // breaks, and w1 is stored after the loop. Exactly A1 words go out.
                while (true) {
                    // Polling once per word lets pending interrupts be serviced during a long
                    // copy.
                    Interrupts.Poll(c, m);
                    c.V1 = d.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                    uint a0 = c.A0;
                    // A0 is not restored, so it ends one word past the last source word read.
                    c.A0 = c.A0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0);
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The destination address is reloaded for every word, so a change to that
                    // variable made during a polled interrupt applies to the next store.
                    c.V0 = d.ReadU32(c.V0 + (uint) 27284);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint) 27284, c.V0);
                    uint v1 = c.A2;
                    c.A2 = c.A2 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, v1);
                    if (c.A2 == c.A1) {
                        break;
                    }
                    d.WriteU32(c.V0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                }
                d.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            }
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(95)]
        public static void func_801D3684(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? f = __HookSlots[95];
            if (f != null) { f(c, m); return; }
            func_801D3684_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D3684_Orig(CpuContext c, IMemory m) {
            PSMemory d = (PSMemory)m;
            // Four stores go out in this fixed order: 0x04000002 through the pointer at 0x6A98, A0
            // through 0x6A9C, 0 through 0x6AA0, then 0x01000401 through 0x6AA4.
            c.V1 = 67108864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = d.ReadU32(c.V0 + (uint) 27288);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint) 27288, c.V0);
            uint v1 = c.V1;
            c.V1 = c.V1 | 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x2, c.V1, v1);
            d.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = d.ReadU32(c.V0 + (uint) 27292);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint) 27292, c.V0);
            d.WriteU32(c.V0, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = d.ReadU32(c.V0 + (uint) 27296);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint) 27296, c.V0);
            // V1 is loaded early and ORed with 0x401 only after the zero store, giving 0x01000401.
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            d.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = d.ReadU32(c.V0 + (uint) 27300);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint) 27300, c.V0);
            uint a1 = c.V1;
            c.V1 = c.V1 | 0x401;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x401, c.V1, a1);
            d.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(96)]
        public static void func_801D36CC(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? f = __HookSlots[96];
            if (f != null) { f(c, m); return; }
            func_801D36CC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D36CC_Orig(CpuContext c, IMemory m) {
            PSMemory d = (PSMemory)m;
            // 0x10000000 is ORed into A0, and the result is stored through the pointer at 0x6A98.
            // A0 stays modified after return.
            c.V0 = 268435456u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = d.ReadU32(c.V1 + (uint) 27288);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint) 27288, c.V1);
            uint a0 = c.A0;
            uint v0 = c.V0;
            c.A0 = a0 | v0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, a0, v0);
            d.WriteU32(c.V1, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = d.ReadU32(c.V0 + (uint) 27284);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint) 27284, c.V0);
            // These steps build the mask 0x00FFFFFF. The word read through the pointer at 0x6A94
            // is returned with its top byte cleared; for example, 0x1A2B3C4D gives 0x002B3C4D.
            c.V1 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = d.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            uint v1 = c.V1;
            c.V1 = c.V1 | 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xFFFF, c.V1, v1);
            uint v0_1 = c.V0;
            uint v1_1 = c.V1;
            c.V0 = v0_1 & v1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, v0_1, v1_1);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(97)]
        public static void func_801D36FC(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? f = __HookSlots[97];
            if (f != null) { f(c, m); return; }
            func_801D36FC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D36FC_Orig(CpuContext c, IMemory m) {
            PSMemory d = (PSMemory)m;
            // A 24-byte guest stack frame saves RA at SP+16, because the nested call overwrites
            // RA. The frame is released after RA is reloaded.
            uint sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            d.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // The third argument moves to A3 and A2 becomes 0, while A0 and A1 pass through
            // unchanged to func_801D3720.
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // RA is given the guest return address inside this routine before the call, because
            // the callee may save or read it.
            c.RA = 2149398288u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D3720(c, m);
            c.RA = d.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint sp_1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_1);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(98)]
        public static void func_801D3720(CpuContext c, IMemory m) {
            // Same dispatch as the other wrappers, using slot 98. Without a hook,
            // func_801D3720_Orig runs.
            Action<CpuContext, IMemory>? f = __HookSlots[98];
            if (f != null) { f(c, m); return; }
            func_801D3720_Orig(c, m);
        }
    }
}
