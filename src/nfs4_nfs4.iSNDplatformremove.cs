/*
 * Routes iSNDplatformremove through hook slot 2573. A registered hook replaces the body entirely
 * and gets the same CPU context and memory. Otherwise iSNDplatformremove_Orig runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2573)]
        public static void iSNDplatformremove(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2573];
            if (hook != null) {
                hook(c, m);
                return;
            }
            iSNDplatformremove_Orig(c, m);
        }
    }
}
