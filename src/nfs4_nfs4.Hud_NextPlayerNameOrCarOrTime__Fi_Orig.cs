/*
 * Finds, for the player slot index passed in A0, the address of a field inside a ring entry and
 * returns it in V0. It does this by reading per-slot words and a car pointer, choosing a step
 * direction, and walking a table of entry pointers from the car's stored position until an entry's
 * flags at +608 have bit 2 or 3 set. When no entry qualifies, it returns a fixed address instead.
 * MIPS registers live on CpuContext, and each operation is mirrored to PgxpCpu when tracking is
 * on. Hud_RenderMapView__Fv sends its call either to an installed hook or to its original body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_NextPlayerNameOrCarOrTime__Fi_Orig(CpuContext c, IMemory m) {
            // The cast assumes the IMemory passed in is a PSMemory; any other implementation makes
            // it throw.
            var _m=(PSMemory)m;
            // Set once the loop has already put the result in V0, so that the shared fallback step
            // at the end does not overwrite it.
            bool finished = false;

            var oldSp = c.SP;
            // This is a 32-byte frame holding S0 at +16, S1 at +20, S2 at +24 and RA at +28, all
            // reloaded before returning. The numbers passed to PgxpCpu are MIPS register numbers
            // (29 is SP).
            c.SP -= 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
            _m.WriteU32(c.SP+24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP+24u, c.S2);
            // S2 keeps the slot index for the whole call because A0 is reused for addresses and
            // for the ring position.
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            var __tmp = c.S2;
            // A0 becomes index*4, the byte offset into word tables indexed by slot; for example,
            // slot 2 gives offset 8.
            c.A0 = c.S2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 18, 2, c.A0, __tmp);
            c.V1 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var prevV1a = c.V1;
            c.V1 = c.V1 - 6904u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -6904, c.V1, prevV1a);
            var lhs1 = c.A0;
            var rhs1 = c.V1;
            c.V1 = lhs1 + rhs1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, lhs1, rhs1);
            c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var prevV0a = c.V0;
            c.V0 = c.V0 + 14824u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14824, c.V0, prevV0a);
            var lhs2 = c.A0;
            var rhs2 = c.V0;
            c.V0 = lhs2 + rhs2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs2, rhs2);
            _m.WriteU32(c.SP+28u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+28u, c.RA);
            _m.WriteU32(c.SP+20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+20u, c.S1);
            _m.WriteU32(c.SP+16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+16u, c.S0);
            c.V1 = _m.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
            c.V0 = _m.ReadU32(c.V0+44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0+44u, c.V0);
            uint lhs3 = 0u;
            uint rhs3 = c.V1;
            // S1 ends up 1 when exactly one of the two signed words is positive. For example, 5
            // and 0 give 1, while 3 and 7 give 0. Later a nonzero S1 means stepping backward
            // through the ring.
            c.V1 = (int)lhs3 < (int)rhs3 ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 0, 3, c.V1, lhs3, rhs3);
            uint lhs4 = 0u;
            uint rhs4 = c.V0;
            c.V0 = (int)lhs4 < (int)rhs4 ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 0, 2, c.V0, lhs4, rhs4);
            var lhs5 = c.V1;
            var rhs5 = c.V0;
            c.S1 = lhs5 ^ rhs5; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 3, 2, c.S1, lhs5, rhs5);
            c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var prevV0b = c.V0;
            c.V0 = c.V0 + 3340u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, prevV0b);
            var lhs6 = c.A0;
            var rhs6 = c.V0;
            c.A0 = lhs6 + rhs6; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs6, rhs6);
            c.V1 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = _m.ReadU32(c.V1 - 9492u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9492u, c.V1);
            // S0 is the slot's pointer from the word table at 0x80110000+3340. It is passed to
            // Stats_GetPosition__FP8Car_tObj and read at +604 for the starting position.
            c.S0 = _m.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A0, c.S0);
            var prevV1b = c.V1;
            // When the signed word at 0x80140000-9492 is below 2, negatives included, nothing is
            // searched. The upper half loaded here plus the -5124 at the end produces the fallback
            // address.
            c.V1 = (int)c.V1 < 2 ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, 2, c.V1, prevV1b);
            if (c.V1 != 0u) {
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // RA is set to the address a real jump-and-link would return to, although the call
                // below is a direct C# invocation.
                c.RA = 0x800D82F8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Stats_GetPosition__FP8Car_tObj(c, m);
                c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                bool searchNext = true;
                // A search runs when the position result is not 1, or when it is 1 and S1 is set.
                // Only position 1 with S1 == 0 goes straight to the fallback. A2, the loop
                // counter, is zeroed on both paths.
                if (c.V0 != c.V1) {
                    c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    if (c.S1 == 0u) {
                        c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        searchNext = false;
                    }
                }
                if (searchNext) {
                    var prevV0c = c.V0;
                    // T0 is the base of a block at 0x80110000+17572. Its word at +48 is XORed into
                    // S1 below, so it can reverse the step direction.
                    c.T0 = c.V0 + 17572u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, 17572, c.T0, prevV0c);
                    c.A0 = _m.ReadU32(c.S0 + 604u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 604u, c.A0);
                    c.V0 = _m.ReadU32(c.T0 + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 48u, c.V0);
                    c.V1 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // V1 is the entry count, read from a different word than the one tested before
                    // the call. A1 = count-1 is the number of positions to visit.
                    c.V1 = _m.ReadU32(c.V1 - 9496u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9496u, c.V1);
                    var prevV1c = c.V1;
                    c.A1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, -1, c.A1, prevV1c);
                    // With a count of 1 or less there is no loop: only the S1 flip happens, and
                    // the result is the fallback.
                    if ((int)c.A1 <= 0) {
                        var lhs7 = c.S1;
                        var rhs7 = c.V0;
                        c.S1 = lhs7 ^ rhs7; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 2, c.S1, lhs7, rhs7);
                    } else {
                        var lhs8 = c.S1;
                        var rhs8 = c.V0;
                        c.S1 = lhs8 ^ rhs8; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 2, c.S1, lhs8, rhs8);
                        c.A3 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
                        c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var prevV0d = c.V0;
                        // T1 is the base of the pointer table that ring positions index, 4 bytes
                        // each.
                        c.T1 = c.V0 + 3520u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, 3520, c.T1, prevV0d);
                        var prevS2 = c.S2;
                        // T0 += index*180 is built from shifts: 3i, then 48i, then 45i, then 180i.
                        // For example, index 2 adds 360. The selected per-slot record's word at
                        // +1108 decides which form of result is returned.
                        c.V1 = c.S2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, prevS2);
                        var lhs9 = c.V1;
                        var rhs9 = c.S2;
                        c.V1 = lhs9 + rhs9; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, lhs9, rhs9);
                        var prevV1d = c.V1;
                        c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prevV1d);
                        var lhs10 = c.V0;
                        var rhs10 = c.V1;
                        c.V0 = lhs10 - rhs10; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs10, rhs10);
                        var prevV0e = c.V0;
                        c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prevV0e);
                        var lhs11 = c.V0;
                        var rhs11 = c.T0;
                        c.T0 = lhs11 + rhs11; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 8, c.T0, lhs11, rhs11);
                        c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                        // Each pass first moves A0 one step, so the starting position itself is
                        // never tested. At most count-1 positions are visited.
                        do {
                            // The interrupt poll inside the loop lets pending interrupts run
                            // during a long walk.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            if (c.S1 != 0u) {
                                var prevA0a = c.A0;
                                c.A0 = c.A0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, prevA0a);
                            } else {
                                var prevA0b = c.A0;
                                c.A0 = c.A0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prevA0b);
                            }
                            // These steps wrap A0 after one step. A negative value gets count
                            // added (count 4, -1 becomes 3). A value not below count is reset to 0
                            // by the else branch below (count 4, 4 becomes 0). The wrap assumes A0
                            // was in range before the step.
                            if ((int)c.A0 >= 0) {
                                var lhs12 = c.A0;
                                var rhs12 = c.A3;
                                c.V0 = (int)lhs12 < (int)rhs12 ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, lhs12, rhs12);
                            } else {
                                var lhs13 = c.A0;
                                var rhs13 = c.A3;
                                c.V0 = (int)lhs13 < (int)rhs13 ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, lhs13, rhs13);
                                var lhs14 = c.A0;
                                var rhs14 = c.A3;
                                c.A0 = lhs14 + rhs14; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, lhs14, rhs14);
                                var lhs15 = c.A0;
                                var rhs15 = c.A3;
                                c.V0 = (int)lhs15 < (int)rhs15 ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, lhs15, rhs15);
                            }
                            if (c.V0 != 0u) {
                                var prevA0c = c.A0;
                                c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, prevA0c);
                            } else {
                                var prevA0d = c.A0;
                                c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, prevA0d);
                                c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                var prevA0e = c.A0;
                                c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, prevA0e);
                            }
                            var lhs16 = c.V0;
                            var rhs16 = c.T1;
                            c.V0 = lhs16 + rhs16; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, lhs16, rhs16);
                            // A1 is the entry pointer. Its word at +608 masked with 12 tests bits
                            // 2 and 3.
                            c.A1 = _m.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                            c.V0 = _m.ReadU32(c.A1 + 608u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 608u, c.V0);
                            var prevV0f = c.V0;
                            c.V0 = c.V0 & 12u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 12, c.V0, prevV0f);
                            // When neither bit is set, the entry is skipped and the loop goes on
                            // to the next position.
                            if (c.V0 == 0u) {
                                c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // If the slot record's word at +1108 equals 2, the result is
                                // A1+585. Otherwise it is the word at A1+648 plus 92. Both ways
                                // set finished and leave the loop.
                                c.V1 = _m.ReadU32(c.T0 + 1108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 1108u, c.V1);
                                if (c.V1 == c.V0) {
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    var prevA1 = c.A1;
                                    c.V0 = c.A1 + 585u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 585, c.V0, prevA1);
                                    finished = true;
                                    break;
                                }
                                c.V0 = _m.ReadU32(c.A1 + 648u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 648u, c.V0);
                                var prevV0g = c.V0;
                                c.V0 = c.V0 + 92u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 92, c.V0, prevV0g);
                                finished = true;
                                break;
                            }
                            var prevA2 = c.A2;
                            // A2 counts the tested positions, and the loop stops when it reaches
                            // count-1. For example, a count of 4 tests 3 positions.
                            c.A2 = c.A2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prevA2);
                            var lhs17 = c.A2;
                            var rhs17 = c.V1;
                            c.V0 = (int)lhs17 < (int)rhs17 ? 1U : 0U; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, lhs17, rhs17);
                        } while (c.V0 != 0u);
                    }
                    // When no entry matched, this loads the upper half so that the fallback below
                    // yields the same address as the other failure paths.
                    if (!finished) {
                        c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
            }
            if (!finished) {
                var prevV0h = c.V0;
                // The fallback V0 = 0x80140000-5124 is shared by four cases: the first count below
                // 2, position 1 with S1 clear, a second count of 1 or less, and no matching entry.
                c.V0 = c.V0 - 5124u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -5124, c.V0, prevV0h);
            }
            // The saved registers are restored in reverse order. V0 is left untouched and carries
            // the result back to the caller.
            c.RA = _m.ReadU32(c.SP+28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+28u, c.RA);
            c.S2 = _m.ReadU32(c.SP+24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+24u, c.S2);
            c.S1 = _m.ReadU32(c.SP+20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+20u, c.S1);
            c.S0 = _m.ReadU32(c.SP+16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+16u, c.S0);
            var restoreSp = c.SP;
            c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, restoreSp);

            return;
        }

        /// <summary>
        /// When slot 1528 holds a hook, the hook replaces the whole original body, which is then
        /// skipped. Otherwise Hud_RenderMapView__Fv_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1528)]
        public static void Hud_RenderMapView__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[1528];
            if (hook is not null) { hook(c, m); return; }
            Hud_RenderMapView__Fv_Orig(c, m);
        }
    }
}
