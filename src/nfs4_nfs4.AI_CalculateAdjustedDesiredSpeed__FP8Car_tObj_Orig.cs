/*
 * Adjusts a car record's word at offset 1372 against limits taken from a global block and from the
 * car's own fields, working on emulated MIPS registers and memory. The car pointer comes in A0 and
 * is kept in S1. S0 starts as a global block base whose word at +4 points to a second record and
 * whose word at +60 is compared with the car's word at +1732. Spline distance, lateral velocity
 * and field differences, combined through fixedmult, choose the limit. That limit then bounds
 * car[1372] in a direction set by car[1364], followed by fixed clamps.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes the car pointer in A0 and returns nothing in registers; its only lasting effect is the
    /// store to car+1372. It runs in a 40-byte frame that holds S0–S4 and RA, which are restored
    /// before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_CalculateAdjustedDesiredSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m) { PSMemory b = (PSMemory) m;
        // These locals keep a source register's value from before an instruction overwrites it, so
        // the PgxpCpu call can still be given the old operand.
        uint prior, left, right;
        // Reserves the frame before any saves; the epilogue adds the same 40 back, so both amounts
        // must change together.
        c.SP = c.SP - 40;
        if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, c.SP + 40);
        b.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // The car pointer goes into a saved register because the nested calls may clobber A0.
        c.S1 = c.A0;
        if (CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.V0 = 2148597760U;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 becomes 0x80110000 - 9908, the global block base; S0+4 and S0+60 below are fields of
        // that block.
        c.S0 = c.V0 - 9908;
        if (CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)(-9908)), c.S0, c.V0);
        b.WriteU32(c.SP + 36, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        b.WriteU32(c.SP + 32, c.S4);
        if (CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        b.WriteU32(c.SP + 28, c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        b.WriteU32(c.SP + 24, c.S2);
        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // If the block's word at +60 equals the car's word at +1732, the whole speed-comparison
        // step is skipped and the default limit is used.
        c.V1 = b.ReadU32(c.S0 + 60);
        if (CpuTracking) PgxpCpu.Lw(3, c.S0 + 60, c.V1);
        c.V0 = b.ReadU32(c.S1 + 1732);
        if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1732, c.V0);
        // Stays true on every path that falls back to the default limit at base+28; only the
        // comparison branch that picks +24 or +32 clears it.
        bool useDefaultLimit = true;
        if (c.V1 == c.V0) {
            c.V0 = 2148597760U;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2148597760U;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A null second-record pointer also falls back to the default limit.
            c.A1 = b.ReadU32(c.S0 + 4);
            if (CpuTracking) PgxpCpu.Lw(5, c.S0 + 4, c.A1);
            if (c.A1 != 0) {
                // Only zero versus nonzero is tested, so the halfword's zero-extension here does
                // not change the outcome.
                c.V0 = b.ReadU16(c.A1 + 382);
                if (CpuTracking) PgxpCpu.Lh(2, c.A1 + 382, c.V0);
                if (c.V0 != 0) {
                    c.V0 = 2148597760U;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2148597760U;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.RA = 2147855332U;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A0 still holds the car and A1 the second record. The first call only
                    // supplies the sign of the distance.
                    AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                    // Gets an absolute value by calling a second time and negating when the first
                    // result was not positive. A0 and A1 are reloaded before the repeat call
                    // because the callee may have changed them. S4 ends as |distance|.
                    if ((int)c.V0 > 0) {
                        c.A1 = b.ReadU32(c.S0 + 4);
                        if (CpuTracking) PgxpCpu.Lw(5, c.S0 + 4, c.A1);
                        c.A0 = c.S1;
                        if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2147855352U;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                        c.S4 = c.V0;
                        if (CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                    } else {
                        c.A1 = b.ReadU32(c.S0 + 4);
                        if (CpuTracking) PgxpCpu.Lw(5, c.S0 + 4, c.A1);
                        c.A0 = c.S1;
                        if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2147855372U;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                        c.S4 = 0 - c.V0;
                        if (CpuTracking) PgxpCpu.Sub(20, 0, 2, c.S4, 0, c.V0);
                    }
                    c.V0 = 2148597760U;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // V0 - 9904 is base+4, so this reloads the same second-record pointer checked
                    // above.
                    c.V0 = b.ReadU32(c.V0 - 9904);
                    if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 9904, c.V0);
                    c.V1 = b.ReadU32(c.S1 + 1380);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 1380, c.V1);
                    c.V0 = b.ReadU32(c.V0 + 1380);
                    if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 1380, c.V0);
                    // S2 = |car[1380] - other[1380]|. For example, 700 and 1000 give -300, which
                    // is not positive, so the reversed subtraction yields 300.
                    c.S2 = c.V1 - c.V0;
                    if (CpuTracking) PgxpCpu.Sub(18, 3, 2, c.S2, c.V1, c.V0);
                    if ((int)c.S2 <= 0) {
                        c.S2 = c.V0 - c.V1;
                        if (CpuTracking) PgxpCpu.Sub(18, 2, 3, c.S2, c.V0, c.V1);
                    }
                    c.V1 = b.ReadU32(c.S1 + 1368);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 1368, c.V1);
                    c.V0 = b.ReadU32(c.S1 + 1396);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1396, c.V0);
                    // S0 no longer holds the base from here on; it becomes |car[1368] -
                    // car[1396]|. For example, 300 and 500 give 200.
                    c.S0 = c.V1 - c.V0;
                    if (CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, c.V1, c.V0);
                    if ((int)c.S0 <= 0) {
                        c.S0 = c.V0 - c.V1;
                        if (CpuTracking) PgxpCpu.Sub(16, 2, 3, c.S0, c.V0, c.V1);
                    }
                    c.A0 = c.S1;
                    if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 2147855448U;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Uses the same call-twice pattern as the spline distance, leaving S3 =
                    // |lateral velocity|.
                    AIWorld_CalcLateralVelocity__FP8Car_tObj(c, m);
                    if ((int)c.V0 > 0) {
                        c.A0 = c.S1;
                        if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2147855464U;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        AIWorld_CalcLateralVelocity__FP8Car_tObj(c, m);
                        c.S3 = c.V0;
                        if (CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                    } else {
                        c.A0 = c.S1;
                        if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2147855480U;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        AIWorld_CalcLateralVelocity__FP8Car_tObj(c, m);
                        c.S3 = 0 - c.V0;
                        if (CpuTracking) PgxpCpu.Sub(19, 0, 2, c.S3, 0, c.V0);
                    }
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S2;
                    if (CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 2147855496U;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // First product = fixedmult(S0, S2), the product of the two field differences.
                    fixedmult(c, m);
                    c.A0 = c.S4;
                    if (CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.A1 = c.S3;
                    if (CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.S0 = c.V0;
                    if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2147855512U;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Second product = fixedmult(S4, S3), distance times lateral speed. The first
                    // product is parked in S0 so it survives this call.
                    fixedmult(c, m);
                    c.A0 = c.S0;
                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // A1 = 65536 | 13107 = 78643, the scale factor that the first product is
                    // multiplied by before the comparison.
                    c.A1 = 65536U;
                    if (CpuTracking) PgxpCpu.Lui(5, c.A1);
                    prior = c.A1;
                    c.A1 = c.A1 | 13107;
                    if (CpuTracking) PgxpCpu.Ori(5, 5, 13107, c.A1, prior);
                    c.S0 = c.V0;
                    if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2147855532U;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    left = c.V0;
                    // The limit is switched only when the scaled first product is strictly less
                    // than the second product. Otherwise V0 is set back to the high base so the
                    // default read works.
                    c.V0 = (uint)((int) left < (int) c.S0 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, left, c.S0);
                    if (c.V0 == 0) {
                        c.V0 = 2148597760U;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 2148597760U;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 2148597760U;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A0 rebuilds the block base here because S0 was reused for the products.
                        c.A0 = c.V0 - 9908;
                        if (CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(-9908)), c.A0, c.V0);
                        c.V1 = b.ReadU32(c.A0 + 60);
                        if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 60, c.V1);
                        c.V0 = b.ReadU32(c.S1 + 1732);
                        if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1732, c.V0);
                        left = c.V0;
                        // If car[1732] < block[60] as signed values, the limit is block[32];
                        // otherwise it is block[24].
                        c.V0 = (uint)((int) left < (int) c.V1 ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, left, c.V1);
                        if (c.V0 != 0) {
                            c.A0 = b.ReadU32(c.A0 + 32);
                            if (CpuTracking) PgxpCpu.Lw(4, c.A0 + 32, c.A0);
                        } else {
                            c.A0 = b.ReadU32(c.A0 + 24);
                            if (CpuTracking) PgxpCpu.Lw(4, c.A0 + 24, c.A0);
                        }
                        useDefaultLimit = false;
                    }
                }
            }
        }
        // V0 holds 0x80110000 on every path that reaches here with the flag set, so V0 - 9880
        // addresses base+28.
        if (useDefaultLimit) {
            c.A0 = b.ReadU32(c.V0 - 9880);
            if (CpuTracking) PgxpCpu.Lw(4, c.V0 - 9880, c.A0);
        }
        // When car[1364] equals 1, the limit A0 is an upper bound on car[1372]. For any other
        // value it is a lower bound.
        c.V1 = b.ReadU32(c.S1 + 1364);
        if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 1364, c.V1);
        c.V0 = 1;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = b.ReadU32(c.S1 + 1372);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1372, c.V0);
            right = c.V0;
            // Mode 1 lowers car[1372] to A0 when A0 is smaller, which gives min(car[1372], A0).
            c.V0 = (uint)((int) c.A0 < (int) right ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, c.A0, right);
            if (c.V0 == 0) {
                c.V1 = 4294836224U;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 4294836224U;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                b.WriteU32(c.S1 + 1372, c.A0);
                if (CpuTracking) PgxpCpu.Sw(4, c.S1 + 1372, c.A0);
            }
            c.V0 = b.ReadU32(c.S1 + 1372);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1372, c.V0);
            prior = c.V1;
            // V1 = 0xFFFE0000 | 45876 = -85196 as a signed value. Mode 1 then floors the result
            // there; for example, -90000 becomes -85196.
            c.V1 = c.V1 | 45876;
            if (CpuTracking) PgxpCpu.Ori(3, 3, 45876, c.V1, prior);
            left = c.V0;
            c.V0 = (uint)((int) left < (int) c.V1 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, left, c.V1);
        } else {
            c.V0 = b.ReadU32(c.S1 + 1372);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1372, c.V0);
            left = c.V0;
            // The other mode raises car[1372] to A0 when it is below it, which gives
            // max(car[1372], A0).
            c.V0 = (uint)((int) left < (int) c.A0 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, left, c.A0);
            if (c.V0 == 0) {
                c.V1 = 65536U;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 65536U;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                b.WriteU32(c.S1 + 1372, c.A0);
                if (CpuTracking) PgxpCpu.Sw(4, c.S1 + 1372, c.A0);
            }
            c.V0 = b.ReadU32(c.S1 + 1372);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1372, c.V0);
            prior = c.V1;
            // V1 = 65536 | 19660 = 85196. The other mode then caps the result at 85196, mirroring
            // mode 1's floor.
            c.V1 = c.V1 | 19660;
            if (CpuTracking) PgxpCpu.Ori(3, 3, 19660, c.V1, prior);
            right = c.V0;
            c.V0 = (uint)((int) c.V1 < (int) right ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, right);
        }
        // Both branches leave the clamp bound in V1 and the test result in V0, so one store serves
        // both. V0 is reset to the high base for the next block access.
        if (c.V0 == 0) {
            c.V0 = 2148597760U;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2148597760U;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.S1 + 1372, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 1372, c.V1);
        }
        // The base is rebuilt again because S0 was overwritten earlier.
        c.A0 = c.V0 - 9908;
        if (CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(-9908)), c.A0, c.V0);
        c.V1 = b.ReadU32(c.A0 + 60);
        if (CpuTracking) PgxpCpu.Lw(3, c.A0 + 60, c.V1);
        c.V0 = b.ReadU32(c.S1 + 1732);
        if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1732, c.V0);
        // The last clamp runs only when block[60] differs from car[1732] and the second-record
        // pointer is not null.
        if (c.V1 != c.V0) {
            c.V0 = b.ReadU32(c.A0 + 4);
            if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
            if (c.V0 == 0) {
                c.V1 = 589824U;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 589824U;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Takes the second record's word at +1380 and negates it when negative to get its
                // magnitude.
                c.V0 = b.ReadU32(c.V0 + 1380);
                if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 1380, c.V0);
                prior = c.V1;
                // V1 = 589824 | 65535 = 655359. If the magnitude is above this, no further change
                // is made.
                c.V1 = c.V1 | 65535;
                if (CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, prior);
                if ((int)c.V0 < 0) {
                    prior = c.V0;
                    c.V0 = 0 - c.V0;
                    if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, prior);
                }
                left = c.V1;
                c.V1 = (uint)((int) left < (int) c.V0 ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, left, c.V0);
                if (c.V1 != 0) {
                    c.V0 = 1;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = b.ReadU32(c.S1 + 1364);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 1364, c.V1);
                    if (c.V1 != c.V0) {
                        // When car[1364] is not 1: -458752 | 21846 = -436906, and car[1372] is
                        // forced to at most that value. For example, -100000 becomes -436906.
                        c.V0 = 4294508544U;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = b.ReadU32(c.S1 + 1372);
                        if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 1372, c.V1);
                        prior = c.V0;
                        c.V0 = c.V0 | 21846;
                        if (CpuTracking) PgxpCpu.Ori(2, 2, 21846, c.V0, prior);
                        left = c.V0;
                        c.V0 = (uint)((int) left < (int) c.V1 ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, left, c.V1);
                        if (c.V0 != 0) {
                            c.V1 = 4294508544U;
                            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                            prior = c.V1;
                            c.V1 = c.V1 | 21846;
                            if (CpuTracking) PgxpCpu.Ori(3, 3, 21846, c.V1, prior);
                        }
                    } else {
                        c.V0 = 4294508544U;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = b.ReadU32(c.S1 + 1372);
                        if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 1372, c.V1);
                        c.V0 = 393216U;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prior = c.V0;
                        // In mode 1: 393216 | 43690 = 436906, and car[1372] is raised to at least
                        // that value.
                        c.V0 = c.V0 | 43690;
                        if (CpuTracking) PgxpCpu.Ori(2, 2, 43690, c.V0, prior);
                        right = c.V0;
                        c.V0 = (uint)((int) c.V1 < (int) right ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, right);
                        if (c.V0 != 0) {
                            c.V1 = 393216U;
                            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                            prior = c.V1;
                            c.V1 = c.V1 | 43690;
                            if (CpuTracking) PgxpCpu.Ori(3, 3, 43690, c.V1, prior);
                        }
                    }
                    // Both branches store V1. It is either the unchanged car[1372] or the bound,
                    // so this write never moves the value the wrong way.
                    b.WriteU32(c.S1 + 1372, c.V1);
                    if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 1372, c.V1);
                }
            }
        }
        // Restores RA and the saved registers from the frame, since the nested calls overwrote RA
        // and the body reused S0–S4.
        c.RA = b.ReadU32(c.SP + 36);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = b.ReadU32(c.SP + 32);
        if (CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = b.ReadU32(c.SP + 28);
        if (CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = b.ReadU32(c.SP + 24);
        if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // Releases the 40-byte frame that was reserved at entry.
        c.SP = c.SP + 40;
        if (CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, c.SP - 40);
        return;
    }
}
