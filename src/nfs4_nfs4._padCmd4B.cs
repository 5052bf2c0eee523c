/*
 * Fills in fields of a record addressed by A0: the byte at +54 gets the code 75, and the word at
 * +44 and the byte at +53 are cleared. Calls go through hook slot 2422, and a registered hook runs
 * instead of _padCmd4B_Orig, not in addition to it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2422)]
    public static void _padCmd4B(CpuContext c, IMemory m) {
        var slot = __HookSlots[2422];
        if (slot is not null) { slot(c, m); return; }
        _padCmd4B_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _padCmd4B_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = (uint)75;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU8(c.A0 + 54, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 54, c.V0);
        }
        // Zero leaves the +44 word empty, while func_801068AC_Orig stores the address A0+36 here.
        mem.WriteU32(c.A0 + 44, (uint)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.A0 + 44, (uint)(0));
        }
        mem.WriteU8(c.A0 + 53, (byte)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 53, (uint)(0));
        }
    }
}
