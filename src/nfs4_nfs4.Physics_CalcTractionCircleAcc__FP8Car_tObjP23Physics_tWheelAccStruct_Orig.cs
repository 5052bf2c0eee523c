/*
 * Updates the structure passed in A1 using the object passed in A0, working on a MIPS-style
 * register context c and memory m. It estimates the length of the vector made of the structure's
 * words at +0x1C and +0x24 and compares that estimate with the word at +0x04. When the estimate is
 * larger, it scales both words by a factor from rdiv, applied through fixedmult. Along the way it
 * rebuilds the word at +0x2C in several passes: copy, smoothing, override, cap and a final 3/4
 * scaling. It also sets the object's word at +0x46C to 0 or 1. Results are stored to memory only,
 * and the callee-saved registers S0–S4 and RA are spilled to a 0x28-byte frame and restored before
 * returning.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Inputs are A0 (object pointer) and A1 (structure pointer); nothing is returned in registers.
    /// A0, A1, V0, V1, At, LO and HI are clobbered, and every Pgxp call, made only when
    /// Pgxp.CpuTracking is set, mirrors the register or memory operation just before it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void
        Physics_CalcTractionCircleAcc__FP8Car_tObjP23Physics_tWheelAccStruct_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        uint temp_v0;
        uint temp_v1;
        uint temp_v1_2;
        uint temp_over_lo;
        // storeV0 selects writing 1 instead of 0 to the object's +0x46C word. quickScale marks the
        // path that gets its factor from rdiv directly and skips the division block. clamp marks
        // that +0x2C must be capped.
        bool storeV0 = false;
        bool quickScale = false;
        bool clamp = false;

        // The frame layout (S0 at +0x10 up to RA at +0x24) must match the reloads at the end,
        // which use the same offsets before SP is raised by 0x28 again.
        c.SP = c.SP - 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-0x28, c.SP, c.SP + 0x28);
        mem.WriteU32(c.SP + 0X1C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 0X10, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the structure pointer for the whole function because A1 is reused as a scratch
        // and argument register.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        mem.WriteU32(c.SP + 0X24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        mem.WriteU32(c.SP + 0X20, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 0X18, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 0X14, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.V0 = mem.ReadU32(c.S0 + 0X1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 0X24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 36, c.V1);
        // Absolute values go into A1 and V1. Negating 0x80000000 leaves it unchanged and still
        // negative, so the signed comparisons below treat it as the smallest value.
        if ((int)c.V0 >= 0) {
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        } else {
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            temp_v0 = c.A1;
            c.A1 = 0 - c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, 0, temp_v0);
        }
        if ((int)c.V1 < 0) {
            temp_v1 = c.V1;
            c.V1 = 0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, temp_v1);
        }
        // S4 = larger + (smaller >> 2), a cheap length estimate; e.g. |+0x1C| = 1000 and |+0x24| =
        // 400 give 1000 + 100 = 1100, against a true length of about 1077.
        temp_v1_2 = c.V1;
        c.V0 = (int)temp_v1_2 < (int)c.A1 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, temp_v1_2, c.A1);
        if (c.V0 == 0) {
            // S3 keeps the object pointer because A0 is reloaded with the structure's +0x04 word
            // just below.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            temp_over_lo = c.A1;
            c.V0 = (uint)((int)c.A1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 2, c.V0, temp_over_lo);
            temp_over_lo = c.V1;
            c.S4 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(20, 3, 2, c.S4, temp_over_lo, c.V0);
        } else {
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            temp_over_lo = c.V1;
            c.V0 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, temp_over_lo);
            temp_over_lo = c.A1;
            c.S4 = c.A1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(20, 5, 2, c.S4, temp_over_lo, c.V0);
        }
        c.V0 = mem.ReadU32(c.S0 + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40, c.V0);
        // A0 now holds +0x04 and is left untouched until it is compared with S4, then used as the
        // rdiv argument and the second dividend.
        c.A0 = mem.ReadU32(c.S0 + 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);
        // When +0x28 is nonzero, +0x2C is copied from the object's +0x484 word and the +0x46C
        // update is skipped entirely.
        if (c.V0 != 0) {
            c.V0 = mem.ReadU32(c.S3 + 0x484);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1156, c.V0);
            mem.WriteU32(c.S0 + 44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
        } else {
            // Otherwise +0x2C always comes from the object's +0x488 word. The comparison of +0x04
            // against |+0x24| only decides whether the byte at +0x43F is consulted.
            c.V0 = mem.ReadU32(c.S0 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36, c.V0);
            c.V1 = mem.ReadU32(c.S3 + 0x488);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 1160, c.V1);
            if ((int)c.V0 < 0) {
                temp_v1_2 = c.V0;
                c.V0 = 0 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, temp_v1_2);
            }
            temp_v1_2 = c.A0;
            temp_v0 = c.V0;
            c.V0 = (int)temp_v1_2 < (int)temp_v0 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, temp_v1_2, temp_v0);
            if (c.V0 == 0) {
                mem.WriteU32(c.S0 + 44, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 44, c.V1);
            } else {
                mem.WriteU32(c.S0 + 44, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 44, c.V1);
                // With +0x04 below |+0x24|, a byte above 0x80 forces +0x46C to 1 without looking
                // at its current value.
                c.V0 = mem.ReadU8(c.S3 + 0x43F);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                temp_v1_2 = c.V0;
                c.V0 = c.V0 < 0x81 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 129, c.V0, temp_v1_2);
                if (c.V0 == 0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    storeV0 = true;
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // Without that forcing, +0x46C becomes 1 only if it currently holds 2. Any other
            // current value, including 1, becomes 0.
            if (!storeV0) {
                c.V1 = mem.ReadU32(c.S3 + 0x46C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 1132, c.V1);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    storeV0 = true;
                }
            }
            if (storeV0) {
                mem.WriteU32(c.S3 + 1132, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 1132, c.V0);
            } else {
                mem.WriteU32(c.S3 + 1132, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 1132, 0);
            }
        }
        // The word at GP+0xDC0 chooses between two four-byte tables, at 0x80117874 when it is zero
        // and at 0x80117880 otherwise.
        c.V0 = mem.ReadU32(c.GP + 0xDC0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3520, c.V0);
        if (c.V0 == 0) {
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.S3 + 0x288);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 648, c.V0);
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.V0 + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56, c.V0);
            temp_v1 = c.V1;
            c.V1 += 0x7874;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x7874, c.V1, temp_v1);
        } else {
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU32(c.S3 + 0x288);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56, c.V0);
            temp_v1 = c.V1;
            c.V1 += 0x7880;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x7880, c.V1, temp_v1);
        }
        // The word at +0x38 of the record pointed to by the object's +0x288 is the table index,
        // scaled by 4. The loaded entry stays in A1 as the divisor for the division block; the
        // quick path overwrites it.
        temp_v0 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0);
        temp_v0 = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
        c.A1 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
        temp_v1_2 = c.A0;
        // Scaling happens only when +0x04 is below the estimate S4. Otherwise +0x2C is simply
        // zeroed.
        c.V0 = (int)temp_v1_2 < (int)c.S4 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 20, c.V0, temp_v1_2, c.S4);
        if (c.V0 != 0) {
            c.V0 = mem.ReadU32(c.S3 + 0x288);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 648, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 48, c.V0);
            if (c.V0 == 0) {
                // S1 is the excess of the estimate over +0x04, positive here unless the
                // subtraction overflows.
                c.S1 = c.S4 - c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 20, 4, c.S1, c.S4, c.A0);
            } else {
                c.S1 = c.S4 - c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 20, 4, c.S1, c.S4, c.A0);
                // The quick path needs the record's +0x30 nonzero, +0x28 zero and |object +0x478|
                // below 0x2666. Failing any of these falls through to the division block with A1
                // still holding the table entry.
                c.V0 = mem.ReadU32(c.S0 + 0x28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40, c.V0);
                if (c.V0 == 0) {
                    c.V0 = mem.ReadU32(c.S3 + 0x478);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1144, c.V0);
                    if ((int)c.V0 < 0) {
                        temp_v1_2 = c.V0;
                        c.V0 = 0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, temp_v1_2);
                    }
                    temp_v1_2 = c.V0;
                    c.V0 = (int)temp_v1_2 < 0x2666 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x2666, c.V0, temp_v1_2);
                    if (c.V0 != 0) {
                        // rdiv gets A0 = +0x04 and A1 = S4, and its V0 result becomes the factor
                        // S2. +0x2C is zeroed on this path.
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.RA = 0x800AC494;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        rdiv(c, m);
                        mem.WriteU32(c.S0 + 44, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 44, 0);
                        // When the object's byte at +0x442 is below 3, +0x1C is left unscaled and
                        // only +0x24 is scaled.
                        c.V1 = mem.ReadU8(c.S3 + 0x442);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        temp_v1_2 = c.V1;
                        c.V1 = c.V1 < 3 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, 3, c.V1, temp_v1_2);
                        if (c.V1 != 0) {
                            c.S2 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                        } else {
                            c.S2 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                            c.A0 = mem.ReadU32(c.S0 + 28);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 28, c.A0);
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                            c.RA = 0x800AC4B8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            fixedmult(c, m);
                            mem.WriteU32(c.S0 + 28, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28, c.V0);
                        }
                        // A0/A1 are loaded for the fixedmult call shared with the other path,
                        // which writes the scaled +0x24.
                        c.A0 = mem.ReadU32(c.S0 + 0x24);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 36, c.A0);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        quickScale = true;
                    }
                }
            }
            // Two signed divisions by the table entry: S1 / entry into V0, then +0x04 / entry into
            // A1.
            if (!quickScale) {
                temp_over_lo = c.S1;
                // Division by zero leaves LO and HI unchanged and calls Bios.Break. 0x80000000 /
                // -1 yields LO 0x80000000 and HI 0, then Bios.Break is called through the At
                // check.
                if (c.A1 != 0) {
                    if (temp_over_lo == 0x80000000 && c.A1 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)temp_over_lo / (int)c.A1);
                        c.HI = (uint)((int)temp_over_lo % (int)c.A1);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(17, 5, c.HI, c.LO, temp_over_lo, c.A1, true);
                if (c.A1 == 0) {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.A1 != c.At) {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80000000);
                } else {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80000000);
                    if (c.S1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                temp_over_lo = c.A0;
                if (c.A1 != 0) {
                    if (temp_over_lo == 0x80000000 && c.A1 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)temp_over_lo / (int)c.A1);
                        c.HI = (uint)((int)temp_over_lo % (int)c.A1);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(4, 5, c.HI, c.LO, temp_over_lo, c.A1, true);
                if (c.A1 == 0) {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.A1 != c.At) {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80000000);
                } else {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 0x80000000);
                    if (c.A0 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.A1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                // V1 becomes the smaller quotient; e.g. +0x04 = 800, S4 = 1100, S1 = 300 and entry
                // 100 give min(3, 8) = 3.
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                temp_v1_2 = c.V1;
                c.V0 = (int)temp_v1_2 < (int)c.A1 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, temp_v1_2, c.A1);
                if (c.V0 == 0) {
                    c.V1 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                }
                // rdiv gets +0x04 minus that minimum (797 in the example) and S4, and its result
                // is kept in S2 across the later calls.
                temp_v0 = c.A0;
                temp_v1_2 = c.V1;
                c.A0 = temp_v0 - temp_v1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, temp_v0, temp_v1_2);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.RA = 0x800AC548;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                rdiv(c, m);
                c.V1 = mem.ReadU32(c.S3 + 0x288);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 648, c.V1);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                c.V1 = mem.ReadU32(c.V1 + 0x38);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 56, c.V1);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Record mode 2 smooths +0x2C as (15·old + S1) / 16; other modes use (3·old + S1)
                // / 4. With old 100 and S1 300 these give 1800/16 = 112 and 600/4 = 150.
                if (c.V1 == c.V0) {
                    c.V1 = mem.ReadU32(c.S0 + 0x2C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 44, c.V1);
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
                    temp_v1_2 = c.V0;
                    c.V0 = temp_v1_2 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v1_2, c.V1);
                    temp_v1_2 = c.V0;
                    c.V0 = temp_v1_2 + c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, temp_v1_2, c.S1);
                    // Adding 15 (or 3 below) before the arithmetic shift makes negative sums round
                    // toward zero, like a signed division.
                    if ((int)c.V0 < 0) {
                        temp_over_lo = c.V0;
                        c.V0 = c.V0 + 0xF;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0xF, c.V0, temp_over_lo);
                    }
                    temp_over_lo = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, temp_over_lo);
                } else {
                    c.V1 = mem.ReadU32(c.S0 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 44, c.V1);
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    temp_v1_2 = c.V0;
                    c.V0 = temp_v1_2 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v1_2, c.V1);
                    temp_v1_2 = c.V0;
                    c.V0 = temp_v1_2 + c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, temp_v1_2, c.S1);
                    if ((int)c.V0 < 0) {
                        temp_over_lo = c.V0;
                        c.V0 = c.V0 + 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, temp_over_lo);
                    }
                    temp_over_lo = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, temp_over_lo);
                }
                mem.WriteU32(c.S0 + 44, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                // +0x1C is scaled by S2 first. A0/A1 for the +0x24 call are loaded before the
                // +0x1C result is stored, since fixedmult returns in V0.
                c.A0 = mem.ReadU32(c.S0 + 28);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 28, c.A0);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 0x800AC5BC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = mem.ReadU32(c.S0 + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 36, c.A0);
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                mem.WriteU32(c.S0 + 28, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28, c.V0);
            }
            // Both scaling paths finish here with +0x24 = fixedmult(+0x24, S2).
            c.RA = 0x800AC5D0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            mem.WriteU32(c.S0 + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36, c.V0);
        } else {
            mem.WriteU32(c.S0 + 44, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 44, 0);
        }
        // +0x2C is overridden only when +0x28 is zero, the object's +0x46C word is 1 and the
        // record's +0x30 word is zero.
        c.V0 = mem.ReadU32(c.S0 + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40, c.V0);
        if (c.V0 != 0) {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = mem.ReadU32(c.S3 + 0x46C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 1132, c.V1);
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU32(c.S3 + 0x288);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 648, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 0x30);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 48, c.V0);
                if (c.V0 == 0) {
                    // +0x2C gets S4, then S4 << 2 when the object's byte at +0x442 is below 4.
                    // Otherwise the shifted value is computed but not stored.
                    mem.WriteU32(c.S0 + 0x2C, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0 + 44, c.S4);
                    c.V0 = mem.ReadU8(c.S3 + 0x442);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    temp_v1_2 = c.V0;
                    c.V0 = c.V0 < 4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 4, c.V0, temp_v1_2);
                    if (c.V0 == 0) {
                        c.V0 = c.S4 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, c.S4);
                    } else {
                        c.V0 = c.S4 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, c.S4);
                        mem.WriteU32(c.S0 + 0x2C, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                    }
                }
            }
        }
        // Record mode 1 caps +0x2C at 0x80000 and mode 2 at 0x40000. Any other mode leaves it
        // uncapped.
        c.V0 = mem.ReadU32(c.S3 + 0x288);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 648, c.V0);
        c.V1 = mem.ReadU32(c.V0 + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 56, c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.A0 = 0x40000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            } else {
                c.A0 = 0x40000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                clamp = true;
            }
        } else {
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 0x80000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            clamp = true;
        }
        // Stores min(limit, +0x2C) using a signed comparison, so negative values pass through
        // unchanged.
        if (clamp) {
            c.V1 = mem.ReadU32(c.S0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 44, c.V1);
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            temp_v1_2 = c.V0;
            c.V0 = (int)temp_v1_2 < (int)c.V1 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_v1_2, c.V1);
            if (c.V0 == 0) {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
            mem.WriteU32(c.S0 + 44, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 44, c.A0);
        }
        // When the record's +0x30 word is nonzero, +0x2C is finally scaled by 3/4, rounding toward
        // zero; e.g. -10 gives -30 + 3 = -27, then >> 2 = -7.
        c.V0 = mem.ReadU32(c.S3 + 0x288);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 648, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x30);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 48, c.V0);
        if (c.V0 != 0) {
            c.V1 = mem.ReadU32(c.S0 + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 44, c.V1);
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
            temp_v1_2 = c.V0;
            c.V0 = temp_v1_2 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v1_2, c.V1);
            if ((int)c.V0 < 0) {
                temp_over_lo = c.V0;
                c.V0 = c.V0 + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, temp_over_lo);
            }
            temp_over_lo = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, temp_over_lo);
            mem.WriteU32(c.S0 + 44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
        }
        // Restores the saved registers from the same offsets they were stored to and releases the
        // 0x28-byte frame.
        c.RA = mem.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        temp_v0 = c.SP;
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, temp_v0);
    }
}
