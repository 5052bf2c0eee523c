/*
 * Routes iMCRD_DoFileLoad through hook slot 898, running any registered replacement instead of
 * iMCRD_DoFileLoad_Orig.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    [HookSlot(898)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iMCRD_DoFileLoad(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __hook = __HookSlots[898];
        // A set hook fully replaces the default, and the early return means iMCRD_DoFileLoad_Orig
        // never runs alongside it.
        if (__hook != null) { __hook(c, m); return; }
        iMCRD_DoFileLoad_Orig(c, m);
    }
}
