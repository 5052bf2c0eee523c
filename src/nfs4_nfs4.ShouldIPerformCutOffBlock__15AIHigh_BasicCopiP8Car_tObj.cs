/*
 * Dispatches ShouldIPerformCutOffBlock__15AIHigh_BasicCopiP8Car_tObj through hook slot 102. A
 * registered replacement handles the call and returns at once; otherwise the _Orig method runs
 * with the same context and memory.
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
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(102)]
    public static void ShouldIPerformCutOffBlock__15AIHigh_BasicCopiP8Car_tObj(CpuContext c, IMemory m)
    {
        // Run the replacement if there is one, otherwise fall back.
        var slot = __HookSlots[102];
        if (slot is not null) { slot(c, m); return; }
        ShouldIPerformCutOffBlock__15AIHigh_BasicCopiP8Car_tObj_Orig(c, m);
    }
}
