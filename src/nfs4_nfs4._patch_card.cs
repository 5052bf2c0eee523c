/*
 * Entry point for the card patch step. If hook slot 2607 holds a delegate, that delegate runs;
 * otherwise LibApi.PatchCard gets the same CPU context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

/// <summary>Forwards to the runtime's card patch routine.</summary>
public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2607)]
    public static void _patch_card(CpuContext c, IMemory m) {
        var _h = __HookSlots[2607];
        if (_h != null) { _h(c, m); return; }
        _patch_card_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _patch_card_Orig(CpuContext c, IMemory m) {
        // No registers are set here, so PatchCard sees exactly the state the caller left.
        LibApi.PatchCard(c, m);
    }
}
