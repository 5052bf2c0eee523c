using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // No file holds func_800ACDF8_Orig (called from nfs4_nfs4.518.cs:365).
    public static void func_800ACDF8_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_800ACDF8_Orig");
    // No file holds func_800B0868_Orig (called from nfs4_nfs4.532.cs:186).
    public static void func_800B0868_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_800B0868_Orig");
    // No file holds R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView_Orig (called from nfs4_nfs4.535.cs:14).
    public static void R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView_Orig");
    // No file holds DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache_Orig (called from nfs4_nfs4.619.cs:18).
    public static void DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache_Orig");
    // No file holds DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig (called from nfs4_nfs4.620.cs:303).
    public static void DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig");
    // No file holds func_800C22E0_Orig (called from nfs4_nfs4.621.cs:477).
    public static void func_800C22E0_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_800C22E0_Orig");
}
