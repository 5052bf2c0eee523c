/*
 * Converts 22 consecutive 24-byte source records, starting at the address in A0, into 6 halfwords
 * each, written back to back from the address in A1, so 264 bytes are produced in all. When A2 is
 * zero, the first six halfwords of every record are copied unchanged. Otherwise those six are
 * written in reverse order, with the four nibbles of each halfword reversed. Every register
 * operation is mirrored into PgxpCpu under its MIPS register number when Pgxp.CpuTracking is on,
 * and the second method routes a call through hook slot 1316 before falling back to its _Orig
 * body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CarIO_CopyToShape__FPsT0i_Orig(CpuContext c, IMemory m)
    {
        // The explicit cast throws if m is any IMemory other than PSMemory, so this routine only
        // runs against that memory type.
        PSMemory b = (PSMemory)m;
        c.T2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 4, c.T2);
        c.T0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
        // T3 counts records and is decremented before the test, so the body runs for T3 = 21 down
        // to 0, which is 22 times, and the loop ends when it wraps to 0xFFFFFFFF, the value held
        // in T4.
        c.T3 = 22u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
        c.T4 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
        while (true)
        {
            Interrupts.Poll(c, m);
            {
                var prev = c.T3;
                c.T3 = c.T3 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, -1, c.T3, prev);
            }
            if (c.T3 == c.T4)
                break;
            // A2 is tested for every record but never changed here, so all 22 records take the
            // same branch.
            if (c.A2 == 0u)
            {
                c.A3 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.V1 = c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 10, c.V1);
                // A3 counts writes from 1 to 6. T0 advances only between writes inside this loop,
                // so the step after the loop is what moves it past the sixth halfword, giving 12
                // output bytes per record.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = b.ReadU16(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                    {
                        var prev = c.V1;
                        c.V1 = c.V1 + 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, prev);
                    }
                    {
                        var prev = c.A3;
                        c.A3 = c.A3 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, prev);
                    }
                    b.WriteU16(c.T0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0, c.V0);
                    {
                        var prev = c.A3;
                        c.V0 = (int)c.A3 < 6 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 6, c.V0, prev);
                    }
                    if (c.V0 == 0u)
                        break;
                    {
                        var prev = c.T0;
                        c.T0 = c.T0 + 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2, c.T0, prev);
                    }
                }
                {
                    var prev = c.T0;
                    c.T0 = c.T0 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2, c.T0, prev);
                }
                {
                    var prev = c.T2;
                    // The source stride is 24 bytes but only the first 12 are read, so the second
                    // half of every record is skipped.
                    c.T2 = c.T2 + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
                }
                continue;
            }
            c.A3 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            {
                var prev = c.T2;
                // T1 starts at the sixth halfword (offset 10) and walks back to offset 0, which
                // reverses the halfword order in the output.
                c.T1 = c.T2 + 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 10, 10, c.T1, prev);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                // A3 takes the values 5 through 0 for six reads. At -1 it is decremented once more
                // and the loop exits, leaving A3 at -2.
                if ((int)c.A3 < 0)
                {
                    var prev = c.A3;
                    c.A3 = c.A3 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, prev);
                    break;
                }
                {
                    var prev = c.A3;
                    c.A3 = c.A3 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, prev);
                }
                c.V1 = b.ReadU16(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T1, c.V1);
                {
                    var prev = c.T1;
                    c.T1 = c.T1 - 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, -2, c.T1, prev);
                }
                {
                    var prev = c.V1;
                    // These four masks and shifts reverse the nibble order. For example, 0x1234
                    // gives 0x4000 | 0x0300 | 0x0020 | 0x0001 = 0x4321.
                    c.V0 = c.V1 & 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 15, c.V0, prev);
                }
                {
                    var prev = c.V0;
                    c.V0 = c.V0 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 12, c.V0, prev);
                }
                {
                    var prev = c.V1;
                    // A1 and A0 serve as scratch here, so the caller's pointer arguments are lost
                    // after a reversed record. They were copied into T0 and T2 at entry for that
                    // reason.
                    c.A1 = c.V1 & 240u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 3, 240, c.A1, prev);
                }
                {
                    var prev = c.A1;
                    c.A1 = c.A1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 4, c.A1, prev);
                }
                {
                    var prev = c.V1;
                    c.A0 = c.V1 & 3840u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, 3840, c.A0, prev);
                }
                {
                    var prev = c.A0;
                    c.A0 = c.A0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 4, c.A0, prev);
                }
                {
                    var prev = c.V1;
                    c.V1 = c.V1 >> 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 12, c.V1, prev);
                }
                {
                    var lhs = c.V0;
                    var rhs = c.A1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
                }
                {
                    var lhs = c.V0;
                    var rhs = c.A0;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                }
                {
                    var lhs = c.V0;
                    var rhs = c.V1;
                    c.V0 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                }
                b.WriteU16(c.T0, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0, c.V0);
                {
                    var prev = c.T0;
                    c.T0 = c.T0 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2, c.T0, prev);
                }
            }
            {
                var prev = c.T2;
                // Both branches advance the source by the same 24-byte stride, so record
                // boundaries stay aligned whichever path runs.
                c.T2 = c.T2 + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 24, c.T2, prev);
            }
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1316)]
    public static void CarIO_CreateLicense__FPcii(CpuContext c, IMemory m)
    {
        // If a handler is registered in slot 1316, it runs instead of the original and the _Orig
        // body is skipped entirely. Otherwise the call goes straight to _Orig with the same
        // context and memory.
        var __hook = __HookSlots[1316];
        if (__hook != null) { __hook(c, m); return; }
        CarIO_CreateLicense__FPcii_Orig(c, m);
    }
}
