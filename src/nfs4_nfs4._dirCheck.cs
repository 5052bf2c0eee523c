/*
 * Decides a 0/1 result in V0 from two fields of the record at A0. V0 becomes 0 only when the
 * 16-bit value at offset 230 is nonzero and the byte at offset 70 is 255; in every other case it
 * is 1. _dirCheck lets a hook in slot 2547 replace this test.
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
    [HookSlot(2547)]
    public static void _dirCheck(CpuContext c, IMemory m) {
        var impl = __HookSlots[2547];
        // A registered hook runs instead of _dirCheck_Orig, not before it.
        if (impl is not null) { impl(c, m); return; }
        _dirCheck_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _dirCheck_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.V0 = ps.ReadU16(c.A0 + 230);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 230, c.V0);
        // A zero at offset 230 skips the byte check and falls through to V0 = 1.
        if (c.V0 == 0) {
            c.V0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 255;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = ps.ReadU8(c.A0 + 70);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 == c.V0) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
}
