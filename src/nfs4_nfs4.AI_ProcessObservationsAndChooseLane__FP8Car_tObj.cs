/*
 * Recompiled per-car AI routines that run on an emulated CPU context and memory bus. Two hook
 * entry points forward to a registered replacement or else to the translated body.
 * AI_CheckForCarsOnSide_Orig takes a car pointer in A0 and walks a global list of car pointers.
 * For each other car that is close enough along the spline and whose word at offset 1732 is one
 * below or one above this car's, it subtracts 0x60000 from the first or third word of a three-word
 * table at 0x8010D940. AI_ProcessObservationsAndChooseLane_Orig copies that same table to
 * 0x8010D97C, then calls AI_ChooseBestLane with A0 unchanged. Each register operation is followed
 * by a call that mirrors it into the Pgxp tracker when CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(63)]
        public static void AI_ProcessObservationsAndChooseLane__FP8Car_tObj(CpuContext c, IMemory m) {
            // A non-null entry in slot 63 replaces the translated body entirely, so the body does
            // not run after the hook returns.
            var __hook = __HookSlots[63];
            if (__hook != null) { __hook(c, m); return; }
            AI_ProcessObservationsAndChooseLane__FP8Car_tObj_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(64)]
        public static void AI_ChooseBestLane__FP8Car_tObj(CpuContext c, IMemory m) {
            // Slot 64 works the same way, and AI_ProcessObservationsAndChooseLane_Orig calls
            // through here, so a hook in slot 64 also changes that path.
            var __hook = __HookSlots[64];
            if (__hook != null) { __hook(c, m); return; }
            AI_ChooseBestLane__FP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// Takes the car pointer in A0, returns nothing useful in V0, and works only through the
        /// shared table at 0x8010D940.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_CheckForCarsOnSide__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            {
        var bus = (PSMemory)m;
        uint sp = c.SP;
        // The 56-byte frame saves S0–S7 and RA because the loop keeps its state in saved registers
        // across the call to AIWorld_SplineDistance.
        c.SP = c.SP - 56u;
        if (CpuTracking) Addi(29, 29, -56, c.SP, sp);
        bus.WriteU32(c.SP + 28u, c.S3);
        if (CpuTracking) Sw(19, c.SP + 28u, c.S3);
        // S3 keeps this car's pointer for the whole routine, since A0 is reused as a call
        // argument.
        c.S3 = c.A0;
        if (CpuTracking) Move(19, 4, c.S3);
        bus.WriteU32(c.SP + 48u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 48u, c.RA);
        bus.WriteU32(c.SP + 44u, c.S7);
        if (CpuTracking) Sw(23, c.SP + 44u, c.S7);
        bus.WriteU32(c.SP + 40u, c.S6);
        if (CpuTracking) Sw(22, c.SP + 40u, c.S6);
        bus.WriteU32(c.SP + 36u, c.S5);
        if (CpuTracking) Sw(21, c.SP + 36u, c.S5);
        bus.WriteU32(c.SP + 32u, c.S4);
        if (CpuTracking) Sw(20, c.SP + 32u, c.S4);
        bus.WriteU32(c.SP + 24u, c.S2);
        if (CpuTracking) Sw(18, c.SP + 24u, c.S2);
        bus.WriteU32(c.SP + 20u, c.S1);
        if (CpuTracking) Sw(17, c.SP + 20u, c.S1);
        bus.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16u, c.S0);
        // If bit 0x10 of the word at offset 608 is set, the scan is skipped; S1 is cleared on both
        // paths and the epilogue runs with no table change.
        c.V0 = bus.ReadU32(c.S3 + 608u);
        if (CpuTracking) Lw(2, c.S3 + 608u, c.V0);
        uint _ = c.V0;
        c.V0 = c.V0 & 0x10u;
        if (CpuTracking) Andi(2, 2, 16, c.V0, _);
        if (c.V0 != 0u) {
            c.S1 = 0u;
            if (CpuTracking) Move(17, 0, c.S1);
        } else {
            c.S1 = 0u;
            if (CpuTracking) Move(17, 0, c.S1);
            c.V0 = bus.ReadU32(c.S3 + 316u);
            if (CpuTracking) Lw(2, c.S3 + 316u, c.V0);
            uint _1 = c.V0;
            // S7 becomes the word at offset 316 times two plus half of it, rounding the half
            // toward zero by adding the sign bit before the arithmetic shift: 10 gives 20 + 5 =
            // 25, and -3 gives -6 + (-2 >> 1) = -7.
            c.A0 = c.V0 << 1;
            if (CpuTracking) Sll(4, 2, 1, c.A0, _1);
            uint _2 = c.V0;
            c.V1 = c.V0 >> 31;
            if (CpuTracking) Srl(3, 2, 31, c.V1, _2);
            uint _3 = c.V0;
            uint _4 = c.V1;
            c.V0 = _3 + _4;
            if (CpuTracking) Add(2, 2, 3, c.V0, _3, _4);
            uint _5 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (CpuTracking) Sra(2, 2, 1, c.V0, _5);
            c.V1 = 0x80140000u;
            if (CpuTracking) Lui(3, c.V1);
            // The word at 0x8013DAE8 is the number of list entries to visit; zero or a negative
            // count leaves the table untouched.
            c.V1 = bus.ReadU32(c.V1 - 0x2518u);
            if (CpuTracking) Lw(3, c.V1 - 0x2518u, c.V1);
            if ((int)c.V1 <= 0) {
                uint _6 = c.A0;
                uint _7 = c.V0;
                c.S7 = _6 + _7;
                if (CpuTracking) Add(23, 4, 2, c.S7, _6, _7);
            } else {
                uint _8 = c.A0;
                uint _9 = c.V0;
                c.S7 = _8 + _9;
                if (CpuTracking) Add(23, 4, 2, c.S7, _8, _9);
                // S6 is the signed amount -0x60000 added per qualifying car; S5 and S4 - 0x26C0
                // both address the table at 0x8010D940, and S2 walks the pointer list from
                // 0x80110CA0 in 4-byte steps.
                c.S6 = 0xFFFA0000u;
                if (CpuTracking) Lui(22, c.S6);
                c.S4 = 0x80110000u;
                if (CpuTracking) Lui(20, c.S4);
                uint _10 = c.S4;
                c.S5 = c.S4 - 0x26C0u;
                if (CpuTracking) Addi(21, 20, -9920, c.S5, _10);
                c.V0 = 0x80110000u;
                if (CpuTracking) Lui(2, c.V0);
                uint _11 = c.V0;
                c.S2 = c.V0 + 0x0CA0u;
                if (CpuTracking) Addi(18, 2, 3232, c.S2, _11);
                while (true) {
                    // Interrupts are polled once per iteration so they are serviced during the
                    // scan.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.S0 = bus.ReadU32(c.S2);
                    if (CpuTracking) Lw(16, c.S2, c.S0);
                    // The car itself is skipped, and so is any car whose byte at offset 145 is
                    // zero.
                    if (c.S3 != c.S0) {
                        c.V0 = bus.ReadU8(c.S0 + 145u);
                        if (CpuTracking) Invalidate(2);
                        if (c.V0 == 0u) {
                            c.A0 = c.S0;
                            if (CpuTracking) Move(4, 16, c.A0);
                        } else {
                            c.A0 = c.S0;
                            if (CpuTracking) Move(4, 16, c.A0);
                            c.A1 = c.S3;
                            if (CpuTracking) Move(5, 19, c.A1);
                            // RA is set to the address after the call, as a jal would leave it,
                            // before the callee runs.
                            c.RA = 0x8005A524u;
                            if (CpuTracking) Const(31, c.RA);
                            // Called with A0 = other car and A1 = this car; the signed result is
                            // made absolute in V1 below.
                            AIWorld_SplineDistance__FP8Car_tObjT0(c, m);
                            if ((int)c.V0 >= 0) {
                                c.V1 = c.V0;
                                if (CpuTracking) Move(3, 2, c.V1);
                            } else {
                                c.V1 = c.V0;
                                if (CpuTracking) Move(3, 2, c.V1);
                                uint _12 = 0u;
                                uint _13 = c.V1;
                                c.V1 = _12 - _13;
                                if (CpuTracking) Sub(3, 0, 3, c.V1, _12, _13);
                            }
                            // A car counts only if its absolute distance is at most 0xA0000 and
                            // also below S7; a larger distance leaves the table unchanged.
                            c.V0 = 0x000A0000u;
                            if (CpuTracking) Lui(2, c.V0);
                            uint _14 = c.V0;
                            uint _15 = c.V1;
                            c.V0 = (int)_14 < (int)_15 ? 1u : 0u;
                            if (CpuTracking) Slt(2, 2, 3, c.V0, _14, _15);
                            if (c.V0 != 0u) {
                                uint _16 = c.V1;
                                uint _17 = c.S7;
                                c.V0 = (int)_16 < (int)_17 ? 1u : 0u;
                                if (CpuTracking) Slt(2, 3, 23, c.V0, _16, _17);
                            } else {
                                uint _18 = c.V1;
                                uint _19 = c.S7;
                                c.V0 = (int)_18 < (int)_19 ? 1u : 0u;
                                if (CpuTracking) Slt(2, 3, 23, c.V0, _18, _19);
                                if (c.V0 != 0u) {
                                    // The words at offset 1732 are compared: one less than this
                                    // car's lowers entry 0, one more lowers entry 2, and anything
                                    // else, equal included, changes nothing. Example: this car 2,
                                    // other 1 → entry 0; other 3 → entry 2.
                                    c.V1 = bus.ReadU32(c.S3 + 1732u);
                                    if (CpuTracking) Lw(3, c.S3 + 1732u, c.V1);
                                    c.A0 = bus.ReadU32(c.S0 + 1732u);
                                    if (CpuTracking) Lw(4, c.S0 + 1732u, c.A0);
                                    uint _20 = c.V1;
                                    c.V0 = c.V1 - 1u;
                                    if (CpuTracking) Addi(2, 3, -1, c.V0, _20);
                                    if (c.A0 != c.V0) {
                                        uint _21 = c.V1;
                                        c.V0 = c.V1 + 1u;
                                        if (CpuTracking) Addi(2, 3, 1, c.V0, _21);
                                        if (c.A0 == c.V0) {
                                            // S5 + 8 is entry 2; each qualifying car subtracts
                                            // another 0x60000, so two such cars lower it by
                                            // 0xC0000.
                                            c.V0 = bus.ReadU32(c.S5 + 8u);
                                            if (CpuTracking) Lw(2, c.S5 + 8u, c.V0);
                                            uint _22 = c.V0;
                                            uint _23 = c.S6;
                                            c.V0 = _22 + _23;
                                            if (CpuTracking) Add(2, 2, 22, c.V0, _22, _23);
                                            bus.WriteU32(c.S5 + 8u, c.V0);
                                            if (CpuTracking) Sw(2, c.S5 + 8u, c.V0);
                                        }
                                    } else {
                                        uint _24 = c.V1;
                                        c.V0 = c.V1 + 1u;
                                        if (CpuTracking) Addi(2, 3, 1, c.V0, _24);
                                        // S4 - 0x26C0 is the same address as S5, entry 0 of the
                                        // table.
                                        c.V0 = bus.ReadU32(c.S4 - 0x26C0u);
                                        if (CpuTracking) Lw(2, c.S4 - 0x26C0u, c.V0);
                                        uint _25 = c.V0;
                                        uint _26 = c.S6;
                                        c.V0 = _25 + _26;
                                        if (CpuTracking) Add(2, 2, 22, c.V0, _25, _26);
                                        bus.WriteU32(c.S4 - 0x26C0u, c.V0);
                                        if (CpuTracking) Sw(2, c.S4 - 0x26C0u, c.V0);
                                    }
                                }
                            }
                        }
                    }
                    // The count is reread every iteration and the loop stops once S1 reaches it;
                    // with a count of 3 the slots at 0x80110CA0, +4 and +8 are visited.
                    c.V0 = 0x80140000u;
                    if (CpuTracking) Lui(2, c.V0);
                    c.V0 = bus.ReadU32(c.V0 - 0x2518u);
                    if (CpuTracking) Lw(2, c.V0 - 0x2518u, c.V0);
                    uint _27 = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (CpuTracking) Addi(17, 17, 1, c.S1, _27);
                    uint _28 = c.S1;
                    uint _29 = c.V0;
                    c.V0 = (int)_28 < (int)_29 ? 1u : 0u;
                    if (CpuTracking) Slt(2, 17, 2, c.V0, _28, _29);
                    if (c.V0 == 0u) break;
                    uint _30 = c.S2;
                    c.S2 = c.S2 + 4u;
                    if (CpuTracking) Addi(18, 18, 4, c.S2, _30);
                }
                uint _31 = c.S2;
                c.S2 = c.S2 + 4u;
                if (CpuTracking) Addi(18, 18, 4, c.S2, _31);
            }
        }
        // Restores every saved register and releases the 56-byte frame, so the caller's S
        // registers come back unchanged.
        c.RA = bus.ReadU32(c.SP + 48u);
        if (CpuTracking) Lw(31, c.SP + 48u, c.RA);
        c.S7 = bus.ReadU32(c.SP + 44u);
        if (CpuTracking) Lw(23, c.SP + 44u, c.S7);
        c.S6 = bus.ReadU32(c.SP + 40u);
        if (CpuTracking) Lw(22, c.SP + 40u, c.S6);
        c.S5 = bus.ReadU32(c.SP + 36u);
        if (CpuTracking) Lw(21, c.SP + 36u, c.S5);
        c.S4 = bus.ReadU32(c.SP + 32u);
        if (CpuTracking) Lw(20, c.SP + 32u, c.S4);
        c.S3 = bus.ReadU32(c.SP + 28u);
        if (CpuTracking) Lw(19, c.SP + 28u, c.S3);
        c.S2 = bus.ReadU32(c.SP + 24u);
        if (CpuTracking) Lw(18, c.SP + 24u, c.S2);
        c.S1 = bus.ReadU32(c.SP + 20u);
        if (CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = bus.ReadU32(c.SP + 16u);
        if (CpuTracking) Lw(16, c.SP + 16u, c.S0);
        uint _32 = c.SP;
        c.SP = c.SP + 56u;
        if (CpuTracking) Addi(29, 29, 56, c.SP, _32);

            }
        }

        /// <summary>
        /// Snapshots the three words at 0x8010D940 into 0x8010D97C, 0x8010D980 and 0x8010D984, then
        /// runs lane choice for the car in A0, which passes through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_ProcessObservationsAndChooseLane__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            {
        var bus = (PSMemory)m;
        uint sp = c.SP;
        // The 24-byte frame only needs to hold RA at SP+16, because the nested call overwrites RA.
        c.SP = c.SP - 24u;
        if (CpuTracking) Addi(29, 29, -24, c.SP, sp);
        c.V0 = 0x80110000u;
        if (CpuTracking) Lui(2, c.V0);
        uint _ = c.V0;
        c.A1 = c.V0 - 0x26C0u;
        if (CpuTracking) Addi(5, 2, -9920, c.A1, _);
        // All three entries are read before any store; A1 first serves as the table base and is
        // then overwritten with entry 2.
        c.V0 = bus.ReadU32(c.V0 - 0x26C0u);
        if (CpuTracking) Lw(2, c.V0 - 0x26C0u, c.V0);
        c.V1 = 0x80110000u;
        if (CpuTracking) Lui(3, c.V1);
        bus.WriteU32(c.SP + 16u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 16u, c.RA);
        c.A2 = bus.ReadU32(c.A1 + 4u);
        if (CpuTracking) Lw(6, c.A1 + 4u, c.A2);
        c.A1 = bus.ReadU32(c.A1 + 8u);
        if (CpuTracking) Lw(5, c.A1 + 8u, c.A1);
        uint _1 = c.V1;
        c.V1 = c.V1 - 0x26B4u;
        if (CpuTracking) Addi(3, 3, -9908, c.V1, _1);
        // The source table is not modified, so the copy holds its values as they stood at this
        // point.
        bus.WriteU32(c.V1 + 48u, c.V0);
        if (CpuTracking) Sw(2, c.V1 + 48u, c.V0);
        bus.WriteU32(c.V1 + 52u, c.A2);
        if (CpuTracking) Sw(6, c.V1 + 52u, c.A2);
        bus.WriteU32(c.V1 + 56u, c.A1);
        if (CpuTracking) Sw(5, c.V1 + 56u, c.A1);
        c.RA = 0x8005A600u;
        if (CpuTracking) Const(31, c.RA);
        // The call goes through slot 64, so a registered hook runs instead of the translated lane
        // choice; A0 still holds the caller's car pointer.
        AI_ChooseBestLane__FP8Car_tObj(c, m);
        // RA is restored and the frame popped; V0 keeps whatever the callee left in it.
        c.RA = bus.ReadU32(c.SP + 16u);
        if (CpuTracking) Lw(31, c.SP + 16u, c.RA);
        uint _2 = c.SP;
        c.SP = c.SP + 24u;
        if (CpuTracking) Addi(29, 29, 24, c.SP, _2);

            }
        }

    }
}
