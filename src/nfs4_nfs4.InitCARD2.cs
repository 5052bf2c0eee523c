/*
 * Thunk behind hook slot 2604 that puts 0xB0 in T2 and 0x4A in T1, then dispatches to the address
 * in T2. The code reached at 0xB0 therefore starts with T1 already holding 0x4A.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>Thunk: t2 &lt;- 0xB0, t1 &lt;- 0x4A; dispatch to t2.</summary>
public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2604)]
    public static void InitCARD2(CpuContext c, IMemory m) {
        // A non-null delegate in slot 2604 replaces the body entirely, and InitCARD2_Orig is then
        // never run.
        var _h = __HookSlots[2604];
        if (_h != null) { _h(c, m); return; }
        InitCARD2_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitCARD2_Orig(CpuContext c, IMemory m) {
        var M = (PSMemory)m;
        // PGXP register numbers follow MIPS numbering: 10 is T2 and 9 is T1.
        c.T2 = 0xB0u; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        c.T1 = 0x4Au; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
}
