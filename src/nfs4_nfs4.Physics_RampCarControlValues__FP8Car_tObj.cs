/*
 * Routes this routine through hook slot 1117, running a registered replacement when present and
 * otherwise the original with the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1117)]
    public static unsafe void Physics_RampCarControlValues__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[1117];
        // A set hook fully replaces the original, which then never runs.
        if (__h is not null) { __h(c, m); return; }
        Physics_RampCarControlValues__FP8Car_tObj_Orig(c, m);
    }

}
