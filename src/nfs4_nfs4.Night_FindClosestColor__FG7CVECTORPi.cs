/*
 * Dispatches Night_FindClosestColor__FG7CVECTORPi through hook slot 1555: a delegate registered
 * there replaces the call entirely, otherwise Night_FindClosestColor__FG7CVECTORPi_Orig runs with
 * the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1555)]
        public static void Night_FindClosestColor__FG7CVECTORPi(CpuContext c, IMemory m) {
            var hook = __HookSlots[1555];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Night_FindClosestColor__FG7CVECTORPi_Orig(c, m);
        }
    }
}
