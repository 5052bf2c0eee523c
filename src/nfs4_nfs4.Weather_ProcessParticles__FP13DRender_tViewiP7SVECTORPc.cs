/*
 * Routes a particle-processing call through hook slot 1683, running the original implementation
 * only when that slot holds no hook.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1683)]
    public static void Weather_ProcessParticles__FP13DRender_tViewiP7SVECTORPc(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1683];
        // The early return means a registered hook replaces the original call entirely.
        if (hook is not null) { hook(c, m); return; }
        Weather_ProcessParticles__FP13DRender_tViewiP7SVECTORPc_Orig(c, m);
    }
}
