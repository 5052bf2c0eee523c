/*
 * Dispatches this routine to the hook in slot 661 when one is installed, else to its _Orig body,
 * passing both the same CPU context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(661)]
        public static void Camera_OpponentLookBehind__FiP8coorddefi(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[661];
            if (hook != null) {
                hook(c, m);
                // Returning here means the _Orig body never runs while a hook is set.
                return;
            }
            Camera_OpponentLookBehind__FiP8coorddefi_Orig(c, m);
        }
    }
}
