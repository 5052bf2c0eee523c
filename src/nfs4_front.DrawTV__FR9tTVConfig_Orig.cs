/*
 * Works on the record passed in A0, kept in S2 throughout. The low two bits of func_800EB430's
 * result pick one of four 0x20-byte source records. The halfword at S2+4 then moves toward S2+6 by
 * +4 or -8 as the state word at S2+0 allows, and that state advances when the two meet. The
 * resulting level scales the colour in FP by level/128. Flag bits in the halfword at S2+8 decide
 * whether DrawTVLines runs and which of up to four textured primitives are spliced into the list
 * whose pointers sit at 0x1F800000 and 0x1F800004. Every CPU step is echoed to PgxpCpu while
 * Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// NoInlining keeps this very large body as its own method instead of letting the JIT copy it
    /// into callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawTV__FR9tTVConfig_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
        PSMemory mem = m as PSMemory;
        // ptr holds a register's value from before each operation, so PgxpCpu receives both the
        // old and the new value. Despite the name, it holds plain data as often as addresses.
        uint ptr;
        // cmpL and cmpR capture both operands of a two-operand step before the destination
        // register is written, which matters whenever the destination is also one of the sources.
        uint cmpL;
        uint cmpR;
        // product keeps the full 64-bit signed result of each multiply so LO and HI can be split
        // from it the way a MIPS mult fills them; only LO is read back in this routine.
        long product;

        // Prologue: a 0x50-byte frame is opened, and ptr keeps the old SP for the PGXP record.
        // Frame offsets 0x10, 0x18, 0x20 and 0x24 later serve as scratch for the width, the
        // height, a shading flag and the level. Offsets 0x28 to 0x4C hold the saved registers.
        ptr = c.SP;
        c.SP = c.SP - 0x50u;
        // Each PgxpCpu call mirrors the step just performed and passes MIPS register numbers with
        // the values: 29 is SP, 31 RA, 30 FP and 16 to 23 are S0 to S7. The call is made only
        // while Pgxp.CpuTracking is on.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -0x50, c.SP, ptr);
        }
        // S2 is stored before it is overwritten with A0, because the caller expects it back
        // unchanged; the same holds for every S register, FP and RA stored below.
        mem.WriteU32(c.SP + 0x30u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 0x30u, c.S2);
        }
        // S2 keeps the record pointer for the whole routine. Under the MIPS convention it is a
        // callee-saved register, which is why the record is still addressable after the nested
        // calls.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 4, c.S2);
        }
        // RA must be saved because each call below loads a new return address into it. It is
        // reloaded from SP+0x4C in the epilogue before SP is restored.
        mem.WriteU32(c.SP + 0x4Cu, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 0x4Cu, c.RA);
        }
        mem.WriteU32(c.SP + 0x48u, c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(30, c.SP + 0x48u, c.FP);
        }
        mem.WriteU32(c.SP + 0x44u, c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(23, c.SP + 0x44u, c.S7);
        }
        mem.WriteU32(c.SP + 0x40u, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 0x40u, c.S6);
        }
        mem.WriteU32(c.SP + 0x3Cu, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 0x3Cu, c.S5);
        }
        mem.WriteU32(c.SP + 0x38u, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 0x38u, c.S4);
        }
        mem.WriteU32(c.SP + 0x34u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 0x34u, c.S3);
        }
        mem.WriteU32(c.SP + 0x2Cu, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 0x2Cu, c.S1);
        }
        mem.WriteU32(c.SP + 0x28u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 0x28u, c.S0);
        }
        // Before each call, RA receives the fixed address a MIPS jal at this point would leave
        // there.
        c.RA = 2147624160U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Only the low two bits of the V0 this call returns are used, so any result selects one of
        // exactly four records.
        nfs4_nfs4.func_800EB430(c, m);
        // T4 = 1 becomes the default of the frame flag at SP+0x20. That flag later picks the
        // argument of the second SetShadeTex call.
        c.T4 = 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(12, c.T4);
        }
        // V1 is an upper-half base. With the 0x2EF4 offset below, it addresses the word at
        // 0x80052EF4, which holds the base of the record table.
        c.V1 = 2147811328U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        // Index to byte offset: ((V0 & 3) << 5) + 0x440. For V0 = 6: 6 & 3 = 2, 2 << 5 = 0x40, and
        // adding 0x440 gives 0x480. Records are therefore 0x20 bytes apart, starting 0x440 bytes
        // into the table.
        ptr = c.V0;
        c.V0 = c.V0 & 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 3, c.V0, ptr);
        }
        ptr = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 5, c.V0, ptr);
        }
        ptr = c.V0;
        c.V0 = c.V0 + 0x440u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, 0x440, c.V0, ptr);
        }
        // SP+0x20 starts at 1. It is cleared when flag bit 2 is clear and forced back to 1 when
        // the state is 2 or 3. The second textured primitive passes its value XOR 1 to
        // SetShadeTex.
        mem.WriteU32(c.SP + 0x20u, c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(12, c.SP + 0x20u, c.T4);
        }
        // A1 takes the target level at S2+6. States 0 and 1 reload it from the same place. For
        // states that are negative or above 3, this early load is the value that reaches the
        // colour scaling.
        c.A1 = mem.ReadU16(c.S2 + 0x6u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, c.S2 + 0x6u, c.A1);
        }
        // FP takes the packed colour word at S2+0x10. Bits 16-23, 8-15 and 0-7 are each scaled by
        // the level further down. The word is replaced with 0x808080 when flag bit 2 is clear.
        c.FP = mem.ReadU32(c.S2 + 0x10u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.S2 + 0x10u, c.FP);
        }
        // A0 takes the table base stored at 0x80052EF4; the selected offset is added to it below
        // to form the record pointer.
        c.A0 = mem.ReadU32(c.V1 + 0x2EF4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.V1 + 0x2EF4u, c.A0);
        }
        // V1 takes the flag halfword at S2+8. Bit value 2 is tested here. Bit values 8, 0x10 and 4
        // are read again from memory later, because V1 is reused in between.
        c.V1 = mem.ReadU16(c.S2 + 0x8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S2 + 0x8u, c.V1);
        }
        // S6 and S3 are the left and top coordinates written into every vertex. They are kept in
        // saved registers so they remain available after the SetPolyFT4, SetSemiTrans, SetShadeTex
        // and GetClut_nfs4 calls.
        c.S6 = mem.ReadU16(c.S2 + 0x14u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(22, c.S2 + 0x14u, c.S6);
        }
        c.S3 = mem.ReadU16(c.S2 + 0x16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(19, c.S2 + 0x16u, c.S3);
        }
        // The width at S2+0x18 is parked at SP+0x10 and reloaded before each primitive, because T4
        // is reused as a temporary throughout.
        c.T4 = mem.ReadU16(c.S2 + 0x18u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(12, c.S2 + 0x18u, c.T4);
        }
        // S1 = table base + offset, which is the selected 0x20-byte source record. Its word 4,
        // bytes 8, 9, 0x10 and 0x12, and halfwords 0x18 and 0x1A feed the texture coordinates,
        // texture page and palette of the first pair of primitives.
        cmpL = c.A0;
        cmpR = c.V0;
        c.S1 = cmpL + cmpR;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(17, 4, 2, c.S1, cmpL, cmpR);
        }
        mem.WriteU16(c.SP + 0x10u, (ushort)c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(12, c.SP + 0x10u, c.T4);
        }
        // T4 now holds the height at S2+0x1A. Both branches below park it at SP+0x18 for the same
        // reason as the width.
        c.T4 = mem.ReadU16(c.S2 + 0x1Au);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(12, c.S2 + 0x1Au, c.T4);
        }
        ptr = c.V1;
        c.V1 = c.V1 & 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(3, 3, 2, c.V1, ptr);
        }
        // With flag bit 2 set, the record's own colour and the SP+0x20 default of 1 are kept. When
        // it is clear, the colour becomes 0x808080 and SP+0x20 becomes 0, unless a later state 2
        // or 3 sets it back to 1.
        if (c.V1 != 0u) {
            mem.WriteU16(c.SP + 0x18u, (ushort)c.T4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(12, c.SP + 0x18u, c.T4);
            }
        } else {
            mem.WriteU16(c.SP + 0x18u, (ushort)c.T4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(12, c.SP + 0x18u, c.T4);
            }
            // FP = 0x00800000 | 0x8080 = 0x808080, which is 0x80 in each of the three channel
            // bytes. A level of 0x80 leaves this colour unchanged through the scaling below, since
            // 128 * 128 >> 7 = 128.
            c.FP = 8388608U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(30, c.FP);
            }
            ptr = c.FP;
            c.FP = c.FP | 0x8080u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(30, 30, 0x8080, c.FP, ptr);
            }
            mem.WriteU32(c.SP + 0x20u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 0x20u, 0u);
            }
        }
        // V0 is the current level at S2+4, sign-extended; V1 is the target at S2+6. A0 keeps
        // another copy of the current value for the +4 step. The comparisons below treat both as
        // signed 32-bit values.
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
        }
        c.V1 = mem.ReadU16(c.S2 + 0x6u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S2 + 0x6u, c.V1);
        }
        c.A0 = mem.ReadU16(c.S2 + 0x4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(4, c.S2 + 0x4u, c.A0);
        }
        bool reloadState = true;
        // When current equals target, nothing moves and reloadState stays true, so the state word
        // is read again before the transition logic.
        if (c.V0 == c.V1) {
            cmpL = c.V0;
            cmpR = c.V1;
            c.V0 = (uint)((int)cmpL < (int)cmpR ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, cmpL, cmpR);
            }
        } else {
            // V0 becomes 1 when current is below target, which opens the upward step; otherwise
            // control goes directly to the downward test.
            cmpL = c.V0;
            cmpR = c.V1;
            c.V0 = (uint)((int)cmpL < (int)cmpR ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, cmpL, cmpR);
            }
            bool clampToTarget = false;
            if (c.V0 != 0u) {
                // The state word at S2+0 decides whether an upward step is allowed at all.
                c.V0 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S2, c.V0);
                }
                ptr = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -1, c.V0, ptr);
                }
                ptr = c.V0;
                // Comparing state - 1 unsigned against 2 accepts only states 1 and 2. State 0
                // wraps to 0xFFFFFFFF and fails, and larger states fail directly.
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 2, 2, c.V0, ptr);
                }
                // States other than 1 and 2 leave the level untouched here and fall through to the
                // downward test. Coming from this branch, that test can only act for state 3.
                if (c.V0 == 0u) {
                    ptr = c.A0;
                    c.V0 = c.A0 + 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 4, 4, c.V0, ptr);
                    }
                } else {
                    // Step up by 4, store the result, then test the sign-extended result against
                    // the target. Example: current 10 and target 12 give 14, V0 = (12 < 14) = 1,
                    // and the clamp below writes 12 back. The level therefore never passes the
                    // target.
                    ptr = c.A0;
                    c.V0 = c.A0 + 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 4, 4, c.V0, ptr);
                    }
                    mem.WriteU16(c.S2 + 0x4u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S2 + 0x4u, c.V0);
                    }
                    // Shifting left 16 and then arithmetic right 16 sign-extends the stored
                    // halfword, so the compare sees the value exactly as it now sits in S2+4.
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V0 = (uint)((int)cmpL < (int)cmpR ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 3, 2, c.V0, cmpL, cmpR);
                    }
                    clampToTarget = true;
                }
            }
            // This test is reached when current is above target, or below it with a state other
            // than 1 or 2. Only states 3 and 1 step downward. Any other state clears reloadState,
            // which leaves the state in V1 and 1 in V0 for the final compare.
            if (!clampToTarget) {
                c.V1 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S2, c.V1);
                }
                c.V0 = 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // V0 is set to 1 on both sides so that, whichever way the test goes, the later
                // state compare has 1 ready.
                if (c.V1 == c.V0) {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                } else {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // A state that is neither 3 nor 1 takes no step. Clearing reloadState skips
                    // the reload below, and V1 already holds the state.
                    if (c.V1 != c.V0) {
                        reloadState = false;
                    }
                }
                if (reloadState) {
                    // Step down by 8, store the result, and test whether it went below the target.
                    // Example: current 20 and target 15 give 12, V0 = (12 < 15) = 1, and 15 is
                    // written back.
                    c.V0 = mem.ReadU16(c.S2 + 0x4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.S2 + 0x6u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S2 + 0x6u, c.V1);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 - 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -8, c.V0, ptr);
                    }
                    mem.WriteU16(c.S2 + 0x4u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S2 + 0x4u, c.V0);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    // V0 = 1 exactly when the downward step undershot the target, which arms the
                    // clamp that follows.
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = (uint)((int)cmpL < (int)cmpR ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    clampToTarget = true;
                }
            }
            // Clamp: the target is copied into S2+4 only when a step passed it, so the level lands
            // exactly on the target instead of bouncing around it.
            if (clampToTarget && c.V0 != 0u) {
                mem.WriteU16(c.S2 + 0x4u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.S2 + 0x4u, c.V1);
                }
            }
        }
        // Whether a step happened or not, V1 = state and V0 = 1 for the transitions below. The
        // path with reloadState false already holds those values.
        if (reloadState) {
            c.V1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2, c.V1);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        bool reloadWidth = false;
        int finalState = -1;
        // State 1: the target at S2+6 becomes the level and no transition happens. The slt result
        // in V0 is overwritten later.
        if (c.V1 == c.V0) {
            ptr = c.V1;
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 2, c.V0, ptr);
            }
            reloadWidth = true;
        } else {
            ptr = c.V1;
            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 3, 2, c.V0, ptr);
            }
            // States 2 and above. States 2 and 3 take the transition path. Larger states fall
            // through with A1 still holding the target read at the start and V0 holding bits 16-23
            // of FP.
            if (c.V0 == 0u) {
                c.V0 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // State 2 maps to finalState 1, meaning the state word becomes 1 once the current
                // level reaches the target.
                if (c.V1 == c.V0) {
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    finalState = 1;
                } else {
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // State 3 maps to finalState 0, meaning the state word becomes 0 once the
                    // current level reaches the target. V0 is masked to one byte later on that
                    // path.
                    if (c.V1 == c.V0) {
                        ptr = c.FP;
                        c.V0 = c.FP >> 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(2, 30, 16, c.V0, ptr);
                        }
                        finalState = 0;
                    } else {
                        ptr = c.FP;
                        c.V0 = c.FP >> 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(2, 30, 16, c.V0, ptr);
                        }
                        ptr = c.V0;
                        c.V0 = c.V0 & 0xFFu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 0xFF, c.V0, ptr);
                        }
                    }
                }
            } else {
                // States below 2 other than 1. State 0 reloads the target like state 1 does.
                // Negative states keep the A1 loaded at the start, which holds the same target.
                c.V0 = 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // State 0 is tested against zero directly. The constant 2 placed in V0 above is
                // not used on this path.
                if (c.V1 == 0u) {
                    ptr = c.FP;
                    c.V0 = c.FP >> 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 30, 16, c.V0, ptr);
                    }
                    reloadWidth = true;
                } else {
                    ptr = c.FP;
                    c.V0 = c.FP >> 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 30, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 & 0xFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 0xFF, c.V0, ptr);
                    }
                }
            }
        }
        // States 0 and 1: the level is the target, and V0 takes bits 16-23 of FP for the first
        // channel multiply.
        if (reloadWidth) {
            c.A1 = mem.ReadU16(c.S2 + 0x6u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(5, c.S2 + 0x6u, c.A1);
            }
            ptr = c.FP;
            c.V0 = c.FP >> 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(2, 30, 16, c.V0, ptr);
            }
            ptr = c.V0;
            c.V0 = c.V0 & 0xFFu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 0xFF, c.V0, ptr);
            }
        } else if (finalState >= 0) {
            c.V1 = (uint)(short)mem.ReadU16(c.S2 + 0x4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S2 + 0x4u, c.V1);
            }
            c.V0 = mem.ReadU16(c.S2 + 0x6u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S2 + 0x6u, c.V0);
            }
            c.T4 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(12, c.T4);
            }
            // SP+0x20 becomes 1 on both paths, overriding the reset done when flag bit 2 is clear.
            // On arrival, the state word at S2+0 is rewritten: state 2 becomes 1 and state 3
            // becomes 0.
            if (c.V1 != c.V0) {
                mem.WriteU32(c.SP + 0x20u, c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(12, c.SP + 0x20u, c.T4);
                }
            } else {
                mem.WriteU32(c.SP + 0x20u, c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(12, c.SP + 0x20u, c.T4);
                }
                if (finalState == 1) {
                    mem.WriteU32(c.S2, c.T4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(12, c.S2, c.T4);
                    }
                } else {
                    mem.WriteU32(c.S2, 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.S2, 0u);
                    }
                }
            }
            // States 2 and 3 scale by the moving current value rather than the target, so the
            // colour follows each +4 or -8 step.
            c.A1 = mem.ReadU16(c.S2 + 0x4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(5, c.S2 + 0x4u, c.A1);
            }
            ptr = c.FP;
            c.V0 = c.FP >> 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(2, 30, 16, c.V0, ptr);
            }
            ptr = c.V0;
            c.V0 = c.V0 & 0xFFu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 0xFF, c.V0, ptr);
            }
        }
        // S5 keeps the level in its upper half, and T4 holds the sign-extended level. Later, S5 >>
        // 17 recovers level/2 from S5.
        ptr = c.A1;
        c.S5 = c.A1 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(21, 5, 16, c.S5, ptr);
        }
        ptr = c.S5;
        // T4 now serves as the common multiplier for all three channel products.
        c.T4 = (uint)((int)c.S5 >> 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(12, 21, 16, c.T4, ptr);
        }
        // Each channel of FP is multiplied by the level and shifted right 7, so it is scaled by
        // level/128. Example: FP = 0x808080 and level 64 give 128 * 64 = 8192, and 8192 >> 7 = 64
        // per channel, which packs to 0x404040.
        cmpL = c.V0;
        cmpR = c.T4;
        product = (long)(int)cmpL * (long)(int)cmpR;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(2, 12, c.HI, c.LO, cmpL, cmpR, true);
        }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(3, c.V1, c.LO);
        }
        ptr = c.FP;
        c.V0 = c.FP >> 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 30, 8, c.V0, ptr);
        }
        ptr = c.V0;
        c.V0 = c.V0 & 0xFFu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 0xFF, c.V0, ptr);
        }
        // Second channel: bits 8-15 of FP times the level. The product is moved to A2 before the
        // next multiply replaces LO.
        cmpL = c.V0;
        cmpR = c.T4;
        product = (long)(int)cmpL * (long)(int)cmpR;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(2, 12, c.HI, c.LO, cmpL, cmpR, true);
        }
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(6, c.A2, c.LO);
        }
        ptr = c.FP;
        c.V0 = c.FP & 0xFFu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 30, 0xFF, c.V0, ptr);
        }
        // Third channel: bits 0-7 of FP times the level. This product stays in LO until after the
        // flag read below.
        cmpL = c.V0;
        cmpR = c.T4;
        product = (long)(int)cmpL * (long)(int)cmpR;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(2, 12, c.HI, c.LO, cmpL, cmpR, true);
        }
        // The level is kept at SP+0x24 for the fade of the first mirrored primitive, since T4 is
        // reused before then.
        mem.WriteU32(c.SP + 0x24u, c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(12, c.SP + 0x24u, c.T4);
        }
        // The scaled bits 16-23 return to bits 16-23 and the scaled bits 8-15 to bits 8-15. They
        // are OR-ed together, then OR-ed with the scaled low channel below.
        ptr = c.V1;
        c.V1 = c.V1 >> 7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(3, 3, 7, c.V1, ptr);
        }
        ptr = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 16, c.V1, ptr);
        }
        ptr = c.A2;
        c.V0 = c.A2 >> 7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 6, 7, c.V0, ptr);
        }
        ptr = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, c.V0, ptr);
        }
        cmpL = c.V1;
        cmpR = c.V0;
        c.V1 = cmpL | cmpR;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, cmpL, cmpR);
        }
        // Flag bit 8 of S2+8 decides whether DrawTVLines runs.
        c.V0 = mem.ReadU16(c.S2 + 0x8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S2 + 0x8u, c.V0);
        }
        ptr = c.V0;
        c.V0 = c.V0 & 8u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 8, c.V0, ptr);
        }
        // The third product is read from LO and shifted into bits 0-7 before the branch, because
        // both paths need it.
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(4, c.A0, c.LO);
        }
        ptr = c.A0;
        c.A0 = c.A0 >> 7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(4, 4, 7, c.A0, ptr);
        }
        // The scaled colour goes into FP on both paths, so every later primitive that uses FP sees
        // the level-scaled value whether or not DrawTVLines runs.
        if (c.V0 != 0u) {
            cmpL = c.V1;
            cmpR = c.A0;
            c.FP = cmpL | cmpR;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(30, 3, 4, c.FP, cmpL, cmpR);
            }
        } else {
            cmpL = c.V1;
            cmpR = c.A0;
            c.FP = cmpL | cmpR;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(30, 3, 4, c.FP, cmpL, cmpR);
            }
            // DrawTVLines receives the record in A0 and runs after FP has been replaced by the
            // scaled colour.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.RA = 2147624628U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            DrawTVLines__FR9tTVConfig(c, m);
        }
        // Flag bit 0x10 set skips every primitive below. In that case only the level update and
        // the possible DrawTVLines call take effect.
        c.V0 = mem.ReadU16(c.S2 + 0x8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S2 + 0x8u, c.V0);
        }
        ptr = c.V0;
        c.V0 = c.V0 & 0x10u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 0x10, c.V0, ptr);
        }
        if (c.V0 != 0u) {
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        } else {
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // State 1 skips the first primitive pair; every other state draws it. V0 = 1 is set on
            // both paths purely for this compare.
            c.V1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2, c.V1);
            }
            // For state 1 only S7 is set; the second pair below loads its own pointer registers.
            if (c.V1 == c.V0) {
                c.S7 = 528482304U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(23, c.S7);
                }
            } else {
                // S7 = 0x1F800004 is the slot holding the next free primitive address. The list
                // head pointer is read from the word at 0x1F800000.
                c.S7 = 528482304U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(23, c.S7);
                }
                ptr = c.S7;
                c.S7 = c.S7 | 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(23, 23, 4, c.S7, ptr);
                }
                // S4 = 0x00FFFFFF and T4 = 0xFF000000 split each list word into its low 24-bit
                // link and its high byte.
                c.S4 = 16711680U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(20, c.S4);
                }
                ptr = c.S4;
                c.S4 = c.S4 | 0xFFFFu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(20, 20, 0xFFFF, c.S4, ptr);
                }
                c.T4 = 4278190080U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(12, c.T4);
                }
                // S0 = the next free primitive slot. It stays in a saved register because each
                // setup call below receives it in A0, and the fields are written after those calls
                // return.
                c.S0 = mem.ReadU32(c.S7);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(16, c.S7, c.S0);
                }
                // A1 = the word stored at 0x1F800000, the address of the list word the primitive
                // is linked behind.
                c.A1 = 528482304U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                c.A1 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.A1, c.A1);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                // Splice at the front of the list: the primitive's first word keeps its own high
                // byte and takes the low 24 bits of the word the head points at.
                c.V1 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0, c.V1);
                }
                c.V0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A1, c.V0);
                }
                cmpL = c.V1;
                cmpR = c.T4;
                c.V1 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 12, c.V1, cmpL, cmpR);
                }
                cmpL = c.V0;
                cmpR = c.S4;
                c.V0 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 20, c.V0, cmpL, cmpR);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                c.V1 = cmpL | cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, cmpL, cmpR);
                }
                mem.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S0, c.V1);
                }
                // The head word is read again after the primitive's word has been written, so the
                // link copied above is the old one.
                c.V0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A1, c.V0);
                }
                ptr = c.S0;
                // The free pointer advances by 0x28, the size of this primitive. The head word
                // then keeps its high byte while its low 24 bits point at S0. Doing these two
                // updates in the other order would make the primitive link to itself.
                c.V1 = c.S0 + 0x28u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 16, 0x28, c.V1, ptr);
                }
                mem.WriteU32(c.S7, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S7, c.V1);
                }
                cmpL = c.S0;
                cmpR = c.S4;
                c.V1 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 16, 20, c.V1, cmpL, cmpR);
                }
                cmpL = c.V0;
                cmpR = c.T4;
                c.V0 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 12, c.V0, cmpL, cmpR);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL | cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, cmpL, cmpR);
                }
                mem.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A1, c.V0);
                }
                // Colour of this primitive: g = 0x40 - level/2, repeated in three bytes. Level 0
                // gives 0x404040, level 64 gives 0x20 and so 0x202020, and level 128 gives 0.
                ptr = c.S5;
                c.V0 = (uint)((int)c.S5 >> 17);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 21, 17, c.V0, ptr);
                }
                c.V1 = 0x40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                c.V1 = cmpL - cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, cmpL, cmpR);
                }
                ptr = c.V1;
                // The same byte g is placed at bits 16-23, 8-15 and 0-7. The pattern assumes g
                // fits in one byte.
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 16, c.V0, ptr);
                }
                ptr = c.V1;
                c.A1 = c.V1 << 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(5, 3, 8, c.A1, ptr);
                }
                cmpL = c.V0;
                cmpR = c.A1;
                c.V0 = cmpL | cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 5, c.V0, cmpL, cmpR);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL | cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, cmpL, cmpR);
                }
                // The colour word goes to S0+4 before SetPolyFT4 runs.
                mem.WriteU32(c.S0 + 0x4u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 0x4u, c.V0);
                }
                c.RA = 2147624784U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // SetPolyFT4, SetSemiTrans with A1 = 1, and SetShadeTex with A1 = 0 each receive
                // the primitive in A0. A0 is reloaded from S0 before each call because the
                // previous call may change it.
                nfs4_nfs4.SetPolyFT4(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.A1 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(5, c.A1);
                }
                c.RA = 2147624796U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.SetSemiTrans(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.A1 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                c.RA = 2147624808U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.SetShadeTex(c, m);
                // Vertices are (x, y), (x + w, y), (x, y + h) and (x + w, y + h), with x = S6, y =
                // S3, and w and h from SP+0x10 and SP+0x18. S5 now takes y + h, replacing the
                // shifted level, and is reused for the bottom edge in the mirrored primitive.
                mem.WriteU16(c.S0 + 0x8u, (ushort)c.S6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(22, c.S0 + 0x8u, c.S6);
                }
                mem.WriteU16(c.S0 + 0xAu, (ushort)c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(19, c.S0 + 0xAu, c.S3);
                }
                // The width is read back from the frame because T4 was used as a temporary in the
                // list splice.
                c.T4 = mem.ReadU16(c.SP + 0x10u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(12, c.SP + 0x10u, c.T4);
                }
                mem.WriteU16(c.S0 + 0x12u, (ushort)c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(19, c.S0 + 0x12u, c.S3);
                }
                mem.WriteU16(c.S0 + 0x18u, (ushort)c.S6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(22, c.S0 + 0x18u, c.S6);
                }
                cmpL = c.S6;
                cmpR = c.T4;
                c.V0 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 22, 12, c.V0, cmpL, cmpR);
                }
                mem.WriteU16(c.S0 + 0x10u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S0 + 0x10u, c.V0);
                }
                c.T4 = mem.ReadU16(c.SP + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(12, c.SP + 0x18u, c.T4);
                }
                // A0 = 0xFFFFFFC0 masks off the low 6 bits of the record's halfword at 0x18. It
                // stays in A0 through all four texture-coordinate computations.
                c.A0 = 4294967232U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4, c.A0);
                }
                mem.WriteU16(c.S0 + 0x20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S0 + 0x20u, c.V0);
                }
                cmpL = c.S3;
                cmpR = c.T4;
                c.S5 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(21, 19, 12, c.S5, cmpL, cmpR);
                }
                mem.WriteU16(c.S0 + 0x1Au, (ushort)c.S5);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(21, c.S0 + 0x1Au, c.S5);
                }
                mem.WriteU16(c.S0 + 0x22u, (ushort)c.S5);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(21, c.S0 + 0x22u, c.S5);
                }
                // u = ((h18 & 63) << 4) / byte 8 of the record. Subtracting the masked value from
                // the sign-extended halfword leaves h18 & 63 for any input. Example: h18 = 0x2A5
                // gives 37, 37 << 4 = 592, and with a divisor of 4 the stored byte is 148.
                c.V0 = mem.ReadU16(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 0x18u, c.V0);
                }
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                }
                cmpL = c.V0;
                cmpR = c.A0;
                c.V0 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 4, c.V0, cmpL, cmpR);
                }
                ptr = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                }
                ptr = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                c.V1 = cmpL - cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, cmpL, cmpR);
                }
                // The divisor is byte 8 of the record, read fresh for each of the four
                // coordinates.
                c.V0 = mem.ReadU8(c.S1 + 0x8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                ptr = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 4, c.V1, ptr);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                // Guarded signed divide. A zero divisor leaves LO and HI unchanged, and 0x80000000
                // / -1 gives 0x80000000; C# would otherwise throw for both. C# integer division
                // truncates toward zero, as MIPS div does.
                if (cmpR != 0u) {
                    if (cmpL == 0x80000000u && cmpR == uint.MaxValue) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)cmpL / (int)cmpR);
                        c.HI = (uint)((int)cmpL % (int)cmpR);
                    }
                }
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Div(3, 2, c.HI, c.LO, cmpL, cmpR, true);
                }
                // A zero divisor calls Bios.Break, and so does a divisor of -1 with a dividend of
                // 0x80000000. At is loaded with the constants for these tests.
                if (c.V0 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(1, c.At);
                }
                // At gets 0x80000000 on both paths. Only the -1 divisor path compares the dividend
                // against it.
                if (c.V0 != c.At) {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                } else {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    if (c.V1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                // Vertex 0 texture coordinates: u is the quotient, and v is the low byte of the
                // record halfword at 0x1A.
                mem.WriteU8(c.S0 + 0xCu, (byte)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0xCu, c.V1);
                }
                c.V0 = mem.ReadU8(c.S1 + 0x1Au);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // Only the low byte of the halfword at 0x1A is read here, although all of it is
                // used for the texture page later.
                mem.WriteU8(c.S0 + 0xDu, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0xDu, c.V0);
                }
                c.V0 = mem.ReadU16(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 0x18u, c.V0);
                }
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                }
                cmpL = c.V0;
                cmpR = c.A0;
                c.V0 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 4, c.V0, cmpL, cmpR);
                }
                ptr = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                }
                ptr = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                c.V1 = cmpL - cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, cmpL, cmpR);
                }
                c.V0 = mem.ReadU8(c.S1 + 0x8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                ptr = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 4, c.V1, ptr);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                if (cmpR != 0u) {
                    if (cmpL == 0x80000000u && cmpR == uint.MaxValue) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)cmpL / (int)cmpR);
                        c.HI = (uint)((int)cmpL % (int)cmpR);
                    }
                }
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Div(3, 2, c.HI, c.LO, cmpL, cmpR, true);
                }
                if (c.V0 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(1, c.At);
                }
                if (c.V0 != c.At) {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                } else {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    if (c.V1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                // Vertex 1: u = byte 0x10 of the record + the same quotient, truncated to a byte
                // on store, so a sum of 300 stores 44. v repeats the byte at 0x1A.
                c.V0 = mem.ReadU8(c.S1 + 0x10u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                }
                mem.WriteU8(c.S0 + 0x14u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x14u, c.V0);
                }
                // Vertices 0 and 1 share v, which puts them on the same texture row.
                c.V0 = mem.ReadU8(c.S1 + 0x1Au);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.S0 + 0x15u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x15u, c.V0);
                }
                // The quotient is recomputed in full for each vertex rather than kept; the inputs
                // are the same, so the result is too.
                c.V0 = mem.ReadU16(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 0x18u, c.V0);
                }
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                }
                cmpL = c.V0;
                cmpR = c.A0;
                c.V0 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 4, c.V0, cmpL, cmpR);
                }
                ptr = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                }
                ptr = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                c.V1 = cmpL - cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, cmpL, cmpR);
                }
                c.V0 = mem.ReadU8(c.S1 + 0x8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                ptr = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 4, c.V1, ptr);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                if (cmpR != 0u) {
                    if (cmpL == 0x80000000u && cmpR == uint.MaxValue) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)cmpL / (int)cmpR);
                        c.HI = (uint)((int)cmpL % (int)cmpR);
                    }
                }
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Div(3, 2, c.HI, c.LO, cmpL, cmpR, true);
                }
                if (c.V0 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(1, c.At);
                }
                if (c.V0 != c.At) {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                } else {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    if (c.V1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                // Vertex 2 reuses the quotient for u. Its v adds byte 0x12 of the record to the
                // byte at 0x1A, giving the bottom texture row.
                mem.WriteU8(c.S0 + 0x1Cu, (byte)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x1Cu, c.V1);
                }
                c.V1 = mem.ReadU8(c.S1 + 0x1Au);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                // v for vertex 2 = byte 0x12 + byte 0x1A, truncated to a byte when stored.
                c.V0 = mem.ReadU8(c.S1 + 0x12u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                }
                mem.WriteU8(c.S0 + 0x1Du, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x1Du, c.V0);
                }
                c.V0 = mem.ReadU16(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 0x18u, c.V0);
                }
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                }
                cmpL = c.V0;
                cmpR = c.A0;
                c.V0 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 4, c.V0, cmpL, cmpR);
                }
                ptr = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                }
                ptr = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                c.V1 = cmpL - cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, cmpL, cmpR);
                }
                c.V0 = mem.ReadU8(c.S1 + 0x8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                ptr = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 4, c.V1, ptr);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                if (cmpR != 0u) {
                    if (cmpL == 0x80000000u && cmpR == uint.MaxValue) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)cmpL / (int)cmpR);
                        c.HI = (uint)((int)cmpL % (int)cmpR);
                    }
                }
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Div(3, 2, c.HI, c.LO, cmpL, cmpR, true);
                }
                if (c.V0 == 0u) {
                    Bios.Break(c, m);
                }
                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(1, c.At);
                }
                if (c.V0 != c.At) {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                } else {
                    c.At = 2147483648U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(1, c.At);
                    }
                    if (c.V1 == c.At) {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(3, c.V1, c.LO);
                }
                c.V0 = mem.ReadU8(c.S1 + 0x10u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                }
                // Vertex 3 combines both offsets: u = byte 0x10 + quotient and v = byte 0x12 +
                // byte 0x1A.
                mem.WriteU8(c.S0 + 0x24u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x24u, c.V0);
                }
                c.V1 = mem.ReadU8(c.S1 + 0x1Au);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = mem.ReadU8(c.S1 + 0x12u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                }
                mem.WriteU8(c.S0 + 0x25u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x25u, c.V0);
                }
                // The texture page halfword at S0+0x16 is assembled from: (byte 9 & 3) << 7; a
                // fixed 0x60; (h18 & 0x3C0) >> 6 in bits 0-3; bit 8 of h1A moved to bit 4; and bit
                // 9 of h1A moved to bit 11.
                c.A0 = mem.ReadU8(c.S1 + 0x9u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(4);
                }
                c.A1 = mem.ReadU16(c.S1 + 0x1Au);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(5, c.S1 + 0x1Au, c.A1);
                }
                c.V1 = mem.ReadU16(c.S1 + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                }
                ptr = c.A0;
                c.A0 = c.A0 & 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(4, 4, 3, c.A0, ptr);
                }
                ptr = c.A0;
                c.A0 = c.A0 << 7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 4, 7, c.A0, ptr);
                }
                ptr = c.A1;
                // (h1A & 0x100) << 16 >> 20 turns bit 8 into bit 4 (0x10). Example: byte 9 = 0,
                // h18 = 0x2A5 and h1A = 0x100 give 0 | 0x60 | 0x10 | 0xA = 0x7A.
                c.V0 = c.A1 & 0x100u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 5, 0x100, c.V0, ptr);
                }
                ptr = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                }
                ptr = c.V0;
                c.V0 = (uint)((int)c.V0 >> 20);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 20, c.V0, ptr);
                }
                ptr = c.V0;
                c.V0 = c.V0 | 0x60u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 0x60, c.V0, ptr);
                }
                cmpL = c.A0;
                cmpR = c.V0;
                c.A0 = cmpL | cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(4, 4, 2, c.A0, cmpL, cmpR);
                }
                ptr = c.V1;
                // (h18 & 0x3C0) >> 6 keeps bits 6-9 of h18 as a value from 0 to 15.
                c.V1 = c.V1 & 0x3C0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 3, 0x3C0, c.V1, ptr);
                }
                ptr = c.V1;
                c.V1 = c.V1 >> 6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(3, 3, 6, c.V1, ptr);
                }
                cmpL = c.A0;
                cmpR = c.V1;
                c.A0 = cmpL | cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(4, 4, 3, c.A0, cmpL, cmpR);
                }
                ptr = c.A1;
                // (h1A & 0x200) << 2 moves bit 9 to bit 11 (0x800).
                c.A1 = c.A1 & 0x200u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(5, 5, 0x200, c.A1, ptr);
                }
                ptr = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(5, 5, 2, c.A1, ptr);
                }
                cmpL = c.A0;
                cmpR = c.A1;
                c.A0 = cmpL | cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(4, 4, 5, c.A0, cmpL, cmpR);
                }
                // The page halfword is stored at S0+0x16, between vertex 1's texture coordinates
                // and vertex 2's position.
                mem.WriteU16(c.S0 + 0x16u, (ushort)c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(4, c.S0 + 0x16u, c.A0);
                }
                // Palette: the record word at 4 splits into (w & 0x3F) << 4 in A0 and w >> 6
                // (arithmetic) in A1 for GetClut_nfs4, whose V0 result is stored at S0+0xE.
                // Example: w = 0x1E05 gives A0 = 80 and A1 = 120.
                c.A1 = mem.ReadU32(c.S1 + 0x4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S1 + 0x4u, c.A1);
                }
                ptr = c.A1;
                c.A0 = c.A1 & 0x3Fu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(4, 5, 0x3F, c.A0, ptr);
                }
                ptr = c.A0;
                c.A0 = c.A0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 4, 4, c.A0, ptr);
                }
                ptr = c.A1;
                c.A1 = (uint)((int)c.A1 >> 6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(5, 5, 6, c.A1, ptr);
                }
                c.RA = 2147625368U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // The V0 returned by GetClut_nfs4 is stored directly as the palette halfword.
                nfs4_nfs4.GetClut_nfs4(c, m);
                mem.WriteU16(c.S0 + 0xEu, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S0 + 0xEu, c.V0);
                }
                // Flag bit 4 adds a second, 0x34-byte primitive. Its rows are mirrored about the
                // halfword at S2+0x2C, and its brightness fades with each edge's distance from
                // that row.
                c.V0 = mem.ReadU16(c.S2 + 0x8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S2 + 0x8u, c.V0);
                }
                ptr = c.V0;
                c.V0 = c.V0 & 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 4, c.V0, ptr);
                }
                if (c.V0 != 0u) {
                    // Top distance d = c - y + 1, with c taken from S2+0x2C. Its absolute value is
                    // taken according to the sign of the low 16 bits, then doubled. Example: c =
                    // 150 and y = 131 give d = 20 and A0 = 40.
                    c.A1 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(5, c.S2 + 0x2Cu, c.A1);
                    }
                    cmpL = c.A1;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 5, 19, c.V0, cmpL, cmpR);
                    }
                    ptr = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 2, 1, c.V1, ptr);
                    }
                    ptr = c.V1;
                    c.V0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 16, c.V0, ptr);
                    }
                    // The sign is tested on bit 15 (shifted up to bit 31), so the value is treated
                    // as a 16-bit quantity.
                    if ((int)c.V0 >= 0) {
                        c.A0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 3, c.A0);
                        }
                    } else {
                        c.A0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 3, c.A0);
                        }
                        cmpL = 0;
                        cmpR = c.V1;
                        c.A0 = cmpL - cmpR;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(4, 0, 3, c.A0, cmpL, cmpR);
                        }
                    }
                    // After doubling, the value is sign-extended from 16 bits before the range
                    // check.
                    ptr = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 4, 1, c.V0, ptr);
                    }
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 2, c.A0);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    // Values above 0x80 are clamped to 0x80, which makes the fade factor 0x80 - A0
                    // zero at that distance and beyond.
                    c.V0 = (uint)((int)c.V0 < 0x81 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, 0x81, c.V0, ptr);
                    }
                    if (c.V0 != 0u) {
                        cmpL = c.A1;
                        cmpR = c.S5;
                        c.V0 = cmpL - cmpR;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 5, 21, c.V0, cmpL, cmpR);
                        }
                    } else {
                        // The clamp sets A0 to 0x80 only on this path; the bottom distance is
                        // computed identically on both.
                        cmpL = c.A1;
                        cmpR = c.S5;
                        c.V0 = cmpL - cmpR;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 5, 21, c.V0, cmpL, cmpR);
                        }
                        c.A0 = 0x80;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                    }
                    // Bottom distance uses S5 = y + h: T0 = 2 * |c - (y + h) + 1|, clamped to 0x80
                    // the same way.
                    ptr = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 2, 1, c.V1, ptr);
                    }
                    ptr = c.V1;
                    c.V0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 16, c.V0, ptr);
                    }
                    if ((int)c.V0 >= 0) {
                        c.T0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(8, 3, c.T0);
                        }
                    } else {
                        c.T0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(8, 3, c.T0);
                        }
                        cmpL = 0;
                        cmpR = c.V1;
                        c.T0 = cmpL - cmpR;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(8, 0, 3, c.T0, cmpL, cmpR);
                        }
                    }
                    ptr = c.T0;
                    c.V0 = c.T0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 8, 1, c.V0, ptr);
                    }
                    c.T0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(8, 2, c.T0);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 < 0x81 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, 0x81, c.V0, ptr);
                    }
                    // A3 is 0x80 on both paths and serves as the constant 128 below. Only T0 is
                    // clamped here.
                    if (c.V0 != 0u) {
                        c.A3 = 0x80;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(7, c.A3);
                        }
                    } else {
                        c.A3 = 0x80;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(7, c.A3);
                        }
                        c.T0 = 0x80;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(8, c.T0);
                        }
                    }
                    // V0 = 128 - the top distance factor.
                    ptr = c.A0;
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 4, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    cmpL = c.A3;
                    cmpR = c.V0;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 7, 2, c.V0, cmpL, cmpR);
                    }
                    // The next free slot is read again, because the first primitive advanced it by
                    // 0x28.
                    c.S0 = mem.ReadU32(c.S7);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(16, c.S7, c.S0);
                    }
                    // T1 = 128 - the level saved at SP+0x24. A level of 128 makes this primitive
                    // black, while level 0 gives 128 - A0 per channel.
                    c.T4 = mem.ReadU32(c.SP + 0x24u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(12, c.SP + 0x24u, c.T4);
                    }
                    c.A0 = 528482304U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    c.A0 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.A0, c.A0);
                    }
                    cmpL = c.A3;
                    cmpR = c.T4;
                    c.T1 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(9, 7, 12, c.T1, cmpL, cmpR);
                    }
                    // T4 is reloaded with the high-byte mask, which had been overwritten by the
                    // level.
                    c.T4 = 4278190080U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(12, c.T4);
                    }
                    // The top colour product T1 * (128 - A0) is started here and read from LO
                    // after the list splice.
                    cmpL = c.T1;
                    cmpR = c.V0;
                    product = (long)(int)cmpL * (long)(int)cmpR;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(9, 2, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    // The same front-of-list splice as for the first primitive, using the head
                    // pointer from 0x1F800000.
                    c.V1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0, c.V1);
                    }
                    c.V0 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A0, c.V0);
                    }
                    cmpL = c.V1;
                    cmpR = c.T4;
                    c.V1 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(3, 3, 12, c.V1, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.S4;
                    c.V0 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 20, c.V0, cmpL, cmpR);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    mem.WriteU32(c.S0, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S0, c.V1);
                    }
                    c.V0 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A0, c.V0);
                    }
                    ptr = c.S0;
                    // The free pointer advances by 0x34 for this larger primitive.
                    c.V1 = c.S0 + 0x34u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 16, 0x34, c.V1, ptr);
                    }
                    mem.WriteU32(c.S7, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S7, c.V1);
                    }
                    cmpL = c.S0;
                    cmpR = c.S4;
                    c.V1 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(3, 16, 20, c.V1, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.T4;
                    c.V0 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 12, c.V0, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    mem.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A0, c.V0);
                    }
                    // Signed divide by 128 with truncation toward zero: a negative product gets
                    // 0x7F added before the arithmetic shift. Example: -200 + 127 = -73, and -73
                    // >> 7 = -1, matching -200 / 128 = -1. For 5632, 5632 >> 7 = 44.
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(5, c.A1, c.LO);
                    }
                    if ((int)c.A1 >= 0) {
                        c.V0 = c.A1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 5, c.V0);
                        }
                    } else {
                        c.V0 = c.A1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 5, c.V0);
                        }
                        ptr = c.A1;
                        c.V0 = c.A1 + 0x7Fu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 5, 0x7F, c.V0, ptr);
                        }
                    }
                    ptr = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 2, 7, c.V1, ptr);
                    }
                    // The grey value is packed into bits 16-23 and 8-15 here, and into bits 0-7
                    // below. Example: 44 gives 0x2C2C2C.
                    ptr = c.V1;
                    c.A0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 3, 16, c.A0, ptr);
                    }
                    ptr = c.V1;
                    c.V0 = c.V1 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 8, c.V0, ptr);
                    }
                    cmpL = c.A0;
                    cmpR = c.V0;
                    c.A2 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(6, 4, 2, c.A2, cmpL, cmpR);
                    }
                    // T0 is sign-extended from 16 bits before forming 128 - T0 for the bottom
                    // edge.
                    ptr = c.T0;
                    c.V0 = c.T0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 8, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    cmpL = c.A3;
                    cmpR = c.V0;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 7, 2, c.V0, cmpL, cmpR);
                    }
                    // The bottom colour product T1 * (128 - T0) is started here and read from LO
                    // after the top colour is stored.
                    cmpL = c.T1;
                    cmpR = c.V0;
                    product = (long)(int)cmpL * (long)(int)cmpR;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(9, 2, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    cmpL = c.A2;
                    cmpR = c.V1;
                    c.V0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 6, 3, c.V0, cmpL, cmpR);
                    }
                    // The top colour goes to the colour words of vertex 0 (S0+4) and vertex 1
                    // (S0+0x10). Vertices 2 and 3, at S0+0x1C and S0+0x28, get the bottom colour
                    // below.
                    mem.WriteU32(c.S0 + 0x10u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 0x10u, c.V0);
                    }
                    mem.WriteU32(c.S0 + 0x4u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 0x4u, c.V0);
                    }
                    // The bottom product goes through the same round-toward-zero divide by 128 as
                    // the top one.
                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(4, c.A0, c.LO);
                    }
                    if ((int)c.A0 >= 0) {
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 4, c.V0);
                        }
                    } else {
                        c.V0 = c.A0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 4, c.V0);
                        }
                        ptr = c.A0;
                        c.V0 = c.A0 + 0x7Fu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 4, 0x7F, c.V0, ptr);
                        }
                    }
                    ptr = c.V0;
                    c.V1 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 2, 7, c.V1, ptr);
                    }
                    ptr = c.V1;
                    c.A1 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(5, 3, 16, c.A1, ptr);
                    }
                    ptr = c.V1;
                    c.V0 = c.V1 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 8, c.V0, ptr);
                    }
                    cmpL = c.A1;
                    cmpR = c.V0;
                    c.V0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 5, 2, c.V0, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    // The bottom colour is written to both remaining colour words.
                    mem.WriteU32(c.S0 + 0x28u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 0x28u, c.V0);
                    }
                    mem.WriteU32(c.S0 + 0x1Cu, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 0x1Cu, c.V0);
                    }
                    // Byte 7 (0x3E) and byte 3 are written after the colour word at S0+4, because
                    // byte 7 lies inside that word and would otherwise be overwritten.
                    c.V0 = 0x3E;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.S0 + 0x7u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x7u, c.V0);
                    }
                    // The value 0xC at byte 3 equals (0x34 - 4) / 4, the primitive's size in words
                    // after its first word.
                    c.V0 = 0xC;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.S0 + 0x3u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x3u, c.V0);
                    }
                    // Vertex rows are mirrored about c: vertices 0 and 1 sit at 2c - y, vertices 2
                    // and 3 at 2c - y - h, with columns x and x + w. Example: y = 100, h = 40 and
                    // c = 150 give rows 200 and 160, so the top edge maps to the larger row.
                    mem.WriteU16(c.S0 + 0x8u, (ushort)c.S6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(22, c.S0 + 0x8u, c.S6);
                    }
                    c.T4 = mem.ReadU16(c.SP + 0x10u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(12, c.SP + 0x10u, c.T4);
                    }
                    // S2+0x2C is read again for each mirrored coordinate, and 2c is formed by a
                    // left shift of 1.
                    c.V0 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x2Cu, c.V0);
                    }
                    cmpL = c.S6;
                    cmpR = c.T4;
                    c.V1 = cmpL + cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 22, 12, c.V1, cmpL, cmpR);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, ptr);
                    }
                    cmpL = c.V0;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 19, c.V0, cmpL, cmpR);
                    }
                    // The right column x + w goes to vertex 1 here and to vertex 3 below.
                    mem.WriteU16(c.S0 + 0x14u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.S0 + 0x14u, c.V1);
                    }
                    mem.WriteU16(c.S0 + 0xAu, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0xAu, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x2Cu, c.V0);
                    }
                    mem.WriteU16(c.S0 + 0x20u, (ushort)c.S6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(22, c.S0 + 0x20u, c.S6);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, ptr);
                    }
                    cmpL = c.V0;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 19, c.V0, cmpL, cmpR);
                    }
                    mem.WriteU16(c.S0 + 0x16u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0x16u, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x2Cu, c.V0);
                    }
                    // Vertex 3 shares vertex 1's column, so V1 (x + w) is stored a second time.
                    mem.WriteU16(c.S0 + 0x2Cu, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.S0 + 0x2Cu, c.V1);
                    }
                    c.T4 = mem.ReadU16(c.SP + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(12, c.SP + 0x18u, c.T4);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, ptr);
                    }
                    cmpL = c.V0;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 19, c.V0, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.T4;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 12, c.V0, cmpL, cmpR);
                    }
                    // The height from SP+0x18 is subtracted as well, giving the row 2c - y - h for
                    // vertices 2 and 3.
                    mem.WriteU16(c.S0 + 0x22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0x22u, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x2Cu, c.V0);
                    }
                    c.A0 = 4294967232U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, ptr);
                    }
                    cmpL = c.V0;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 19, c.V0, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.T4;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 12, c.V0, cmpL, cmpR);
                    }
                    // The last vertex row is stored, which completes the mirrored rectangle.
                    mem.WriteU16(c.S0 + 0x2Eu, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0x2Eu, c.V0);
                    }
                    // The texture coordinates repeat the first primitive's u values, but every v
                    // is one less. Vertex 0 still pairs with the top texture row, so the image
                    // flips along with the rows.
                    c.V0 = mem.ReadU16(c.S1 + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S1 + 0x18u, c.V0);
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                    }
                    cmpL = c.V0;
                    cmpR = c.A0;
                    c.V0 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 4, c.V0, cmpL, cmpR);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    c.V0 = mem.ReadU8(c.S1 + 0x8u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ptr = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 4, c.V1, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    if (cmpR != 0u) {
                        if (cmpL == 0x80000000u && cmpR == uint.MaxValue) {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)cmpL / (int)cmpR);
                            c.HI = (uint)((int)cmpL % (int)cmpR);
                        }
                    }
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Div(3, 2, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    if (c.V0 == 0u) {
                        Bios.Break(c, m);
                    }
                    c.At = uint.MaxValue;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(1, c.At);
                    }
                    if (c.V0 != c.At) {
                        c.At = 2147483648U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                    } else {
                        c.At = 2147483648U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        if (c.V1 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    mem.WriteU8(c.S0 + 0xCu, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0xCu, c.V1);
                    }
                    // v for vertices 0 and 1 = byte 0x1A - 1. As a byte store, 0 - 1 wraps to 255.
                    c.V0 = mem.ReadU8(c.S1 + 0x1Au);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -1, c.V0, ptr);
                    }
                    mem.WriteU8(c.S0 + 0xDu, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0xDu, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.S1 + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S1 + 0x18u, c.V0);
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                    }
                    cmpL = c.V0;
                    cmpR = c.A0;
                    c.V0 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 4, c.V0, cmpL, cmpR);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    c.V0 = mem.ReadU8(c.S1 + 0x8u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ptr = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 4, c.V1, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    if (cmpR != 0u) {
                        if (cmpL == 0x80000000u && cmpR == uint.MaxValue) {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)cmpL / (int)cmpR);
                            c.HI = (uint)((int)cmpL % (int)cmpR);
                        }
                    }
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Div(3, 2, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    if (c.V0 == 0u) {
                        Bios.Break(c, m);
                    }
                    c.At = uint.MaxValue;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(1, c.At);
                    }
                    if (c.V0 != c.At) {
                        c.At = 2147483648U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                    } else {
                        c.At = 2147483648U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        if (c.V1 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    c.V0 = mem.ReadU8(c.S1 + 0x10u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = cmpL + cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    // Vertex 1: u = byte 0x10 + quotient, with the same truncation to a byte.
                    mem.WriteU8(c.S0 + 0x18u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x18u, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S1 + 0x1Au);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -1, c.V0, ptr);
                    }
                    mem.WriteU8(c.S0 + 0x19u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x19u, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.S1 + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S1 + 0x18u, c.V0);
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                    }
                    cmpL = c.V0;
                    cmpR = c.A0;
                    c.V0 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 4, c.V0, cmpL, cmpR);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    c.V0 = mem.ReadU8(c.S1 + 0x8u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ptr = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 4, c.V1, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    if (cmpR != 0u) {
                        if (cmpL == 0x80000000u && cmpR == uint.MaxValue) {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)cmpL / (int)cmpR);
                            c.HI = (uint)((int)cmpL % (int)cmpR);
                        }
                    }
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Div(3, 2, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    if (c.V0 == 0u) {
                        Bios.Break(c, m);
                    }
                    c.At = uint.MaxValue;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(1, c.At);
                    }
                    if (c.V0 != c.At) {
                        c.At = 2147483648U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                    } else {
                        c.At = 2147483648U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        if (c.V1 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    // Vertex 2 gets the plain quotient as u; its v is computed next.
                    mem.WriteU8(c.S0 + 0x24u, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x24u, c.V1);
                    }
                    // v for vertices 2 and 3 = byte 0x12 + byte 0x1A - 1, one row above the first
                    // primitive's bottom row.
                    c.V0 = mem.ReadU8(c.S1 + 0x1Au);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = mem.ReadU8(c.S1 + 0x12u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -1, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL + cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    mem.WriteU8(c.S0 + 0x25u, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x25u, c.V1);
                    }
                    c.V0 = mem.ReadU16(c.S1 + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S1 + 0x18u, c.V0);
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                    }
                    cmpL = c.V0;
                    cmpR = c.A0;
                    c.V0 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 4, c.V0, cmpL, cmpR);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    c.V0 = mem.ReadU8(c.S1 + 0x8u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ptr = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 4, c.V1, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    if (cmpR != 0u) {
                        if (cmpL == 0x80000000u && cmpR == uint.MaxValue) {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)cmpL / (int)cmpR);
                            c.HI = (uint)((int)cmpL % (int)cmpR);
                        }
                    }
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Div(3, 2, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    if (c.V0 == 0u) {
                        Bios.Break(c, m);
                    }
                    c.At = uint.MaxValue;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(1, c.At);
                    }
                    if (c.V0 != c.At) {
                        c.At = 2147483648U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                    } else {
                        c.At = 2147483648U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(1, c.At);
                        }
                        if (c.V1 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    c.V0 = mem.ReadU8(c.S1 + 0x10u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = cmpL + cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    // Vertex 3 combines both offsets, and its v is computed the same way as vertex
                    // 2's.
                    mem.WriteU8(c.S0 + 0x30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x30u, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S1 + 0x1Au);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = mem.ReadU8(c.S1 + 0x12u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -1, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL + cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    mem.WriteU8(c.S0 + 0x31u, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x31u, c.V1);
                    }
                    // The texture page and palette are rebuilt exactly as for the first primitive.
                    // The page is stored at S0+0x1A, its position in this larger layout.
                    c.A0 = mem.ReadU8(c.S1 + 0x9u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(4);
                    }
                    c.A1 = mem.ReadU16(c.S1 + 0x1Au);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(5, c.S1 + 0x1Au, c.A1);
                    }
                    c.V1 = mem.ReadU16(c.S1 + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S1 + 0x18u, c.V1);
                    }
                    ptr = c.A0;
                    c.A0 = c.A0 & 3u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(4, 4, 3, c.A0, ptr);
                    }
                    ptr = c.A0;
                    c.A0 = c.A0 << 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 7, c.A0, ptr);
                    }
                    ptr = c.A1;
                    c.V0 = c.A1 & 0x100u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 5, 0x100, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 20);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 20, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 | 0x60u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, 0x60, c.V0, ptr);
                    }
                    cmpL = c.A0;
                    cmpR = c.V0;
                    c.A0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(4, 4, 2, c.A0, cmpL, cmpR);
                    }
                    ptr = c.V1;
                    c.V1 = c.V1 & 0x3C0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 3, 0x3C0, c.V1, ptr);
                    }
                    ptr = c.V1;
                    c.V1 = c.V1 >> 6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(3, 3, 6, c.V1, ptr);
                    }
                    cmpL = c.A0;
                    cmpR = c.V1;
                    c.A0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(4, 4, 3, c.A0, cmpL, cmpR);
                    }
                    ptr = c.A1;
                    c.A1 = c.A1 & 0x200u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(5, 5, 0x200, c.A1, ptr);
                    }
                    ptr = c.A1;
                    c.A1 = c.A1 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(5, 5, 2, c.A1, ptr);
                    }
                    cmpL = c.A0;
                    cmpR = c.A1;
                    c.A0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(4, 4, 5, c.A0, cmpL, cmpR);
                    }
                    mem.WriteU16(c.S0 + 0x1Au, (ushort)c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(4, c.S0 + 0x1Au, c.A0);
                    }
                    // GetClut_nfs4 is called again with the same arguments, and the result is
                    // stored at S0+0xE as before.
                    c.A1 = mem.ReadU32(c.S1 + 0x4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.S1 + 0x4u, c.A1);
                    }
                    ptr = c.A1;
                    c.A0 = c.A1 & 0x3Fu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(4, 5, 0x3F, c.A0, ptr);
                    }
                    ptr = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 4, c.A0, ptr);
                    }
                    ptr = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(5, 5, 6, c.A1, ptr);
                    }
                    c.RA = 2147626340U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    nfs4_nfs4.GetClut_nfs4(c, m);
                    mem.WriteU16(c.S0 + 0xEu, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0xEu, c.V0);
                    }
                }
            }
            // Second pair: state 0 skips it, and every other state draws a primitive with the
            // scaled FP colour.
            c.V0 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S2, c.V0);
            }
            if (c.V0 == 0u) {
                // For state 0, only S4 is set before the pair is skipped.
                c.S4 = 528482304U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(20, c.S4);
                }
            } else {
                // Here S4 = 0x1F800004 holds the next free slot and S7 = 0x1F800000 the head
                // pointer, the reverse of the first pair's register use.
                c.S4 = 528482304U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(20, c.S4);
                }
                ptr = c.S4;
                c.S4 = c.S4 | 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(20, 20, 4, c.S4, ptr);
                }
                // S1 and S5 now hold the 0x00FFFFFF and 0xFF000000 masks. The record pointer in S1
                // is not needed again.
                c.S1 = 16711680U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(17, c.S1);
                }
                ptr = c.S1;
                c.S1 = c.S1 | 0xFFFFu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(17, 17, 0xFFFF, c.S1, ptr);
                }
                c.S7 = 528482304U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(23, c.S7);
                }
                c.S5 = 4278190080U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(21, c.S5);
                }
                // The front-of-list splice again, for a 0x28-byte primitive: the link is copied
                // first, then the free pointer is advanced, then the head is repointed.
                c.S0 = mem.ReadU32(c.S4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(16, c.S4, c.S0);
                }
                c.A1 = mem.ReadU32(c.S7);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S7, c.A1);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.V1 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0, c.V1);
                }
                c.V0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A1, c.V0);
                }
                cmpL = c.V1;
                cmpR = c.S5;
                c.V1 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 21, c.V1, cmpL, cmpR);
                }
                cmpL = c.V0;
                cmpR = c.S1;
                c.V0 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 17, c.V0, cmpL, cmpR);
                }
                cmpL = c.V1;
                cmpR = c.V0;
                c.V1 = cmpL | cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, cmpL, cmpR);
                }
                // The primitive's word gets the old link before the head is changed.
                mem.WriteU32(c.S0, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S0, c.V1);
                }
                c.V0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A1, c.V0);
                }
                // The free pointer moves 0x28 bytes past this primitive.
                ptr = c.S0;
                c.V1 = c.S0 + 0x28u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 16, 0x28, c.V1, ptr);
                }
                mem.WriteU32(c.S4, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S4, c.V1);
                }
                cmpL = c.S0;
                cmpR = c.S1;
                c.V1 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 16, 17, c.V1, cmpL, cmpR);
                }
                cmpL = c.V0;
                cmpR = c.S5;
                c.V0 = cmpL & cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 21, c.V0, cmpL, cmpR);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL | cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, cmpL, cmpR);
                }
                mem.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A1, c.V0);
                }
                // The colour word is FP, the level-scaled colour. When flag bit 2 is clear, that
                // colour is based on 0x808080.
                mem.WriteU32(c.S0 + 0x4u, c.FP);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(30, c.S0 + 0x4u, c.FP);
                }
                c.RA = 2147626452U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // SetPolyFT4 runs after the colour and link are in place, as it does for the first
                // pair.
                nfs4_nfs4.SetPolyFT4(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.A1 = 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                c.RA = 2147626464U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // SetSemiTrans is given 0 for this primitive, while the first pair's flat
                // primitive was given 1.
                nfs4_nfs4.SetSemiTrans(c, m);
                // SetShadeTex gets SP+0x20 XOR 1. That is 0 while the flag keeps its default of 1,
                // and 1 when flag bit 2 is clear and the state is neither 2 nor 3.
                c.T4 = mem.ReadU32(c.SP + 0x20u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(12, c.SP + 0x20u, c.T4);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                ptr = c.T4;
                c.A1 = c.T4 ^ 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(5, 12, 1, c.A1, ptr);
                }
                c.RA = 2147626480U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.SetShadeTex(c, m);
                // The rectangle is the same as the first primitive's. x + w is kept in T1 and y +
                // h in A2 for the mirrored primitive.
                mem.WriteU16(c.S0 + 0x8u, (ushort)c.S6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(22, c.S0 + 0x8u, c.S6);
                }
                mem.WriteU16(c.S0 + 0xAu, (ushort)c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(19, c.S0 + 0xAu, c.S3);
                }
                c.T4 = mem.ReadU16(c.SP + 0x10u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(12, c.SP + 0x10u, c.T4);
                }
                // T1 = x + w is held for both right-hand vertices.
                cmpL = c.S6;
                cmpR = c.T4;
                c.T1 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(9, 22, 12, c.T1, cmpL, cmpR);
                }
                mem.WriteU16(c.S0 + 0x10u, (ushort)c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(9, c.S0 + 0x10u, c.T1);
                }
                mem.WriteU16(c.S0 + 0x12u, (ushort)c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(19, c.S0 + 0x12u, c.S3);
                }
                mem.WriteU16(c.S0 + 0x18u, (ushort)c.S6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(22, c.S0 + 0x18u, c.S6);
                }
                c.T4 = mem.ReadU16(c.SP + 0x18u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(12, c.SP + 0x18u, c.T4);
                }
                mem.WriteU16(c.S0 + 0x20u, (ushort)c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(9, c.S0 + 0x20u, c.T1);
                }
                // A2 = y + h is held for both bottom vertices and later serves as the bottom edge
                // for the distance.
                cmpL = c.S3;
                cmpR = c.T4;
                c.A2 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(6, 19, 12, c.A2, cmpL, cmpR);
                }
                mem.WriteU16(c.S0 + 0x1Au, (ushort)c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(6, c.S0 + 0x1Au, c.A2);
                }
                mem.WriteU16(c.S0 + 0x22u, (ushort)c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(6, c.S0 + 0x22u, c.A2);
                }
                // Texture coordinates come from the S2 record's bytes: u = byte 0x1C and v = byte
                // 0x1D. Byte 0x1E is added to u for the right column and byte 0x1F to v for the
                // bottom row. Example: bytes 10, 20, 64 and 32 give corners (10,20), (74,20),
                // (10,52) and (74,52).
                c.V0 = mem.ReadU8(c.S2 + 0x1Cu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.S0 + 0xCu, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0xCu, c.V0);
                }
                c.V0 = mem.ReadU8(c.S2 + 0x1Du);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.S0 + 0xDu, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0xDu, c.V0);
                }
                // The right-column u is byte 0x1C + byte 0x1E, truncated to a byte.
                c.V0 = mem.ReadU8(c.S2 + 0x1Cu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = mem.ReadU8(c.S2 + 0x1Eu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                }
                mem.WriteU8(c.S0 + 0x14u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x14u, c.V0);
                }
                c.V0 = mem.ReadU8(c.S2 + 0x1Du);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.S0 + 0x15u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x15u, c.V0);
                }
                // Vertex 2 reuses u = byte 0x1C. Its v adds byte 0x1F.
                c.V0 = mem.ReadU8(c.S2 + 0x1Cu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.S0 + 0x1Cu, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x1Cu, c.V0);
                }
                c.V0 = mem.ReadU8(c.S2 + 0x1Du);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // The bottom-row v is byte 0x1D + byte 0x1F.
                c.V1 = mem.ReadU8(c.S2 + 0x1Fu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                }
                mem.WriteU8(c.S0 + 0x1Du, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x1Du, c.V0);
                }
                c.V0 = mem.ReadU8(c.S2 + 0x1Cu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = mem.ReadU8(c.S2 + 0x1Eu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                }
                mem.WriteU8(c.S0 + 0x24u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x24u, c.V0);
                }
                c.V0 = mem.ReadU8(c.S2 + 0x1Du);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = mem.ReadU8(c.S2 + 0x1Fu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                cmpL = c.V0;
                cmpR = c.V1;
                c.V0 = cmpL + cmpR;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                }
                mem.WriteU8(c.S0 + 0x25u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0 + 0x25u, c.V0);
                }
                // The texture page and palette are copied directly from S2+0x24 and S2+0x22, with
                // no GetClut call.
                c.V0 = mem.ReadU16(c.S2 + 0x24u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S2 + 0x24u, c.V0);
                }
                mem.WriteU16(c.S0 + 0x16u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S0 + 0x16u, c.V0);
                }
                c.V0 = mem.ReadU16(c.S2 + 0x22u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S2 + 0x22u, c.V0);
                }
                mem.WriteU16(c.S0 + 0xEu, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S0 + 0xEu, c.V0);
                }
                // Flag bit 4 again adds a mirrored 0x34-byte primitive for this pair. The
                // distances are taken from y (S3) and from y + h (A2).
                c.V0 = mem.ReadU16(c.S2 + 0x8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S2 + 0x8u, c.V0);
                }
                ptr = c.V0;
                c.V0 = c.V0 & 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 4, c.V0, ptr);
                }
                if (c.V0 != 0u) {
                    // Top distance: 2 * |c - y + 1|, with c from S2+0x2C. Same rules as in the
                    // first pair.
                    c.A1 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(5, c.S2 + 0x2Cu, c.A1);
                    }
                    cmpL = c.A1;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 5, 19, c.V0, cmpL, cmpR);
                    }
                    ptr = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 2, 1, c.V1, ptr);
                    }
                    ptr = c.V1;
                    c.V0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 16, c.V0, ptr);
                    }
                    if ((int)c.V0 >= 0) {
                        c.A0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 3, c.A0);
                        }
                    } else {
                        c.A0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 3, c.A0);
                        }
                        cmpL = 0;
                        cmpR = c.V1;
                        c.A0 = cmpL - cmpR;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(4, 0, 3, c.A0, cmpL, cmpR);
                        }
                    }
                    ptr = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 4, 1, c.V0, ptr);
                    }
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 2, c.A0);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 < 0x81 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, 0x81, c.V0, ptr);
                    }
                    // A2 still holds y + h here, so this is the bottom distance c - (y + h) + 1.
                    if (c.V0 != 0u) {
                        cmpL = c.A1;
                        cmpR = c.A2;
                        c.V0 = cmpL - cmpR;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 5, 6, c.V0, cmpL, cmpR);
                        }
                    } else {
                        cmpL = c.A1;
                        cmpR = c.A2;
                        c.V0 = cmpL - cmpR;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 5, 6, c.V0, cmpL, cmpR);
                        }
                        // A distance above 0x80 clamps A0 to 0x80, which zeroes the near fade
                        // factor.
                        c.A0 = 0x80;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                    }
                    ptr = c.V0;
                    c.V1 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 2, 1, c.V1, ptr);
                    }
                    ptr = c.V1;
                    c.V0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 16, c.V0, ptr);
                    }
                    if ((int)c.V0 >= 0) {
                        c.T0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(8, 3, c.T0);
                        }
                    } else {
                        c.T0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(8, 3, c.T0);
                        }
                        cmpL = 0;
                        cmpR = c.V1;
                        c.T0 = cmpL - cmpR;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(8, 0, 3, c.T0, cmpL, cmpR);
                        }
                    }
                    ptr = c.T0;
                    c.V0 = c.T0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 8, 1, c.V0, ptr);
                    }
                    c.T0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(8, 2, c.T0);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 < 0x81 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, 0x81, c.V0, ptr);
                    }
                    // V1 takes bits 16-23 of FP on both paths; the two paths differ only in the
                    // clamp of T0.
                    if (c.V0 != 0u) {
                        ptr = c.FP;
                        c.V1 = c.FP >> 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(3, 30, 16, c.V1, ptr);
                        }
                    } else {
                        ptr = c.FP;
                        c.V1 = c.FP >> 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(3, 30, 16, c.V1, ptr);
                        }
                        c.T0 = 0x80;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(8, c.T0);
                        }
                    }
                    ptr = c.V1;
                    c.V1 = c.V1 & 0xFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 3, 0xFF, c.V1, ptr);
                    }
                    // The near factor 128 - A0 multiplies each FP channel.
                    ptr = c.A0;
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 4, 16, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    // A2 = 0x80 is the constant 128 for both fade factors.
                    c.A2 = 0x80;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    cmpL = c.A2;
                    cmpR = c.V0;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 6, 2, c.V0, cmpL, cmpR);
                    }
                    // T2, T5 and T3 receive bits 16-23, 8-15 and 0-7 of FP times the near factor.
                    // No (128 - level) term appears, because the level is already in FP.
                    cmpL = c.V1;
                    cmpR = c.V0;
                    product = (long)(int)cmpL * (long)(int)cmpR;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(3, 2, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    c.T2 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(10, c.T2, c.LO);
                    }
                    ptr = c.FP;
                    c.A1 = c.FP >> 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(5, 30, 8, c.A1, ptr);
                    }
                    ptr = c.A1;
                    c.A1 = c.A1 & 0xFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(5, 5, 0xFF, c.A1, ptr);
                    }
                    // Bits 8-15 of FP are kept in A1 so the far product can use them again.
                    cmpL = c.A1;
                    cmpR = c.V0;
                    product = (long)(int)cmpL * (long)(int)cmpR;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(5, 2, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    c.T5 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(13, c.T5, c.LO);
                    }
                    ptr = c.FP;
                    c.A3 = c.FP & 0xFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(7, 30, 0xFF, c.A3, ptr);
                    }
                    // Bits 0-7 of FP are kept in A3 for the same reason.
                    cmpL = c.A3;
                    cmpR = c.V0;
                    product = (long)(int)cmpL * (long)(int)cmpR;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(7, 2, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    ptr = c.T0;
                    c.V0 = c.T0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 8, 16, c.V0, ptr);
                    }
                    c.T3 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(11, c.T3, c.LO);
                    }
                    ptr = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, ptr);
                    }
                    // The far factor is A2 = 128 - T0. The three channel products with it are each
                    // read from LO before the next multiply replaces it.
                    cmpL = c.A2;
                    cmpR = c.V0;
                    c.A2 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(6, 6, 2, c.A2, cmpL, cmpR);
                    }
                    cmpL = c.V1;
                    cmpR = c.A2;
                    product = (long)(int)cmpL * (long)(int)cmpR;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(3, 6, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    // List splice: A0 = head pointer and S0 = next free slot. The free pointer
                    // then advances by 0x34, in the same order as the other splices.
                    c.A0 = mem.ReadU32(c.S7);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S7, c.A0);
                    }
                    c.S0 = mem.ReadU32(c.S4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(16, c.S4, c.S0);
                    }
                    c.V0 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A0, c.V0);
                    }
                    c.V1 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0, c.V1);
                    }
                    cmpL = c.V0;
                    cmpR = c.S1;
                    c.V0 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 17, c.V0, cmpL, cmpR);
                    }
                    cmpL = c.V1;
                    cmpR = c.S5;
                    c.V1 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(3, 3, 21, c.V1, cmpL, cmpR);
                    }
                    // The first far product (bits 16-23) is saved in T0, whose distance value is
                    // no longer needed.
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(8, c.T0, c.LO);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    mem.WriteU32(c.S0, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S0, c.V1);
                    }
                    // The second far product is started while the splice finishes.
                    cmpL = c.A1;
                    cmpR = c.A2;
                    product = (long)(int)cmpL * (long)(int)cmpR;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(5, 6, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    c.V0 = mem.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A0, c.V0);
                    }
                    ptr = c.S0;
                    // The free pointer moves past the 0x34-byte primitive.
                    c.V1 = c.S0 + 0x34u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 16, 0x34, c.V1, ptr);
                    }
                    mem.WriteU32(c.S4, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S4, c.V1);
                    }
                    cmpL = c.S0;
                    cmpR = c.S1;
                    c.V1 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(3, 16, 17, c.V1, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.S5;
                    c.V0 = cmpL & cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 21, c.V0, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    mem.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A0, c.V0);
                    }
                    // Byte 3 = 0xC, the word count for 0x34 bytes.
                    c.V0 = 0xC;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.S0 + 0x3u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x3u, c.V0);
                    }
                    // Near colour = (T2 >> 7) << 16 | (T5 >> 7) << 8 | T3 >> 7, stored for
                    // vertices 0 and 1. Example: channels of 64 and A0 = 40 give 64 * 88 = 5632,
                    // and 5632 >> 7 = 44, so the colour is 0x2C2C2C.
                    ptr = c.T2;
                    c.V0 = c.T2 >> 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 10, 7, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, ptr);
                    }
                    // The second far product is taken from LO before the third multiply replaces
                    // it.
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(5, c.A1, c.LO);
                    }
                    ptr = c.T5;
                    c.V1 = c.T5 >> 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(3, 13, 7, c.V1, ptr);
                    }
                    ptr = c.V1;
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 8, c.V1, ptr);
                    }
                    // The third far product is bits 0-7 of FP times 128 - T0.
                    cmpL = c.A3;
                    cmpR = c.A2;
                    product = (long)(int)cmpL * (long)(int)cmpR;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(7, 6, c.HI, c.LO, cmpL, cmpR, true);
                    }
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    // Logical right shifts are used here, unlike the rounding signed shifts of the
                    // first mirrored primitive.
                    ptr = c.T3;
                    c.V1 = c.T3 >> 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(3, 11, 7, c.V1, ptr);
                    }
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    // Vertex 0 takes x, and the near colour is written to both top colour words.
                    mem.WriteU16(c.S0 + 0x8u, (ushort)c.S6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(22, c.S0 + 0x8u, c.S6);
                    }
                    mem.WriteU32(c.S0 + 0x10u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 0x10u, c.V0);
                    }
                    mem.WriteU32(c.S0 + 0x4u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 0x4u, c.V0);
                    }
                    // The far colour, built from the three products with 128 - T0, goes to
                    // vertices 2 and 3.
                    ptr = c.T0;
                    c.V1 = c.T0 >> 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(3, 8, 7, c.V1, ptr);
                    }
                    ptr = c.V1;
                    c.V1 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 16, c.V1, ptr);
                    }
                    ptr = c.A1;
                    c.V0 = c.A1 >> 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 5, 7, c.V0, ptr);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 8, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    // The third far product is read last and placed in bits 0-7.
                    c.A2 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(6, c.A2, c.LO);
                    }
                    ptr = c.A2;
                    c.V0 = c.A2 >> 7;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 6, 7, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL | cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    // Byte 7 = 0x3C is written after the colour word at S0+4, so the colour store
                    // cannot overwrite it.
                    c.V0 = 0x3C;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.S0 + 0x28u, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S0 + 0x28u, c.V1);
                    }
                    mem.WriteU32(c.S0 + 0x1Cu, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S0 + 0x1Cu, c.V1);
                    }
                    mem.WriteU8(c.S0 + 0x7u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x7u, c.V0);
                    }
                    // The rows are mirrored about S2+0x2C as in the first mirrored primitive. The
                    // columns come from S6 and T1.
                    c.V0 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x2Cu, c.V0);
                    }
                    mem.WriteU16(c.S0 + 0x14u, (ushort)c.T1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(9, c.S0 + 0x14u, c.T1);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, ptr);
                    }
                    cmpL = c.V0;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 19, c.V0, cmpL, cmpR);
                    }
                    mem.WriteU16(c.S0 + 0xAu, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0xAu, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x2Cu, c.V0);
                    }
                    mem.WriteU16(c.S0 + 0x20u, (ushort)c.S6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(22, c.S0 + 0x20u, c.S6);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, ptr);
                    }
                    cmpL = c.V0;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 19, c.V0, cmpL, cmpR);
                    }
                    mem.WriteU16(c.S0 + 0x16u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0x16u, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x2Cu, c.V0);
                    }
                    // Vertex 3 reuses the right column held in T1.
                    mem.WriteU16(c.S0 + 0x2Cu, (ushort)c.T1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(9, c.S0 + 0x2Cu, c.T1);
                    }
                    c.T4 = mem.ReadU16(c.SP + 0x18u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(12, c.SP + 0x18u, c.T4);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, ptr);
                    }
                    cmpL = c.V0;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 19, c.V0, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.T4;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 12, c.V0, cmpL, cmpR);
                    }
                    // Vertices 2 and 3 share the row 2c - y - h.
                    mem.WriteU16(c.S0 + 0x22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0x22u, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.S2 + 0x2Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x2Cu, c.V0);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, ptr);
                    }
                    cmpL = c.V0;
                    cmpR = c.S3;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 19, c.V0, cmpL, cmpR);
                    }
                    cmpL = c.V0;
                    cmpR = c.T4;
                    c.V0 = cmpL - cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 12, c.V0, cmpL, cmpR);
                    }
                    mem.WriteU16(c.S0 + 0x2Eu, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0x2Eu, c.V0);
                    }
                    // Each v is one less than in the flat primitive. Vertices 0 and 1 use byte
                    // 0x1D - 1.
                    c.V0 = mem.ReadU8(c.S2 + 0x1Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    mem.WriteU8(c.S0 + 0xCu, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0xCu, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S2 + 0x1Du);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -1, c.V0, ptr);
                    }
                    mem.WriteU8(c.S0 + 0xDu, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0xDu, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S2 + 0x1Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = mem.ReadU8(c.S2 + 0x1Eu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = cmpL + cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    mem.WriteU8(c.S0 + 0x18u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x18u, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S2 + 0x1Du);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -1, c.V0, ptr);
                    }
                    mem.WriteU8(c.S0 + 0x19u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x19u, c.V0);
                    }
                    // Vertex 2 uses u = byte 0x1C and the bottom v computed next.
                    c.V0 = mem.ReadU8(c.S2 + 0x1Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    mem.WriteU8(c.S0 + 0x24u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x24u, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S2 + 0x1Fu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = mem.ReadU8(c.S2 + 0x1Du);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    // Adding 0xFF and storing one byte equals subtracting 1. Example: 0x10 + (0x20
                    // + 0xFF) = 0x12F, which is stored as 0x2F = 0x10 + 0x20 - 1.
                    ptr = c.V0;
                    c.V0 = c.V0 + 0xFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, 0xFF, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL + cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    mem.WriteU8(c.S0 + 0x25u, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x25u, c.V1);
                    }
                    // Vertex 3 takes the right-column u, byte 0x1C + byte 0x1E, and the same
                    // bottom v.
                    c.V0 = mem.ReadU8(c.S2 + 0x1Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = mem.ReadU8(c.S2 + 0x1Eu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    cmpL = c.V0;
                    cmpR = c.V1;
                    c.V0 = cmpL + cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, cmpL, cmpR);
                    }
                    mem.WriteU8(c.S0 + 0x30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x30u, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S2 + 0x1Fu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = mem.ReadU8(c.S2 + 0x1Du);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    ptr = c.V0;
                    c.V0 = c.V0 + 0xFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, 0xFF, c.V0, ptr);
                    }
                    cmpL = c.V1;
                    cmpR = c.V0;
                    c.V1 = cmpL + cmpR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, cmpL, cmpR);
                    }
                    mem.WriteU8(c.S0 + 0x31u, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x31u, c.V1);
                    }
                    // The page and palette halfwords are copied from S2+0x24 and S2+0x22 into this
                    // layout's slots at 0x1A and 0xE.
                    c.V0 = mem.ReadU16(c.S2 + 0x24u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x24u, c.V0);
                    }
                    mem.WriteU16(c.S0 + 0x1Au, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0x1Au, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.S2 + 0x22u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S2 + 0x22u, c.V0);
                    }
                    mem.WriteU16(c.S0 + 0xEu, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0 + 0xEu, c.V0);
                    }
                }
            }
        }
        // Epilogue: RA, FP and S0 to S7 come back from the same frame offsets they were saved to.
        c.RA = mem.ReadU32(c.SP + 0x4Cu);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 0x4Cu, c.RA);
        }
        c.FP = mem.ReadU32(c.SP + 0x48u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.SP + 0x48u, c.FP);
        }
        c.S7 = mem.ReadU32(c.SP + 0x44u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 0x44u, c.S7);
        }
        c.S6 = mem.ReadU32(c.SP + 0x40u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 0x40u, c.S6);
        }
        c.S5 = mem.ReadU32(c.SP + 0x3Cu);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 0x3Cu, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 0x38u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 0x38u, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 0x34u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 0x34u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 0x30u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 0x30u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 0x2Cu);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 0x2Cu, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 0x28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 0x28u, c.S0);
        }
        // Adding 0x50 undoes the prologue's frame, so SP returns to the caller's value.
        ptr = c.SP;
        c.SP = c.SP + 0x50u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 0x50, c.SP, ptr);
        }
    }
}
