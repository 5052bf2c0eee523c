/*
 * Loads the 32-bit word at the fixed address 0x8013D628 into V0. Hook slot 2603 can replace the
 * whole read with a delegate.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>Returns the word stored at 0x8013D628 in v0.</summary>
public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2603)]
    public static void ReadInitPadFlag(CpuContext c, IMemory m) {
        var _h = __HookSlots[2603];
        if (_h != null) { _h(c, m); return; }
        ReadInitPadFlag_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ReadInitPadFlag_Orig(CpuContext c, IMemory m) {
        var M = (PSMemory)m;
        // The address is built in two steps: 0x80140000 - 0x29D8 = 0x8013D628. V0 holds only the
        // upper half until the load overwrites it with the result.
        c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = M.ReadU32(c.V0 - 0x29D8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x29D8u, c.V0);
    }
}
