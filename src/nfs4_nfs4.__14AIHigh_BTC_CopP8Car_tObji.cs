/*
 * Wraps __14AIHigh_BTC_CopP8Car_tObji in hook slot 109. The default body runs
 * __15AIHigh_BasicCopP8Car_tObji on the object in A0, passing the other argument registers
 * through. It then writes a fixed address into the object's word at +20, zeroes its words at +88,
 * +92 and +96, and returns the object pointer in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// A non-null entry in slot 109 replaces the whole default body.
    /// </summary>
    [HookSlot(109)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __14AIHigh_BTC_CopP8Car_tObji(CpuContext c, IMemory m) { var __fn = __HookSlots[109]; if (__fn != null) { __fn(c, m); return; } __14AIHigh_BTC_CopP8Car_tObji_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __14AIHigh_BTC_CopP8Car_tObji_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint tmp_sp_0 = c.SP;
        c.SP = c.SP + (unchecked((uint)(-24)));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp_sp_0);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // S0 holds the object across the base call, because the callee may change A0; S0 and RA
        // are saved in the 24-byte frame first.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 2147865456;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __15AIHigh_BasicCopP8Car_tObji(c, m);
        // V0 is set to the object pointer, overriding whatever the base call returned.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        // 0x80050000 + 0x56D4 = 0x800556D4 is written to +20 after the base call, so it replaces
        // any value that call stored there.
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint tmp_0002c404_0 = c.V1;
        c.V1 = c.V1 + unchecked((uint)(0x56D4));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x56D4)), c.V1, tmp_0002c404_0);
        ps.WriteU32(c.V0 + 20, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 20, c.V1);
        ps.WriteU32(c.V0 + 88, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 88, 0);
        ps.WriteU32(c.V0 + 92, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 92, 0);
        ps.WriteU32(c.V0 + 96, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 96, 0);
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint tmp_sp_1 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp_sp_1);
    }
}
