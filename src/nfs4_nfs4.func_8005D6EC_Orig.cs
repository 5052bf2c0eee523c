/*
 * Recompiled MIPS routines run as C# methods over a CPU register context and emulated memory. Each
 * public entry point looks up its hook slot and runs a registered hook in place of the matching
 * _Orig body. The HudOff body builds a 24-byte stack frame, saves RA and calls func_800DA3D0 only
 * when the word at A0+28 is zero. When Pgxp.CpuTracking is on, every register or memory step is
 * mirrored to PgxpCpu.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Its body is empty, so without a hook, calling func_8005D6EC changes neither the context
        /// nor memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005D6EC_Orig(CpuContext c, IMemory m) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HudOff__14AIHigh_BTC_Cop_Orig(CpuContext c, IMemory m)
        {
            PSMemory rdram = (PSMemory)m;
            uint sp = c.SP;
            // The frame holds RA at SP+16; the later 24-byte add must match this subtraction.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
            // sw $ra, 16($sp)
            rdram.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // lw $v0, 28($a0)
            c.V0 = rdram.ReadU32(c.A0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 28, c.V0);
            // A nonzero word at offset 28 skips the call.
            if (c.V0 == 0)
            {
                // RA gets the call's return address, as a jal would; the RA saved at SP+16 is
                // reloaded afterwards.
                c.RA = 0x8005D714;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800DA3D0(c, m);
            }
            // lw $ra, 16($sp)
            c.RA = rdram.ReadU32(c.SP + 16);
            // This reload replaces 0x8005D714 with the caller's RA.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint as_0 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, as_0);
            return;
        }

        // ── slot-dispatched stubs ──

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(116)]
        public static void func_8005D6EC(CpuContext c, IMemory m)
        {
            // A non-null hook fully replaces the original body, which is then not run.
            var __H = __HookSlots[116];
            if (__H != null) { __H(c, m); return; }
            func_8005D6EC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(117)]
        public static void HudOff__14AIHigh_BTC_Cop(CpuContext c, IMemory m)
        {
            var __H = __HookSlots[117];
            if (__H != null) { __H(c, m); return; }
            HudOff__14AIHigh_BTC_Cop_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(118)]
        public static void __19AIHigh_BTC_HumanCopP8Car_tObji(CpuContext c, IMemory m)
        {
            var __H = __HookSlots[118];
            if (__H != null) { __H(c, m); return; }
            __19AIHigh_BTC_HumanCopP8Car_tObji_Orig(c, m);
        }
    }
}
