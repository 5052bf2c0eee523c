/*
 * Clamps a start/length pair against three 16-bit bounds read from a table at offsets 1306, 1308
 * and 1310 from a fixed base; the start word is at address A0 and the length word at address A1. A
 * start below the first bound is raised to it, and the length shrinks by the same amount. Then the
 * length is cut so that start plus length does not exceed the second bound, and after that the
 * third. Comparisons are signed 32-bit. V0 returns the third bound minus the final start, A0 is
 * left holding that start, and a hook in slot 2549 can replace the whole routine.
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
    [HookSlot(2549)]
    public static void iSNDpsxmemconstrain(CpuContext c, IMemory m) {
        var impl = __HookSlots[2549];
        if (impl is not null) { impl(c, m); return; }
        iSNDpsxmemconstrain_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpsxmemconstrain_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var v0hi = c.V0;
        // T0 is the table base; all three bounds are read relative to it.
        c.T0 = c.V0 - 29612;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -29612, c.T0, v0hi);
        c.A3 = ps.ReadU16(c.T0 + 1306);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.T0 + 1306, c.A3);
        c.A2 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, c.A2);
        var a2_1 = c.A2;
        var a3_1 = c.A3;
        c.V0 = (uint)((int)a2_1 < (int)a3_1 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 7, c.V0, a2_1, a3_1);
        // Example: with a first bound of 100 and a start of 80, the shift is 20, so the start
        // becomes 100 and a length of 50 becomes 30.
        if (c.V0 == 0) {
            var a3_2 = c.A3;
            var a2_2 = c.A2;
            c.V0 = a3_2 - a2_2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 6, c.V0, a3_2, a2_2);
        } else {
            var a3_3 = c.A3;
            var a2_5 = c.A2;
            c.V0 = a3_3 - a2_5;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 6, c.V0, a3_3, a2_5);
            ps.WriteU32(c.A0, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0, c.A3);
            c.V1 = ps.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            var v1_1 = c.V1;
            var v0_1 = c.V0;
            c.V1 = v1_1 - v0_1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1_1, v0_1);
            ps.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
            // Reloaded so A2 holds the raised start for the end check below.
            c.A2 = ps.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0, c.A2);
        }
        c.V0 = ps.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.V1 = ps.ReadU16(c.T0 + 1308);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 1308, c.V1);
        var a2_3 = c.A2;
        var v0_2 = c.V0;
        c.V0 = a2_3 + v0_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, a2_3, v0_2);
        var v1_2 = c.V1;
        var v0_3 = c.V0;
        c.V0 = (uint)((int)v1_2 < (int)v0_3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1_2, v0_3);
        // Example with start 200, length 400 and second bound 500: the sum of 600 exceeds 500, so
        // the length becomes 300.
        if (c.V0 == 0) {
            var v1_3 = c.V1;
            var a2_4 = c.A2;
            c.V0 = v1_3 - a2_4;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 6, c.V0, v1_3, a2_4);
        } else {
            var v1_7 = c.V1;
            var a2_6 = c.A2;
            c.V0 = v1_7 - a2_6;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 6, c.V0, v1_7, a2_6);
            ps.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        }
        c.A0 = ps.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
        // The length is reread from A1 so this check sees any cut made for the second bound. With
        // a third bound of 400, the 200/300 pair from above is cut again to 200.
        c.V0 = ps.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        c.V1 = ps.ReadU16(c.T0 + 1310);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 1310, c.V1);
        var a0_1 = c.A0;
        var v0_4 = c.V0;
        c.V0 = a0_1 + v0_4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, a0_1, v0_4);
        var v1_4 = c.V1;
        var v0_5 = c.V0;
        c.V0 = (uint)((int)v1_4 < (int)v0_5 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1_4, v0_5);
        // Both branches leave V0 as the third bound minus the start, and that value stays in V0 on
        // return.
        if (c.V0 == 0) {
            var v1_5 = c.V1;
            var a0_2 = c.A0;
            c.V0 = v1_5 - a0_2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, v1_5, a0_2);
        } else {
            var v1_6 = c.V1;
            var a0_3 = c.A0;
            c.V0 = v1_6 - a0_3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, v1_6, a0_3);
            ps.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        }
    }
}
