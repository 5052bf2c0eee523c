/*
 * Routes __6Speech through hook slot 799, so a registered handler runs instead of __6Speech_Orig,
 * which runs only when the slot is empty.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(799)]
    public static void __6Speech(CpuContext c, IMemory m)
    {
        var h = __HookSlots[799];
        // Returning here skips the default routine entirely.
        if (h != null) { h(c, m); return; }
        __6Speech_Orig(c, m);
    }
}
