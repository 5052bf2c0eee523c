/*
 * Routes each call through hook slot 718: a registered hook runs in place of the default routine,
 * with the same CPU context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // --- Functions ---

    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(718)]
    public static void Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2(CpuContext c, IMemory m)
    {
        // The pattern copies the slot into a local, so the null check and the call use the same
        // delegate.
        if (__HookSlots[718] is { } hook_slot_718)
        {
            // The default routine is not called here.
            hook_slot_718(c, m);
        }
        else
        {
            Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2_Orig(c, m);
        }
    }
}
