/*
 * Routes this call through hook slot 430, so a registered hook fully replaces the original
 * routine; with no hook set, the original runs on the same context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [HookSlot(430)] public static void OutputDisplaySettings__FPiiiR17tTrackInformation(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[430];
            // The early return means the original routine is skipped whenever a hook occupies the
            // slot.
            if (hook != null) { hook(c, m); return; }
            OutputDisplaySettings__FPiiiR17tTrackInformation_Orig(c, m);
        }
    }
}
