/*
 * Sends this call through hook slot 688 so a registered handler can replace it; with no handler,
 * the _Orig routine runs with the same context and memory.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(688)]
    public static void Cars_InitCar__FP8Car_tObji(CpuContext c, IMemory m) {
        var slot = __HookSlots[688];
        if (slot != null) {
            slot(c, m);
            // Returning here skips _Orig entirely, so the handler must do all of the work itself.
            return;
        }

        Cars_InitCar__FP8Car_tObji_Orig(c, m);
    }
}
