/*
 * Routes the two-player item draw through hook slot 141: a registered replacement runs in place of
 * the _Orig body, which runs only while the slot is empty.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(141)]
        public static void DrawItem__18tMenuNFS4TwoPlayeri(CpuContext c, IMemory m) {
            var slot = __HookSlots[141];
            if (slot != null) { slot(c, m); return; }
            DrawItem__18tMenuNFS4TwoPlayeri_Orig(c, m);
        }
    }
}
