/*
 * Decides whether a world position is near a car, as the emulated game code did. It takes the X
 * and Z gaps between a coordinate's words at offsets 0 and 8 and a car's words at offsets 160 and
 * 168, and turns them into an approximate distance: the larger gap plus a quarter of the smaller.
 * That distance is tested against a fixed limit. The live-area and visible-area tests differ
 * mainly in that limit, and the live one also makes a debug call on failure. Each method works on
 * CpuContext registers, taking arguments in A0 and A1 and returning in V0. When tracking is on,
 * each register write is mirrored into PgxpCpu under its MIPS register number.
 */
using RecompOne;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

        /// <summary>
        /// Takes the coordinate pointer in A0 and the car pointer in A1. Returns 1 in V0 when the
        /// approximate distance is at most the live limit, otherwise 0 after logging through
        /// AILife_Debug.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_IsCoordInThisLiveArea__FP8coorddefP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // A 24-byte frame is built only so RA can be saved at SP+16, because the AILife_Debug
            // call below overwrites RA.
            PSMemory psMemory = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
            psMemory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // Reads the coordinate word at offset 8 and the car word at offset 168 first; the
            // subtraction below uses them before the X pair is loaded into the same registers.
            c.V1 = psMemory.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8, c.V1);
            c.V0 = psMemory.ReadU32(c.A1 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 168, c.V0);
            uint zLeft = c.V1;
            uint zRight = c.V0;
            c.A2 = zLeft - zRight;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, zLeft, zRight);
            c.V1 = psMemory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = psMemory.ReadU32(c.A1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 160, c.V0);
            // Absolute value of the Z gap; the comparison is signed, so only gaps with the top bit
            // set are negated.
            if ((int)c.A2 < 0) {
                uint negatedZ = c.A2;
                c.A2 = 0u - negatedZ;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, 0u, negatedZ);
            }
            uint xLeft = c.V1;
            uint xRight = c.V0;
            c.V1 = xLeft - xRight;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, xLeft, xRight);
            if ((int)c.V1 < 0) {
                uint negatedX = c.V1;
                c.V1 = 0u - negatedX;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, negatedX);
            }
            uint distanceZ = c.A2;
            uint distanceX = c.V1;
            // Chooses which gap counts as larger. For example, gaps Z=100 and X=40 take the
            // else-less path and give 100 + (40>>2) = 110.
            c.V0 = (uint)((int)distanceZ < (int)distanceX ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, distanceZ, distanceX);
            // Z gap is not smaller here. The Z>>2 result is overwritten at once by X>>2, so the
            // sum is Z + X/4.
            if (c.V0 == 0u) {
                uint zSource = c.A2;
                c.V0 = (uint)((int)c.A2 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, zSource);
                uint xSource = c.V1;
                c.V0 = (uint)((int)c.V1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, xSource);
                uint larger = c.A2;
                uint quarter = c.V0;
                c.V1 = larger + quarter;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 2, c.V1, larger, quarter);
            } else {
                uint zSource = c.A2;
                c.V0 = (uint)((int)c.A2 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, zSource);
                uint larger = c.V1;
                uint quarter = c.V0;
                c.V1 = larger + quarter;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, larger, quarter);
            }
            // Live limit loaded by LUI. A signed compare sets V0 to 1 only when the distance is
            // strictly greater, so a distance equal to the limit still counts as inside.
            c.V0 = 14155776u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint limit = c.V0;
            uint distance = c.V1;
            c.V0 = (uint)((int)limit < (int)distance ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, limit, distance);
            if (c.V0 != 0u) {
                // Builds the multiplier for a signed divide by a constant: the high word of the
                // 64-bit product, plus the value, shifted right by 15.
                c.V0 = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint upper = c.V0;
                c.V0 = c.V0 | 32769u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32769, c.V0, upper);
                uint factorA = c.V1;
                uint factorB = c.V0;
                long product = (long)(int)factorA * (int)factorB;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, factorA, factorB, true);
                // A0 is set to a fixed address passed as AILife_Debug's first argument, and A1
                // gets the scaled distance as its second.
                c.A0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint signSource = c.V1;
                c.V0 = (uint)((int)c.V1 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 31, c.V0, signSource);
                uint baseAddress = c.A0;
                c.A0 = c.A0 - 10120u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -10120, c.A0, baseAddress);
                // The high word comes from MFHI. Subtracting the sign word (-1 for negatives) adds
                // 1 to negative quotients, so the division rounds toward zero.
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                uint high = c.A3;
                uint value = c.V1;
                c.A1 = high + value;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 7, 3, c.A1, high, value);
                uint sum = c.A1;
                c.A1 = (uint)((int)c.A1 >> 15);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 15, c.A1, sum);
                uint quotient = c.A1;
                uint sign = c.V0;
                c.A1 = quotient - sign;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, quotient, sign);
                // RA gets the return address this call would leave, so anything the callee saves
                // or compares sees the same value.
                c.RA = 2147913456u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AILife_Debug__FPce(c, m);
                // Outside the area: V0 = 0 is the false result.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            } else {
                // The LUI value is overwritten immediately; inside the area the result is 1.
                c.V0 = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Restores RA and pops the frame in the reverse order of the prologue.
            c.RA = psMemory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint frameSp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }

        /// <summary>
        /// Runs the hook registered in slot 244 instead of the _Orig body when one is set.
        /// </summary>
        [HookSlot(244)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_IsTrafficCarInAnyLiveArea__FP8Car_tObj(CpuContext c, IMemory m) {
            var hook = __HookSlots[244];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AILife_IsTrafficCarInAnyLiveArea__FP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// Walks a global table of car pointers, testing the given car's position (A0+160) against
        /// each entry. Returns the first matching entry's word in V0, or 0 if none matches or the
        /// count is zero or negative.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_IsTrafficCarInAnyLiveArea__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            PSMemory psMemory = (PSMemory)m;
            // The table's entry count is read from a global word before the frame is built; a
            // signed value of zero or less skips the loop entirely.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psMemory.ReadU32(c.V0 - 9468);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9468, c.V0);
            uint oldSp = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
            // S1, S2 and RA are callee-saved here because the loop calls out. S1 holds the index,
            // and S2 holds the position address passed as the coordinate argument each time.
            psMemory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            psMemory.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            uint carAddress = c.A0;
            c.S2 = c.A0 + 160;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 4, 160, c.S2, carAddress);
            psMemory.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            bool found = false;
            // Both branches save S0 at SP+16, so the shared epilogue can always restore it.
            if ((int)c.V0 <= 0) {
                psMemory.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            } else {
                psMemory.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint tableBase = c.V0;
                // S0 points at the first 4-byte entry of the car-pointer table and advances by 4
                // per iteration.
                c.S0 = c.V0 + 3484;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 3484, c.S0, tableBase);
                while (true) {
                    // Polls interrupts on each pass so a long table does not stall emulated
                    // interrupt delivery.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The table entry goes in as the car argument (A1) and the shared position as
                    // the coordinate (A0). The call goes to the hookable entry rather than _Orig,
                    // so a hook in that slot changes this loop's result.
                    c.A1 = psMemory.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.RA = 2147913536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AILife_IsCoordInThisLiveArea__FP8coorddefP8Car_tObj(c, m);
                    // On a match, the entry word is reloaded into V0 as the return value and the
                    // loop ends.
                    if (c.V0 != 0u) {
                        uint countBefore = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, countBefore);
                        c.V0 = psMemory.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                        found = true;
                        break;
                    }
                    uint oldCount = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, oldCount);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The count is reloaded from memory on every pass, not cached, so the bound
                    // reflects its current value after each call.
                    c.V0 = psMemory.ReadU32(c.V0 - 9468);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9468, c.V0);
                    uint count = c.S1;
                    uint areaCount = c.V0;
                    c.V0 = (uint)((int)count < (int)areaCount ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, count, areaCount);
                    // Stops once the index is no longer below the count; for a count of 3, indices
                    // 0, 1 and 2 are tested.
                    if (c.V0 == 0u) break;
                    uint oldEntry = c.S0;
                    c.S0 = c.S0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, oldEntry);
                }
                if (!found) {
                    uint lastEntry = c.S0;
                    c.S0 = c.S0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, lastEntry);
                }
            }
            // No entry matched, so V0 = 0.
            if (!found) {
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            // Restores RA, S2, S1 and S0 from their slots and pops the 32-byte frame.
            c.RA = psMemory.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = psMemory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = psMemory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psMemory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint frameSp = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
        }

        /// <summary>
        /// Runs the hook registered in slot 245 instead of the _Orig body when one is set.
        /// </summary>
        [HookSlot(245)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_IsCoordInThisVisibleArea__FP8coorddefP8Car_tObj(CpuContext c, IMemory m) {
            var hook = __HookSlots[245];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AILife_IsCoordInThisVisibleArea__FP8coorddefP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// A leaf with no frame or RA save. It computes the same larger-plus-quarter distance as
        /// the live test, but against a smaller limit, and returns 1 in V0 when within it,
        /// otherwise 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_IsCoordInThisVisibleArea__FP8coorddefP8Car_tObj_Orig(CpuContext c, IMemory m) {
            PSMemory psMemory = (PSMemory)m;
            c.V1 = psMemory.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8, c.V1);
            c.V0 = psMemory.ReadU32(c.A1 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 168, c.V0);
            uint zLeft = c.V1;
            uint zRight = c.V0;
            c.A2 = zLeft - zRight;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, zLeft, zRight);
            c.V1 = psMemory.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
            c.V0 = psMemory.ReadU32(c.A1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 160, c.V0);
            if ((int)c.A2 < 0) {
                uint negatedZ = c.A2;
                c.A2 = 0u - negatedZ;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, 0u, negatedZ);
            }
            uint xLeft = c.V1;
            uint xRight = c.V0;
            c.V1 = xLeft - xRight;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, xLeft, xRight);
            if ((int)c.V1 < 0) {
                uint negatedX = c.V1;
                c.V1 = 0u - negatedX;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, negatedX);
            }
            uint distanceZ = c.A2;
            uint distanceX = c.V1;
            c.V0 = (uint)((int)distanceZ < (int)distanceX ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, distanceZ, distanceX);
            // X gap strictly larger: X + Z/4. The else path handles Z at least as large: Z + X/4.
            // For gaps Z=8 and X=20 this gives 20 + 2 = 22.
            if (c.V0 != 0u) {
                uint zSource = c.A2;
                c.V0 = (uint)((int)c.A2 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, zSource);
                uint larger = c.V1;
                uint quarter = c.V0;
                c.V1 = larger + quarter;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, larger, quarter);
            } else {
                uint xSource = c.V1;
                c.V0 = (uint)((int)c.V1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, xSource);
                uint larger = c.A2;
                uint quarter = c.V0;
                c.V1 = larger + quarter;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 2, c.V1, larger, quarter);
            }
            // The visible limit is below the live limit of 14155776, so under this metric any
            // coordinate passing this test also passes the live one.
            c.V0 = 11272192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint limit = c.V0;
            uint distance = c.V1;
            c.V0 = (uint)((int)limit < (int)distance ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, limit, distance);
            uint outside = c.V0;
            // XOR with 1 inverts the outside flag, so the boundary is inclusive: a distance equal
            // to the limit returns 1.
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, outside);
        }

        [HookSlot(246)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_IsCarInAnyVisibleArea__FP8Car_tObj(CpuContext c, IMemory m) {
            var hook = __HookSlots[246];
            if (hook != null) {
                hook(c, m);
                return;
            }
            AILife_IsCarInAnyVisibleArea__FP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// Passes the car's position address (car+160) to AILife_IsPositionInAnyVisibleArea and
        /// returns its V0 unchanged. The frame exists only to keep RA across that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_IsCarInAnyVisibleArea__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            PSMemory psMemory = (PSMemory)m;
            uint oldSp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
            psMemory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            uint carAddress = c.A0;
            c.A0 = c.A0 + 160;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 160, c.A0, carAddress);
            c.RA = 2147913724u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AILife_IsPositionInAnyVisibleArea__FP8coorddef(c, m);
            c.RA = psMemory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint frameSp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, frameSp);
        }

        /// <summary>
        /// Runs the hook in slot 247 if set, otherwise func_8006900C_Orig.
        /// </summary>
        [HookSlot(247)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006900C(CpuContext c, IMemory m) {
            var hook = __HookSlots[247];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_8006900C_Orig(c, m);
        }
    }
}
