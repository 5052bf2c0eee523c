/*
 * Reads the record whose address arrives in A0 and the object its first word points to. From their
 * fields and several globals it derives a code in S0 from 0 to 4, starting from the value already
 * stored at record+120. It stores that code back at record+120 only when some entry of a global
 * pointer table passes a flag test and a byte test; otherwise memory is left unchanged. Once S0 is
 * nonzero, it is never replaced by 1, 2 or 3, though 4 can override 3. The hook-slot method runs a
 * delegate registered in slot 92 and otherwise falls back to its default routine.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForCrimes__16AIHigh_BasicPerp_Orig(CpuContext c, IMemory m) {
            // All reads and writes go through PSMemory; the cast throws InvalidCastException if m
            // is a different IMemory type.
            PSMemory mm = (PSMemory)m;
            // Reserves 32 bytes of stack; S0, S1, S2 and RA are saved at SP+16, +20, +24 and +28
            // and are restored from those slots on every path out.
            uint __sp = c.SP;
            c.SP = c.SP - 32U;
            // Each Pgxp.CpuTracking call repeats the step just done to PgxpCpu, passing register
            // indices (29 is SP here) and the values, only while tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __sp);
            mm.WriteU32(c.SP + 20U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            // S1 keeps the record address for the whole routine, because A0 is reused for call
            // arguments and globals.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mm.WriteU32(c.SP + 28U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28U, c.RA);
            mm.WriteU32(c.SP + 24U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
            mm.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            c.V0 = mm.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            // S0 starts as the code already stored at record+120, and S2 keeps a copy for the gate
            // at the S2/S0 test below.
            c.S0 = mm.ReadU32(c.S1 + 120U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 120U, c.S0);
            // A signed 16-bit field at object+8 is sign-extended and passed in A0 to
            // AISpeeds_GetLegalSpeed__Fi.
            c.A0 = (uint)(short)mm.ReadU16(c.V0 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 8U, c.A0);
            c.S2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
            // RA gets a fixed value before the call; the caller's RA was saved at SP+28, so the
            // restore at the end brings it back.
            c.RA = 2147859740U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Whatever the call leaves in V0 is copied into A1 in both branches below and later
            // compared by magnitude with object+1380.
            AISpeeds_GetLegalSpeed__Fi(c, m);
            c.V1 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The signed difference between the global at 2148663296-3224 and record+104 must be
            // at least 640, or the routine returns with nothing written. For example, a global of
            // 1000 and a field of 500 give 500, which returns early.
            c.A0 = mm.ReadU32(c.V1 - 3224U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 3224U, c.A0);
            c.V1 = mm.ReadU32(c.S1 + 104U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 104U, c.V1);
            uint __4 = c.A0;
            uint __5 = c.V1;
            c.V1 = __4 - __5;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 3, c.V1, __4, __5);
            uint __6 = c.V1;
            c.V1 = ((int)(c.V1) < (int)640) ? 1U : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, 640, c.V1, __6);
            uint __1, __2;
            if (c.V1 != 0) {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            } else {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.V1 = mm.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                // The object's word at +912 must be below 2 (signed) to go on.
                c.V0 = mm.ReadU32(c.V1 + 912U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 912U, c.V0);
                __6 = c.V0;
                c.V0 = ((int)(c.V0) < (int)2) ? 1U : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, __6);
                if (c.V0 != 0) {
                    // A0 still holds the global read above; that global minus object+440 must be
                    // below 15 to go on.
                    c.V0 = mm.ReadU32(c.V1 + 440U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 440U, c.V0);
                    __4 = c.A0;
                    __5 = c.V0;
                    c.V0 = __4 - __5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, __4, __5);
                    __6 = c.V0;
                    c.V0 = ((int)(c.V0) < (int)15) ? 1U : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 15, c.V0, __6);
                    if (c.V0 != 0) {
                        // A zero pointer at object+432 skips the flag test, so S0 keeps its value.
                        c.V0 = mm.ReadU32(c.V1 + 432U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 432U, c.V0);
                        if (c.V0 != 0) {
                            c.V0 = mm.ReadU32(c.V0 + 608U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608U, c.V0);
                            __6 = c.V0;
                            c.V0 = c.V0 & 32U;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, __6);
                            // Bit 32 of the word at +608 of the pointed-to object chooses whether
                            // field 436 is tested.
                            if (c.V0 == 0) {
                                c.V0 = 1310720U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 1310720U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V1 = mm.ReadU32(c.V1 + 436U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 436U, c.V1);
                                __4 = c.V0;
                                __5 = c.V1;
                                // Field 436 above 1310720 (signed) forces S0 to 4 even if S0 is
                                // already nonzero; otherwise S0 becomes 3 only if it is still 0.
                                c.V0 = ((int)(__4) < (int)__5) ? 1U : 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __4, __5);
                                if (c.V0 != 0) {
                                    c.S0 = 4U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                } else if (c.S0 == 0) {
                                    c.S0 = 3U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                }
                            }
                        }
                    }
                    c.V0 = 4U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The routine goes on only if the code stored on entry was zero or S0 is now
                    // 4; otherwise it returns with record+120 untouched.
                    if (c.S2 == 0 || c.S0 == c.V0) {
                        c.V0 = mm.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        c.V1 = mm.ReadU32(c.V0 + 1380U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 1380U, c.V1);
                        c.V0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                        // Both values are made absolute before the signed compare. 0 - 0x80000000
                        // wraps to itself, so int.MinValue stays negative. For example, A1 = -300
                        // and a field of 500 give 300 < 500, which sets S0 to 1 if it was 0.
                        if ((int)(c.A1) < 0) {
                            __4 = 0U;
                            __5 = c.V0;
                            c.V0 = __4 - __5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __4, __5);
                        }
                        if ((int)(c.V1) < 0) {
                            __4 = 0U;
                            __5 = c.V1;
                            c.V1 = __4 - __5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, __4, __5);
                        }
                        __2 = c.V0;
                        __1 = c.V1;
                        c.V0 = ((int)(__2) < (int)__1) ? 1U : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __2, __1);
                        if (c.V0 != 0 && c.S0 == 0) {
                            c.S0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                        c.V0 = 2148794368U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The global at 2148794368-10016 chooses between two ways of setting
                        // checkLimit.
                        c.V0 = mm.ReadU32(c.V0 - 10016U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10016U, c.V0);
                        bool checkLimit;
                        if (c.V0 == 0) {
                            c.V0 = 2148597760U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = mm.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                            c.V0 = 2148794368U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = mm.ReadU32(c.V0 - 10012U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10012U, c.V0);
                            c.V1 = mm.ReadU32(c.A0 + 1380U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1380U, c.V1);
                            __4 = c.V1;
                            __5 = c.V0;
                            // Only the sign of the low 32 bits of this signed 64-bit product is
                            // used. For example, a field of -5 times a global of 3 gives -15, so
                            // checkLimit is true when object+1732 is 7 or more. A product that
                            // overflows 32 bits can have a low word whose sign differs from the
                            // true product.
                            long __lo4 = (long)(int)__4 * (long)(int)__5;
                            c.LO = (uint)__lo4; c.HI = (uint)(__lo4 >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __4, __5, true);
                            c.A3 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                            c.V0 = mm.ReadU32(c.A0 + 1732U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1732U, c.V0);
                            __2 = c.V0;
                            c.V0 = ((int)(c.V0) < (int)7) ? 1U : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 7, c.V0, __2);
                            if ((int)(c.A3) >= 0) {
                                checkLimit = c.V0 != 0;
                            } else {
                                checkLimit = c.V0 == 0;
                            }
                            // V0 is set to the base that the read after the checkLimit block uses.
                            // In the checkLimit path it is replaced by 262144 and set back to the
                            // base after the compare.
                            c.V0 = 2148663296U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            if (checkLimit) {
                                if ((int)(c.V1) < 0) {
                                    __2 = 0U;
                                    __1 = c.V1;
                                    c.V1 = __2 - __1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, __2, __1);
                                }
                                c.V0 = 262144U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                        } else {
                            c.V0 = 2148597760U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = mm.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                            c.V0 = mm.ReadU32(c.V0 + 17620U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620U, c.V0);
                            c.V1 = mm.ReadU32(c.V1 + 1380U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 1380U, c.V1);
                            // When the global at 2148597760+17620 is zero, checkLimit is the sign
                            // bit of field 1380, so it is true when that field is negative.
                            // Otherwise it is the sign bit of its negation: true for a positive
                            // field, and also for int.MinValue because the negation wraps.
                            if (c.V0 == 0) {
                                __4 = 0U;
                                __5 = c.V1;
                                c.V0 = __4 - __5;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, __4, __5);
                                __1 = c.V1;
                                c.V0 = c.V1 >> 31;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, __1);
                            } else {
                                __4 = 0U;
                                __5 = c.V1;
                                c.V0 = __4 - __5;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, __4, __5);
                                __2 = c.V0;
                                c.V0 = c.V0 >> 31;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, __2);
                            }
                            checkLimit = c.V0 != 0;
                            if (checkLimit) {
                                c.V0 = mm.ReadU32(c.S1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                c.V1 = mm.ReadU32(c.V0 + 1380U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 1380U, c.V1);
                                if ((int)(c.V1) < 0) {
                                    __2 = 0U;
                                    __1 = c.V1;
                                    c.V1 = __2 - __1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, __2, __1);
                                }
                                c.V0 = 262144U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 2148663296U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                        }
                        if (checkLimit) {
                            __2 = c.V0;
                            __1 = c.V1;
                            // An absolute field 1380 above 262144 sets S0 to 2 only if it is still
                            // 0. Both arms restore the V0 base before the read below.
                            c.V0 = ((int)(__2) < (int)__1) ? 1U : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __2, __1);
                            if (c.V0 == 0) {
                                c.V0 = 2148663296U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 2148663296U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                if (c.S0 == 0) {
                                    c.S0 = 2U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                    c.V0 = 2148663296U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                            }
                        }
                        // This is the same global tested against 640 at the start. Below 512 it
                        // clears S0, so the table search is skipped and nothing is written.
                        c.V0 = mm.ReadU32(c.V0 - 3224U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224U, c.V0);
                        __2 = c.V0;
                        c.V0 = ((int)(c.V0) < (int)512) ? 1U : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 512, c.V0, __2);
                        if (c.V0 != 0) {
                            c.S0 = 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        }
                        c.A1 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        // The table is searched only for a nonzero code; A1 counts entries from 0.
                        if (c.S0 != 0) {
                            c.A2 = 2148794368U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            // The entry count is a global compared signed, so a count of zero or a
                            // negative count runs no iterations.
                            c.A2 = mm.ReadU32(c.A2 - 9496U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9496U, c.A2);
                            c.V0 = 2148597760U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            __2 = c.V0;
                            // A0 walks a table of 4-byte pointers starting at 2148597760+3232, one
                            // entry per iteration.
                            c.A0 = c.V0 + 3232U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 3232, c.A0, __2);
                            while (true) {
                                // Interrupts are polled at the top of every iteration, before the
                                // bound test.
                                Interrupts.Poll(c, m);
                                uint __3 = c.A1;
                                uint __7 = c.A2;
                                c.V0 = ((int)(__3) < (int)__7) ? 1U : 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, __3, __7);
                                if (c.V0 == 0) break;
                                c.V1 = mm.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                c.V0 = mm.ReadU32(c.V1 + 608U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608U, c.V0);
                                __2 = c.V0;
                                // The mask 544 includes the bit 32 tested earlier; any of its bits
                                // set leads to the byte test.
                                c.V0 = c.V0 & 544U;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 544, c.V0, __2);
                                if (c.V0 != 0) {
                                    c.V0 = mm.ReadU8(c.V1 + 145U);
                                    // The byte load has no matching PgxpCpu load call, so register
                                    // 2 is invalidated in the tracker instead.
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    if (c.V0 != 0) {
                                        Interrupts.Poll(c, m);
                                        // The first entry that passes both tests stores S0 at
                                        // record+120 and ends the search. A later run of this
                                        // routine reads that value back at its start.
                                        mm.WriteU32(c.S1 + 120U, c.S0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 120U, c.S0);
                                        break;
                                    }
                                }
                                __2 = c.A0;
                                c.A0 = c.A0 + 4U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, __2);
                                __2 = c.A1;
                                c.A1 = c.A1 + 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, __2);
                            }
                        }
                    }
                }
            }
            // Saved registers are reloaded from the same stack slots before SP is moved back up by
            // 32.
            c.RA = mm.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28U, c.RA);
            c.S2 = mm.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            c.S1 = mm.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            c.S0 = mm.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            uint __8 = c.SP;
            c.SP = c.SP + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(92)]
        public static void CheckIfCaught__16AIHigh_BasicPerp(CpuContext c, IMemory m) {
            // When a delegate is registered in slot 92, it fully replaces the default routine and
            // gets the same context and memory.
            var hook = __HookSlots[92];
            if (hook != null) {
                hook(c, m);
            } else {
                CheckIfCaught__16AIHigh_BasicPerp_Orig(c, m);
            }
        }
    }
}
