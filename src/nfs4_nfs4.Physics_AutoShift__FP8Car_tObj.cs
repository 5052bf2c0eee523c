/*
 * Routes the auto-shift physics call through hook slot 1116: a registered hook replaces it,
 * otherwise the unhooked implementation runs.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
#region nfs4_nfs4
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1116)]
    public static void Physics_AutoShift__FP8Car_tObj(CpuContext c, IMemory m) {
        // Read once so the null test and the call use the same delegate.
        Action<CpuContext, IMemory> __hook = __HookSlots[1116];
        if (__hook != null) {
            __hook(c, m);
        } else {
            Physics_AutoShift__FP8Car_tObj_Orig(c, m);
        }
    }
}
#endregion // nfs4_nfs4
} // namespace Recompiled
