/*
 * Dispatches Loading_GetInitialMemory__Fv through hook slot 1554: a delegate registered there
 * replaces the call entirely, otherwise Loading_GetInitialMemory__Fv_Orig runs with the same
 * context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1554)]
        public static void Loading_GetInitialMemory__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[1554];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Loading_GetInitialMemory__Fv_Orig(c, m);
        }
    }
}
