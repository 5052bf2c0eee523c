/*
 * Chooses the replay camera slot for the view index passed in A0 from the value in A1, then
 * applies the new slot. Each index owns a 16-byte record at 2148663296 - 31996 whose word at +12
 * is its current slot number. Slots are 32-byte entries at 2148663296 - 4460, each with a signed
 * halfword at +30 that A1 is measured against, and the word at GP+3736 holds the slot count. The
 * slot steps back one when A1 is below the current slot's halfword by under 200, or forward one
 * when A1 is at or past the next slot's halfword by under 200, wrapping at both ends. After a
 * change, either Camera_SetMode__Fii or Camera_ReplayUpdate__FiP15Camera_tCamSlot is called, and
 * while Pgxp.CpuTracking is on every emulated step is mirrored into PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Replay_ReplayChooseCamera__Fii_Orig(CpuContext c, IMemory m_) {
        // Memory is reached through PSMemory, so passing another IMemory implementation makes this
        // explicit cast throw.
        var m = (PSMemory)m_;
        // Reserves a 24-byte frame. Only SP+16 is used, to hold RA across the call made at the
        // end, and the epilogue undoes both steps.
        var __0 = c.SP;
        c.SP -= 24;
        // Each PgxpCpu call repeats the instruction just emulated, using MIPS register numbers (29
        // is SP, 31 is RA) with the new and old values, so tracking follows the same data flow as
        // the registers.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, __0);
        }
        // T2 keeps the index for the whole method, because A0 is reused later for addresses and
        // for the first call argument.
        c.T2 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(10, 4, c.T2);
        }
        // V1 = 2148663296 - 31996 is the base of the per-index records. T2 << 4 picks 16-byte
        // record T2, so index 3 lands at offset 48.
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        var __1 = c.V1;
        c.V1 -= 31996;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, -31996, c.V1, __1);
        }
        var __2 = c.T2;
        c.V0 = c.T2 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 10, 4, c.V0, __2);
        }
        var __3 = c.V0;
        var __4 = c.V1;
        c.V0 = __3 + __4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, __3, __4);
        }
        // RA must be stored before either exit call overwrites it.
        m.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        // T1 is the slot stored at record +12 on entry. It is compared with the stored value again
        // after the checks to tell whether the slot changed.
        c.T1 = m.ReadU32(c.V0 + 12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(9, c.V0 + 12, c.T1);
        }
        var __5 = c.T1;
        c.A3 = c.T1 - 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 9, -1, c.A3, __5);
        }
        // The previous slot wraps. When T1 is 0, A3 becomes count - 1 from the word at GP+3736, so
        // with a count of 5, slot 0 steps back to 4.
        if ((int)c.A3 < 0) {
            c.V0 = m.ReadU32(c.GP + 3736);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.GP + 3736, c.V0);
            }
            var __6 = c.V0;
            c.A3 = c.V0 - 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 2, -1, c.A3, __6);
            }
        }
        // The next slot is T0 = T1 + 1 when that is below the count (signed compare) and 0
        // otherwise. With a count of 5, slot 4 wraps to 0.
        c.V0 = m.ReadU32(c.GP + 3736);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.GP + 3736, c.V0);
        }
        var __7 = c.T1;
        c.V1 = c.T1 + 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 9, 1, c.V1, __7);
        }
        var __8 = c.V1;
        var __9 = c.V0;
        c.V0 = (int)__8 < (int)__9 ? 1u : 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 3, 2, c.V0, __8, __9);
        }
        if (c.V0 == 0) {
            c.T0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(8, 0, c.T0);
            }
        } else {
            c.T0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(8, 0, c.T0);
            }
            c.T0 = c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(8, 3, c.T0);
            }
        }
        // A0 = 2148663296 - 4460 is the slot table. Entries are 32 bytes (<< 5), so slot 2 starts
        // at offset 64.
        c.A0 = 2148663296;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        var __10 = c.A0;
        c.A0 -= 4460;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, -4460, c.A0, __10);
        }
        var __11 = c.T1;
        c.V0 = c.T1 << 5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 9, 5, c.V0, __11);
        }
        var __12 = c.V0;
        var __13 = c.A0;
        c.V0 = __12 + __13;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, __12, __13);
        }
        var __14 = c.T0;
        c.V1 = c.T0 << 5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 8, 5, c.V1, __14);
        }
        var __15 = c.V1;
        var __16 = c.A0;
        c.V1 = __15 + __16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 4, c.V1, __15, __16);
        }
        // A2 is the current slot's halfword at +30 and V1 is the next slot's. Both are
        // sign-extended, so the signed compares below order negative values correctly.
        c.A2 = (uint)(short)m.ReadU16(c.V0 + 30);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.V0 + 30, c.A2);
        }
        c.V1 = (uint)(short)m.ReadU16(c.V1 + 30);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.V1 + 30, c.V1);
        }
        var __17 = c.A1;
        var __18 = c.A2;
        // The backward check runs first, and only when A1 is below the current slot's halfword.
        c.V0 = (int)__17 < (int)__18 ? 1u : 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 5, 6, c.V0, __17, __18);
        }
        // When A1 is not below A2, this difference is not used and control moves to the forward
        // check.
        if (c.V0 == 0) {
            var __19 = c.A1;
            var __20 = c.A2;
            c.V0 = __19 - __20;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 5, 6, c.V0, __19, __20);
            }
        } else {
            // The distance is made positive before the under-200 test. A non-positive A1 - A2 is
            // replaced by A2 - A1 further down; for example, A1 = 1000 and A2 = 1150 give 150, so
            // the slot steps back.
            var __21 = c.A1;
            var __22 = c.A2;
            c.V0 = __21 - __22;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 5, 6, c.V0, __21, __22);
            }
            if ((int)c.V0 <= 0) {
                var __23 = c.V0;
                c.V0 = (int)c.V0 < 200 ? 1u : 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 2, 200, c.V0, __23);
                }
            } else {
                // A positive difference can only appear here if the signed subtraction wraps. It
                // gets the same under-200 test directly.
                var __24 = c.V0;
                c.V0 = (int)c.V0 < 200 ? 1u : 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 2, 200, c.V0, __24);
                }
                if (c.V0 != 0) {
                    var __25 = c.A1;
                    var __26 = c.V1;
                    c.V0 = (int)__25 < (int)__26 ? 1u : 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 5, 3, c.V0, __25, __26);
                    }
                    // SetPrevCamera does not read the compare result set just before this jump.
                    goto L_SetPrevCamera;
                }
                var __27 = c.A1;
                var __28 = c.V1;
                c.V0 = (int)__27 < (int)__28 ? 1u : 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 5, 3, c.V0, __27, __28);
                }
                goto L_CheckNextCamera;
            }
            // A2 - A1 is how far A1 lies below the current slot's halfword.
            var __29 = c.A2;
            var __30 = c.A1;
            c.V0 = __29 - __30;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 6, 5, c.V0, __29, __30);
            }
            var __31 = c.V0;
            c.V0 = (int)c.V0 < 200 ? 1u : 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 200, c.V0, __31);
            }
            // At a distance of 200 or more the slot is not stepped back. The forward check still
            // runs, with V0 = (A1 < next halfword) already computed.
            if (c.V0 == 0) {
                var __32 = c.A1;
                var __33 = c.V1;
                c.V0 = (int)__32 < (int)__33 ? 1u : 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 5, 3, c.V0, __32, __33);
                }
                goto L_CheckNextCamera;
            }
            var __34 = c.A1;
            var __35 = c.V1;
            c.V0 = (int)__34 < (int)__35 ? 1u : 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 5, 3, c.V0, __34, __35);
            }
// Stores the wrapped previous slot A3 into record +12. The forward check is skipped, so only one
// step is taken per call.
L_SetPrevCamera:;
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            var __36 = c.V1;
            c.V1 -= 31996;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, -31996, c.V1, __36);
            }
            var __37 = c.T2;
            c.V0 = c.T2 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 10, 4, c.V0, __37);
            }
            var __38 = c.V0;
            var __39 = c.V1;
            c.V0 = __38 + __39;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, __38, __39);
            }
            m.WriteU32(c.V0 + 12, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(7, c.V0 + 12, c.A3);
            }
            goto L_80010C48;
        }
        // Forward check: V0 is 1 when A1 is still below the next slot's halfword.
        var __40 = c.A1;
        var __41 = c.V1;
        c.V0 = (int)__40 < (int)__41 ? 1u : 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 5, 3, c.V0, __40, __41);
        }
// In that case no step is taken, and control jumps to the change test with V0 already holding the
// upper half of the record base.
L_CheckNextCamera:;
        if (c.V0 != 0) {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            goto L_80010BD4;
        }
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // Otherwise the distance is A1 minus the next halfword. A non-positive result is replaced
        // by V1 - A1 before the same under-200 test; for example, A1 = 2050 against 2000 gives 50,
        // which advances the slot.
        var __42 = c.A1;
        var __43 = c.V1;
        c.V0 = __42 - __43;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 5, 3, c.V0, __42, __43);
        }
        if ((int)c.V0 <= 0) {
            var __44 = c.V0;
            c.V0 = (int)c.V0 < 200 ? 1u : 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 200, c.V0, __44);
            }
        } else {
            var __45 = c.V0;
            c.V0 = (int)c.V0 < 200 ? 1u : 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 200, c.V0, __45);
            }
            // Under 200 advances to T0. At 200 or more, the slot is left alone and control goes to
            // the change test.
            if (c.V0 != 0) {
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                goto L_80010B38;
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            goto L_80010BD4;
        }
        // Reaching here means A1 equals the next halfword unless the subtraction wrapped, which
        // gives a distance of 0 and an advance.
        var __46 = c.V1;
        var __47 = c.A1;
        c.V0 = __46 - __47;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 3, 5, c.V0, __46, __47);
        }
        var __48 = c.V0;
        c.V0 = (int)c.V0 < 200 ? 1u : 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 2, 200, c.V0, __48);
        }
        // At a distance of 200 or more the write is skipped and the record keeps its slot.
        if (c.V0 == 0) {
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            goto L_80010C48;
        }
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
// Stores the wrapped next slot T0 into record +12.
L_80010B38:;
        var __49 = c.V1;
        c.V1 -= 31996;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, -31996, c.V1, __49);
        }
        var __50 = c.T2;
        c.V0 = c.T2 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 10, 4, c.V0, __50);
        }
        var __51 = c.V0;
        var __52 = c.V1;
        c.V0 = __51 + __52;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, __51, __52);
        }
        m.WriteU32(c.V0 + 12, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(8, c.V0 + 12, c.T0);
        }
// Every path rejoins here. V0 is rebuilt as the record base and the stored slot is reread, so
// whichever write happened is the one seen.
L_80010C48:;
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
L_80010BD4:;
        var __53 = c.V0;
        c.V0 -= 31996;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -31996, c.V0, __53);
        }
        var __54 = c.T2;
        c.V1 = c.T2 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 10, 4, c.V1, __54);
        }
        var __55 = c.V1;
        var __56 = c.V0;
        c.V1 = __55 + __56;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, __55, __56);
        }
        c.V0 = m.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V1 + 12, c.V0);
        }
        // If the stored slot equals T1 from entry, nothing else is done and the method returns.
        if (c.V0 == c.T1) {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            // A new slot was chosen. The word at 2148597760 + 17572 selects the route: 1 and 5 go
            // through the bit-512 flag tests, and any other value goes straight to the per-index
            // check.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = m.ReadU32(c.V0 + 17572);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0 + 17572, c.V1);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 == c.V0) {
                c.V0 = 5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 != c.V0) {
                    c.V1 = 2148597760;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    goto L_80010D98;
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
            }
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // Follows the pointer stored at 2148597760 + 3340 and tests bit 512 of the word at
            // +608. If the bit is set, the per-index check is skipped and the slot type is
            // examined directly.
            c.V0 = m.ReadU32(c.V1 + 3340);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V1 + 3340, c.V0);
            }
            c.V0 = m.ReadU32(c.V0 + 608);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 608, c.V0);
            }
            var __57 = c.V0;
            c.V0 &= 512;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 512, c.V0, __57);
            }
            if (c.V0 != 0) {
                var __58 = c.V1;
                c.A0 = c.V1 + 3340;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 3, 3340, c.A0, __58);
                }
                goto L_80010DC8;
            }
            var __59 = c.V1;
            c.A0 = c.V1 + 3340;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 3, 3340, c.A0, __59);
            }
            // With bit 512 clear, if the word at 2148794368 - 9484 equals 2, the pointer in the
            // next word (A0 + 4) gets the same bit-512 test. A set bit there also skips the
            // per-index check.
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V1 = m.ReadU32(c.V1 - 9484);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 - 9484, c.V1);
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
            } else {
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = m.ReadU32(c.A0 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                }
                c.V0 = m.ReadU32(c.V0 + 608);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                }
                var __60 = c.V0;
                c.V0 &= 512;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, 512, c.V0, __60);
                }
                if (c.V0 != 0) {
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    goto L_80010D68;
                }
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
            }
// Per-index check: 2148597760 + 3340 holds 4-byte pointers indexed by T2 (T2 << 2). If the word at
// +1008 of the pointed object is zero, the replay-update path is taken instead of any mode change.
L_80010D98:;
            var __61 = c.V1;
            c.V1 += 3340;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 3340, c.V1, __61);
            }
            var __62 = c.T2;
            c.V0 = c.T2 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 10, 2, c.V0, __62);
            }
            var __63 = c.V0;
            var __64 = c.V1;
            c.V0 = __63 + __64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, __63, __64);
            }
            c.V0 = m.ReadU32(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            c.V0 = m.ReadU32(c.V0 + 1008);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 1008, c.V0);
            }
            if (c.V0 == 0) {
                c.A0 = c.T2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 10, c.A0);
                }
                goto L_80010D98_nop;
            }
            c.A0 = c.T2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 10, c.A0);
            }
// Both label entries reach the type test with V1 = 2148663296, so A3 below becomes the slot table
// base.
L_80010DC8:;
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
L_80010D68:;
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            var __65 = c.V0;
            c.V0 -= 31996;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -31996, c.V0, __65);
            }
            // A1 keeps the record address for the later reads and the write, and A2 keeps T2 << 4
            // for building a second table offset.
            var __66 = c.T2;
            c.A2 = c.T2 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(6, 10, 4, c.A2, __66);
            }
            var __67 = c.A2;
            var __68 = c.V0;
            c.A1 = __67 + __68;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(5, 6, 2, c.A1, __67, __68);
            }
            c.V0 = m.ReadU32(c.A1 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A1 + 12, c.V0);
            }
            var __69 = c.V1;
            c.A3 = c.V1 - 4460;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 3, -4460, c.A3, __69);
            }
            var __70 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 5, c.V0, __70);
            }
            var __71 = c.V0;
            var __72 = c.A3;
            c.V0 = __71 + __72;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 7, c.V0, __71, __72);
            }
            // The type is the low byte at offset 0 of the newly stored slot. Only type 11 leads to
            // a mode change; any other type takes the replay-update path.
            c.V1 = m.ReadU8(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 11;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                c.A0 = c.T2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 10, c.A0);
                }
                goto L_80010D98_nop;
            }
            c.A0 = c.T2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 10, c.A0);
            }
            // A0 = 4194238464 | 65535 is a mask whose only clear bits are 25 and 26. That is
            // exactly the field rewritten below.
            c.A0 = 4194238464;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            var __73 = c.A0;
            c.A0 |= 65535;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(4, 4, 65535, c.A0, __73);
            }
            // A2 becomes (T2 * 16 + T2) * 16 + (2148597760 + 1392), which selects 272-byte
            // entries, so index 2 is at offset 544.
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            var __74 = c.V1;
            c.V1 += 1392;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 1392, c.V1, __74);
            }
            var __75 = c.A2;
            var __76 = c.T2;
            c.A2 = __75 + __76;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(6, 6, 10, c.A2, __75, __76);
            }
            var __77 = c.A2;
            c.A2 = c.A2 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(6, 6, 4, c.A2, __77);
            }
            c.V0 = m.ReadU32(c.A1 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A1 + 12, c.V0);
            }
            var __78 = c.A2;
            var __79 = c.V1;
            c.A2 = __78 + __79;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(6, 6, 3, c.A2, __78, __79);
            }
            // Record word 0 is cleared on this mode-change path, whereas the replay-update path
            // sets it to 1.
            m.WriteU32(c.A1, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.A1, 0);
            }
            // The word at +116 of that entry gets bits 25-26 replaced by bits 9-10 of the slot's
            // first word. If those bits hold 2, the result is (old & mask) | (2 << 25).
            c.V1 = m.ReadU32(c.A2 + 116);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A2 + 116, c.V1);
            }
            var __80 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 5, c.V0, __80);
            }
            var __81 = c.V0;
            var __82 = c.A3;
            c.V0 = __81 + __82;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 7, c.V0, __81, __82);
            }
            c.V0 = m.ReadU32(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            var __83 = c.V1;
            var __84 = c.A0;
            c.V1 = __83 & __84;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(3, 3, 4, c.V1, __83, __84);
            }
            var __85 = c.V0;
            c.V0 = c.V0 >> 9;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(2, 2, 9, c.V0, __85);
            }
            var __86 = c.V0;
            c.V0 &= 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 3, c.V0, __86);
            }
            var __87 = c.V0;
            c.V0 = c.V0 << 25;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 25, c.V0, __87);
            }
            var __88 = c.V1;
            var __89 = c.V0;
            c.V1 = __88 | __89;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(3, 3, 2, c.V1, __88, __89);
            }
            m.WriteU32(c.A2 + 116, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.A2 + 116, c.V1);
            }
            // Bits 11-13 of the same slot word (a value from 0 to 7) are stored as a byte at entry
            // +126.
            c.V0 = m.ReadU32(c.A1 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A1 + 12, c.V0);
            }
            c.A0 = c.T2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 10, c.A0);
            }
            var __90 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 5, c.V0, __90);
            }
            var __91 = c.V0;
            var __92 = c.A3;
            c.V0 = __91 + __92;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 7, c.V0, __91, __92);
            }
            c.V0 = m.ReadU32(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            // A1 = 11 serves as the shift count and also stays as the second argument to
            // Camera_SetMode__Fii, with A0 = T2 as the first.
            c.A1 = 11;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            var __93 = c.A1;
            var __94 = c.V0;
            c.V0 = __94 >> ((int)__93 & 31);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(2, 2, (int)__93 & 31, c.V0, __94);
            }
            var __95 = c.V0;
            c.V0 &= 7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 7, c.V0, __95);
            }
            m.WriteU8(c.A2 + 126, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.A2 + 126, c.V0);
            }
            // RA is set to the return address the emulated call would leave, so the callee sees
            // the expected value.
            c.RA = 2148231072;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Camera_SetMode__Fii(c, m);
            // After the mode change, the replay-update path is skipped and the method returns.
            goto L_80010F84;
// Replay-update path, entered with A0 = T2. It sets record word 0 to 1 and passes the current
// slot's address (slot table + stored slot * 32) in A1.
L_80010D98_nop:;
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            var __96 = c.V0;
            c.V0 -= 31996;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -31996, c.V0, __96);
            }
            var __97 = c.A0;
            c.V1 = c.A0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 4, 4, c.V1, __97);
            }
            var __98 = c.V1;
            var __99 = c.V0;
            c.V1 = __98 + __99;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, __98, __99);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.A1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A2 = m.ReadU32(c.V1 + 12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.V1 + 12, c.A2);
            }
            var __100 = c.A1;
            c.A1 -= 4460;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, -4460, c.A1, __100);
            }
            m.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1, c.V0);
            }
            var __101 = c.A2;
            c.A2 = c.A2 << 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(6, 6, 5, c.A2, __101);
            }
            var __102 = c.A2;
            var __103 = c.A1;
            c.A1 = __102 + __103;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(5, 6, 5, c.A1, __102, __103);
            }
            c.RA = 2148231128;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Camera_ReplayUpdate__FiP15Camera_tCamSlot(c, m);
        }
L_80010F84:;
        // The epilogue restores RA from SP+16 and releases the 24-byte frame, matching the
        // prologue on every path.
        c.RA = m.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        var __104 = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, __104);
        }
    }
}
