/*
 * Initializes an object whose address arrives in A0, using a second structure passed in A2, and
 * returns the object's address in V0. It first runs __12AIState_BaseP8Car_tObj on the same A0 and
 * A1. It then fills fields at offsets 4 through 20 and sets a flag bit in a structure reached
 * through the object's first word. The hook wrapper lets a registered delegate replace that
 * routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __21AIState_RovingTrafficP8Car_tObjP9trigger_t_Orig(CpuContext c, IMemory m) {
        // The cast requires the memory to be a PSMemory; any other IMemory throws
        // InvalidCastException.
        var ram = (PSMemory)m;
        uint spBefore = c.SP;
        // Opens a 32-byte frame that saves S0, S1 and RA at offsets 16, 20 and 24, which the
        // closing loads restore from the same slots.
        c.SP    = c.SP - 32;
        // When CpuTracking is on, each PgxpCpu call mirrors the operation just before it so the
        // shadow state stays in step.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, (uint)(spBefore));
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, (uint)(c.S0));
        // S0 keeps the object pointer and S1 keeps A2, because these registers survive the base
        // call.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, (uint)(c.S0));
        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, (uint)(c.S1));
        ram.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, (uint)(c.RA));
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, (uint)(c.S1));
        // Gives the callee a fixed guest return address in RA, as a jump-and-link would.
        c.RA = 0x80072148;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(c.RA));
        __12AIState_BaseP8Car_tObj(c, m);
        c.V0 = ((uint)0x80050000);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)(c.V0));
        var v0Before = c.V0;
        // 0x80050000 plus 23856 is 0x80055D30, which is stored at offset 4.
        c.V0 = c.V0 + 23856;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 23856, c.V0, (uint)(v0Before));
        ram.WriteU32(c.S0 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, (uint)(c.V0));
        c.V0 = ram.ReadU32(c.S1 + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 60u, (uint)(c.V0));
        // Reads the object's first word after the base call, so it depends on what that call left
        // there.
        c.A0 = ram.ReadU32(c.S0 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0u, (uint)(c.A0));
        ram.WriteU32(c.S0 + 8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, (uint)(c.V0));
        c.V0 = ram.ReadU32(c.S1 + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 56u, (uint)(c.V0));
        ram.WriteU32(c.S0 + 16u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 16u, 0u);
        ram.WriteU32(c.S0 + 20u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20u, 0u);
        ram.WriteU32(c.S0 + 12u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, (uint)(c.V0));
        c.V1 = ram.ReadU32(c.A0 + 608u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 608u, (uint)(c.V1));
        // V0 carries the object pointer back to the caller.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, (uint)(c.V0));
        var v1Before = c.V1;
        // ORing 2048 sets bit 11 at offset 608 and keeps every other bit.
        c.V1    = c.V1 | 2048;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 2048, c.V1, (uint)(v1Before));
        ram.WriteU32(c.A0 + 608u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 608u, (uint)(c.V1));
        c.RA = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, (uint)(c.RA));
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, (uint)(c.S1));
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, (uint)(c.S0));
        var spBeforeRestore = c.SP;
        c.SP  = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, (uint)(spBeforeRestore));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(399)]
    public static void CheckIfCarIsNearbyAndStop__21AIState_RovingTrafficP8Car_tObjRi(CpuContext c, IMemory m) {
        // A delegate in slot 399 runs instead of the _Orig routine, not in addition to it.
        var hooksEntry = __HookSlots[399];
        if (hooksEntry != null) { hooksEntry(c, m); return; }
        CheckIfCarIsNearbyAndStop__21AIState_RovingTrafficP8Car_tObjRi_Orig(c, m);
    }
}
