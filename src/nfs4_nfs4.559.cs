/*
 * Sends each call through hook slot 1202, so a callback registered there replaces
 * Replay_ReplayChooseCamera__Fii_Orig, which otherwise runs with the same context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1202)]
        public static void Replay_ReplayChooseCamera__Fii(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> callback = __HookSlots[1202];
            // Returning here skips the _Orig call, so a hook fully replaces it.
            if (callback != null) { callback(c, m); return; }
            Replay_ReplayChooseCamera__Fii_Orig(c, m);
        }
    }
}
