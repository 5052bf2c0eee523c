/*
 * Dispatches one recompiled drawing routine through hook slot 1370, running a registered
 * replacement when present and the original body otherwise.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
namespace Recompiled;
public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1370)]
    public static void DrawC_PrimMenu__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> fn = __HookSlots[1370];
        // A non-null hook fully replaces the routine: it gets the same context and memory, and the
        // original body is skipped.
        if (fn != null) { fn(c, m); return; }
        DrawC_PrimMenu__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig(c, m);
    }
}
