/*
 * Runs the delegate registered in hook slot 386 in place of the original routine, falling back to
 * the original with the same context and memory when none is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), 
     HookSlot(386)]
    public static void ApproachTargeting__13AIState_Chasei(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? __hook = __HookSlots[386];
        // A set hook fully replaces the original, which then never runs.
        if (__hook != null) { __hook(c, m); return; }
        ApproachTargeting__13AIState_Chasei_Orig(c, m);
    }
}
