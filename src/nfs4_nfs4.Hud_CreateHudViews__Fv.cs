/*
 * Routes each call through hook slot 1485, running the registered replacement if one exists and
 * otherwise the original implementation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1485)]
        public static void Hud_CreateHudViews__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1485];
            // A present hook replaces the original entirely, because the early return skips the
            // original call.
            if (hook != null) { hook(c, m); return; }
            Hud_CreateHudViews__Fv_Orig(c, m);
        }

    }
}
