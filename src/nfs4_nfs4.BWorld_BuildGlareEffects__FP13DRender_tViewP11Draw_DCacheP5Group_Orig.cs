/*
 * Two routines of emulated code run on a CpuContext register file and PSMemory, with the stack
 * frame, argument and return registers handled by hand. The glare builder walks a counted array of
 * 16-byte records and, for each one, either adds an environment effect, calls Flare_Halo, or calls
 * Flare_Halo2 with a partner record found by a 15-bit key, passing the view in A0 and the cache on
 * the stack. The spike-belt setup goes through hook slot 585 and, when no hook is set, finds the
 * table record whose first three bytes lie nearest to 128 each, storing its index in a GP-relative
 * global. Register and memory steps are mirrored into PGXP tracking when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class nfs4_nfs4
{
    /// <summary>
    /// The caller passes the view in A0, the cache in A1 and the group block in A2; S0–S5 and RA
    /// are spilled to a 72-byte frame and reloaded before return, so callers see them unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void BWorld_BuildGlareEffects__FP13DRender_tViewP11Draw_DCacheP5Group_Orig(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint __t;
        __t = c.SP;
        c.SP -= 72u;
        // Each PgxpCpu call repeats the preceding register or memory step in the PGXP tracker, and
        // only when CpuTracking is on.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -72, c.SP, __t); }
        ps.WriteU32(c.SP + 56u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 56u, c.S4); }
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
        ps.WriteU32(c.SP + 60u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 60u, c.S5); }
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 5, c.S5); }
        ps.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
        c.S1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        ps.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); }
        // S2 points past the leading count word to record 0 and stays fixed as the base for the
        // partner search, while S0 is the cursor that moves 16 bytes per record.
        c.S2 = c.A2 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 6, 4, c.S2, c.A2); }
        ps.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
        c.S0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 18, c.S0); }
        ps.WriteU32(c.SP + 64u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 64u, c.RA); }
        ps.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52u, c.S3); }
        // S3 is the record count compared as a signed int, so a zero or negative count ends the
        // loop at once.
        c.S3 = ps.ReadU32((c.A2));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.A2, c.S3); }
        while (true)
        {
            // Interrupts are polled once per record so that a long table still lets them be
            // serviced.
            Interrupts.Poll(c, m);
            c.V0 = (uint)((int)(c.S1) < (int)(c.S3) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 19, c.V0, c.S1, c.S3); }
            if (c.V0 == 0u)
            {
                c.V0 = 100u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                break;
            }
            c.V0 = 100u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A0 gets the 16-bit field at +14 zero-extended, while A2 and T1 both take the field
            // at +12, A2 sign-extended and T1 raw.
            c.A0 = ps.ReadU16((c.S0 + 14u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0 + 14u, c.A0); }
            c.A2 = (uint)(short)ps.ReadU16((c.S0 + 12u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 12u, c.A2); }
            c.T1 = ps.ReadU16((c.S0 + 12u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, c.S0 + 12u, c.T1); }
            // A record whose +12 field equals 100 goes to TrgSfx_AddEnviroEffect with its index,
            // 257, its address and a stack copy of 12 bytes from a fixed global; the break then
            // leaves the outer loop, so records after it are not visited.
            if (c.A2 == c.V0)
            {
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, c.A0); }
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.T5 = c.V0 + 24624u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(13, 2, 24624, c.T5, c.V0); }
                c.T2 = ps.ReadU32((c.T5));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T5, c.T2); }
                c.T3 = ps.ReadU32((c.T5 + 4u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.T5 + 4u, c.T3); }
                c.T4 = ps.ReadU32((c.T5 + 8u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.T5 + 8u, c.T4); }
                // The three words land at SP+24..35 and A3 points there, so the callee reads the
                // stack copy rather than the global.
                ps.WriteU32(c.SP + 24u, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 24u, c.T2); }
                ps.WriteU32(c.SP + 28u, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 28u, c.T3); }
                ps.WriteU32(c.SP + 32u, c.T4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 32u, c.T4); }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.A1 = 257u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
                c.A3 = c.SP + 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 24, c.A3, c.SP); }
                // RA is given the return address the emulated call would have before the callee
                // runs as a direct C# call.
                c.RA = 2147999992u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                TrgSfx_AddEnviroEffect__FiiP8coorddefT2(c, m);
                break;
            }
            // Because A0 holds only 16 bits, A0<<16 is zero exactly when the +14 field is zero.
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, c.A0); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            if (c.V0 == 0u)
            {
                // The cache pointer goes to the stack slot at SP+16 as the fifth argument; A2
                // still holds the signed +12 field as the third.
                ps.WriteU32(c.SP + 16u, c.S5);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 16u, c.S5); }
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                c.A1 = uint.MaxValue;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A3 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
                c.RA = 2148000144u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Flare_Halo__FP13DRender_tViewiiP8coorddefP15Draw_FlareCache(c, m);
            }
            else
            {
                // The low 15 bits of +14 are the match key, and bit 15 is tested afterwards to
                // decide whether to draw.
                c.A1 = c.A0 & 32767u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 4, 32767, c.A1, c.A0); }
                c.T0 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 7, c.T0); }
                c.V1 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 18, c.V1); }
                bool matched = false;
                // Scans from record 0 for the first record whose masked +14 equals the key. The
                // current record (index S1 < S3) matches itself, so the scan stops at T0 <= S1.
                // Example: record 0 has +14 = 0x0005 and record 1 has 0x8005; at record 1 the key
                // is 5 and T0 stops at 0.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)((int)(c.T0) < (int)(c.S3) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 19, c.V0, c.T0, c.S3); }
                    if (c.V0 == 0u) break;
                    c.V0 = ps.ReadU16((c.V1 + 14u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 14u, c.V0); }
                    __t = c.V0;
                    c.V0 = c.V0 & 32767u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 32767, c.V0, __t); }
                    if (c.A1 == c.V0)
                    {
                        __t = c.V1;
                        c.V1 = c.V1 + 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, __t); }
                        matched = true;
                        break;
                    }
                    __t = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, __t); }
                    __t = c.T0;
                    c.T0 = c.T0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 1, c.T0, __t); }
                }
                if (matched)
                {
                    c.A3 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                }
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, c.A0); }
                // A3 becomes 1 only after a match.
                if (c.A3 != 0u)
                {
                    // The sign of A0<<16 is bit 15 of +14. When it is clear, the record is passed
                    // over with no call; when it is set, Flare_Halo2 draws the record together
                    // with its partner.
                    if ((int)c.V0 >= 0)
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 20, c.A0); }
                        c.A1 = uint.MaxValue;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        // Shifting T1 left and then arithmetic right by 16 sign-extends the raw
                        // +12 field, giving the same value A2 held before.
                        c.A2 = c.T1 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 9, 16, c.A2, c.T1); }
                        __t = c.A2;
                        c.A2 = (uint)((int)c.A2 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 16, c.A2, __t); }
                        c.A3 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
                        // The partner address is S2 + T0*16. With T0 = 0 in the example it is
                        // record 0, placed at SP+16 with the cache at SP+20 as the fifth and sixth
                        // arguments.
                        c.V0 = c.T0 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 4, c.V0, c.T0); }
                        __t = c.V0;
                        c.V0 = c.S2 + c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, c.S2, __t); }
                        ps.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                        ps.WriteU32(c.SP + 20u, c.S5);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 20u, c.S5); }
                        c.RA = 2148000116u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Flare_Halo2__FP13DRender_tViewiiP8coorddefT3P15Draw_FlareCache(c, m);
                    }
                }
            }
            // Moves to the next 16-byte record and index; every record reaches this except one
            // that took the value-100 path.
            __t = c.S0;
            c.S0 = c.S0 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 16, c.S0, __t); }
            __t = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, __t); }
        }
        // Restores from the same slots the prologue wrote, then releases the 72-byte frame.
        c.RA = ps.ReadU32((c.SP + 64u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 64u, c.RA); }
        c.S5 = ps.ReadU32((c.SP + 60u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 60u, c.S5); }
        c.S4 = ps.ReadU32((c.SP + 56u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 56u, c.S4); }
        c.S3 = ps.ReadU32((c.SP + 52u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52u, c.S3); }
        c.S2 = ps.ReadU32((c.SP + 48u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
        c.S1 = ps.ReadU32((c.SP + 44u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
        c.S0 = ps.ReadU32((c.SP + 40u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        __t = c.SP;
        c.SP = c.SP + 72u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 72, c.SP, __t); }
    }

    /// <summary>
    /// Dispatches slot 585: a registered hook replaces the original entirely; otherwise the
    /// original runs with the same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(585)]
    public static void BWorld_InitSpikeBelt__Fv(CpuContext c, IMemory m)
    {
        var s = __HookSlots[585];
        if (s != null) { s(c, m); return; }
        BWorld_InitSpikeBelt__Fv_Orig(c, m);
    }

    /// <summary>
    /// Finds the index of the table record nearest to 128 in each of its first three bytes, by
    /// squared distance, and stores it at GP+616; it makes no calls and uses no stack.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void BWorld_InitSpikeBelt__Fv_Orig(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint __t;
        // A3 starts at 0x7FFF0000 | 0xFFFF, the largest positive int, so the first record's sum
        // (at most 49152) is always smaller. T1 starts at -1, which is what gets stored when the
        // count is zero or negative.
        c.A3 = 2147418112u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
        __t = c.A3;
        c.A3 = c.A3 | 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, 65535, c.A3, __t); }
        c.T1 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.T2 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
        // T2 is the record count and A0 the table pointer, each read from a fixed global.
        c.T2 = ps.ReadU32((c.T2 - 6188u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.T2 - 6188u, c.T2); }
        c.A0 = 2148794368u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = ps.ReadU32((c.A0 - 9460u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 9460u, c.A0); }
        c.T0 = 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        // Three consecutive GP-relative words are cleared before the scan; the scan itself does
        // not read them.
        ps.WriteU32(c.GP + 588u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 588u, 0u); }
        ps.WriteU32(c.GP + 592u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 592u, 0u); }
        ps.WriteU32(c.GP + 596u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 596u, 0u); }
        while (true)
        {
            Interrupts.Poll(c, m);
            // The compare is signed, so the loop runs count times for a positive count.
            c.V0 = (uint)((int)(c.A1) < (int)(c.T2) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 10, c.V0, c.A1, c.T2); }
            if (c.V0 == 0u) break;
            c.V0 = ps.ReadU8((c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            __t = c.V0;
            // Each of the three bytes becomes 128 - byte and is squared via mult/mflo. The values
            // range from -127 to 128, so each square is at most 16384 and the low word holds it
            // exactly.
            c.V0 = c.T0 - c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 8, 2, c.V0, c.T0, __t); }
            c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V0);
            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
            c.V0 = ps.ReadU8((c.A0 + 1u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
            __t = c.V0;
            c.V0 = c.T0 - c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 8, 2, c.V0, c.T0, __t); }
            c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V0);
            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
            c.V0 = ps.ReadU8((c.A0 + 2u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            __t = c.V0;
            c.V0 = c.T0 - c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 8, 2, c.V0, c.T0, __t); }
            c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V0);
            c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
            c.V0 = c.A2 + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 3, c.V0, c.A2, c.V1); }
            c.T4 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(12, c.T4, c.LO); }
            // Worked example: bytes 120, 130 and 128 give 64 + 4 + 0 = 68.
            c.V1 = c.V0 + c.T4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 12, c.V1, c.V0, c.T4); }
            // Strict less-than keeps the earlier index on ties.
            c.V0 = (uint)((int)(c.V1) < (int)(c.A3) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 7, c.V0, c.V1, c.A3); }
            if (c.V0 != 0u)
            {
                c.A3 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 3, c.A3); }
                c.T1 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 5, c.T1); }
            }
            __t = c.A0;
            // Records are 4 bytes apart, and the fourth byte of each is never read.
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, __t); }
            __t = c.A1;
            c.A1 = c.A1 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, __t); }
        }
        // T1 holds the winning index, or -1 if no record was scanned.
        ps.WriteU32((c.GP + 616u), c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.GP + 616u, c.T1); }
    }
}
}
