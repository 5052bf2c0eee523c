/*
 * Dispatches through hook slot 1524, running a registered handler instead of the default routine,
 * or the default routine when none is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1524)]
        public static void Hud_BuildRadar__Fi(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory> h = __HookSlots[1524];
            // A set hook fully replaces the default; the return keeps both from running.
            if (h != null) { h(c, m); return; }
            Hud_BuildRadar__Fi_Orig(c, m);
        }
    }
}
