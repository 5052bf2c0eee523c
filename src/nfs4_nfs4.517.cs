/*
 * Updates the force-related words of two records through emulated CPU registers (c) and memory
 * (m). A0 points to a larger record, kept in S2, and A1 to a record of words at offsets 0 to 44,
 * kept in S1. Word 0 of the S1 record is limited against +24 and scaled, then limited against +4.
 * From there, either Physics_CalcWheelLockAcc takes over, or an angle from fixedatan sets +28
 * before Physics_CalcTractionCircleAcc runs and the +28/+36 pair goes through
 * Math_ResolveRotatedVector. The flag word at S1+40 selects whether +44 is copied to S2+1156 or
 * S2+1160. Every register or memory step is mirrored into PgxpCpu when Pgxp.CpuTracking is set, so
 * a change to one must be matched in the other.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_CalculateTireForces__FP8Car_tObjP23Physics_tWheelAccStruct_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        var b = (PSMemory)m;
        uint oldSP = c.SP;
        // Frame layout: SP+16 holds the fifth argument for Math_ResolveRotatedVector, and SP+24 to
        // SP+40 hold the saved S0, S1, S2, S3 and RA. The add of 48 at the end must stay paired
        // with this subtraction.
        c.SP -= 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, oldSP);

        b.WriteU32(c.SP + 32, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
        // The arguments are moved into S2 and S1 because A0 and A1 are reloaded before every call
        // below, while S1 and S2 keep the two record pointers for the whole method.
        c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        b.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        b.WriteU32(c.SP + 40, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        b.WriteU32(c.SP + 36, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
        b.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // V0 gets the +12 word, which decides whether the first rotation runs. S3 caches the +4
        // word from entry and serves later as the second factor of fixedmult when +28 is derived.
        c.V0 = b.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12, c.V0);
        c.S3 = b.ReadU32(c.S1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S1 + 4, c.S3);
        // S0 starts as a flag. It becomes 1 at L0 only when word 0 was limited against +24, is
        // tested after the scaling call, and is reused from L5 on to hold the angle.
        c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        // The +44 word is cleared on both paths. Only the low-bits test after L3 can later set it
        // to 524288.
        if (c.V0 == 0)
        {
            b.WriteU32(c.S1 + 44, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 44, 0);
        }
        else
        {
            b.WriteU32(c.S1 + 44, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 44, 0);
            {
                // The fifth argument at SP+16 is the address S1+24 and A3 is the address S1+16.
                // The current values at +16 and +24 go in A0 and A1, and +12 goes in A2.
                uint tmp = c.S1; c.V0 = c.S1 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 24, c.V0, tmp);
            }
            b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.A0 = b.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
            c.A1 = b.ReadU32(c.S1 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 24, c.A1);
            c.A2 = b.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 12, c.A2);
            {
                uint tmp = c.S1; c.A3 = c.S1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 16, c.A3, tmp);
            }
            // RA is loaded with a fixed constant before each call so the callee sees that
            // return-address value. Control still comes back through the ordinary C# call.
            c.RA = 0x800AC720; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_ResolveRotatedVector__FiiiPiT3(c, m);
        }
        // Word 0 is limited against +24 only when both are nonzero and share a sign. A zero or
        // mixed signs jump to L1 with S0 still 0 and word 0 unchanged.
        c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        if ((int)c.A0 < 0)
        {
            c.V1 = b.ReadU32(c.S1 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 24, c.V1);
            if ((int)c.V1 < 0)
            {
                // When the global word at GP+3484 is below 16385, limiting always happens.
                // Otherwise the byte at S2+1090 decides, and the negative and positive cases test
                // it differently.
                c.V0 = b.ReadU32(c.GP + 3484); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3484, c.V0);
                {
                    uint tmp = c.V0; c.V0 = ((int)c.V0 < 16385) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16385, c.V0, tmp);
                }
                if (c.V0 != 0)
                {
                    {
                        uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
                    }
                }
                else
                {
                    {
                        uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
                    }
                    // Negative case with the global word at 16385 or above: a zero byte at S2+1090
                    // skips limiting and goes to L1.
                    c.V0 = b.ReadU8(c.S2 + 1090); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0)
                    {
                        {
                            uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
                        }
                        goto L1;
                    }
                    {
                        uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
                    }
                }
                // V0 holds whether +24 < word 0. Since both are negative, the larger one, the one
                // nearer zero, is stored. Example: word 0 = -500 and +24 = -300: -300 < -500 is
                // false, so V1 keeps -300 and L0 stores it.
                if (c.V0 == 0)
                {
                    goto L0;
                }
                c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                goto L0;
            }
        }
        // Positive case. It is reached only when word 0 is not negative, or when word 0 is
        // negative but +24 is not.
        if ((int)c.A0 <= 0) goto L1;
        c.V1 = b.ReadU32(c.S1 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 24, c.V1);
        if ((int)c.V1 <= 0) goto L1;
        c.V0 = b.ReadU32(c.GP + 3484); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3484, c.V0);
        {
            uint tmp = c.V0; c.V0 = ((int)c.V0 < 16385) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16385, c.V0, tmp);
        }
        if (c.V0 != 0)
        {
            {
                uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
            }
        }
        else
        {
            {
                uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
            }
            // The sltiu keeps limiting only for a byte of 0 or 1. A byte of 2 or more skips to L1.
            c.V0 = b.ReadU8(c.S2 + 1090); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint tmp = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, tmp);
            }
            if (c.V0 == 0)
            {
                {
                    uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
                }
                goto L1;
            }
            {
                uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
            }
        }
        // Stores min(+24, word 0). Example: word 0 = 500 and +24 = 300: 300 < 500 is true, so V1
        // keeps 300 and L0 writes it.
        if (c.V0 == 0)
        {
            c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        }
        // L0 writes the limited value back to word 0 and sets the S0 flag that allows the +4
        // comparison after scaling.
        L0:
        b.WriteU32(c.S1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
        c.S0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        L1:
        c.V0 = b.ReadU32(c.S2 + 1124); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1124, c.V0);
        c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.A1 = b.ReadU32(c.V0 + 276); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 276, c.A1);
        c.RA = 0x800AC7DC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        if (c.S0 == 0)
        {
            b.WriteU32(c.S1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
        }
        else
        {
            // Only after limiting: when +4 is smaller than the absolute scaled word 0, control
            // jumps to L2. Otherwise it falls through to the S2+1093 test, the same place the
            // unlimited path reaches.
            b.WriteU32(c.S1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
            c.V0 = b.ReadU32(c.S1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
            if ((int)c.V1 < 0)
            {
                // Negating int.MinValue wraps back to itself, so that value stays negative and the
                // signed compare treats it as small.
                uint tmp1 = 0u; uint tmp2 = c.V1; c.V1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, tmp1, tmp2);
            }
            {
                uint tmp1 = c.V0; uint tmp2 = c.V1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp1, tmp2);
            }
            if (c.V0 != 0)
            {
                goto L2;
            }
        }
        // A second route into L2: the byte at S2+1093 is nonzero, +40 is zero, and the absolute
        // value of S2+1056 exceeds 32768. Any other case goes to L5.
        c.V0 = b.ReadU8(c.S2 + 1093); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
        {
            goto L5;
        }
        c.V0 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
        if (c.V0 != 0)
        {
            {
                uint tmp = 0u; c.V0 = 32768u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, tmp);
            }
            goto L5;
        }
        {
            uint tmp = 0u; c.V0 = 32768u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, tmp);
        }
        c.V1 = b.ReadU32(c.S2 + 1056); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1056, c.V1);
        if ((int)c.V1 < 0)
        {
            uint tmp1 = 0u; uint tmp2 = c.V1; c.V1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V0; uint tmp2 = c.V1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp1, tmp2);
        }
        if (c.V0 == 0)
        {
            goto L5;
        }
        L2:
        c.V0 = b.ReadU8(c.S2 + 1093); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0)
        {
            // The word at +72 of the record whose address is at S2+648 is read. When it is
            // nonzero, the remaining checks are skipped and the range limiting runs.
            c.V0 = b.ReadU32(c.S2 + 648); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 648, c.V0);
            c.V0 = b.ReadU32(c.V0 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 1638400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 1638400; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A signed S2+1056 above 1638400 leads to the range limiting, and so does a byte
                // at S2+1088 below 236.
                c.V1 = b.ReadU32(c.S2 + 1056); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1056, c.V1);
                {
                    uint tmp1 = c.V0; uint tmp2 = c.V1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp1, tmp2);
                }
                if (c.V0 == 0)
                {
                    c.V0 = b.ReadU8(c.S2 + 1088); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    {
                        uint tmp = c.V0; c.V0 = (c.V0 < 236u) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 236, c.V0, tmp);
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = 262144; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        // 262144 | 65535 = 327679. When the absolute S2+1056 exceeds that, or the
                        // word at S2+1132 is nonzero, control goes to L4 instead of limiting.
                        c.V0 = 262144; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        {
                            uint tmp = c.V0; c.V0 = c.V0 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, tmp);
                        }
                        if ((int)c.V1 < 0)
                        {
                            uint tmp1 = 0u; uint tmp2 = c.V1; c.V1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, tmp1, tmp2);
                        }
                        {
                            uint tmp1 = c.V0; uint tmp2 = c.V1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp1, tmp2);
                        }
                        if (c.V0 != 0)
                        {
                            goto L4;
                        }
                        c.V0 = b.ReadU32(c.S2 + 1132); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1132, c.V0);
                        if (c.V0 != 0)
                        {
                            goto L4;
                        }
                    }
                }
            }
            // Limits word 0 to the range from -(+4) to +(+4). Example with +4 = 400: 700 becomes
            // 400, -700 becomes -400, and 250 jumps to L3 unwritten.
            c.A0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.V1 = b.ReadU32(c.S1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4, c.V1);
            {
                uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
            }
            if (c.V0 == 0)
            {
                {
                    // V1 now holds the lower bound -(+4), which is the value stored when word 0 is
                    // below it.
                    uint tmp1 = 0u; uint tmp2 = c.V1; c.V1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, tmp1, tmp2);
                }
                {
                    uint tmp1 = c.A0; uint tmp2 = c.V1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, tmp1, tmp2);
                }
                if (c.V0 == 0)
                {
                    goto L3;
                }
            }
            b.WriteU32(c.S1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
            L3:
            c.V0 = b.ReadU32(c.S2 + 648); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 648, c.V0);
            c.V0 = b.ReadU32(c.V0 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 1572864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L5;
            }
            c.V0 = 1572864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU32(c.S2 + 1056); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1056, c.V1);
            {
                // 1572864 | 65535 = 1638399. A signed S2+1056 above that goes to L5 and leaves +44
                // as it is.
                uint tmp = c.V0; c.V0 = c.V0 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, tmp);
            }
            {
                uint tmp1 = c.V0; uint tmp2 = c.V1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp1, tmp2);
            }
            if (c.V0 != 0)
            {
                c.V0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L5;
            }
            // The lui and the -3224 offset form a fixed absolute address. When the low two bits of
            // the word there are zero, +44 gets 524288; otherwise +44 is cleared.
            c.V0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 3224); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
            {
                uint tmp = c.V0; c.V0 = c.V0 & 3; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, tmp);
            }
            if (c.V0 != 0)
            {
                c.V0 = 524288; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 524288; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                b.WriteU32(c.S1 + 44, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 44, c.V0);
                goto L5;
            }
            b.WriteU32(c.S1 + 44, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 44, 0);
            goto L5;
        }
        L4:
        c.V0 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
        if (c.V0 != 0)
        {
            c.V0 = b.ReadU32(c.S2 + 1140); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1140, c.V0);
            {
                uint tmp = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmp);
            }
        }
        else
        {
            c.V0 = b.ReadU32(c.S2 + 1140); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1140, c.V0);
            {
                uint tmp = c.V0; c.V0 = c.V0 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, tmp);
            }
        }
        b.WriteU32(c.S2 + 1140, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1140, c.V0);
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.RA = 0x800AC974; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Physics_CalcWheelLockAcc__FP8Car_tObjP23Physics_tWheelAccStruct(c, m);
        // +40 is read after the call, so any change the callee makes to it selects between L10 and
        // L11.
        c.V0 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
        if (c.V0 != 0)
        {
            goto L10;
        }
        goto L11;
        L5:
        c.A1 = b.ReadU32(c.S1 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 24, c.A1);
        if (c.A1 == 0)
        {
            uint tmp1 = 0u; uint tmp2 = c.A1; c.A1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, tmp1, tmp2);
        }
        else
        {
            {
                uint tmp1 = 0u; uint tmp2 = c.A1; c.A1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, tmp1, tmp2);
            }
            // Adding the sign bit before the arithmetic shift halves toward zero. Example: -7 + 1
            // = -6, and -6 >> 1 = -3, where a plain shift would give -4.
            c.V0 = c.A1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 31, c.V0, c.A1);
            {
                uint tmp1 = c.A1; uint tmp2 = c.V0; c.A1 = tmp1 + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, tmp1, tmp2);
            }
            c.A0 = b.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
            {
                uint tmp = c.A1; c.A1 = (uint)(int)((int)c.A1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, tmp);
            }
            c.RA = 0x800AC9B0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // fixedatan is called with A0 = +16 and A1 = -(+24)/2, and the V0 it leaves is kept in
            // S0.
            fixedatan(c, m);
            c.V1 = b.ReadU32(c.S1 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 24, c.V1);
            if ((int)c.V1 <= 0)
            {
                c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            else
            {
                // When +24 is positive, S0 is reflected: 32768 - S0 if +16 > 0, or -32768 - S0 if
                // +16 < 0. A +16 of zero jumps to L6 with S0 unchanged. When +24 is negative, S0
                // is kept as well.
                c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.V0 = b.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16, c.V0);
                if ((int)c.V0 > 0)
                {
                    {
                        uint tmp = 0u; c.V0 = 32768u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, tmp);
                    }
                }
                else
                {
                    if ((int)c.V0 >= 0)
                    {
                        c.V0 = 4294934528u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L6;
                    }
                    c.V0 = 4294934528u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                {
                    uint tmp1 = c.V0; uint tmp2 = c.S0; c.S0 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 16, c.S0, tmp1, tmp2);
                }
            }
            L6:
            {
                // The shift left by 8 gives S0 its final scale. From here on, the sign of S0 sets
                // the sign of the +28 value.
                uint tmp = c.S0; c.S0 = c.S0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 8, c.S0, tmp);
            }
            goto L7;
        }
        c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        L7:
        c.V0 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
        if (c.V0 == 0)
        {
            c.A0 = 1048576; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            // A0 becomes min(|S0|, 1048576). Example: S0 = -2000000 gives 1048576, and S0 = 5000
            // gives 5000.
            c.A0 = 1048576; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            if ((int)c.S0 >= 0)
            {
                c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
            }
            else
            {
                c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                {
                    uint tmp1 = 0u; uint tmp2 = c.V1; c.V1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, tmp1, tmp2);
                }
            }
            c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            {
                uint tmp1 = c.V0; uint tmp2 = c.V1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp1, tmp2);
            }
            if (c.V0 == 0)
            {
                c.A0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
            // The clamped angle is multiplied by S3 (the +4 word from entry) and then by 5461. The
            // sign of S0 is restored on the product in A1.
            c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.RA = 0x800ACA28; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = 5461u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x800ACA34; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            if ((int)c.S0 >= 0)
            {
                c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            }
            else
            {
                c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                {
                    uint tmp1 = 0u; uint tmp2 = c.A1; c.A1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, tmp1, tmp2);
                }
            }
            c.A0 = 2031616u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The global word at 0x80110000 + 30860 is halved toward zero and added to A1, and
            // that sum is stored at +28.
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint tmp = c.A0; c.A0 = c.A0 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, tmp);
            }
            b.WriteU32(c.S1 + 28, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 28, c.A1);
            c.V0 = b.ReadU32(c.V0 + 30860); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 30860, c.V0);
            c.A2 = b.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 16, c.A2);
            {
                uint tmp = c.V0; c.V1 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, tmp);
            }
            {
                uint tmp1 = c.V0; uint tmp2 = c.V1; c.V0 = tmp1 + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp1, tmp2);
            }
            {
                uint tmp = c.V0; c.V0 = (uint)(int)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, tmp);
            }
            {
                uint tmp1 = c.A1; uint tmp2 = c.V0; c.V0 = tmp1 + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, tmp1, tmp2);
            }
            b.WriteU32(c.S1 + 28, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 28, c.V0);
            c.V0 = b.ReadU32(c.S1 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24, c.V0);
            if ((int)c.A2 >= 0)
            {
                c.V1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
            }
            else
            {
                c.V1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                {
                    uint tmp1 = 0u; uint tmp2 = c.V1; c.V1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, tmp1, tmp2);
                }
            }
            if ((int)c.V0 < 0)
            {
                uint tmp1 = 0u; uint tmp2 = c.V0; c.V0 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp1, tmp2);
            }
            {
                uint tmp1 = c.V1; uint tmp2 = c.V0; c.V1 = tmp1 + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp1, tmp2);
            }
            {
                // 2031616 | 65535 = 2097151. When |+16| + |+24| exceeds that, the sum just stored
                // stays and L8 is skipped. Otherwise +28 is overwritten by a limit on A1 alone.
                uint tmp1 = c.A0; uint tmp2 = c.V1; c.A0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 3, c.A0, tmp1, tmp2);
            }
            if (c.A0 != 0)
            {
                goto L9;
            }
            // For +16 > 0, +28 becomes min(|A1|, +16). Example: A1 = -900 and +16 = 600 give 600,
            // and A1 = 200 gives 200.
            if ((int)c.A2 > 0)
            {
                if ((int)c.A1 >= 0)
                {
                    c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                }
                else
                {
                    c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                    {
                        uint tmp1 = 0u; uint tmp2 = c.V0; c.V0 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp1, tmp2);
                    }
                }
                c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                {
                    uint tmp1 = c.V1; uint tmp2 = c.A2; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, tmp1, tmp2);
                }
                if (c.V0 != 0)
                {
                    goto L8;
                }
                c.V1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                goto L8;
            }
            // For +16 ≤ 0, +28 becomes max(-|A1|, +16). Example: A1 = 900 and +16 = -600 give
            // -600, and +16 = 0 gives 0.
            if ((int)c.A1 >= 0)
            {
                c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            }
            else
            {
                c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                {
                    uint tmp1 = 0u; uint tmp2 = c.V0; c.V0 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp1, tmp2);
                }
            }
            {
                uint tmp1 = 0u; uint tmp2 = c.V0; c.V1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, tmp1, tmp2);
            }
            {
                uint tmp1 = c.V1; uint tmp2 = c.A2; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, tmp1, tmp2);
            }
            if (c.V0 == 0)
            {
                goto L8;
            }
            c.V1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
            goto L8;
        }
        // Path for a zero +40: A0 becomes |S0| held between 32768 and 131072. Example: 10000 gives
        // 32768, 50000 stays 50000, and 200000 gives 131072.
        if ((int)c.S0 >= 0)
        {
            c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
        }
        else
        {
            c.V1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
            {
                uint tmp1 = 0u; uint tmp2 = c.V1; c.V1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, tmp1, tmp2);
            }
        }
        {
            uint tmp = 0u; c.A1 = 32768u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 32768, c.A1, tmp);
        }
        {
            uint tmp1 = c.V1; uint tmp2 = c.A1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, tmp1, tmp2);
        }
        if (c.V0 == 0)
        {
            c.V0 = 131072; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 131072; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        }
        {
            uint tmp1 = c.V0; uint tmp2 = c.V1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp1, tmp2);
        }
        if (c.V0 != 0)
        {
            c.A0 = 131072; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            c.A0 = 131072; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            if ((int)c.S0 >= 0)
            {
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            else
            {
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                {
                    uint tmp1 = 0u; uint tmp2 = c.A0; c.A0 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, tmp1, tmp2);
                }
            }
            {
                uint tmp1 = c.A0; uint tmp2 = c.A1; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, tmp1, tmp2);
            }
            if (c.V0 != 0)
            {
                {
                    uint tmp = 0u; c.A0 = 32768u; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 32768, c.A0, tmp);
                }
            }
        }
        c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.RA = 0x800ACB38; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The product with S3 is halved toward zero and given the sign of S0. Half of the same
        // global word, also halved toward zero, is then added.
        fixedmult(c, m);
        {
            uint tmp = c.V0; c.V1 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, tmp);
        }
        {
            uint tmp1 = c.V1; uint tmp2 = c.V0; c.V1 = tmp1 + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp1, tmp2);
        }
        if ((int)c.S0 >= 0)
        {
            {
                uint tmp = c.V1; c.A1 = (uint)(int)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 1, c.A1, tmp);
            }
        }
        else
        {
            {
                uint tmp = c.V1; c.A1 = (uint)(int)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 1, c.A1, tmp);
            }
            {
                uint tmp1 = 0u; uint tmp2 = c.A1; c.A1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, tmp1, tmp2);
            }
        }
        c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 + 30860); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 30860, c.V0);
        c.A0 = b.ReadU32(c.S1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 16, c.A0);
        {
            uint tmp = c.V0; c.V1 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, tmp);
        }
        {
            uint tmp1 = c.V0; uint tmp2 = c.V1; c.V0 = tmp1 + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp1, tmp2);
        }
        {
            uint tmp = c.V0; c.V0 = (uint)(int)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, tmp);
        }
        // Here the limit includes the global term. For +16 > 0, +28 gets min(|A1|, +16); otherwise
        // max(-|A1|, +16).
        if ((int)c.A0 <= 0)
        {
            {
                uint tmp1 = c.A1; uint tmp2 = c.V0; c.A1 = tmp1 + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, tmp1, tmp2);
            }
        }
        else
        {
            {
                uint tmp1 = c.A1; uint tmp2 = c.V0; c.A1 = tmp1 + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, tmp1, tmp2);
            }
            if ((int)c.A1 >= 0)
            {
                c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            }
            else
            {
                c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                {
                    uint tmp1 = 0u; uint tmp2 = c.V0; c.V0 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp1, tmp2);
                }
            }
            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            {
                uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
            }
            if (c.V0 != 0)
            {
                goto L8;
            }
            c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            goto L8;
        }
        if ((int)c.A1 >= 0)
        {
            c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
        }
        else
        {
            c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            {
                uint tmp1 = 0u; uint tmp2 = c.V0; c.V0 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp1, tmp2);
            }
        }
        {
            uint tmp1 = 0u; uint tmp2 = c.V0; c.V1 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, tmp1, tmp2);
        }
        {
            uint tmp1 = c.V1; uint tmp2 = c.A0; c.V0 = ((int)tmp1 < (int)tmp2) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp1, tmp2);
        }
        if (c.V0 != 0)
        {
            c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        }
        L8:
        b.WriteU32(c.S1 + 28, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 28, c.V1);
        L9:
        c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.V0 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        b.WriteU32(c.S1 + 32, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 32, 0);
        b.WriteU32(c.S1 + 36, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 36, c.V0);
        c.RA = 0x800ACBCC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Physics_CalcTractionCircleAcc__FP8Car_tObjP23Physics_tWheelAccStruct(c, m);
        c.A2 = b.ReadU32(c.S1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 12, c.A2);
        // When +12 is nonzero, Math_ResolveRotatedVector gets -(+12) in A2, the values at +28 and
        // +36, and their addresses in A3 and at SP+16. A zero +12 skips the call.
        if (c.A2 == 0)
        {
            uint tmp1 = 0u; uint tmp2 = c.A2; c.A2 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, tmp1, tmp2);
        }
        else
        {
            {
                uint tmp1 = 0u; uint tmp2 = c.A2; c.A2 = tmp1 - tmp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, tmp1, tmp2);
            }
            {
                uint tmp = c.S1; c.V0 = c.S1 + 36; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 36, c.V0, tmp);
            }
            b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.A0 = b.ReadU32(c.S1 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 28, c.A0);
            c.A1 = b.ReadU32(c.S1 + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 36, c.A1);
            {
                uint tmp = c.S1; c.A3 = c.S1 + 28; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 28, c.A3, tmp);
            }
            c.RA = 0x800ACBF4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_ResolveRotatedVector__FiiiPiT3(c, m);
        }
        // +40 is read again after the calls, so the value it holds now chooses the destination
        // field.
        c.V0 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
        if (c.V0 == 0)
        {
            goto L11;
        }
        L10:
        c.V0 = b.ReadU32(c.S1 + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 44, c.V0);
        b.WriteU32(c.S2 + 1156, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1156, c.V0);
        goto L12;
        L11:
        c.V0 = b.ReadU32(c.S1 + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 44, c.V0);
        b.WriteU32(c.S2 + 1160, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 1160, c.V0);
        L12:
        c.RA = b.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S3 = b.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = b.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = b.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = b.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        {
            uint tmp = c.SP; c.SP = c.SP + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, tmp);
        }
    }
}
