/*
 * Dispatches through hook slot 1461, running a registered delegate in place of the default
 * routine, or the _Orig routine when the slot is empty.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4 {

// Flare_Sun__FP7SVECTORP15Draw_FlareCache
[MethodImpl(MethodImplOptions.NoInlining)]
[RecompOne.Runtime.Modding.HookSlot(1461)]
public static void Flare_Sun__FP7SVECTORP15Draw_FlareCache(CpuContext c, IMemory m) {
    Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory>? h = __HookSlots[1461];
    // The early return stops the default routine from also running after a hook.
    if (h != null) { h(c, m); return; }
    Flare_Sun__FP7SVECTORP15Draw_FlareCache_Orig(c, m);
}

}
