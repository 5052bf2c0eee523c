/*
 * Dispatches through hook slot 1682, passing the same CPU context and memory either to a
 * registered hook or to the _Orig implementation.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::RecompOne.Runtime.Modding.HookSlot(1682)]
    public static void Weather_QuickReOrthogonalize__FP10matrixtdefT0(CpuContext c, IMemory m)
    {

        var __f = __HookSlots[1682];
        // A non-null hook fully replaces the call, so _Orig is skipped.
        if (__f != null) { __f(c, m); return; }
        Weather_QuickReOrthogonalize__FP10matrixtdefT0_Orig(c, m);
    }
}
