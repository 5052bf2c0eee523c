/*
 * Dispatches Camera_UpdateSplineCam__Fi through hook slot 647, either to the handler registered
 * there or to Camera_UpdateSplineCam__Fi_Orig.
 */
using System;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        #region GeneratedHooks

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(647)]
        public static void Camera_UpdateSplineCam__Fi(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so setting or clearing it takes effect on the next
            // invocation.
            Action<CpuContext, IMemory> handler = __HookSlots[647];
            if (handler != null)
            {
                handler(c, m);
                // Returning here means Camera_UpdateSplineCam__Fi_Orig is not run after a handler.
                return;
            }
            else
            {
                Camera_UpdateSplineCam__Fi_Orig(c, m);
                return;
            }
        }
        #endregion
    }
}
