/*
 * Dispatches func_800792E4 through hook slot 522: an installed handler replaces it, otherwise the
 * original routine runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled;
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(522)]
    public static void func_800792E4(CpuContext c, IMemory m) {
        var fn = __HookSlots[522];
        // An empty slot falls back to the original, passing the same context and memory.
        if (fn == null) { func_800792E4_Orig(c, m); return; }
        fn(c, m);
    }
}
