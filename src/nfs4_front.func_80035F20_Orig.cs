/*
 * Runs one tick of a front-end screen whose state block is passed in A0 and kept in S0, driven by
 * a global tick counter. A button press or an expired auto-advance timer moves a wrapped list
 * index at +32, and a fade level at +8 moves between 0 and 128 by the step held at +12. While +32
 * differs from the shown index at +28, the fade climbs. At 128 the shown index catches up, a
 * background is swapped in through SwapBackground, and DoneLoadingBackground is then polled. Once
 * loading reports done and 31 more ticks pass, the fade reverses and the auto-advance timer at +52
 * is armed. Progress is held in flags +36 (swap started), +40 (load done) and +44 (fade-out
 * started), which a new selection clears, so the sequence only advances over repeated calls.
 */
using System;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

using Recompiled;

using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80035F20_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // m is cast to PSMemory for direct ReadU32/WriteU32 access; any other IMemory
            // implementation makes this cast throw InvalidCastException.
            RecompOne.Runtime.Memory.PSMemory op = (RecompOne.Runtime.Memory.PSMemory) m;
            // V0 and V1 get upper-half base constants. The global clock word is read at V0 - 4212
            // and the last-input time at V1 + 7980. The same V1 base is used below for the swap
            // time at +7984, the auto-advance delay at +7976 and a pointer word at +8936.
            c.V0 = 2148794368u;
            // Each PgxpCpu call runs only when Pgxp.CpuTracking is set. It repeats the preceding
            // operation using MIPS register numbers (2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 16 S0, 17 S1,
            // 29 SP, 31 RA) together with the value just produced.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = op.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
            c.V1 = op.ReadU32(c.V1 + 7980u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 7980u, c.V1);
            // Opens a 32-byte frame. S0, S1 and RA are saved at SP+16, +20 and +24 because this
            // routine overwrites them and calls other routines; all three are reloaded before SP
            // is restored at the end.
            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            op.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 keeps the state-block pointer across the calls below, because A0 is reused for
            // call arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            op.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            uint clockNow = c.V0;
            uint clockLast = c.V1;
            // Ticks since the last accepted press, computed with unsigned wraparound. For example,
            // clock 100 and last 90 give 10, which is under 13, so input is ignored on this call.
            c.V0 = clockNow - clockLast;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, clockNow, clockLast);
            uint elapsed = c.V0;
            // The signed compare treats a difference that wrapped past 2^31 as negative, so such a
            // difference also counts as under 13.
            c.V0 = (int) c.V0 < 13 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)13, c.V0, elapsed);
            op.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // Input is read only when at least 13 ticks have passed, the fade level at +8 is 0,
            // and the pending index +32 equals the shown index +28. If any test fails, the routine
            // goes straight to the auto-advance step.
            if (c.V0 == 0u) {
                c.V0 = op.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                if (c.V0 == 0u) {
                    c.V1 = op.ReadU32(c.S0 + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 32u, c.V1);
                    c.V0 = op.ReadU32(c.S0 + 28u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28u, c.V0);
                    bool selectionSettled = c.V1 == c.V0;
                    // S1 records whether either poll saw the key. It starts at 0, so without a
                    // press the index is not moved.
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    if (selectionSettled) {
                        // Key code 32 is polled with second argument 0. The poll with argument 1
                        // happens only when the first returned zero.
                        c.A0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        // Before each call RA is loaded with a fixed return point for the callee;
                        // this routine reloads its own saved RA before returning.
                        c.RA = 2147704704u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FEInput_GetNoDebounceKey__Fii(c, m);
                        bool pressed = c.V0 != 0u;
                        c.A0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        if (!pressed) {
                            c.A1 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 2147704720u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            FEInput_GetNoDebounceKey__Fii(c, m);
                            pressed = c.V0 != 0u;
                        }
                        if (pressed) {
                            c.S1 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                        }
                        if (c.S1 != 0u) {
                            // On a press, front-end sound 6 plays, the auto-advance timer +52 is
                            // cleared, +32 becomes the shown index plus one, and the clock is
                            // stored as the last-input time, which restarts the 13-tick wait.
                            c.A0 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 2147704748u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                            // The step is built from +28 rather than +32; the two are equal here
                            // because the settled test passed.
                            c.V0 = op.ReadU32(c.S0 + 28u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28u, c.V0);
                            op.WriteU32(c.S0 + 52u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 52u, 0u);
                            uint oldIndex = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, oldIndex);
                            op.WriteU32(c.S0 + 32u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = op.ReadU32(c.V0 - 4212u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
                            c.V0 = 2147811328u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            op.WriteU32(c.V0 + 7980u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 7980u, c.V1);
                        }
                        // Wraps +32 into [0, count) with signed compares, where count is at +24.
                        // An index at count or above becomes 0, and a negative index becomes count
                        // - 1; for example, count 5 and index 5 give 0. This runs whenever the
                        // selection was settled, whether or not a key was pressed.
                        c.V0 = op.ReadU32(c.S0 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 32u, c.V0);
                        c.V1 = op.ReadU32(c.S0 + 24u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24u, c.V1);
                        uint listIndex = c.V0;
                        uint listCount = c.V1;
                        c.V0 = (int) listIndex < (int) listCount ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, listIndex, listCount);
                        // With count 1, a press gives index 1, which wraps back to 0. That equals
                        // +28, so the change test further down sees no change and no fade starts.
                        if (c.V0 == 0u) {
                            op.WriteU32(c.S0 + 32u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 32u, 0u);
                        }
                        c.V0 = op.ReadU32(c.S0 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 32u, c.V0);
                        if ((int) c.V0 < 0) {
                            c.V0 = op.ReadU32(c.S0 + 24u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
                            uint wrapCount = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, wrapCount);
                            op.WriteU32(c.S0 + 32u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                        }
                    }
                }
            }
            // Auto-advance: a nonzero +52 holds the clock value when the timer was armed, and 0
            // means off. Once more than the delay stored at global +7976 has passed, +32 moves
            // forward by one with the same wrap and +52 is cleared, so the timer fires once per
            // arming.
            c.A0 = op.ReadU32(c.S0 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 52u, c.A0);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (c.A0 != 0u) {
                c.V1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = op.ReadU32(c.V0 - 4212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
                c.V1 = op.ReadU32(c.V1 + 7976u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 7976u, c.V1);
                uint autoClock = c.V0;
                uint autoStart = c.A0;
                c.V0 = autoClock - autoStart;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, autoClock, autoStart);
                uint autoDelay = c.V1;
                uint autoWaited = c.V0;
                // The compare is strict and signed. For example, delay 300 with start 1000
                // advances at clock 1301 (waited 301), but not at clock 1300.
                c.V1 = (int) autoDelay < (int) autoWaited ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, autoDelay, autoWaited);
                if (c.V1 != 0u) {
                    c.V0 = op.ReadU32(c.S0 + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 32u, c.V0);
                    c.V1 = op.ReadU32(c.S0 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24u, c.V1);
                    uint autoPrevious = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, autoPrevious);
                    op.WriteU32(c.S0 + 32u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                    uint autoNext = c.V0;
                    uint autoCount = c.V1;
                    c.V0 = (int) autoNext < (int) autoCount ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, autoNext, autoCount);
                    if (c.V0 == 0u) {
                        op.WriteU32(c.S0 + 32u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 32u, 0u);
                    }
                    c.V0 = op.ReadU32(c.S0 + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 32u, c.V0);
                    if ((int) c.V0 < 0) {
                        c.V0 = op.ReadU32(c.S0 + 24u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
                        uint autoWrapCount = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, autoWrapCount);
                        op.WriteU32(c.S0 + 32u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                    }
                    op.WriteU32(c.S0 + 52u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 52u, 0u);
                }
            }
            // Whenever the shown index +28 differs from the pending +32, the fade step +12 is set
            // to +8 and flags +36, +40 and +44 are cleared. This repeats on each call until the
            // shown index catches up at full fade, and it keeps +36 at 0 so the swap below fires.
            c.V1 = op.ReadU32(c.S0 + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 28u, c.V1);
            c.V0 = op.ReadU32(c.S0 + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 32u, c.V0);
            bool unchanged = c.V1 == c.V0;
            c.V0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (!unchanged) {
                op.WriteU32(c.S0 + 12u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                op.WriteU32(c.S0 + 36u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 36u, 0u);
                op.WriteU32(c.S0 + 40u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 40u, 0u);
                op.WriteU32(c.S0 + 44u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 44u, 0u);
            }
            c.V0 = op.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
            c.V1 = op.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
            uint fadeLevel = c.V0;
            uint fadeStep = c.V1;
            // Fade level +8 moves by the signed step +12 and is clamped to [0, 128]: a result of 0
            // or less is stored as 0, and 128 or more is stored as 128. With step 8, the level
            // goes from 0 to 128 in 16 calls.
            c.V0 = fadeLevel + fadeStep;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, fadeLevel, fadeStep);
            op.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            if ((int) c.V0 <= 0) {
                op.WriteU32(c.S0 + 8u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8u, 0u);
            }
            c.V0 = op.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
            uint fadeCurrent = c.V0;
            c.V0 = (int) c.V0 < 128 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)128, c.V0, fadeCurrent);
            bool belowMax = c.V0 != 0u;
            c.V0 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (!belowMax) {
                op.WriteU32(c.S0 + 8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            }
            c.V1 = op.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
            c.V0 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // At full fade the shown index +28 takes the pending value, and A1 gets the following
            // index, wrapped to 0 when it reaches the count. For example, selected 4 of 5 gives A1
            // = 0.
            if (c.V1 == c.V0) {
                c.V0 = op.ReadU32(c.S0 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36u, c.V0);
                // +36 guards this step: the first call at 128 sets it, and later calls at 128 skip
                // the swap until a new selection clears it.
                bool backgroundRequested = c.V0 != 0u;
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (!backgroundRequested) {
                    c.A0 = op.ReadU32(c.S0 + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 32u, c.A0);
                    op.WriteU32(c.S0 + 36u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
                    c.V0 = op.ReadU32(c.S0 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
                    uint selected = c.A0;
                    c.A1 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, (short)1, c.A1, selected);
                    uint following = c.A1;
                    uint entries = c.V0;
                    c.V0 = (int) following < (int) entries ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, following, entries);
                    bool inRange = c.V0 != 0u;
                    op.WriteU32(c.S0 + 28u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 28u, c.A0);
                    if (!inRange) {
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    }
                    // Tests whether the selected index A0 is a multiple of 3 without a divide. The
                    // high word of A0 * 0x55555556, minus A0's sign (0 or -1), equals A0/3 rounded
                    // toward zero, and three times that is compared with A0. For A0 = 4, the high
                    // word is 1 and 3 differs from 4; for A0 = 3, the high word is 1 and 3
                    // matches.
                    c.V0 = 1431633920u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint upperHalf = c.V0;
                    c.V0 = c.V0 | 21846u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)21846, c.V0, upperHalf);
                    uint dividend = c.A0;
                    uint magic = c.V0;
                    long product = (long) (int) dividend * (long) (int) magic;
                    c.LO = (uint) product;
                    c.HI = (uint) (product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, dividend, magic, true);
                    uint signSource = c.A0;
                    c.V1 = (uint) ((int) c.A0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, c.V1, signSource);
                    c.A2 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
                    uint quotientHigh = c.A2;
                    uint signBit = c.V1;
                    c.V1 = quotientHigh - signBit;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 6, 3, c.V1, quotientHigh, signBit);
                    uint third = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, third);
                    uint doubledThird = c.V0;
                    uint singleThird = c.V1;
                    c.V0 = doubledThird + singleThird;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubledThird, singleThird);
                    bool hasBackground = true;
                    // When A0 is a multiple of 3, the table entry is not checked and the swap
                    // always runs.
                    if (c.A0 == c.V0) {
                        uint firstSlot = c.A1;
                        c.V0 = c.A1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, firstSlot);
                    } else {
                        // The entry address is the table pointer at +0 plus A1 * 324 bytes. It is
                        // built as ((A1*4 + A1) << 4) + A1 = 81*A1 words, then shifted left 2 for
                        // bytes; for example, A1 = 2 gives 162 words, which is byte offset 648.
                        uint slotIndex = c.A1;
                        c.V0 = c.A1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, slotIndex);
                        uint slotTimes4 = c.V0;
                        uint slotBase = c.A1;
                        c.V0 = slotTimes4 + slotBase;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, slotTimes4, slotBase);
                        uint slotTimes5 = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, slotTimes5);
                        uint slotTimes80 = c.V0;
                        uint slotExtra = c.A1;
                        c.V0 = slotTimes80 + slotExtra;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, slotTimes80, slotExtra);
                        c.V1 = op.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                        uint entryIndex = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, entryIndex);
                        uint entryOffset = c.V0;
                        uint entryTable = c.V1;
                        c.V0 = entryOffset + entryTable;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, entryOffset, entryTable);
                        // Reads the signed halfword at entry + 28, so a stored 0xFFFF compares
                        // equal to uint.MaxValue.
                        c.V1 = (uint) (short) op.ReadU16(c.V0 + 28u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 28u, c.V1);
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        bool noImage = c.V1 == c.V0;
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A halfword of -1 means no swap: global +7984 is set to 0 and
                        // SwapBackground is skipped. The later 128-tick wait is then measured from
                        // 0, that is, against the raw clock value.
                        if (noImage) {
                            op.WriteU32(c.V0 + 7984u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 7984u, 0u);
                            hasBackground = false;
                        }
                    }
                    // Recomputes the same entry address. It passes the pointer word at global
                    // +8936 in A0 and the entry's halfword in A1 to SwapBackground.
                    if (hasBackground) {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = op.ReadU32(c.V0 + 8936u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8936u, c.A0);
                        uint loadSlot = c.A1;
                        c.V0 = c.A1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, loadSlot);
                        uint loadTimes4 = c.V0;
                        uint loadBase = c.A1;
                        c.V0 = loadTimes4 + loadBase;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, loadTimes4, loadBase);
                        uint loadTimes5 = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, loadTimes5);
                        uint loadTimes80 = c.V0;
                        uint loadExtra = c.A1;
                        c.V0 = loadTimes80 + loadExtra;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, loadTimes80, loadExtra);
                        c.V1 = op.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                        uint loadIndex = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, loadIndex);
                        uint loadOffset = c.V0;
                        uint loadTable = c.V1;
                        c.V0 = loadOffset + loadTable;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, loadOffset, loadTable);
                        c.A1 = (uint) (short) op.ReadU16(c.V0 + 28u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 28u, c.A1);
                        c.RA = 2147705232u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SwapBackground__11tScreenMaini(c, m);
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = op.ReadU32(c.V0 - 4212u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Stamps global +7984 with the current clock so that the load poll below
                        // waits from the moment of the swap.
                        op.WriteU32(c.V0 + 7984u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 7984u, c.V1);
                    }
                }
            }
            // A0 stays 0 (not finished) unless a swap was started (+36 set), the load is not yet
            // recorded (+40 is 0), and more than 128 ticks have passed since the +7984 stamp. Only
            // then is DoneLoadingBackground polled, and A0 becomes 1 when it returns nonzero.
            c.V0 = op.ReadU32(c.S0 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40u, c.V0);
            bool alreadyLoaded = c.V0 != 0u;
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            if (!alreadyLoaded) {
                c.V0 = op.ReadU32(c.S0 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36u, c.V0);
                bool loadStarted = c.V0 != 0u;
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                if (loadStarted) {
                    c.V1 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = op.ReadU32(c.V0 - 4212u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
                    c.V1 = op.ReadU32(c.V1 + 7984u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 7984u, c.V1);
                    uint swapClock = c.V0;
                    uint swapStart = c.V1;
                    c.V0 = swapClock - swapStart;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, swapClock, swapStart);
                    uint sinceSwap = c.V0;
                    // For example, with stamp 500, clock 628 gives 128, which is still too soon;
                    // clock 629 gives 129, and the poll runs.
                    c.V0 = (int) c.V0 < 129 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)129, c.V0, sinceSwap);
                    bool tooSoon = c.V0 != 0u;
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    if (!tooSoon) {
                        c.A0 = op.ReadU32(c.V0 + 8936u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8936u, c.A0);
                        c.RA = 2147705332u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // A0 again carries the pointer word at global +8936, the same value given
                        // to SwapBackground.
                        DoneLoadingBackground__11tScreenMain(c, m);
                        uint zero = 0u;
                        uint loadResult = c.V0;
                        c.A0 = (zero < loadResult) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(4, 0, 2, c.A0, zero, loadResult);
                    }
                }
            }
            // A finished load sets +40 to 1 and records the clock in +48, which starts the hold
            // timer. Because +40 then blocks the poll, this happens once per selection.
            bool finishedLoading = c.A0 != 0u;
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (finishedLoading) {
                c.V1 = op.ReadU32(c.V0 - 4212u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                op.WriteU32(c.S0 + 40u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                op.WriteU32(c.S0 + 48u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 48u, c.V1);
            }
            // After the load, if fade-out has not begun (+44 is 0) and at least 31 ticks have
            // passed since +48, fade-out starts. +44 is set, the step becomes -8 so the level
            // falls from 128 to 0 over 16 calls, and +52 is armed with the clock to start
            // auto-advance timing. Input needs the level back at 0.
            c.V0 = op.ReadU32(c.S0 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 44u, c.V0);
            if (c.V0 == 0u) {
                c.V0 = op.ReadU32(c.S0 + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 40u, c.V0);
                bool loadedFlag = c.V0 != 0u;
                c.A0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                if (loadedFlag) {
                    c.V0 = op.ReadU32(c.A0 - 4212u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 4212u, c.V0);
                    c.V1 = op.ReadU32(c.S0 + 48u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 48u, c.V1);
                    uint shownClock = c.V0;
                    uint shownStart = c.V1;
                    c.V0 = shownClock - shownStart;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, shownClock, shownStart);
                    uint shownFor = c.V0;
                    c.V0 = (int) c.V0 < 31 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)31, c.V0, shownFor);
                    if (c.V0 == 0u) {
                        c.V1 = op.ReadU32(c.A0 - 4212u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 4212u, c.V1);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        op.WriteU32(c.S0 + 44u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44u, c.V0);
                        // 4294967288 is -8 as a signed word.
                        c.V0 = 4294967288u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        op.WriteU32(c.S0 + 12u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                        op.WriteU32(c.S0 + 52u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 52u, c.V1);
                    }
                }
            }
            // Restores RA, S1 and S0 from the frame and releases the 32 bytes, leaving the
            // callee-saved registers as the caller had them.
            c.RA = op.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = op.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = op.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
        }
    }
}
