/*
 * Dispatches this collision routine through hook slot 713: an installed hook runs instead of the
 * default routine, and both receive the same CPU context and memory.
 */
namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(713)]
    public static void Collide_DoObjectFixedObjectCollision__FP13BO_tNewtonObjP8coorddefN21(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var hook = __HookSlots[713];
        if (hook != null)
        {
            // The early return makes a hook a full replacement, so the original routine never also
            // runs.
            hook(c, m);
            return;
        }
        Collide_DoObjectFixedObjectCollision__FP13BO_tNewtonObjP8coorddefN21_Orig(c, m);
    }
}
