/*
 * Wraps ___15AIHigh_BasicCop in hook slot 108; the default body only forwards to ___11AIHigh_Base,
 * leaving the argument registers unchanged.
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
    /// A non-null entry in slot 108 runs instead of the forwarding body.
    /// </summary>
    [HookSlot(108)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___15AIHigh_BasicCop(CpuContext c, IMemory m) { var __fn = __HookSlots[108]; if (__fn != null) { __fn(c, m); return; } ___15AIHigh_BasicCop_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___15AIHigh_BasicCop_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint tmp_sp_0 = c.SP;
        c.SP = c.SP + (unchecked((uint)(-24)));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, tmp_sp_0);
        // The frame exists only to save RA at SP+16, because setting RA for the nested call
        // overwrites the caller's return address; RA is reloaded before the stack is released.
        ps.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.RA = 2147865420;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ___11AIHigh_Base(c, m);
        c.RA = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint tmp_sp_1 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp_sp_1);
    }
}
