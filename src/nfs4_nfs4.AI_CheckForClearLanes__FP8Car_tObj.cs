/*
 * Sends each call to the hook in slot 55 if one is installed, otherwise to the _Orig method, with
 * the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    // --- AI_CheckForClearLanes__FP8Car_tObj ---

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(55)]
    public static void AI_CheckForClearLanes__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[55];
        // A hook replaces the _Orig method entirely; the early return skips it.
        if (hook != null) { hook(c, m); return; }
        AI_CheckForClearLanes__FP8Car_tObj_Orig(c, m);
    }
}
