/*
 * Routes the call to whatever delegate sits in hook slot 442 when one is set, passing the same
 * context and memory; otherwise runs func_80029B74_Orig.
 */
#pragma warning disable CS0109, CS0618
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(442)]
        public static void func_80029B74(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[442];
            if (__hook != null)
            {
                __hook(c, m);
                // Returning here means a set hook fully replaces func_80029B74_Orig, which then
                // runs only if the hook calls it.
                return;
            }
            func_80029B74_Orig(c, m);
        }
    }
}
