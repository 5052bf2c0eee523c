/*
 * Dispatches this draw routine through hook slot 1376, running any installed replacement instead
 * of the original implementation.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [HookSlot(1376)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawC_ShowroomPrims__FP10matrixtdefP8coorddefP13Draw_CarCache(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> action = __HookSlots[1376];
        // When a replacement is present, the original body is not called here; the replacement
        // receives the same CPU context and memory.
        if (action != null)
        {
            action(c, m);
        }
        else
        {
            DrawC_ShowroomPrims__FP10matrixtdefP8coorddefP13Draw_CarCache_Orig(c, m);
        }
    }
}
