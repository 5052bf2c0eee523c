/*
 * bzero passes control to a hook in slot 2548 when one is registered. Otherwise bzero_Orig loads
 * T2 with 160 and T1 with 40, then dispatches to the target in T2, leaving the argument registers
 * as the caller set them.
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
    [HookSlot(2548)]
    public static void bzero(CpuContext c, IMemory m) {
        var impl = __HookSlots[2548];
        if (impl is not null) { impl(c, m); return; }
        bzero_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void bzero_Orig(CpuContext c, IMemory m) {
        c.T2 = 160;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 40;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
}
