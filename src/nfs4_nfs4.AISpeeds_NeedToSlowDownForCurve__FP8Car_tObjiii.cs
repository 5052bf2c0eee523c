/*
 * Returns a 0/1 answer in V0 that says whether the threshold built from a byte table reaches the
 * value in A1. The table's address is read from offset 0x6B8 of the structure A0 points to. A2 and
 * A3 hold two 16.16 fixed-point values, and when A2 is below A3 (signed) the answer is 0 straight
 * away. Otherwise each value is truncated toward zero, made absolute, clamped to 128 and used as a
 * table index. Each public entry point first lets a hook in __HookSlots replace the whole call,
 * and every register write is mirrored to PgxpCpu under Pgxp.CpuTracking using MIPS register
 * numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 7 = A3).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(332)]
    public static void AISpeeds_NeedToSlowDownForCurve__FP8Car_tObjiii(CpuContext c, IMemory m)
    {
        // A hook stored in slot 332 runs instead of the original body, not before or after it.
        var h = __HookSlots[332];
        if (h != null) { h(c, m); return; }
        AISpeeds_NeedToSlowDownForCurve__FP8Car_tObjiii_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AISpeeds_NeedToSlowDownForCurve__FP8Car_tObjiii_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps1 = (PSMemory)m;
        uint first = c.A2;
        uint second = c.A3;
        // The comparison is signed, so a negative A2 counts as smaller than a positive A3.
        c.V0 = (uint)((int)first < (int)second ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 7, c.V0, first, second); }
        if (c.V0 != 0)
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            return;
        }
        c.V0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        // A0 is overwritten with the table pointer, so the caller's A0 value is gone from here on.
        c.A0 = ps1.ReadU32(c.A0 + 0x6B8U);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 0x6B8U, c.A0); }

        // round the first value toward zero before dropping the fraction
        bool firstNegative = (int)c.A2 < 0;
        // Adding 0xFFFF before the arithmetic shift makes negative values round toward zero. For
        // example, -0x28000 (-2.5) becomes -0x18001, and shifting that right by 16 gives -2 rather
        // than -3.
        c.V0 = 0xFFFFU;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)0xFFFF), c.V0, 0u); }
        if (firstNegative)
        {
            uint unrounded = c.A2;
            c.A2 = unrounded + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, unrounded, c.V0); }
        }
        uint firstFixed = c.A2;
        c.A2 = (uint)((int)c.A2 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, firstFixed); }

        // absolute value, limited to the table size
        bool firstIndexNegative = (int)c.A2 < 0;
        // For a non-negative index this is the final range flag; a negative index gets the flag
        // recomputed after negation, so the check always applies to the magnitude.
        c.V0 = (uint)((int)c.A2 < 128 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)128, c.V0, c.A2); }
        if (firstIndexNegative)
        {
            uint negated = c.A2;
            c.A2 = 0u - negated;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 0, 6, c.A2, 0u, negated); }
            c.V0 = (uint)((int)c.A2 < 128 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)128, c.V0, c.A2); }
        }
        bool firstInRange = c.V0 != 0;
        c.V0 = c.A0 + c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 6, c.V0, c.A0, c.A2); }
        if (!firstInRange)
        {
            // Any index of 128 or more reads entry 128, so the table is read at offsets 0 through
            // 128.
            c.A2 = 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.V0 = c.A0 + c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 6, c.V0, c.A0, c.A2); }
        }
        c.V0 = ps1.ReadU8(c.V0);
        // The value comes from a memory byte, so its tracked PGXP state for V0 is dropped rather
        // than carried over.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

        bool secondNegative = (int)c.A3 < 0;
        // Shifting left by 17 turns a byte into a 16.16 value twice its size, so an entry of 10
        // becomes 20.0.
        c.V1 = c.V0 << 17;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 17, c.V1, c.V0); }
        if (secondNegative)
        {
            c.V0 = 0xFFFFU;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)0xFFFF), c.V0, 0u); }
            uint unrounded = c.A3;
            c.A3 = unrounded + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, unrounded, c.V0); }
        }
        uint secondFixed = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, secondFixed); }

        bool secondIndexNegative = (int)c.A3 < 0;
        c.V0 = (uint)((int)c.A3 < 128 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, (short)128, c.V0, c.A3); }
        if (secondIndexNegative)
        {
            uint negated = c.A3;
            c.A3 = 0u - negated;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 0, 7, c.A3, 0u, negated); }
            c.V0 = (uint)((int)c.A3 < 128 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, (short)128, c.V0, c.A3); }
        }
        if (c.V0 == 0)
        {
            c.A3 = 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        }
        c.V0 = c.A0 + c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 7, c.V0, c.A0, c.A3); }
        c.V0 = ps1.ReadU8(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }

        uint secondEntry = c.V0;
        // The second entry is scaled the same way, so both entries are on the same 16.16 scale
        // before the subtraction.
        c.V0 = secondEntry << 17;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 17, c.V0, secondEntry); }
        uint scaledSecond = c.V0;
        c.V0 = c.V1 - scaledSecond;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, scaledSecond); }
        // Adding the difference shifted right by 3 scales it by 9/8, with flooring. Entries 10 and
        // 6 give 8.0 + 1.0 = 9.0 (0x90000).
        c.V1 = (uint)((int)c.V0 >> 3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 3, c.V1, c.V0); }
        uint difference = c.V0;
        c.V0 = difference + c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, difference, c.V1); }
        uint required = c.V0;
        c.V0 = (uint)((int)required < (int)c.A1 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, required, c.A1); }
        uint below = c.V0;
        // Flipping the less-than flag leaves V0 = 1 when the scaled difference is at least A1, and
        // 0 when it falls short.
        c.V0 = below ^ 1U;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)1, c.V0, below); }
    }

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(333)]
    public static void AISpeeds_CalcOpponentCurveSpeed__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // This uses the same dispatch for slot 333: a registered hook replaces the call, and with
        // no hook the _Orig method runs.
        var h = __HookSlots[333];
        if (h != null) { h(c, m); return; }
        AISpeeds_CalcOpponentCurveSpeed__FP8Car_tObj_Orig(c, m);
    }
}
