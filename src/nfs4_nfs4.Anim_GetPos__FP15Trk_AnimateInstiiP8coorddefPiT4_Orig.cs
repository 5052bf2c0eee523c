/*
 * Computes an interpolated position for an animation instance passed in A0. The time value in A2
 * is divided by a per-instance step to get a keyframe index and a 16.16 fraction. The step is the
 * halfword at offset 10 when it is 1 to 400, otherwise 6. The index is wrapped by the keyframe
 * count minus one, read from offset 8. The first 12 bytes of the two neighbouring 20-byte records
 * starting at offset 12 are copied to the stack and passed to
 * Quatern_VecInterpolate__FP8coorddefT0iT0, with the caller's A3 passed through. If the 2 bit of
 * A1 is set and the index has reached count minus one, V0 returns 0 with no interpolation;
 * otherwise the wrapped time and loop length may be stored through the fifth and sixth arguments,
 * and V0 returns 1. Each register operation is mirrored into PGXP tracking when Pgxp.CpuTracking
 * is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Anim_GetPos__FP15Trk_AnimateInstiiP8coorddefPiT4_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint src, lhs, rhs, num, den;
        long product;

        src = c.SP;
        // Reserves a 72-byte frame; src keeps the old SP so the PGXP mirror can record the source
        // value.
        c.SP -= 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-72), c.SP, src);
        // S0–S4 and RA are saved at SP+48..68 and restored in the epilogue, because S1 (time), S2
        // (instance) and S0 (step) must survive the interpolation call.
        mem.WriteU32(c.SP + 56, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56, c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 52, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52, c.S1);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        mem.WriteU32(c.SP + 68, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
        mem.WriteU32(c.SP + 64, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64, c.S4);
        mem.WriteU32(c.SP + 60, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60, c.S3);
        mem.WriteU32(c.SP + 48, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0);
        // The halfword at offset 10 is the candidate step that divides the time value.
        c.V1 = mem.ReadU16(c.S2 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 10, c.V1);
        // After the 72-byte drop, SP+88 and SP+92 are the caller's SP+16 and SP+20, the fifth and
        // sixth stack arguments; a zero pointer means that output is skipped.
        c.S3 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 88, c.S3);
        c.S4 = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 92, c.S4);
        src = c.V1;
        // Subtracting 1 and comparing unsigned against 400 accepts only 1..400 in one test; 0
        // wraps to 0xFFFFFFFF and fails, so a zero step becomes 6.
        c.V0 = c.V1 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, src);
        src = c.V0;
        c.V0 = c.V0 < 400u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)400, c.V0, src);
        bool inRange = c.V0 != 0;
        src = c.S2;
        // A0 gets the keyframe record base before the branch, so both paths have it.
        c.A0 = c.S2 + 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)12, c.A0, src);
        if (inRange) {
            src = c.V1;
            // Shifting left 16 then arithmetic right 16 sign-extends the low halfword into S0.
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, src);
            src = c.V0;
            c.S0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, src);
        } else {
            // The fallback step of 6 keeps the divisor nonzero when the stored step is out of
            // range.
            c.S0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        src = c.A1;
        // Only the 2 bit of the second argument is kept; it turns on the end-of-animation check
        // below instead of relying solely on wrapping.
        c.A1 = c.A1 & 2;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)2, c.A1, src);

        // Emulates MIPS DIV: LO gets the quotient and HI the remainder, e.g. 15/6 gives LO=2,
        // HI=3. A zero divisor leaves LO/HI unchanged, and 0x80000000 / -1 is special-cased
        // because C# would throw OverflowException.
        num = c.S1;
        den = c.S0;
        if (den != 0) {
            if (num == 0x80000000u && den == uint.MaxValue) {
                c.LO = 0x80000000u;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)num / (int)den);
                c.HI = (uint)((int)num % (int)den);
            }
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(17, 16, c.HI, c.LO, num, den, true);
        // After each divide, Bios.Break fires on a zero divisor, or on a divisor of -1 with a
        // numerator of 0x80000000; At is loaded only to mirror those checks.
        if (c.S0 == 0) Bios.Break(c, m);
        c.At = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
        if (c.S0 != c.At) {
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        } else {
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            if (c.S1 == c.At) Bios.Break(c, m);
        }
        // V1 is the raw keyframe index, the whole number of steps elapsed.
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);

        bool pastEnd = false;
        if (c.A1 != 0) {
            // The count is read sign-extended and compared signed against count-1, e.g. count 5
            // and index 4: 4 < 4 fails, so pastEnd is set.
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 8, c.V0);
            src = c.V0;
            c.V0 -= 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src);
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            pastEnd = c.V0 == 0;
            // Clearing V0 makes the function return 0 when pastEnd skips the rest.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        // Without the 2 bit, pastEnd stays false and the index is wrapped instead.
        if (!pastEnd) {
            // Repeats the time/step divide, this time to take the remainder within the current
            // step.
            num = c.S1;
            den = c.S0;
            if (den != 0) {
                if (num == 0x80000000u && den == uint.MaxValue) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)num / (int)den);
                    c.HI = (uint)((int)num % (int)den);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(17, 16, c.HI, c.LO, num, den, true);
            if (c.S0 == 0) Bios.Break(c, m);
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.S0 != c.At) {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            } else {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.S1 == c.At) Bios.Break(c, m);
            }
            c.A2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 8, c.V0);
            src = c.V0;
            c.V0 -= 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src);

            // The index is wrapped modulo count-1, e.g. count 5 and index 6 give 6%4=2; a count of
            // 1 makes the divisor zero and reaches Bios.Break.
            num = c.V1;
            den = c.V0;
            if (den != 0) {
                if (num == 0x80000000u && den == uint.MaxValue) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)num / (int)den);
                    c.HI = (uint)((int)num % (int)den);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, num, den, true);
            if (c.V0 == 0) Bios.Break(c, m);
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V0 != c.At) {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            } else {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V1 == c.At) Bios.Break(c, m);
            }
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            src = c.A2;
            // The remainder is shifted to 16.16 and divided by the step to give the fraction
            // between keyframes, e.g. remainder 3, step 6: 196608/6 = 32768, one half.
            c.A2 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, src);

            num = c.A2;
            den = c.S0;
            if (den != 0) {
                if (num == 0x80000000u && den == uint.MaxValue) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)num / (int)den);
                    c.HI = (uint)((int)num % (int)den);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(6, 16, c.HI, c.LO, num, den, true);
            if (c.S0 == 0) Bios.Break(c, m);
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.S0 != c.At) {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            } else {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.A2 == c.At) Bios.Break(c, m);
            }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);

            src = c.SP;
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, src);
            src = c.V1;
            // Builds V1*20 as (V1*4+V1)*4 and adds the base, so records are 20 bytes apart; only
            // their first 12 bytes are copied.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            src = c.V1;
            // V1 now names the following record; since the wrapped index is at most count-2, this
            // one is at most count-1.
            c.V1 += 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, src);
            c.T0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
            c.T1 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4, c.T1);
            c.T2 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8, c.T2);
            // The first record's 12 bytes go to SP+16..27, and the next record's go to SP+32..43,
            // where A1 already points.
            mem.WriteU32(c.SP + 16, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16, c.T0);
            mem.WriteU32(c.SP + 20, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20, c.T1);
            mem.WriteU32(c.SP + 24, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 24, c.T2);
            src = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            c.T0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
            c.T1 = mem.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4, c.T1);
            c.T2 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8, c.T2);
            mem.WriteU32(c.SP + 32, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 32, c.T0);
            mem.WriteU32(c.SP + 36, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 36, c.T1);
            mem.WriteU32(c.SP + 40, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 40, c.T2);
            src = c.SP;
            // A0 points to the first copy, A1 to the second and A2 holds the fraction; A3 is still
            // the caller's fourth argument. RA is set to the return address before the call.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
            c.RA = 0x80074BA4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Quatern_VecInterpolate__FP8coorddefT0iT0(c, m);

            // When the fifth argument is nonzero, S1 modulo (count-1)*step is stored through it,
            // e.g. count 5, step 6 gives a length of 24, so a time of 30 stores 6.
            if (c.S3 != 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 8, c.V0);
                src = c.V0;
                c.V0 -= 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src);
                lhs = c.V0;
                rhs = c.S0;
                // Emulates a signed MULT into HI:LO; only LO is used, so bits above 32 are
                // dropped.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);

                num = c.S1;
                den = c.V1;
                if (den != 0) {
                    if (num == 0x80000000u && den == uint.MaxValue) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)num / (int)den);
                        c.HI = (uint)((int)num % (int)den);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(17, 3, c.HI, c.LO, num, den, true);
                // A zero loop length, from a count of 1 or a zero step, reaches Bios.Break here.
                if (c.V1 == 0) Bios.Break(c, m);
                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.V1 != c.At) {
                    c.At = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                } else {
                    c.At = 0x80000000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.S1 == c.At) Bios.Break(c, m);
                }
                c.V0 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                mem.WriteU32(c.S3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
            }

            // V0=1 is the success return, set before the S4 check so both outcomes return 1.
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // When the sixth argument is nonzero, the loop length (count-1)*step is stored through
            // it.
            if (c.S4 != 0) {
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 8, c.V0);
                src = c.V0;
                c.V0 -= 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, src);
                lhs = c.V0;
                rhs = c.S0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                mem.WriteU32(c.S4, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S4, c.T0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }

        // The epilogue restores the saved registers and RA from the frame, then releases the frame
        // by restoring SP last.
        c.RA = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
        c.S4 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64, c.S4);
        c.S3 = mem.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60, c.S3);
        c.S2 = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
        c.S1 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
        c.S0 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
        src = c.SP;
        c.SP += 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, src);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(467)]
    public static void __10AnimScripti(CpuContext c, IMemory m) {
        // If a handler is registered in slot 467, it runs in place of __10AnimScripti_Orig and the
        // original is skipped; otherwise the call falls through to the original.
        var hook = __HookSlots[467];
        if (hook != null) {
            hook(c, m);
            return;
        }
        __10AnimScripti_Orig(c, m);
    }

}
}
