/*
 * Runs one update step of a chase AI state on emulated MIPS registers in CpuContext and on
 * PSMemory, taking the state pointer in A0 and a flag in A1. It estimates the planar distance
 * between the object whose pointer is the state's first word and the object whose pointer sits at
 * state offset 72. It then turns that distance into a signed limit through a threshold ladder
 * selected by the mode word at offset 136, and clamps the first object's word at offset 1372 to
 * that limit. AISpeeds_CalcDesiredSpeed runs before the ladder, and AI_GenericBeginCycle,
 * CheckForBarriersAndTargetAroundThem, AI_GenericCycle and AI_GenericEndCycle run after the clamp,
 * in that order. When the flag is nonzero, the second object's position words and one more word
 * are copied into the first object. S0, S1, S2 and RA are saved in a 32-byte stack frame and
 * restored before return, and each register step is mirrored into the Pgxp CPU tracker while
 * tracking is on.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4 {

    /// <summary>
    /// Expects A0 to hold the address of the state structure and A1 a flag word, and returns
    /// nothing in registers. The caller sees the state and the two objects it points to updated in
    /// memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ApproachTargeting__13AIState_Chasei_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless the memory passed in is a PSMemory. All
        // reads and writes below go through this typed view.
        PSMemory b = (PSMemory)m;
        uint temp_a2;
        uint temp_a2_2;
        uint temp_v0;
        uint temp_v0_2;
        uint temp_v0_3;
        uint temp_v0_4;
        uint temp_v0_5;
        uint temp_v0_6;
        // These temporaries snapshot register values before a result overwrites its own source, so
        // that the Pgxp calls receive both the operands and the result.
        uint temp_v0_7, temp_v0_8, temp_v0_9, temp_v0_10, temp_v0_11;
        uint temp_v0_12, temp_v0_13, temp_v0_14, temp_v0_15, temp_v0_16;
        uint temp_v0_18;
        uint temp_v0_19, temp_v0_20, temp_v0_21, temp_v0_22, temp_v0_23, temp_v0_24;
        uint temp_v0_25;
        uint temp_v1;
        uint temp_v1_2;
        uint temp_v1_3;
        uint temp_v1_4;
        uint temp_v1_5;
        uint temp_v1_6;
        uint temp_v1_7, temp_v1_8, temp_v1_9, temp_v1_10, temp_v1_11;
        uint temp_v1_12, temp_v1_13, temp_v1_14, temp_v1_15, temp_v1_16;
        uint temp_v1_19, temp_v1_20, temp_v1_21, temp_v1_22, temp_v1_23, temp_v1_24;
        uint temp_v1_25;
        uint var_a0;
        // Set by the mode 0 and mode 1 ladders when their last threshold fails. The shared tail
        // after the ladders then chooses between 0x30000 and 0 for A0.
        bool checkLowSpeed = false;
        
            uint sp = c.SP;
            // Reserves a 32-byte frame. Offsets 16, 20, 24 and 28 hold the saved S0, S1, S2 and
            // RA, and the epilogue must undo this by adding the same 32.
            c.SP = c.SP - 32;
            // Pgxp calls use MIPS register numbers: 29 is SP, 31 is RA, 16 to 18 are S0 to S2, 2
            // and 3 are V0 and V1, and 4 to 9 are A0 to A3, T0 and T1.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
            // S1 must be stored before it is overwritten with A0 on the next line; otherwise the
            // caller's value would be lost.
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 keeps the state pointer for the whole method. Callee-saved registers survive the
            // called routines, while A0 does not.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // S2 keeps the incoming flag until the final block that copies the second object's
            // fields.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            b.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // A0 becomes the first object, read from the state's first word, and A1 becomes the
            // second object, read from state offset 72.
            c.A0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.A1 = b.ReadU32(c.S1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 72, c.A1);
            c.V1 = b.ReadU32(c.A0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 160, c.V1);
            c.V0 = b.ReadU32(c.A1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 160, c.V0);
            temp_v1 = c.V1;
            temp_v0 = c.V0;
            // A2 = first object's word at 160 minus second object's word at 160. The words at 168
            // are differenced the same way into V1 below.
            c.A2 = temp_v1 - temp_v0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, temp_v1, temp_v0);
            c.V1 = b.ReadU32(c.A0 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 168, c.V1);
            c.V0 = b.ReadU32(c.A1 + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 168, c.V0);

            // Absolute value by subtracting from zero when the signed difference is negative.
            // After this block, A2 holds |dx| and V1 holds |dz|.
            if ((long)(int)c.A2 < 0L) {
                var_a0 = 0U;
                temp_a2 = c.A2;
                c.A2 = var_a0 - temp_a2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, var_a0, temp_a2);
            }
            temp_v1_2 = c.V1;
            temp_v0_2 = c.V0;
            c.V1 = temp_v1_2 - temp_v0_2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_2, temp_v0_2);

            if ((long)(int)c.V1 < 0L) {
                temp_v0_3 = 0U;
                temp_v1_3 = c.V1;
                c.V1 = temp_v0_3 - temp_v1_3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, temp_v0_3, temp_v1_3);
            }
            // V0 becomes 1 when |dz| < |dx|, which selects which axis is the larger one in the
            // distance estimate.
            c.V0 = (int)c.V1 < (int)c.A2 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, c.V1, c.A2);
            // S0 = larger axis + smaller axis >> 2, an arithmetic shift. Ties take this branch and
            // give the same result. Example: |dx| = 400 and |dz| = 100 take the else branch, so S0
            // = 400 + 25 = 425. S0 is callee-saved, so it survives the call below and feeds every
            // ladder.
            if (c.V0 == 0U) {
                temp_v0_4 = c.V1;
                c.V0 = (uint)((int)temp_v0_4 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, temp_v0_4);
                temp_a2_2 = c.A2;
                c.V0 = (uint)((int)temp_a2_2 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, temp_a2_2);
                temp_v1_4 = c.V1;
                temp_v0_5 = c.V0;
                c.S0 = temp_v1_4 + temp_v0_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, temp_v1_4, temp_v0_5);
            } else {
                temp_v0_4 = c.V1;
                c.V0 = (uint)((int)temp_v0_4 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, temp_v0_4);
                temp_v1_4 = c.A2;
                temp_v0_5 = c.V0;
                c.S0 = temp_v1_4 + temp_v0_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 6, 2, c.S0, temp_v1_4, temp_v0_5);
            }
            // Builds 0x80120000 so the load below can read the global word at 0x80120000 - 0xc98 =
            // 0x8011F368.
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Clears the word at state offset 120 on every call, before any branch is taken.
            b.WriteU32(c.S1 + 120, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 120, 0U);
            c.V1 = b.ReadU32(c.V0 - 0xc98);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0xc98, c.V1);
            c.V0 = b.ReadU32(c.S1 + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 68, c.V0);
            temp_v0_6 = c.V0;
            temp_v1_5 = c.V1;
            // Signed test of state offset 68 against the global word. The first object's word at
            // 0x550 is written only when offset 68 is smaller.
            c.V0 = (int)temp_v0_6 < (int)temp_v1_5 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0_6, temp_v1_5);
            if (c.V0 != 0U) {
                c.V0 = b.ReadU32(c.S1 + 104);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 104, c.V0);
                // If state offset 104 is positive, the first object's word at 0x550 becomes -1
                // (0xffffffff). Otherwise, including when it is zero, the word becomes 1.
                if ((long)(int)c.V0 > 0L) {
                    c.V0 = 0xffffffffU;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    b.WriteU32(c.V1 + 0x550, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x550, c.V0);
                } else {
                    c.V0 = 0xffffffffU;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = b.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.V1 + 0x550, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x550, c.V0);
                }
            }
            c.A0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            // Loads RA with the address following the call site, as a MIPS jal would, so any code
            // that reads RA sees the expected link value.
            c.RA = 0x80071260U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Receives the first object in A0. Argument registers are reloaded after the call
            // because the convention does not preserve them.
            AISpeeds_CalcDesiredSpeed__FP8Car_tObj(c, m);
            // The mode word at state offset 136 selects the ladder: 1, 2, 0, or any other value.
            // Values above 2 and negative values skip the ladders and get a fixed 0x190000.
            c.V1 = b.ReadU32(c.S1 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 136, c.V1);
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Mode 1 ladder. Each step is a strict signed S0 > threshold test. Above 0x960000
            // gives 0x3c0000, above 0x640000 gives 0x320000, above 0x320000 gives 0x280000, above
            // 0x190000 gives 0x230000, and above 0xa0000 gives 0xa0000. Otherwise the shared low
            // tail runs. An S0 exactly equal to a threshold falls to the next step.
            if (c.V1 == c.V0) {
                temp_v1_6 = c.V1;
                c.V0 = (int)temp_v1_6 < 2 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, temp_v1_6);
                c.V0 = 0x960000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                temp_v1_12 = c.V0;
                temp_v0_12 = c.S0;
                c.V0 = (int)temp_v1_12 < (int)temp_v0_12 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_12, temp_v0_12);
                // A0 is assigned the same value on both sides of each split because the value
                // loads before the test resolves; only the deeper branches replace it.
                if (c.V0 != 0U) {
                    c.A0 = 0x3c0000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                } else {
                    c.A0 = 0x3c0000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = 0x640000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    temp_v1_13 = c.V0;
                    temp_v0_13 = c.S0;
                    c.V0 = (int)temp_v1_13 < (int)temp_v0_13 ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_13, temp_v0_13);
                    if (c.V0 != 0U) {
                        c.A0 = 0x320000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    } else {
                        c.A0 = 0x320000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.V0 = 0x320000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        temp_v1_14 = c.V0;
                        temp_v0_14 = c.S0;
                        c.V0 = (int)temp_v1_14 < (int)temp_v0_14 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_14, temp_v0_14);
                        if (c.V0 != 0U) {
                            c.A0 = 0x280000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        } else {
                            c.A0 = 0x280000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.V0 = 0x190000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            temp_v1_15 = c.V0;
                            temp_v0_15 = c.S0;
                            c.V0 = (int)temp_v1_15 < (int)temp_v0_15 ? 1U : 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_15, temp_v0_15);
                            if (c.V0 != 0U) {
                                c.A0 = 0x230000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            } else {
                                c.A0 = 0x230000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.V0 = 0xa0000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                temp_v1_16 = c.V0;
                                temp_v0_16 = c.S0;
                                c.V0 = (int)temp_v1_16 < (int)temp_v0_16 ? 1U : 0U;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_16, temp_v0_16);
                                if (c.V0 != 0U) {
                                    c.A0 = 0xa0000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                } else {
                                    c.A0 = 0xa0000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    // Distance is at most 0xa0000 in mode 1, so the tail below
                                    // decides between 0x30000 and 0.
                                    checkLowSpeed = true;
                                }
                            }
                        }
                    }
                }
            } else {
                // Reached for every mode except 1. The signed less-than-2 test separates mode 2
                // and higher from mode 0 and negative values.
                temp_v1_6 = c.V1;
                c.V0 = (int)temp_v1_6 < 2 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, temp_v1_6);
                if (c.V0 == 0U) {
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Mode 2 ladder. Above 0x960000 gives 0x500000, above 0x640000 gives 0x460000,
                    // above 0x320000 gives 0x320000, above 0x190000 gives 0x280000, above 0xa0000
                    // gives 0xe0000, above 0x60000 gives 0x60000, and otherwise 0. It does its own
                    // low tail and never sets checkLowSpeed. The 0x190000 loaded first is replaced
                    // on every path.
                    if (c.V1 == c.V0) {
                        c.A0 = 0x190000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.V0 = 0x960000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        temp_v1_19 = c.V0;
                        temp_v0_19 = c.S0;
                        c.V0 = (int)temp_v1_19 < (int)temp_v0_19 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_19, temp_v0_19);
                        if (c.V0 != 0U) {
                            c.A0 = 0x500000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        } else {
                            c.A0 = 0x500000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.V0 = 0x640000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            temp_v1_20 = c.V0;
                            temp_v0_20 = c.S0;
                            c.V0 = (int)temp_v1_20 < (int)temp_v0_20 ? 1U : 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_20, temp_v0_20);
                            if (c.V0 != 0U) {
                                c.A0 = 0x460000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            } else {
                                c.A0 = 0x460000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.V0 = 0x320000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                temp_v1_21 = c.V0;
                                temp_v0_21 = c.S0;
                                c.V0 = (int)temp_v1_21 < (int)temp_v0_21 ? 1U : 0U;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_21, temp_v0_21);
                                if (c.V0 != 0U) {
                                    c.A0 = 0x320000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                } else {
                                    c.A0 = 0x320000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    c.V0 = 0x190000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    temp_v1_22 = c.V0;
                                    temp_v0_22 = c.S0;
                                    c.V0 = (int)temp_v1_22 < (int)temp_v0_22 ? 1U : 0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_22, temp_v0_22);
                                    if (c.V0 != 0U) {
                                        c.A0 = 0x280000U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    } else {
                                        c.A0 = 0x280000U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                        c.V0 = 0xa0000U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        temp_v1_23 = c.V0;
                                        temp_v0_23 = c.S0;
                                        c.V0 = (int)temp_v1_23 < (int)temp_v0_23 ? 1U : 0U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_23, temp_v0_23);
                                        if (c.V0 != 0U) {
                                            c.A0 = 0xe0000U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                        } else {
                                            c.A0 = 0xe0000U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                            c.V0 = 0x60000U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            temp_v1_24 = c.V0;
                                            temp_v0_24 = c.S0;
                                            c.V0 = (int)temp_v1_24 < (int)temp_v0_24 ? 1U : 0U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_24, temp_v0_24);
                                            // V0 is zero when S0 is at most 0x60000, which gives a
                                            // limit of 0. A larger S0 gives 0x60000.
                                            if (c.V0 == 0U) {
                                                c.A0 = 0U;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                            } else {
                                                c.A0 = 0U;
                                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                                c.A0 = 0x60000U;
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } else {
                        // Modes greater than 2 use a fixed limit of 0x190000 regardless of
                        // distance.
                        c.A0 = 0x190000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                } else {
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Mode 0 ladder. It matches the mode 1 ladder except for distances above
                    // 0xa0000 and up to 0x190000, which give 0x140000 here instead of 0xa0000.
                    // Example: S0 = 0x100000 gives 0x140000 in mode 0 and 0xa0000 in mode 1.
                    if (c.V1 == 0U) {
                        c.A0 = 0x190000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.V0 = 0x960000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        temp_v1_7 = c.V0;
                        temp_v0_7 = c.S0;
                        c.V0 = (int)temp_v1_7 < (int)temp_v0_7 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_7, temp_v0_7);
                        if (c.V0 != 0U) {
                            c.A0 = 0x3c0000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        } else {
                            c.A0 = 0x3c0000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.V0 = 0x640000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            temp_v1_8 = c.V0;
                            temp_v0_8 = c.S0;
                            c.V0 = (int)temp_v1_8 < (int)temp_v0_8 ? 1U : 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_8, temp_v0_8);
                            if (c.V0 != 0U) {
                                c.A0 = 0x320000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            } else {
                                c.A0 = 0x320000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.V0 = 0x320000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                temp_v1_9 = c.V0;
                                temp_v0_9 = c.S0;
                                c.V0 = (int)temp_v1_9 < (int)temp_v0_9 ? 1U : 0U;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_9, temp_v0_9);
                                if (c.V0 != 0U) {
                                    c.A0 = 0x280000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                } else {
                                    c.A0 = 0x280000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    c.V0 = 0x190000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    temp_v1_10 = c.V0;
                                    temp_v0_10 = c.S0;
                                    c.V0 = (int)temp_v1_10 < (int)temp_v0_10 ? 1U : 0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_10, temp_v0_10);
                                    if (c.V0 != 0U) {
                                        c.A0 = 0x230000U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    } else {
                                        c.A0 = 0x230000U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                        c.V0 = 0xa0000U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        temp_v1_11 = c.V0;
                                        temp_v0_11 = c.S0;
                                        c.V0 = (int)temp_v1_11 < (int)temp_v0_11 ? 1U : 0U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_11, temp_v0_11);
                                        // Inverted test: V0 == 0 means S0 is at most 0xa0000, so
                                        // only this side sets checkLowSpeed. Its 0x140000 is then
                                        // replaced by the tail below.
                                        if (c.V0 == 0U) {
                                            c.A0 = 0x140000U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                            checkLowSpeed = true;
                                        } else {
                                            c.A0 = 0x140000U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                        }
                                    }
                                }
                            }
                        }
                    } else {
                        // Negative mode values also get the fixed 0x190000.
                        c.A0 = 0x190000U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                }
            }
            // Shared low tail for modes 0 and 1. A distance above 0x60000 gives 0x30000; anything
            // else gives 0.
            if (checkLowSpeed) {
                c.V0 = 0x60000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                temp_v1_25 = c.V0;
                temp_v0_25 = c.S0;
                c.V0 = (int)temp_v1_25 < (int)temp_v0_25 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, temp_v1_25, temp_v0_25);
                if (c.V0 == 0U) {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                } else {
                    c.A0 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A0 = 0x30000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
            }
            // Clamps the first object's word at 1372 using the limit L in A0. When the word at
            // 1364 is 1, the result is min(word, L). For any other value, the result is max(word,
            // -L). Example: L = 0x280000 and a word of 0x300000 under mode 1 store 0x280000.
            c.A1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
            c.V1 = b.ReadU32(c.A1 + 1364);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 1364, c.V1);
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V1 starts as -L and is replaced by the stored word only when -L is below it. This
            // keeps the word from dropping under -L.
            if (c.V1 != c.V0) {
                temp_v0_18 = 0U;
                temp_v1_2 = c.A0;
                c.V1 = temp_v0_18 - temp_v1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 4, c.V1, temp_v0_18, temp_v1_2);
                c.A2 = b.ReadU32(c.A1 + 1372);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 1372, c.A2);
                temp_v1_2 = c.V1;
                temp_v0_2 = c.A2;
                c.V0 = (int)temp_v1_2 < (int)temp_v0_2 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, temp_v1_2, temp_v0_2);
            } else {
                temp_v0_18 = 0U;
                temp_v1_2 = c.A0;
                c.V1 = temp_v0_18 - temp_v1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 4, c.V1, temp_v0_18, temp_v1_2);
                c.A2 = b.ReadU32(c.A1 + 1372);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 1372, c.A2);
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                temp_v0_2 = c.A2;
                temp_v1_2 = c.V1;
                c.V0 = (int)temp_v0_2 < (int)temp_v1_2 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, temp_v0_2, temp_v1_2);
            }
            if (c.V0 != 0U) {
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
            }
            // The clamped value is written back unconditionally, even when it equals what was
            // already stored.
            b.WriteU32(c.A1 + 1372, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 1372, c.V1);
            // The first object is reloaded into A0 before each of the next three generic calls,
            // because A0 is not preserved across calls.
            c.A0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.RA = 0x8007140CU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AI_GenericBeginCycle__FP8Car_tObj(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x80071414U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Unlike the other calls, this one receives the state pointer itself rather than the
            // first object. It runs after BeginCycle and before AI_GenericCycle.
            CheckForBarriersAndTargetAroundThem__13AIState_Chase(c, m);
            c.A0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.RA = 0x80071420U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AI_GenericCycle__FP8Car_tObj(c, m);
            c.A0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
            c.RA = 0x8007142CU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AI_GenericEndCycle__FP8Car_tObj(c, m);
            // Nonzero flag from the incoming A1: copies data from the second object into the first
            // after all cycle calls have finished.
            if (c.S2 != 0U) {
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                c.V0 = b.ReadU32(c.S1 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72, c.V0);
                // Copies the second object's three consecutive words at 160, 164 and 168 into the
                // first object at 0x708, 0x70c and 0x710. Words 160 and 168 are the pair used for
                // the distance estimate.
                c.A3 = b.ReadU32(c.V0 + 160);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 160, c.A3);
                c.T0 = b.ReadU32(c.V0 + 164);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 164, c.T0);
                c.T1 = b.ReadU32(c.V0 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 168, c.T1);
                b.WriteU32(c.V1 + 0x708, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 0x708, c.A3);
                b.WriteU32(c.V1 + 0x70c, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1 + 0x70c, c.T0);
                b.WriteU32(c.V1 + 0x710, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 0x710, c.T1);
                c.V0 = b.ReadU32(c.S1 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72, c.V0);
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                // The second object's word at 1396 is written to both 0x714 and 0x71c of the first
                // object. Each copy reloads both pointers from the state.
                c.V0 = b.ReadU32(c.V0 + 1396);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1396, c.V0);
                b.WriteU32(c.V1 + 0x714, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x714, c.V0);
                c.V0 = b.ReadU32(c.S1 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72, c.V0);
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                c.V0 = b.ReadU32(c.V0 + 1396);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1396, c.V0);
                b.WriteU32(c.V1 + 0x71c, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x71c, c.V0);
                c.V1 = b.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                c.V0 = 0xf0000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The first object's word at 0x720 is set to the constant 0xf0000 whenever the
                // flag is set.
                b.WriteU32(c.V1 + 0x720, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 0x720, c.V0);
            }
            // Restores RA, S2, S1 and S0 from the same frame offsets used in the prologue, so the
            // caller's callee-saved registers are unchanged on return.
            c.RA = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            sp = c.SP;
            // Releases the 32-byte frame, returning SP to its value on entry.
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, sp);
    }
}
