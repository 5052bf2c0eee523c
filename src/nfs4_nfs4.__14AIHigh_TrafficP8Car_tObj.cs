/*
 * Runs a routine over CPU registers and emulated memory: the public entry defers to any hook
 * installed in its slot, otherwise the original body builds a 24-byte stack frame that saves S0
 * and RA, keeps the object pointer from A0 in S0, calls __11AIHigh_BaseP8Car_tObj, then fills four
 * words of that object and restores the frame. Each register or memory step is mirrored to PgxpCpu
 * when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(207)]
        public static void __14AIHigh_TrafficP8Car_tObj(CpuContext c, IMemory m) {
            // An installed hook fully replaces the original body, which then does not run.
            var h = __HookSlots[207]; if (h != null) { h(c, m); return; }
            __14AIHigh_TrafficP8Car_tObj_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __14AIHigh_TrafficP8Car_tObj_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint __spAddBefore = c.SP;
            // Offsets 16 and 20 of this frame hold the saved S0 and RA, and the SP += 24 at the
            // end must stay paired with this.
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, __spAddBefore);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // S0 keeps its value across the base call, so the object pointer is still at hand
            // afterwards.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 0x80066F0C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __11AIHigh_BaseP8Car_tObj(c, m);
            // V0 ends up holding the object pointer, which the caller then finds in V0.
            c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // With the add below, V1 becomes 0x80050000 + 0x5980 = 0x80055980, which is stored at
            // object offset 20.
            c.V1 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint __rs = c.V1; c.V1 = (uint)((int)c.V1 + 0x5980); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x5980, c.V1, __rs); }
            mem.WriteU32(c.V0 + 20, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 20, c.V1);
            mem.WriteU32(c.V0 + 24, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24, 0);
            mem.WriteU32(c.V0 + 28, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 28, 0);
            mem.WriteU32(c.V0 + 32, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 32, 0);
            // Reloading RA and S0 from the frame gives the caller back its own values.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint __spBefore = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x0018, c.SP, __spBefore);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(208)]
        public static void CheckForNewTriggers__14AIHigh_Traffic(CpuContext c, IMemory m) {
            // Uses the same hook dispatch as slot 207, here for slot 208.
            var h = __HookSlots[208]; if (h != null) { h(c, m); return; }
            CheckForNewTriggers__14AIHigh_Traffic_Orig(c, m);
        }
    }
}
