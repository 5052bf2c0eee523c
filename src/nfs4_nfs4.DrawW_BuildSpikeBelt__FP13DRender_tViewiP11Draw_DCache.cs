/*
 * Runs the routine through replaceable hook slot 1410: a registered handler runs in place of the
 * original implementation, which otherwise gets the same context and memory.
 */
namespace Recompiled;
public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(1410)]
    public static void DrawW_BuildSpikeBelt__FP13DRender_tViewiP11Draw_DCache(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> h = __HookSlots[1410];
        // The handler fully replaces the original, which is not called afterwards.
        if (h != null) { h(c, m); return; }
        DrawW_BuildSpikeBelt__FP13DRender_tViewiP11Draw_DCache_Orig(c, m);
    }
}
