/*
 * Runs a routine against emulated CPU registers and memory. It saves registers on the emulated
 * stack, then calls func_80016374 with the signed halfword at the A1 pointer and keeps the
 * returned pointer in T3. At T3, the bytes at offsets 172 and 173 add up to an entry count, and
 * each entry byte from offset 175 packs a group in its upper bits and a bit number in its low
 * three bits. Starting from the byte index held at the A2 pointer, entries are walked circularly
 * to find one of the current group whose bit is still clear in a per-group bitmap; that bit is set
 * and its position is written back through A2. At most two passes are made, the second with the
 * group replaced by one minus itself.
 */
using System;
using System.Runtime.CompilerServices;

using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Puts the quotient in LO and the remainder in HI of a signed 32-bit division. A zero
        /// divisor leaves both unchanged, so no .NET DivideByZeroException is raised and the
        /// caller's Bios.Break check handles that case.
        /// </summary>
        private static void SignedDivide(CpuContext c, uint dividend, uint divisor) {
            if (divisor == 0u) {
                return;
            }
            // In C#, int.MinValue / -1 throws OverflowException, so the wrapped result (quotient
            // 0x80000000, remainder 0) is written directly.
            if (dividend == 0x80000000u && divisor == uint.MaxValue) {
                c.LO = 0x80000000u;
                c.HI = 0u;
            } else {
                c.LO = (uint)((int)dividend / (int)divisor);
                c.HI = (uint)((int)dividend % (int)divisor);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FindSimilarCar__11tCarManagerR10tCarModelsRcsP10tCarModels_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint x, y, shift;
            bool minusOne, bitSet;
            bool found = false;

            // prologue
            x = c.SP;
            // Reserves a 32-byte frame. S0, S1 and RA are stored at offsets 16, 20 and 24, and the
            // epilogue reads them back from the same slots, so the two sets of offsets must stay
            // in step.
            c.SP = x - 32u;
            // Each Pgxp call mirrors the operation just before it into the tracking state, and
            // only when CpuTracking is on. Invalidate marks a register whose loaded value is not
            // tracked.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, x);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // S1 keeps the incoming A1 pointer. Its halfword is the call argument now, and its
            // word is the bitmap base later.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.A1 = (uint)(short)mem.ReadU16(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
            // S0 keeps the A2 pointer to the start index byte, which is read on each step and
            // overwritten by a successful match.
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            // The callee's V0 result is copied into T3 below and serves as the base for every
            // entry read.
            c.RA = 0x80017880u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80016374(c, m);

            c.V1 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.T3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 2, c.T3);
            x = c.T3; y = c.V1;
            c.V1 = x + y;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 11, 3, c.V1, x, y);
            // This read is the signed byte of the starting entry; its value shifted right by 3
            // becomes T2, the group to match. For a negative byte, 7 is added before the shift.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 175u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if ((int)c.V0 >= 0) {
                x = c.V0;
                c.T2 = x >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 2, 3, c.T2, x);
            } else {
                x = c.V0;
                c.T2 = x >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 2, 3, c.T2, x);
                x = c.V0;
                c.V0 = x + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)7, c.V0, x);
                x = c.V0;
                c.T2 = x >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(10, 2, 3, c.T2, x);
            }
            // T4 counts outer passes, and the loop stops when it reaches 2.
            c.T4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 0, c.T4);
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU8(c.T3 + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = mem.ReadU8(c.T3 + 173u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            x = c.V0;
            // T7 = 0x80050000 + 6700 = 0x80051A2C, a fixed base that is added to the word at S1 to
            // reach the per-group bitmaps.
            c.T7 = x + 6700u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 2, (short)6700, c.T7, x);
            // T6 is the entry count, the sum of two unsigned bytes and so between 0 and 510. It
            // serves as both the walk bound and the divisor for wrapping.
            x = c.V1; y = c.A0;
            c.V1 = x + y;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, x, y);
            c.T6 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(14, 3, c.T6);
            x = c.V1;
            c.T5 = x << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(13, 3, 16, c.T5, x);
            // T8 is 1 only when the count is non-zero. With a zero count the inner walk is
            // skipped, and both passes end without a match.
            x = 0u; y = c.T5;
            c.T8 = x < y ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(24, 0, 13, c.T8, x, y);

            while (true) {
                Interrupts.Poll(c, m);
                // T0 is the step offset i from the start index and is reset to 0 at the start of
                // each pass.
                c.T0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                c.A0 = c.T5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 13, c.A0);
                if (c.T8 != 0u) {
                    x = c.T2;
                    c.V0 = x << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 10, 16, c.V0, x);
                    x = c.V0;
                    // T1 is this pass's group, sign-extended from the low 16 bits of T2.
                    c.T1 = (uint)((int)x >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 2, 16, c.T1, x);

                    while (true) {
                        Interrupts.Poll(c, m);
                        x = c.T0;
                        c.V0 = x << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, x);
                        x = c.V0;
                        c.A3 = (uint)((int)x >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 16, c.A3, x);
                        c.V1 = mem.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        x = c.A0;
                        // A2 recovers the count from A0, which holds count << 16, by an arithmetic
                        // shift.
                        c.A2 = (uint)((int)x >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 4, 16, c.A2, x);
                        x = c.A3; y = c.V1;
                        c.V1 = x + y;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 3, c.V1, x, y);

                        // The position is (i + start) mod count, taken from HI. For example, start
                        // 5, count 7 and i 3 give 8 mod 7 = 1, so the entry byte at T3 + 1 + 175
                        // is examined.
                        x = c.V1; y = c.A2;
                        SignedDivide(c, x, y);
                        if (Pgxp.CpuTracking) PgxpCpu.Div(3, 6, c.HI, c.LO, x, y, true);
                        // Breaks on the two cases SignedDivide treats specially: a zero divisor,
                        // and 0x80000000 divided by -1.
                        if (c.A2 == 0u) {
                            Bios.Break(c, m);
                        }
                        c.At = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        minusOne = c.A2 == c.At;
                        c.At = 0x80000000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        if (minusOne && c.V1 == c.At) {
                            Bios.Break(c, m);
                        }

                        c.V0 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                        x = c.T3; y = c.V0;
                        c.V0 = x + y;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 2, c.V0, x, y);
                        // The entry byte is read unsigned this time; its upper bits (>> 3) give
                        // its group and its low three bits give a bit number.
                        c.A0 = mem.ReadU8(c.V0 + 175u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        x = c.A0;
                        c.V1 = x >> 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 3, c.V1, x);
                        bool sameClass = c.V1 == c.T1;
                        x = c.T0;
                        // V0 = i + 1 is computed before the branch, so a group mismatch and an
                        // already-set bit both advance the walk by one.
                        c.V0 = x + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)1, c.V0, x);

                        if (sameClass) {
                            x = c.V1;
                            // Multiplies the group by 25 (3x, then times 8 for 24x, plus x) and
                            // later by 2, so each group owns a 50-byte block. For example, entry
                            // byte 19 gives group 2, block offset 100 and bit 3.
                            c.V0 = x << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, x);
                            x = c.V0; y = c.V1;
                            c.V0 = x + y;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                            x = c.V0;
                            c.V0 = x << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, x);
                            x = c.V0; y = c.V1;
                            c.V0 = x + y;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
                            c.V1 = mem.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                            x = c.V0;
                            c.V0 = x << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, x);
                            x = c.V1; y = c.V0;
                            c.V1 = x + y;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, x, y);
                            x = c.V1; y = c.T7;
                            c.V1 = x + y;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 15, c.V1, x, y);
                            // A1 is the bitmap byte at word(S1) + 50*group + T7, and the low three
                            // bits of the entry select one bit in it.
                            c.A1 = mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            x = c.A0;
                            c.A0 = x & 7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)7, c.A0, x);
                            shift = c.A0; x = c.A1;
                            c.V0 = (uint)((int)x >> ((int)shift & 31));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, (int)shift & 31, c.V0, x);
                            x = c.V0;
                            c.V0 = x & 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, x);
                            bitSet = c.V0 != 0u;
                            x = c.T0;
                            c.V0 = x + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)1, c.V0, x);

                            // A clear bit means the entry is free. It is marked as used by OR-ing
                            // in 1 << bit and writing the byte back before the position is stored.
                            if (!bitSet) {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                shift = c.A0; x = c.V0;
                                c.V0 = x << ((int)shift & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)shift & 31, c.V0, x);
                                x = c.A1; y = c.V0;
                                c.V0 = x | y;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 2, c.V0, x, y);
                                mem.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                                // The start index is read again from S0, and the same (i + start)
                                // mod count is recomputed to get the position to store.
                                c.V0 = mem.ReadU8(c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                x = c.A3; y = c.V0;
                                c.V0 = x + y;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, x, y);

                                x = c.V0; y = c.A2;
                                SignedDivide(c, x, y);
                                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 6, c.HI, c.LO, x, y, true);
                                if (c.A2 == 0u) {
                                    Bios.Break(c, m);
                                }
                                c.At = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                                minusOne = c.A2 == c.At;
                                c.At = 0x80000000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                                if (minusOne && c.V0 == c.At) {
                                    Bios.Break(c, m);
                                }

                                c.V1 = c.HI;
                                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Only the low byte of the position is written back at S0,
                                // replacing the start index. With V0 = 1 and found set, both loops
                                // end.
                                mem.WriteU8(c.S0, (byte)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V1);
                                found = true;
                                break;
                            }
                        }

                        // The walk continues while the sign-extended offset is below the count, so
                        // one pass looks at each of the count positions at most once.
                        c.T0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                        x = c.V0;
                        c.V0 = x << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, x);
                        x = c.V0;
                        c.V0 = (uint)((int)x >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, x);
                        x = c.V0; y = c.T6;
                        c.V0 = (int)x < (int)y ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 14, c.V0, x, y);
                        if (c.V0 == 0u) {
                            break;
                        }
                        x = c.T6;
                        // Restores A0 to count << 16 so that the next step can extract the divisor
                        // again.
                        c.A0 = x << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 14, 16, c.A0, x);
                    }

                    // A match leaves the outer loop at once, skipping the group flip and the pass
                    // count.
                    if (found) {
                        break;
                    }
                    x = c.T6;
                    c.A0 = x << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 14, 16, c.A0, x);
                }

                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                x = c.V0; y = c.T2;
                // T2 becomes 1 - T2, so group 0 becomes 1 and group 1 becomes 0 for the second
                // pass.
                c.T2 = x - y;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(10, 2, 10, c.T2, x, y);
                x = c.T4; y = c.V0;
                c.V0 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 2, c.V0, x, y);
                c.T4 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(12, 2, c.T4);
                x = c.V0;
                c.V0 = x << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, x);
                x = c.V0;
                c.V0 = (uint)((int)x >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, x);
                x = c.V0;
                // T4 of 1 starts the second pass, and 2 ends the search.
                c.V0 = (int)x < 2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, x);
                if (c.V0 == 0u) {
                    break;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            // Without a match V0 is also set to 1, so both exits leave V0 equal to 1.
            if (!found) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            // epilogue
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            // Restores S1 and S0 from the slots written in the prologue and then releases the
            // 32-byte frame.
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            x = c.SP;
            c.SP = x + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, x);
        }

        /// <summary>
        /// Dispatches through hook slot 63. A registered hook receives the same context and memory
        /// and replaces the call entirely; otherwise __16tListIteratorCarPcP11tCarManager_Orig
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(63)]
        public static void __16tListIteratorCarPcP11tCarManager(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[63];
            if (hook != null) {
                hook.Invoke(c, m);
                return;
            }
            __16tListIteratorCarPcP11tCarManager_Orig(c, m);
        }
    }
}
