/*
 * Runs the replacement registered in hook slot 1364 if one is set, and returns right after it.
 * Otherwise it runs the default _Orig body, so a hook fully replaces that body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1364)]
        public static void DrawC_MenuColorData__FiP8Car_tObji(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1364];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            DrawC_MenuColorData__FiP8Car_tObji_Orig(c, m);
        }
    }
}
