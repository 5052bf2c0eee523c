// Function iSPCH_MemFree (Recomp’d)
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Bios;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// If a hook is installed in slot 1887, it replaces iSPCH_MemFree_Orig and returns at once;
    /// when the slot is empty, iSPCH_MemFree_Orig runs instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1887)]
    public static void iSPCH_MemFree(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[1887];
        if (__slot != null) { __slot(c, m); return; }
        iSPCH_MemFree_Orig(c, m);
        return;
    }
}
