/*
 * Sets up an object at A0 from a record at A1 and a value in A2. __11AIHigh_BaseP8Car_tObj runs
 * first, and then the object's own fields are written. The word at +20 gets a fixed address and
 * +28 stores A2. +24 becomes 1 or 0 from bit 64 of the record word at A1+608. +32, +36, the
 * halfword at +80 and +84 are zeroed, while +48 is set to all ones. The object pointer is returned
 * in V0.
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
    public static void __15AIHigh_BasicCopP8Car_tObji_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        uint t = c.SP;
        c.SP -= 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t);
        b.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // A0, A1 and A2 are copied into S2, S0 and S1 because they are used after the base call.
        // The base call itself still receives them unchanged in A0 to A2.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        b.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        c.RA = 2147862904;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // All field writes below come after this call, so they win over anything the base routine
        // stores at the same offsets.
        __11AIHigh_BaseP8Car_tObj(c, m);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint u = c.V0;
        c.V0 += 22124;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22124, c.V0, u);
        b.WriteU32(c.S2 + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 20, c.V0);
        b.WriteU32(c.S2 + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 + 28, c.S1);
        c.V0 = b.ReadU32(c.S0 + 608);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608, c.V0);
        uint v = c.V0;
        c.V0 &= 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 64, c.V0, v);
        // Example: a record word of 0x41 masks to 64, so +24 gets 1, while 0x01 masks to 0, so +24
        // gets 0. The V0=1 set on both paths is overwritten by the object pointer next.
        if (c.V0 == 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S2 + 24, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 24, 0u);
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.S2 + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 24, c.V0);
        }
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        // All bits set, -1 when read as signed, is the starting value for +48, unlike the zeroed
        // fields.
        c.V1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        b.WriteU32(c.V0 + 32, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 32, 0u);
        b.WriteU32(c.V0 + 36, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 36, 0u);
        b.WriteU32(c.V0 + 48, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 48, c.V1);
        // This is only a 16-bit store at +80, so the halfword at +82 is left as it was.
        b.WriteU16(c.V0 + 80, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 80, 0u);
        b.WriteU32(c.V0 + 84, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 84, 0u);
        c.RA = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint w = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, w);
    }
}
