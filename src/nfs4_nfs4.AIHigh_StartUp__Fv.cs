/*
 * Runs the startup routine through hook slot 77, letting a registered hook fully replace it;
 * otherwise AIHigh_StartUp__Fv_Orig runs with the same context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(77)]
        public static void AIHigh_StartUp__Fv(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook installed later takes effect at the next
            // call.
            var hook = __HookSlots[77];
            if (hook is not null)
            {
                hook(c, m);
                // Returning here skips AIHigh_StartUp__Fv_Orig entirely.
                return;
            }
            AIHigh_StartUp__Fv_Orig(c, m);
        }
    }
}
