/*
 * Calls a hook registered in slot 642 in place of
 * CalcSplinePosition__16tScreenCarSelectiiiiUlRiN46_Orig, passing the same CPU context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(642)]
    public static void CalcSplinePosition__16tScreenCarSelectiiiiUlRiN46(CpuContext c, IMemory m)
    {
        // The slot is read on every call, so setting or clearing a hook takes effect on the next
        // call.
        Action<CpuContext, IMemory> __hook = __HookSlots[642];
        // When a hook is present, the default body is skipped entirely.
        if (__hook is not null) { __hook(c, m); return; }
        CalcSplinePosition__16tScreenCarSelectiiiiUlRiN46_Orig(c, m);
    }
}
