/*
 * Writes a fixed address into the word at A0+20, the same value the BasicPerp setup stores there,
 * and then hands the object to ___11AIHigh_Base.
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
    public static void ___16AIHigh_BasicPerp_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        uint t = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint u = c.V0;
        c.V0 += 22076;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22076, c.V0, u);
        // Only RA is saved, because no register value is needed after the call. V0 on return is
        // whatever ___11AIHigh_Base leaves there.
        b.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // This is written before ___11AIHigh_Base runs, so that routine sees this value at +20.
        b.WriteU32(c.A0 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20, c.V0);
        c.RA = 2147862852;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ___11AIHigh_Base(c, m);
        c.RA = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint v = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, v);
    }
}
