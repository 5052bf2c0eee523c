/*
 * Sends the pad-value routine to a delegate registered in hook slot 1585 if one exists; otherwise
 * the original runs.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(1585)]
        public static void InGame_GetPSXPadValue__Fii(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1585];
            // A hook replaces the original entirely, so it must do all of the original's work.
            if (__hook != null) { __hook(c, m); return; }
            InGame_GetPSXPadValue__Fii_Orig(c, m);
        }
    }
}
