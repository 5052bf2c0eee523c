/*
 * Keeps one spike belt setting in global memory at fixed offsets from GP. The set routine writes 1
 * to the flag word at GP+588 and saves its three arguments plus a byte taken from a table record.
 * The get routine copies the saved values out through three pointers and returns 1 in V0, or
 * clears them and returns 0. A filled hook slot runs instead of each routine, and every move is
 * mirrored to PGXP tracking when that is enabled.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [HookSlot(586)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BWorld_SetSpikeBelt__Fiii(CpuContext c, IMemory m)
    {
        // A registered hook fully replaces the original body, which is then not called.
        if (__HookSlots[586] is { } hook) { hook(c, m); return; }
        BWorld_SetSpikeBelt__Fiii_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BWorld_SetSpikeBelt__Fiii_Orig(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        // GetSpikeBelt reports stored values only while this word equals 1.
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.GP + 588, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.GP + 588, c.V0);

        c.V0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = p.ReadU32(c.V0 - 9548); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
        p.WriteU32(c.GP + 592, c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(4, c.GP + 592, c.A0);
        
        var val = c.A0;
        // The shift by 5 gives a 32-byte record stride, so index 3 lands 96 bytes past the table
        // base.
        c.A0 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, val);
        var a = c.A0;
        var b = c.V0;
        c.A0 = a + b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a, b);
        // Byte 28 of the chosen record is saved at GP+596, which GetSpikeBelt does not read back.
        c.V0 = p.ReadU8(c.A0 + 28); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        p.WriteU32(c.GP + 612, c.A2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(6, c.GP + 612, c.A2);
        p.WriteU32(c.GP + 600, c.A1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(5, c.GP + 600, c.A1);
        p.WriteU32(c.GP + 596, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.GP + 596, c.V0);

        return;
    }

    [HookSlot(587)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BWorld_GetSpikeBelt__FPiN20(CpuContext c, IMemory m)
    {
        if (__HookSlots[587] is { } hook) { hook(c, m); return; }
        BWorld_GetSpikeBelt__FPiN20_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BWorld_GetSpikeBelt__FPiN20_Orig(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;

        c.V1 = p.ReadU32(c.GP + 588); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 588, c.V1);
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Only a flag value of exactly 1 counts as set, and any other value takes the clearing
        // path.
        if (c.V1 == c.V0)
        {
            // This 0 is replaced by 1 before the routine ends, so the set path returns 1.
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }
        else
        {
            c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            p.WriteU32(c.A2, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2, 0);
            p.WriteU32(c.A1, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1, 0);
            p.WriteU32(c.A0, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);

            return;
        }

        // Each output pointer gets the argument that came in the same register in SetSpikeBelt.
        c.V0 = p.ReadU32(c.GP + 592); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 592, c.V0);
        p.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
        c.V0 = p.ReadU32(c.GP + 600); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 600, c.V0);
        p.WriteU32(c.A1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        c.V1 = p.ReadU32(c.GP + 612); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 612, c.V1);
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.A2, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
    }

    [HookSlot(588)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetupBuildMatrices__FP13DRender_tViewP11Draw_DCache(CpuContext c, IMemory m)
    {
        if (__HookSlots[588] is { } hook) { hook(c, m); return; }
        SetupBuildMatrices__FP13DRender_tViewP11Draw_DCache_Orig(c, m);
    }
}
