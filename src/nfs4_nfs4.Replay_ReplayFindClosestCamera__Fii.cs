/*
 * Routes this call through hook slot 1203, so that a delegate stored there replaces the _Orig body
 * with the same context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1203)]
        public static void Replay_ReplayFindClosestCamera__Fii(CpuContext c, IMemory m) {
            var slot = __HookSlots[1203];
            if (slot is not null) {
                slot(c, m);
                // Returning here means the _Orig body never runs.
                return;
            }
            Replay_ReplayFindClosestCamera__Fii_Orig(c, m);
        }
    }
}
