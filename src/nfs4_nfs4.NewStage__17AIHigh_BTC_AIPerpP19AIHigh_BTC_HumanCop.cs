/*
 * Routes this entry point through hook slot 168, so a registered replacement runs instead of the
 * default implementation.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(168)]
    public static void NewStage__17AIHigh_BTC_AIPerpP19AIHigh_BTC_HumanCop(CpuContext c, IMemory m) {
        var f = __HookSlots[168];
        // Returning here keeps the default body from also running after a hook.
        if (f is not null) { f(c, m); return; }
        NewStage__17AIHigh_BTC_AIPerpP19AIHigh_BTC_HumanCop_Orig(c, m);
    }
}
