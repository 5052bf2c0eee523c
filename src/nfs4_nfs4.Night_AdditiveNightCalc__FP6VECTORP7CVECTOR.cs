using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Hookable wrapper. Engagement replaces this with an external
    /// implementation via [HookSlot(1573)]; if no external implementation
    /// is registered, the original body runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1573)]
    public static void Night_AdditiveNightCalc__FP6VECTORP7CVECTOR(CpuContext c, IMemory m)
    {
        // A non-null entry in slot 1573 fully replaces the original body. The slot index must stay
        // below the table length of 5767.
        var __slot_equivalent = nfs4_nfs4.__HookSlots[1573];
        if (__slot_equivalent != null) { __slot_equivalent(c, m); return; }
        Night_AdditiveNightCalc__FP6VECTORP7CVECTOR_Orig(c, m);
    }
}
