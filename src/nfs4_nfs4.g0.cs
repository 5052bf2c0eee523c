/*
 * Camera_Init__Fv dispatches through hook slot 654, running the stored delegate when present and
 * otherwise Camera_Init__Fv_Orig.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(654)]
        public static void Camera_Init__Fv(CpuContext c, IMemory m)
        {
            var mt = __HookSlots[654u];
            // A non-null hook replaces the original entirely: the return after it means
            // Camera_Init__Fv_Orig never runs.
            if (mt != null)
            {
                mt(c, m);
                return;
            }
            Camera_Init__Fv_Orig(c, m);
        }

    }
}
