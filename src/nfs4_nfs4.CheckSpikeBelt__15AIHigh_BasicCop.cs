/*
 * Routes calls for CheckSpikeBelt__15AIHigh_BasicCop through hook slot 101. A registered
 * replacement runs in place of CheckSpikeBelt__15AIHigh_BasicCop_Orig, and the _Orig method runs
 * only when the slot is empty.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime.Modding;
namespace Recompiled;
public static unsafe partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(101)]
    public static void CheckSpikeBelt__15AIHigh_BasicCop(CpuContext c, IMemory m)
    {
        // Run the replacement if there is one, otherwise fall back.
        var slot = __HookSlots[101];
        // Returning here means the replacement alone decides every register and memory effect of
        // the call.
        if (slot is not null) { slot(c, m); return; }
        CheckSpikeBelt__15AIHigh_BasicCop_Orig(c, m);
    }
}
