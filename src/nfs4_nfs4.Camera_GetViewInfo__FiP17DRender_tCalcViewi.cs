namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(662)]
    public static void Camera_GetViewInfo__FiP17DRender_tCalcViewi(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[662];
        if (slot is not null)
        {
            slot(c, m);
            return;
        }

        Camera_GetViewInfo__FiP17DRender_tCalcViewi_Orig(c, m);
    }
}
