/*
 * Routes each call through hook slot 681, running the registered hook if one is set and otherwise
 * the _Orig routine, with the same context and memory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [HookSlot(681)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_AddCarSfx__FP8Car_tObjiP8coorddefiii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[681];
            // This method calls only one of the two, never both.
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                Cars_AddCarSfx__FP8Car_tObjiP8coorddefiii_Orig(c, m);
            }
        }
    }
}
