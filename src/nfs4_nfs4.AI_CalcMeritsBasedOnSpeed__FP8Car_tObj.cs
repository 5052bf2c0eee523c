using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Hook slot.  If a hook is registered in this slot it runs in place of
    /// the original routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(54)]
    public static void AI_CalcMeritsBasedOnSpeed__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // The index must match the HookSlot attribute value, 54.
        var hook = __HookSlots[54];
        // Returning here keeps the original routine from also running after a hook.
        if (hook is not null) { hook(c, m); return; }
        AI_CalcMeritsBasedOnSpeed__FP8Car_tObj_Orig(c, m);
    }
}
