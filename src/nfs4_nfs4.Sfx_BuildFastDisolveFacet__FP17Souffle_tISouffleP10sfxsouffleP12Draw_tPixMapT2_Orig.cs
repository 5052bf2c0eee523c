/*
 * Copies a 16-byte block from the address in A2 to the address in A1, then replaces the halfword
 * at offset 2 of the copy. The new value is the halfword at A3+2 plus an offset of 8 minus the
 * byte at A0+3, capped at 15. Each step also feeds the PGXP tracker when CPU tracking is on, using
 * MIPS register numbers (2=V0, 3=V1, 8–11=T0–T3). A second method runs a registered hook in place
 * of the original routine when one is installed.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sfx_BuildFastDisolveFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMapT2_Orig(CpuContext c, IMemory m)
        {
            // Cast once so that every byte, halfword and unaligned word access below goes through
            // PSMemory.
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU8(c.A0 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Offset = 8 − byte; for example, a byte of 3 gives 5.
            uint minuend = c.V1;
            uint subtrahend = c.V0;
            c.V1 = minuend - subtrahend;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, minuend, subtrahend);
            uint compared = c.V1;
            // The compare is signed, so only results of 16 or more are replaced by 15.
            c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)16, c.V0, compared);
            if (c.V0 == 0u)
            {
                c.V1 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            // Each left/right read pair assembles one 32-bit word from a source address that need
            // not be aligned; four pairs cover bytes 0–15 of A2.
            c.T0 = mem.ReadWordLeft(c.T0, c.A2 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.A2 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.A2 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = mem.ReadWordLeft(c.T2, c.A2 + 11u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.A2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = mem.ReadWordLeft(c.T3, c.A2 + 15u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = mem.ReadWordRight(c.T3, c.A2 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            // The matching left/right write pairs store the four words at A1+0..15 in the same
            // order, with no alignment assumed for A1.
            mem.WriteWordLeft(c.A1 + 3u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3u, c.T0);
            mem.WriteWordRight(c.A1, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.T0);
            mem.WriteWordLeft(c.A1 + 7u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 7u, c.T1);
            mem.WriteWordRight(c.A1 + 4u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4u, c.T1);
            mem.WriteWordLeft(c.A1 + 11u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 11u, c.T2);
            mem.WriteWordRight(c.A1 + 8u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 8u, c.T2);
            mem.WriteWordLeft(c.A1 + 15u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 15u, c.T3);
            mem.WriteWordRight(c.A1 + 12u, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 12u, c.T3);
            // This runs after the block copy, so the halfword written at A1+2 overrides the copied
            // bytes 2–3.
            c.V0 = mem.ReadU16(c.A3 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 2u, c.V0);
            uint augend = c.V0;
            uint addend = c.V1;
            // For example, a halfword of 100 plus an offset of 5 stores 105; only the low 16 bits
            // are kept.
            c.V0 = augend + addend;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, augend, addend);
            mem.WriteU16(c.A1 + 2u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 2u, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1595)]
        public static void Sfx_AdditivePrim__FP12Draw_tPixMapP7SVECTORiiP10Sfx_tCache(CpuContext c, IMemory m)
        {
            // Slot 1595 holds an optional replacement; when it is set, the original routine is
            // skipped entirely.
            Action<CpuContext, IMemory> hook = __HookSlots[1595];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            Sfx_AdditivePrim__FP12Draw_tPixMapP7SVECTORiiP10Sfx_tCache_Orig(c, m);
        }
    }
}
