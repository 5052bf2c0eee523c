/*
 * Fills four fields of a fixed-address memory block (a word constant, the address of a nearby
 * location, and two zeroed bytes), copying each register and memory step into Pgxp tracking when
 * it is on; a second routine routes its call through a replaceable hook slot.
 */
namespace Recompiled
{

using System;
using System.Runtime.CompilerServices;
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_InitLensFlare__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        // The block base is built in two steps, upper half then plus 5480, and V1 holds it for
        // every store below.
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint _gpr_001c_pre = c.V1;
        c.V1 = c.V1 + 5480u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, (short)5480, c.V1, _gpr_001c_pre);
        }
        c.V0 = 80u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        _m.WriteU32(c.V1 + 116u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 116u, c.V0);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Pgxp is given V0's value from before the add alongside the result.
        uint _gpr_001c_pre2 = c.V0;
        c.V0 = c.V0 + 5336u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)5336, c.V0, _gpr_001c_pre2);
        }
        _m.WriteU32(c.V1 + 120u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.V1 + 120u, c.V0);
        }
        // Byte stores carry no tracked value, so Pgxp only invalidates those addresses.
        _m.WriteU8(c.V1 + 125u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1 + 125u, 0u);
        }
        _m.WriteU8(c.V1 + 124u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1 + 124u, 0u);
        }
        return;
    }

    [HookSlot(1460)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Flare_LensFlare__FP7DVECTORP15Draw_FlareCache(CpuContext c, IMemory m)
    {
        // A registered hook runs instead of the original, not alongside it.
        Action<CpuContext, IMemory> __fn = __HookSlots[1460];
        if (__fn != null)
        {
            __fn(c, m);
        }
        else
        {
            Flare_LensFlare__FP7DVECTORP15Draw_FlareCache_Orig(c, m);
        }
        return;
    }
}
}
