/*
 * Dispatches the controller-config draw through hook slot 748: an installed hook replaces the
 * call, otherwise the original implementation runs with the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(748)]
        public static void DrawController__23tScreenControllerConfig(CpuContext c, IMemory m) {
            var hook = __HookSlots[748];
            // Returning here skips the original, so a hook that wants the default drawing must
            // call it itself.
            if (hook != null) { hook(c, m); return; }
            DrawController__23tScreenControllerConfig_Orig(c, m);
        }
    }
}
