/*
 * Routes one routine to whatever handler sits in hook slot 1398, or to its _Orig implementation
 * when the slot is null, passing along the same CPU context and memory.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1398)]
    public static void DrawW_BuildCustomObjectFacets__FP13DRender_tViewP11Draw_DCacheP13Trk_SimObjectP5Groupi(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1398];
        if (__hook != null)
        {
            __hook(c, m);
            // Returning here means the hook fully replaces the original routine.
            return;
        }

        DrawW_BuildCustomObjectFacets__FP13DRender_tViewP11Draw_DCacheP13Trk_SimObjectP5Groupi_Orig(c, m);
    }
}
