/*
 * Routes this entry point through hook slot 338, running a registered replacement instead of the
 * default routine, which runs only when the slot is empty.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // AISpeeds::GetGlueFactor__FP8Car_tObj
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(338)]
        public static void AISpeeds_GetGlueFactor__FP8Car_tObj(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[338];
            if (hook != null)
            {
                hook(c, m);
                // Returning here keeps the default routine from also running after the hook.
                return;
            }
            AISpeeds_GetGlueFactor__FP8Car_tObj_Orig(c, m);
        }
    }
}
