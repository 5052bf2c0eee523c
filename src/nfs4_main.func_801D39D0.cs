/*
 * Dispatches func_801D39D0 through hook slot 99, running any registered handler in place of
 * func_801D39D0_Orig and falling back to that default otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_main
{
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(99)]
    public static void func_801D39D0(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? h = __HookSlots[99];
        // A handler fully replaces the default, so func_801D39D0_Orig is not called here.
        if (h is not null) {
            h.Invoke(c, m);
        } else {
            func_801D39D0_Orig(c, m);
        }
    }
}
