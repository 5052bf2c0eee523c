/*
 * Plays or updates the voice for a sound effect id and keeps one 8-byte slot per id below
 * SfxTableHigh: word 0 is the voice handle and word 4 is the variant it was started for.
 * func_80078D88_Orig saves registers and clamps pitch and level to 0..127; when a flag is set it
 * first scales the level by the sixth argument through AttenuateSfxByDistance. It then picks a
 * bank word into S2 and either starts a one-shot voice for id 49 or reuses, refreshes or restarts
 * the id's voice, returning that slot's handle in V0. The helpers share state only through
 * CpuContext registers (S4 id, S3 variant, S0 level, S5 pitch, S7 sixth argument, FP, S2 bank, S1
 * slot), so several need V0 or V1 to hold SfxTableHigh on entry. Each register operation is
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Loaded with Lui as an upper-half base. The 12-byte bank records (at -1172), the id-to-record
    /// byte table (at -2156, 4 bytes per id) and the voice slot table (at -1088, 8 bytes per id)
    /// are all reached by subtracting offsets from it.
    /// </summary>
    private const uint SfxTableHigh = 2148597760u;
    /// <summary>
    /// Base of the word at -6172. When that word is nonzero, the level is scaled by
    /// AttenuateSfxByDistance, and updated voices get SND3dpos instead of the pan path.
    /// </summary>
    private const uint SfxFlagsHigh = 2148794368u;

    /// <summary>
    /// Selects which bank word LoadSfxBank copies into S2. ChooseSfxBank picks it from the id in S4
    /// and the variant in S3.
    /// </summary>
    private enum SfxBank
    {
        /// <summary>
        /// Word at SfxTableHigh-1112, which is record 5 of the 12-byte records starting at -1172.
        /// </summary>
        Primary,
        /// <summary>
        /// Word at SfxTableHigh-1148, record 2 of the records at -1172.
        /// </summary>
        Secondary,
        /// <summary>
        /// Word at SfxTableHigh-1136, record 3 of the records at -1172.
        /// </summary>
        Tertiary,
        /// <summary>
        /// Record chosen per id through the byte table read by LoadIndexedSfxBank.
        /// </summary>
        Indexed,
    }

    /// <summary>
    /// Entry registers: A0 is the id, A1 the variant, A2 the pitch, and A3 a value passed on to
    /// func_80078AF8 and shifted for SNDpitchmult. The stack words at SP+16 and SP+20 are the level
    /// and the value used for distance, 3D position and pan. Returns in V0 the handle stored in the
    /// id's slot, which is uint.MaxValue when the slot is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80078D88_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;

        // Opens a 64-byte frame. The caller's fifth and sixth arguments then sit at SP+80 and
        // SP+84, and SP+16/SP+20 become the outgoing argument slots that PushSfxVoiceArguments
        // fills.
        uint sp = c.SP;
        c.SP = c.SP - 64u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -64, c.SP, sp); }
        // The fifth argument, the requested level, stays in V1 until AttenuateSfxByDistance or the
        // branch below moves it into S0.
        c.V1 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 80u, c.V1); }
        // S0–S7, FP and RA are stored in SP+24..SP+60 and reloaded from the same slots before
        // return, because the helpers overwrite them freely.
        b.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 40u, c.S4); }
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
        b.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3); }
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
        b.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 44u, c.S5); }
        c.S5 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 6, c.S5); }
        b.WriteU32(c.SP + 52u, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 52u, c.S7); }
        // The sixth argument stays in S7 for the whole call. AttenuateSfxByDistance tests it,
        // func_80078AF8 and SND3dpos receive it, and PanSfxVoice turns it into a pan value.
        c.S7 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 84u, c.S7); }
        c.V0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 21, c.V0); }
        b.WriteU32(c.SP + 56u, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 56u, c.FP); }
        c.FP = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 7, c.FP); }
        b.WriteU32(c.SP + 60u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 60u, c.RA); }
        b.WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 48u, c.S6); }
        b.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); }
        b.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
        b.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
        // Lower bound of the pitch clamp: V0 already holds S5 and is replaced by 0 when negative,
        // so -5 becomes 0.
        if ((int)c.S5 < 0)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
        c.S5 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
        uint pitch = c.S5;
        // Upper bound: A0 defaults to 127 and takes S5 only when S5 is below 128, so 200 becomes
        // 127 and S5 ends in 0..127.
        c.V0 = (uint)((int)c.S5 < 128 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 21, 128, c.V0, pitch); }
        c.A0 = 127u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        if (c.V0 != 0u)
        {
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        }
        c.V0 = SfxFlagsHigh;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 - 6172u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6172u, c.V0); }
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 4, c.S5); }
        // A zero flag word takes the level unchanged; otherwise the level is scaled by the sixth
        // argument.
        if (c.V0 == 0u)
        {
            c.S0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
        }
        else
        {
            AttenuateSfxByDistance(c);
        }

        // Clamps the level to 0..127. A value above 127 stays in S0 here and only V1 becomes 127;
        // ChooseSfxBank copies V1 into S0 before any of its returns, so S0 is clamped from then
        // on.
        bool silent = (int)c.S0 < 0;
        uint level = c.S0;
        c.V0 = (uint)((int)c.S0 < 128 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 128, c.V0, level); }
        if (silent)
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            level = c.S0;
            c.V0 = (uint)((int)c.S0 < 128 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 128, c.V0, level); }
        }
        c.V1 = 127u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        if (c.V0 != 0u)
        {
            c.V1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
        }

        // ChooseSfxBank leaves V0 as scratch, and LoadSfxBank addresses from V0, so V0 is reset to
        // SfxTableHigh in between.
        SfxBank bank = ChooseSfxBank(c);
        SetV0ToSfxTable(c);
        LoadSfxBank(c, b, bank);
        // Id 49 skips the slot reuse logic and always starts a fresh voice. Its handle lands in
        // the id-49 slot, at offset 392 = 49 × 8.
        c.V0 = 49u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool oneShot = c.S4 == c.V0;
        // PointS1AtVoiceSlot inside StartOrUpdateSfxVoice builds the slot address from V0, so V0
        // must be SfxTableHigh again here.
        SetV0ToSfxTable(c);
        if (oneShot)
        {
            PlaySfxOneShot(c, m, b);
        }
        else
        {
            StartOrUpdateSfxVoice(c, m, b);
        }

        // The return value is the handle word at SfxTableHigh-1088 + id×8, read after whichever
        // path ran.
        SetV1ToSfxTable(c);
        PointV0AtVoiceSlot(c);
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
        c.RA = b.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 60u, c.RA); }
        c.FP = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 56u, c.FP); }
        c.S7 = b.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 52u, c.S7); }
        c.S6 = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 48u, c.S6); }
        c.S5 = b.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 44u, c.S5); }
        c.S4 = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40u, c.S4); }
        c.S3 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
        c.S2 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
        c.S1 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
        c.S0 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
        // Releases the same 64 bytes reserved on entry.
        uint frame = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 64, c.SP, frame); }
    }

    /// <summary>
    /// Restores V0 as the table base after it has been used as scratch. Most slot and bank helpers
    /// read it.
    /// </summary>
    private static void SetV0ToSfxTable(CpuContext c)
    {
        c.V0 = SfxTableHigh;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    }

    private static void SetV1ToSfxTable(CpuContext c)
    {
        c.V1 = SfxTableHigh;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
    }

    /// <summary>
    /// Signed 32×32 multiply into HI:LO, as MIPS mult does; the callers here use only LO.
    /// </summary>
    private static void MultiplyV1ByV0(CpuContext c)
    {
        uint lhs = c.V1;
        uint rhs = c.V0;
        long product = (long)(int)lhs * (int)rhs;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true); }
    }

    /// <summary>
    /// Computes V1 += (V1 × V0) &gt;&gt; 13 with an arithmetic shift. With V0 = 8192 this doubles
    /// V1; with V0 = 1 it adds only V1 &gt;&gt; 13.
    /// </summary>
    private static void AddScaledV1(CpuContext c)
    {
        MultiplyV1ByV0(c);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
        uint product = c.T0;
        c.V0 = (uint)((int)c.T0 >> 13);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 8, 13, c.V0, product); }
        uint level = c.V1;
        uint step = c.V0;
        c.V1 = level + step;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, level, step); }
    }

    /// <summary>
    /// Scales the level in V1 into S0 by the signed value in S7. Below 16384 or above 49151 the
    /// level is unchanged. From 16384 to 24574 it ramps up by S7-16383, from 24575 to 40960 it is
    /// doubled, and from 40961 to 49151 it ramps down by 49152-S7. Example: S7 = 20000 and level 64
    /// give 3617; 64×3617 = 231488, shifted right 13 is 28, so S0 = 92. The caller clamps results
    /// above 127.
    /// </summary>
    private static void AttenuateSfxByDistance(CpuContext c)
    {
        c.V0 = 49151u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 49151, c.V0, 0u); }
        uint limit = c.V0;
        uint distance = c.S7;
        c.V0 = (uint)((int)limit < (int)distance ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 23, c.V0, limit, distance); }
        // S0 takes the unscaled level first, so both early returns leave it unchanged.
        c.S0 = c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
        if (c.V0 != 0u)
        {
            return;
        }

        distance = c.S7;
        c.V0 = (uint)((int)c.S7 < 16384 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 23, 16384, c.V0, distance); }
        // The signed test makes every negative S7 count as below 16384 and return unscaled.
        bool near = c.V0 != 0u;
        c.V0 = 40960u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 40960, c.V0, 0u); }
        if (near)
        {
            return;
        }

        limit = c.V0;
        distance = c.S7;
        c.V0 = (uint)((int)limit < (int)distance ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 23, c.V0, limit, distance); }
        // At exactly 40960 this test is false, so 40960 falls into the doubling range.
        bool far = c.V0 != 0u;
        c.V0 = 49152u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 49152, c.V0, 0u); }
        if (far)
        {
            limit = c.V0;
            distance = c.S7;
            c.V0 = limit - distance;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 23, c.V0, limit, distance); }
            AddScaledV1(c);
        }
        else
        {
            distance = c.S7;
            c.V0 = (uint)((int)c.S7 < 24575 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 23, 24575, c.V0, distance); }
            // In the range 16384..24574, V0 = S7-16383 runs from 1 to 8191, giving a gain from
            // just above 1 to nearly 2.
            bool middle = c.V0 != 0u;
            distance = c.S7;
            c.V0 = c.S7 - 16383u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, -16383, c.V0, distance); }
            if (middle)
            {
                AddScaledV1(c);
            }
            else
            {
                uint level = c.V1;
                // Doubles levels in the range 24575..40960, so 100 becomes 200 before the caller
                // clamps it.
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, level); }
            }
        }
        c.S0 = c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
    }

    /// <summary>
    /// Tests run in order and the first match wins, so an id in a listed range ignores the variant.
    /// Whatever is returned, S0 becomes the clamped level from V1.
    /// </summary>
    private static SfxBank ChooseSfxBank(CpuContext c)
    {
        uint id = c.S4;
        // Unsigned range test: S4-28 < 4 holds only for ids 28..31, because smaller ids wrap to
        // large values and fail.
        c.V0 = c.S4 - 28u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 20, -28, c.V0, id); }
        uint offset = c.V0;
        c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 4, c.V0, offset); }
        c.S0 = c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
        if (c.V0 != 0u)
        {
            return SfxBank.Primary;
        }

        id = c.S4;
        c.V0 = c.S4 - 50u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 20, -50, c.V0, id); }
        offset = c.V0;
        c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 4, c.V0, offset); }
        if (c.V0 != 0u)
        {
            return SfxBank.Primary;
        }

        // Ids 36 and 54, and ids 55..70 (S4-55 < 16), also use the Primary bank.
        SetV0ToSfxTable(c);
        c.V0 = 36u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool is36 = c.S4 == c.V0;
        c.V0 = 54u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (is36)
        {
            return SfxBank.Primary;
        }
        bool is54 = c.S4 == c.V0;
        id = c.S4;
        c.V0 = c.S4 - 55u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 20, -55, c.V0, id); }
        if (is54)
        {
            return SfxBank.Primary;
        }
        offset = c.V0;
        c.V0 = (uint)(c.V0 < 16u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 16, c.V0, offset); }
        if (c.V0 != 0u)
        {
            return SfxBank.Primary;
        }

        SetV0ToSfxTable(c);
        id = c.S4;
        // Ids 10..17 use the Secondary bank.
        c.V0 = c.S4 - 10u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 20, -10, c.V0, id); }
        offset = c.V0;
        c.V0 = (uint)(c.V0 < 8u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 8, c.V0, offset); }
        if (c.V0 != 0u)
        {
            return SfxBank.Secondary;
        }

        SetV0ToSfxTable(c);
        id = c.S4;
        // Ids 26 and 27 use the Secondary bank.
        c.V0 = c.S4 - 26u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 20, -26, c.V0, id); }
        offset = c.V0;
        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, offset); }
        bool pair = c.V0 != 0u;
        SetV0ToSfxTable(c);
        if (pair)
        {
            return SfxBank.Secondary;
        }

        // Every other id is decided by the signed variant. 125 gives Primary, 126 or more gives
        // Indexed, 8 gives Tertiary, and below 8 (negatives included) gives Indexed. 10 or 11
        // gives Tertiary, and 9 or 12..124 gives Indexed.
        c.V0 = 125u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool is125 = c.S3 == c.V0;
        uint variant = c.S3;
        c.V0 = (uint)((int)c.S3 < 126 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 126, c.V0, variant); }
        if (is125)
        {
            return SfxBank.Primary;
        }
        bool below126 = c.V0 != 0u;
        c.V0 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (!below126)
        {
            return SfxBank.Indexed;
        }

        bool is8 = c.S3 == c.V0;
        variant = c.S3;
        uint eight = c.V0;
        c.V0 = (uint)((int)variant < (int)eight ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 2, c.V0, variant, eight); }
        if (is8)
        {
            return SfxBank.Tertiary;
        }
        if (c.V0 != 0u)
        {
            return SfxBank.Indexed;
        }

        SetV0ToSfxTable(c);
        variant = c.S3;
        c.V0 = (uint)((int)c.S3 < 12 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 12, c.V0, variant); }
        bool below12 = c.V0 != 0u;
        variant = c.S3;
        c.V0 = (uint)((int)c.S3 < 10 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 10, c.V0, variant); }
        // Indexed when S3 is 12 or more or below 10. With 8 already handled, only 10 and 11 reach
        // Tertiary.
        if (!below12 || c.V0 != 0u)
        {
            return SfxBank.Indexed;
        }

        SetV0ToSfxTable(c);
        return SfxBank.Tertiary;
    }

    /// <summary>
    /// Requires V0 = SfxTableHigh on entry and leaves the chosen bank word in S2.
    /// </summary>
    private static void LoadSfxBank(CpuContext c, PSMemory b, SfxBank bank)
    {
        switch (bank)
        {
            case SfxBank.Primary:
                c.S2 = b.ReadU32(c.V0 - 1112u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.V0 - 1112u, c.S2); }
                break;
            case SfxBank.Secondary:
                c.S2 = b.ReadU32(c.V0 - 1148u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.V0 - 1148u, c.S2); }
                break;
            case SfxBank.Tertiary:
                c.S2 = b.ReadU32(c.V0 - 1136u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.V0 - 1136u, c.S2); }
                break;
            default:
                LoadIndexedSfxBank(c, b);
                break;
        }
    }

    /// <summary>
    /// Two-step lookup. The byte at (SfxTableHigh-2156) + id×4 picks a 12-byte record at
    /// SfxTableHigh-1172, and S2 gets that record's first word. Example: byte 3 gives 36, and
    /// -1172+36 = -1136, the Tertiary word; bytes 2 and 5 land on the Secondary and Primary words.
    /// </summary>
    private static void LoadIndexedSfxBank(CpuContext c, PSMemory b)
    {
        uint tableHigh = c.V0;
        c.V0 = c.V0 - 2156u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -2156, c.V0, tableHigh); }
        uint id = c.S4;
        c.V1 = c.S4 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 20, 2, c.V1, id); }
        uint index = c.V1;
        uint table = c.V0;
        c.V1 = index + table;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, index, table); }
        c.A0 = SfxTableHigh;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        // Only one byte of the 4-byte entry is read, and V1's PGXP entry is invalidated instead of
        // tracked.
        c.V1 = b.ReadU8(c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        uint bankHigh = c.A0;
        c.A0 = c.A0 - 1172u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -1172, c.A0, bankHigh); }
        uint entry = c.V1;
        // Builds ×12 from shifts and an add: (e<<1)+e triples it and <<2 quadruples that, so 3
        // becomes 36.
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, entry); }
        uint twice = c.V0;
        uint once = c.V1;
        c.V0 = twice + once;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, twice, once); }
        uint triple = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, triple); }
        uint offset = c.V0;
        uint banks = c.A0;
        c.V0 = offset + banks;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, offset, banks); }
        c.S2 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.V0, c.S2); }
    }

    /// <summary>
    /// Loads func_80078AF8's arguments: A0 bank S2, A1 variant S3, A2 the S7 value, A3 level S0.
    /// The fifth argument, pitch S5, goes at SP+16 and the sixth, FP, at SP+20, in this routine's
    /// frame.
    /// </summary>
    private static void PushSfxVoiceArguments(CpuContext c, PSMemory b)
    {
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
        c.A2 = c.S7;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 23, c.A2); }
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
        b.WriteU32(c.SP + 16u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 16u, c.S5); }
        b.WriteU32(c.SP + 20u, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 20u, c.FP); }
    }

    /// <summary>
    /// Sets V0 = SfxTableHigh-1088 + id×8 and needs V1 = SfxTableHigh on entry. For id 3 the slot
    /// sits 24 bytes into the table.
    /// </summary>
    private static void PointV0AtVoiceSlot(CpuContext c)
    {
        uint tableHigh = c.V1;
        c.V1 = c.V1 - 1088u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -1088, c.V1, tableHigh); }
        uint id = c.S4;
        c.V0 = c.S4 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 3, c.V0, id); }
        uint slot = c.V0;
        uint tableBase = c.V1;
        c.V0 = slot + tableBase;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, slot, tableBase); }
    }

    /// <summary>
    /// Computes the same slot address, but from V0 and into S1, so it needs V0 = SfxTableHigh
    /// instead of V1.
    /// </summary>
    private static void PointS1AtVoiceSlot(CpuContext c)
    {
        uint tableHigh = c.V0;
        c.V0 = c.V0 - 1088u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1088, c.V0, tableHigh); }
        uint id = c.S4;
        c.V1 = c.S4 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 20, 3, c.V1, id); }
        uint slot = c.V1;
        uint tableBase = c.V0;
        c.S1 = slot + tableBase;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, slot, tableBase); }
    }

    /// <summary>
    /// Starts a voice and stores its handle and S3 into the id-49 slot (392 and 396 from the slot
    /// base) without checking the returned handle. Then it decrements the counter at GP+296.
    /// </summary>
    private static void PlaySfxOneShot(CpuContext c, IMemory m, PSMemory b)
    {
        PushSfxVoiceArguments(c, b);
        c.RA = 2147979152u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80078AF8(c, m);
        SetV1ToSfxTable(c);
        c.A0 = b.ReadU32(c.GP + 296u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 296u, c.A0); }
        uint tableHigh = c.V1;
        c.V1 = c.V1 - 1088u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -1088, c.V1, tableHigh); }
        b.WriteU32(c.V1 + 392u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 392u, c.V0); }
        b.WriteU32(c.V1 + 396u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.V1 + 396u, c.S3); }
        uint active = c.A0;
        // Decrements the GP+296 counter by one for each one-shot start.
        c.A0 = c.A0 - 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -1, c.A0, active); }
        b.WriteU32(c.GP + 296u, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 296u, c.A0); }
    }

    /// <summary>
    /// Reuses the voice only when the slot's variant word equals S3 and RefreshSfxVoice still
    /// reports a match after its checks; then only volume, position and pitch are updated. Any
    /// other case restarts the voice. Needs V0 = SfxTableHigh on entry.
    /// </summary>
    private static void StartOrUpdateSfxVoice(CpuContext c, IMemory m, PSMemory b)
    {
        PointS1AtVoiceSlot(c);
        c.V0 = b.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 4u, c.V0); }
        bool sameVariant = c.V0 == c.S3;
        SetV0ToSfxTable(c);
        if (sameVariant)
        {
            // RefreshSfxVoice leaves V1 holding the slot address that UpdateSfxVoice reads. V0 is
            // reset because RestartSfxVoice needs it.
            bool stillPlaying = RefreshSfxVoice(c, m, b);
            SetV0ToSfxTable(c);
            if (stillPlaying)
            {
                UpdateSfxVoice(c, m, b);
                return;
            }
        }
        RestartSfxVoice(c, m, b);
    }

    /// <summary>
    /// Asks SNDover about the handle and empties the slot (both words uint.MaxValue) on a nonzero
    /// answer. For bank words signed below -1 it also calls AudioCmn_GetAsyncSfx__Fiib and empties
    /// the slot when that returns uint.MaxValue. Returns whether the slot's variant word still
    /// equals S3.
    /// </summary>
    private static bool RefreshSfxVoice(CpuContext c, IMemory m, PSMemory b)
    {
        c.A0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
        c.RA = 2147979228u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SNDover(c, m);
        bool finished = c.V0 != 0u;
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (finished)
        {
            b.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
            b.WriteU32(c.S1 + 4u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 4u, c.V0); }
        }
        c.V0 = 4294967293u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        uint bank = c.S2;
        uint marker = c.V0;
        c.V0 = bank ^ marker;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 18, 2, c.V0, bank, marker); }
        uint difference = c.V0;
        // The xor followed by "less than 1 unsigned" yields 1 only when S2 is 0xFFFFFFFD (-3).
        // This flag is A0 for the async call.
        c.A0 = (uint)(c.V0 < 1u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(4, 2, 1, c.A0, difference); }
        bank = c.S2;
        // Signed test: bank words such as -2 or -3 make the async call, while -1 and non-negative
        // words skip it.
        c.V0 = (uint)((int)c.S2 < -1 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, -1, c.V0, bank); }
        bool streamed = c.V0 != 0u;
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
        if (streamed)
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = 2147979276u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AudioCmn_GetAsyncSfx__Fiib(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // On failure the slot is emptied using V1, which holds uint.MaxValue at this point.
            bool failed = c.V1 == c.V0;
            SetV0ToSfxTable(c);
            if (failed)
            {
                b.WriteU32(c.S1, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
                b.WriteU32(c.S1 + 4u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 4u, c.V1); }
                SetV0ToSfxTable(c);
            }
        }
        else
        {
            SetV0ToSfxTable(c);
        }

        // Recomputes the slot into V1 rather than reusing S1, because UpdateSfxVoice reads V1.
        uint tableHigh = c.V0;
        c.V0 = c.V0 - 1088u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1088, c.V0, tableHigh); }
        uint id = c.S4;
        c.V1 = c.S4 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 20, 3, c.V1, id); }
        uint slot = c.V1;
        uint tableBase = c.V0;
        c.V1 = slot + tableBase;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, slot, tableBase); }
        c.V0 = b.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
        return c.V0 == c.S3;
    }

    /// <summary>
    /// Stops any existing voice (handle not uint.MaxValue) and decrements GP+296 by adding S6,
    /// which wraps to -1. It then starts a new voice with func_80078AF8 and stores the handle. The
    /// variant word becomes S3 on success or uint.MaxValue on failure, so a failed start leaves the
    /// slot empty. Needs V0 = SfxTableHigh.
    /// </summary>
    private static void RestartSfxVoice(CpuContext c, IMemory m, PSMemory b)
    {
        PointS1AtVoiceSlot(c);
        c.A0 = b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
        // S6 serves both as the empty-slot marker and as the -1 step for the counter.
        c.S6 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
        if (c.A0 != c.S6)
        {
            c.RA = 2147979368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SNDstop(c, m);
            c.V0 = b.ReadU32(c.GP + 296u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 296u, c.V0); }
            uint active = c.V0;
            uint delta = c.S6;
            c.V0 = active + delta;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, active, delta); }
            b.WriteU32(c.GP + 296u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 296u, c.V0); }
        }
        PushSfxVoiceArguments(c, b);
        c.RA = 2147979412u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80078AF8(c, m);
        b.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
        if (c.V0 != c.S6)
        {
            b.WriteU32(c.S1 + 4u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.S1 + 4u, c.S3); }
        }
        else
        {
            b.WriteU32(c.S1 + 4u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 4u, c.V0); }
        }
    }

    /// <summary>
    /// Expects V1 to hold the slot address. An empty handle only writes uint.MaxValue into the
    /// variant word and returns. Otherwise it sets volume with SNDvol, then calls SND3dpos when the
    /// flag word is set or PanSfxVoice when GP+300 is nonzero, then SNDpitchbend with S5 and
    /// SNDpitchmult.
    /// </summary>
    private static void UpdateSfxVoice(CpuContext c, IMemory m, PSMemory b)
    {
        c.A0 = b.ReadU32(c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1, c.A0); }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool idle = c.A0 == c.V0;
        c.V0 = 125u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (idle)
        {
            b.WriteU32(c.V1 + 4u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 4u, c.A0); }
            return;
        }

        bool variant125 = c.S3 == c.V0;
        c.A1 = SfxTableHigh;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        // For variant 125, volume = (GP+268 word × level) >> 7. A word of 128 with level 100 gives
        // 12800 >> 7 = 100.
        if (variant125)
        {
            c.V0 = b.ReadU32(c.GP + 268u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 268u, c.V0); }
            uint scale = c.V0;
            uint level = c.S0;
            long product = (long)(int)scale * (int)level;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 16, c.HI, c.LO, scale, level, true); }
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
            uint volume = c.T0;
            c.A1 = (uint)((int)c.T0 >> 7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 8, 7, c.A1, volume); }
        }
        else
        {
            // For other variants, ComputeSfxLoudness leaves factor × scaled level in LO, which is
            // shifted right 14. It needs A1 = SfxTableHigh, set just above, and leaves A0 as the
            // handle.
            ComputeSfxLoudness(c, b);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
            uint volume = c.T0;
            c.A1 = (uint)((int)c.T0 >> 14);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 8, 14, c.A1, volume); }
        }
        c.RA = 2147979752u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SNDvol(c, m);

        // Re-reads the same flag word that chose distance scaling on entry, this time to choose
        // between 3D position and pan.
        c.V0 = SfxFlagsHigh;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 - 6172u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6172u, c.V0); }
        bool positional = c.V0 != 0u;
        SetV1ToSfxTable(c);
        if (positional)
        {
            PointV0AtVoiceSlot(c);
            c.A0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = 2147979800u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SND3dpos(c, m);
            SetV0ToSfxTable(c);
        }
        else
        {
            c.V0 = b.ReadU32(c.GP + 300u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 300u, c.V0); }
            bool panned = c.V0 != 0u;
            SetV0ToSfxTable(c);
            if (panned)
            {
                PanSfxVoice(c, m, b);
            }
            SetV0ToSfxTable(c);
        }

        uint tableHigh = c.V0;
        c.V0 = c.V0 - 1088u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1088, c.V0, tableHigh); }
        // S0 is reused as the slot address because the level is no longer needed. The handle is
        // reloaded from it before each pitch call.
        uint id = c.S4;
        c.S0 = c.S4 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 20, 3, c.S0, id); }
        uint slot = c.S0;
        uint tableBase = c.V0;
        c.S0 = slot + tableBase;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, slot, tableBase); }
        c.A0 = b.ReadU32(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
        c.RA = 2147979912u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SNDpitchbend(c, m);
        c.A0 = b.ReadU32(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
        uint multiplier = c.FP;
        // Arithmetic shift right by 4, so 4096 becomes 256 for SNDpitchmult.
        c.A1 = (uint)((int)c.FP >> 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 30, 4, c.A1, multiplier); }
        c.RA = 2147979924u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SNDpitchmult(c, m);
    }

    /// <summary>
    /// Sets V0 = 40 × S0 via ((S0&lt;&lt;2)+S0)&lt;&lt;3; followed by SubtractS0FromV0 it gives 39
    /// × S0.
    /// </summary>
    private static void TimesFortyS0(CpuContext c)
    {
        uint level = c.S0;
        c.V0 = c.S0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, level); }
        uint quadruple = c.V0;
        level = c.S0;
        c.V0 = quadruple + level;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, quadruple, level); }
        uint quintuple = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, quintuple); }
    }

    private static void SubtractS0FromV0(CpuContext c)
    {
        uint scaled = c.V0;
        uint level = c.S0;
        c.V0 = scaled - level;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 16, c.V0, scaled, level); }
    }

    /// <summary>
    /// Leaves a level multiple times a global word in LO, checked in order: bank equals record 2's
    /// word gives 39×level×GP+280; record 5's word gives 130×level×GP+280; variant 99 gives
    /// 39×level×GP+280. Variant 3 with bank equal to record 0's word gives 127×level×GP+268;
    /// variant 0 gives 25×level×GP+272; anything else gives 39×level×GP+268. Needs A1 =
    /// SfxTableHigh.
    /// </summary>
    private static void ComputeSfxLoudness(CpuContext c, PSMemory b)
    {
        uint tableHigh = c.A1;
        c.V0 = c.A1 - 1172u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -1172, c.V0, tableHigh); }
        c.V1 = b.ReadU32(c.V0 + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 24u, c.V1); }
        // Offset 24 from -1172 is record 2, the same word the Secondary bank reads.
        if (c.S2 == c.V1)
        {
            TimesFortyS0(c);
            c.V1 = b.ReadU32(c.GP + 280u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 280u, c.V1); }
            SubtractS0FromV0(c);
            MultiplyV1ByV0(c);
            return;
        }

        c.V0 = b.ReadU32(c.V0 + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 60u, c.V0); }
        // Offset 60 from -1172 is record 5, the same word the Primary bank reads.
        bool alternateBank = c.S2 == c.V0;
        c.V0 = 99u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (alternateBank)
        {
            uint level = c.S0;
            // Computes ((S0<<6)+S0)<<1 = 130 × S0, so level 100 gives 13000.
            c.V0 = c.S0 << 6;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 6, c.V0, level); }
            uint scaled = c.V0;
            level = c.S0;
            c.V0 = scaled + level;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, scaled, level); }
            c.V1 = b.ReadU32(c.GP + 280u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 280u, c.V1); }
            scaled = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, scaled); }
            MultiplyV1ByV0(c);
            return;
        }

        bool variant99 = c.S3 == c.V0;
        c.V0 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (variant99)
        {
            TimesFortyS0(c);
            c.V1 = b.ReadU32(c.GP + 280u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 280u, c.V1); }
            SubtractS0FromV0(c);
            MultiplyV1ByV0(c);
            return;
        }

        if (c.S3 == c.V0)
        {
            // Reads record 0's word. V1 still holds record 2's word from the first test and is
            // compared as well.
            c.V0 = b.ReadU32(c.A1 - 1172u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 - 1172u, c.V0); }
            bool firstBank = c.S2 == c.V0;
            uint level = c.S0;
            // 128 × S0; subtracting S0 below gives 127 × S0, so 100 becomes 12700.
            c.V0 = c.S0 << 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 7, c.V0, level); }
            if (firstBank || c.S2 == c.V1)
            {
                c.V1 = b.ReadU32(c.GP + 268u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 268u, c.V1); }
                SubtractS0FromV0(c);
                MultiplyV1ByV0(c);
                return;
            }
        }

        // Variant 3 with an unmatched bank also falls through to here.
        bool plain = c.S3 == 0u;
        uint lvl = c.S0;
        c.V0 = c.S0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, lvl); }
        if (plain)
        {
            // Computes ((2×S0+S0)<<3)+S0 = 25 × S0, so level 100 gives 2500.
            uint doubled = c.V0;
            lvl = c.S0;
            c.V0 = doubled + lvl;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, doubled, lvl); }
            uint tripled = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, tripled); }
            c.V1 = b.ReadU32(c.GP + 272u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 272u, c.V1); }
            uint scaled = c.V0;
            lvl = c.S0;
            c.V0 = scaled + lvl;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, scaled, lvl); }
        }
        else
        {
            TimesFortyS0(c);
            c.V1 = b.ReadU32(c.GP + 268u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 268u, c.V1); }
            SubtractS0FromV0(c);
        }
        MultiplyV1ByV0(c);
        // Reloads the handle into A0 through the slot; the early returns leave A0 as
        // UpdateSfxVoice loaded it.
        SetV1ToSfxTable(c);
        PointV0AtVoiceSlot(c);
        c.A0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }
    }

    /// <summary>
    /// Maps the S7 value to a pan of 0..127 for values in 0..65535 and calls SNDpan on the id's
    /// voice. For example 0 gives 64, 16384 gives 127, 32768 gives 63, and 49151 or 49152 give 0,
    /// so the mapping is continuous across both branches.
    /// </summary>
    private static void PanSfxVoice(CpuContext c, IMemory m, PSMemory b)
    {
        uint tableHigh = c.V0;
        c.V0 = c.V0 - 1088u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1088, c.V0, tableHigh); }
        uint id = c.S4;
        c.V1 = c.S4 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 20, 3, c.V1, id); }
        uint slot = c.V1;
        uint tableBase = c.V0;
        c.A0 = slot + tableBase;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 2, c.A0, slot, tableBase); }
        uint angle = c.S7;
        // V1 = S7-16384 compared unsigned with 32767 is true when S7 is below 16384 (the
        // subtraction wraps) or above 49151.
        c.V1 = c.S7 - 16384u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 23, -16384, c.V1, angle); }
        c.V0 = 32767u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        uint limit = c.V0;
        uint offset = c.V1;
        c.V0 = (uint)(limit < offset ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, limit, offset); }
        bool behind = c.V0 != 0u;
        c.V0 = 49151u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 49151, c.V0, 0u); }
        if (behind)
        {
            angle = c.S7;
            // Outside the middle range, (S7+16384) is masked to 16 bits: 65535 gives 81919 & 65535
            // = 16383, then pan 63.
            c.V0 = c.S7 + 16384u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 23, 16384, c.V0, angle); }
            uint sum = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, sum); }
        }
        else
        {
            uint mirror = c.V0;
            angle = c.S7;
            // In the middle range 16384..49151, 49151-S7 falls from 32767 to 0.
            c.V0 = mirror - angle;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 23, c.V0, mirror, angle); }
        }
        // A0 becomes the handle read from the slot address computed above.
        c.A0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0, c.A0); }
        uint pan = c.V0;
        // The arithmetic shift by 8 turns 0..32767 into the 0..127 pan handed to SNDpan.
        c.A1 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 2, 8, c.A1, pan); }
        c.RA = 2147979884u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SNDpan(c, m);
    }
}
