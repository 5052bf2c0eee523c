/*
 * Dispatches AIPhysic_FinishUp__FP8Car_tObj through hook slot 288. A delegate stored there
 * replaces the call; otherwise the _Orig method runs with the same context and memory.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
#pragma warning disable CS8625
#pragma warning disable CS8602

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Slot 288 is read on every call. A hook runs instead of _Orig, so it must call _Orig
        /// itself to keep the default behaviour.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(288)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIPhysic_FinishUp__FP8Car_tObj(CpuContext c, IMemory m) { var b = __HookSlots[288]; if (b != null) { b(c, m); return; } AIPhysic_FinishUp__FP8Car_tObj_Orig(c, m); }
    }
}
#pragma warning restore CS8602
#pragma warning restore CS8625
