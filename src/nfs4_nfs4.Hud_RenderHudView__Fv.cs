/*
 * Sends each call to the delegate in hook slot 1533, or to the _Orig routine when that slot holds
 * null.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1533)]
    public static void Hud_RenderHudView__Fv(CpuContext c, IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook = __HookSlots[1533];
            
        // An installed hook replaces the _Orig call entirely, so the hook must call _Orig itself
        // if that behaviour is still wanted.
        if (hook is { } h) {
            h(c, m);
        } else {
            Hud_RenderHudView__Fv_Orig(c, m);
        }
    }
}
