/*
 * Runs this routine through hook slot 1446, so a detour stored in that slot takes its place, and
 * the `_Orig` body runs only when the slot is empty.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1446)]
        public static void Flare_Halo2__FP13DRender_tViewiiP8coorddefT3P15Draw_FlareCache(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[1446];
            // The early return means a detour fully replaces the original, which runs only if the
            // detour calls it.
            if (__hook != null) { __hook(c, m); return; }
            Flare_Halo2__FP13DRender_tViewiiP8coorddefT3P15Draw_FlareCache_Orig(c, m);
        }
    }
}
