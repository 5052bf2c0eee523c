/*
 * Dispatches this routine through hook slot 516, running an installed replacement instead of the
 * original body whenever the slot is filled.
 */
#nullable disable
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(516)]
        public static void ___15tGlobalMenuDefs(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[516];
            // Returning right after the hook means the original body is skipped, not run as well.
            if (hook is not null) { hook(c, m); return; }
            ___15tGlobalMenuDefs_Orig(c, m);
        }
    }
}
