/*
 * Game logic translated from MIPS into C#. It works on a CpuContext register file and a PSMemory
 * view of memory: arguments arrive in A0–A2, results leave in V0, and S registers and RA are saved
 * in a stack frame and restored before returning. The ValidCar body computes a 0-or-1 flag in V0
 * from a per-slot record, an info block and a cheat query. The list-iterator routines set up an
 * object, tear it down, and read one byte through it. Each public entry first checks its hook slot
 * and runs the handler there instead of the _Orig body. When Pgxp.CpuTracking is on, every
 * register or memory step is mirrored to PgxpCpu using MIPS register numbers (29 SP, 31 RA, 16–19
 * S0–S3, 2–5 V0–A1).
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using Console = System.Console;
using System.Runtime;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Takes the manager structure in A0 and an info structure in A1, and always leaves 1 or 0
        /// in V0. Both inputs are moved into S2 and S3, which survive the cheat call that follows,
        /// while A0 is reused as a scratch register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValidCar__18tTournamentManagerR8tCarInfo_Orig(CpuContext c, IMemory m) {
            // These locals hold register values captured just before an operation, so that PgxpCpu
            // receives the operands as they were before the destination register was overwritten.
            uint indexValue;
            uint doubledIndex;
            uint indexAddend;
            uint tripledIndex;
            uint tableBase;
            uint entryOffset;
            uint carId;
            uint carBase;
            uint carSlot;
            uint slotTimesFour;
            uint slotAddend;
            uint slotTimesFive;
            uint slotTimesTwenty;
            uint slotAddend2;
            uint slotTimesTwentyOne;
            uint slotOffset;
            uint recordTable;
            uint recordOffset;
            uint playerValue;
            uint carValue;
            uint difference;
            uint one;
            uint flags;
            uint tierOne;
            uint tierValue;
            uint ownedMask;
            uint requiredMask;
            PSMemory b = (PSMemory)m;
            var temp_sp = c.SP;
            // Opens a 40-byte frame. S0, S1, S2, S3 and RA go to offsets 16, 20, 24, 28 and 32,
            // and the same offsets are read back at exit.
            c.SP = (uint)((int)c.SP + -40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, temp_sp);
            b.WriteU32((uint)((int)c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            b.WriteU32((uint)((int)c.SP + 28), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            b.WriteU32((uint)((int)c.SP + 32), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            b.WriteU32((uint)((int)c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            b.WriteU32((uint)((int)c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // Reads an index from word 4 of the manager and a table base from word 24, then forms
            // base + index*12 as ((index<<1)+index)<<2. For example, index 3 gives offset 36.
            c.V1 = b.ReadU32((uint)((int)c.S2 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 4, c.V1);
            c.A0 = b.ReadU32((uint)((int)c.S2 + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 24, c.A0);
            indexValue = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, indexValue);
            doubledIndex = c.V0;
            indexAddend = c.V1;
            c.V0 = (uint)((int)doubledIndex + (int)indexAddend);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubledIndex, indexAddend);
            tripledIndex = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tripledIndex);
            tableBase = c.A0;
            entryOffset = c.V0;
            c.V0 = (uint)((int)tableBase + (int)entryOffset);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, tableBase, entryOffset);
            // Byte 2 of that 12-byte entry plus the word at manager offset 8 gives the slot number
            // used below.
            c.V1 = b.ReadU8((uint)((int)c.V0 + 2));
            // Byte loads are not tracked by PGXP, so the destination register's tracked value is
            // dropped instead of recorded.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = b.ReadU32((uint)((int)c.S2 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 8, c.V0);
            carId = c.V1;
            carBase = c.V0;
            c.V1 = (uint)((int)carId + (int)carBase);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, carId, carBase);
            carSlot = c.V1;
            // Builds slot*84 from shifts and adds: slot*4+slot = 5s, <<2 = 20s, +s = 21s, <<2 =
            // 84s, then adds 36. For example, slot 2 gives 168+36 = 204. A0 still holds the table
            // base from word 24, so S1 points at an 84-byte record in that same table.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, carSlot);
            slotTimesFour = c.V0;
            slotAddend = c.V1;
            c.V0 = (uint)((int)slotTimesFour + (int)slotAddend);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, slotTimesFour, slotAddend);
            slotTimesFive = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, slotTimesFive);
            slotTimesTwenty = c.V0;
            slotAddend2 = c.V1;
            c.V0 = (uint)((int)slotTimesTwenty + (int)slotAddend2);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, slotTimesTwenty, slotAddend2);
            slotTimesTwentyOne = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, slotTimesTwentyOne);
            slotOffset = c.V0;
            c.V0 = (uint)((int)c.V0 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)36, c.V0, slotOffset);
            recordTable = c.A0;
            recordOffset = c.V0;
            c.S1 = (uint)((int)recordTable + (int)recordOffset);
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 4, 2, c.S1, recordTable, recordOffset);
            // Byte 3 of the record: when it equals 10, S0 is set to 1 and both the info comparison
            // and the cheat query are skipped.
            c.V1 = b.ReadU8((uint)((int)c.S1 + 3));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.S0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            } else {
                c.S0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                // Otherwise S0 becomes 1 only when byte 2 of the info block equals record byte 3.
                // XOR gives 0 for equal bytes, and the unsigned "less than 1" test turns 0 into 1
                // and anything else into 0. For example, 5 vs 5 gives 0 and then 1; 5 vs 6 gives 3
                // and then 0.
                c.V0 = b.ReadU8((uint)((int)c.S3 + 2));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A0 = 13 is the argument for the cheat query below. It is set here because A0 is
                // not needed after the table base was consumed.
                c.A0 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                playerValue = c.V0;
                carValue = c.V1;
                c.V0 = (uint)((int)playerValue ^ (int)carValue);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, playerValue, carValue);
                difference = c.V0;
                one = c.S0;
                c.S0 = difference < one ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(16, 2, 16, c.S0, difference, one);
                // RA is loaded with a fixed return address before the call, as a jump-and-link
                // would set it, so code that inspects RA sees a consistent value.
                c.RA = 2147696104;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FECheat_IsCheatEnabled__F10tCheatCode(c, m);
                // A nonzero cheat result combined with a zero word at manager offset 4 forces S0
                // back to 1, overriding a failed byte comparison. The manager is re-read through
                // S2 because V0 was replaced by the call's result.
                if (c.V0 != 0u) {
                    c.V0 = b.ReadU32((uint)((int)c.S2 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4, c.V0);
                    if (c.V0 == 0u) {
                        c.S0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    }
                }
            }
            // Reads the halfword at record offset 12. When its bit of value 4 is clear, the result
            // is S0 unchanged and none of the checks below run.
            c.V0 = b.ReadU16((uint)((int)c.S1 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 12, c.V0);
            flags = c.V0;
            c.V0 = c.V0 & 4;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, flags);
            if (c.V0 == 0u) {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            } else {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                // Info byte 0 is sign-extended and compared with zero-extended record byte 18. A
                // mismatch leaves both flags true, so the result becomes 0.
                c.V1 = (uint)(sbyte)b.ReadU8((uint)((int)c.S3));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = b.ReadU8((uint)((int)c.S1 + 18));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // These two flags encode a shared tail. Both true clears S0 and copies it, giving
                // V0 = 0. Only copyResult true gives V0 = S0. Neither true keeps the V0 = S0
                // already moved in the branch taken.
                bool clearResult = true;
                bool copyResult = true;
                if (c.V1 != c.V0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Record byte 19 chooses the extra test. Value 1 needs no test, 0, 2 and 3
                    // each test info byte 196 in their own way, and any other value passes with
                    // S0.
                    c.V1 = b.ReadU8((uint)((int)c.S1 + 19));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    if (c.V1 == c.V0) {
                        tierOne = c.V1;
                        c.V0 = (int)c.V1 < 2 ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, tierOne);
                        clearResult = false;
                    } else {
                        tierValue = c.V1;
                        c.V0 = (int)c.V1 < 2 ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, tierValue);
                        // ownershipCheck selects the test below: 1 for byte value 0, 2 for value
                        // 2, 3 for value 3, and it stays 0 for anything else.
                        int ownershipCheck = 0;
                        if (c.V0 == 0u) {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ownershipCheck = 2;
                            } else {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 == c.V0) {
                                    c.V0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                    ownershipCheck = 3;
                                } else {
                                    c.V0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                }
                            }
                        } else {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == 0u) {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                ownershipCheck = 1;
                            } else {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                            }
                        }
                        // For value 0, the check passes only when info byte 196 is zero. A nonzero
                        // byte leaves both flags true and the result becomes 0.
                        if (ownershipCheck == 1) {
                            c.V0 = b.ReadU8((uint)((int)c.S3 + 196));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0u) {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                clearResult = false;
                                copyResult = false;
                            } else {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                            }
                        } else if (ownershipCheck == 2) {
                            c.V0 = b.ReadU8((uint)((int)c.S3 + 196));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 != 0u) {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                clearResult = false;
                                copyResult = false;
                            } else {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                            }
                        } else if (ownershipCheck == 3) {
                            // For value 3, every bit set in record byte 20 must also be set in
                            // info byte 196. For example, 0x06 & 0x04 = 0x04 equals the
                            // requirement and keeps S0, while 0x06 & 0x03 = 0x02 does not and
                            // gives 0.
                            c.V0 = b.ReadU8((uint)((int)c.S3 + 196));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = b.ReadU8((uint)((int)c.S1 + 20));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            ownedMask = c.V0;
                            requiredMask = c.V1;
                            c.V0 = ownedMask & requiredMask;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, ownedMask, requiredMask);
                            if (c.V0 == c.V1) {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                                clearResult = false;
                                copyResult = false;
                            } else {
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                            }
                        } else {
                            // Byte values other than 0–3 skip the byte-196 test; V0 already holds
                            // S0 from the move above.
                            clearResult = false;
                            copyResult = false;
                        }
                    }
                }
                // S0 is cleared here only so that the copy puts 0 into V0. S0 itself is restored
                // from the frame just below, so the caller sees the result only in V0.
                if (clearResult) {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
                if (copyResult) {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                }
            }
            // Restores RA and S0–S3 from the same frame offsets used on entry and releases the 40
            // bytes. The result stays in V0.
            c.RA = b.ReadU32((uint)((int)c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = b.ReadU32((uint)((int)c.SP + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = b.ReadU32((uint)((int)c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = b.ReadU32((uint)((int)c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = b.ReadU32((uint)((int)c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var temp_sp_2 = c.SP;
            c.SP = (uint)((int)c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, temp_sp_2);
        }
        /// <summary>
        /// Hook dispatch: when slot 552 holds a handler, that handler receives the same context and
        /// memory and the original body is not run; otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(552)]
        public static void __23tListIteratorTournamentPcP18tTournamentManager(CpuContext c, IMemory m) {
            var HOOK_552 = __HookSlots[552];
            if (HOOK_552 != null) {
                HOOK_552(c, m);
                return;
            }
            __23tListIteratorTournamentPcP18tTournamentManager_Orig(c, m);
        }
        /// <summary>
        /// Takes the object in A0, a value in A1 and a manager pointer in A2. It calls the base
        /// routine with A0 unchanged, A1 = 0 and A2 = the caller's A1, then finishes the object's
        /// own fields. The result in V0 is the object pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __23tListIteratorTournamentPcP18tTournamentManager_Orig(CpuContext c, IMemory m) {
            uint vtableHigh;
            PSMemory b = (PSMemory)m;
            var temp_sp = c.SP;
            c.SP = (uint)((int)c.SP + -32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, temp_sp);
            b.WriteU32((uint)((int)c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // A0 and A2 are parked in S0 and S1 because the base call may overwrite argument
            // registers. S0 and S1 are saved at frame offsets 16 and 20 first and restored before
            // returning.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            b.WriteU32((uint)((int)c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            b.WriteU32((uint)((int)c.SP + 24), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            c.RA = 2147696384;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __13tListIteratorPsPc(c, m);
            // V0 is reloaded from S0 after the call, so the caller gets the object pointer
            // regardless of what the base routine returned.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // The address built from this upper constant plus 5656 is written at object offset 12
            // after the base call, so that field ends with this value whatever the base routine
            // left there. The manager pointer from A2 goes to offset 16.
            c.V1 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            vtableHigh = c.V1;
            c.V1 = (uint)((int)c.V1 + 5656);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)5656, c.V1, vtableHigh);
            b.WriteU32((uint)((int)c.V0 + 12), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 12, c.V1);
            b.WriteU32((uint)((int)c.V0 + 16), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 16, c.S1);
            c.RA = b.ReadU32((uint)((int)c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = b.ReadU32((uint)((int)c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = b.ReadU32((uint)((int)c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var temp_sp_2 = c.SP;
            c.SP = (uint)((int)c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, temp_sp_2);
        }
        /// <summary>
        /// Hook dispatch for slot 553, following the same rule as the other hook entries: a
        /// registered handler replaces the original body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(553)]
        public static void ___23tListIteratorTournament(CpuContext c, IMemory m) {
            var HOOK_553 = __HookSlots[553];
            if (HOOK_553 != null) {
                HOOK_553(c, m);
                return;
            }
            ___23tListIteratorTournament_Orig(c, m);
        }
        /// <summary>
        /// Writes the same upper-constant-plus-5656 address into offset 12 of the object in A0
        /// before calling the base teardown with that same A0. Only RA needs saving, so the 24-byte
        /// frame holds just RA at offset 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___23tListIteratorTournament_Orig(CpuContext c, IMemory m) {
            uint vtableHigh;
            PSMemory b = (PSMemory)m;
            var temp_sp = c.SP;
            c.SP = (uint)((int)c.SP + -24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, temp_sp);
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            vtableHigh = c.V0;
            c.V0 = (uint)((int)c.V0 + 5656);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)5656, c.V0, vtableHigh);
            b.WriteU32((uint)((int)c.SP + 16), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            b.WriteU32((uint)((int)c.A0 + 12), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12, c.V0);
            c.RA = 2147696448;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___13tListIterator(c, m);
            c.RA = b.ReadU32((uint)((int)c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var temp_sp_2 = c.SP;
            c.SP = (uint)((int)c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, temp_sp_2);
        }
        /// <summary>
        /// Hook dispatch for slot 554; a registered handler replaces the original body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(554)]
        public static void Value__23tListIteratorTournament7tPlayer(CpuContext c, IMemory m) {
            var HOOK_554 = __HookSlots[554];
            if (HOOK_554 != null) {
                HOOK_554(c, m);
                return;
            }
            Value__23tListIteratorTournament7tPlayer_Orig(c, m);
        }
        /// <summary>
        /// Leaf routine with no stack frame and no calls. It follows the pointer stored at A0
        /// offset 4 and returns the zero-extended byte at that address in V0; for example, a byte
        /// value of 0xFF comes back as 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Value__23tListIteratorTournament7tPlayer_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            c.V0 = b.ReadU32((uint)((int)c.A0 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
            c.V0 = b.ReadU8((uint)((int)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        }
    }
}
