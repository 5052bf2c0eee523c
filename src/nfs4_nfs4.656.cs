/*
 * Routes this call through hook slot 1406: a registered handler runs if present, otherwise the
 * _Orig method, both getting the same context and memory.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1406)]
    public static void DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> p = __HookSlots[1406];
        // A present hook replaces the _Orig call outright rather than running before or after it.
        if (p != null) { p(c, m); return; }
        DrawW_SetUpSubdividFacet_Line__FP25Draw_tGiveShelbyMoreCache_Orig(c, m);
    }

}
