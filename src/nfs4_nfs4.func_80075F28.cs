/*
 * Dispatches calls through slot 489 of __HookSlots: a registered handler runs instead of
 * func_80075F28_Orig, which otherwise runs with the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // __HookSlots is defined in another partial of this class.

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(489)]
    public static void func_80075F28(CpuContext c, IMemory m)
    {
        { var __a = __HookSlots[489]; if (__a != null) { __a(c, m); return; } }
        // Reached only when slot 489 is null, because a set handler returns early.
        func_80075F28_Orig(c, m);
    }
}
