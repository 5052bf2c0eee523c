/*
 * Dispatches func_800B92D8 through hook slot 1250, running a registered hook in place of
 * func_800B92D8_Orig and passing the same CPU context and memory either way.
 */
#pragma warning disable CS0105, CS0108, CS0114, CS0414, CS0162, CS1591
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1250)]
        public static void func_800B92D8(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1250];
            // The return means a hook fully replaces func_800B92D8_Orig for this call.
            if (hook != null) { hook.Invoke(c, m); return; }
            func_800B92D8_Orig(c, m);
        }
    }
}
