/*
 * Routes each call to the delegate stored in hook slot 686 when one is set, otherwise to the _Orig
 * method.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(686)]
    public static void Cars_CalculateStartingGridOffset__FP8Car_tObjPiP8coorddef(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[686];
        // A set hook replaces the default body entirely; the early return skips it.
        if (hook != null) { hook(c, m); return; }
        Cars_CalculateStartingGridOffset__FP8Car_tObjPiP8coorddef_Orig(c, m);
    }
}
