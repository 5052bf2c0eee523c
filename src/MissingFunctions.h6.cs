using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // No file holds func_800644B4_Orig (called from nfs4_nfs4.84.cs:284).
    public static void func_800644B4_Orig(CpuContext c, IMemory m) => throw new System.MissingMethodException("nfs4_nfs4", "func_800644B4_Orig");
}
