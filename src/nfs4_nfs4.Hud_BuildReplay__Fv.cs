/*
 * Routes this entry point through hook slot 1525, so a registered hook fully replaces it;
 * otherwise the original routine runs with the same context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1525)]
    public static void Hud_BuildReplay__Fv(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1525];
        // The early return means the original routine never runs once a hook is registered.
        if (hook != null) { hook(c, m); return; }
        Hud_BuildReplay__Fv_Orig(c, m);
    }
}
