// Placeholders for game functions that no file holds under any name. Each keeps its callers
// compiling and throws if it is ever reached.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // No file holds AIPhysic_CalcAcceleration__FP8Car_tObji_Orig (called from nfs4_nfs4.113.cs:396).
    public static void AIPhysic_CalcAcceleration__FP8Car_tObji_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "AIPhysic_CalcAcceleration__FP8Car_tObji_Orig");

    // No file holds AI_CalcMeritsBasedOnSpeed__FP8Car_tObj_Orig (called from nfs4_nfs4.14.cs:23).
    public static void AI_CalcMeritsBasedOnSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "AI_CalcMeritsBasedOnSpeed__FP8Car_tObj_Orig");

    // No file holds Camera_TooSteep__FiP12BWorldSm_Pos_Orig (called from nfs4_nfs4.300.cs:285).
    public static void Camera_TooSteep__FiP12BWorldSm_Pos_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "Camera_TooSteep__FiP12BWorldSm_Pos_Orig");

    // No file holds Car_TireSkiddingStuff__FP8Car_tObj_Orig (called from nfs4_nfs4.320.cs:22).
    public static void Car_TireSkiddingStuff__FP8Car_tObj_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "Car_TireSkiddingStuff__FP8Car_tObj_Orig");

    // No file holds Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2_Orig (called from nfs4_nfs4.347.cs:23).
    public static void Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "Collide_DoActualObjectCollisionCheck__FP13BO_tNewtonObjT0P8coorddefT2_Orig");

    // No file holds Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2_Orig (called from nfs4_nfs4.348.cs:25).
    public static void Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "Collide_TestObjectVertices__FP13BO_tNewtonObjT0P8coorddefT2_Orig");

    // No file holds CheckIfCaught__16AIHigh_BasicPerp_Orig (called from nfs4_nfs4.35.cs:380).
    public static void CheckIfCaught__16AIHigh_BasicPerp_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "CheckIfCaught__16AIHigh_BasicPerp_Orig");

    // No file holds CheckMultiBank__6SpeechPciPQ26Speech11CarBankName_Orig (called from nfs4_nfs4.371.cs:255).
    public static void CheckMultiBank__6SpeechPciPQ26Speech11CarBankName_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "CheckMultiBank__6SpeechPciPQ26Speech11CarBankName_Orig");

    // No file holds CopSpeak_Skip__Fv_Orig (called from nfs4_nfs4.409.cs:328).
    public static void CopSpeak_Skip__Fv_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "CopSpeak_Skip__Fv_Orig");

    // No file holds CopSpeak_BankVolume__FP17CopSpeak_tRequest (called from nfs4_nfs4.410.cs:207).
    public static void CopSpeak_BankVolume__FP17CopSpeak_tRequest(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "CopSpeak_BankVolume__FP17CopSpeak_tRequest");

    // No file holds func_8009B09C (called from nfs4_nfs4.212.cs:334, nfs4_nfs4.216.cs:648, :795, :936, :1079, :1124).
    public static void func_8009B09C(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_8009B09C");
}
