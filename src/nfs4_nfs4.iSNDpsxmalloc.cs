/*
 * Hook entry for iSNDpsxmalloc: a routine registered in slot 2550 takes over entirely; otherwise
 * iSNDpsxmalloc_Orig runs with the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2550)]
    public static void iSNDpsxmalloc(CpuContext c, IMemory m) {
        var impl = __HookSlots[2550];
        if (impl is not null) { impl(c, m); return; }
        iSNDpsxmalloc_Orig(c, m);
    }
}
