/*
 * Routes the call through hook slot 1631 of __HookSlots: a registered delegate replaces
 * func_800E1458_Orig, otherwise that empty body runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1631)]
    public static void func_800E1458(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[1631];
        if(slot != null)
        {
            slot(c, m);
            return;
        }
        func_800E1458_Orig(c, m);
    }

    /// <summary>
    /// The body is empty, so without a hook a call leaves the context and memory unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800E1458_Orig(CpuContext c, IMemory m)
    {
    }
}
