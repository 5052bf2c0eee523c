/*
 * Thunk behind hook slot 2606 that computes the fixed address 0xA000DFAC in V0 and dispatches
 * there.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>Thunk: dispatch to 0xA000DFAC. 0x8010CA40.</summary>
public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2606)]
    public static void func_8010CA40(CpuContext c, IMemory m) {
        var _h = __HookSlots[2606];
        if (_h != null) { _h(c, m); return; }
        func_8010CA40_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010CA40_Orig(CpuContext c, IMemory m) {
        // 0xA0010000 - 0x2054 = 0xA000DFAC. The sum is formed in V0, so the target is entered with
        // V0 equal to its own address.
        c.V0 = 0xA0010000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint _s0 = c.V0; c.V0 = c.V0 - 0x2054u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8276, c.V0, _s0); }
        Dispatcher.Call(c, m, c.V0);
    }
}
