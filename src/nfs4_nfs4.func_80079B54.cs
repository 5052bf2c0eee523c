/*
 * Dispatches func_80079B54 through hook slot 523, falling back to func_80079B54_Orig when nothing
 * is registered.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(523)]
    public static void func_80079B54(CpuContext c, IMemory m)
    {
        var fn = __HookSlots[523];
        // The early return means a registered hook replaces func_80079B54_Orig entirely rather
        // than running before it.
        if (fn != null) { fn(c, m); return; }
        func_80079B54_Orig(c, m);
    }
}
