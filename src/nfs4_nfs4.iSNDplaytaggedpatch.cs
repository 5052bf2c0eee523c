/*
 * Dispatches through hook slot 2346, so an installed hook receives the same context and memory,
 * and otherwise the unhooked implementation runs.
 */
namespace Recompiled;

using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

public static partial class nfs4_nfs4
{
    [RecompOne.Runtime.Modding.HookSlot(2346)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSNDplaytaggedpatch(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? fn = __HookSlots[2346];
        if (fn != null)
        {
            // The hook replaces the original call, and returning here skips it entirely.
            fn(c, m);
            return;
        }
        iSNDplaytaggedpatch_Orig(c, m);
    }
}
