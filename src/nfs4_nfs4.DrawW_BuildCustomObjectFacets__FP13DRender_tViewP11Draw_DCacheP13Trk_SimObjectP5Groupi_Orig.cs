/*
 * Walks a counted list of variable-length records and, for records whose type byte is 2 or 5,
 * either calls a routine found through animation data or builds a scaled rotation matrix and
 * passes it to DrawObjectTransform; it returns in V0 the sum of the DrawObjectTransform results.
 * The work runs on MIPS-style registers held in CpuContext and on PSMemory, inside a 128-byte
 * stack frame that saves the callee-saved registers and keeps the running total at SP+80 and the
 * record count at SP+84. The fourth argument points at a word holding the count, and the records
 * start 4 bytes after it. Each record's first signed halfword gives the step to the next record.
 * Most register and memory steps are followed by a matching PgxpCpu call when Pgxp.CpuTracking is
 * set; byte loads and unaligned accesses invalidate the tracked value instead.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawW_BuildCustomObjectFacets__FP13DRender_tViewP11Draw_DCacheP13Trk_SimObjectP5Groupi_Orig(CpuContext c, IMemory m) {
        // The cast assumes the memory passed in is a PSMemory; the unaligned
        // ReadWordLeft/ReadWordRight and WriteWordLeft/WriteWordRight helpers used below exist
        // only on that type.
        PSMemory b = (PSMemory)m;
        uint oldSp = c.SP;
        // Reserves a 128-byte frame. Offsets 88 to 124 hold saved registers, 72 to 79 hold a
        // copied quaternion, 32 to 67 hold a 3x3 matrix of words, and 16 to 27 hold the extra
        // arguments for DrawObjectTransform.
        c.SP = c.SP - 128;
        // Each of these guarded calls repeats the step just done, using register numbers (29 is
        // SP, 20 is S4 and so on), so the Pgxp tracker sees the same values as the CPU state.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)-128), c.SP, oldSp);
        }
        // S4 has to be stored before the next step overwrites it with the record cursor; the
        // epilogue reads it back from SP+104.
        b.WriteU32(c.SP + 104U, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 104U, c.S4);
        }
        uint oldA3 = c.A3;
        // S4 becomes the cursor over the records, which begin 4 bytes past the count word that the
        // fourth argument points to.
        c.S4 = c.A3 + 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(20, 7, unchecked((short)4), c.S4, oldA3);
        }
        b.WriteU32(c.SP + 124U, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 124U, c.RA);
        }
        b.WriteU32(c.SP + 120U, c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(30, c.SP + 120U, c.FP);
        }
        b.WriteU32(c.SP + 116U, c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(23, c.SP + 116U, c.S7);
        }
        b.WriteU32(c.SP + 112U, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 112U, c.S6);
        }
        b.WriteU32(c.SP + 108U, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 108U, c.S5);
        }
        b.WriteU32(c.SP + 100U, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 100U, c.S3);
        }
        b.WriteU32(c.SP + 96U, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 96U, c.S2);
        }
        b.WriteU32(c.SP + 92U, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 92U, c.S1);
        }
        b.WriteU32(c.SP + 88U, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 88U, c.S0);
        }
        // The first three arguments go into the caller's argument slots just above this frame, at
        // SP+128, 132 and 136. They are read back from there each time they are needed, because A0
        // to A2 are overwritten by every call.
        b.WriteU32(c.SP + 128U, c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.SP + 128U, c.A0);
        }
        b.WriteU32(c.SP + 132U, c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(5, c.SP + 132U, c.A1);
        }
        b.WriteU32(c.SP + 136U, c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(6, c.SP + 136U, c.A2);
        }
        // SP+80 is the running total of DrawObjectTransform results; it starts at 0 and is
        // returned in V0 at the end.
        b.WriteU32(c.SP + 80U, 0U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.SP + 80U, 0U);
        }
        // Loads the record count from the word that the fourth argument points to.
        c.A3 = b.ReadU32(c.A3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(7, c.A3, c.A3);
        }
        // Both arms store the count at SP+84 for the loop bound. The zero arm also sets V0 to 0,
        // and because the next test fails the function returns 0 without touching the second
        // argument's block.
        if (c.A3 != 0) {
            b.WriteU32(c.SP + 84U, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(7, c.SP + 84U, c.A3);
            }
        } else {
            b.WriteU32(c.SP + 84U, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(7, c.SP + 84U, c.A3);
            }
            c.V0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }
        // From here on the count is non-zero. T0 is the second argument, and V0 = T0 + 20 is a
        // base offset for the three words cleared next.
        if (c.A3 != 0) {
            c.T0 = b.ReadU32(c.SP + 132U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, c.SP + 132U, c.T0);
            }
            uint baseT0 = c.T0;
            c.V0 = c.T0 + 20;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 8, unchecked((short)20), c.V0, baseT0);
            }
            // Clears the words at second argument + 48, + 44 and + 40.
            b.WriteU32(c.V0 + 28U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0 + 28U, 0U);
            }
            b.WriteU32(c.V0 + 24U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0 + 24U, 0U);
            }
            b.WriteU32(c.T0 + 40U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.T0 + 40U, 0U);
            }
            // Reads back the three words just cleared, at V0+20, +24 and +28, which are second
            // argument + 40, + 44 and + 48. All three are therefore 0 when they reach the GTE.
            c.T4 = b.ReadU32(c.V0 + 20U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(12, c.V0 + 20U, c.T4);
            }
            c.T5 = b.ReadU32(c.V0 + 24U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(13, c.V0 + 24U, c.T5);
            }
            // GTE control registers 5, 6 and 7 hold the translation vector, so this and the next
            // two writes set the translation to the three words above, which are zero here.
            Gte.WriteControl(5, c.T4);
            c.T6 = b.ReadU32(c.V0 + 28U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(14, c.V0 + 28U, c.T6);
            }
            Gte.WriteControl(6, c.T5);
            Gte.WriteControl(7, c.T6);
            // S7 is the loop index. It starts at 0 and is compared as a signed value against the
            // count at SP+84.
            c.S7 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(23, 0, c.S7);
            }
            while (true) {
                uint prev, lhs, rhs, shift;
                // Gives pending interrupts a chance to run once per record, before that record is
                // examined.
                Interrupts.Poll(c, m);
                c.T1 = b.ReadU32(c.SP + 84U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, c.SP + 84U, c.T1);
                }
                lhs = c.S7;
                rhs = c.T1;
                // A signed comparison: a count that reads as negative or zero when treated as an
                // int ends the loop before the first record.
                c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 23, 9, c.V0, lhs, rhs);
                }
                if (c.V0 == 0) {
                    break;
                }
                // V1 = (constant - 5360) is the base of a byte table. The byte at record offset 4
                // indexes into it, and the signed byte found there is kept in S6. S6 is later
                // passed to DrawObjectTransform or to the called routine.
                c.V1 = 2148794368U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                prev = c.V1;
                c.V1 = c.V1 - 5360U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)-5360), c.V1, prev);
                }
                c.V0 = b.ReadU8(c.S4 + 4U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // A0 is the record's type byte at offset 2. Only types 5 and 2 (V1 and T2) are
                // handled; for any other type the body is skipped and the loop just steps to the
                // next record.
                c.A0 = b.ReadU8(c.S4 + 2U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(4);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                c.V1 = 5U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                c.S6 = unchecked((uint)(sbyte)b.ReadU8(c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(22);
                }
                c.T2 = 2U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(10, c.T2);
                }
                if (c.A0 == c.V1 || c.A0 == c.T2) {
                    c.T3 = 2U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(11, c.T3);
                    }
                    // The signed halfword at record offset 6 is scaled by 4 and used as an index
                    // into a table of words, whose address is itself read from (constant - 6212).
                    // FP keeps the selected word for the DrawObjectTransform call. For example,
                    // index 3 reads the word 12 bytes past the table start.
                    c.V0 = unchecked((uint)(short)b.ReadU16(c.S4 + 6U));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S4 + 6U, c.V0);
                    }
                    c.V1 = 2148794368U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    c.V1 = b.ReadU32(c.V1 - 6212U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V1 - 6212U, c.V1);
                    }
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    c.FP = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(30, c.V0, c.FP);
                    }
                    bool animated = false;
                    // Both arms make S2 a copy of the record pointer. Type 2 never checks for
                    // animation, so `animated` stays false and the record always goes down the
                    // static path.
                    if (c.A0 == c.T3) {
                        c.S2 = c.S4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(18, 20, c.S2);
                        }
                    } else {
                        c.S2 = c.S4;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(18, 20, c.S2);
                        }
                        c.V0 = b.ReadU8(c.S4 + 34U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        c.T0 = b.ReadU32(c.SP + 136U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(8, c.SP + 136U, c.T0);
                        }
                        // For type 5, A0 = third argument + byte(record+34) * 20, worked as
                        // ((b<<2)+b)<<2. For example, b = 3 gives 12 + 3 = 15, then 60, so the
                        // entry starts 60 bytes past the third argument.
                        shift = c.T3;
                        prev = c.V0;
                        c.A0 = prev << (int)(shift & 31);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 2, (int)shift & 31, c.A0, prev);
                        }
                        lhs = c.A0;
                        rhs = c.V0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                        }
                        shift = c.T3;
                        prev = c.A0;
                        c.A0 = prev << (int)(shift & 31);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 4, (int)shift & 31, c.A0, prev);
                        }
                        lhs = c.T0;
                        rhs = c.A0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 8, 4, c.A0, lhs, rhs);
                        }
                        c.RA = 2148305416U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        Object_GetAnim__FP13Trk_SimObject(c, m);
                        // A non-zero pointer from Object_GetAnim sends the record down the
                        // animated branch below, which makes the same call a second time. A zero
                        // pointer sends it down the static path.
                        animated = c.V0 != 0;
                    }
                    if (!animated) {
                        prev = c.S4;
                        // S0 = record + 8 and A1 = first argument + 8 are the two coordinate
                        // blocks handed to xzsquaredist32. S0 is reused later as the ObjectClipped
                        // argument.
                        c.S0 = c.S4 + 8;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 20, unchecked((short)8), c.S0, prev);
                        }
                        c.T1 = b.ReadU32(c.SP + 128U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.SP + 128U, c.T1);
                        }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        prev = c.T1;
                        c.A1 = c.T1 + 8;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 9, unchecked((short)8), c.A1, prev);
                        }
                        c.RA = 2148305444U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        xzsquaredist32__FP8coorddefT0(c, m);
                        // SP+144 is the word the caller placed 16 bytes above its own stack
                        // pointer, which is the fifth argument slot in the MIPS calling convention
                        // these registers follow.
                        c.T2 = b.ReadU32(c.SP + 144U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(10, c.SP + 144U, c.T2);
                        }
                        lhs = c.V0;
                        rhs = c.T2;
                        // Continues only when the signed result of xzsquaredist32 is below the
                        // fifth argument. A result equal to the limit counts as too far, and S1 =
                        // 1 marks the record to be skipped.
                        c.V0 = ((int)lhs < (int)rhs) ? 1U : 0U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 2, 10, c.V0, lhs, rhs);
                        }
                        if (c.V0 == 0) {
                            c.S1 = 0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(17, 0, c.S1);
                            }
                            c.S1 = 1U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(17, c.S1);
                            }
                        } else {
                            // The record starts as drawable (S1 = 0). The type byte is read again
                            // because A0 was overwritten for the distance call, and only type 2
                            // goes through ObjectClipped. A type-5 record without animation is
                            // never clip-tested.
                            c.S1 = 0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(17, 0, c.S1);
                            }
                            c.V0 = b.ReadU8(c.S4 + 2U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            c.T3 = 2U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(11, c.T3);
                            }
                            if (c.V0 == c.T3) {
                                // Calls ObjectClipped with A0 = the first argument, A1 = the
                                // signed halfword at record offset 6, A2 = record + 8 and A3 = the
                                // second argument. A non-zero result sets S1 and the record is
                                // skipped.
                                c.A0 = b.ReadU32(c.SP + 128U);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(4, c.SP + 128U, c.A0);
                                }
                                c.A1 = unchecked((uint)(short)b.ReadU16(c.S4 + 6U));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(5, c.S4 + 6U, c.A1);
                                }
                                c.A3 = b.ReadU32(c.SP + 132U);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(7, c.SP + 132U, c.A3);
                                }
                                c.A2 = c.S0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(6, 16, c.A2);
                                }
                                c.RA = 2148305500U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                ObjectClipped__FP13DRender_tViewiP8coorddefP25Draw_tGiveShelbyMoreCache(c, m);
                                if (c.V0 != 0) {
                                    c.S1 = 1U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(17, c.S1);
                                    }
                                }
                            }
                        }
                        // A non-zero S1 skips the matrix build and the DrawObjectTransform call,
                        // so the total does not change. Only the A0 setup is done in that case.
                        if (c.S1 != 0) {
                            prev = c.SP;
                            c.A0 = c.SP + 72;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, prev);
                            }
                        } else {
                            prev = c.SP;
                            c.A0 = c.SP + 72;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, prev);
                            }
                            // Each left/right pair reads one unaligned word, so together they copy
                            // the 8 bytes at record offsets 20 to 27 into SP+72..79. This way the
                            // record field does not need 4-byte alignment.
                            c.T0 = b.ReadWordLeft(c.T0, c.S2 + 23U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(8);
                            }
                            c.T0 = b.ReadWordRight(c.T0, c.S2 + 20U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(8);
                            }
                            c.T1 = b.ReadWordLeft(c.T1, c.S2 + 27U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(9);
                            }
                            c.T1 = b.ReadWordRight(c.T1, c.S2 + 24U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(9);
                            }
                            b.WriteWordLeft(c.SP + 75U, c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 75U, c.T0);
                            }
                            b.WriteWordRight(c.SP + 72U, c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 72U, c.T0);
                            }
                            b.WriteWordLeft(c.SP + 79U, c.T1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 79U, c.T1);
                            }
                            b.WriteWordRight(c.SP + 76U, c.T1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.SP + 76U, c.T1);
                            }
                            prev = c.SP;
                            // Quatern_QuatToMat reads the 8 bytes at SP+72 and writes nine words
                            // starting at SP+32. The code below reads those words at offsets 32 to
                            // 64.
                            c.A1 = c.SP + 32;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, prev);
                            }
                            c.RA = 2148305560U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            Quatern_QuatToMat__FP5tQuatP10matrixtdef(c, m);
                            // Reads three signed halfwords from record offsets 28, 30 and 32 and
                            // shifts each left by 8 to get the scale factors. For example, a
                            // halfword of 2 becomes 512. S2 now holds a scale, so the record
                            // pointer is read through S4 from here on.
                            c.S0 = unchecked((uint)(short)b.ReadU16(c.S2 + 28U));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(16, c.S2 + 28U, c.S0);
                            }
                            c.A0 = b.ReadU32(c.SP + 32U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 32U, c.A0);
                            }
                            c.S1 = unchecked((uint)(short)b.ReadU16(c.S2 + 30U));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(17, c.S2 + 30U, c.S1);
                            }
                            c.S2 = unchecked((uint)(short)b.ReadU16(c.S2 + 32U));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(18, c.S2 + 32U, c.S2);
                            }
                            prev = c.S0;
                            c.S0 = c.S0 << 8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(16, 16, 8, c.S0, prev);
                            }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 16, c.A1);
                            }
                            prev = c.S1;
                            c.S1 = c.S1 << 8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(17, 17, 8, c.S1, prev);
                            }
                            prev = c.S2;
                            c.S2 = c.S2 << 8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(18, 18, 8, c.S2, prev);
                            }
                            c.RA = 2148305596U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // fixedmult(A0, A1) returns its product in V0. The words at SP+32, 44
                            // and 56 are each multiplied by the first scale (S0), and the results
                            // are parked in S5, S3 and V0.
                            fixedmult(c, m);
                            c.S5 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(21, 2, c.S5);
                            }
                            c.A0 = b.ReadU32(c.SP + 44U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 44U, c.A0);
                            }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 16, c.A1);
                            }
                            c.RA = 2148305612U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            fixedmult(c, m);
                            c.S3 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(19, 2, c.S3);
                            }
                            c.A0 = b.ReadU32(c.SP + 56U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 56U, c.A0);
                            }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 16, c.A1);
                            }
                            c.RA = 2148305628U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            fixedmult(c, m);
                            c.A0 = b.ReadU32(c.SP + 36U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 36U, c.A0);
                            }
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            // The three scaled words are written back only after the next call's
                            // inputs have been loaded from SP+36, so none of the matrix entries is
                            // overwritten before it has been read.
                            b.WriteU32(c.SP + 32U, c.S5);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(21, c.SP + 32U, c.S5);
                            }
                            b.WriteU32(c.SP + 44U, c.S3);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(19, c.SP + 44U, c.S3);
                            }
                            b.WriteU32(c.SP + 56U, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 56U, c.V0);
                            }
                            c.RA = 2148305652U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // The words at SP+36, 48 and 60 are scaled by the second factor (S1)
                            // in the same way.
                            fixedmult(c, m);
                            c.S5 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(21, 2, c.S5);
                            }
                            c.A0 = b.ReadU32(c.SP + 48U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 48U, c.A0);
                            }
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            c.RA = 2148305668U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            fixedmult(c, m);
                            c.S3 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(19, 2, c.S3);
                            }
                            c.A0 = b.ReadU32(c.SP + 60U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 60U, c.A0);
                            }
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            c.RA = 2148305684U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            fixedmult(c, m);
                            c.A0 = b.ReadU32(c.SP + 40U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 40U, c.A0);
                            }
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 18, c.A1);
                            }
                            b.WriteU32(c.SP + 36U, c.S5);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(21, c.SP + 36U, c.S5);
                            }
                            b.WriteU32(c.SP + 48U, c.S3);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(19, c.SP + 48U, c.S3);
                            }
                            b.WriteU32(c.SP + 60U, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 60U, c.V0);
                            }
                            c.RA = 2148305708U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // The words at SP+40, 52 and 64 are scaled by the third factor (S2).
                            // The third result is still in V0 when DrawObjectTransform's arguments
                            // are set up, and it is stored to SP+64 among them.
                            fixedmult(c, m);
                            c.S5 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(21, 2, c.S5);
                            }
                            c.A0 = b.ReadU32(c.SP + 52U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 52U, c.A0);
                            }
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 18, c.A1);
                            }
                            c.RA = 2148305724U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            fixedmult(c, m);
                            c.S3 = c.V0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(19, 2, c.S3);
                            }
                            c.A0 = b.ReadU32(c.SP + 64U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 64U, c.A0);
                            }
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 18, c.A1);
                            }
                            c.RA = 2148305740U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            fixedmult(c, m);
                            prev = c.SP;
                            c.A2 = c.SP + 32;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, prev);
                            }
                            // DrawObjectTransform gets A0 = the first argument, A1 = the second
                            // argument, A2 = the scaled matrix at SP+32 and A3 = the table word
                            // kept in FP.
                            c.A0 = b.ReadU32(c.SP + 128U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.SP + 128U, c.A0);
                            }
                            c.A1 = b.ReadU32(c.SP + 132U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(5, c.SP + 132U, c.A1);
                            }
                            c.A3 = c.FP;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(7, 30, c.A3);
                            }
                            b.WriteU32(c.SP + 64U, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 64U, c.V0);
                            }
                            prev = c.S4;
                            c.V0 = c.S4 + 8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 20, unchecked((short)8), c.V0, prev);
                            }
                            b.WriteU32(c.SP + 40U, c.S5);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(21, c.SP + 40U, c.S5);
                            }
                            b.WriteU32(c.SP + 52U, c.S3);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(19, c.SP + 52U, c.S3);
                            }
                            // The stack arguments are SP+16 = record + 8, SP+20 = the signed byte
                            // in S6, and SP+24 = 0xFFFFFFFF, which is -1 as a signed value.
                            b.WriteU32(c.SP + 16U, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                            }
                            c.V0 = 0xFFFFFFFFU;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            b.WriteU32(c.SP + 20U, c.S6);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(22, c.SP + 20U, c.S6);
                            }
                            b.WriteU32(c.SP + 24U, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.SP + 24U, c.V0);
                            }
                            c.RA = 2148305792U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis(c, m);
                            // Adds this record's DrawObjectTransform result to the running total
                            // at SP+80. Wrapping arithmetic applies if the sum passes 32 bits.
                            c.T0 = b.ReadU32(c.SP + 80U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(8, c.SP + 80U, c.T0);
                            }
                            lhs = c.T0;
                            rhs = c.V0;
                            c.T0 = lhs + rhs;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(8, 8, 2, c.T0, lhs, rhs);
                            }
                            b.WriteU32(c.SP + 80U, c.T0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(8, c.SP + 80U, c.T0);
                            }
                        }
                    } else {
                        // Animated type-5 path. It rebuilds the same third argument + byte * 20
                        // pointer and calls Object_GetAnim again, because its earlier result was
                        // not kept.
                        c.V0 = b.ReadU8(c.S4 + 34U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        c.T1 = b.ReadU32(c.SP + 136U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(9, c.SP + 136U, c.T1);
                        }
                        prev = c.V0;
                        c.A0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 2, 2, c.A0, prev);
                        }
                        lhs = c.A0;
                        rhs = c.V0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                        }
                        prev = c.A0;
                        c.A0 = c.A0 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 4, 2, c.A0, prev);
                        }
                        lhs = c.T1;
                        rhs = c.A0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 9, 4, c.A0, lhs, rhs);
                        }
                        c.RA = 2148305840U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        Object_GetAnim__FP13Trk_SimObject(c, m);
                        c.A3 = c.S6;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(7, 22, c.A3);
                        }
                        c.A1 = b.ReadU32(c.SP + 128U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.SP + 128U, c.A1);
                        }
                        // V1 is the word that the returned pointer points to. From it, the signed
                        // halfword at +16 is added to the returned pointer to form A0, and the
                        // word at +20 becomes the address to call.
                        c.V1 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V0, c.V1);
                        }
                        c.A2 = b.ReadU32(c.SP + 132U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(6, c.SP + 132U, c.A2);
                        }
                        c.A0 = unchecked((uint)(short)b.ReadU16(c.V1 + 16U));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.V1 + 16U, c.A0);
                        }
                        c.V1 = b.ReadU32(c.V1 + 20U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V1 + 20U, c.V1);
                        }
                        lhs = c.V0;
                        rhs = c.A0;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 2, 4, c.A0, lhs, rhs);
                        }
                        c.RA = 2148305876U;
                        // The call goes through Dispatcher.Call to the address in V1, with A0 =
                        // adjusted pointer, A1 = first argument, A2 = second argument and A3 = S6.
                        // Its return value is not added to the total at SP+80.
                        Dispatcher.Call(c, m, c.V1);
                    }
                }
                // Moves to the next record by the signed halfword stored at the start of the
                // current one. For example, a value of 40 moves the cursor 40 bytes forward. A
                // value of 0 would make every remaining iteration see the same record until the
                // count runs out.
                c.V0 = unchecked((uint)(short)b.ReadU16(c.S4));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S4, c.V0);
                }
                lhs = c.S4;
                rhs = c.V0;
                c.S4 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(20, 20, 2, c.S4, lhs, rhs);
                }
                prev = c.S7;
                c.S7 = c.S7 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(23, 23, unchecked((short)1), c.S7, prev);
                }
            }
            // Loads the accumulated total as the return value, for the non-zero count case.
            c.V0 = b.ReadU32(c.SP + 80U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 80U, c.V0);
            }
        }
        // Restores RA, FP and S0 to S7 from the slots written in the prologue. V0 is not touched
        // here, so the return value survives.
        c.RA = b.ReadU32(c.SP + 124U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 124U, c.RA);
        }
        c.FP = b.ReadU32(c.SP + 120U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.SP + 120U, c.FP);
        }
        c.S7 = b.ReadU32(c.SP + 116U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 116U, c.S7);
        }
        c.S6 = b.ReadU32(c.SP + 112U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 112U, c.S6);
        }
        c.S5 = b.ReadU32(c.SP + 108U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 108U, c.S5);
        }
        c.S4 = b.ReadU32(c.SP + 104U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 104U, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 100U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 100U, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 96U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 96U, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 92U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 92U, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 88U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 88U, c.S0);
        }
        uint frameSp = c.SP;
        // Releases the 128-byte frame, returning SP to its value on entry.
        c.SP = c.SP + 128;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)128), c.SP, frameSp);
        }
    }
}
