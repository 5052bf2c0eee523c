/*
 * Passes the CPU context and memory to the handler in hook slot 712 when one is set, otherwise to
 * CHECK_VERTEX_WITH_DIRS_OTHER__Fiii_Orig.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(712)]
        public static void CHECK_VERTEX_WITH_DIRS_OTHER__Fiii(CpuContext c, IMemory m)
        {
            var h = __HookSlots[712];
            if (h != null)
            {
                h(c, m);
                // Returning here skips the _Orig routine entirely, so a set handler alone must
                // produce every effect on c and m.
                return;
            }
            CHECK_VERTEX_WITH_DIRS_OTHER__Fiii_Orig(c, m);
        }
    }
}
