/*
 * Entry for hook slot 1314: an installed hook replaces CarIO_CopyFromShape__FPsT0iiii_Orig
 * entirely, and with no hook the call passes straight through with the same context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1314)]
        public static void CarIO_CopyFromShape__FPsT0iiii(CpuContext c, IMemory m) {
            var __hook = __HookSlots[1314];
            if (__hook != null) { __hook(c, m); return; }
            CarIO_CopyFromShape__FPsT0iiii_Orig(c, m);
        }
    }
}
