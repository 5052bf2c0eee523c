using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // No file holds DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss_Orig (called from nfs4_nfs4.633.cs:354).
    public static void DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss_Orig");
    // No file holds Hud_Init_Unreachable (called from nfs4_nfs4.723.cs:390, with no arguments): the rest of Hud_Init__Fv_Orig's panel loop.
    public static void Hud_Init_Unreachable() => throw new System.MissingMethodException("nfs4_nfs4", "Hud_Init_Unreachable");
}
