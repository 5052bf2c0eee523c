/*
 * Dispatches func_801D338C through hook slot 91, running a registered hook instead of the original
 * implementation when one is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_main {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(91)]
        public static void func_801D338C(CpuContext c, IMemory m) {
            var __h = __HookSlots[91];
            if (__h != null) {
                __h(c, m);
                // Returning skips the original, so a hook fully replaces it.
                return;
            }
            func_801D338C_Orig(c, m);
        }
    }
}
