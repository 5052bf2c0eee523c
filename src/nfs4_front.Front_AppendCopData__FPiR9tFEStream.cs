/*
 * Routes each call through hook slot 443, so a registered handler can replace the default
 * implementation entirely.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static unsafe partial class nfs4_front  {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(443)]
        public static void Front_AppendCopData__FPiR9tFEStream(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[443];
            // A non-null hook gets the same context and memory and returns early, so the default
            // implementation does not run.
            if (hook != null) {
                hook(c, m);
                return;
            }
            Front_AppendCopData__FPiR9tFEStream_Orig(c, m);
        }
    }
}
