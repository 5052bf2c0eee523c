/*
 * Routes the call through hook slot 1365: a registered handler runs in place of the default
 * method, and both take the same CPU context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1365)]
    public static void DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[1365];
        // A non-null handler replaces the default entirely, because the return skips the _Orig
        // call.
        if (__slot is not null) { __slot(c, m); return; }
        DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache_Orig(c, m);
    }
}
