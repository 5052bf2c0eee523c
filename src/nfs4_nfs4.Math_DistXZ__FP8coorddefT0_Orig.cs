/*
 * Computes quick approximate distances between two coordinate records whose addresses arrive in A0
 * and A1, working directly on the emulated CPU registers in c and leaving the result in V0. Each
 * absolute axis difference is found by subtracting and, if the result is not positive, subtracting
 * the other way round. Two differences are combined as the larger plus a quarter of the smaller,
 * the quarter taken by an arithmetic shift right by 2. When Pgxp.CpuTracking is on, every register
 * operation is also reported to PgxpCpu using MIPS register numbers (2 is V0 through 7 is A3). The
 * public entries check a hook slot first and fall back to the unhooked body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Reads the words at offsets 0 and 8 of each record and skips offset 4. For example,
    /// differences of 100 and 40 give 100 + (40 &gt;&gt; 2) = 110. A0 is overwritten and no longer
    /// holds a pointer afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Math_DistXZ__FP8coorddefT0_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32((c.A0 + 0x00000000U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x00000000U, c.V1);
        c.V0 = mem.ReadU32((c.A1 + 0x00000000U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x00000000U, c.V0);
        c.A3 = mem.ReadU32((c.A0 + 0x00000008U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0 + 0x00000008U, c.A3);
        // This load comes last because the loads above still need the original pointer in A0.
        c.A0 = mem.ReadU32((c.A1 + 0x00000008U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x00000008U, c.A0);
        {
            uint __t0 = c.V1; uint __t1 = c.V0;
            c.A2 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, __t0, __t1);
        }
        // Turns the difference into its absolute value, and equal inputs give 0. The subtraction
        // wraps as uint, so a gap outside the int range keeps the wrong sign.
        if ((int)c.A2 <= (int)(0))
        {
            {
                uint __t0 = c.V0; uint __t1 = c.V1;
                c.A2 = __t0 - __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 3, c.A2, __t0, __t1);
            }
        }
        {
            uint __t0 = c.A3; uint __t1 = c.A0;
            c.V1 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 4, c.V1, __t0, __t1);
        }
        if ((int)c.V1 > (int)(0))
        {
            {
                uint __t0 = c.V1; uint __t1 = c.A2;
                c.V0 = (uint)((int)__t0 < (int)__t1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, __t0, __t1);
            }
        }
        else
        {
            {
                // This comparison uses the still-negative difference and is replaced at the step
                // after the sign flip, so only that later result counts.
                uint __t0 = c.V1; uint __t1 = c.A2;
                c.V0 = (uint)((int)__t0 < (int)__t1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, __t0, __t1);
            }
            {
                uint __t0 = c.A0; uint __t1 = c.A3;
                c.V1 = __t0 - __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 7, c.V1, __t0, __t1);
            }
            {
                uint __t0 = c.V1; uint __t1 = c.A2;
                c.V0 = (uint)((int)__t0 < (int)__t1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, __t0, __t1);
            }
        }
        // V0 is 1 when the offset-8 gap is strictly smaller than the offset-0 gap. A tie takes the
        // else branch, so gaps of 8 and 8 give 8 + 2 = 10.
        if (c.V0 != 0U)
        {
            {
                uint __t1 = c.V1;
                c.V0 = (uint)((int)__t1 >> (int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, __t1);
            }
            {
                uint __t0 = c.A2; uint __t1 = c.V0;
                c.V0 = __t0 + __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, __t0, __t1);
            }
        }
        else
        {
            {
                uint __t1 = c.A2;
                c.V0 = (uint)((int)__t1 >> (int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, __t1);
            }
            {
                uint __t0 = c.V1; uint __t1 = c.V0;
                c.V0 = __t0 + __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, __t0, __t1);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(936)]
    public static void Math_Dist3D__FP8coorddefT0(CpuContext c, IMemory m)
    {
        // A registered hook replaces the whole body, and the return keeps the unhooked body from
        // also running.
        var __hook = __HookSlots[936];
        if (__hook != null) { __hook(c, m); return; }
        Math_Dist3D__FP8coorddefT0_Orig(c, m);
    }

    /// <summary>Original recompiled body for Math_Dist3D__FP8coorddefT0.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Math_Dist3D__FP8coorddefT0_Orig(CpuContext c, IMemory m)
    {
        // Combines the first two gaps into one estimate, then folds in the offset-8 gap the same
        // way. For gaps 30, 40 and 120: 40 + 7 = 47, then 120 is not below 47, so the result is
        // 120 + 11 = 131.
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32((c.A0 + 0x00000000U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x00000000U, c.V1);
        c.V0 = mem.ReadU32((c.A1 + 0x00000000U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x00000000U, c.V0);
        {
            uint __t0 = c.V1; uint __t1 = c.V0;
            c.A3 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, c.A3, __t0, __t1);
        }
        if ((int)c.A3 <= (int)(0))
        {
            {
                uint __t0 = c.V0; uint __t1 = c.V1;
                c.A3 = __t0 - __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 3, c.A3, __t0, __t1);
            }
        }
        // The offset-4 words are read only after the first gap is in A3, which frees V0 and V1 for
        // reuse.
        c.A2 = mem.ReadU32((c.A0 + 0x00000004U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 0x00000004U, c.A2);
        c.V0 = mem.ReadU32((c.A1 + 0x00000004U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x00000004U, c.V0);
        {
            uint __t0 = c.A2; uint __t1 = c.V0;
            c.V1 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 6, 2, c.V1, __t0, __t1);
        }
        if ((int)c.V1 <= (int)(0))
        {
            {
                uint __t0 = c.V0; uint __t1 = c.A2;
                c.V1 = __t0 - __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 6, c.V1, __t0, __t1);
            }
        }
        // The addresses are saved first because A0 and A1 are overwritten by their own loads. On
        // return they hold the offset-8 words.
        uint __a0Addr = c.A0 + 0x00000008U;
        c.A0 = mem.ReadU32(__a0Addr);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, __a0Addr, c.A0);
        uint __a1Addr = c.A1 + 0x00000008U;
        c.A1 = mem.ReadU32(__a1Addr);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, __a1Addr, c.A1);
        {
            uint __t0 = c.A0; uint __t1 = c.A1;
            c.A2 = __t0 - __t1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 4, 5, c.A2, __t0, __t1);
        }
        // Both branches set V0 to whether the offset-4 gap is below the offset-0 gap before A2 is
        // made absolute. The sign flip only touches A2.
        if ((int)c.A2 > (int)(0))
        {
            {
                uint __t0 = c.V1; uint __t1 = c.A3;
                c.V0 = (uint)((int)__t0 < (int)__t1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 7, c.V0, __t0, __t1);
            }
        }
        else
        {
            {
                uint __t0 = c.V1; uint __t1 = c.A3;
                c.V0 = (uint)((int)__t0 < (int)__t1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 7, c.V0, __t0, __t1);
            }
            {
                uint __t0 = c.A1; uint __t1 = c.A0;
                c.A2 = __t0 - __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 5, 4, c.A2, __t0, __t1);
            }
        }
        // V0 being 0 means the offset-4 gap is at least the offset-0 gap. The shift of V1 at the
        // next step is immediately overwritten, so V1 becomes the offset-4 gap plus a quarter of
        // the offset-0 gap.
        if (c.V0 == 0U)
        {
            {
                uint __t1 = c.V1;
                c.V0 = (uint)((int)__t1 >> (int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, __t1);
            }
            {
                uint __t1 = c.A3;
                c.V0 = (uint)((int)__t1 >> (int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 2, c.V0, __t1);
            }
            {
                uint __t0 = c.V1; uint __t1 = c.V0;
                c.V1 = __t0 + __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __t0, __t1);
            }
        }
        else
        {
            {
                uint __t1 = c.V1;
                c.V0 = (uint)((int)__t1 >> (int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, __t1);
            }
            {
                uint __t0 = c.A3; uint __t1 = c.V0;
                c.V1 = __t0 + __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 2, c.V1, __t0, __t1);
            }
        }
        {
            // This compares the offset-8 gap with the combined estimate to decide which one gets
            // quartered in the final sum.
            uint __t0 = c.A2; uint __t1 = c.V1;
            c.V0 = (uint)((int)__t0 < (int)__t1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, __t0, __t1);
        }
        if (c.V0 != 0U)
        {
            {
                uint __t1 = c.A2;
                c.V0 = (uint)((int)__t1 >> (int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, __t1);
            }
            {
                uint __t0 = c.V1; uint __t1 = c.V0;
                c.V0 = __t0 + __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, __t0, __t1);
            }
        }
        else
        {
            {
                uint __t1 = c.V1;
                c.V0 = (uint)((int)__t1 >> (int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, __t1);
            }
            {
                uint __t0 = c.A2; uint __t1 = c.V0;
                c.V0 = __t0 + __t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, __t0, __t1);
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(937)]
    public static void Math_BetterDist__Fii(CpuContext c, IMemory m)
    {
        // Works like the slot-936 entry: a hook in slot 937 runs instead of the unhooked body.
        var __hook = __HookSlots[937];
        if (__hook != null) { __hook(c, m); return; }
        Math_BetterDist__Fii_Orig(c, m);
    }
}
