/*
 * Routes this routine through hook slot 46, so a registered handler replaces it and the original
 * runs only when the slot is empty.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(46)]
    public static void AI_CheckForPlayerActions__FP8Car_tObjT0(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[46];
        // A set hook returns early and skips the original, so the handler must call it itself if
        // needed.
        if (h is not null) { h(c, m); return; }
        AI_CheckForPlayerActions__FP8Car_tObjT0_Orig(c, m);
    }

}
