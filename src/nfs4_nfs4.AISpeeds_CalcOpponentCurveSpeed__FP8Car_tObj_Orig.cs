/*
 * Finds the speed an opponent car should hold for curves ahead, given the car object in A0, by
 * looking ahead at a counter that starts at 200 and drops by 25 each pass. On each pass the
 * counter becomes a wrapped index. Get__25AIDataRecord_TrackCurve_ti turns that index into a curve
 * value, Get__30AIDataRecord_CurveSpeedTable_ti maps the curve value to a speed, and fixedmult may
 * scale that speed. AISpeeds_NeedToSlowDownForCurve__FP8Car_tObjiii decides whether this speed is
 * the answer; if it never does, the speed found at counter 0 is returned in V0. Every register
 * step is mirrored to PgxpCpu while tracking is on, and the file also holds the hook-slot entry
 * for AISpeeds_BTCGetGlueFactor__FP8Car_tObj.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Callee-saved registers S0–S5 and RA are stored in a 48-byte frame at offsets 16–40 and
        /// read back before return, so callers keep their values across the nested calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_CalcOpponentCurveSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m){
            PSMemory b = (PSMemory)m; uint t0, t1, t2, t3, t4, t5, t6, t7, t8, t9;
            t0 = c.SP; c.SP -= 48;            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, t0); }
            b.WriteU32(c.SP + 28, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sw(19, c.SP + 28, c.S3); }
            // The car pointer is kept in S3 because A0 is overwritten before every call in the
            // loop.
            c.S3 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(19, 4, c.S3); }
            b.WriteU32(c.SP + 24, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            // S2 is the look-ahead counter: 200 on the first pass, reduced by 25 on each pass that
            // does not return.
            c.S2 = 200;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Const(18, c.S2); }
            // S5 becomes the fixed global address 2148597760 + 17572; only its word at +72 is
            // read, as the scaling switch further down.
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
            b.WriteU32(c.SP + 40, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sw(31, c.SP + 40, c.RA); }
            b.WriteU32(c.SP + 36, c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sw(21, c.SP + 36, c.S5); }
            b.WriteU32(c.SP + 32, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sw(20, c.SP + 32, c.S4); }
            b.WriteU32(c.SP + 20, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            b.WriteU32(c.SP + 16, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // S4 gets the absolute value of the word at car+1380, negated when negative (for
            // example -300 becomes 300), and is passed unchanged as the third argument of every
            // slow-down check.
            c.V1 = b.ReadU32(c.S3 + 1380);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(3, c.S3 + 1380, c.V1); }
            t0 = c.V0; c.S5 = c.V0 + 17572;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Addi(21, 2, unchecked((short)17572), c.S5, t0); }
            if ((int)c.V1 >= 0) {
                c.S4 = c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(20, 3, c.S4); }

            } else {
                c.S4 = c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(20, 3, c.S4); }
                t0 = 0; t1 = c.S4; c.S4 = t0 - t1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sub(20, 0, 20, c.S4, t0, t1); }
            }
            while (true) {
            // Interrupts are polled once per pass so pending handlers can run while the loop
            // repeats.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            if ((int)c.S2 >= 0) {
                t0 = c.V0; c.V0 = 715784192;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
                t1 = c.V0; c.V0 |= 43691;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Ori(2, 2, 43691, c.V0, t1); }
                // The signed 64-bit product of the counter and 715827883 keeps only its high word
                // as the quotient; for 200 this gives 143165576600, and the high word is 33.
                t2 = c.S2; t3 = c.V0; long mTMP6 = (long) (int)t2 * (long) (int)t3; c.LO = (uint) mTMP6; c.HI = (uint) ((ulong) mTMP6 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Mult(18, 2, c.HI, c.LO, t2, t3, true); }
                t4 = c.S2; c.V0 = (uint)((int)c.S2 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sra(2, 18, 31, c.V0, t4); }
                c.T1 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Mfhi(9, c.T1, c.HI); }
                c.V1 = b.ReadU32(c.S3 + 1364);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(3, c.S3 + 1364, c.V1); }
                // Subtracting the sign word (0 here, since the counter is non-negative) completes
                // the quotient, which stays 33 for a counter of 200.
                t5 = c.T1; t6 = c.V0; c.V0 = t5 - t6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sub(2, 9, 2, c.V0, t5, t6); }
                // The quotient is multiplied by the word at car+1364, and only the low 32 bits are
                // kept as the offset in A1.
                t7 = c.V0; t8 = c.V1; long mTMP7 = (long) (int)t7 * (long) (int)t8; c.LO = (uint) mTMP7; c.HI = (uint) ((ulong) mTMP7 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Mult(2, 3, c.HI, c.LO, t7, t8, true); }
                c.A1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Mflo(5, c.A1, c.LO); }
                // The offset is added to the signed halfword at car+8 and wrapped into the range 0
                // to count-1. The count is the word read from the global at 2148794368 - 9540.
                if ((int)c.A1 >= 0) {
                    c.V0 = (uint)(short)b.ReadU16(c.S3 + 8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lh(2, c.S3 + 8, c.V0); }
                    c.V1 = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lui(3, c.V1); }
                    c.V1 = b.ReadU32(c.V1 - 9540);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(3, c.V1 - 9540, c.V1); }
                    t9 = c.V0; t0 = c.A1; c.A1 = t9 + t0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Add(5, 2, 5, c.A1, t9, t0); }
                    t1 = c.A1; t2 = c.V1; c.V0 = (uint)((int)t1 < (int)t2 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Slt(2, 5, 3, c.V0, t1, t2); }
                    // Only one subtraction is done, so a sum of two counts or more stays out of
                    // range; for a count of 100, a halfword of 90 and an offset of 20, the sum 110
                    // wraps to 10.
                    if (c.V0 == 0) {
                        t3 = c.A1; t4 = c.V1; c.A1 = t3 - t4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sub(5, 5, 3, c.A1, t3, t4); }
                    }
                } else {
                    c.V0 = (uint)(short)b.ReadU16(c.S3 + 8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lh(2, c.S3 + 8, c.V0); }
                    t5 = c.V0; t6 = c.A1; c.A1 = t5 + t6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Add(5, 2, 5, c.A1, t5, t6); }
                    // A negative sum is wrapped once by adding the count: with a count of 100, -5
                    // becomes 95.
                    if ((int)c.A1 < 0) {
                        c.V0 = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 - 9540);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(2, c.V0 - 9540, c.V0); }
                        t7 = c.A1; t8 = c.V0; c.A1 = t7 + t8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Add(5, 5, 2, c.A1, t7, t8); }
                    }
                }
                // The first argument is the word at global 2148794368 - 10092, and the second is
                // the wrapped index still in A1.
                c.A0 = 2148794368;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lui(4, c.A0); }
                c.A0 = b.ReadU32(c.A0 - 10092);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(4, c.A0 - 10092, c.A0); }
                // RA is loaded with a fixed return address before each call, as a MIPS jal would,
                // so callees that save or read RA see the expected value.
                c.RA = 2147936252;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.Get__25AIDataRecord_TrackCurve_ti(c, m);
                c.S0 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(16, 2, c.S0); }
                // The curve value in S0 is paired with the word at car+1716 to look up a speed,
                // which the call returns in V0.
                c.A0 = b.ReadU32(c.S3 + 1716);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(4, c.S3 + 1716, c.A0); }
                c.A1 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(5, 16, c.A1); }
                c.RA = 2147936268;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.Get__30AIDataRecord_CurveSpeedTable_ti(c, m);
                c.V1 = b.ReadU32(c.S5 + 72);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(3, c.S5 + 72, c.V1); }
                // When the word at S5+72 is zero, the table speed is used unscaled.
                if (c.V1 == 0) {
                    c.S1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(17, 2, c.S1); }

                } else {
                    c.S1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(17, 2, c.S1); }
                    c.V0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(2, 16, c.V0); }
                    // Adding 3 to a negative value before the arithmetic shift makes the divide by
                    // 4 round toward zero. For example, -5 becomes -1 and then a byte offset of
                    // -4, while 13 becomes 3 and then a byte offset of 12.
                    if ((int)c.V0 < 0) {
                        t9 = c.V0; c.V0 += 3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Addi(2, 2, 3, c.V0, t9); }
                    }
                    t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sra(2, 2, 2, c.V0, t0); }
                    // GP+100 holds the base address of a word table; the entry at index curve/4 is
                    // the scale factor.
                    c.V1 = b.ReadU32(c.GP + 100);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(3, c.GP + 100, c.V1); }
                    t1 = c.V0; c.V0 <<= 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sll(2, 2, 2, c.V0, t1); }
                    t2 = c.V0; t3 = c.V1; c.V0 = t2 + t3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Add(2, 2, 3, c.V0, t2, t3); }
                    c.A1 = b.ReadU32(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(5, c.V0, c.A1); }
                    c.A0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(4, 17, c.A0); }
                    c.RA = 2147936328;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
                    // fixedmult takes the speed in A0 and the factor in A1, and its result
                    // replaces the speed in S1.
                    nfs4_nfs4.fixedmult(c, m);
                    c.S1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(17, 2, c.S1); }
                }
                // At a non-zero counter, the slow-down check receives the car, the counter shifted
                // left by 16 (200 becomes 13107200), the absolute value from car+1380, and the
                // current speed.
                if (c.S2 != 0) {
                    c.A0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(4, 19, c.A0); }
                    t4 = c.S2; c.A1 = c.S2 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Sll(5, 18, 16, c.A1, t4); }
                    c.A2 = c.S4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(6, 20, c.A2); }
                    c.A3 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(7, 17, c.A3); }
                    c.RA = 2147936356;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
                    nfs4_nfs4.AISpeeds_NeedToSlowDownForCurve__FP8Car_tObjiii(c, m);
                    // A non-zero result makes this pass's speed the return value. The decrement on
                    // this path does not affect the result, because S2 is restored from the frame
                    // afterwards.
                    if (c.V0 != 0) {
                        t6 = c.S2; c.S2 -= 25;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Addi(18, 18, unchecked((short)-25), c.S2, t6); }
                        c.V0 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(2, 17, c.V0); }
                        break;
                    }
                    // With steps of 25, the counter values 200, 175, … 25 give at most 8 checks
                    // before it reaches 0.
                    t5 = c.S2; c.S2 -= 25;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Addi(18, 18, unchecked((short)-25), c.S2, t5); }
                } else {
                    // At counter 0, the speed is returned without a slow-down check.
                    c.A0 = c.S3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(4, 19, c.A0); }
                    c.V0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(2, 17, c.V0); }
                    break;
                }
            } else {
                // A negative counter ends the loop with a result of 0.
                c.V0 = 715784192;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Move(2, 0, c.V0); }
                break;
            }
            }
            // The epilogue reloads every saved register from the frame and releases the 48 bytes,
            // so the caller sees S0–S5 unchanged.
            c.RA = b.ReadU32(c.SP + 40);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(31, c.SP + 40, c.RA); }
            c.S5 = b.ReadU32(c.SP + 36);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(21, c.SP + 36, c.S5); }
            c.S4 = b.ReadU32(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(20, c.SP + 32, c.S4); }
            c.S3 = b.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(19, c.SP + 28, c.S3); }
            c.S2 = b.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = b.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            t8 = c.SP; c.SP += 48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking){ PgxpCpu.Addi(29, 29, 48, c.SP, t8); }
        }

        /// <summary>
        /// When __HookSlots[334] holds a delegate, it runs in place of
        /// AISpeeds_BTCGetGlueFactor__FP8Car_tObj_Orig and the method returns at once. Otherwise
        /// the _Orig body runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(334)]
        public static void AISpeeds_BTCGetGlueFactor__FP8Car_tObj(CpuContext c, IMemory m) { var h = __HookSlots[334]; if (h != null) { h(c, m); return; } AISpeeds_BTCGetGlueFactor__FP8Car_tObj_Orig(c, m); }
    }
}
