/*
 * Routes calls through hook slot 1959, running a registered hook when present, otherwise
 * _drs_Orig.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1959)]
        public static void _drs(CpuContext c, IMemory m) {
            var hook = __HookSlots[1959];
            // A set hook replaces _drs_Orig entirely; the early return stops both from running.
            if (hook != null) { hook(c, m); return; }
            _drs_Orig(c, m);
        }
    }
}
