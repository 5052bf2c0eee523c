/*
 * Routes each call to the handler in hook slot 749 when one is set, otherwise to the default
 * implementation, passing the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(749)]
        public static void HorzVertLine__23tScreenControllerConfigPsb(CpuContext c, IMemory m)
        {
            var h = __HookSlots[749];
            // A set hook replaces the default body entirely; the early return keeps both from
            // running.
            if (h != null) { h(c, m); return; }
            HorzVertLine__23tScreenControllerConfigPsb_Orig(c, m);
        }
    }
}
