/*
 * Scans a 16-entry table of 60-byte records and returns the index of the active record to act on
 * in V0, or 0xFFFFFFFF when it picks none. Before the scan it adds a global word to the value that
 * gettick leaves in V0, and it measures each record's age as that sum minus the record's stored
 * time. Records that the checks flag are retired: their active halfword is cleared and the word at
 * the table base is decremented. Among the other records it keeps the highest halfword at offset 4
 * of the record's linked block. Ties go to the smaller age, then to the larger halfword at record
 * offset 10. The method mirrors the MIPS calling convention: callee-saved registers are spilled to
 * a 72-byte frame and restored before return, and RA is loaded with the call-site return address
 * before each call.
 */
#nullable disable
using System;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_ChooseEvent_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m) {

            // Every memory access below goes through the concrete PSMemory, so the IMemory passed
            // in must be that type or this cast throws.
            RecompOne.Runtime.Memory.PSMemory mapped = (RecompOne.Runtime.Memory.PSMemory)m;

            // 0x8007DB48  addiu sp, sp, -0x48
            uint t2 = c.SP;
            // Opens the 72-byte frame; saved registers live at offsets 32 to 68, and offsets 16,
            // 20 and 24 hold the scan's locals.
            c.SP = c.SP - 72u;
            // Each "if (CpuTracking)" line repeats the operation just done in the Pgxp shadow
            // tracker, using MIPS register numbers (29 is sp, 31 is ra), so the emulated state and
            // the tracked state stay in step.
            if (CpuTracking) PgxpCpu.Addi(29, 29, (short)-72, c.SP, t2);

            // 0x8007DB4C  sw s4, 0x30(sp)
            mapped.WriteU32(c.SP + 48u, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);

            // S4 becomes the chosen index; starting at 0xFFFFFFFF means "no record chosen" is
            // returned when nothing qualifies.
            c.S4 = uint.MaxValue;
            if (CpuTracking) PgxpCpu.Const(20, c.S4);

            // 0x8007DB54  sw ra, 0x44(sp)
            mapped.WriteU32(c.SP + 68u, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 68u, c.RA);

            // 0x8007DB58  sw fp, 0x40(sp)
            mapped.WriteU32(c.SP + 64u, c.FP);
            if (CpuTracking) PgxpCpu.Sw(30, c.SP + 64u, c.FP);

            // 0x8007DB5C  sw s7, 0x3c(sp)
            mapped.WriteU32(c.SP + 60u, c.S7);
            if (CpuTracking) PgxpCpu.Sw(23, c.SP + 60u, c.S7);

            // 0x8007DB60  sw s6, 0x38(sp)
            mapped.WriteU32(c.SP + 56u, c.S6);
            if (CpuTracking) PgxpCpu.Sw(22, c.SP + 56u, c.S6);

            // 0x8007DB64  sw s5, 0x34(sp)
            mapped.WriteU32(c.SP + 52u, c.S5);
            if (CpuTracking) PgxpCpu.Sw(21, c.SP + 52u, c.S5);

            // 0x8007DB68  sw s3, 0x2c(sp)
            mapped.WriteU32(c.SP + 44u, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);

            // 0x8007DB6C  sw s2, 0x28(sp)
            mapped.WriteU32(c.SP + 40u, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);

            // 0x8007DB70  sw s1, 0x24(sp)
            mapped.WriteU32(c.SP + 36u, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);

            // 0x8007DB74  sw s0, 0x20(sp)
            mapped.WriteU32(c.SP + 32u, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);

            // RA is set to the caller-visible return address before the call, as a jal would, so
            // any callee that reads RA sees the expected value.
            c.RA = 2148433696u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            gettick(c, m);

            // FP holds the best age found so far; starting at 0xFFFFFFFF lets any smaller unsigned
            // age win the first tie comparison.
            c.FP = c.S4;
            if (CpuTracking) PgxpCpu.Move(30, 20, c.FP);

            // S7 is the record index, 0 to 15.
            c.S7 = 0;
            if (CpuTracking) PgxpCpu.Move(23, 0, c.S7);

            c.A1 = 2148859904u;
            if (CpuTracking) PgxpCpu.Lui(5, c.A1);

            c.V1 = 2148859904u;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);

            c.V1 = mapped.ReadU32(c.V1 - 27776u);
            if (CpuTracking) PgxpCpu.Lw(3, c.V1 - 27776u, c.V1);

            uint t3 = c.A1;
            // S3 walks the table; it starts at the same address later re-derived as A1 - 27748,
            // which is also where the record count is decremented.
            c.S3 = c.A1 - 27748u;
            if (CpuTracking) PgxpCpu.Addi(19, 5, (short)-27748, c.S3, t3);

            // Offset 20 holds the best priority seen, starting at 0, so a record's priority must
            // be at least 0 to be considered.
            mapped.WriteU32(c.SP + 20u, 0u);
            if (CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);

            // Offset 24 holds the offset-10 halfword of the current best record, used only to
            // break exact age ties.
            mapped.WriteU16(c.SP + 24u, (ushort)0);
            if (CpuTracking) PgxpCpu.Sh(0, c.SP + 24u, 0u);

            uint t7 = c.V0;
            uint t8 = c.V1;
            c.V0 = t7 + t8;
            if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t7, t8);

            // Offset 16 holds "now", the gettick result plus the global word read above; every
            // record's age is measured against it.
            mapped.WriteU32(c.SP + 16u, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);

            while (true) {
                // Polls interrupts once per record, so pending interrupts can be handled during
                // the scan.
                Interrupts.Poll(c, m);

                c.V0 = mapped.ReadU16(c.S3 + 8u);
                if (CpuTracking) PgxpCpu.Lh(2, c.S3 + 8u, c.V0);

                // A zero halfword at offset 8 marks an inactive record; it is skipped with S5
                // cleared.
                if (c.V0 == 0) {
                    c.S5 = 0;
                    if (CpuTracking) PgxpCpu.Move(21, 0, c.S5);
                } else {
                    c.S5 = 0;
                    if (CpuTracking) PgxpCpu.Move(21, 0, c.S5);

                    c.S6 = c.S5;
                    if (CpuTracking) PgxpCpu.Move(22, 21, c.S6);

                    // S1 is the record's linked block; its halfword at 2 is a time limit and its
                    // halfword at 4 is the priority.
                    c.S1 = mapped.ReadU32(c.S3 + 16u);
                    if (CpuTracking) PgxpCpu.Lw(17, c.S3 + 16u, c.S1);

                    // Offset 12 is the record's start time; S2 = now minus it, an unsigned age.
                    c.V0 = mapped.ReadU32(c.S3 + 12u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S3 + 12u, c.V0);

                    c.A1 = mapped.ReadU32(c.SP + 16u);
                    if (CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);

                    c.V1 = mapped.ReadU16(c.S1 + 2u);
                    if (CpuTracking) PgxpCpu.Lh(3, c.S1 + 2u, c.V1);

                    // A zero limit never expires the record. Otherwise S5 = limit < age
                    // (unsigned). For example, a limit of 100 with an age of 150 sets S5 to 1,
                    // while an age of 100 leaves it at 0.
                    if (c.V1 == 0) {
                        uint t11 = c.A1;
                        uint t12 = c.V0;
                        c.S2 = t11 - t12;
                        if (CpuTracking) PgxpCpu.Sub(18, 5, 2, c.S2, t11, t12);
                    } else {
                        uint t13 = c.A1;
                        uint t14 = c.V0;
                        c.S2 = t13 - t14;
                        if (CpuTracking) PgxpCpu.Sub(18, 5, 2, c.S2, t13, t14);

                        c.V0 = c.V1;
                        if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);

                        uint t15 = c.V0;
                        uint t16 = c.S2;
                        c.S5 = t15 < t16 ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Sltu(21, 2, 18, c.S5, t15, t16);
                    }

                    c.V0 = 2148859904u;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);

                    c.V1 = mapped.ReadU32(c.V0 - 26776u);
                    if (CpuTracking) PgxpCpu.Lw(3, c.V0 - 26776u, c.V1);

                    c.V0 = 1u;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);

                    // The second retirement check runs only when the global word at 0x80150000 -
                    // 26776 equals exactly 1.
                    if (c.V1 == c.V0) {
                        c.A0 = c.S1;
                        if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                        c.RA = 2148433820u;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        // func_800E7A74 gets the linked block in A0; only the low byte of its
                        // result is tested.
                        func_800E7A74(c, m);

                        uint t17 = c.V0;
                        c.V0 = c.V0 & 255u;
                        if (CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t17);

                        if (c.V0 != 0) {
                            // S0 is loaded before the call so it survives it as a callee-saved
                            // register; S6 is set when this priority is lower (signed) than the
                            // value func_800E7BE8 returns.
                            c.S0 = mapped.ReadU16(c.S1 + 4u);
                            if (CpuTracking) PgxpCpu.Lh(16, c.S1 + 4u, c.S0);

                            c.RA = 2148433844u;
                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800E7BE8(c, m);

                            uint t18 = c.S0;
                            uint t19 = c.V0;
                            c.S0 = (int)t18 < (int)t19 ? 1u : 0u;
                            if (CpuTracking) PgxpCpu.Slt(16, 16, 2, c.S0, t18, t19);

                            if (c.S0 != 0) {
                                c.S6 = 1u;
                                if (CpuTracking) PgxpCpu.Const(22, c.S6);
                            }
                        }
                    }

                    c.A1 = 2148859904u;
                    if (CpuTracking) PgxpCpu.Lui(5, c.A1);

                    // Either check marks the record for retirement: its active flag is cleared and
                    // the word at the table base is decremented, and the record is not considered
                    // for selection.
                    if (c.S5 != 0 || c.S6 != 0) {
                        mapped.WriteU16(c.S3 + 8u, (ushort)0);
                        if (CpuTracking) PgxpCpu.Sh(0, c.S3 + 8u, 0u);

                        c.V0 = mapped.ReadU32(c.A1 - 27748u);
                        if (CpuTracking) PgxpCpu.Lw(2, c.A1 - 27748u, c.V0);

                        uint t20 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, t20);

                        mapped.WriteU32(c.A1 - 27748u, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.A1 - 27748u, c.V0);
                    } else {
                        // A0 is this record's priority and A1 the best priority so far; both come
                        // from 16-bit reads, so the signed compare works on 0 to 65535.
                        c.A0 = mapped.ReadU16(c.S1 + 4u);
                        if (CpuTracking) PgxpCpu.Lh(4, c.S1 + 4u, c.A0);

                        c.A1 = mapped.ReadU32(c.SP + 20u);
                        if (CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);

                        uint t21 = c.A1;
                        uint t22 = c.A0;
                        c.V0 = (int)t21 < (int)t22 ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, t21, t22);

                        // Priority not above the best: only an equal priority can replace the
                        // current choice, and only by tie-break.
                        if (c.V0 == 0) {
                            uint t23 = c.S7;
                            c.V0 = c.S7 << 4;
                            if (CpuTracking) PgxpCpu.Sll(2, 23, 4, c.V0, t23);

                            // A smaller age than the current best wins the tie. The shift into V0
                            // just above is overwritten here.
                            uint t24 = c.S2;
                            uint t25 = c.FP;
                            c.V0 = t24 < t25 ? 1u : 0u;
                            if (CpuTracking) PgxpCpu.Sltu(2, 18, 30, c.V0, t24, t25);

                            if (c.A0 == c.A1) {
                                bool earlier = c.V0 != 0;
                                // With equal ages the record wins only if its offset-10 halfword
                                // is larger (unsigned) than the stored one.
                                if (!earlier && c.S2 == c.FP) {
                                    c.V0 = mapped.ReadU16(c.S3 + 10u);
                                    if (CpuTracking) PgxpCpu.Lh(2, c.S3 + 10u, c.V0);

                                    c.A1 = mapped.ReadU16(c.SP + 24u);
                                    if (CpuTracking) PgxpCpu.Lh(5, c.SP + 24u, c.A1);

                                    uint t26 = c.A1;
                                    uint t27 = c.V0;
                                    c.V0 = t26 < t27 ? 1u : 0u;
                                    if (CpuTracking) PgxpCpu.Sltu(2, 5, 2, c.V0, t26, t27);

                                    earlier = c.V0 != 0;
                                }

                                if (earlier) {
                                    c.S4 = c.S7;
                                    if (CpuTracking) PgxpCpu.Move(20, 23, c.S4);

                                    c.FP = c.S2;
                                    if (CpuTracking) PgxpCpu.Move(30, 18, c.FP);

                                    // Record address = table base + index × 60, computed as
                                    // ((index << 4) − index) << 2; for index 3: 48 − 3 = 45, and
                                    // 45 × 4 = 180.
                                    uint t28 = c.S4;
                                    c.V0 = c.S4 << 4;
                                    if (CpuTracking) PgxpCpu.Sll(2, 20, 4, c.V0, t28);

                                    uint t29 = c.V0;
                                    uint t30 = c.S4;
                                    c.V0 = t29 - t30;
                                    if (CpuTracking) PgxpCpu.Sub(2, 2, 20, c.V0, t29, t30);

                                    uint t31 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t31);

                                    c.A1 = 2148859904u;
                                    if (CpuTracking) PgxpCpu.Lui(5, c.A1);

                                    uint t32 = c.A1;
                                    c.A1 = c.A1 - 27748u;
                                    if (CpuTracking) PgxpCpu.Addi(5, 5, (short)-27748, c.A1, t32);

                                    uint t33 = c.V0;
                                    uint t34 = c.A1;
                                    c.V0 = t33 + t34;
                                    if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t33, t34);

                                    // Stores the winner's offset-10 halfword for later tie-breaks;
                                    // the best priority at offset 20 needs no update because it is
                                    // equal.
                                    c.V0 = mapped.ReadU16(c.V0 + 10u);
                                    if (CpuTracking) PgxpCpu.Lh(2, c.V0 + 10u, c.V0);

                                    mapped.WriteU16(c.SP + 24u, (ushort)c.V0);
                                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                                }
                            }
                        } else {
                            // A strictly higher priority always wins regardless of age: index,
                            // age, priority and the offset-10 halfword are all replaced.
                            uint t35 = c.S7;
                            c.V0 = c.S7 << 4;
                            if (CpuTracking) PgxpCpu.Sll(2, 23, 4, c.V0, t35);

                            c.S4 = c.S7;
                            if (CpuTracking) PgxpCpu.Move(20, 23, c.S4);

                            uint t36 = c.V0;
                            uint t37 = c.S4;
                            c.V0 = t36 - t37;
                            if (CpuTracking) PgxpCpu.Sub(2, 2, 20, c.V0, t36, t37);

                            uint t38 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t38);

                            c.A1 = 2148859904u;
                            if (CpuTracking) PgxpCpu.Lui(5, c.A1);

                            uint t39 = c.A1;
                            c.A1 = c.A1 - 27748u;
                            if (CpuTracking) PgxpCpu.Addi(5, 5, (short)-27748, c.A1, t39);

                            uint t40 = c.V0;
                            uint t41 = c.A1;
                            c.V0 = t40 + t41;
                            if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t40, t41);

                            c.V0 = mapped.ReadU16(c.V0 + 10u);
                            if (CpuTracking) PgxpCpu.Lh(2, c.V0 + 10u, c.V0);

                            c.FP = c.S2;
                            if (CpuTracking) PgxpCpu.Move(30, 18, c.FP);

                            mapped.WriteU32(c.SP + 20u, c.A0);
                            if (CpuTracking) PgxpCpu.Sw(4, c.SP + 20u, c.A0);

                            mapped.WriteU16(c.SP + 24u, (ushort)c.V0);
                            if (CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        }
                    }
                }

                uint t42 = c.S7;
                c.S7 = c.S7 + 1u;
                if (CpuTracking) PgxpCpu.Addi(23, 23, (short)1, c.S7, t42);

                uint t43 = c.S7;
                c.V0 = (int)c.S7 < 16 ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slti(2, 23, (short)16, c.V0, t43);

                // The exit test runs after the increment, so indices 0 through 15 are all visited,
                // 16 passes in total.
                if (c.V0 == 0) {
                    break;
                }

                uint t44 = c.S3;
                c.S3 = c.S3 + 60u;
                if (CpuTracking) PgxpCpu.Addi(19, 19, (short)60, c.S3, t44);
            }

            // This extra step matches the skipped loop-tail advance; S3 is restored from the frame
            // just below, so it has no lasting effect.
            uint t45 = c.S3;
            c.S3 = c.S3 + 60u;
            if (CpuTracking) PgxpCpu.Addi(19, 19, (short)60, c.S3, t45);

            // The result goes in V0 before S4 is restored, because the restore overwrites S4 with
            // the caller's value.
            c.V0 = c.S4;
            if (CpuTracking) PgxpCpu.Move(2, 20, c.V0);

            c.RA = mapped.ReadU32(c.SP + 68u);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 68u, c.RA);

            c.FP = mapped.ReadU32(c.SP + 64u);
            if (CpuTracking) PgxpCpu.Lw(30, c.SP + 64u, c.FP);

            c.S7 = mapped.ReadU32(c.SP + 60u);
            if (CpuTracking) PgxpCpu.Lw(23, c.SP + 60u, c.S7);

            c.S6 = mapped.ReadU32(c.SP + 56u);
            if (CpuTracking) PgxpCpu.Lw(22, c.SP + 56u, c.S6);

            c.S5 = mapped.ReadU32(c.SP + 52u);
            if (CpuTracking) PgxpCpu.Lw(21, c.SP + 52u, c.S5);

            c.S4 = mapped.ReadU32(c.SP + 48u);
            if (CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);

            c.S3 = mapped.ReadU32(c.SP + 44u);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);

            c.S2 = mapped.ReadU32(c.SP + 40u);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);

            c.S1 = mapped.ReadU32(c.SP + 36u);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);

            c.S0 = mapped.ReadU32(c.SP + 32u);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);

            // Closing the frame after all restores leaves SP as the caller had it.
            uint t46 = c.SP;
            c.SP = c.SP + 72u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, t46);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1779)]
        public static void SPCH_ClearEventQueue(CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Slot 1779 in __HookSlots can hold a replacement; when set it runs instead of
            // SPCH_ClearEventQueue_Orig, and the original is not called.
            var __f = __HookSlots[1779];
            if (__f != null) {
                __f(c, m);
                return;
            }

            SPCH_ClearEventQueue_Orig(c, m);
        }
    }
}
