/*
 * Dispatches hook slot 713. A delegate stored there replaces the whole call and gets the same
 * context and memory. Otherwise the _Orig routine runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(713)]
        public static void DrawBackground__17tScreenTrophyInfo(CpuContext c, IMemory m) {
            var hook = __HookSlots[713];
            if (hook != null) { hook(c, m); return; }
            DrawBackground__17tScreenTrophyInfo_Orig(c, m);
            return;
        }
    }
}
