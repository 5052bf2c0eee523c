/*
 * Scans a table of car pointers for the car passed in A0 and returns in V0 the last earlier entry
 * whose word at offset 608 has bit 8 set, or 0 if there is none. The entry count comes from one
 * fixed address and the pointer table from another. The second method sends calls for hook slot
 * 337 to a registered hook, or otherwise to the default implementation.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AISpeeds_GetPrevAICar__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // A3 holds the latest flagged entry seen so far, so a match at index 0 returns 0.
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Entry count is read as signed; zero or negative skips the scan and returns 0.
        c.V0 = mem.ReadU32(c.V0 - 9496u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9496u, c.V0);
        if ((int)c.V0 <= 0)
        {
            c.A1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
        }
        else
        {
            c.A1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var __tmp = c.V0;
                // A2 walks the table one 32-bit pointer (4 bytes) at a time, and A1 counts the
                // entries visited.
                c.A2 = c.V0 + 3556u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 3556, c.A2, __tmp);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                {
                    var __tmp = mem.ReadU32(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, __tmp);
                    c.V1 = __tmp;
                }
                // Example: with entries [X, Y, Z], X flagged, Y not and A0 = Z, this returns X.
                if (c.A0 == c.V1) { c.V0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0); return; }
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                {
                    var __tmp = mem.ReadU32(c.V1 + 608u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608u, __tmp);
                    c.V0 = __tmp;
                }
                {
                    var __src = c.V0;
                    c.V0 = c.V0 & 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 8, c.V0, __src);
                }
                if (c.V0 != 0)
                {
                    c.A3 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
                }
                {
                    var __tmp = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, __tmp);
                }
                {
                    var __src = c.A1;
                    // The loop stops once A1 reaches the count, which means A0 was not found.
                    c.V0 = ((int)__src < (int)c.T0) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 8, c.V0, __src, c.T0);
                }
                if (c.V0 == 0)
                {
                    break;
                }
                {
                    var __tmp = c.A2;
                    c.A2 = c.A2 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, __tmp);
                }
            }
            {
                var __tmp = c.A2;
                c.A2 = c.A2 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, __tmp);
            }
        }
        // Reached only when A0 is absent, so the result is 0 even if flagged cars were seen.
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(337)]
    public static void AISpeeds_GetCaravanFactor__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // A registered hook replaces the default implementation entirely.
        var hook = __HookSlots[337]; if (!(hook is null)) { hook(c, m); return; }
        AISpeeds_GetCaravanFactor__FP8Car_tObj_Orig(c, m);
    }
}
