/*
 * Forwards the call to the handler in hook slot 1021 when one is installed. Otherwise it runs the
 * unhooked implementation, so a handler fully replaces it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1021)]
    public static void Object_AddCustomObject__FP9SceneElemi(CpuContext c, IMemory m)
    {
        var h = __HookSlots[1021];
        if (h != null)
        {
            h(c, m);
            return;
        }
        Object_AddCustomObject__FP9SceneElemi_Orig(c, m);
    }
}
