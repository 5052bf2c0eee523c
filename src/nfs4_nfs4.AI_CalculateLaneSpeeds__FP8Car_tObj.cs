/*
 * Dispatches the lane-speed calculation to a handler registered in hook slot 53, falling back to
 * the default implementation otherwise.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(53)]
        public static void AI_CalculateLaneSpeeds__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // A registered handler fully replaces the default body, which then never runs.
            if (__HookSlots[53] is { } h) { h(c, m); return; }
            AI_CalculateLaneSpeeds__FP8Car_tObj_Orig(c, m);
        }
    }
}
