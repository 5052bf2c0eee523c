/*
 * Routes the derived car-spec physics routine through hook slot 1109, so a registered delegate
 * runs in place of the original routine.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// The slot is read on every call, so hook changes apply at the next call, and a hook must
        /// do all the work because the original is then skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1109)]
        public static void Physics_CalculateDerivedCarSpecs__FP8Car_tObj(CpuContext c, IMemory m) { Action<CpuContext, IMemory> slot = __HookSlots[1109]; if (slot != null) { slot(c, m); return; } Physics_CalculateDerivedCarSpecs__FP8Car_tObj_Orig(c, m); }
    }
}
