/*
 * Handles one failure step for the record at A0, which stays in S0 for the whole call. It always
 * increments the word counter at offset 76, then acts on the mode byte at offset 70. Mode 1 counts
 * the byte at offset 74 up to 2, then sets offset 73 to 2 and offset 70 to 255. Other nonzero
 * modes count offset 74 up to 4 and then may call a routine through a pointer at a fixed address.
 * Mode 0 and the exhausted non-1 path end in a status update through the pointers at offsets 60
 * and 48.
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
    public static void _dirFailAuto_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        var sp1 = c.SP;
        // A 24-byte frame holds the caller's S0 at SP+16 and RA at SP+20. Both are reloaded at the
        // end, so they hold the caller's values again on return even after the nested
        // Dispatcher.Call.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp1);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        ps.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.V0 = ps.ReadU32(c.S0 + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 76, c.V0);
        c.V1 = ps.ReadU8(c.S0 + 70);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        var v0_1 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v0_1);
        // Set on the mode-1 path, and on the non-1 path while offset 74 is still below 4. The
        // status update at the end therefore runs only for mode 0 and for the exhausted non-1
        // path.
        var skipStatus = false;
        if (c.V1 == 0) {
            ps.WriteU32(c.S0 + 76, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 76, c.V0);
        } else {
            ps.WriteU32(c.S0 + 76, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 76, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V1 = ps.ReadU8(c.S0 + 74);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var v1_1 = c.V1;
                // Example: when offset 74 holds 1 it passes this test and becomes 2. On the next
                // mode-1 call, 2 fails the test, so offset 73 gets 2 and the mode byte at 70 gets
                // 255.
                c.V0 = (uint)(c.V1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 2, c.V0, v1_1);
                if (c.V0 != 0) {
                    var v1_2 = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, v1_2);
                    ps.WriteU8(c.S0 + 74, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 74, c.V0);
                } else {
                    var v1_3 = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, v1_3);
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.S0 + 73, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 73, c.V0);
                    c.V0 = 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.S0 + 70, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 70, c.V0);
                }
                skipStatus = true;
            } else {
                c.V1 = ps.ReadU8(c.S0 + 74);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                var v1_4 = c.V1;
                // Non-1 modes allow a larger count. With offset 74 at 3 it becomes 4 and the
                // method returns early; a value of 4 or more drops to the callback check.
                c.V0 = (uint)(c.V1 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 4, c.V0, v1_4);
                if (c.V0 != 0) {
                    var v1_5 = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, v1_5);
                    ps.WriteU8(c.S0 + 74, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 74, c.V0);
                    skipStatus = true;
                } else {
                    var v1_6 = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, v1_6);
                    c.V0 = ps.ReadU8(c.S0 + 73);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // The routine is called only when offset 73 is nonzero. A0 carries the record,
                    // and RA is set to 0x8010b108 before the dispatch so the callee sees that
                    // return address.
                    if (c.V0 != 0) {
                        c.V0 = 0x80140000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32(c.V0 - 28820);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 28820, c.V0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x8010b108;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
            }
        }
        if (!skipStatus) {
            c.V0 = ps.ReadU32(c.S0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60, c.V0);
            c.V1 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 243;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // When the byte at the address held in offset 60 equals 243, nothing is written.
            // Otherwise the two bytes at the address held in offset 48 become 255 and 0, and the
            // byte at offset 232 of the record is cleared.
            if (c.V1 == c.V0) {
                c.V1 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            } else {
                c.V1 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = ps.ReadU32(c.S0 + 48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 48, c.V0);
                ps.WriteU8(c.V0, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                c.V0 = ps.ReadU32(c.S0 + 48);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 48, c.V0);
                ps.WriteU8(c.V0 + 1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1, 0);
                ps.WriteU8(c.S0 + 232, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 232, 0);
            }
        }
        c.RA = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var sp2 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp2);
    }
}
