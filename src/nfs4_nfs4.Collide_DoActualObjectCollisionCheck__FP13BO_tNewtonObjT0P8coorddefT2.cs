/*
 * Dispatches this collision-check entry point to the hook in slot 717 if one is set, otherwise to
 * the _Orig routine, passing the same context and memory.
 */
using System;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(717)]
        // Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2
        public static void Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2(CpuContext c,
            IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[717];
            // A set hook replaces the _Orig routine entirely, so the _Orig routine is not called
            // as well.
            if (hook != null) {
                hook(c, m);
                return;
            }

            Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2_Orig(c, m);
        }
    }
}
