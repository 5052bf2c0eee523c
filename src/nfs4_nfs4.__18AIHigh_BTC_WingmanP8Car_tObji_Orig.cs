/*
 * Runs a setup routine on the object passed in A0, then stores a fixed address at offset 20 of
 * that object and zeroes the six words at offsets 100 through 120. The object pointer is returned
 * in V0. When CpuTracking is set, each emulated CPU step is mirrored to the PGXP tracker. The
 * second method lets a registered hook replace the high-execute routine.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __18AIHigh_BTC_WingmanP8Car_tObji_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            uint sp = c.SP;
            // Reserves a 24-byte frame and spills S0 and RA at offsets 16 and 20, because the
            // nested call overwrites RA.
            c.SP -= 24;
            if (CpuTracking) Addi(29, 29, -24, c.SP, sp);
            b.WriteU32(c.SP + 16, c.S0);
            if (CpuTracking) Sw(16, c.SP + 16, c.S0);
            b.WriteU32(c.SP + 20, c.RA);
            if (CpuTracking) Sw(31, c.SP + 20, c.RA);
            // S0 keeps the object pointer across the call, since A0 is not guaranteed to survive
            // it.
            c.S0 = c.A0;
            if (CpuTracking) Move(16, 4, c.S0);
            c.RA = 0x8005EAF4;
            if (CpuTracking) Const(31, c.RA);
            __14AIHigh_BTC_CopP8Car_tObji(c, m);
            // V0 holds the return value, which is the same object pointer that was passed in.
            c.V0 = c.S0;
            if (CpuTracking) Move(2, 16, c.V0);
            c.V1 = 0x80050000;
            if (CpuTracking) Lui(3, c.V1);
            uint aSnapshot62 = c.V1;
            c.V1 += 0x5694;
            if (CpuTracking) Addi(3, 3, 22164, c.V1, aSnapshot62);
            b.WriteU32(c.V0 + 20, c.V1);
            if (CpuTracking) Sw(3, c.V0 + 20, c.V1);
            // These six stores do not overlap, so the order in which the words are cleared does
            // not change the result.
            b.WriteU32(c.V0 + 112, 0);
            if (CpuTracking) Sw(0, c.V0 + 112, 0);
            b.WriteU32(c.V0 + 116, 0);
            if (CpuTracking) Sw(0, c.V0 + 116, 0);
            b.WriteU32(c.V0 + 120, 0);
            if (CpuTracking) Sw(0, c.V0 + 120, 0);
            b.WriteU32(c.V0 + 100, 0);
            if (CpuTracking) Sw(0, c.V0 + 100, 0);
            b.WriteU32(c.V0 + 104, 0);
            if (CpuTracking) Sw(0, c.V0 + 104, 0);
            b.WriteU32(c.V0 + 108, 0);
            if (CpuTracking) Sw(0, c.V0 + 108, 0);
            // Restores RA and S0 from the frame before it is popped, undoing the prologue.
            c.RA = b.ReadU32(c.SP + 20);
            if (CpuTracking) Lw(31, c.SP + 20, c.RA);
            c.S0 = b.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(16, c.SP + 16, c.S0);
            uint spSnapshot70 = c.SP;
            c.SP += 24;
            if (CpuTracking) Addi(29, 29, 24, c.SP, spSnapshot70);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(0x89)]
        public static void HighExecute__18AIHigh_BTC_Wingman(CpuContext c, IMemory m) {
            // Slot 137 matches the 0x89 in the attribute. A non-null hook runs instead of the
            // original routine, so the original is not called.
            var hook = __HookSlots[137];
            if (hook is not null) { hook(c, m); return; }
            HighExecute__18AIHigh_BTC_Wingman_Orig(c, m);
        }
    }
}
