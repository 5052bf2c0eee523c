/*
 * Dispatches this entry point through hook slot 827, running the registered delegate if one is set
 * and Status__Q26Speech13MobileSpeaker_Orig otherwise.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [RecompOne.Runtime.Modding.HookSlot(827)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Status__Q26Speech13MobileSpeaker(CpuContext c, IMemory m)
        {
            // Reading the slot once keeps the null check and the call on the same delegate.
            var dispatched = __HookSlots[827];
            if (dispatched != null)
            {
                dispatched(c, m);
                // The hook replaces the _Orig call entirely rather than running alongside it.
                return;
            }
            Status__Q26Speech13MobileSpeaker_Orig(c, m);
        }
    }
}
