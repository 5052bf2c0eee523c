/*
 * Routes the call through hook slot 0x105: an installed hook runs in place of the body, otherwise
 * AIPhysic_HandleShifting__FP8Car_tObj_Orig runs with the same context and memory.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x105)]
    public static void AIPhysic_HandleShifting__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[0x105];
        if (hook != null) { hook(c, m); return; }
        AIPhysic_HandleShifting__FP8Car_tObj_Orig(c, m);
    }
}
