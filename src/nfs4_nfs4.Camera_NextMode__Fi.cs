using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(666)]
        public static void Camera_NextMode__Fi(CpuContext c, IMemory m)
        {
            var h = __HookSlots[666];
            if (h != null)
            {
                h(c, m);
                return;
            }

            Camera_NextMode__Fi_Orig(c, m);
        }
    }
}
