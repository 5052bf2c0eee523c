// Placeholders for game functions that the code calls but that no file holds under any name.
// No logic is written for them: each keeps its callers compiling and throws, naming itself, if
// it is ever reached. Leaving their callers out instead would leave out, through the callers'
// own callers, nearly the whole program.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_front
{
    // No file holds SetState__11tScreenMain16tScreenMainState_Orig (called from nfs4_front.DoneLoadingBackground__11tScreenMain_Orig.cs:213).
    public static void SetState__11tScreenMain16tScreenMainState_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "SetState__11tScreenMain16tScreenMainState_Orig");
    // No file holds Increment__18tListIteratorTrack7tPlayer_Orig (called from nfs4_front.ReleaseDescription__13tTrackManager_Orig.cs:463).
    public static void Increment__18tListIteratorTrack7tPlayer_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "Increment__18tListIteratorTrack7tPlayer_Orig");
    // No file holds MainLoop__14tFEApplicationP5tMenu_Orig (called from nfs4_front.MainLoop__14tFEApplicationP5tMenu.cs:17).
    public static void MainLoop__14tFEApplicationP5tMenu_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "MainLoop__14tFEApplicationP5tMenu_Orig");
    // No file holds Front_BuildStream__FPi_Orig (called from nfs4_front.Front_AppendTrackData__FPiR9tFEStream.cs:384).
    public static void Front_BuildStream__FPi_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "Front_BuildStream__FPi_Orig");
    // No file holds func_8002E504_Orig (called from nfs4_front.MenuExtended_ExitPinkSlipsEarly__FR12tMenuCommand_Orig.cs:342).
    public static void func_8002E504_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "func_8002E504_Orig");
    // No file holds func_80038D60_Orig (called from src/nfs4_front.Cleanup__11tScreenMain.cs:144).
    public static void func_80038D60_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "func_80038D60_Orig");
    // No file holds Decrement__18tListIteratorTrack7tPlayer (called from src/nfs4_front.Initialize__16tScreenPinkSlips_Orig.cs:87, src/nfs4_front.Initialize__18tScreenTrackSelect_Orig.cs:86).
    public static void Decrement__18tListIteratorTrack7tPlayer(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "Decrement__18tListIteratorTrack7tPlayer");
    // No file holds PSXTransDrawBrightEndLine__Fiiiiiiiii_Orig (called from src/nfs4_front.PSXDrawBrightEndLine__Fiiiiiiii.cs:82).
    public static void PSXTransDrawBrightEndLine__Fiiiiiiiii_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "PSXTransDrawBrightEndLine__Fiiiiiiiii_Orig");
}

