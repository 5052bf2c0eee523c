/*
 * Works out per-object lane data and a change in road yaw by reading fields of an object whose
 * address comes in through A0, using emulated CPU registers in CpuContext and memory through
 * PSMemory. The lane method clears a bit mask at offset 1356. Unless a flag bit is set, it calls
 * AIWorld_LaneIndex__Fii three times and sets one mask bit for each lane from the low edge to the
 * high edge. The yaw method checks a flag, calls Newton_CalculateSliceYaw__Fi for the next slice
 * index, and returns the yaw difference in V0, moved by 1024 once if it falls outside -512..512.
 * Each register or memory step is mirrored to PgxpCpu only while Pgxp.CpuTracking is on. The hook
 * entry points run a registered delegate from __HookSlots when there is one, and otherwise run the
 * matching _Orig body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// Builds the lane mask at offset 1356 and a lane index at offset 1732 for the object in
        /// A0; callers must pass the object address in A0, and the method returns nothing in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIWorld_CalculateLaneInfo__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // Every load and store below goes through PSMemory, so the IMemory passed in must
            // really be a PSMemory, or this cast throws.
            var b = (PSMemory)m;
            // A 32-byte frame holds the caller's S0, S1 and RA at offsets 16, 20 and 24; the end
            // of the method restores all three and pops the frame.
            var t0 = c.SP;
            c.SP = c.SP - 32;
            // $sp = $sp - 32
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, t0);
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 keeps the object address for the whole method, because A0 is reused as an
            // argument for each AIWorld_LaneIndex__Fii call.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // Bit value 4 of the word at offset 1392 picks the path: if it is set, the method only
            // clears the mask and returns.
            c.V0 = b.ReadU32(c.S1 + 1392);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1392, c.V0);
            var t1 = c.V0;
            c.V0 = c.V0 & 4;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, t1);
            if (c.V0 != 0) {
                // Both paths clear the mask first, so every early exit leaves it zero rather than
                // stale.
                b.WriteU32(c.S1 + 1356, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1356, 0);
            } else {
                b.WriteU32(c.S1 + 1356, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1356, 0);
                // First lane lookup: A0 is the sign-extended halfword at offset 8 and A1 is the
                // word at offset 1396, with no offset added.
                c.A0 = (uint)(short)b.ReadU16(c.S1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 8, c.A0);
                c.A1 = b.ReadU32(c.S1 + 1396);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 1396, c.A1);
                uint t2;
                t2 = 0;
                c.S0 = 32768;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 0, (ushort)32768, c.S0, t2);
                c.RA = 2147958444;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIWorld_LaneIndex__Fii(c, m);
                // A0 is read again from memory because the call may have changed argument
                // registers.
                c.A0 = (uint)(short)b.ReadU16(c.S1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 8, c.A0);
                c.A1 = b.ReadU32(c.S1 + 1396);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 1396, c.A1);
                c.V1 = b.ReadU32(c.S1 + 620);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 620, c.V1);
                // The result of the first lookup goes to offset 1732 and is not used in the mask.
                b.WriteU32(c.S1 + 1732, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1732, c.V0);
                // Low-edge position is the offset-1396 value minus the offset-620 value plus
                // 32768; for example 100000 - 40000 + 32768 = 92768.
                var t3 = c.A1;
                var t4 = c.V1;
                c.A1 = t3 - t4;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, t3, t4);
                var t5 = c.A1;
                var t6 = c.S0;
                c.A1 = t5 + t6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, t5, t6);
                c.RA = 2147958472;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIWorld_LaneIndex__Fii(c, m);
                c.A1 = b.ReadU32(c.S1 + 1396);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 1396, c.A1);
                c.V1 = b.ReadU32(c.S1 + 620);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 620, c.V1);
                c.A0 = (uint)(short)b.ReadU16(c.S1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 8, c.A0);
                // High-edge position is the offset-1396 value plus the offset-620 value minus
                // 32768; for the same inputs 100000 + 40000 - 32768 = 107232.
                var t7 = c.A1;
                var t8 = c.V1;
                c.A1 = t7 + t8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, t7, t8);
                var t9 = c.A1;
                var t10 = c.S0;
                c.A1 = t9 - t10;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 16, c.A1, t9, t10);
                // S0 now keeps the low-edge index across the third call.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2147958500;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIWorld_LaneIndex__Fii(c, m);
                // A1 holds the high-edge index; the mask loop runs from S0 up to A1.
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                var t11 = c.A1;
                // Both indices must be 0..13 in an unsigned compare, so a negative index counts as
                // huge and leaves the mask at zero; the flags set in the skipped branches are not
                // used afterwards.
                c.V0 = (uint)(c.A1 < 14 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, (ushort)14, c.V0, t11);
                if (c.V0 == 0) {
                    var t12 = c.S0;
                    c.V0 = (uint)(c.S0 < 14 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, (ushort)14, c.V0, t12);
                } else {
                    var t13 = c.S0;
                    c.V0 = (uint)(c.S0 < 14 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, (ushort)14, c.V0, t13);
                    if (c.V0 == 0) {
                        var t14 = c.A1;
                        var t15 = c.S0;
                        // When the high index is below the low index (signed), the range is empty
                        // and the mask stays zero.
                        c.V0 = (uint)((int)t14 < (int)t15 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 16, c.V0, t14, t15);
                    } else {
                        var t16 = c.A1;
                        var t17 = c.S0;
                        c.V0 = (uint)((int)t16 < (int)t17 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 16, c.V0, t16, t17);
                        if (c.V0 != 0) {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        } else {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            // A2 stays 1 and is shifted left by the current index to make each
                            // lane bit.
                            c.A2 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            // Trace with low 2 and high 4: the mask goes to 4, then 12, then 28
                            // (bits 2, 3 and 4), and the loop ends once the index reaches 5.
                            while (true) {
                                // Interrupts are polled once per pass, so pending interrupts can
                                // run inside this loop.
                                Interrupts.Poll(c, m);
                                var t19 = c.A0;
                                c.V0 = c.A2 << ((int)t19 & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, (int)t19 & 31, c.V0, c.A2);
                                c.V1 = b.ReadU32(c.S1 + 1356);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1356, c.V1);
                                var t20 = c.A0;
                                c.A0 = c.A0 + 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, t20);
                                var t21 = c.V1;
                                var t22 = c.V0;
                                c.V1 = t21 | t22;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t21, t22);
                                var t23 = c.A1;
                                var t24 = c.A0;
                                c.V0 = (uint)((int)t23 < (int)t24 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, t23, t24);
                                // The exit test comes before the store, so the last OR result is
                                // written after the loop instead.
                                if (c.V0 != 0) break;
                                b.WriteU32(c.S1 + 1356, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 1356, c.V1);
                            }
                            b.WriteU32(c.S1 + 1356, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 1356, c.V1);
                        }
                    }
                }
            }
            // Restores RA, S1 and S0 from the frame and pops 32 bytes, undoing the prologue.
            c.RA = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var t25 = c.SP;
            c.SP = c.SP + 32;
            // $sp = $sp + 32
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t25);
        }

        /// <summary>
        /// Runs the delegate in hook slot 451 when one is registered, and skips the built-in body;
        /// otherwise it falls through to AIWorld_CalculateDeltaRoadYaw__FP8Car_tObj_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(451)]
        public static void AIWorld_CalculateDeltaRoadYaw__FP8Car_tObj(CpuContext c, IMemory m) {
            var slot = __HookSlots[451];
            if (slot is not null) {
                slot(c, m);
                return;
            }
            AIWorld_CalculateDeltaRoadYaw__FP8Car_tObj_Orig(c, m);
        }
        
        /// <summary>
        /// Returns in V0 the yaw of the slice after the object's index minus the yaw at offset 376,
        /// or 0 when flag bit value 8 at offset 608 is clear.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIWorld_CalculateDeltaRoadYaw__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            var b = (PSMemory)m;
            var t0 = c.SP;
            c.SP = c.SP - 24;
            // $sp = $sp - 24
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, t0);
            // V1 holds the object address so that A0 is free to carry the result and the call
            // argument.
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            b.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.V0 = b.ReadU32(c.V1 + 608);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608, c.V0);
            var t1 = c.V0;
            c.V0 = c.V0 & 8;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)8, c.V0, t1);
            if (c.V0 == 0) {
                // A0 is the return value; leaving it 0 here gives a result of 0 for objects
                // without the flag.
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            } else {
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                // A2 is the object's current index, the sign-extended halfword at offset 8.
                c.A2 = (uint)(short)b.ReadU16(c.V1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 8, c.A2);
                // A1 is a count read from a fixed global address, which is used to wrap the next
                // index.
                c.A1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = b.ReadU32(c.A1 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 9540, c.A1);
                // S0 keeps the object's yaw from offset 376 across the call, because it is needed
                // afterwards.
                c.S0 = b.ReadU32(c.V1 + 376);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V1 + 376, c.S0);
                var t2 = c.A2;
                c.A0 = c.A2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, (short)1, c.A0, t2);
                var t3 = c.A0;
                var t4 = c.A1;
                c.V0 = (uint)((int)t3 < (int)t4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, t3, t4);
                // The next index is index + 1, wrapping to index - (count - 1) once it reaches the
                // count; with count 100, index 50 gives 51 and index 99 gives 0.
                if (c.V0 != 0) {
                    var t5 = c.A1;
                    c.V0 = c.A1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)-1, c.V0, t5);
                } else {
                    var t6 = c.A1;
                    c.V0 = c.A1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)-1, c.V0, t6);
                    var t7 = c.A2;
                    var t8 = c.V0;
                    c.A0 = t7 - t8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 2, c.A0, t7, t8);
                }
                c.RA = 2147958664;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Newton_CalculateSliceYaw__Fi takes the slice index in A0 and leaves a yaw in V0.
                Newton_CalculateSliceYaw__Fi(c, m);
                var t9 = c.V0;
                var t10 = c.S0;
                c.A0 = t9 - t10;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 16, c.A0, t9, t10);
                // A difference above 512 loses 1024, and one below -512 gains 1024, only once: 600
                // becomes -424, -600 becomes 424, and 2000 becomes 976.
                var t11 = c.A0;
                c.V0 = (uint)((int)c.A0 < 513 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)513, c.V0, t11);
                if (c.V0 != 0) {
                    var t12 = c.A0;
                    c.V0 = (uint)((int)c.A0 < -512 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)-512, c.V0, t12);
                } else {
                    var t13 = c.A0;
                    c.V0 = (uint)((int)c.A0 < -512 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)-512, c.V0, t13);
                    var t14 = c.A0;
                    c.A0 = c.A0 - 1024;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1024, c.A0, t14);
                    var t15 = c.A0;
                    c.V0 = (uint)((int)t15 < -512 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)-512, c.V0, t15);
                }
                // V0 is set only from the -512 check on the unadjusted difference, because a value
                // above 512 minus 1024 is never below -512.
                if (c.V0 != 0) {
                    var t18 = c.A0;
                    c.A0 = c.A0 + 1024;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1024, c.A0, t18);
                }
            }
            c.RA = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // Copies the result into V0 after the saved registers are restored; this works because
            // A0 is not one of the restored registers.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            var t19 = c.SP;
            c.SP = c.SP + 24;
            // $sp = $sp + 24
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t19);
        }

        /// <summary>
        /// Runs the delegate in hook slot 452 when one is registered; otherwise it calls
        /// AIWorld_CalcRoadBend__FP8Car_tObji_Orig with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(452)]
        public static void AIWorld_CalcRoadBend__FP8Car_tObji(CpuContext c, IMemory m) {
            var slot = __HookSlots[452];
            if (slot is not null) {
                slot(c, m);
                return;
            }
            AIWorld_CalcRoadBend__FP8Car_tObji_Orig(c, m);
        }
    }
}
