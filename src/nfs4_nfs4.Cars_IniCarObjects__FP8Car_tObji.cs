/*
 * Sends calls either to a handler stored in hook slot 687 or, when that slot is null, to the
 * default implementation, with the same context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(687)]
        public static void Cars_IniCarObjects__FP8Car_tObji(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> b = __HookSlots[687];
            // A registered handler replaces the default body, and the return keeps the default
            // from also running.
            if (b != null) {
                b(c, m);
                return;
            }
            Cars_IniCarObjects__FP8Car_tObji_Orig(c, m);
        }
    }
}
