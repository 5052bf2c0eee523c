/*
 * Runs the routine in hook slot 682 when one is registered, and otherwise falls through to
 * Car_TireSkiddingStuff__FP8Car_tObj_Orig with the same context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(682)]
    public static void Car_TireSkiddingStuff__FP8Car_tObj(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> hook = __HookSlots[682];
        if (hook != null)
        {
            hook(c, m);
            // Returning here skips the _Orig routine, so a registered hook replaces it entirely.
            return;
        }
        Car_TireSkiddingStuff__FP8Car_tObj_Orig(c, m);
    }
}
