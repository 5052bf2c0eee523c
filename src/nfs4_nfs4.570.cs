/*
 * Runs a loop over the CPU state in c until the word at S1+4 turns nonzero, then reloads the saved
 * registers and returns. Each pass calls systemtask and derives a target count at S1+20. An inner
 * loop then steps the counter at S3+8 up to the word at 0x80140000-6920, reading replay and input
 * numbers and calling the AudioCmn pause, unpause and quit routines. A second loop calls
 * Sim_ProcessSimSchedules__Fv or Camera_Update__Fv once for each count from S1+24 to S1+20. Every
 * step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, and Interrupts.Poll runs at every loop
 * head.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// On return S0-S7, FP, RA and SP hold their entry values, because the prologue spills them to
    /// the 64-byte frame and the epilogue reloads them. V0, V1, A0, A1 and At are left changed, and
    /// all results stay in memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Sim_MainGameLoop__Fv_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The cast throws InvalidCastException unless m is a PSMemory, so every caller must pass
        // one.
        PSMemory v = (PSMemory)m;
        // x and y keep source operands from before an update, so each PGXP call still sees the old
        // value when the destination register is also a source.
        uint x, y;
        x = c.SP;
        // Reserves a 64-byte frame. Registers are saved in 4-byte slots from SP+24 to SP+60, and
        // the epilogue gives the frame back with SP+64.
        c.SP = c.SP - 64U;
        // Each PgxpCpu call repeats the operation just before it, using MIPS register numbers (29
        // is SP, 2 is V0, 17 is S1, 31 is RA), so the tracker sees the same sequence of
        // operations.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, x);
        c.V0 = 0x80120000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        v.WriteU32(c.SP + 28U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28U, c.S1);
        x = c.V0;
        // S1 is the base of a block used throughout. A nonzero +4 stops the loops, +8 picks the
        // pause path, +12 holds a number to wait on, +16 is a copy of [S4], +20 is the target
        // count and +24 is the next count to run.
        c.S1 = c.V0 - 3204U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)(-3204), c.S1, x);
        c.V0 = 0x80120000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        x = c.V0;
        c.V0 = c.V0 - 3228U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-3228), c.V0, x);
        v.WriteU32(c.SP + 36U, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36U, c.S3);
        // S3 equals S1 - 24 (the offsets are -3228 and -3204), so S3+8 is the word 16 bytes below
        // S1. That word is the counter the inner loop advances.
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        c.V0 = 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // GP+3800 is set to 1 once, before the loops, and this function does not write it again.
        v.WriteU32(c.GP + 3800U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3800U, c.V0);
        c.V0 = 0x80110000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = v.ReadU32(c.V0 + 7916U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7916U, c.V0);
        c.V1 = 0x80140000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = v.ReadU32(c.V1 - 6920U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6920U, c.V1);
        v.WriteU32(c.SP + 52U, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52U, c.S7);
        // S7 holds the target stored at S1+20 on the previous pass. Starting it at 0 makes the
        // first comparison use 2 * word directly.
        c.S7 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
        v.WriteU32(c.SP + 56U, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 56U, c.FP);
        c.FP = 0x80120000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
        v.WriteU32(c.SP + 40U, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40U, c.S4);
        x = c.FP;
        // S4 = 0x80120000 - 32028 is a second block. [S4] is compared with S1+16, +4 chooses which
        // counts call Camera_Update__Fv, +8 is copied to S1+4, and a value of 4 at +20 triggers
        // the replay action, which then clears +20.
        c.S4 = c.FP - 32028U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 30, (short)(-32028), c.S4, x);
        v.WriteU32(c.SP + 60U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60U, c.RA);
        v.WriteU32(c.SP + 48U, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48U, c.S6);
        v.WriteU32(c.SP + 44U, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44U, c.S5);
        v.WriteU32(c.SP + 32U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32U, c.S2);
        v.WriteU32(c.SP + 24U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24U, c.S0);
        x = c.V0;
        // S6 keeps the previous sample of the word at 0x80110000+7916. It starts at that sample
        // plus 10000, so on the first pass A1 - S6 is about -10000 and the +1 below is not taken.
        c.S6 = c.V0 + 10000U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, (short)10000, c.S6, x);
        // Seeding the counter with the limit means the first inner loop runs exactly one step,
        // unless the limit has moved by then.
        v.WriteU32(c.S3 + 8U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 8U, c.V1);
        while (true) {
            // Interrupts.Poll at each loop head lets pending interrupts run, because nothing else
            // in these loops yields to them.
            Interrupts.Poll(c, m);
            c.V0 = v.ReadU32(c.S1 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4U, c.V0);
            // A nonzero S1+4 ends the whole function. It is set at the bottom of this loop or in
            // the replay branch.
            if (c.V0 != 0U) {
                break;
            }
            c.A0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x800B7AA4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            systemtask(c, m);
            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80140000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = v.ReadU32(c.V1 - 6376U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6376U, c.V1);
            c.A1 = v.ReadU32(c.V0 + 7916U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 7916U, c.A1);
            x = c.V1;
            // A0 = 2 * the word at 0x80140000-6376. This is the base of the new target at S1+20.
            c.A0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 1, c.A0, x);
            x = c.A1;
            y = c.S6;
            c.V1 = x - y;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 22, c.V1, x, y);
            x = c.A0;
            y = c.S7;
            c.V0 = x - y;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 23, c.V0, x, y);
            x = c.V0;
            y = c.V1;
            // Adds 1 to the target when the rise in A0 since the last pass (A0 - S7) is smaller,
            // signed, than the rise in the 0x80110000+7916 word (A1 - S6). Example: a word of 30
            // gives A0 = 60. With S7 = 58, A1 = 1000 and S6 = 990, 2 < 10, so S1+20 becomes 61.
            // With S6 = 998, 2 < 2 is false, so S1+20 stays 60.
            c.V0 = (int)x < (int)y ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, x, y);
            if (c.V0 == 0U) {
                // Both branches store A0 first, so S1+20 always ends as A0 or A0 + 1.
                v.WriteU32(c.S1 + 20U, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 20U, c.A0);
            } else {
                v.WriteU32(c.S1 + 20U, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 20U, c.A0);
                x = c.A0;
                c.V0 = c.A0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)1, c.V0, x);
                v.WriteU32(c.S1 + 20U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20U, c.V0);
            }
            c.V1 = 0x80140000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = v.ReadU32(c.V1 - 6920U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6920U, c.V1);
            c.V0 = v.ReadU32(c.S3 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8U, c.V0);
            // S7 takes the stored target, so the next pass measures the rise from it.
            c.S7 = v.ReadU32(c.S1 + 20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.S1 + 20U, c.S7);
            x = c.V1;
            y = c.V0;
            c.V0 = x - y;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, x, y);
            x = c.V0;
            // If the limit is 17 or more ahead of the counter, the counter jumps to the limit and
            // the inner loop runs a single step. Otherwise the inner loop runs once for each value
            // from the counter to the limit. Example: limit 120 and counter 100 gives 20, so the
            // counter becomes 120 and one step runs. Counter 110 gives 10, so it is kept and 11
            // steps run.
            c.V0 = (int)c.V0 < 17 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)17, c.V0, x);
            if (c.V0 != 0U) {
                // Both branches record this pass's sample in S6 for the next target comparison.
                c.S6 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
            } else {
                c.S6 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
                v.WriteU32(c.S3 + 8U, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 8U, c.V1);
            }
            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            x = c.V0;
            // S5 = 0x80110000+17572. The word at S5+40 decides which replay branch runs, and S2
            // later points at the same block, where +12 sets how many indexes the input loop
            // handles.
            c.S5 = c.V0 + 17572U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, (short)17572, c.S5, x);
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = v.ReadU32(c.S3 + 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 8U, c.V1);
                c.V0 = 0x80140000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = v.ReadU32(c.V0 - 6920U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6920U, c.V0);
                x = c.V0;
                y = c.V1;
                // Leaves once the limit is below the counter, so the body runs for every counter
                // value up to and including the limit. The counter is stepped at the end of the
                // body.
                c.V0 = (int)x < (int)y ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, x, y);
                if (c.V0 != 0U) {
                    break;
                }
                c.V0 = v.ReadU32(c.S1 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4U, c.V0);
                // A stop request also ends the catch-up immediately. The V0 = 2 set here is
                // reloaded before it is read.
                if (c.V0 != 0U) {
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                c.V0 = 2U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 0x80140000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = v.ReadU32(c.V1 - 6440U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6440U, c.V1);
                // The word at 0x80140000-6440 selects behaviour in several places. A value of 2
                // enables this replay block, values below 2 allow Camera_NextMode__Fi and the
                // final copy, and 3 allows the stop check at the end of each pass.
                if (c.V1 == c.V0) {
                    c.V0 = v.ReadU32(c.S1 + 8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8U, c.V0);
                    // This block runs only when S1+8 is zero, so it never runs on the pause path.
                    if (c.V0 == 0U) {
                        c.RA = 0x800B7B58U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Replay_GetInterfaceKey__Fv(c, m);
                        c.V1 = v.ReadU32(c.S4 + 20U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 20U, c.V1);
                        c.V0 = 4U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The action fires when S4+20 is 4 after Replay_GetInterfaceKey__Fv
                        // returns. S4+20 is cleared on either S5+40 branch, so each setting fires
                        // once.
                        if (c.V1 == c.V0) {
                            c.V1 = v.ReadU32(c.S4 + 8U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 8U, c.V1);
                            c.V0 = v.ReadU32(c.S5 + 40U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 40U, c.V0);
                            v.WriteU32(c.S4 + 20U, 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 20U, 0U);
                            // With S5+40 zero, the value from S4+8 becomes the stop flag at S1+4
                            // and the pause bookkeeping follows. Otherwise it is stored the same
                            // way and AudioCmn_UnPauseAndRestart__Fv runs instead.
                            if (c.V0 == 0U) {
                                v.WriteU32(c.S1 + 4U, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 4U, c.V1);
                                bool quit = false;
                                // If the stop value is nonzero and S1+16 is set, S1+16 is cleared,
                                // AudioCmn_UnPauseAndQuit__Fv runs and the comparison below is
                                // skipped. The nonzero S1+4 then ends the inner loop and, on the
                                // next outer check, the function.
                                if (c.V1 != 0U) {
                                    c.V0 = v.ReadU32(c.S1 + 16U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16U, c.V0);
                                    if (c.V0 != 0U) {
                                        v.WriteU32(c.S1 + 16U, 0U);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 16U, 0U);
                                        c.RA = 0x800B7BACU;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        AudioCmn_UnPauseAndQuit__Fv(c, m);
                                        quit = true;
                                    }
                                } else {
                                    // With a zero stop value, V0 still receives S1+16 so the
                                    // comparison below can run.
                                    c.V0 = v.ReadU32(c.S1 + 16U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16U, c.V0);
                                }
                                if (!quit) {
                                    c.V1 = v.ReadU32(c.FP - 32028U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP - 32028U, c.V1);
                                    // When [S4] differs from the copy at S1+16, the copy is
                                    // updated and the change is acted on. A new zero calls
                                    // func_8007A6A0, and a new nonzero calls Camera_Update__Fv and
                                    // then AudioCmn_Pause__Fv. Equal values do nothing, so each
                                    // change is handled once.
                                    if (c.V0 != c.V1) {
                                        if (c.V1 == 0U) {
                                            v.WriteU32(c.S1 + 16U, c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 16U, c.V1);
                                            c.RA = 0x800B7BF0U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_8007A6A0(c, m);
                                        } else {
                                            v.WriteU32(c.S1 + 16U, c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 16U, c.V1);
                                            c.RA = 0x800B7BD8U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Camera_Update__Fv(c, m);
                                            c.RA = 0x800B7BE0U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            AudioCmn_Pause__Fv(c, m);
                                        }
                                    }
                                }
                            } else {
                                v.WriteU32(c.S1 + 4U, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 4U, c.V1);
                                c.RA = 0x800B7B84U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                AudioCmn_UnPauseAndRestart__Fv(c, m);
                            }
                        }
                    }
                }
                // Input is read only while no stop is pending.
                c.V0 = v.ReadU32(c.S1 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4U, c.V0);
                if (c.V0 == 0U) {
                    c.V0 = v.ReadU32(c.S1 + 8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8U, c.V0);
                    // A zero S1+8 takes the normal input path. A nonzero S1+8 calls
                    // Sim_ProcessPause__Fv with A0 = 21 and sets S1+12 to 24.
                    if (c.V0 == 0U) {
                        c.A0 = 21U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 0x800B7C2CU;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Input_Interface__FUli takes a number in A0 and a flag in A1 and returns
                        // in V0. For number 21 with flag 1, a nonzero result calls
                        // AudioMus_SwitchSong__Fv and sets the word at 0x80140000-5104 to 1.
                        Input_Interface__FUli(c, m);
                        if (c.V0 != 0U) {
                            c.RA = 0x800B7C3CU;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AudioMus_SwitchSong__Fv(c, m);
                            c.V0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.At = 0x80140000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            v.WriteU32(c.At - 5104U, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5104U, c.V0);
                        }
                        // While S1+12 is nonzero, the per-index loop is skipped.
                        // Input_Interface__FUli is called with that number and flag 0, and S1+12
                        // is cleared only once the call returns zero.
                        c.A0 = v.ReadU32(c.S1 + 12U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 12U, c.A0);
                        if (c.A0 == 0U) {
                            // S0 is the loop index. Because S0 starts at 0, the V0 test below
                            // always takes the else branch.
                            c.S0 = 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                            if (c.V0 != 0U) {
                                c.V0 = 0x80110000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 0x80110000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                x = c.V0;
                                c.S2 = c.V0 + 17572U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)17572, c.S2, x);
                                // Runs for index 0 and, when the word at S2+12 is 1, for index 1
                                // as well (see the exit test at the bottom).
                                do {
                                    Interrupts.Poll(c, m);
                                    // Index 0 uses number 26 and any other index uses 27; both
                                    // branches load 26 first.
                                    if (c.S0 == 0U) {
                                        c.A0 = 26U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    } else {
                                        c.A0 = 26U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                        c.A0 = 27U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    }
                                    c.A1 = 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.RA = 0x800B7C94U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Input_Interface__FUli(c, m);
                                    if (c.V0 != 0U) {
                                        c.V0 = 0x80140000U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.V0 = v.ReadU32(c.V0 - 6440U);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6440U, c.V0);
                                        x = c.V0;
                                        c.V0 = (int)c.V0 < 2 ? 1U : 0U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, x);
                                        // Camera_NextMode__Fi receives the index, but only when
                                        // the selector at 0x80140000-6440 is below 2.
                                        if (c.V0 != 0U) {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            c.RA = 0x800B7CBCU;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            Camera_NextMode__Fi(c, m);
                                        }
                                    }
                                    // Same pattern with 28 or 29. A nonzero result calls
                                    // DashHUD_ToggleHud__Fi with the index.
                                    if (c.S0 == 0U) {
                                        c.A0 = 28U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    } else {
                                        c.A0 = 28U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                        c.A0 = 29U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    }
                                    c.A1 = 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.RA = 0x800B7CD0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Input_Interface__FUli(c, m);
                                    if (c.V0 == 0U) {
                                        x = c.S0;
                                        c.A0 = c.S0 + 22U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)22, c.A0, x);
                                    } else {
                                        x = c.S0;
                                        c.A0 = c.S0 + 22U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)22, c.A0, x);
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                        c.RA = 0x800B7CE0U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        DashHUD_ToggleHud__Fi(c, m);
                                        x = c.S0;
                                        c.A0 = c.S0 + 22U;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)22, c.A0, x);
                                    }
                                    // Number 22 + index is queried with flag 0. The result in V0
                                    // is stored into a word array at 0x80140000-6904, indexed by
                                    // S0 (index 1 lands 4 bytes in).
                                    c.A1 = 0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                    c.RA = 0x800B7CECU;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Input_Interface__FUli(c, m);
                                    // Sim_CheckForPause__Fi receives A0 = 1 for every index.
                                    c.A0 = 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    x = c.S0;
                                    c.A1 = c.S0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 2, c.A1, x);
                                    c.V1 = 0x80140000U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    x = c.V1;
                                    c.V1 = c.V1 - 6904U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-6904), c.V1, x);
                                    x = c.A1;
                                    y = c.V1;
                                    c.A1 = x + y;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, x, y);
                                    v.WriteU32(c.A1, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                                    c.RA = 0x800B7D08U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Sim_CheckForPause__Fi(c, m);
                                    c.V0 = v.ReadU32(c.S2 + 12U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12U, c.V0);
                                    x = c.S0;
                                    c.S0 = c.S0 + 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, x);
                                    x = c.V0;
                                    // These steps compute flag = ([S2+12] == 1) and, after
                                    // incrementing S0, repeat while flag < S0 is false. Example:
                                    // [S2+12] = 1 gives flag 1. After index 0, S0 = 1 and 1 < 1 is
                                    // false, so index 1 runs. After it, S0 = 2 and 1 < 2 ends the
                                    // loop. Any other value gives flag 0 and a single pass.
                                    c.V0 = c.V0 ^ 1U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, x);
                                    x = c.V0;
                                    c.V0 = c.V0 < 1U ? 1U : 0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, x);
                                    x = c.V0;
                                    y = c.S0;
                                    c.V0 = (int)x < (int)y ? 1U : 0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, x, y);
                                } while (c.V0 == 0U);
                            }
                        } else {
                            c.S0 = 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            c.A1 = 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.RA = 0x800B7C60U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // A0 still holds the value read from S1+12.
                            Input_Interface__FUli(c, m);
                            if (c.V0 == 0U) {
                                v.WriteU32(c.S1 + 12U, 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 12U, 0U);
                            }
                        }
                    } else {
                        c.A0 = 21U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 0x800B7C18U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Sim_ProcessPause__Fv(c, m);
                        c.V0 = 24U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Storing 24 makes the following steps wait for number 24 to return zero
                        // before the per-index input resumes.
                        v.WriteU32(c.S1 + 12U, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 12U, c.V0);
                    }
                }
                // Steps the counter at S3+8; the head test compares it with the limit again.
                c.V0 = v.ReadU32(c.S3 + 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8U, c.V0);
                x = c.V0;
                c.V0 = c.V0 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, x);
                v.WriteU32(c.S3 + 8U, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 8U, c.V0);
            }
            // S1+8 is read here so the test below uses this pass's value.
            c.V0 = v.ReadU32(c.S1 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8U, c.V0);
            // GP+3796 is reset to 0 on every pass and becomes 1 only when no count is due, which
            // also skips func_800B4170.
            v.WriteU32(c.GP + 3796U, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3796U, 0U);
            bool simulated = false;
            // The count loop runs only when S1+8, S1+16 and S1+4 are all zero. Otherwise
            // Camera_Update__Fv runs once below.
            if (c.V0 == 0U) {
                c.V0 = v.ReadU32(c.S1 + 16U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16U, c.V0);
                if (c.V0 == 0U) {
                    c.V0 = v.ReadU32(c.S1 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4U, c.V0);
                    if (c.V0 == 0U) {
                        simulated = true;
                        c.V1 = v.ReadU32(c.S1 + 24U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 24U, c.V1);
                        c.V0 = v.ReadU32(c.S1 + 20U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20U, c.V0);
                        x = c.V0;
                        y = c.V1;
                        // No count is due when the target at S1+20 is below the next count at
                        // S1+24. That case sets GP+3796 and leaves simulated false, so
                        // Camera_Update__Fv runs once.
                        c.V0 = (int)x < (int)y ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, x, y);
                        if (c.V0 == 0U) {
                            c.V0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // S0 = 1 serves as a constant, both for the comparison with S4+4 and
                            // for the value stored to GP+3764.
                            c.S0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.A0 = v.ReadU32(c.S1 + 24U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 24U, c.A0);
                                x = c.A0;
                                c.V0 = c.A0 & 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)1, c.V0, x);
                                // Even counts call SimQueue_SetCurrentInput__Fi with count / 2
                                // (arithmetic shift), so each pair of counts shares one input.
                                // Example: the call at count 6 passes 3, and count 7 makes no
                                // call.
                                if (c.V0 == 0U) {
                                    x = c.A0;
                                    c.A0 = (uint)((int)c.A0 >> 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, x);
                                    c.RA = 0x800B7DACU;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    SimQueue_SetCurrentInput__Fi(c, m);
                                }
                                c.V1 = 0x80140000U;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = v.ReadU32(c.V1 - 6440U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6440U, c.V1);
                                c.V0 = 2U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // GP+3764 is cleared on each count and set to 1 only on counts
                                // where Camera_Update__Fv runs.
                                v.WriteU32(c.GP + 3764U, 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3764U, 0U);
                                bool viewed = false;
                                // With the selector at 2, S4+4 decides which counts call
                                // Camera_Update__Fv. A value of 2 never does, 1 does on odd
                                // counts, 0 on counts not divisible by 4, and any other value
                                // except 3 on every count. A value of 3 calls
                                // Sim_ProcessSimSchedules__Fv here, and since viewed stays false
                                // it is called again below.
                                if (c.V1 == c.V0) {
                                    c.A0 = v.ReadU32(c.S4 + 4U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S4 + 4U, c.A0);
                                    if (c.A0 != c.V1) {
                                        bool scheduleOnly = false;
                                        if (c.A0 == c.S0) {
                                            c.V0 = v.ReadU32(c.S1 + 24U);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24U, c.V0);
                                            x = c.V0;
                                            c.V0 = c.V0 & 1U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, x);
                                            scheduleOnly = c.V0 == 0U;
                                        }
                                        if (!scheduleOnly && c.A0 == 0U) {
                                            c.V0 = v.ReadU32(c.S1 + 24U);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24U, c.V0);
                                            x = c.V0;
                                            c.V0 = c.V0 & 3U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, x);
                                            scheduleOnly = c.V0 == 0U;
                                        }
                                        if (!scheduleOnly) {
                                            c.V1 = v.ReadU32(c.S4 + 4U);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 4U, c.V1);
                                            c.V0 = 3U;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            if (c.V1 == c.V0) {
                                                c.RA = 0x800B7E24U;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                Sim_ProcessSimSchedules__Fv(c, m);
                                            } else {
                                                v.WriteU32(c.GP + 3764U, c.S0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3764U, c.S0);
                                                c.RA = 0x800B7E38U;
                                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                Camera_Update__Fv(c, m);
                                                viewed = true;
                                            }
                                        }
                                    }
                                }
                                // Counts that did not call Camera_Update__Fv run
                                // Sim_ProcessSimSchedules__Fv, and counts that did call it skip
                                // this.
                                if (!viewed) {
                                    c.RA = 0x800B7E48U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Sim_ProcessSimSchedules__Fv(c, m);
                                }
                                c.V0 = v.ReadU32(c.S1 + 24U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 24U, c.V0);
                                c.V1 = v.ReadU32(c.S1 + 20U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 20U, c.V1);
                                x = c.V0;
                                c.V0 = c.V0 + 1U;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, x);
                                x = c.V1;
                                y = c.V0;
                                // Stops once the next count would pass the target, so every count
                                // from S1+24 to S1+20 inclusive gets one step. Example: S1+24 = 5
                                // and S1+20 = 7 runs counts 5, 6 and 7 and leaves S1+24 at 8.
                                c.V1 = (int)x < (int)y ? 1U : 0U;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, x, y);
                                if (c.V1 != 0U) {
                                    break;
                                }
                                v.WriteU32(c.S1 + 24U, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24U, c.V0);
                            }
                            // The exit path also stores the incremented count, so S1+24 always
                            // ends one past the target.
                            v.WriteU32(c.S1 + 24U, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 24U, c.V0);
                        } else {
                            c.V0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            v.WriteU32(c.GP + 3796U, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3796U, c.V0);
                            simulated = false;
                        }
                    }
                }
            }
            if (!simulated) {
                c.RA = 0x800B7E70U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Camera_Update__Fv(c, m);
            }
            c.V0 = v.ReadU32(c.GP + 3796U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3796U, c.V0);
            // func_800B4170 receives S1+8 in A0 and runs unless this pass had no count due.
            if (c.V0 == 0U) {
                c.A0 = v.ReadU32(c.S1 + 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8U, c.A0);
                c.RA = 0x800B7E8CU;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800B4170(c, m);
            }
            c.RA = 0x800B7E94U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Input_MainExitKey__Fv(c, m);
            // A nonzero result from Input_MainExitKey__Fv stores 1 at S1+4. Otherwise 1 is stored
            // only when the selector is 3 and the word at S3+4 is 65 or more. Every other case
            // continues without writing S1+4.
            if (c.V0 != 0U) {
                c.V0 = 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 0x80140000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = v.ReadU32(c.V1 - 6440U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6440U, c.V1);
                c.V0 = 3U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    continue;
                }
                c.V0 = v.ReadU32(c.S3 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4U, c.V0);
                x = c.V0;
                c.V0 = (int)c.V0 < 65 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)65, c.V0, x);
                if (c.V0 != 0U) {
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    continue;
                }
                c.V0 = 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Writing S1+4 makes the check at the top of the next pass leave the loop.
            v.WriteU32(c.S1 + 4U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4U, c.V0);
        }
        c.V0 = 0x80140000U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = v.ReadU32(c.V0 - 6440U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6440U, c.V0);
        x = c.V0;
        c.V0 = (int)c.V0 < 2 ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, x);
        // After the loop, a selector below 2 copies the word at +436 of the 0x80110000+17572 block
        // to +440. At 2 or more, nothing is copied.
        if (c.V0 == 0U) {
            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            x = c.V0;
            c.V0 = c.V0 + 17572U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)17572, c.V0, x);
            c.V1 = v.ReadU32(c.V0 + 436U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 436U, c.V1);
            v.WriteU32(c.V0 + 440U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 440U, c.V1);
        }
        // Reloads each register saved in the prologue from the same slot, then releases the frame.
        c.RA = v.ReadU32(c.SP + 60U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60U, c.RA);
        c.FP = v.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 56U, c.FP);
        c.S7 = v.ReadU32(c.SP + 52U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52U, c.S7);
        c.S6 = v.ReadU32(c.SP + 48U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48U, c.S6);
        c.S5 = v.ReadU32(c.SP + 44U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44U, c.S5);
        c.S4 = v.ReadU32(c.SP + 40U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40U, c.S4);
        c.S3 = v.ReadU32(c.SP + 36U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36U, c.S3);
        c.S2 = v.ReadU32(c.SP + 32U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32U, c.S2);
        c.S1 = v.ReadU32(c.SP + 28U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28U, c.S1);
        c.S0 = v.ReadU32(c.SP + 24U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24U, c.S0);
        x = c.SP;
        c.SP = c.SP + 64U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, x);
    }
}
