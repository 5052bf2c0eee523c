/*
 * Routes this entry point through hook slot 798, running a registered delegate instead of the
 * _Orig method when the slot is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(798)]
        public static void LoadBankHeaders__6SpeechPcPQ26Speech11CarBankNamell(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Reading the slot once into a local means the null check and the call use the same
            // delegate.
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> __h = __HookSlots[798];
            // The early return stops the _Orig body from also running after a hook.
            if (__h != null) { __h(c, m); return; }
            LoadBankHeaders__6SpeechPcPQ26Speech11CarBankNamell_Orig(c, m);
        }
    }
}
