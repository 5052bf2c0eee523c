/*
 * Dispatches this routine through hook slot 0x280, letting a registered handler replace the
 * default implementation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x280)]
    public static void Camera_UpdateCircleCam__Fi(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[0x280u];
        // When a hook is present, returning here skips the _Orig call.
        if (slot != null) { slot(c, m); return; }
        Camera_UpdateCircleCam__Fi_Orig(c, m);
    }
}
