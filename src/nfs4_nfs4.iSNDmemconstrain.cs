/*
 * Clamps a size so that an offset plus that size stays within the limit halfword at +6 of the
 * record iSNDmeminit fills in. A0 points at the offset word and A1 at the size word. The size word
 * is rewritten only when the sum exceeds the limit, while V0 always returns the room left after
 * the offset.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2423)]
    public static void iSNDmemconstrain(CpuContext c, IMemory m) {
        var slot = __HookSlots[2423];
        if (slot is not null) { slot(c, m); return; }
        iSNDmemconstrain_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDmemconstrain_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = (uint)2148859904;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        // A0 is replaced by the offset it points at, so the pointer is no longer available after
        // this line.
        c.A0 = (uint)mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.A0, c.A0);
        }
        c.V0 = (uint)mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A1, c.V0);
        }
        // Base minus 26386 is six bytes past the record at base minus 26392, which is the halfword
        // iSNDmeminit sets to A1 shifted right by 2.
        c.V1 = (uint)mem.ReadU16(c.V1 - 26386);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.V1 - 26386, c.V1);
        }
        var t0_0 = c.A0;
        var v0_0 = c.V0;
        c.V0 = (uint)(t0_0 + v0_0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 4, 2, c.V0, t0_0, v0_0);
        }
        var v1_0 = c.V1;
        var v0_1 = c.V0;
        // This is a signed compare. For example, with limit 100 and offset 80, a size of 30 sums
        // to 110, so the size word becomes 20. A size of 10 sums to 90 and is left as is, and V0
        // is 20 in both cases.
        c.V0 = ((int)v1_0 < (int)v0_1) ? 1u : 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 3, 2, c.V0, v1_0, v0_1);
        }
        if (c.V0 == 0) {
            var v1_1 = c.V1;
            var t0_1 = c.A0;
            c.V0 = (uint)(v1_1 - t0_1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 3, 4, c.V0, v1_1, t0_1);
            }
        } else {
            var v1_2 = c.V1;
            var t0_2 = c.A0;
            c.V0 = (uint)(v1_2 - t0_2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 3, 4, c.V0, v1_2, t0_2);
            }
            mem.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A1, c.V0);
            }
        }
    }
}
