/*
 * When the word at offset 72 of a fixed structure equals 1 and its word at offset 84 is non-zero,
 * the method clears GP+5384 and fills three GP-relative words from two calls to random. It then
 * calls Hrz_LightningFlicker__Fi with argument 0. In every other case it only builds and releases
 * its 24-byte stack frame. The first random value, masked to 0..511, is added to a word read from
 * a fixed address and stored at both GP+5388 and GP+5396. The second random value, masked with 49,
 * is added on top and stored at GP+5392.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Resets the lightning state with fresh random timings.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Night_RestartNightDriving__Fv_Orig(CpuContext c, IMemory m)
    {
        // Every step below is mirrored to PgxpCpu when Pgxp.CpuTracking is set, so any changed
        // register or memory write needs its matching Pgxp call changed too.
        var ram = (PSMemory)m;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var t_v0_228 = c.V0;
        c.A0 = c.V0 + 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 17572, c.A0, t_v0_228);
        // RA is saved because the calls to random and Hrz_LightningFlicker__Fi overwrite c.RA; it
        // is reloaded from the frame before SP is restored.
        ram.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V1 = ram.ReadU32(c.A0 + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 72, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Both checks must pass: the word at offset 72 must be exactly 1 and the word at offset 84
        // must be non-zero, otherwise no global is changed.
        if (c.V1 == c.V0)
        {
            c.V0 = ram.ReadU32(c.A0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 84, c.V0);
            if (c.V0 != 0U)
            {
                ram.WriteU32(c.GP + 5384, 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5384, 0U);
                c.RA = 2148387912;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                random(c, m);
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = ram.ReadU32(c.V1 - 3224);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 3224, c.V1);
                var t_v0_146 = c.V0;
                // Example: random returning 1000 gives 1000 & 511 = 488; with 100 at the fixed
                // address, GP+5388 becomes 588.
                c.V0 = (uint)((int)(c.V0) & 511);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 511, c.V0, t_v0_146);
                var t_v1_229 = c.V1;
                var t_v0_230 = c.V0;
                c.V1 = (uint)((int)(t_v1_229) + (int)(t_v0_230));
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_v1_229, t_v0_230);
                ram.WriteU32(c.GP + 5388, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5388, c.V1);
                c.RA = 2148387940;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                random(c, m);
                var t_v0_232 = c.V0;
                // Masking with 49 keeps only bits 0, 4 and 5, so the added offset is one of 0, 1,
                // 16, 17, 32, 33, 48 or 49; continuing the example, a random value of 50 adds 48
                // and GP+5392 becomes 636.
                c.V0 = (uint)((int)(c.V0) & 49);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 49, c.V0, t_v0_232);
                c.V1 = ram.ReadU32(c.GP + 5388);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5388, c.V1);
                var t_v1_233 = c.V1;
                var t_v0_234 = c.V0;
                c.V0 = (uint)((int)(t_v1_233) + (int)(t_v0_234));
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t_v1_233, t_v0_234);
                ram.WriteU32(c.GP + 5392, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5392, c.V0);
                // V1 still holds the value just reloaded from GP+5388, so GP+5396 receives that
                // same base value.
                ram.WriteU32(c.GP + 5396, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5396, c.V1);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2148387972;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hrz_LightningFlicker__Fi(c, m);
            }
        }
        c.RA = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var t_sp_227 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t_sp_227);
        return;
    }
}
