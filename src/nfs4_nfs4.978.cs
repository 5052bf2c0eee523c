/*
 * Dispatches __divdf3 through hook slot 2109: a registered handler runs instead of __divdf3_Orig,
 * otherwise __divdf3_Orig runs with the same CPU context and memory.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2109)]
    public static void __divdf3(CpuContext c, IMemory m) {
        // The slot is read on every call, so a handler installed later takes effect at the next
        // call.
        var slot = __HookSlots[2109];
        if (slot is not null) {
            slot(c, m);
            // Returning here skips __divdf3_Orig entirely.
            return;
        }
        __divdf3_Orig(c, m);
    }
}
