/*
 * Runs Quatern_QuatToMat through hook slot 1132: a registered hook fully replaces it, otherwise
 * the _Orig routine runs with the same context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1132)]
    public static void Quatern_QuatToMat__FP5tQuatP10matrixtdef(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1132];
        if (hook != null) { hook(c, m); return; }
        Quatern_QuatToMat__FP5tQuatP10matrixtdef_Orig(c, m);
    }
}
