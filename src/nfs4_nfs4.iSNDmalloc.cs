/*
 * Dispatches iSNDmalloc through hook slot 2426, running a registered hook in place of
 * iSNDmalloc_Orig and calling iSNDmalloc_Orig only when the slot is empty.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2426)]
    public static void iSNDmalloc(CpuContext c, IMemory m) {
        var slot = __HookSlots[2426];
        if (slot is not null) { slot(c, m); return; }
        iSNDmalloc_Orig(c, m);
    }
}
