/*
 * Routes this drawing entry point through hook slot 1375, running a registered replacement with
 * the same CPU context and memory if present, otherwise the default implementation.
 */
using System;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1375)]
        public static void DrawC_SpotPrims__FP10matrixtdefP8coorddefP13Draw_CarCache(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[1375];
            if (hook != null)
            {
                hook(c, m);
                // Returning here means the default routine is skipped entirely, so a hook fully
                // replaces it.
                return;
            }

            DrawC_SpotPrims__FP10matrixtdefP8coorddefP13Draw_CarCache_Orig(c, m);
        }
    }
}
