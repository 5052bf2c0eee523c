using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Hook trampoline for <c>CHECK_CENTER_VERTEX_WITH_DIRS_OTHER__Fiii</c>.
    /// Default behaviour: forwards to <c>CHECK_CENTER_VERTEX_WITH_DIRS_OTHER__Fiii_Orig</c>.
    /// When a delegate has been written into <c>__HookSlots[710]</c>, this
    /// trampoline dispatches to it instead of the original body.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(710)]
    public static void CHECK_CENTER_VERTEX_WITH_DIRS_OTHER__Fiii(CpuContext c, IMemory m)
    {
        // The slot is read once into a local, so the null check and the call use the same delegate
        // even if the slot is rewritten in between.
        var __override = __HookSlots[710];
        // A registered replacement fully replaces the original.
        if (__override != null) { __override(c, m); return; }
        CHECK_CENTER_VERTEX_WITH_DIRS_OTHER__Fiii_Orig(c, m);
    }
}
