/*
 * Routes func_80098F24 through hook slot 847, running a registered hook instead of
 * func_80098F24_Orig when the slot is non-null.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(847)]
        public static void func_80098F24(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[847];
            if (hook != null)
            {
                hook(c, m);
                // Returning here keeps func_80098F24_Orig from also running after the hook.
                return;
            }
            func_80098F24_Orig(c, m);
        }
    }
}
