using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_front
{
    // No file holds SetState__11tScreenMain16tScreenMainState_Orig (called from NFS4_FRONT.246.cs:213).
    public static void SetState__11tScreenMain16tScreenMainState_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "SetState__11tScreenMain16tScreenMainState_Orig");
    // No file holds Increment__18tListIteratorTrack7tPlayer_Orig (called from nfs4_front.119.cs:463).
    public static void Increment__18tListIteratorTrack7tPlayer_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "Increment__18tListIteratorTrack7tPlayer_Orig");
    // No file holds MainLoop__14tFEApplicationP5tMenu_Orig (called from nfs4_front.13.cs:17).
    public static void MainLoop__14tFEApplicationP5tMenu_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "MainLoop__14tFEApplicationP5tMenu_Orig");
    // No file holds Front_BuildStream__FPi_Orig (called from nfs4_front.181.cs:384).
    public static void Front_BuildStream__FPi_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "Front_BuildStream__FPi_Orig");
    // No file holds func_8002E504_Orig (called from nfs4_front.202.cs:342).
    public static void func_8002E504_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "func_8002E504_Orig");
}
