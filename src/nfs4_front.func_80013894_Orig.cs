/*
 * Drives one front-end frame for the object passed in A0, which stays in S1 throughout. It runs
 * the audio task, starts frame rendering and fetches a draw-environment result into S5. It then
 * draws dialogs and help icons, sets or clears bit 0 in two input-flag words, and may call
 * ProcessInput for each. Next it makes exactly two passes, index 1 and then index 0, over
 * per-index slots of the object: it calls their table entries, UpdateTransition and Draw, and
 * queues a 12-byte draw-area packet after each pass. The pass index lives in the byte at S1+556
 * and is restored afterwards, before the frame is stopped.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled {
    public static partial class nfs4_front {

        /// <summary>
        /// 0x80013894 (SP-72)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013894_Orig(CpuContext c, IMemory m) {
            // Every load and store goes through PSMemory's typed readers and writers. If m is not
            // a PSMemory, this cast throws InvalidCastException before any register or memory
            // changes.
            var mem = (PSMemory)m;
            uint temp_0;
            uint temp_1;
            long product;
            bool active;
            bool callNext;

            // Reserves 72 stack bytes. S0 and S1 sit at SP+40 and SP+44, S2 to S6 at SP+48 to
            // SP+64, and RA at SP+68. SP+16 to SP+22 hold four halfwords passed to
            // SetDrawArea_nfs4. SP+24 is the fourth ProcessInput argument, and SP+32 and SP+36
            // each hold one word whose address is passed to ProcessInput.
            temp_0 = c.SP;
            c.SP = c.SP - 72;
            // Each Pgxp.CpuTracking block replays the step just done on the tracker, using MIPS
            // register numbers: 29 is SP, 17 is S1, 4 to 7 are A0 to A3, 2 and 3 are V0 and V1,
            // and 31 is RA. Dropping one lets the tracker's record of that register or memory word
            // go stale.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -72, c.SP, temp_0);
            }
            // S1 is saved before it is overwritten, so the caller gets its S1 back from SP+44 in
            // the epilogue.
            mem.WriteU32(c.SP + 44, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 44, c.S1);
            }
            // The object pointer moves into S1 because S registers survive the calls below, while
            // A0 does not. Every slot, flag and byte offset used later (+4, +8, +12, +36, +340,
            // +556, +560) is relative to S1.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            mem.WriteU32(c.SP + 68, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 68, c.RA);
            }
            mem.WriteU32(c.SP + 64, c.S6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(22, c.SP + 64, c.S6);
            }
            mem.WriteU32(c.SP + 60, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 60, c.S5);
            }
            mem.WriteU32(c.SP + 56, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 56, c.S4);
            }
            mem.WriteU32(c.SP + 52, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 52, c.S3);
            }
            mem.WriteU32(c.SP + 48, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 48, c.S2);
            }
            mem.WriteU32(c.SP + 40, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 40, c.S0);
            }
            // S6 keeps the entry value of the byte at S1+556. The pass loop overwrites that byte
            // with 1 and then 0, and the value is written back after the loop.
            c.S6 = mem.ReadU8(c.S1 + 556);
            if (Pgxp.CpuTracking) {
                // Byte loads are not recorded as tracked values, so register 22 is marked invalid
                // instead.
                PgxpCpu.Invalidate(22);
            }
            c.A0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 0, c.A0);
            }
            // Before each direct call, RA is set to that call's return address, the same value a
            // jump-and-link would leave.
            c.RA = 0x800138C8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            FeAudio_systemtask__Fi(c, m);
            // S0 keeps 0x80140000 across the next two calls, so the word at 0x80140000-6480
            // (0x8013E6B0) can be addressed again after them without recomputing the base.
            c.S0 = 0x80140000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
            c.RA = 0x800138D0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.Draw_StartFrameRender__Fv(c, m);
            // The word at 0x8013E6B0 is passed in A0 to func_800BEDAC. The same word is read again
            // twice more: before Draw_GetDRAWENV__Fii and before Draw_StopRenderingView__Fi.
            c.A0 = mem.ReadU32(c.S0 - 6480);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 - 6480, c.A0);
            }
            c.RA = 0x800138DC;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.func_800BEDAC(c, m);
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // A0 is reloaded from memory because argument registers are not preserved across
            // func_800BEDAC.
            c.A0 = mem.ReadU32(c.S0 - 6480);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 - 6480, c.A0);
            }
            // The second argument is the word at 0x80140000-5476 (0x8013EA9C).
            c.A1 = mem.ReadU32(c.V0 - 5476);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.V0 - 5476, c.A1);
            }
            c.RA = 0x800138F0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.Draw_GetDRAWENV__Fii(c, m);
            c.V1 = mem.ReadU32(c.S1 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1 + 8, c.V1);
            }
            // The result of Draw_GetDRAWENV__Fii is kept in S5, which survives the later calls.
            // The halfword at S5+2 is the base for the second halfword of every draw-area
            // rectangle built in this method.
            c.S5 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(21, 2, c.S5);
            }
            // S4 is the per-pass span, taken from the value at 0x8013EF6C. It is the full value
            // when the slot word at S1+8 is zero, and half of it otherwise. S1+8 is the same slot
            // the pass loop reads for index 1.
            if (c.V1 == 0) {
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // ReadU16 zero-extends, but only the low 16 bits of S4 are used later: it is
                // stored as a halfword and sign-extended through the shift by 16. So the result
                // matches a signed halfword load.
                c.S4 = mem.ReadU16(c.V0 - 4244);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(20, c.V0 - 4244, c.S4);
                }
            } else {
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU32(c.V0 - 4244);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 4244, c.V0);
                }
                temp_0 = c.V0;
                // Adding the sign bit before shifting right by one halves the value with rounding
                // toward zero. For example, 481 gives 481 + 0 = 481 and then 240. For -3,
                // 0xFFFFFFFD + 1 = 0xFFFFFFFE, shifted gives 0x7FFFFFFF, and the low 16 bits
                // 0xFFFF read as -1.
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(3, 2, 31, c.V1, temp_0);
                }
                temp_0 = c.V0;
                temp_1 = c.V1;
                c.V0 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_0, temp_1);
                }
                temp_0 = c.V0;
                c.S4 = c.V0 >> 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(20, 2, 1, c.S4, temp_0);
                }
            }
            c.RA = 0x8001392C;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Dialogs and help icons are drawn once per frame, before the two passes.
            // DrawHelpIcons__14tFEApplication receives the object in A0.
            DrawAllDialogs__11tDialogBase(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.RA = 0x80013934;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            DrawHelpIcons__14tFEApplication(c, m);
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            temp_0 = c.V0;
            // V1 points to 0x8013FBA4. The bytes at +4 (0x8013FBA8) and +36 (0x8013FBC8) are
            // tested, and if either is nonzero the first input word gets bit 0 set. Otherwise that
            // bit is cleared.
            c.V1 = c.V0 - 1116;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, -1116, c.V1, temp_0);
            }
            c.V0 = mem.ReadU8(c.V1 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            active = c.V0 != 0;
            // V0 is loaded with 0x80050000 before branching, so both branches can address the
            // pointer stored at 0x80050000+7904 (0x80051EE0).
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            if (!active) {
                c.V0 = mem.ReadU8(c.V1 + 36);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                active = c.V0 != 0;
                // The second byte test reused V0, so the 0x80050000 base is loaded again for the
                // code that follows.
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            if (active) {
                // A1 is the pointer read from 0x80051EE0. Its word at +44 gets bit 0 set, and the
                // other bits are kept.
                c.A1 = mem.ReadU32(c.V0 + 7904);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.V0 + 7904, c.A1);
                }
                c.V0 = mem.ReadU32(c.A1 + 44);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A1 + 44, c.V0);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 | 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 1, c.V0, temp_0);
                }
                mem.WriteU32(c.A1 + 44, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A1 + 44, c.V0);
                }
                // The word at S1+4 is a pointer P, and the word at P+8 is an index k. The entry
                // compared next is the word at P+16+4k; for example, k = 2 reads P+24.
                c.A0 = mem.ReadU32(c.S1 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S1 + 4, c.A0);
                }
                c.V0 = mem.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0 + 8, c.V0);
                }
                // 0x200 is written to SP+32 before the comparison. Its address, not the value,
                // becomes the third ProcessInput argument.
                c.V1 = 0x200;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                mem.WriteU32(c.SP + 32, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.SP + 32, c.V1);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                }
                temp_0 = c.A0;
                temp_1 = c.V0;
                c.A0 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 2, c.A0, temp_0, temp_1);
                }
                c.V1 = mem.ReadU32(c.A0 + 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A0 + 16, c.V1);
                }
                temp_0 = c.A1;
                c.V0 = c.A1 + 44;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 5, 44, c.V0, temp_0);
                }
                // ProcessInput runs only when the indexed entry equals the pointer plus 44. It
                // receives A0 = pointer+176, A1 = 0, A2 = SP+32 and A3 = SP+24. Its return value
                // is discarded, because V0 is overwritten immediately afterwards.
                if (c.V1 == c.V0) {
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    temp_0 = c.A1;
                    c.A0 = c.A1 + 176;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 5, 176, c.A0, temp_0);
                    }
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    temp_0 = c.SP;
                    c.A2 = c.SP + 32;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, 32, c.A2, temp_0);
                    }
                    temp_0 = c.SP;
                    c.A3 = c.SP + 24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 29, 24, c.A3, temp_0);
                    }
                    c.RA = 0x800139B4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    ProcessInput__9tMenuNFS47tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
                }
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                // When both flag bytes are zero, only bit 0 of the word at pointer+44 is cleared,
                // with mask 0xFFFFFFFE. For example, 0x7 becomes 0x6. No ProcessInput call is made
                // on this path.
                c.A0 = mem.ReadU32(c.V0 + 7904);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.V0 + 7904, c.A0);
                }
                c.V0 = mem.ReadU32(c.A0 + 44);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0 + 44, c.V0);
                }
                c.V1 = 0xFFFFFFFE;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                temp_0 = c.V0;
                temp_1 = c.V1;
                c.V0 = temp_0 & temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_0, temp_1);
                }
                mem.WriteU32(c.A0 + 44, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0 + 44, c.V0);
                }
                // Both branches leave V0 = 0x80140000, so the next flag load addresses
                // 0x80140000-1112 either way.
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            // The second test reads only the byte at 0x8013FBA8, which is the first byte tested
            // above. This time the byte at 0x8013FBC8 is not consulted.
            c.V0 = mem.ReadU8(c.V0 - 1112);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            active = c.V0 != 0;
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            if (active) {
                c.A0 = mem.ReadU32(c.V0 + 7904);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.V0 + 7904, c.A0);
                }
                // In this block, bit 0 is set on the word at the pointer itself (offset 0), not at
                // +44.
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0, c.V0);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 | 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 1, c.V0, temp_0);
                }
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0, c.V0);
                }
                // The same indexed entry P+16+4k is read again, because V1 and V0 were
                // overwritten. Here it is compared with the pointer itself rather than pointer+44.
                c.V1 = mem.ReadU32(c.S1 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S1 + 4, c.V1);
                }
                c.V0 = mem.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                }
                temp_0 = c.V1;
                temp_1 = c.V0;
                c.V1 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, temp_0, temp_1);
                }
                c.V1 = mem.ReadU32(c.V1 + 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 + 16, c.V1);
                }
                // 0x400 goes to its own slot at SP+36. The two ProcessInput calls therefore each
                // get a separate word, and the first call's word at SP+32 is not overwritten.
                c.V0 = 0x400;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32(c.SP + 36, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 36, c.V0);
                }
                if (c.V1 == c.A0) {
                    temp_0 = c.V1;
                    // Because the entry equals the pointer here, entry+176 is the same address,
                    // pointer+176, that the first ProcessInput call received. The two calls differ
                    // in the word their third argument points to: 0x200 or 0x400.
                    c.A0 = c.V1 + 176;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 3, 176, c.A0, temp_0);
                    }
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    temp_0 = c.SP;
                    c.A2 = c.SP + 36;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, 36, c.A2, temp_0);
                    }
                    temp_0 = c.SP;
                    c.A3 = c.SP + 24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 29, 24, c.A3, temp_0);
                    }
                    c.RA = 0x80013A3C;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    ProcessInput__9tMenuNFS47tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
                }
            } else {
                // When 0x8013FBA8 is zero, bit 0 of the word at the pointer is cleared and the
                // other bits are kept.
                c.A0 = mem.ReadU32(c.V0 + 7904);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.V0 + 7904, c.A0);
                }
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0, c.V0);
                }
                c.V1 = 0xFFFFFFFE;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                temp_0 = c.V0;
                temp_1 = c.V1;
                c.V0 = temp_0 & temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_0, temp_1);
                }
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0, c.V0);
                }
            }
            // T1 = 0x1F800004 is the address of a word holding the next free packet address. That
            // address is loaded into A0, and the word at T1 is advanced by 12 once the packet is
            // linked.
            c.T1 = 0x1F800000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(9, c.T1);
            }
            temp_0 = c.T1;
            c.T1 = c.T1 | 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(9, 9, 4, c.T1, temp_0);
            }
            // A3 and S2 both hold the low-24-bit mask 0x00FFFFFF. S2 is an S register, so it
            // survives the calls inside the loop. There the loop reuses A3 for the high-byte mask.
            c.A3 = 0xFF0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(7, c.A3);
            }
            temp_0 = c.A3;
            c.A3 = c.A3 | 0xFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(7, 7, 0xFFFF, c.A3, temp_0);
            }
            temp_0 = c.SP;
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 29, 16, c.A1, temp_0);
            }
            // S3 is the pass index and starts at 1. Pass 1 runs first, then pass 0.
            c.S3 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(19, c.S3);
            }
            c.S2 = 0xFF0000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(18, c.S2);
            }
            c.A0 = mem.ReadU32(c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.T1, c.A0);
            }
            temp_0 = c.S2;
            c.S2 = c.S2 | 0xFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(18, 18, 0xFFFF, c.S2, temp_0);
            }
            // The first rectangle is the halfwords at SP+16, +18, +20 and +22. They are set to 0,
            // the halfword at S5+2, 0x200, and the full value at 0x8013EF6C. The fourth halfword
            // is that full value, not the per-pass span in S4.
            mem.WriteU16(c.SP + 16, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.SP + 16, 0u);
            }
            c.V1 = mem.ReadU16(c.S5 + 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S5 + 2, c.V1);
            }
            c.V0 = 0x200;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            }
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = mem.ReadU16(c.V0 - 4244);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V0 - 4244, c.V0);
            }
            c.A2 = 0x1F800000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, c.A2);
            }
            // A2 is the word stored at 0x1F800000. It is used as the address of the list-head word
            // that the new packet is linked after.
            c.A2 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.A2, c.A2);
            }
            c.T0 = 0xFF000000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(8, c.T0);
            }
            mem.WriteU16(c.SP + 18, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 18, c.V1);
            }
            mem.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            }
            // The packet's first word keeps its own top byte and takes the low 24 bits of the head
            // word. For example, packet word 0x04000000 with head 0xFF123456 becomes 0x04123456.
            c.V1 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0, c.V1);
            }
            c.V0 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A2, c.V0);
            }
            temp_0 = c.V1;
            temp_1 = c.T0;
            c.V1 = temp_0 & temp_1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(3, 3, 8, c.V1, temp_0, temp_1);
            }
            temp_0 = c.V0;
            temp_1 = c.A3;
            c.V0 = temp_0 & temp_1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 7, c.V0, temp_0, temp_1);
            }
            temp_0 = c.V1;
            temp_1 = c.V0;
            c.V1 = temp_0 | temp_1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_0, temp_1);
            }
            mem.WriteU32(c.A0, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.A0, c.V1);
            }
            // The head is read again after the packet write. The free pointer at 0x1F800004 then
            // moves past this 12-byte packet; for example, 0x80100000 becomes 0x8010000C.
            c.V0 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A2, c.V0);
            }
            temp_0 = c.A0;
            c.V1 = c.A0 + 12;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 4, 12, c.V1, temp_0);
            }
            mem.WriteU32(c.T1, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.T1, c.V1);
            }
            // The head keeps its top byte and takes the packet address's low 24 bits. Continuing
            // the example, head 0xFF123456 becomes 0xFF100000. The packet now sits between the
            // head and the head's former successor.
            temp_0 = c.A0;
            temp_1 = c.A3;
            c.V1 = temp_0 & temp_1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(3, 4, 7, c.V1, temp_0, temp_1);
            }
            temp_0 = c.V0;
            temp_1 = c.T0;
            c.V0 = temp_0 & temp_1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 8, c.V0, temp_0, temp_1);
            }
            temp_0 = c.V0;
            temp_1 = c.V1;
            c.V0 = temp_0 | temp_1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_0, temp_1);
            }
            mem.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A2, c.V0);
            }
            c.RA = 0x80013AE4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // SetDrawArea_nfs4 receives the linked packet in A0 and the rectangle at SP+16 in A1.
            nfs4_nfs4.SetDrawArea_nfs4(c, m);
            temp_0 = c.S4;
            // V0 is preloaded with S4 shifted left by 16. The loop head expects this, and the last
            // step of each pass recomputes it.
            c.V0 = c.S4 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 20, 16, c.V0, temp_0);
            }
            while (true) {
                // Interrupts are polled once at the top of each pass.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The byte at S1+556 publishes the current pass index to callees. Every slot
                // lookup below re-reads this byte instead of using S3, so a callee that changes it
                // redirects the remaining lookups of that pass.
                mem.WriteU8(c.S1 + 556, (byte)c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 556, c.S3);
                }
                temp_0 = c.S3;
                c.V1 = c.S3 & 0xFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 19, 0xFF, c.V1, temp_0);
                }
                temp_0 = c.V0;
                // The arithmetic shift sign-extends the low 16 bits of S4, and the signed multiply
                // gives index × span. With S4 = 120, pass 1 gives 120 and pass 0 gives 0. Only the
                // low halfword is stored at S1+340.
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, temp_0);
                }
                temp_0 = c.V1;
                temp_1 = c.V0;
                product = (long)(int)temp_0 * (long)(int)temp_1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, temp_0, temp_1, true);
                }
                temp_0 = c.S3;
                c.V0 = c.S3 & 0xFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 19, 0xFF, c.V0, temp_0);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                }
                temp_0 = c.S1;
                temp_1 = c.V0;
                c.V0 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                }
                c.T2 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(10, c.T2, c.LO);
                }
                mem.WriteU16(c.S1 + 340, (ushort)c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(10, c.S1 + 340, c.T2);
                }
                // The slot at S1+4+4i is used: S1+8 for pass 1 and S1+4 for pass 0. A zero slot
                // skips its calls.
                c.V1 = mem.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V0 + 4, c.V1);
                }
                // Calls go through a table whose address is the word at object+104. An entry at
                // offset n holds a signed halfword at n, which is added to the object address to
                // form A0, and a target address at n+4. Here n is 80.
                if (c.V1 != 0) {
                    c.V0 = mem.ReadU32(c.V1 + 104);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 104, c.V0);
                    }
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 80);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.V0 + 80, c.A0);
                    }
                    c.V0 = mem.ReadU32(c.V0 + 84);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 84, c.V0);
                    }
                    temp_0 = c.V1;
                    temp_1 = c.A0;
                    c.A0 = temp_0 + temp_1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 3, 4, c.A0, temp_0, temp_1);
                    }
                    c.RA = 0x80013B38;
                    // Dispatcher.Call transfers to the target address held in V0, with RA already
                    // set to the return point.
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = mem.ReadU8(c.S1 + 556);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                }
                temp_0 = c.S1;
                temp_1 = c.V0;
                c.V0 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                }
                // The slot at S1+36+4i gets the same table entry, 80/84, as the previous slot.
                c.V1 = mem.ReadU32(c.V0 + 36);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V0 + 36, c.V1);
                }
                if (c.V1 != 0) {
                    c.V0 = mem.ReadU32(c.V1 + 104);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 104, c.V0);
                    }
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 80);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.V0 + 80, c.A0);
                    }
                    c.V0 = mem.ReadU32(c.V0 + 84);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 84, c.V0);
                    }
                    temp_0 = c.V1;
                    temp_1 = c.A0;
                    c.A0 = temp_0 + temp_1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 3, 4, c.A0, temp_0, temp_1);
                    }
                    c.RA = 0x80013B74;
                    Dispatcher.Call(c, m, c.V0);
                }
                c.V0 = mem.ReadU8(c.S1 + 556);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                }
                temp_0 = c.S1;
                temp_1 = c.V0;
                c.V0 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                }
                // When the word at S1+12+4i is nonzero, it is passed in A0 to
                // UpdateTransition__7tScreen.
                c.A0 = mem.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.V0 + 12, c.A0);
                }
                if (c.A0 != 0) {
                    c.RA = 0x80013B9C;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    UpdateTransition__7tScreen(c, m);
                }
                c.V0 = mem.ReadU8(c.S1 + 556);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                }
                temp_0 = c.S1;
                temp_1 = c.V0;
                c.V0 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                }
                c.V1 = mem.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V0 + 4, c.V1);
                }
                // The S1+4+4i object's entry at 64/68 is called. Only when that call returns
                // nonzero in V0 is the entry at 72/76 called for the same slot.
                if (c.V1 != 0) {
                    c.V0 = mem.ReadU32(c.V1 + 104);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 104, c.V0);
                    }
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 64);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.V0 + 64, c.A0);
                    }
                    c.V0 = mem.ReadU32(c.V0 + 68);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 68, c.V0);
                    }
                    temp_0 = c.V1;
                    temp_1 = c.A0;
                    c.A0 = temp_0 + temp_1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 3, 4, c.A0, temp_0, temp_1);
                    }
                    c.RA = 0x80013BD8;
                    Dispatcher.Call(c, m, c.V0);
                    if (c.V0 != 0) {
                        // The slot is re-read through S1+556, because V1 is not preserved across
                        // the preceding call.
                        c.V0 = mem.ReadU8(c.S1 + 556);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        temp_0 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                        }
                        temp_0 = c.S1;
                        temp_1 = c.V0;
                        c.V0 = temp_0 + temp_1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                        }
                        c.V1 = mem.ReadU32(c.V0 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V0 + 4, c.V1);
                        }
                        c.V0 = mem.ReadU32(c.V1 + 104);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 104, c.V0);
                        }
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 72);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.V0 + 72, c.A0);
                        }
                        c.V0 = mem.ReadU32(c.V0 + 76);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 76, c.V0);
                        }
                        temp_0 = c.V1;
                        temp_1 = c.A0;
                        c.A0 = temp_0 + temp_1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 3, 4, c.A0, temp_0, temp_1);
                        }
                        c.RA = 0x80013C14;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
                c.V0 = mem.ReadU8(c.S1 + 556);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                }
                temp_0 = c.S1;
                temp_1 = c.V0;
                c.V0 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                }
                c.A0 = mem.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.V0 + 12, c.A0);
                }
                // The S1+12+4i slot is drawn twice per pass: here with A1 = 0, and again after the
                // slot calls with A1 = 1.
                if (c.A0 != 0) {
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 0, c.A1);
                    }
                    c.RA = 0x80013C3C;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Draw__7tScreenb(c, m);
                }
                c.V0 = mem.ReadU8(c.S1 + 556);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                }
                temp_0 = c.S1;
                temp_1 = c.V0;
                c.V0 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                }
                c.V1 = mem.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V0 + 4, c.V1);
                }
                // If the word at S1+560+4i is zero, only entry 72/76 is called. Otherwise entry
                // 56/60 is called. If it returns nonzero, 72/76 is skipped. If it returns zero,
                // entry 64/68 is called, and 72/76 follows only when that returns zero.
                if (c.V1 != 0) {
                    c.V0 = mem.ReadU32(c.V0 + 560);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 560, c.V0);
                    }
                    callNext = c.V0 == 0;
                    // S0 is cleared before the chain. A nonzero result from entry 56/60 therefore
                    // leaves S0 at 0, and entry 72/76 is skipped.
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(16, 0, c.S0);
                    }
                    if (!callNext) {
                        c.V0 = mem.ReadU32(c.V1 + 104);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 104, c.V0);
                        }
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 56);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.V0 + 56, c.A0);
                        }
                        c.V0 = mem.ReadU32(c.V0 + 60);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 60, c.V0);
                        }
                        temp_0 = c.V1;
                        temp_1 = c.A0;
                        c.A0 = temp_0 + temp_1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 3, 4, c.A0, temp_0, temp_1);
                        }
                        c.RA = 0x80013C88;
                        Dispatcher.Call(c, m, c.V0);
                        if (c.V0 == 0) {
                            c.V0 = mem.ReadU8(c.S1 + 556);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            temp_0 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                            }
                            temp_0 = c.S1;
                            temp_1 = c.V0;
                            c.V0 = temp_0 + temp_1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                            }
                            c.V1 = mem.ReadU32(c.V0 + 4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.V0 + 4, c.V1);
                            }
                            c.V0 = mem.ReadU32(c.V1 + 104);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 104, c.V0);
                            }
                            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 64);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.V0 + 64, c.A0);
                            }
                            c.V0 = mem.ReadU32(c.V0 + 68);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 68, c.V0);
                            }
                            temp_0 = c.V1;
                            temp_1 = c.A0;
                            c.A0 = temp_0 + temp_1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 3, 4, c.A0, temp_0, temp_1);
                            }
                            c.RA = 0x80013CC4;
                            Dispatcher.Call(c, m, c.V0);
                            temp_0 = c.V0;
                            // Setting S0 when the result is below 1 unsigned makes S0 = 1 exactly
                            // when entry 64/68 returned 0.
                            c.S0 = (uint)(c.V0 < 1 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltiu(16, 2, 1, c.S0, temp_0);
                            }
                        }
                        callNext = c.S0 != 0;
                    }
                    if (callNext) {
                        c.V0 = mem.ReadU8(c.S1 + 556);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        temp_0 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                        }
                        temp_0 = c.S1;
                        temp_1 = c.V0;
                        c.V0 = temp_0 + temp_1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                        }
                        c.V1 = mem.ReadU32(c.V0 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.V0 + 4, c.V1);
                        }
                        c.V0 = mem.ReadU32(c.V1 + 104);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 104, c.V0);
                        }
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 72);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.V0 + 72, c.A0);
                        }
                        c.V0 = mem.ReadU32(c.V0 + 76);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 76, c.V0);
                        }
                        temp_0 = c.V1;
                        temp_1 = c.A0;
                        c.A0 = temp_0 + temp_1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 3, 4, c.A0, temp_0, temp_1);
                        }
                        c.RA = 0x80013D04;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S1 + 556);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    temp_0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                    }
                    temp_0 = c.S1;
                    temp_1 = c.V0;
                    c.V0 = temp_0 + temp_1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                    }
                    // The S1+36+4i slot's entry at 72/76 is reached only inside the block for a
                    // nonzero S1+4+4i slot. When that slot is zero, this call is skipped too.
                    c.V1 = mem.ReadU32(c.V0 + 36);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.V0 + 36, c.V1);
                    }
                    if (c.V1 != 0) {
                        c.V0 = mem.ReadU32(c.V1 + 104);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 104, c.V0);
                        }
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 72);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.V0 + 72, c.A0);
                        }
                        c.V0 = mem.ReadU32(c.V0 + 76);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 + 76, c.V0);
                        }
                        temp_0 = c.V1;
                        temp_1 = c.A0;
                        c.A0 = temp_0 + temp_1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 3, 4, c.A0, temp_0, temp_1);
                        }
                        c.RA = 0x80013D40;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
                c.V0 = mem.ReadU8(c.S1 + 556);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_0);
                }
                temp_0 = c.S1;
                temp_1 = c.V0;
                c.V0 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 2, c.V0, temp_0, temp_1);
                }
                c.A0 = mem.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.V0 + 12, c.A0);
                }
                // T0 is set before the conditional Draw and set again after it, because T0 is not
                // preserved across the call. Both paths then reach the masking with T0 =
                // 0x1F800000.
                c.T0 = 0x1F800000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(8, c.T0);
                }
                if (c.A0 != 0) {
                    c.A1 = 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.RA = 0x80013D68;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Draw__7tScreenb(c, m);
                    c.T0 = 0x1F800000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(8, c.T0);
                    }
                }
                temp_0 = c.T0;
                c.T0 = c.T0 | 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(8, 8, 4, c.T0, temp_0);
                }
                c.A0 = mem.ReadU32(c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.T0, c.A0);
                }
                // The per-pass rectangle holds 0, the halfword at S5+2 plus the halfword at
                // S1+340, 0x200, and S4. For example, with base 0 and S4 = 120, pass 1 queues (0,
                // 120, 0x200, 120) and pass 0 queues (0, 0, 0x200, 120).
                temp_0 = c.SP;
                c.A1 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, 16, c.A1, temp_0);
                }
                mem.WriteU16(c.SP + 16, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.SP + 16, 0u);
                }
                c.V1 = mem.ReadU16(c.S5 + 2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S5 + 2, c.V1);
                }
                // The offset is read back from S1+340 because T2, which held it, is not preserved
                // across the calls in the pass.
                c.A2 = mem.ReadU16(c.S1 + 340);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(6, c.S1 + 340, c.A2);
                }
                c.V0 = 0x200;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                temp_0 = c.V1;
                temp_1 = c.A2;
                c.V1 = temp_0 + temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 6, c.V1, temp_0, temp_1);
                }
                c.A2 = 0x1F800000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(6, c.A2);
                }
                c.A2 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(6, c.A2, c.A2);
                }
                // A3 becomes the high-byte mask 0xFF000000 for this splice, and S2 supplies the
                // low-24-bit mask.
                c.A3 = 0xFF000000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(7, c.A3);
                }
                mem.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20, c.V0);
                }
                mem.WriteU16(c.SP + 22, (ushort)c.S4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(20, c.SP + 22, c.S4);
                }
                mem.WriteU16(c.SP + 18, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 18, c.V1);
                }
                // This is the same linking step as before the loop: the packet takes the head's
                // low 24 bits, the free pointer advances by 12, and the head takes the packet
                // address's low 24 bits.
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A0, c.V1);
                }
                c.V0 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A2, c.V0);
                }
                temp_0 = c.V1;
                temp_1 = c.A3;
                c.V1 = temp_0 & temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 7, c.V1, temp_0, temp_1);
                }
                temp_0 = c.V0;
                temp_1 = c.S2;
                c.V0 = temp_0 & temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 18, c.V0, temp_0, temp_1);
                }
                temp_0 = c.V1;
                temp_1 = c.V0;
                c.V1 = temp_0 | temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_0, temp_1);
                }
                mem.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.A0, c.V1);
                }
                c.V1 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.A2, c.V1);
                }
                temp_0 = c.A0;
                c.V0 = c.A0 + 12;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 4, 12, c.V0, temp_0);
                }
                mem.WriteU32(c.T0, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.T0, c.V0);
                }
                temp_0 = c.A0;
                temp_1 = c.S2;
                c.V0 = temp_0 & temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 4, 18, c.V0, temp_0, temp_1);
                }
                temp_0 = c.V1;
                temp_1 = c.A3;
                c.V1 = temp_0 & temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 7, c.V1, temp_0, temp_1);
                }
                temp_0 = c.V1;
                temp_1 = c.V0;
                c.V1 = temp_0 | temp_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_0, temp_1);
                }
                mem.WriteU32(c.A2, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.A2, c.V1);
                }
                c.RA = 0x80013DDC;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Each pass ends by queuing its own draw-area packet, after that pass's Draw and
                // slot calls.
                nfs4_nfs4.SetDrawArea_nfs4(c, m);
                temp_0 = c.S3;
                // S3 is decremented, and the loop stops when its low 16 bits read as negative.
                // From 1 the value becomes 0 and the loop continues; from 0, 0xFFFFFFFF shifted
                // left by 16 is 0xFFFF0000, which is negative, so there are exactly two passes.
                c.V0 = c.S3 - 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, -1, c.V0, temp_0);
                }
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(19, 2, c.S3);
                }
                temp_0 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, temp_0);
                }
                if ((int)c.V0 < 0) {
                    break;
                }
                // V0 is rebuilt from S4 for the next pass's multiply, because the calls in this
                // pass overwrote it.
                temp_0 = c.S4;
                c.V0 = c.S4 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 20, 16, c.V0, temp_0);
                }
            }
            temp_0 = c.S4;
            c.V0 = c.S4 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 20, 16, c.V0, temp_0);
            }
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The byte at S1+556 gets back the value saved in S6 at entry, undoing the pass-index
            // writes.
            mem.WriteU8(c.S1 + 556, (byte)c.S6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 556, c.S6);
            }
            // The word at 0x8013E6B0 is read again and passed to Draw_StopRenderingView__Fi,
            // followed by Draw_StopFrameRender__Fv.
            c.A0 = mem.ReadU32(c.V0 - 6480);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.V0 - 6480, c.A0);
            }
            c.RA = 0x80013E04;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.Draw_StopRenderingView__Fi(c, m);
            c.RA = 0x80013E0C;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.Draw_StopFrameRender__Fv(c, m);
            // The epilogue reloads RA and S0 to S6 from the same slots the prologue used, so the
            // caller sees its registers unchanged.
            c.RA = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 68, c.RA);
            }
            c.S6 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 64, c.S6);
            }
            c.S5 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 60, c.S5);
            }
            c.S4 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 56, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 52, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 48, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 44, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 40, c.S0);
            }
            temp_0 = c.SP;
            // Adding 72 returns SP to its value at entry.
            c.SP = c.SP + 72;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 72, c.SP, temp_0);
            }
        }
    }
}
