using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_front
{
    // No file holds func_80038D60_Orig (called from src/nfs4_front.252.cs:144).
    public static void func_80038D60_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "func_80038D60_Orig");
    // No file holds Decrement__18tListIteratorTrack7tPlayer (called from src/nfs4_front.254.cs:87, src/nfs4_front.314.cs:86).
    public static void Decrement__18tListIteratorTrack7tPlayer(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "Decrement__18tListIteratorTrack7tPlayer");
    // No file holds PSXTransDrawBrightEndLine__Fiiiiiiiii_Orig (called from src/nfs4_front.383.cs:82).
    public static void PSXTransDrawBrightEndLine__Fiiiiiiiii_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_front", "PSXTransDrawBrightEndLine__Fiiiiiiiii_Orig");
}
