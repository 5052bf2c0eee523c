/*
 * Routes InitDynamicImages__11tScreenMain through hook slot 604, so a registered handler can
 * replace the original routine.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(604)]
    public static void InitDynamicImages__11tScreenMain(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? __h = __HookSlots[604];
        // A hook, if present, fully replaces the original; returning here means
        // InitDynamicImages__11tScreenMain_Orig is not called.
        if (__h != null) { __h(c, m); return; }
        InitDynamicImages__11tScreenMain_Orig(c, m);
    }

}
