/*
 * Dispatches this routine through hook slot 581: a delegate registered there replaces the original
 * body, and otherwise the _Orig implementation runs with the same CPU context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// The slot is read once into a local, so the null check and the call use the same
        /// delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlot(581)] public static void SavePinkSlipsCarsWithErrorDialogs__Fsss(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { { System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> __b = __HookSlots[581]; if (__b != null) { __b(c, m); return; } } SavePinkSlipsCarsWithErrorDialogs__Fsss_Orig(c, m); }
    }
}
