/*
 * Hook slot 1572 lets a registered action replace the night-environment routine; otherwise the
 * original body runs. That body does nothing beyond saving and restoring RA and S0 when the word
 * at offset 84 of a fixed structure is zero. Otherwise it clears a GP byte and copies GP+5256 into
 * GP+5356. When the structure's word at offset 72 is 1, it calls the pause and, conditionally, the
 * do-effect routines. It then picks two shift counts from a flag bit in a 272-byte-stride table
 * and a value of 128 or -512 from Camera_GetMode__Fi. Finally it stores powers of two and reduced
 * counts in GP-relative words.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Hookable wrapper. Engagement replaces this with an external
    /// implementation via [HookSlot(1572)]; if no external implementation
    /// is registered, the original body runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1572)]
    public static void Night_SetEnviroment__FP13DRender_tView(CpuContext c, IMemory m)
    {
        // A non-null entry in __HookSlots replaces the body completely; the original is not also
        // run after it.
        var __slot_equivalent = nfs4_nfs4.__HookSlots[1572];
        if (__slot_equivalent != null) { __slot_equivalent(c, m); return; }
        Night_SetEnviroment__FP13DRender_tView_Orig(c, m);
    }

    /// <summary>
    /// Per-frame night environment dispatch.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Night_SetEnviroment__FP13DRender_tView_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var t_v0_56 = c.V0;
        c.V1 = c.V0 + 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 17572, c.V1, t_v0_56);
        // RA and S0 are saved because the calls below overwrite RA and S0 carries the view pointer
        // across them; both are restored on every path.
        ram.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.V0 = ram.ReadU32(c.V1 + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 84, c.V0);
        // When the word at offset 84 is zero, only S0 is set and the routine unwinds without
        // touching any global.
        if (c.V0 == 0U)
        {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        }
        else
        {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = ram.ReadU32(c.GP + 5256);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5256, c.V0);
            c.V1 = ram.ReadU32(c.V1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 72, c.V1);
            // This is a byte store, so tracking invalidates that memory instead of recording a
            // register value.
            ram.WriteU8(c.GP + 5252, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP + 5252, 0U);
            ram.WriteU32(c.GP + 5356, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5356, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Every branch of this test ends with V0 = 10, so GP+5340 always receives 10 here;
            // only the calls made differ.
            if (c.V1 != c.V0)
            {
                c.V0 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = ram.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
                c.RA = 2148388064;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The view's word at offset 4 is loaded again from memory after this call because
                // A0 is not preserved across it.
                Night_PauseLightningEffect__Fi(c, m);
                c.V0 = ram.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
                // Night_DoLightningEffect__FP13DRender_tView runs only when that word is zero, and
                // it receives the view pointer itself in A0.
                if (c.V0 != 0U)
                {
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148388088;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Night_DoLightningEffect__FP13DRender_tView(c, m);
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            ram.WriteU32(c.GP + 5340, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5340, c.V0);
            c.V0 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = ram.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
            var t_v1_69 = c.V1;
            c.V1 = c.V1 + 1392;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1392, c.V1, t_v1_69);
            ram.WriteU32(c.GP + 5344, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5344, c.V0);
            var t_a0_70 = c.A0;
            // Index scaling: ((n << 4) + n) << 4 = n * 272. For n = 2 the entry starts 544 bytes
            // past the table base (the fixed base + 1392), and the entry's word at offset 4 is
            // then read as a pointer.
            c.V0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, t_a0_70);
            var t_v0_71 = c.V0;
            var t_a0_72 = c.A0;
            c.V0 = (uint)((int)(t_v0_71) + (int)(t_a0_72));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t_v0_71, t_a0_72);
            var t_v0_73 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t_v0_73);
            var t_v0_74 = c.V0;
            var t_v1_75 = c.V1;
            c.V0 = (uint)((int)(t_v0_74) + (int)(t_v1_75));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t_v0_74, t_v1_75);
            c.V0 = ram.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
            c.V1 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ram.WriteU32(c.GP + 5332, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5332, c.V1);
            // ReadU8 zero-extends and tracking marks V0 invalid; only bit 2 (value 4) of the byte
            // at offset 1095 is tested.
            c.V0 = ram.ReadU8(c.V0 + 1095);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var t_v0_79 = c.V0;
            c.V0 = (uint)((int)(c.V0) & 4);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, t_v0_79);
            // With the bit clear the counts stay 10 in GP+5340 and 12 in GP+5344; with it set they
            // become 11 and 13.
            if (c.V0 == 0U)
            {
                c.V0 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.GP + 5344, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5344, c.V0);
                c.V0 = 11;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.GP + 5340, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5340, c.V0);
            }
            c.A0 = ram.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
            c.RA = 2148388188;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Camera_GetMode__Fi receives the view's word at offset 4, and its result in V0 picks
            // GP+5332: non-zero keeps 128, zero replaces it.
            Camera_GetMode__Fi(c, m);
            if (c.V0 != 0U)
            {
                c.V1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // 4294966784 is -512 as a signed 32-bit value.
                c.V0 = 4294966784;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU32(c.GP + 5332, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5332, c.V0);
            }
            c.A1 = ram.ReadU32(c.GP + 5340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 5340, c.A1);
            c.A0 = ram.ReadU32(c.GP + 5344);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 5344, c.A0);
            var t_v1_168 = c.V1;
            var t_a1_169 = c.A1;
            // The shift uses only the low five bits of the count. With the defaults 10 and 12,
            // GP+5328 = 1 << 10 = 1024 and GP+5336 = 1 << 12 = 4096, then GP+5344 = 12 - 6 = 6 and
            // GP+5340 = 10 - 5 = 5. With the flag set the results are 2048, 8192, 7 and 6.
            c.V0 = t_v1_168 << ((int)(t_a1_169) & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, (int)(t_a1_169) & 31, c.V0, t_v1_168);
            var t_v1_170 = c.V1;
            var t_a0_171 = c.A0;
            c.V1 = t_v1_170 << ((int)(t_a0_171) & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)(t_a0_171) & 31, c.V1, t_v1_170);
            var t_a0_172 = c.A0;
            c.A0 = c.A0 - 6;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6, c.A0, t_a0_172);
            var t_a1_175 = c.A1;
            c.A1 = c.A1 - 5;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -5, c.A1, t_a1_175);
            // Both powers of two come from the unreduced counts read above, before the reduced
            // counts overwrite GP+5344 and GP+5340, so this order must be kept.
            ram.WriteU32(c.GP + 5328, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5328, c.V0);
            ram.WriteU32(c.GP + 5336, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5336, c.V1);
            ram.WriteU32(c.GP + 5344, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 5344, c.A0);
            ram.WriteU32(c.GP + 5340, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.GP + 5340, c.A1);
        }
        // Both the empty path and the full path reach this point; S0 is restored here so the
        // caller's value survives.
        c.RA = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var t_sp_54 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t_sp_54);
        return;
    }
}
