/*
 * Dispatches hook slot 1459: a registered hook in __HookSlots runs instead and returns, otherwise
 * Flare_InitLensFlare__Fv_Orig runs with the same CPU context and memory.
 */
#nullable disable
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1459)]
    public static void Flare_InitLensFlare__Fv(CpuContext c, IMemory m) {
        var __h = __HookSlots[1459];
        if (__h != null) { __h(c, m); return; }
        Flare_InitLensFlare__Fv_Orig(c, m);
    }
}
