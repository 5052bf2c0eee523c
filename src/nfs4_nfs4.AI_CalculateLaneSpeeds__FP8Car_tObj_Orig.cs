/*
 * Scans a list of cars to find, for the car passed in A0, the first qualifying car whose lane mask
 * matches that car's own lane, the lane below it and the lane above it. Each match claims one slot
 * of a three-slot record at a fixed global address and stores two derived values, the matched
 * car's pointer and its signed gap there. A slot that no car claims keeps the default copied in at
 * entry from the calling car's 1372 field. The walk starts at an index read from the calling car
 * and moves in its travel direction, wrapping around the list. It calls AIWorld_SplineDistance
 * once per candidate and ends when all three slots are claimed or every entry has been visited.
 * All inputs and results live in emulated memory; registers S0–S7, FP and RA are saved and
 * restored around the work.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_CalculateLaneSpeeds__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            var s0 = c.SP;
            // Builds a 64-byte frame. Words 16 and 20 keep two values that must survive the
            // AIWorld_SplineDistance call inside the loop, and words 24 to 60 hold the
            // callee-saved registers that the epilogue restores.
            c.SP -= 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, s0);
            mem.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            // The car pointer moves to S2 because A0 and A1 are reused as call arguments and
            // temporaries inside the loop; every calling-car field below is read through S2.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            // S1 starts as an empty bitmask of lanes whose slot has been claimed. S5 (scan
            // counter) and S4 (number of claimed slots) are copied from it, so all three start at
            // zero.
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            mem.WriteU32(c.SP + 44, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
            c.S5 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 17, c.S5);
            mem.WriteU32(c.SP + 60, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
            mem.WriteU32(c.SP + 56, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56, c.FP);
            mem.WriteU32(c.SP + 52, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52, c.S7);
            mem.WriteU32(c.SP + 48, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);
            mem.WriteU32(c.SP + 40, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
            mem.WriteU32(c.SP + 36, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // Follows the pointer at offset 1264 to the word at +8. That word is the exclusive
            // upper bound for a candidate's signed gap. It is parked at SP+20 because V0 and T0
            // are overwritten inside the loop.
            c.V0 = mem.ReadU32(c.S2 + 1264);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1264, c.V0);
            c.S4 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 17, c.S4);
            c.V0 = mem.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8, c.V0);
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            c.V1 = mem.ReadU32(c.S2 + 1372);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1372, c.V1);
            var t0 = c.A0;
            // S3 becomes the base of the three-slot record. Later, the lane-below car pointer is
            // written through T0-9908, which is this same address, so it lands in the record's
            // first word.
            c.V0 = unchecked(c.A0 - 9908);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)(-9908), c.V0, t0);
            // Resets both value fields of every slot (24/36 for the lane below, 28/40 for the own
            // lane, 32/44 for the lane above) to the calling car's 1372 field. The field is
            // re-read before each pair, and any slot no car claims is left holding this default.
            mem.WriteU32(c.V0 + 36, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 36, c.V1);
            mem.WriteU32(c.V0 + 24, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 24, c.V1);
            c.V1 = mem.ReadU32(c.S2 + 1372);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1372, c.V1);
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
            mem.WriteU32(c.V0 + 40, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 40, c.V1);
            mem.WriteU32(c.V0 + 28, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 28, c.V1);
            c.V1 = mem.ReadU32(c.S2 + 1372);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1372, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S3 + 44, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 44, c.V1);
            mem.WriteU32(c.S3 + 32, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 32, c.V1);
            // The word at 1732 is the calling car's lane number n. The word at 604 is the list
            // index the scan starts from; it is parked at SP+16 because T0 is reused in the loop.
            c.V1 = mem.ReadU32(c.S2 + 1732);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1732, c.V1);
            c.T0 = mem.ReadU32(c.S2 + 604);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S2 + 604, c.T0);
            t0 = c.V1;
            c.A0 = unchecked(c.V1 - 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)(-1), c.A0, t0);
            var v0 = c.A0;
            var at1 = c.V0;
            // Builds the three lane bits: FP = 1<<(n-1), S7 = 1<<n and S6 = 1<<(n+1). They are
            // tested against each candidate's mask at 1356 and set in S1 when a slot is claimed.
            // Example: n = 3 gives FP = 8>>1 = 4, S7 = 8, S6 = 16. Shift counts are masked to five
            // bits.
            c.FP = (uint)((int)at1 << ((int)v0 & (32 - 1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(30, 2, (int)v0 & 31, c.FP, at1);
            t0 = c.V1;
            v0 = c.V0;
            c.S7 = (uint)((int)v0 << ((int)t0 & (32 - 1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 2, (int)t0 & 31, c.S7, v0);
            t0 = c.V1;
            v0 = c.V0;
            c.V1 = unchecked(t0 + v0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t0, v0);
            t0 = c.V1;
            v0 = c.V0;
            c.S6 = (uint)((int)v0 << ((int)t0 & (32 - 1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 2, (int)t0 & 31, c.S6, v0);
            // Saves the start index so it can be reloaded after each AIWorld_SplineDistance call,
            // which may change T0.
            mem.WriteU32(c.SP + 16, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16, c.T0);
            uint lhs, rhs;
            long result;
            while (true) {
                // Polls pending interrupts on each pass, since the loop can run once per car in
                // the list.
                Interrupts.Poll(c, m);
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Stops as soon as all three slots are claimed. S4 rises by one only when a new
                // lane bit enters S1, and there are three bits, so it cannot pass 3.
                if (c.S4 == c.V0) break;
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Re-reads the global car count on each pass. S5 is compared with it as signed, so
                // a count of zero or less ends the loop before any division.
                c.V1 = mem.ReadU32(c.V1 - 9496);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9496, c.V1);
                lhs = c.S5;
                rhs = c.V1;
                c.V0 = (int)lhs < (int)rhs ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 3, c.V0, lhs, rhs);
                if (c.V0 == 0) break;
                // Multiplies the scan counter by the calling car's direction word at 1364, giving
                // the signed step from the start index.
                c.V0 = mem.ReadU32(c.S2 + 1364);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1364, c.V0);
                lhs = c.S5;
                rhs = c.V0;
                result = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(21, 2, c.HI, c.LO, lhs, rhs, true);
                c.T0 = mem.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 16, c.T0);
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                lhs = c.T0;
                rhs = c.A2;
                // Adds the start index, the signed step and the count before dividing, so the
                // dividend stays non-negative when stepping backwards with a non-negative start.
                // Example with count 8 and start 2: direction -1 at i = 5 gives 2-5+8 = 5,
                // remainder 5; direction +1 at i = 7 gives 17, remainder 1.
                c.V0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 6, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                lhs = c.V0;
                rhs = c.V1;
                // Follows the MIPS DIV result rules: quotient in LO and remainder in HI, both left
                // unchanged when the divisor is zero, and 0x80000000 / -1 giving LO = 0x80000000
                // with HI = 0.
                if (rhs != 0) {
                    if (lhs == 0x80000000 && rhs == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)lhs / (int)rhs);
                        c.HI = (uint)((int)lhs % (int)rhs);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, lhs, rhs, true);
                // These are the divide-by-zero and overflow trap checks that follow a MIPS signed
                // divide; Bios.Break is raised for divisor zero, or for divisor -1 with dividend
                // 0x80000000.
                if (c.V1 == 0) Bios.Break(c, m);
                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.V1 != c.At) {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                } else {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At) Bios.Break(c, m);
                }
                // Only the remainder is used; it becomes the list index of the candidate car.
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                c.T0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                lhs = c.T0;
                // The candidate list is a table of 4-byte car pointers at this global base. The
                // remainder is scaled by four (shift left 2) to index it.
                c.T0 = unchecked(c.T0 + 3520);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)3520, c.T0, lhs);
                lhs = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, lhs);
                lhs = c.V1;
                rhs = c.T0;
                c.V1 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, lhs, rhs);
                c.S0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V1, c.S0);
                // Skips the calling car itself when the wrapped index lands on it.
                if (c.S2 != c.S0) {
                    // A zero in the byte at offset 145 of the candidate rules it out entirely;
                    // control falls to the counter increment.
                    c.V0 = mem.ReadU8(c.S0 + 145);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    } else {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        // Loads RA with the return address a MIPS jal at this point would leave,
                        // so code that reads RA sees the same value.
                        c.RA = 2147849808;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Passes the candidate in A0 and the calling car in A1; the distance comes
                        // back in V0 and is kept in A1 for the truncation below.
                        AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        c.V0 = mem.ReadU32(c.S2 + 1364);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1364, c.V0);
                        lhs = c.A1;
                        rhs = c.V0;
                        // A3 = distance × direction: the gap measured along the calling car's
                        // travel direction. It decides the range test and is stored as the slot's
                        // gap; only its low 32 bits are kept.
                        result = (long)(int)lhs * (long)(int)rhs;
                        c.LO = (uint)result;
                        c.HI = (uint)(result >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true);
                        // Builds 1456354 (0x160000 | 14562) as the threshold compared against the
                        // absolute value of the calling car's 1380 field.
                        c.A0 = 1441792;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.V1 = mem.ReadU32(c.S2 + 1380);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1380, c.V1);
                        lhs = c.A0;
                        c.A0 = c.A0 | 14562;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)14562, c.A0, lhs);
                        // Takes the absolute value of the 1380 field by subtracting it from zero
                        // when negative; 0x80000000 stays negative.
                        if ((int)c.V1 < 0) {
                            lhs = 0;
                            rhs = c.V1;
                            c.V1 = unchecked(lhs - rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
                        }
                        lhs = c.A0;
                        rhs = c.V1;
                        c.A0 = (int)lhs < (int)rhs ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 3, c.A0, lhs, rhs);
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                        // Above the threshold, the factor pair is A2 = 81920 (0x10000 | 0x4000)
                        // and A0 = 36408. Otherwise it is A2 = 54613 and A0 = 26214; there the
                        // 0x10000 load is immediately overwritten, because the OR starts from
                        // zero.
                        if (c.A0 != 0) {
                            c.A2 = 65536;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            lhs = c.A2;
                            c.A2 = c.A2 | 16384;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)16384, c.A2, lhs);
                            c.A0 = 36408;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)36408, c.A0, 0);
                        } else {
                            c.A2 = 65536;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            c.A2 = 54613;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, (ushort)54613, c.A2, 0);
                            c.A0 = 26214;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        // A gap of 983039 (0xEFFFF) or less overrides either pair with A2 = 10922
                        // and A0 = 6553, whatever the speed. Example: A3 = 500000 selects
                        // 10922/6553; A3 = 1000000 keeps the pair chosen above.
                        c.V0 = 917504;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        lhs = c.V0;
                        c.V0 = c.V0 | 65535;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, lhs);
                        lhs = c.V0;
                        rhs = c.A3;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, lhs, rhs);
                        if (c.V0 == 0) {
                            c.A2 = 10922;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A0 = 6553;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        // A candidate is used only if its gap lies strictly between the calling
                        // car's word at 316 and the bound saved at SP+20.
                        c.V0 = mem.ReadU32(c.S2 + 316);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 316, c.V0);
                        lhs = c.V0;
                        rhs = c.A3;
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, lhs, rhs);
                        if (c.V0 != 0) {
                            c.T0 = mem.ReadU32(c.SP + 20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 20, c.T0);
                            lhs = c.A3;
                            rhs = c.T0;
                            c.V0 = (int)lhs < (int)rhs ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 8, c.V0, lhs, rhs);
                            // A gap at or above the upper bound records nothing; V0 is simply set
                            // to 1 and the scan moves on.
                            if (c.V0 == 0) {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = mem.ReadU32(c.S2 + 1364);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1364, c.V1);
                                // Direction exactly 1 takes this branch; any other direction value
                                // uses the mirrored branch below.
                                if (c.V1 == c.V0) {
                                    // Gives q = distance / 65536 truncated toward zero. Negative
                                    // values get 65535 added before the arithmetic shift. Example:
                                    // -70000 gives (-70000+65535)>>16 = -1, while a plain shift
                                    // would give -2.
                                    if ((int)c.A1 >= 0) {
                                        c.V1 = c.A1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                    } else {
                                        c.V1 = c.A1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                        c.V0 = 65535;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0);
                                        lhs = c.A1;
                                        rhs = c.V0;
                                        c.V1 = unchecked(lhs + rhs);
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 2, c.V1, lhs, rhs);
                                    }
                                    lhs = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, lhs);
                                    // Bits 3 and 5 (mask 40) of the calling car's word at 608
                                    // select which clamp is applied to q.
                                    c.V0 = mem.ReadU32(c.S2 + 608);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 608, c.V0);
                                    lhs = c.V0;
                                    c.V0 = c.V0 & 40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)40, c.V0, lhs);
                                    var laneSet = false;
                                    // With those bits clear, the lane offset k = max(q-2, 0).
                                    // Example: q = 5 gives 3, q = 1 gives 0.
                                    if (c.V0 == 0) {
                                        lhs = c.V1;
                                        c.V1 = unchecked(c.V1 - 2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-2), c.V1, lhs);
                                    } else {
                                        // With a bit set, k = q-2 if that is positive, otherwise
                                        // 1. Example: q = 5 gives 3, q = 2 gives 1, q = -4 gives
                                        // 1.
                                        lhs = c.V1;
                                        c.V1 = unchecked(c.V1 - 2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-2), c.V1, lhs);
                                        if ((int)c.V1 > 0) {
                                            c.V0 = c.V1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                            laneSet = true;
                                        } else {
                                            c.V0 = c.V1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                            c.V1 = 1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                        }
                                    }
                                    if (!laneSet) {
                                        if ((int)c.V1 >= 0) {
                                            c.V0 = c.V1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                        } else {
                                            c.V0 = c.V1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                            c.V0 = 0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                        }
                                    }
                                } else {
                                    // Mirrored branch for other directions: q is formed the same
                                    // way, and k comes from q+2 with an upper clamp.
                                    c.V1 = c.A1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                                    if ((int)c.V1 >= 0) {
                                        c.V0 = 65535;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0);
                                    } else {
                                        c.V0 = 65535;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0);
                                        lhs = c.V1;
                                        rhs = c.V0;
                                        c.V1 = unchecked(lhs + rhs);
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                    }
                                    lhs = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, lhs);
                                    c.V0 = mem.ReadU32(c.S2 + 608);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 608, c.V0);
                                    lhs = c.V0;
                                    c.V0 = c.V0 & 40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)40, c.V0, lhs);
                                    // With the 608 bits clear, k = min(q+2, 0). Example: q = -5
                                    // gives -3, q = -1 gives 0.
                                    if (c.V0 == 0) {
                                        lhs = c.V1;
                                        c.V1 = unchecked(c.V1 + 2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, lhs);
                                    } else {
                                        // With a bit set, q+2 of 2 or more becomes -1, q+2 of
                                        // exactly 1 is clamped to 0 below, and smaller values are
                                        // kept. Example: q = 0 gives -1, q = -1 gives 0, q = -6
                                        // gives -4.
                                        lhs = c.V1;
                                        c.V1 = unchecked(c.V1 + 2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, lhs);
                                        lhs = c.V1;
                                        c.V0 = (int)c.V1 < 2 ? 1u : 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, lhs);
                                        if (c.V0 == 0) {
                                            c.V1 = 0xFFFFFFFF;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                        }
                                    }
                                    if ((int)c.V1 <= 0) {
                                        c.V0 = c.V1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                    } else {
                                        c.V0 = c.V1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                        c.V0 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                                    }
                                }
                                // Scales k by both factors: A2 becomes k × A2 and A0 becomes k ×
                                // A0, each taken from LO (low 32 bits of the signed product).
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                                lhs = c.V1;
                                rhs = c.A2;
                                var result2 = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)result2;
                                c.HI = (uint)(result2 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 6, c.HI, c.LO, lhs, rhs, true);
                                c.A2 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                                lhs = c.V1;
                                rhs = c.A0;
                                var result3 = (long)(int)lhs * (long)(int)rhs;
                                c.LO = (uint)result3;
                                c.HI = (uint)(result3 >> 32);
                                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
                                // Reads the candidate's lane mask (1356) and its 1380 field; the
                                // two derived values are this field plus each scaled offset.
                                c.V0 = mem.ReadU32(c.S0 + 1356);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1356, c.V0);
                                c.V1 = mem.ReadU32(c.S0 + 1380);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1380, c.V1);
                                lhs = c.V0;
                                rhs = c.S7;
                                c.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 23, c.V0, lhs, rhs);
                                lhs = c.V1;
                                rhs = c.A2;
                                // A1 = candidate's 1380 + k × A2. V1 = candidate's 1380 + k × A0
                                // is formed on both paths below, so the neighbouring-lane checks
                                // can reuse A1 and V1 even when the own-lane test fails.
                                c.A1 = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 6, c.A1, lhs, rhs);
                                c.A0 = c.LO;
                                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                                // Tests whether the candidate occupies the calling car's own lane
                                // (bit S7).
                                if (c.V0 == 0) {
                                    lhs = c.V1;
                                    rhs = c.A0;
                                    c.V1 = unchecked(lhs + rhs);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                                } else {
                                    lhs = c.V1;
                                    rhs = c.A0;
                                    c.V1 = unchecked(lhs + rhs);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                                    lhs = c.S1;
                                    rhs = c.S7;
                                    c.V0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 23, c.V0, lhs, rhs);
                                    // The own-lane slot is taken only if S7 is not yet in S1. The
                                    // first qualifying car in scan order therefore wins, and later
                                    // cars in that lane are ignored.
                                    if (c.V0 == 0) {
                                        lhs = c.S1;
                                        rhs = c.S7;
                                        c.S1 = lhs | rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 23, c.S1, lhs, rhs);
                                        lhs = c.S4;
                                        c.S4 = unchecked(c.S4 + 1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, lhs);
                                        // Fills the own-lane slot: A1 at +28, V1 at +40, car
                                        // pointer at +4 and gap at +16, replacing the defaults.
                                        mem.WriteU32(c.S3 + 28, c.A1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S3 + 28, c.A1);
                                        mem.WriteU32(c.S3 + 40, c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 40, c.V1);
                                        mem.WriteU32(c.S3 + 4, c.S0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + 4, c.S0);
                                        mem.WriteU32(c.S3 + 16, c.A3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S3 + 16, c.A3);
                                    }
                                }
                                // Checks the lane below only when n-1, as unsigned, is below 14.
                                // That means n is 1 to 14; n = 0 wraps to a huge value and is
                                // skipped.
                                c.V0 = mem.ReadU32(c.S2 + 1732);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1732, c.V0);
                                lhs = c.V0;
                                c.V0 = unchecked(c.V0 - 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, lhs);
                                lhs = c.V0;
                                c.V0 = c.V0 < 14 ? 1u : 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)14, c.V0, lhs);
                                if (c.V0 != 0) {
                                    // A single candidate can claim this slot in the same pass as
                                    // the own-lane slot if its mask has both bits set.
                                    c.V0 = mem.ReadU32(c.S0 + 1356);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1356, c.V0);
                                    lhs = c.V0;
                                    rhs = c.FP;
                                    c.V0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 30, c.V0, lhs, rhs);
                                    if (c.V0 == 0) {
                                        lhs = c.S1;
                                        rhs = c.FP;
                                        c.V0 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 30, c.V0, lhs, rhs);
                                    } else {
                                        lhs = c.S1;
                                        rhs = c.FP;
                                        c.V0 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 30, c.V0, lhs, rhs);
                                        // The same first-wins rule applies, using bit FP for the
                                        // lane below.
                                        if (c.V0 == 0) {
                                            lhs = c.S1;
                                            rhs = c.FP;
                                            c.S1 = lhs | rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 30, c.S1, lhs, rhs);
                                            lhs = c.S4;
                                            c.S4 = unchecked(c.S4 + 1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, lhs);
                                            // Reloads the base so that T0-9908 names the record's
                                            // first word. The lane-below slot then takes A1 at
                                            // +24, V1 at +36, the car pointer at +0 and the gap at
                                            // +12.
                                            c.T0 = 2148597760;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                                            mem.WriteU32(c.S3 + 24, c.A1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S3 + 24, c.A1);
                                            mem.WriteU32(c.S3 + 36, c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 36, c.V1);
                                            mem.WriteU32(c.T0 - 9908, c.S0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.T0 - 9908, c.S0);
                                            mem.WriteU32(c.S3 + 12, c.A3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S3 + 12, c.A3);
                                        }
                                    }
                                }
                                // Checks the lane above only when n+1, as unsigned, is below 14,
                                // so n runs from -1 to 12.
                                c.V0 = mem.ReadU32(c.S2 + 1732);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1732, c.V0);
                                lhs = c.V0;
                                c.V0 = unchecked(c.V0 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, lhs);
                                lhs = c.V0;
                                c.V0 = c.V0 < 14 ? 1u : 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)14, c.V0, lhs);
                                if (c.V0 != 0) {
                                    // Uses bit S6 and the same first-wins rule for the lane above.
                                    c.V0 = mem.ReadU32(c.S0 + 1356);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1356, c.V0);
                                    lhs = c.V0;
                                    rhs = c.S6;
                                    c.V0 = lhs & rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 22, c.V0, lhs, rhs);
                                    if (c.V0 == 0) {
                                        lhs = c.S1;
                                        rhs = c.S6;
                                        c.V0 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 22, c.V0, lhs, rhs);
                                    } else {
                                        lhs = c.S1;
                                        rhs = c.S6;
                                        c.V0 = lhs & rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 22, c.V0, lhs, rhs);
                                        if (c.V0 == 0) {
                                            lhs = c.S1;
                                            rhs = c.S6;
                                            c.S1 = lhs | rhs;
                                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 22, c.S1, lhs, rhs);
                                            lhs = c.S4;
                                            c.S4 = unchecked(c.S4 + 1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, lhs);
                                            // Fills the lane-above slot: A1 at +32, V1 at +44, car
                                            // pointer at +8 and gap at +20.
                                            mem.WriteU32(c.S3 + 32, c.A1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S3 + 32, c.A1);
                                            mem.WriteU32(c.S3 + 44, c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 44, c.V1);
                                            mem.WriteU32(c.S3 + 8, c.S0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + 8, c.S0);
                                            mem.WriteU32(c.S3 + 20, c.A3);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S3 + 20, c.A3);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Advances the scan counter on every path. Skipped, out-of-range and
                // already-claimed candidates all count toward the list-length bound.
                lhs = c.S5;
                c.S5 = unchecked(c.S5 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, lhs);
            }
            // Restores RA, FP and S0–S7 from the frame, then releases the 64 bytes; the record at
            // S3 keeps the results.
            c.RA = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
            c.FP = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56, c.FP);
            c.S7 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52, c.S7);
            c.S6 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48, c.S6);
            c.S5 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
            c.S4 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            var tf = c.SP;
            c.SP = unchecked(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, tf);
        }
    }
}
