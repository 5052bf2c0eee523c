/*
 * Updates one of three adjacent global counters for a pair of car objects passed in A0 and A1,
 * using a CpuContext for registers and PSMemory for memory.
 * AI_OpponentBlockPlayer__FP8Car_tObjT0_Orig saves its callee-saved registers and gates on
 * AI_IsMellowZone and a comparison of two globals. It then scales a spline distance and consults
 * AIScript_DoReAction. Range and window tests, plus a comparison of both cars' word at offset
 * 1732, decide whether AccumulateWord adds a negative or a positive step to the counters. Each
 * register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 * AI_CheckForBarriers__FP8Car_tObj dispatches through hook slot 49 and otherwise calls its _Orig
 * routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
/// <summary>
/// Takes the first car in A0 and the second in A1, copied into S1 and S2 so they survive the calls
/// made here. It uses a 40-byte stack frame with S0, S1, S2, S3 and RA saved at offsets 16 to 32,
/// and restores them on every path. It returns nothing in particular, and its effect is the counter
/// update.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void AI_OpponentBlockPlayer__FP8Car_tObjT0_Orig(CpuContext c, IMemory m)
{
    PSMemory b = (PSMemory)(m);

    // The pre-adjust SP is kept only so the Pgxp report can describe the subtraction as an add of
    // -40 from the old value.
    uint s = c.SP;
    c.SP = (uint)(c.SP - 40u);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, s); }

    // S1 must be saved before it is overwritten with the first car. It is restored from the same
    // slot in the epilogue.
    b.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
    c.S1 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }

    b.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
    // S2 has to take A1 before the next step overwrites A1 with the AI_IsMellowZone argument, or
    // the second car would be lost.
    c.S2 = c.A1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }

    // This becomes the second argument to AI_IsMellowZone, while A0 still holds the first car.
    c.A1 = 26214400u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }

    b.WriteU32(c.SP + 32u, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
    b.WriteU32(c.SP + 28u, c.S3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
    b.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
    // RA is set to the return address ahead of the call. The RA value on entry is already on the
    // stack and is reloaded in the epilogue.
    c.RA = 0x800588F0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    AI_IsMellowZone__FP8Car_tObji(c, m);
    // A nonzero result from AI_IsMellowZone skips all further work and goes straight to the
    // epilogue.
    if (c.V0 != 0u)
    {
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    }
    else
    {
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // Two global words are read at different offsets below the same base. Work continues only
        // when the first is less than the second as signed values.
        c.V0 = b.ReadU32(c.V0 - 9840u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9840u, c.V0); }
        c.V1 = b.ReadU32(c.V1 - 9928u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9928u, c.V1); }
        uint t_0 = c.V0; uint t_1 = c.V1;
        c.V0 = (int)(t_0)<(int)(t_1)?1u:0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, t_0, t_1); }
        if (c.V0 == 0u)
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        }
        else
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // S3 holds the sign-extended halfword at offset 8 of the second car. It sits in a
            // preserved register, so it survives both calls and later serves as a table index.
            c.S3 = (uint)(short)(b.ReadU16(c.S2 + 8u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(19, c.S2 + 8u, c.S3); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }

            c.RA = 0x80058920u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Called with A0 set to the first car and A1 to the second. The distance comes back in
            // V0.
            AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
            c.V1 = b.ReadU32(c.S1 + 1364u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 1364u, c.V1); }
            uint t_2 = c.V0; uint t_3 = c.V1;
            // This is a signed 64-bit product, but only LO is moved into S0, so S0 holds the low
            // 32 bits. For example, a distance of 100 times a factor of 3 at offset 1364 gives
            // 300.
            c.LO = (uint)((long)(int)t_2 * (long)(int)t_3);
            c.HI = (uint)(((long)(int)t_2 * (long)(int)t_3) >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, t_2, t_3, true); }

            uint t_4 = c.S1;
            // The arguments for AIScript_DoReAction are the address of offset 1268 inside the
            // first car and the constant 1024 in A1.
            c.A0 = (c.S1+1268u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 1268, c.A0, t_4); }

            c.S0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(16, c.S0, c.LO); }
            c.A1 = 1024u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }

            c.RA = 0x8005893Cu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }

            // When checkRange stays true, the lower-bound test further down runs against V0 =
            // -393216. When it is false, the middle window below has already handled the pair.
            bool checkRange = true;
            // A result of -1 skips the middle window and goes to the lower-bound test.
            if (c.V0 == c.V1)
            {
                c.V0 = 4294574080u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 4294574080u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // A negative scaled distance also goes to the lower-bound test instead of the
                // middle window.
                if ((int)(c.S0) < 0)
                {
                    c.V0 = 3211264u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = 4294574080u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    // The window's upper bound is 3211264 | 65535 = 3276799. A larger S0 falls
                    // through to the lower-bound test.
                    c.V0 = 3211264u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint t_5 = c.V0;
                    c.V0 = (c.V0|65535u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, t_5); }

                    uint t_6 = c.V0; uint t_7 = c.S0;
                    c.V0 = (int)(t_6)<(int)(t_7)?1u:0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 16, c.V0, t_6, t_7); }
                    if (c.V0 != 0u)
                    {
                        c.V0 = 4294574080u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                    else
                    {
                        // Only 0 <= S0 <= 3276799 reaches here. The pair is then resolved by
                        // comparing both cars' word at offset 1732, and the chosen counter gets
                        // -262144 added.
                        checkRange = false;
                        c.V0 = 4294574080u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.A1 = b.ReadU32(c.S2 + 1732u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 1732u, c.A1); }
                        c.A0 = b.ReadU32(c.S1 + 1732u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 1732u, c.A0); }
                        uint t_8 = c.A1; uint t_9 = c.A0;
                        c.V0 = (int)(t_8)<(int)(t_9)?1u:0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 4, c.V0, t_8, t_9); }
                        // The comparison is signed. If the second car's value is less than the
                        // first's, the word at base-9920 is used; if greater, base-9920+8; if
                        // equal, base-9920+4. For example, second = 2 and first = 5 selects
                        // base-9920.
                        if (c.V0 == 0u)
                        {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            if (c.A1 != c.A0)
                            {
                                uint t_10 = c.V0;
                                c.V0 = (c.V0-9920u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9920, c.V0, t_10); }
                                c.V1 = b.ReadU32(c.V0 + 8u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 8u, c.V1); }
                                c.A0 = 4294705152u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                // V1 was loaded from this same address just above, and
                                // AccumulateWord relies on that to add to the current value.
                                AccumulateWord(c, b, c.V0 + 8u);
                            }
                            else
                            {
                                uint t_11 = c.V0;
                                c.V0 = (c.V0-9920u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9920, c.V0, t_11); }
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                uint t_12 = c.V0;
                                c.V0 = (c.V0-9920u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9920, c.V0, t_12); }
                                c.V1 = b.ReadU32(c.V0 + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 4u, c.V1); }
                                c.A0 = 4294705152u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                // The equal case targets the middle word, base-9920+4.
                                AccumulateWord(c, b, c.V0 + 4u);
                            }
                        }
                        else
                        {
                            // The second car's value is smaller, so the first word at base-9920 is
                            // chosen.
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V1 = b.ReadU32(c.V0 - 9920u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 9920u, c.V1); }
                            c.A0 = 4294705152u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            AccumulateWord(c, b, c.V0 - 9920u);
                        }
                    }
                }
            }

            // A scaled distance below -393216 ends the routine without any update.
            if (checkRange)
            {
                uint t_13 = c.S0; uint t_14 = c.V0;
                c.V0 = (int)(t_13)<(int)(t_14)?1u:0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, t_13, t_14); }
                if (c.V0 == 0u)
                {
                    // Offset 1264 of the first car holds a pointer to two signed bounds.
                    // Processing continues only when bound[1] <= S0 < bound[0]. With bounds 5000
                    // and 1000, S0 = 3000 goes on, while S0 = 500 stops.
                    c.V1 = b.ReadU32(c.S1 + 1264u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 1264u, c.V1); }
                    c.V0 = b.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                    uint t_15 = c.S0; uint t_16 = c.V0;
                    c.V0 = (int)(t_15)<(int)(t_16)?1u:0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, t_15, t_16); }
                    if (c.V0 != 0u)
                    {
                        c.V0 = b.ReadU32(c.V1 + 4u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
                        uint t_17 = c.S0; uint t_18 = c.V0;
                        c.V0 = (int)(t_17)<(int)(t_18)?1u:0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 2, c.V0, t_17, t_18); }
                        if (c.V0 != 0u)
                        {
                            uint t_19 = c.S3;
                            c.V0 = (c.S3<<5);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 5, c.V0, t_19); }
                        }
                        else
                        {
                            // S3 * 32 is the byte offset of a 32-byte entry in a table whose
                            // address is read from a global word.
                            uint t_20 = c.S3;
                            c.V0 = (c.S3<<5);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 5, c.V0, t_20); }

                            c.V1 = 2148794368u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            c.V1 = b.ReadU32(c.V1 - 9548u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9548u, c.V1); }
                            c.A1 = b.ReadU32(c.S2 + 1732u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 1732u, c.A1); }
                            uint t_21 = c.V0; uint t_22 = c.V1;
                            c.V0 = (t_21)+(t_22);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t_21, t_22); }

                            // In the byte at entry offset 29, the high nibble h and the low nibble
                            // l bound the second car's offset-1732 value A1, which must satisfy 7
                            // - h <= A1 <= l + 6. For example, 0x32 gives h = 3 and l = 2,
                            // allowing 4 to 8.
                            c.A0 = b.ReadU8(c.V0 + 29u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                            c.V0 = 7u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            uint t_23 = c.A0;
                            c.V1 = (c.A0>>4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 4, 4, c.V1, t_23); }

                            uint t_24 = c.V0; uint t_25 = c.V1;
                            c.V0 = (t_24)-(t_25);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t_24, t_25); }

                            uint t_26 = c.A1; uint t_27 = c.V0;
                            c.V0 = (int)(t_26)<(int)(t_27)?1u:0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, t_26, t_27); }
                            // A1 below the lower nibble bound ends the routine with no update.
                            if (c.V0 != 0u)
                            {
                                uint t_28 = c.A0;
                                c.V0 = (c.A0&15u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 15, c.V0, t_28); }
                            }
                            else
                            {
                                uint t_29 = c.A0;
                                c.V0 = (c.A0&15u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 15, c.V0, t_29); }

                                uint t_30 = c.V0;
                                c.V0 = (c.V0+6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 6, c.V0, t_30); }

                                uint t_31 = c.V0; uint t_32 = c.A1;
                                c.V0 = (int)(t_31)<(int)(t_32)?1u:0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, t_31, t_32); }
                                // Only an A1 at or under l + 6 continues to the speed-style
                                // product test below.
                                if (c.V0 == 0u)
                                {
                                    // This multiplies the second car's words at offsets 1380 and
                                    // 1364, keeping the low 32 bits. The signed result must exceed
                                    // 1310720 for the counters to change.
                                    c.V1 = b.ReadU32(c.S2 + 1380u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 1380u, c.V1); }
                                    c.V0 = b.ReadU32(c.S2 + 1364u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 1364u, c.V0); }
                                    uint t_33 = c.V1; uint t_34 = c.V0;
                                    c.LO = (uint)((long)(int)t_33 * (long)(int)t_34);
                                    c.HI = (uint)(((long)(int)t_33 * (long)(int)t_34) >> 32);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, t_33, t_34, true); }

                                    c.V0 = 1310720u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.A2 = c.LO;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
                                    uint t_35 = c.V0; uint t_36 = c.A2;
                                    c.V0 = (int)(t_35)<(int)(t_36)?1u:0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, t_35, t_36); }
                                    if (c.V0 != 0u)
                                    {
                                        // This uses the same three-way choice on the offset-1732
                                        // words as the window case, but adds +262144 instead of
                                        // -262144.
                                        c.A0 = b.ReadU32(c.S1 + 1732u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 1732u, c.A0); }
                                        uint t_37 = c.A1; uint t_38 = c.A0;
                                        c.V0 = (int)(t_37)<(int)(t_38)?1u:0u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 4, c.V0, t_37, t_38); }
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = 2148597760u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                            if (c.A1 != c.A0)
                                            {
                                                uint t_39 = c.V0;
                                                c.V0 = (c.V0-9920u);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9920, c.V0, t_39); }
                                                c.V1 = b.ReadU32(c.V0 + 8u);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 8u, c.V1); }
                                                c.A0 = 262144u;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                                AccumulateWord(c, b, c.V0 + 8u);
                                            }
                                            else
                                            {
                                                uint t_40 = c.V0;
                                                c.V0 = (c.V0-9920u);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9920, c.V0, t_40); }
                                                c.V0 = 2148597760u;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                                uint t_41 = c.V0;
                                                c.V0 = (c.V0-9920u);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9920, c.V0, t_41); }
                                                c.V1 = b.ReadU32(c.V0 + 4u);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 4u, c.V1); }
                                                c.A0 = 262144u;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                                AccumulateWord(c, b, c.V0 + 4u);
                                            }
                                        }
                                        else
                                        {
                                            c.V0 = 2148597760u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                            c.V1 = b.ReadU32(c.V0 - 9920u);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 9920u, c.V1); }
                                            c.A0 = 262144u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                            AccumulateWord(c, b, c.V0 - 9920u);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    // Every path meets here, and the saved registers come back from the same frame offsets they
    // were stored at.
    c.RA = b.ReadU32(c.SP + 32u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
    c.S3 = b.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
    c.S2 = b.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
    c.S1 = b.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
    c.S0 = b.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
    // Releasing the 40-byte frame returns SP to its value on entry.
    uint t_42 = c.SP;
    c.SP = (c.SP+40u);
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, t_42); }

    return;
}

/// <summary>
/// Adds A0 to V1 and stores the sum at the given address, leaving the sum in V1. The caller must
/// already have loaded V1 from that address, otherwise an unrelated value would be written. The sum
/// wraps modulo 2^32.
/// </summary>
private static void AccumulateWord(CpuContext c, PSMemory b, uint address)
{
    uint t_0 = c.V1; uint t_1 = c.A0;
    c.V1 = (t_0)+(t_1);
    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, t_0, t_1); }

    b.WriteU32(address, c.V1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, address, c.V1); }
}

/// <summary>
/// Entry point for the barrier check. A handler installed in hook slot 49 replaces the default
/// routine entirely.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[RecompOne.Runtime.Modding.HookSlot(49)]
public static void AI_CheckForBarriers__FP8Car_tObj(CpuContext c, IMemory m)
{
    // When slot 49 holds a delegate, it runs with the same context and memory, and
    // AI_CheckForBarriers__FP8Car_tObj_Orig is not called.
    var __h = __HookSlots[49];
    if (__h != null) { __h(c, m); return; }
    AI_CheckForBarriers__FP8Car_tObj_Orig(c, m);
}
    }
}
