/*
 * Dispatches slot 534: an installed hook in __HookSlots replaces the body and returns at once,
 * otherwise SirenOff__Fi_Orig runs with the same context and memory.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(534)]
    public static void SirenOff__Fi(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[534];
        if (hook != null) { hook(c, m); return; }
        SirenOff__Fi_Orig(c, m);
    }
}
