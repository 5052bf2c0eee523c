/*
 * Dispatches FntPrint through hook slot 2127, running the installed hook if there is one and
 * otherwise FntPrint_Orig, passing the same context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2127)]
        public static void FntPrint(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[2127];
            // An installed hook replaces the original completely, and the early return means
            // FntPrint_Orig is not called here.
            if (hook != null) { hook(c, m); return; }
            FntPrint_Orig(c, m);
        }
    }
}
