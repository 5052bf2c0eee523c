/*
 * Routes the call through hook slot 826: a registered hook fully replaces the original routine,
 * and otherwise the original runs with the same context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(826)]
    public static void Status__Q26Speech15DispatchSpeaker(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[826];
        // Returning here skips the original routine, so a hook must call it itself if it wants
        // that behaviour.
        if (hook != null) { hook(c, m); return; }
        Status__Q26Speech15DispatchSpeaker_Orig(c, m);
    }
}

} // namespace Recompiled
