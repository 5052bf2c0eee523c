/*
 * Computes per-wheel values on emulated CPU state, with every register, stack slot and memory word
 * held in the CpuContext and PSMemory passed in. Each public entry lets a hook registered in its
 * slot replace the body, and otherwise calls the matching _Orig routine. For a car pointer in A0
 * and a wheel structure pointer in A1, the first routine scales a structure word by a global
 * chosen by the flag at offset 40. It then divides by a word from one of two global tables indexed
 * through the car, and blends the result with a car field into offset 44, clamped to a limit. That
 * value, alone or through rdiv, scales the words at offsets 16 and 24 into offsets 28 and 36, and
 * each step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
#pragma warning disable CS8981, CA1050, CA1707, CA1810, CA1816, CA1822, CA2207

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        ///  `Physics::CalcWheelLockAcc(class Car_t *, class Physics_tWheelAccStruct *)`
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1124)]
        public static void Physics_CalcWheelLockAcc__FP8Car_tObjP23Physics_tWheelAccStruct(CpuContext c, IMemory m) {
            // A hook in slot 1124 replaces the whole calculation: when one is set, the _Orig body
            // does not run at all, so the hook must produce every output that the body would have
            // written.
            if (__HookSlots[1124] is {} __hookAtEntry) {
                __hookAtEntry(c, m);
                return;
            }
            
            // With no hook, the body runs on the same context and memory, so its register and
            // memory effects are what the caller sees.
            Physics_CalcWheelLockAcc__FP8Car_tObjP23Physics_tWheelAccStruct_Orig(c, m);
        }

        /// <summary>
        ///  `Physics::CalcWheelLockAcc(class Car_t *, class Physics_tWheelAccStruct *)`
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Physics_CalcWheelLockAcc__FP8Car_tObjP23Physics_tWheelAccStruct_Orig(CpuContext c, IMemory m) {
            // The explicit cast needs the memory object to be a PSMemory; any other IMemory
            // implementation makes it throw InvalidCastException before any register changes.
            var b = (PSMemory)m;
            
            // Opens a 24-byte stack frame; S0 and RA are saved in it because S0 is reused below
            // for the structure pointer and RA is overwritten by the rdiv call.
            var __uint_temp_sp0 = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __uint_temp_sp0);
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            b.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // The word at structure offset 40 selects between two symmetric paths: nonzero uses
            // car offset 1156 and global GP+3504, zero uses car offset 1160 and global GP+3508.
            c.V0 = b.ReadU32(c.S0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40, c.V0);
            if (c.V0 != 0) {
                // T0 keeps the car pointer for the rest of the routine, because A0 is reused as a
                // scratch register later on.
                c.T0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
                c.V0 = b.ReadU32(c.T0 + 1156);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 1156, c.V0);
                c.V1 = b.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
                if ((int)c.V1 < 0) {
                    // The chosen car field is stored into offset 44 on both sign paths; it is the
                    // earlier value that the blend further down reads back.
                    b.WriteU32(c.S0 + 44, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                    var __uint_temp_0 = c.V1;
                    // Adding 255 before the arithmetic shift by 8 makes negative values divide by
                    // 256 rounding toward zero: -1 gives (254 >> 8) = 0 rather than -1, and -512
                    // gives -257 >> 8 = -2.
                    c.V1 += 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, __uint_temp_0);
                }
                else {
                    b.WriteU32(c.S0 + 44, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                }
                c.V0 = b.ReadU32(c.GP + 3504);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3504, c.V0);
                var __uint_temp_210 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __uint_temp_210);
            }
            else {
                c.T0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
                c.V0 = b.ReadU32(c.T0 + 1160);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 1160, c.V0);
                c.V1 = b.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4, c.V1);
                if ((int)c.V1 < 0) {
                    b.WriteU32(c.S0 + 44, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                    var __uint_temp_345 = c.V1;
                    c.V1 += 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, __uint_temp_345);
                }
                else {
                    b.WriteU32(c.S0 + 44, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44, c.V0);
                }
                c.V0 = b.ReadU32(c.GP + 3508);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3508, c.V0);
                var __uint_temp_429 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __uint_temp_429);
            }
            // The selected global gets the same rounding toward zero on division by 256, so both
            // factors of the product below are truncated the same way.
            if ((int)c.V0 < 0) {
                var __uint_temp_487 = c.V0;
                c.V0 += 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, __uint_temp_487);
            }
            var __uint_temp_510 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __uint_temp_510);
            var __uint_temp_556 = c.V1;
            var __uint_temp_557 = c.V0;
            // Signed 64-bit product of the two scaled values; only the low 32 bits are kept in A2,
            // so a product beyond the int range wraps.
            var __long_temp_771 = (long)(int)__uint_temp_556 * (long)(int)__uint_temp_557;
            c.LO = (uint)__long_temp_771;
            c.HI = (uint)(__long_temp_771 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __uint_temp_556, __uint_temp_557, true);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            c.V0 = b.ReadU32(c.S0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
            c.V1 = b.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24, c.V1);
            // A3 becomes the absolute value of the word at offset 16 and A0 that of offset 24;
            // negating 0x80000000 leaves it unchanged, so that one input stays negative.
            if ((int)c.V0 < 0) {
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                var __uint_temp_632 = 0u;
                var __uint_temp_633 = c.A3;
                c.A3 = __uint_temp_632 - __uint_temp_633;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, __uint_temp_632, __uint_temp_633);
            }
            else {
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            }
            if ((int)c.V1 < 0) {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                var __uint_temp_712 = 0u;
                var __uint_temp_713 = c.A0;
                c.A0 = __uint_temp_712 - __uint_temp_713;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, __uint_temp_712, __uint_temp_713);
            }
            else {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            }
            var __uint_temp_846 = c.A0;
            var __uint_temp_847 = c.A3;
            c.V0 = (uint)((int)__uint_temp_846 < (int)__uint_temp_847 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, __uint_temp_846, __uint_temp_847);
            // Both branches give A1 = larger magnitude + smaller magnitude / 4, a cheap length
            // estimate for the pair: for 400 and 300, A1 = 400 + 75 = 475, where the exact length
            // is 500.
            if (c.V0 == 0) {
                var __uint_temp_860 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, __uint_temp_860);
                var __uint_temp_861 = c.A3;
                c.V0 = (uint)((int)c.A3 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 2, c.V0, __uint_temp_861);
                var __uint_temp_862 = c.A0;
                var __uint_temp_863 = c.V0;
                c.A1 = __uint_temp_862 + __uint_temp_863;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 2, c.A1, __uint_temp_862, __uint_temp_863);
            }
            else {
                var __uint_temp_864 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, __uint_temp_864);
                var __uint_temp_865 = c.A3;
                var __uint_temp_866 = c.V0;
                c.A1 = __uint_temp_865 + __uint_temp_866;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 7, 2, c.A1, __uint_temp_865, __uint_temp_866);
            }
            // The global at GP+3520 picks which table is read: base 0x80117880 when it is nonzero,
            // 0x80117874 when it is zero, 12 bytes apart.
            c.V0 = b.ReadU32(c.GP + 3520);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3520, c.V0);
            if (c.V0 != 0) {
                c.V1 = 0x8011_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The table index is the word at offset 56 of the object whose pointer sits at car
                // offset 648; it is scaled by 4 because the entries are 32-bit words.
                c.V0 = b.ReadU32(c.T0 + 648);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 648, c.V0);
                c.V0 = b.ReadU32(c.V0 + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56, c.V0);
                var __uint_temp_892 = c.V1;
                c.V1 += 30848;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 30848, c.V1, __uint_temp_892);
            }
            else {
                c.V0 = b.ReadU32(c.T0 + 648);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 648, c.V0);
                c.V1 = 0x8011_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = b.ReadU32(c.V0 + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56, c.V0);
                var __uint_temp_959 = c.V1;
                c.V1 += 30836;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 30836, c.V1, __uint_temp_959);
            }
            var __uint_temp_1006 = c.V0;
            c.V0 <<= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __uint_temp_1006);
            var __uint_temp_1007 = c.V0;
            var __uint_temp_1008 = c.V1;
            c.V0 = __uint_temp_1007 + __uint_temp_1008;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __uint_temp_1007, __uint_temp_1008);
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            var __uint_temp_1050 = c.A2;
            var __uint_temp_1051 = c.V0;
            // Signed division of A2 by the table entry into LO (quotient) and HI (remainder); a
            // zero divisor leaves LO and HI unchanged, and 0x80000000 divided by -1 yields
            // 0x80000000 instead of overflowing.
            if (__uint_temp_1051 != 0) {
                if (__uint_temp_1050 == 0x80000000u && __uint_temp_1051 == uint.MaxValue) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)__uint_temp_1050 / (int)__uint_temp_1051);
                    c.HI = (uint)((int)__uint_temp_1050 % (int)__uint_temp_1051);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(6, 2, c.HI, c.LO, __uint_temp_1050, __uint_temp_1051, true);
            // A zero divisor, or 0x80000000 divided by -1, invokes Bios.Break after the division
            // step; in both cases the quotient read below is the value LO already holds.
            if (c.V0 == 0) Bios.Break(c, m);
            c.At = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V0 != c.At) {
                c.At = 0x8000_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else {
                c.At = 0x8000_0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.A2 == c.At) Bios.Break(c, m);
            }
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            var __uint_temp_1234 = c.A2;
            var __uint_temp_1235 = c.V0;
            // A0 is set to A2 minus the quotient, and it is still in A0 when rdiv is called
            // further down; A1 also keeps the length estimate until then.
            c.A0 = __uint_temp_1234 - __uint_temp_1235;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 2, c.A0, __uint_temp_1234, __uint_temp_1235);
            var __uint_temp_1256 = c.A2;
            var __uint_temp_1257 = c.A1;
            // Only when A2 is below the length estimate A1 does offset 44 get a nonzero value;
            // otherwise it is cleared to 0.
            c.V0 = (uint)((int)__uint_temp_1256 < (int)__uint_temp_1257 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 5, c.V0, __uint_temp_1256, __uint_temp_1257);
            if (c.V0 != 0) {
                // New value = (3 × car field + (A1 − A2)) >> 2, a weighted blend of the stored car
                // field and the excess: field 100, A1 500, A2 300 gives (300 + 200) >> 2 = 125.
                c.V0 = b.ReadU32(c.S0 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 44, c.V0);
                var __uint_temp_1300 = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, __uint_temp_1300);
                var __uint_temp_1334 = c.V1;
                var __uint_temp_1335 = c.V0;
                c.V1 = __uint_temp_1334 + __uint_temp_1335;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __uint_temp_1334, __uint_temp_1335);
                var __uint_temp_1370 = c.A1;
                var __uint_temp_1371 = c.A2;
                c.V0 = __uint_temp_1370 - __uint_temp_1371;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 6, c.V0, __uint_temp_1370, __uint_temp_1371);
                var __uint_temp_1406 = c.V1;
                var __uint_temp_1407 = c.V0;
                c.V1 = __uint_temp_1406 + __uint_temp_1407;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __uint_temp_1406, __uint_temp_1407);
                var __uint_temp_1440 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, __uint_temp_1440);
                b.WriteU32(c.S0 + 44, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 44, c.V1);
            }
            else {
                b.WriteU32(c.S0 + 44, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 44, 0u);
            }
            // The limit depends on the same offset 56 value used as the table index: 0x80000 when
            // it equals 2, otherwise 0xA0000.
            c.V0 = b.ReadU32(c.T0 + 648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 648, c.V0);
            c.V1 = b.ReadU32(c.V0 + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 56, c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            var __uint_temp_1522 = c.V1;
            var __uint_temp_1523 = c.V0;
            if (__uint_temp_1522 != __uint_temp_1523) {
                c.A2 = 0xA0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            }
            else {
                c.A2 = 0xA0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.A2 = 0x80000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            }
            c.V1 = b.ReadU32(c.S0 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 44, c.V1);
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
            var __uint_temp_1652 = c.V0;
            var __uint_temp_1653 = c.V1;
            // A2 ends up as the smaller of the blended value and the limit: a stored 0xC0000 with
            // index 2 becomes 0x80000, while 0x40000 passes through unchanged.
            c.V0 = (uint)((int)__uint_temp_1652 < (int)__uint_temp_1653 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __uint_temp_1652, __uint_temp_1653);
            if (c.V0 == 0) {
                c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            }
            // A1 is replaced by its absolute value for the threshold test only; A1 itself is left
            // as it was for the rdiv call.
            if ((int)c.A1 < 0) {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                var __uint_temp_1732 = 0u;
                var __uint_temp_1733 = c.V0;
                c.V0 = __uint_temp_1732 - __uint_temp_1733;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __uint_temp_1732, __uint_temp_1733);
            }
            else {
                c.V0 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            }
            // A length estimate of 256 or less skips rdiv; on that path A3 still holds the
            // absolute value of the offset 16 word taken earlier, and that is the factor both
            // products below use.
            var __uint_temp_1770 = c.V0;
            c.V0 = (uint)((int)__uint_temp_1770 < 257 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 257, c.V0, __uint_temp_1770);
            if (c.V0 != 0) {
                b.WriteU32(c.S0 + 44, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 44, c.A2);
            }
            else {
                // The clamped value is written back to offset 44 on both paths, so the rest of the
                // structure sees the limited value whichever branch runs.
                b.WriteU32(c.S0 + 44, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 44, c.A2);
                // RA is set to the return address before the call, which is why the entry value of
                // RA had to be saved in the frame.
                c.RA = 0x800A_C2E8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // rdiv is entered with A0, A1, A2 (the clamped value) and A3 as set above; its
                // result in V0, shifted right by 8 with arithmetic shift, becomes the scale factor
                // A3.
                rdiv(c, m);
                var __uint_temp_1850 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 8, c.A3, __uint_temp_1850);
            }
            c.V0 = b.ReadU32(c.S0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
            var __uint_temp_1926 = c.V0;
            var __uint_temp_1927 = c.A3;
            // Each of offsets 16 and 24 is multiplied by A3 and the low word is shifted right by
            // 8; this shift rounds toward negative infinity, unlike the earlier +255 rounding, so
            // -1 × 1 >> 8 gives -1.
            var __long_temp_2169 = (long)(int)__uint_temp_1926 * (long)(int)__uint_temp_1927;
            c.LO = (uint)__long_temp_2169;
            c.HI = (uint)(__long_temp_2169 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 7, c.HI, c.LO, __uint_temp_1926, __uint_temp_1927, true);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            c.V0 = b.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24, c.V0);
            var __uint_temp_1977 = c.V0;
            var __uint_temp_1978 = c.A3;
            var __long_temp_2174 = (long)(int)__uint_temp_1977 * (long)(int)__uint_temp_1978;
            c.LO = (uint)__long_temp_2174;
            c.HI = (uint)(__long_temp_2174 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 7, c.HI, c.LO, __uint_temp_1977, __uint_temp_1978, true);
            var __uint_temp_2010 = c.A2;
            c.V0 = (uint)((int)c.A2 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 8, c.V0, __uint_temp_2010);
            // The first result is stored to offset 28 before LO is read for the second product,
            // because the second multiply replaced LO after A2 had already copied the first one.
            b.WriteU32(c.S0 + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 28, c.V0);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            var __uint_temp_2020 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, __uint_temp_2020);
            // Offset 36 receives the scaled offset 24 word, completing the two outputs of the
            // routine.
            b.WriteU32(c.S0 + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36, c.V0);
            // Restores RA and S0 from the frame and releases the 24 bytes, leaving SP as it was on
            // entry.
            c.RA = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // return from function
            var __uint_temp_sp1 = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __uint_temp_sp1);
        }

        /// <summary>
        ///  `Physics::CalcTractionCircleAcc(class Car_t *, class Physics_tWheelAccStruct *)`
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1125)]
        public static void Physics_CalcTractionCircleAcc__FP8Car_tObjP23Physics_tWheelAccStruct(CpuContext c, IMemory m) {
            // A hook in slot 1125 runs instead of the traction routine and fully replaces it; with
            // no hook, the _Orig routine runs on the same context and memory.
            if (__HookSlots[1125] is {} __hookAtEntry) {
                __hookAtEntry(c, m);
                return;
            }
            
            Physics_CalcTractionCircleAcc__FP8Car_tObjP23Physics_tWheelAccStruct_Orig(c, m);
        }
    }
}
#pragma warning restore CS8981, CA1050, CA1707, CA1810, CA1816, CA1822, CA2207
