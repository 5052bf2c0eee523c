
/*
 * Routes this camera update through hook slot 639: a registered hook runs in place of the original
 * routine, and the original runs only when the slot is empty.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(639)]
        public static void Camera_UpdateHeliCam__Fii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[639];
            // Returning here skips the original call entirely, so a hook replaces it rather than
            // running before it.
            if (hook != null) { hook(c, m); return; }
            Camera_UpdateHeliCam__Fii_Orig(c, m);
        }
    }
}
