/*
 * Runs one pass of collision bookkeeping for the car struct whose address arrives in A0 and stays
 * in S1 throughout. It works on a CpuContext of MIPS registers and a PSMemory view, and mirrors
 * each step to PgxpCpu while Pgxp.CpuTracking is on. When bit 1024 of the word at +608 is clear,
 * it steps several per-car counters and flags (+628, +908, +1928, +1932, +1936, +400..+408 and the
 * bits of +2174). At their thresholds it calls Cars_ResetCollidedCars, TrgSfx_CrashCar,
 * TrgSfx_AddCarSfx, Cars_SetAudioCalls, random and Physics_FixEngineRpm. A 120-byte stack frame
 * holds the saved S0–S3 and RA, outgoing stack arguments and the coordinate blocks passed to the
 * sound calls.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// NoInlining keeps the JIT from folding this large body into its callers, so it runs as its
    /// own call frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cars_DoExtraCarCollisionProcessing__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        // All reads and writes go through p, while m is passed unchanged to every callee. The cast
        // throws InvalidCastException if m is some other IMemory, and a null m fails at the first
        // memory access.
        var p = (PSMemory)m;
        // Holds SP from before the frame is allocated, so that the PgxpCpu record of the
        // allocation gets both the new and the old value.
        var __savedSP = c.SP;
        // __lhs and __rhs carry operand values into the PgxpCpu calls. __product holds the full
        // signed 64-bit result of each multiply before it is split into LO and HI.
        uint __lhs, __rhs;
        long __product;
        // Allocates the 120-byte frame. SP+16..24 are outgoing stack arguments for
        // Cars_SetAudioCalls, SP+32..56 hold two three-word coordinate blocks, SP+64..88 are
        // scratch words, and SP+96..112 hold the saved S0, S1, S2, S3 and RA. The epilogue reads
        // the same offsets, so the two lists must stay in step.
        c.SP = c.SP - 120;
        // The integer arguments to PgxpCpu are MIPS register numbers: 29 SP, 31 RA, 16–19 S0–S3,
        // 2–3 V0–V1, 4–7 A0–A3, 8–11 T0–T3. Moving a value to another register means changing its
        // number in the matching record too.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-120), c.SP, __savedSP);
        // S1 is stored before it is overwritten with the car pointer, since the caller's S1 must
        // come back unchanged in the epilogue.
        p.WriteU32(c.SP + 100, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 100, c.S1);
        // The car pointer moves into S1 because, under the MIPS calling convention, S registers
        // are preserved across calls while A0 is not. Every car field below is addressed from S1
        // for that reason.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // RA must be saved here because each call below overwrites it with its own return
        // constant.
        p.WriteU32(c.SP + 112, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 112, c.RA);
        // S3 and S2 are saved because later steps use them: S2 for the masked +408 value and S3
        // for a table word passed to Cars_SetAudioCalls.
        p.WriteU32(c.SP + 108, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 108, c.S3);
        p.WriteU32(c.SP + 104, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 104, c.S2);
        // S0 is saved because it serves in turn as a selector, a flag, a table base and a stack
        // argument further down.
        p.WriteU32(c.SP + 96, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 96, c.S0);
        // Bit 1024 of the word at +608 gates the whole body. When it is set, nothing runs but the
        // register restore and frame release.
        c.V0 = p.ReadU32(c.S1 + 608);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 608, c.V0);
        __lhs = c.V0;
        c.V0 = c.V0 & 1024;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1024, c.V0, __lhs);
        if (c.V0 == 0) {
            // The word at +628 is a counter. When it is zero it is left alone and counterRunning
            // stays false, which lets the +632 block below run in this pass.
            c.V1 = p.ReadU32(c.S1 + 628);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 628, c.V1);
            // counterRunning records whether +628 is still nonzero after stepping; it decides
            // whether the +632/+908 chain is tried.
            var counterRunning = false;
            if (c.V1 != 0) {
                // Takes the absolute value of +1056 by negating it when negative. int.MinValue
                // negates to itself, stays negative, and so passes the < 6553 test.
                c.V0 = p.ReadU32(c.S1 + 1056);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1056, c.V0);
                if ((int)c.V0 < 0) {
                    __rhs = c.V0;
                    c.V0 = 0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, __rhs);
                }
                __lhs = c.V0;
                // The test is signed: any value from 0 to 6552 passes, and so does the
                // int.MinValue case noted above.
                c.V0 = (uint)((int)c.V0 < 6553 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)6553, c.V0, __lhs);
                if (c.V0 != 0) {
                    // Same absolute-value step for +1048, reached only when |+1056| was below
                    // 6553.
                    c.V0 = p.ReadU32(c.S1 + 1048);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1048, c.V0);
                    if ((int)c.V0 < 0) {
                        __rhs = c.V0;
                        c.V0 = 0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, __rhs);
                    }
                    __lhs = c.V0;
                    c.V0 = (uint)((int)c.V0 < 6553 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)6553, c.V0, __lhs);
                    // Only when both |+1056| and |+1048| are below 6553 is the counter raised by
                    // one and stored. If either is 6553 or more, the sum is formed but discarded
                    // and the counter keeps its value. Example: counter 5, +1056 = -100, +1048 =
                    // 2000 stores 6.
                    if (c.V0 == 0) {
                        __lhs = c.V1;
                        c.V0 = c.V1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, __lhs);
                    } else {
                        __lhs = c.V1;
                        c.V0 = c.V1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, __lhs);
                        p.WriteU32(c.S1 + 628, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 628, c.V0);
                    }
                }
                // Re-reads the counter, which may just have been stored, and compares it signed
                // with 321. A value of 321 or more, for example 320 raised to 321, is cleared to
                // 0, followed by a call to Cars_ResetCollidedCars with A0 = car, A1 = 1, A2 = 0.
                // Negative values stay below 321 and are kept.
                c.V0 = p.ReadU32(c.S1 + 628);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 628, c.V0);
                __lhs = c.V0;
                c.V0 = (uint)((int)c.V0 < 321 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)321, c.V0, __lhs);
                if (c.V0 != 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                } else {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // The counter is zeroed before the call, so the callee sees +628 already
                    // cleared.
                    p.WriteU32(c.S1 + 628, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 628, 0);
                    c.A1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    // RA receives a fixed constant before each call, the return address a jal
                    // would leave. Callees may read it, and the caller's own RA is reloaded from
                    // SP+112 at the end.
                    c.RA = 2148038148u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Cars_ResetCollidedCars__FP8Car_tObjii(c, m);
                }
                // counterRunning reflects the counter after stepping. A counter just cleared by
                // the reset above therefore lets the +632 block run in the same pass.
                c.V0 = p.ReadU32(c.S1 + 628);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 628, c.V0);
                counterRunning = c.V0 != 0;
            }
            // timerLoaded marks the one path that already holds +908 in V0, so the reload before
            // the countdown is skipped. Every other path has put something else in V0 and must
            // re-read +908.
            var timerLoaded = false;
            if (!counterRunning) {
                // The chain reaches the reset below only if all of these hold: +632 is zero, the
                // byte at +1097 is nonzero, +912 is zero, the global word read below is at least
                // 833, and +908 is zero. Failing any test drops straight to the +908 countdown.
                c.V0 = p.ReadU32(c.S1 + 632);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 632, c.V0);
                if (c.V0 == 0) {
                    // ReadU8 zero-extends the byte. For byte loads the tracker only invalidates V0
                    // instead of recording a value.
                    c.V0 = p.ReadU8(c.S1 + 1097);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0) {
                        c.V0 = p.ReadU32(c.S1 + 912);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 912, c.V0);
                        if (c.V0 != 0) {
                            // Both branches load the same upper half. Here it goes unused, since a
                            // nonzero +912 sends control straight to the +908 reload.
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        } else {
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // Reads a global word at a fixed offset below that upper half. A
                            // signed value under 833 ends the chain here.
                            c.V0 = p.ReadU32(c.V0 - 3224);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
                            __lhs = c.V0;
                            c.V0 = (uint)((int)c.V0 < 833 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)833, c.V0, __lhs);
                            if (c.V0 == 0) {
                                c.V0 = p.ReadU32(c.S1 + 908);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 908, c.V0);
                                // A nonzero +908 is already in V0, so timerLoaded skips its reload
                                // and the countdown below simply decrements it.
                                if (c.V0 != 0) {
                                    timerLoaded = true;
                                } else {
                                    // Builds the threshold 1769472 | 39320 = 1808792 and compares
                                    // it signed with +192. Only a +192 of at most 1808792 goes on
                                    // to the reset; a larger one does nothing here.
                                    c.V0 = 1769472u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V1 = p.ReadU32(c.S1 + 192);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 192, c.V1);
                                    __lhs = c.V0;
                                    c.V0 = c.V0 | 39320;
                                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)39320, c.V0, __lhs);
                                    __lhs = c.V0;
                                    __rhs = c.V1;
                                    c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                                    if (c.V0 != 0) {
                                        c.A0 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    } else {
                                        // With +192 at most the threshold, calls
                                        // Cars_ResetCollidedCars(car, 2, 0) and then sets +908 to
                                        // 160. The countdown in the same pass takes it to 159, and
                                        // this reset can only run again once +908 has fallen back
                                        // to 0.
                                        c.A0 = c.S1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                        c.A1 = 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                        c.A2 = 0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                        c.RA = 2148038284u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        Cars_ResetCollidedCars__FP8Car_tObjii(c, m);
                                        c.V0 = 160;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        // +908 is written after the call returns, so the callee
                                        // still sees the old value, which is zero on this path.
                                        p.WriteU32(c.S1 + 908, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 908, c.V0);
                                        // The car is compared with a pointer held in a global
                                        // word. XOR gives 0 only when they match, and sltiu
                                        // against 1 turns that into 1 for a match and 0 otherwise.
                                        c.V0 = 2148597760u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.A0 = 2148597760u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                        c.V0 = p.ReadU32(c.V0 + 3344);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 3344, c.V0);
                                        __lhs = c.A0;
                                        // A0 becomes the base of a global record array, at a fixed
                                        // offset from the same upper half used for the pointer
                                        // word.
                                        c.A0 = c.A0 + 1392;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1392, c.A0, __lhs);
                                        __lhs = c.S1;
                                        __rhs = c.V0;
                                        c.V0 = __lhs ^ __rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, __lhs, __rhs);
                                        __lhs = c.V0;
                                        c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, __lhs);
                                        // Scales the match flag first by 17 ((x << 4) + x) and
                                        // then by 16, so the offset is 0 or 272. A match selects
                                        // the record at base + 272; no match selects the record at
                                        // base.
                                        __lhs = c.V0;
                                        c.V1 = c.V0 << 4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, __lhs);
                                        __lhs = c.V1;
                                        __rhs = c.V0;
                                        c.V1 = __lhs + __rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs);
                                        __lhs = c.V1;
                                        c.V1 = c.V1 << 4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, __lhs);
                                        // Each of +264, +268 and +272 is negated and doubled,
                                        // wrapping in 32 bits, and stored at +20, +24 and +28 of
                                        // the chosen record. For example, +264 = 1000 stores
                                        // -2000.
                                        c.V0 = p.ReadU32(c.S1 + 264);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 264, c.V0);
                                        __lhs = c.V1;
                                        __rhs = c.A0;
                                        c.V1 = __lhs + __rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __lhs, __rhs);
                                        __rhs = c.V0;
                                        c.V0 = 0 - c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, __rhs);
                                        __lhs = c.V0;
                                        c.V0 = c.V0 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __lhs);
                                        p.WriteU32(c.V1 + 20, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 20, c.V0);
                                        c.V0 = p.ReadU32(c.S1 + 268);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 268, c.V0);
                                        __rhs = c.V0;
                                        c.V0 = 0 - c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, __rhs);
                                        __lhs = c.V0;
                                        c.V0 = c.V0 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __lhs);
                                        p.WriteU32(c.V1 + 24, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 24, c.V0);
                                        c.V0 = p.ReadU32(c.S1 + 272);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 272, c.V0);
                                        __rhs = c.V0;
                                        c.V0 = 0 - c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, __rhs);
                                        __lhs = c.V0;
                                        c.V0 = c.V0 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, __lhs);
                                        p.WriteU32(c.V1 + 28, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 28, c.V0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reloads +908 unless timerLoaded says V0 already holds it.
            if (!timerLoaded) {
                c.V0 = p.ReadU32(c.S1 + 908);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 908, c.V0);
            }
            // The +908 countdown falls by one per pass and is stored only while positive, so it
            // stops at 0. A zero or negative value is left as it is. Starting from 160, it reaches
            // 0 on the 160th decrement.
            if ((int)c.V0 <= 0) {
                __lhs = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, __lhs);
            } else {
                __lhs = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, __lhs);
                p.WriteU32(c.S1 + 908, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 908, c.V0);
            }
            // While +1932 is nonzero, each pass calls TrgSfx_CrashCar with car+160. +1932 is
            // cleared once the 16-bit value at +380 reads zero after that call. +1932 is set to 1
            // in the +400 block further down.
            c.V0 = p.ReadU32(c.S1 + 1932);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1932, c.V0);
            if (c.V0 != 0) {
                __lhs = c.S1;
                c.A0 = c.S1 + 160;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)160, c.A0, __lhs);
                c.RA = 2148038432u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                TrgSfx_CrashCar__FP8coorddef(c, m);
                // ReadU16 zero-extends, so the test covers all 16 bits. The read comes after the
                // call, so it sees any change the callee made.
                c.V0 = p.ReadU16(c.S1 + 380);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 380, c.V0);
                if (c.V0 == 0) {
                    p.WriteU32(c.S1 + 1932, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1932, 0);
                }
            }
            // The +1936 block does its work only while the byte at +144 is zero, and then clears
            // +1936 whether or not a sound was added. A nonzero byte at +144 leaves +1936 set for
            // a later pass.
            c.V0 = p.ReadU32(c.S1 + 1936);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1936, c.V0);
            if (c.V0 != 0) {
                c.V0 = p.ReadU8(c.S1 + 144);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0) {
                    c.V0 = p.ReadU32(c.S1 + 2132);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 2132, c.V0);
                    // S0 becomes 2 when +2132 is non-negative and 3 when it is negative. S0 also
                    // decides, by its low bit, whether the offsets are added or subtracted further
                    // on.
                    if ((int)c.V0 >= 0) {
                        c.S0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    } else {
                        c.S0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        c.S0 = 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    }
                    // Forms S0 * 48 as (S0 * 2 + S0) << 4 and reads the word at car + S0*48 + 696.
                    // That is car+792 for S0 = 2 and car+840 for S0 = 3.
                    __lhs = c.S0;
                    c.V0 = c.S0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, __lhs);
                    __lhs = c.V0;
                    __rhs = c.S0;
                    c.V0 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, __lhs, __rhs);
                    __lhs = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __lhs);
                    __lhs = c.S1;
                    __rhs = c.V0;
                    c.V0 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, __lhs, __rhs);
                    c.V1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = p.ReadU32(c.V0 + 696);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 696, c.V0);
                    __lhs = c.V1;
                    c.V1 = c.V1 + 2948;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2948, c.V1, __lhs);
                    // The low four bits of that word, times 4, index a 16-entry word table at a
                    // fixed global address. Only an entry equal to 1 leads on to random.
                    __lhs = c.V0;
                    c.V0 = c.V0 & 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, __lhs);
                    __lhs = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __lhs);
                    __lhs = c.V0;
                    __rhs = c.V1;
                    c.V0 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs);
                    c.V1 = p.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.RA = 2148038568u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // random is called with no arguments set here. Only the low two bits of
                        // its result are used, and the sound is added only when both are zero.
                        random(c, m);
                        __lhs = c.V0;
                        c.V0 = c.V0 & 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, __lhs);
                        if (c.V0 == 0) {
                            // Each of +240, +244 and +248 is scaled by +224 in the same way. +224
                            // is divided by 256 rounding toward zero (adding 255 first when
                            // negative, then an arithmetic shift by 8). The quotient is multiplied
                            // by the component, keeping only the low 32 bits in LO, and the
                            // product is divided by 256 the same way.
                            c.V0 = p.ReadU32(c.S1 + 224);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 224, c.V0);
                            if ((int)c.V0 < 0) {
                                __lhs = c.V0;
                                c.V0 = c.V0 + 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __lhs);
                            }
                            c.V1 = p.ReadU32(c.S1 + 240);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 240, c.V1);
                            __lhs = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __lhs);
                            __lhs = c.V0;
                            __rhs = c.V1;
                            // HI is filled but never read afterwards; a product that needs more
                            // than 32 bits wraps in LO.
                            __product = (long)(int)__lhs * (long)(int)__rhs;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __lhs, __rhs, true);
                            c.V0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                            // Worked case: +224 = 512 gives 2, and with +240 = -300 the product is
                            // -600. Then -600 + 255 = -345, and -345 >> 8 = -2, which equals -600
                            // / 256 truncated. Without the +255, the arithmetic shift would round
                            // down to -3.
                            if ((int)c.V0 >= 0) {
                                __lhs = c.V0;
                                c.T0 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 8, c.T0, __lhs);
                            } else {
                                __lhs = c.V0;
                                c.T0 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 8, c.T0, __lhs);
                                __lhs = c.V0;
                                c.V0 = c.V0 + 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __lhs);
                                __lhs = c.V0;
                                c.T0 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 2, 8, c.T0, __lhs);
                            }
                            // The three scaled offsets stay in T0, A3 and A2 and are also stored
                            // at SP+64..72. SP+80..88 are set to zero for the subtraction step
                            // further on.
                            p.WriteU32(c.SP + 64, c.T0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 64, c.T0);
                            c.V0 = p.ReadU32(c.S1 + 224);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 224, c.V0);
                            if ((int)c.V0 < 0) {
                                __lhs = c.V0;
                                c.V0 = c.V0 + 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __lhs);
                            }
                            c.V1 = p.ReadU32(c.S1 + 244);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 244, c.V1);
                            __lhs = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __lhs);
                            __lhs = c.V0;
                            __rhs = c.V1;
                            __product = (long)(int)__lhs * (long)(int)__rhs;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __lhs, __rhs, true);
                            c.V0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                            if ((int)c.V0 >= 0) {
                                __lhs = c.V0;
                                c.A3 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 8, c.A3, __lhs);
                            } else {
                                __lhs = c.V0;
                                c.A3 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 8, c.A3, __lhs);
                                __lhs = c.V0;
                                c.V0 = c.V0 + 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __lhs);
                                __lhs = c.V0;
                                c.A3 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 8, c.A3, __lhs);
                            }
                            p.WriteU32(c.SP + 68, c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 68, c.A3);
                            c.V0 = p.ReadU32(c.S1 + 224);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 224, c.V0);
                            if ((int)c.V0 < 0) {
                                __lhs = c.V0;
                                c.V0 = c.V0 + 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __lhs);
                            }
                            c.V1 = p.ReadU32(c.S1 + 248);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 248, c.V1);
                            __lhs = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __lhs);
                            __lhs = c.V0;
                            __rhs = c.V1;
                            __product = (long)(int)__lhs * (long)(int)__rhs;
                            c.LO = (uint)__product;
                            c.HI = (uint)(__product >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __lhs, __rhs, true);
                            c.V0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                            if ((int)c.V0 >= 0) {
                                __lhs = c.V0;
                                c.A2 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, __lhs);
                            } else {
                                __lhs = c.V0;
                                c.A2 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, __lhs);
                                __lhs = c.V0;
                                c.V0 = c.V0 + 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __lhs);
                                __lhs = c.V0;
                                c.A2 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 2, 8, c.A2, __lhs);
                            }
                            p.WriteU32(c.SP + 72, c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 72, c.A2);
                            p.WriteU32(c.SP + 80, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 80, 0);
                            p.WriteU32(c.SP + 84, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 84, 0);
                            p.WriteU32(c.SP + 88, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 88, 0);
                            // Fills SP+32..40 from +160, +164 and +168, then replaces the middle
                            // word with +384. The offset vector at SP+48..56 is built from these
                            // same values.
                            c.A0 = p.ReadU32(c.S1 + 160);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 160, c.A0);
                            p.WriteU32(c.SP + 32, c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 32, c.A0);
                            c.V0 = p.ReadU32(c.S1 + 164);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 164, c.V0);
                            p.WriteU32(c.SP + 36, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
                            c.A1 = p.ReadU32(c.S1 + 168);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 168, c.A1);
                            p.WriteU32(c.SP + 40, c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 40, c.A1);
                            c.V1 = p.ReadU32(c.S1 + 384);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 384, c.V1);
                            // Odd S0 (3, from a negative +2132) adds the offsets; even S0 (2)
                            // subtracts them. For example, +160 = 1000 and T0 = -2 give 998 for S0
                            // = 3 and 1002 for S0 = 2.
                            __lhs = c.S0;
                            c.V0 = c.S0 & 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)1, c.V0, __lhs);
                            if (c.V0 != 0) {
                                p.WriteU32(c.SP + 36, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 36, c.V1);
                                __lhs = c.A0;
                                __rhs = c.T0;
                                c.V0 = __lhs + __rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 8, c.V0, __lhs, __rhs);
                                p.WriteU32(c.SP + 48, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                                __lhs = c.V1;
                                __rhs = c.A3;
                                c.V0 = __lhs + __rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 7, c.V0, __lhs, __rhs);
                                p.WriteU32(c.SP + 52, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                                __lhs = c.A1;
                                __rhs = c.A2;
                                c.V0 = __lhs + __rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, __lhs, __rhs);
                            } else {
                                p.WriteU32(c.SP + 36, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 36, c.V1);
                                __lhs = c.A0;
                                __rhs = c.T0;
                                c.V0 = __lhs - __rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 8, c.V0, __lhs, __rhs);
                                p.WriteU32(c.SP + 48, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                                __lhs = c.V1;
                                __rhs = c.A3;
                                c.V0 = __lhs - __rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 7, c.V0, __lhs, __rhs);
                                p.WriteU32(c.SP + 52, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                                __lhs = c.A1;
                                __rhs = c.A2;
                                c.V0 = __lhs - __rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 6, c.V0, __lhs, __rhs);
                            }
                            p.WriteU32(c.SP + 56, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
                            // A1 points at the vector at SP+48 and A2 is 4. The three zero words
                            // at SP+80..88 are then subtracted from it in place, which leaves its
                            // values as computed above.
                            __lhs = c.SP;
                            c.A1 = c.SP + 48;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)48, c.A1, __lhs);
                            c.A2 = 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V0 = p.ReadU32(c.SP + 48);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
                            c.V1 = p.ReadU32(c.SP + 80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80, c.V1);
                            c.A0 = p.ReadU32(c.SP + 84);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 84, c.A0);
                            c.A3 = p.ReadU32(c.SP + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 88, c.A3);
                            __lhs = c.V0;
                            __rhs = c.V1;
                            c.V0 = __lhs - __rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __lhs, __rhs);
                            p.WriteU32(c.SP + 48, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                            c.V0 = p.ReadU32(c.SP + 52);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 52, c.V0);
                            c.V1 = p.ReadU32(c.SP + 56);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
                            __lhs = c.V0;
                            __rhs = c.A0;
                            c.V0 = __lhs - __rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, __lhs, __rhs);
                            __lhs = c.V1;
                            __rhs = c.A3;
                            c.V1 = __lhs - __rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, __lhs, __rhs);
                            p.WriteU32(c.SP + 52, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                            p.WriteU32(c.SP + 56, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 56, c.V1);
                            // TrgSfx_AddCarSfx receives A0 = the word at car+0, A1 = SP+48, A2 = 4
                            // and A3 = car+172.
                            c.A0 = p.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                            __lhs = c.S1;
                            c.A3 = c.S1 + 172;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)172, c.A3, __lhs);
                            c.RA = 2148038928u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            TrgSfx_AddCarSfx__FiP8coorddefiT1(c, m);
                        }
                    }
                    // Clearing +1936 here means one set request is handled once, on the first pass
                    // where the byte at +144 is zero.
                    p.WriteU32(c.S1 + 1936, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1936, 0);
                }
            }
            // A nonzero +400 starts the impact handling below, which ends by clearing +400, +404
            // and +408. S0 starts at 0 and becomes 1 whenever a bit of the +2174 flag set is newly
            // raised in this pass.
            c.V0 = p.ReadU32(c.S1 + 400);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 400, c.V0);
            if (c.V0 == 0) {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // S2 holds +408 masked by the constant loaded into A0. This masked value later
                // picks the sound case and, shifted right by 14, a table slot.
                c.A0 = 4026466304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = p.ReadU32(c.S1 + 648);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 648, c.V0);
                c.V1 = p.ReadU32(c.S1 + 408);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 408, c.V1);
                // +648 holds a pointer. The word it points to must be below 28 (signed) for the
                // +2174 flag checks to run at all; otherwise S0 stays 0.
                c.V0 = p.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                __lhs = c.V0;
                c.V0 = (uint)((int)c.V0 < 28 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)28, c.V0, __lhs);
                if (c.V0 == 0) {
                    __lhs = c.V1;
                    __rhs = c.A0;
                    c.S2 = __lhs & __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 3, 4, c.S2, __lhs, __rhs);
                } else {
                    __lhs = c.V1;
                    __rhs = c.A0;
                    c.S2 = __lhs & __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 3, 4, c.S2, __lhs, __rhs);
                    // Each flag check follows one pattern for bits 1, 2, 4, 8, 16, 32 and 64 of
                    // the halfword at +2174. A bit already set is skipped. Otherwise its word
                    // (+564, +548, +568, +536, +544, +560, +552) is compared signed with 1966080,
                    // or with 196608 for bit 4. Only a strictly greater value sets the bit, stores
                    // the halfword and sets S0 to 1.
                    c.A0 = p.ReadU16(c.S1 + 2174);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 2174, c.A0);
                    __lhs = c.A0;
                    c.V0 = c.A0 & 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)1, c.V0, __lhs);
                    if (c.V0 != 0) {
                        __lhs = c.A0;
                        c.V0 = c.A0 & 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)2, c.V0, __lhs);
                    } else {
                        __lhs = c.A0;
                        c.V0 = c.A0 & 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)2, c.V0, __lhs);
                        c.V1 = p.ReadU32(c.S1 + 564);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 564, c.V1);
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        __lhs = c.V0;
                        __rhs = c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                        if (c.V0 == 0) {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)1, c.V0, __lhs);
                        } else {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)1, c.V0, __lhs);
                            // After the store, the halfword is read back into A0, so the next OR
                            // starts from the updated flags and keeps the bit just set.
                            p.WriteU16(c.S1 + 2174, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2174, c.V0);
                            c.S0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            c.A0 = p.ReadU16(c.S1 + 2174);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 2174, c.A0);
                        }
                        __lhs = c.A0;
                        c.V0 = c.A0 & 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)2, c.V0, __lhs);
                    }
                    if (c.V0 != 0) {
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Bit 2 is decided by +548 against 1966080, starting from A0 as it stands
                        // after the bit 1 step.
                        c.V1 = p.ReadU32(c.S1 + 548);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 548, c.V1);
                        __lhs = c.V0;
                        __rhs = c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                        if (c.V0 == 0) {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)2, c.V0, __lhs);
                        } else {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)2, c.V0, __lhs);
                            p.WriteU16(c.S1 + 2174, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2174, c.V0);
                            c.S0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                    }
                    // Each group re-reads +2174 before testing, so it sees every bit stored by the
                    // groups before it.
                    c.A0 = p.ReadU16(c.S1 + 2174);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 2174, c.A0);
                    __lhs = c.A0;
                    c.V0 = c.A0 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)4, c.V0, __lhs);
                    if (c.V0 != 0) {
                        __lhs = c.A0;
                        c.V0 = c.A0 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)8, c.V0, __lhs);
                    } else {
                        __lhs = c.A0;
                        c.V0 = c.A0 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)8, c.V0, __lhs);
                        // Bit 4 is the one check with the lower threshold 196608: it is set when
                        // +568 exceeds 196608.
                        c.V1 = p.ReadU32(c.S1 + 568);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 568, c.V1);
                        c.V0 = 196608u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        __lhs = c.V0;
                        __rhs = c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                        if (c.V0 == 0) {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)4, c.V0, __lhs);
                        } else {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)4, c.V0, __lhs);
                            p.WriteU16(c.S1 + 2174, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2174, c.V0);
                            c.S0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            c.A0 = p.ReadU16(c.S1 + 2174);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 2174, c.A0);
                        }
                        __lhs = c.A0;
                        c.V0 = c.A0 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)8, c.V0, __lhs);
                    }
                    if (c.V0 != 0) {
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Bit 8 is decided by +536 against 1966080.
                        c.V1 = p.ReadU32(c.S1 + 536);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 536, c.V1);
                        __lhs = c.V0;
                        __rhs = c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                        if (c.V0 == 0) {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)8, c.V0, __lhs);
                        } else {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)8, c.V0, __lhs);
                            p.WriteU16(c.S1 + 2174, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2174, c.V0);
                            c.S0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                    }
                    c.A0 = p.ReadU16(c.S1 + 2174);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 2174, c.A0);
                    __lhs = c.A0;
                    c.V0 = c.A0 & 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)16, c.V0, __lhs);
                    if (c.V0 != 0) {
                        __lhs = c.A0;
                        c.V0 = c.A0 & 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)32, c.V0, __lhs);
                    } else {
                        __lhs = c.A0;
                        c.V0 = c.A0 & 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)32, c.V0, __lhs);
                        // Bits 16, 32 and 64 are decided in the same way by +544, +560 and +552
                        // against 1966080.
                        c.V1 = p.ReadU32(c.S1 + 544);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 544, c.V1);
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        __lhs = c.V0;
                        __rhs = c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                        if (c.V0 == 0) {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)16, c.V0, __lhs);
                        } else {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)16, c.V0, __lhs);
                            p.WriteU16(c.S1 + 2174, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2174, c.V0);
                            c.S0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            c.A0 = p.ReadU16(c.S1 + 2174);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 2174, c.A0);
                        }
                        __lhs = c.A0;
                        c.V0 = c.A0 & 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)32, c.V0, __lhs);
                    }
                    if (c.V0 != 0) {
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = p.ReadU32(c.S1 + 560);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 560, c.V1);
                        __lhs = c.V0;
                        __rhs = c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                        if (c.V0 == 0) {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)32, c.V0, __lhs);
                        } else {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)32, c.V0, __lhs);
                            p.WriteU16(c.S1 + 2174, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2174, c.V0);
                            c.S0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                    }
                    // The last group sets no further bits after it, so the reload for the bit 64
                    // store is not needed.
                    c.A0 = p.ReadU16(c.S1 + 2174);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 2174, c.A0);
                    __lhs = c.A0;
                    c.V0 = c.A0 & 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)64, c.V0, __lhs);
                    if (c.V0 != 0) {
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 1966080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = p.ReadU32(c.S1 + 552);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 552, c.V1);
                        __lhs = c.V0;
                        __rhs = c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                        if (c.V0 == 0) {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)64, c.V0, __lhs);
                        } else {
                            __lhs = c.A0;
                            c.V0 = c.A0 | 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)64, c.V0, __lhs);
                            p.WriteU16(c.S1 + 2174, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2174, c.V0);
                            c.S0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                    }
                }
                // A nonzero +404 skips the strong-impact step. Otherwise a +400 above 4915200
                // (signed) triggers it. V0 ends as 262144 on every path, ready for the comparison
                // with S2.
                c.V0 = p.ReadU32(c.S1 + 404);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 404, c.V0);
                if (c.V0 != 0) {
                    c.V0 = 262144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 262144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = p.ReadU32(c.S1 + 400);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 400, c.V1);
                    c.V0 = 4915200u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    __lhs = c.V0;
                    __rhs = c.V1;
                    c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                    if (c.V0 == 0) {
                        c.V0 = 262144u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 262144u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = p.ReadU32(c.S1 + 608);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 608, c.V0);
                        __lhs = c.V0;
                        c.V0 = c.V0 & 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, __lhs);
                        // Physics_FixEngineRpm is called with the car only when bit 4 of +608 is
                        // set.
                        if (c.V0 != 0) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.RA = 2148039380u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Physics_FixEngineRpm__FP8Car_tObj(c, m);
                        }
                        __lhs = c.S1;
                        c.A0 = c.S1 + 160;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)160, c.A0, __lhs);
                        c.RA = 2148039388u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // After the crash sound, +1932 is set to 1 so that the +1932 block keeps
                        // calling TrgSfx_CrashCar in later passes until the halfword at +380 is
                        // zero. +1156 and +1160 are cleared.
                        TrgSfx_CrashCar__FP8coorddef(c, m);
                        // +1928 is read before the stores, and only a value of zero or below is
                        // replaced with 320. A running +1928 countdown is therefore not restarted.
                        c.V1 = p.ReadU32(c.S1 + 1928);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1928, c.V1);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU32(c.S1 + 1932, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1932, c.V0);
                        p.WriteU32(c.S1 + 1156, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1156, 0);
                        if ((int)c.V1 > 0) {
                            p.WriteU32(c.S1 + 1160, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1160, 0);
                        } else {
                            p.WriteU32(c.S1 + 1160, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1160, 0);
                            c.V0 = 320u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            p.WriteU32(c.S1 + 1928, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1928, c.V0);
                        }
                        c.V0 = 262144u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
                // Only a masked +408 equal to 262144 builds a sound position. SP+32..40 is copied
                // from +416..+424 with 32768 added to the middle word.
                if (c.S2 != c.V0) {
                    c.V1 = 32768u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)32768, c.V1, 0);
                } else {
                    c.V1 = 32768u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)32768, c.V1, 0);
                    c.T1 = p.ReadU32(c.S1 + 416);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 416, c.T1);
                    c.T2 = p.ReadU32(c.S1 + 420);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S1 + 420, c.T2);
                    c.T3 = p.ReadU32(c.S1 + 424);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S1 + 424, c.T3);
                    p.WriteU32(c.SP + 32, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 32, c.T1);
                    p.WriteU32(c.SP + 36, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 36, c.T2);
                    p.WriteU32(c.SP + 40, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 40, c.T3);
                    c.V0 = p.ReadU32(c.SP + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36, c.V0);
                    __lhs = c.V0;
                    __rhs = c.V1;
                    c.V0 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs);
                    p.WriteU32(c.SP + 36, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
                    // +192 picks the sound. Above 1572864, the +392 test and the table below
                    // decide. Otherwise a sound with A2 = 1 is added if +192 or +400 exceeds
                    // 983040, or if any +2174 bit was raised in this pass (S0 = 1).
                    c.V1 = p.ReadU32(c.S1 + 192);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 192, c.V1);
                    c.V0 = 1572864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    __lhs = c.V0;
                    __rhs = c.V1;
                    c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                    var playSfx = false;
                    if (c.V0 == 0) {
                        __lhs = c.SP;
                        c.A1 = c.SP + 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __lhs);
                        c.A0 = 983040u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        __lhs = c.A0;
                        __rhs = c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, __lhs, __rhs);
                        playSfx = true;
                        if (c.V0 == 0) {
                            c.V0 = p.ReadU32(c.S1 + 400);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 400, c.V0);
                            __lhs = c.A0;
                            __rhs = c.V0;
                            c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, __lhs, __rhs);
                            // playSfx turns false only when +192 and +400 are both at most 983040
                            // and no flag was raised, so no sound is added on that path.
                            if (c.V0 == 0 && c.S0 == 0) playSfx = false;
                        }
                        if (playSfx) {
                            c.A0 = p.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                            __lhs = c.SP;
                            c.A1 = c.SP + 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __lhs);
                            c.A2 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        }
                    } else {
                        __lhs = c.SP;
                        c.A1 = c.SP + 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __lhs);
                        c.V1 = p.ReadU32(c.S1 + 392);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 392, c.V1);
                        c.V0 = 39320u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)39320, c.V0, 0);
                        __lhs = c.V0;
                        __rhs = c.V1;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                        // A +392 above 39320 adds the sound with A2 = 6. S0 is no longer needed as
                        // the flag and is overwritten with a global upper-half address.
                        if (c.V0 != 0) {
                            c.S0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            c.A0 = p.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                            c.A2 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            playSfx = true;
                        } else {
                            // Otherwise S0 is the base of a global word table, and the byte at
                            // +408 times 4 picks the entry passed as A2 to TrgSfx_AddCarSfx. S0
                            // holds the base because S registers survive the call.
                            c.S0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            __lhs = c.S0;
                            c.S0 = c.S0 + 3140;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)3140, c.S0, __lhs);
                            c.V0 = p.ReadU8(c.S1 + 408);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.A0 = p.ReadU32(c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                            __lhs = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __lhs);
                            __lhs = c.V0;
                            __rhs = c.S0;
                            c.V0 = __lhs + __rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, __lhs, __rhs);
                            c.A2 = p.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
                            __lhs = c.S1;
                            c.A3 = c.S1 + 172;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)172, c.A3, __lhs);
                            c.RA = 2148039544u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            TrgSfx_AddCarSfx__FiP8coorddefiT1(c, m);
                            // The byte and the entry are read again after the call, since V0 and
                            // V1 are not preserved across calls.
                            c.V0 = p.ReadU8(c.S1 + 408);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            __lhs = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __lhs);
                            __lhs = c.V0;
                            __rhs = c.S0;
                            c.V0 = __lhs + __rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, __lhs, __rhs);
                            c.V1 = p.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                            c.V0 = 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // An entry of 4 also calls Cars_SetAudioCalls(car, 1, -1, 1) with
                            // stack arguments 15, 0, 0. Any other entry makes no further call.
                            if (c.V1 != c.V0) {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            } else {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.A2 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.A3 = c.A1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                                c.V0 = 15;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Stack slots SP+16, SP+20 and SP+24 carry the fifth to seventh
                                // arguments of Cars_SetAudioCalls, after A0–A3.
                                p.WriteU32(c.SP + 16, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                p.WriteU32(c.SP + 20, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                                p.WriteU32(c.SP + 24, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
                                c.RA = 2148039608u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                Cars_SetAudioCalls__FP8Car_tObjiiiiii(c, m);
                            }
                        }
                    }
                    // This is the shared call site. A0, A1 and A2 were set by whichever branch
                    // enabled playSfx, and A3 is car+172.
                    if (playSfx) {
                        __lhs = c.S1;
                        c.A3 = c.S1 + 172;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)172, c.A3, __lhs);
                        c.RA = 2148039692u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        TrgSfx_AddCarSfx__FiP8coorddefiT1(c, m);
                    }
                }
                // A +400 above 655360 (signed) leads to Cars_SetAudioCalls. At or below that
                // value, only the clearing of +400..+408 follows.
                c.V1 = p.ReadU32(c.S1 + 400);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 400, c.V1);
                c.V0 = 655360u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                __lhs = c.V0;
                __rhs = c.V1;
                c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                if (c.V0 == 0) {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // S3 is read from a word table at a fixed global address, indexed by S2 >> 14
                    // used as a byte offset. S2 = 262144 gives offset 16, 196608 gives 12 and
                    // 327680 gives 20. S3 becomes the fourth argument.
                    __lhs = c.V0;
                    c.V0 = c.V0 + 3204;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3204, c.V0, __lhs);
                    __lhs = c.S2;
                    c.V1 = (uint)((int)c.S2 >> 14);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 18, 14, c.V1, __lhs);
                    __lhs = c.V1;
                    __rhs = c.V0;
                    c.V1 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs);
                    c.S3 = p.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1, c.S3);
                    c.V0 = 262144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // S0 becomes the stack argument at SP+16, chosen by S2. Above 196608 it is the
                    // byte at +408 itself. At most 196608 it comes from a table at base+3076. When
                    // S2 equals 262144 it comes from a table at base+3172. Both tables are indexed
                    // by that byte times 4.
                    if (c.S2 != c.V0) {
                        c.A0 = 196608u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        __lhs = c.A0;
                        __rhs = c.S2;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 18, c.V0, __lhs, __rhs);
                        if (c.V0 != 0) {
                            c.V0 = 327680u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.S0 = p.ReadU8(c.S1 + 408);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                            // S2 = 327680 also adds a sound with A2 = 4 at the position from
                            // +416..+424, with 32768 added to the middle word, the same layout as
                            // the S2 = 262144 case above.
                            if (c.S2 != c.V0) {
                                __lhs = c.SP;
                                c.A1 = c.SP + 32;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __lhs);
                            } else {
                                __lhs = c.SP;
                                c.A1 = c.SP + 32;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __lhs);
                                c.A2 = 4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.T1 = p.ReadU32(c.S1 + 416);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 416, c.T1);
                                c.T2 = p.ReadU32(c.S1 + 420);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S1 + 420, c.T2);
                                c.T3 = p.ReadU32(c.S1 + 424);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S1 + 424, c.T3);
                                p.WriteU32(c.SP + 32, c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 32, c.T1);
                                p.WriteU32(c.SP + 36, c.T2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 36, c.T2);
                                p.WriteU32(c.SP + 40, c.T3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 40, c.T3);
                                c.V0 = p.ReadU32(c.SP + 36);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36, c.V0);
                                c.V1 = 32768u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)32768, c.V1, 0);
                                __lhs = c.V0;
                                __rhs = c.V1;
                                c.V0 = __lhs + __rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs);
                                p.WriteU32(c.SP + 36, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
                                c.A0 = p.ReadU32(c.S1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                                __lhs = c.S1;
                                c.A3 = c.S1 + 172;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)172, c.A3, __lhs);
                                c.RA = 2148039924u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                TrgSfx_AddCarSfx__FiP8coorddefiT1(c, m);
                            }
                        } else {
                            c.V0 = 327680u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V0 = p.ReadU8(c.S1 + 408);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            __lhs = c.V1;
                            c.V1 = c.V1 + 3076;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3076, c.V1, __lhs);
                            __lhs = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __lhs);
                            __lhs = c.V0;
                            __rhs = c.V1;
                            c.V0 = __lhs + __rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs);
                            c.S0 = p.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
                            // Only S2 equal to 196608 goes on. A +300 of at most 58981 replaces S3
                            // with 1, and TrgSfx_CrashCar is then called with car+416.
                            if (c.S2 != c.A0) {
                                c.V0 = 58981u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)58981, c.V0, 0);
                            } else {
                                c.V0 = 58981u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)58981, c.V0, 0);
                                c.V1 = p.ReadU32(c.S1 + 300);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 300, c.V1);
                                __lhs = c.V0;
                                __rhs = c.V1;
                                c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                                if (c.V0 == 0) {
                                    c.S3 = 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                                }
                                __lhs = c.S1;
                                c.A0 = c.S1 + 416;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)416, c.A0, __lhs);
                                c.RA = 2148039848u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                TrgSfx_CrashCar__FP8coorddef(c, m);
                            }
                        }
                    } else {
                        c.A0 = 196608u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.V1 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = p.ReadU8(c.S1 + 408);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        __lhs = c.V1;
                        c.V1 = c.V1 + 3172;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3172, c.V1, __lhs);
                        __lhs = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __lhs);
                        __lhs = c.V0;
                        __rhs = c.V1;
                        c.V0 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs);
                        c.S0 = p.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
                    }
                    p.WriteU32(c.SP + 16, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                    // +400 is divided by 8 rounding toward zero (adding 7 when negative, then >>
                    // 3) for the stack slot SP+20. For example, 800000 gives 100000 and -15 would
                    // give -1.
                    c.V0 = p.ReadU32(c.S1 + 400);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 400, c.V0);
                    if ((int)c.V0 >= 0) {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    } else {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        __lhs = c.V0;
                        c.V0 = c.V0 + 7;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)7, c.V0, __lhs);
                    }
                    // The call is Cars_SetAudioCalls(car, 1, -1, S3), with SP+16 = S0, SP+20 =
                    // that quotient and SP+24 = 0.
                    c.A1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
                    __lhs = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, __lhs);
                    p.WriteU32(c.SP + 20, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                    p.WriteU32(c.SP + 24, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
                    c.RA = 2148039976u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Cars_SetAudioCalls__FP8Car_tObjiiiiii(c, m);
                }
                // Clearing +400, +404 and +408 means each impact value is handled in a single
                // pass.
                p.WriteU32(c.S1 + 400, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 400, 0);
                p.WriteU32(c.S1 + 404, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 404, 0);
                p.WriteU32(c.S1 + 408, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 408, 0);
            }
            // While +1928 is positive and +632 is zero, it counts down. It drops 1 per pass, plus
            // 8 more unless |+176| + +192 exceeds 65535 and +448 is neither 0 nor 14. Example: 5
            // becomes 4 and then -4 in one pass, which triggers the reset below.
            c.V1 = p.ReadU32(c.S1 + 1928);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1928, c.V1);
            if ((int)c.V1 > 0) {
                c.V0 = p.ReadU32(c.S1 + 632);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 632, c.V0);
                // With +632 nonzero, the decremented value is formed but not stored, so the
                // countdown pauses.
                if (c.V0 != 0) {
                    __lhs = c.V1;
                    c.V0 = c.V1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __lhs);
                } else {
                    __lhs = c.V1;
                    c.V0 = c.V1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, __lhs);
                    p.WriteU32(c.S1 + 1928, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1928, c.V0);
                    // The absolute value of +176 is added to +192 and the sum is compared signed
                    // with 65535. int.MinValue stays negative after the negation.
                    c.V0 = p.ReadU32(c.S1 + 176);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
                    c.V1 = p.ReadU32(c.S1 + 192);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 192, c.V1);
                    if ((int)c.V0 < 0) {
                        __rhs = c.V0;
                        c.V0 = 0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, __rhs);
                    }
                    __lhs = c.V1;
                    __rhs = c.V0;
                    c.V1 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs);
                    c.V0 = 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, 0);
                    __lhs = c.V0;
                    __rhs = c.V1;
                    c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __lhs, __rhs);
                    var decayTimer = true;
                    if (c.V0 != 0) {
                        c.V1 = p.ReadU32(c.S1 + 448);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 448, c.V1);
                        if (c.V1 == 0) {
                            c.V0 = 14u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 14u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // When the sum is large, any +448 other than 0 or 14 keeps only the
                            // single-step decrement for this pass.
                            if (c.V1 != c.V0) decayTimer = false;
                        }
                    }
                    if (decayTimer) {
                        c.V0 = p.ReadU32(c.S1 + 1928);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1928, c.V0);
                        __lhs = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, __lhs);
                        p.WriteU32(c.S1 + 1928, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1928, c.V0);
                    }
                    c.V0 = p.ReadU32(c.S1 + 1928);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1928, c.V0);
                    // A countdown at 0 or below triggers Cars_ResetCollidedCars(car, 0, 0) and is
                    // then stored as 0, so a negative value left by the -8 step does not persist.
                    if ((int)c.V0 > 0) {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    } else {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A2 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                        c.RA = 2148040132u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Cars_ResetCollidedCars__FP8Car_tObjii(c, m);
                        p.WriteU32(c.S1 + 1928, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 1928, 0);
                    }
                }
            }
            // Forms (+336/256)*(+252/256) + (+340/256)*(+256/256) + (+344/256)*(+260/256). Each
            // quotient is rounded toward zero by the +255 bias, and each product keeps only its
            // low 32 bits. Example: +336 = 512 and +252 = 1024 give 2 * 4 = 8.
            c.V1 = p.ReadU32(c.S1 + 336);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 336, c.V1);
            if ((int)c.V1 < 0) {
                __lhs = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, __lhs);
            }
            c.V0 = p.ReadU32(c.S1 + 252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 252, c.V0);
            // The quotient of +336 is taken in both branches. The branches differ only in whether
            // +252 gets its +255 bias before its own shift.
            if ((int)c.V0 >= 0) {
                __lhs = c.V1;
                c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, __lhs);
            } else {
                __lhs = c.V1;
                c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, __lhs);
                __lhs = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __lhs);
            }
            __lhs = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __lhs);
            __lhs = c.A0;
            __rhs = c.V0;
            __product = (long)(int)__lhs * (long)(int)__rhs;
            c.LO = (uint)__product;
            c.HI = (uint)(__product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, __lhs, __rhs, true);
            // +340 is loaded while the first product is still in LO, and the product is then moved
            // to A0 as the running sum.
            c.V1 = p.ReadU32(c.S1 + 340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 340, c.V1);
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            if ((int)c.V1 < 0) {
                __lhs = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, __lhs);
            }
            c.V0 = p.ReadU32(c.S1 + 256);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 256, c.V0);
            if ((int)c.V0 >= 0) {
                __lhs = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __lhs);
            } else {
                __lhs = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __lhs);
                __lhs = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __lhs);
            }
            __lhs = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __lhs);
            __lhs = c.V1;
            __rhs = c.V0;
            __product = (long)(int)__lhs * (long)(int)__rhs;
            c.LO = (uint)__product;
            c.HI = (uint)(__product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __lhs, __rhs, true);
            c.V1 = p.ReadU32(c.S1 + 344);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 344, c.V1);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            // The second product is added to the sum, while +344 is biased for the third term in
            // the same branch.
            if ((int)c.V1 >= 0) {
                __lhs = c.A0;
                __rhs = c.T1;
                c.A0 = __lhs + __rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 9, c.A0, __lhs, __rhs);
            } else {
                __lhs = c.A0;
                __rhs = c.T1;
                c.A0 = __lhs + __rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 9, c.A0, __lhs, __rhs);
                __lhs = c.V1;
                c.V1 = c.V1 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, __lhs);
            }
            c.V0 = p.ReadU32(c.S1 + 260);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 260, c.V0);
            if ((int)c.V0 >= 0) {
                __lhs = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __lhs);
            } else {
                __lhs = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, __lhs);
                __lhs = c.V0;
                c.V0 = c.V0 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __lhs);
            }
            __lhs = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __lhs);
            __lhs = c.V1;
            __rhs = c.V0;
            __product = (long)(int)__lhs * (long)(int)__rhs;
            c.LO = (uint)__product;
            c.HI = (uint)(__product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __lhs, __rhs, true);
            // +1928 is read after the countdown above, so a countdown that just reached 0 can be
            // re-armed in the same pass.
            c.V0 = p.ReadU32(c.S1 + 1928);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1928, c.V0);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            // A positive +1928 is left alone. Otherwise it is set to 320 when the sum is under
            // 6553, or when +448 is 0 or 14. A sum of 6553 or more with any other +448 leaves
            // +1928 as it is.
            if ((int)c.V0 > 0) {
                __lhs = c.A0;
                __rhs = c.T1;
                c.V1 = __lhs + __rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 9, c.V1, __lhs, __rhs);
            } else {
                __lhs = c.A0;
                __rhs = c.T1;
                c.V1 = __lhs + __rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 9, c.V1, __lhs, __rhs);
                __lhs = c.V1;
                c.V0 = (uint)((int)c.V1 < 6553 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)6553, c.V0, __lhs);
                var armTimer = true;
                if (c.V0 != 0) {
                    c.V0 = 320u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 320u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = p.ReadU32(c.S1 + 448);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 448, c.V1);
                    if (c.V1 == 0) {
                        c.V0 = 14u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 14u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) armTimer = false;
                    }
                    if (armTimer) {
                        c.V0 = 320u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
                if (armTimer) {
                    p.WriteU32(c.S1 + 1928, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 1928, c.V0);
                }
            }
        }
        // Restores RA and S3..S0 from the slots written at entry, then releases the 120-byte
        // frame. Every path through the body ends here.
        c.RA = p.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 112, c.RA);
        c.S3 = p.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108, c.S3);
        c.S2 = p.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104, c.S2);
        c.S1 = p.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100, c.S1);
        c.S0 = p.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, c.S0);
        // The pre-release SP is kept only for the PgxpCpu record of the frame release.
        var __pgxp_store_rs = c.SP;
        c.SP = c.SP + 120;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)120, c.SP, __pgxp_store_rs);
    }
}
