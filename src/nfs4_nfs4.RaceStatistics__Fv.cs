/*
 * Routes RaceStatistics__Fv through hook slot 1549, so an installed hook can replace its body.
 */
namespace Recompiled {

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1549)]
    public static void RaceStatistics__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // A non-null hook runs instead of RaceStatistics__Fv_Orig, never alongside it, and gets
        // the same context and memory.
        var __hook = __HookSlots[1549]; if (__hook != null) { __hook.Invoke(c, m); return; } RaceStatistics__Fv_Orig(c, m);
    }
}

}
