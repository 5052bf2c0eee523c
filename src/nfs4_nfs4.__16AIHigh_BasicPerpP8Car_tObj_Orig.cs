/*
 * Builds a BasicPerp object at A0. __11AIHigh_BaseP8Car_tObj runs first with the incoming
 * arguments. Then +20 gets a fixed address, the words at +112, +116 and +120 are zeroed, and
 * Clear__16AIHigh_BasicPerp is called on the same object. The object pointer comes back in V0, and
 * S0 and RA are restored from the 24-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
namespace Recompiled;
public static unsafe partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __16AIHigh_BasicPerpP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        uint t = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        b.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 2147862776;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __11AIHigh_BaseP8Car_tObj(c, m);
        // A0 is reloaded from S0 because the base call need not keep it, and
        // Clear__16AIHigh_BasicPerp takes the object pointer there.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint u = c.V0;
        c.V0 += 22076;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22076, c.V0, u);
        b.WriteU32(c.S0 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 20, c.V0);
        b.WriteU32(c.S0 + 112u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 112, 0u);
        b.WriteU32(c.S0 + 116, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0u);
        b.WriteU32(c.S0 + 120, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 120, 0u);
        c.RA = 2147862808;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Clear__16AIHigh_BasicPerp(c, m);
        // V0 is set after Clear returns, so Clear's own V0 is discarded in favor of the object
        // pointer.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        c.RA = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint v = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, v);
    }
}
