/*
 * Routes calls through hook slot 180, running any registered hook in place of
 * __13AIHigh_PlayerP8Car_tObj_Orig.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [RecompOne.Runtime.Modding.HookSlot(180)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __13AIHigh_PlayerP8Car_tObj(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[180];
            // A registered hook replaces the call entirely, so returning here skips the _Orig
            // routine unless the hook calls it itself.
            if (__hook != null) { __hook(c, m); return; }
            __13AIHigh_PlayerP8Car_tObj_Orig(c, m);
        }
    }
}