public static partial class nfs4_nfs4
{
    // No file holds AIPhysic_CalcAcceleration__FP8Car_tObji_Orig (called from nfs4_nfs4.AIPhysic_CalculateGear__FP8Car_tObj_Orig.cs:396).
    public static void AIPhysic_CalcAcceleration__FP8Car_tObji_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "AIPhysic_CalcAcceleration__FP8Car_tObji_Orig");
    // No file holds AI_CalcMeritsBasedOnSpeed__FP8Car_tObj_Orig (called from nfs4_nfs4.AI_CalcMeritsBasedOnSpeed__FP8Car_tObj.cs:23).
    public static void AI_CalcMeritsBasedOnSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "AI_CalcMeritsBasedOnSpeed__FP8Car_tObj_Orig");
    // No file holds Camera_TooSteep__FiP12BWorldSm_Pos_Orig (called from nfs4_nfs4.Camera_Kill__Fv.cs:285).
    public static void Camera_TooSteep__FiP12BWorldSm_Pos_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "Camera_TooSteep__FiP12BWorldSm_Pos_Orig");
    // No file holds Car_TireSkiddingStuff__FP8Car_tObj_Orig (called from nfs4_nfs4.Car_TireSkiddingStuff__FP8Car_tObj.cs:22).
    public static void Car_TireSkiddingStuff__FP8Car_tObj_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "Car_TireSkiddingStuff__FP8Car_tObj_Orig");
    // No file holds Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2_Orig (called from nfs4_nfs4.Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2.cs:23).
    public static void Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2_Orig");
    // No file holds Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2_Orig (called from nfs4_nfs4.Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2.cs:25).
    public static void Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2_Orig");
    // No file holds CheckIfCaught__16AIHigh_BasicPerp_Orig (called from nfs4_nfs4.CheckForCrimes__16AIHigh_BasicPerp_Orig.cs:380).
    public static void CheckIfCaught__16AIHigh_BasicPerp_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "CheckIfCaught__16AIHigh_BasicPerp_Orig");
    // No file holds CheckMultiBank__6SpeechPciPQ26Speech11CarBankName_Orig (called from nfs4_nfs4.CheckCallSignBank__6SpeechPQ26Speech12CallSignBankPci.cs:255).
    public static void CheckMultiBank__6SpeechPciPQ26Speech11CarBankName_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "CheckMultiBank__6SpeechPciPQ26Speech11CarBankName_Orig");
    // No file holds CopSpeak_Skip__Fv_Orig (called from nfs4_nfs4.CopSpeak_GetEnginePatch__Fii.cs:328).
    public static void CopSpeak_Skip__Fv_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "CopSpeak_Skip__Fv_Orig");
    // No file holds CopSpeak_BankVolume__FP17CopSpeak_tRequest (called from nfs4_nfs4.func_8009B21C_Orig.cs:207).
    public static void CopSpeak_BankVolume__FP17CopSpeak_tRequest(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "CopSpeak_BankVolume__FP17CopSpeak_tRequest");
    // No file holds func_8009B09C (called from nfs4_nfs4.AudioCmn_GetAsyncSfx__Fiib_Orig.cs:334, nfs4_nfs4.AudioCmn_CheckState__FP8Car_tObj_Orig.cs:648, :795, :936, :1079, :1124).
    public static void func_8009B09C(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_8009B09C");
    // No file holds func_800ACDF8_Orig (called from nfs4_nfs4.518.cs:365).
    public static void func_800ACDF8_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_800ACDF8_Orig");
    // No file holds func_800B0868_Orig (called from nfs4_nfs4.R3DCar_TurnHeadLightOn__FP8Car_tObji.cs:186).
    public static void func_800B0868_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_800B0868_Orig");
    // No file holds R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView_Orig (called from nfs4_nfs4.R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView.cs:14).
    public static void R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView_Orig");
    // No file holds DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache_Orig (called from nfs4_nfs4.DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache.cs:18).
    public static void DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "DrawC_PrimStart__FP12Draw_tVertexP8Car_tObjiP13Draw_CarCache_Orig");
    // No file holds DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig (called from nfs4_nfs4.DrawC_PrimStop__FP8Car_tObjP13Draw_CarCache.cs:303).
    public static void DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "DrawC_Prim__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig");
    // No file holds func_800C22E0_Orig (called from nfs4_nfs4.DrawC_DividePrim__FP7COORD16N20PUsN23P12Draw_tPixMapP13Draw_CarCache.cs:477).
    public static void func_800C22E0_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_800C22E0_Orig");
    // No file holds DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss_Orig (called from nfs4_nfs4.DrawW_DivVertice__FP12Draw_SVertexN20_Orig.cs:354).
    public static void DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss_Orig");
    // No file holds Hud_Init_Unreachable (called from nfs4_nfs4.723.cs:390, with no arguments): the rest of Hud_Init__Fv_Orig's panel loop.
    public static void Hud_Init_Unreachable() => throw new System.MissingMethodException("nfs4_nfs4", "Hud_Init_Unreachable");
    // No file holds func_800644B4_Orig (called from nfs4_nfs4.__15AIHigh_OpponentP8Car_tObj.cs:284).
    public static void func_800644B4_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_800644B4_Orig");
}
