/*
 * Sends each call to AIPhysic_SimplePhysics_LongVel__FP8Car_tObj to the handler registered in hook
 * slot 0x114, or to the _Orig method when that slot is empty.
 */
namespace Recompiled;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x114)]
    public static void AIPhysic_SimplePhysics_LongVel__FP8Car_tObj(CpuContext c, IMemory m) {
        var h = __HookSlots[0x114];
        // A non-null handler fully replaces AIPhysic_SimplePhysics_LongVel__FP8Car_tObj_Orig,
        // because the return skips the line below.
        if (h is not null) { h(c, m); return; }
        AIPhysic_SimplePhysics_LongVel__FP8Car_tObj_Orig(c, m);
    }
}
