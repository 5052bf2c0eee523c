/*
 * Calls to this routine pass through hook slot 1194: if a handler is registered, it runs in place
 * of the default body; otherwise the _Orig routine runs with the same CPU context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::RecompOne.Runtime.Modding.HookSlot(1194)]
        public static void Replay_RetreivingControllerData__Fv(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m) {
            System.Action<global::RecompOne.Runtime.Context.CpuContext, global::RecompOne.Runtime.Memory.IMemory> __h = __HookSlots[1194];
            // Returning right after the handler means the _Orig body does not run for that call.
            if (__h != null) { __h(c, m); return; }
            Replay_RetreivingControllerData__Fv_Orig(c, m);
        }
    }
}
