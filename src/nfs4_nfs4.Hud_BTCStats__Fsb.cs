/*
 * Routes Hud_BTCStats__Fsb through hook slot 1550, where a registered hook runs in place of the
 * original routine.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        #region Hook Slots

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1550)]
        public static void Hud_BTCStats__Fsb(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1550];
            if (hook != null)
            {
                hook(c, m);
                // Returning here skips the original entirely, so a hook needing the default
                // behaviour has to call it itself.
                return;
            }

            Hud_BTCStats__Fsb_Orig(c, m);
        }

        #endregion
    }
}
