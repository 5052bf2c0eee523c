/*
 * Routes the DrawBackground__24tScreenPinkSlipStandings call to a handler in hook slot 630 when
 * one is set, or to the _Orig routine otherwise.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // hook slot 630
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(630)]
        public static void DrawBackground__24tScreenPinkSlipStandings
            (CpuContext c, IMemory m)
        {
            // A registered handler fully replaces the default, because the return skips the _Orig
            // call.
            var h = __HookSlots[630]; if (h != null) { h(c, m); return; }
            DrawBackground__24tScreenPinkSlipStandings_Orig(c, m);
        }
    }
}
