/*
 * Sets up per-index state for the index in A0 and starts one of two sound routines, with A1
 * choosing which. Three word tables share the byte offset A0*4: a flag table at base-1452, a
 * second flag table at base-1404 and a value table at base-1308. If the first flag entry is
 * already nonzero, nothing is written and nothing is called. Otherwise both flags become 1. With
 * A1 zero, the value entry takes the counter at GP+456, quickSirenOn__Fi runs and the counter is
 * incremented. With A1 nonzero, the value entry becomes all ones and SuperCopSirenOn__Fi runs.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SirenOn__Fii_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Prologue
        {
            uint old_sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, old_sp);
        }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint acc = c.V0;
        // The (short) cast sign-extends the offset, so the add moves 1452 bytes below the base to
        // the first table's start.
        c.V0 = (uint)((int)acc + (short)-1452);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1452, c.V0, acc);
        // Index times four is the byte offset of a 32-bit entry, and A2 keeps it for all three
        // tables. Example: A0 = 3 gives 12, so the first flag is at base-1452+12 = base-1440.
        c.A2 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 4, 2, c.A2, c.A0);
        uint tmp = c.A2;
        c.V1 = tmp + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 2, c.V1, tmp, c.V0);
        mem.WriteU32((uint)(c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
        c.V0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        // A nonzero entry skips every write and call. A3 becomes 1 on both paths, and in the zero
        // path it is the value stored into both flag entries.
        if (c.V0 != 0u)
        {
            c.A3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        }
        else
        {
            c.A3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // A1 picks the start path. A0 is never changed here, so whichever callee runs receives
            // the same index as its argument.
            if (c.A1 == 0u)
            {
                mem.WriteU32(c.V1, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1, c.A3);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint activeHigh = c.V0;
                c.V0 = (uint)((int)activeHigh + (short)-1404);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1404, c.V0, activeHigh);
                uint activeOffset = c.A2;
                uint activeBase = c.V0;
                c.V0 = activeOffset + activeBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, activeOffset, activeBase);
                mem.WriteU32(c.V0, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0, c.A3);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint counterHigh = c.V0;
                c.V0 = (uint)((int)counterHigh + (short)-1308);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1308, c.V0, counterHigh);
                // The counter is recorded in the value entry before the call. Afterwards it is
                // reloaded from GP+456 rather than taken from V1, because quickSirenOn__Fi_Orig
                // overwrites V1.
                c.V1 = mem.ReadU32((uint)(c.GP + 456));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 456), c.V1);
                uint counterOffset = c.A2;
                uint counterBase = c.V0;
                c.V0 = counterOffset + counterBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, counterOffset, counterBase);
                mem.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                c.RA = 2147984136u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                quickSirenOn__Fi(c, m);
                c.V0 = mem.ReadU32((uint)(c.GP + 456));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.GP + 456), c.V0);
                uint counter = c.V0;
                // The increment is a wrapping 32-bit add, so an all-ones counter becomes zero.
                c.V0 = (uint)((int)counter + (short)1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counter);
                mem.WriteU32((uint)(c.GP + 456), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.GP + 456), c.V0);
            }
            else
            {
                mem.WriteU32(c.V1, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1, c.A3);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint activeHigh = c.V0;
                c.V0 = (uint)((int)activeHigh + (short)-1404);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1404, c.V0, activeHigh);
                uint activeOffset = c.A2;
                uint activeBase = c.V0;
                c.V0 = activeOffset + activeBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, activeOffset, activeBase);
                mem.WriteU32(c.V0, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0, c.A3);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint counterHigh = c.V0;
                c.V0 = (uint)((int)counterHigh + (short)-1308);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1308, c.V0, counterHigh);
                uint counterOffset = c.A2;
                uint counterBase = c.V0;
                c.V0 = counterOffset + counterBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, counterOffset, counterBase);
                // On this path the value entry gets all ones instead of a counter value, and the
                // counter at GP+456 is left unchanged.
                c.V1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                c.RA = 2147984088u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SuperCopSirenOn__Fi(c, m);
            }
        }
        // RA, saved at SP+16 in the prologue, is restored on every path before the frame is
        // released.
        c.RA = mem.ReadU32((uint)(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
        // Epilogue
        {
            uint old_sp = c.SP;
            c.SP += 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24u, c.SP, old_sp);
        }
    }
}
