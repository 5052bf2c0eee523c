/*
 * Thunk body that puts 0xB0 in T2 and 0x0B in T1, then dispatches to the address in T2.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>Thunk: t2 &lt;- 0xB0, t1 &lt;- 0x0B; dispatch to t2. 0x8010D4D0.</summary>
public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010D4D0_Orig(CpuContext c, IMemory m) {
        c.T2 = 0xB0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        // T1 is set before the call, so the code at 0xB0 sees 0x0B in it.
        c.T1 = 0xBu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        Dispatcher.Call(c, m, c.T2);
    }
}
