/*
 * Dispatches calls to func_801D3150 through hook slot 90, where an installed hook replaces the
 * original routine and otherwise the original runs with the same context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(90)]
        public static void func_801D3150(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[90];
            // Returning here skips func_801D3150_Orig entirely.
            if (hook != null) { hook(c, m); return; }
            func_801D3150_Orig(c, m);
        }
    }
}
