/*
 * Dispatches slot 532: an installed hook in __HookSlots replaces the body and returns at once,
 * otherwise SuperCopSirenOn__Fi_Orig runs with the same context and memory.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(532)]
    public static void SuperCopSirenOn__Fi(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? hook = __HookSlots[532];
        if (hook != null) { hook(c, m); return; }
        SuperCopSirenOn__Fi_Orig(c, m);
    }
}
