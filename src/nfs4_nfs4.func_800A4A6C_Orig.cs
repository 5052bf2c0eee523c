/*
 * Builds a run of 52-byte output records inside a fixed global block from two data blocks whose
 * pointers come back from func_800E63D4. It only does so when the count word at offset 428 of that
 * block is positive. In that case it twice formats text with sprintf into a 64-byte stack buffer
 * and passes that buffer, with 16, to func_800E63D4, keeping the two returned pointers in S0 and
 * S1. It then walks 44-byte input records from the first block and looks up each record's key byte
 * among 204-byte entries of the second block, writing thirteen words per output record. Both
 * pointers finally go to purgememadr, and the saved registers and stack are restored.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800A4A6C_Orig(CpuContext c, IMemory m) {
        // m must really be a PSMemory, or the cast throws InvalidCastException; callees still
        // receive m typed as IMemory.
        PSMemory b = (PSMemory)m;
        uint temp_sp = c.SP;
        // Opens a 96-byte frame: SP+16 up to SP+79 is the sprintf buffer and SP+80 to SP+91 hold
        // S0, S1 and RA, so nothing else may be stored in that range until the epilogue.
        c.SP = c.SP - 96u;
        if (Pgxp.CpuTracking) {
            // Each PgxpCpu call repeats the operation just done, using MIPS register numbers (2 is
            // V0, 3 is V1, 4 to 7 are A0 to A3, 8 to 15 are T0 to T7, 16 and 17 are S0 and S1, 29
            // is SP, 31 is RA) and the operand values from before the write; dropping one leaves
            // stale tracking for that register.
            PgxpCpu.Addi(29, 29, unchecked((short)-96), c.SP, temp_sp);
        }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint temp_v0_502 = c.V0;
        // A0 is the base of the global block used throughout: offsets 12, 24, 428, 432 and 444
        // onward are relative to it. It is rebuilt into A1 and T6 later because A0 is reused as an
        // argument register.
        c.A0 = c.V0 + 17572u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 2, unchecked((short)17572), c.A0, temp_v0_502);
        }
        // These three saves must come before any call, since sprintf, func_800E63D4 and
        // purgememadr may change RA, S0 and S1; the epilogue reloads them from the same slots.
        b.WriteU32(c.SP + 88u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 88u, c.RA);
        }
        b.WriteU32(c.SP + 84u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 84u, c.S1);
        }
        b.WriteU32(c.SP + 80u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 80u, c.S0);
        }
        // The count at offset 428 gates all work: zero or negative skips straight to the epilogue,
        // so nothing is formatted, written or purged.
        c.V0 = b.ReadU32(c.A0 + 428u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.A0 + 428u, c.V0);
        }
        if ((int)c.V0 <= 0) {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint temp_v0_498_7 = c.V0;
            // A1 holds the same fixed address for both sprintf calls; as the second argument it is
            // the format string sprintf reads.
            c.A1 = c.V0 - 6800u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 2, unchecked((short)-6800), c.A1, temp_v0_498_7);
            }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint temp_v0_485 = c.V0;
            // A2 first points 148 bytes before the word it loads next. That word sits at the same
            // absolute address the second formatting run reads directly, so both runs format the
            // same value.
            c.A2 = c.V0 + 30496u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 2, unchecked((short)30496), c.A2, temp_v0_485);
            }
            c.V1 = b.ReadU32(c.A0 + 12u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 12u, c.V1);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Records whether A3 already received the alternative address, so the shared default
            // below does not overwrite it.
            bool altArgumentSet = false;
            // A3 becomes base+26552 if the word at offset 12 equals 1, or if the word at offset 24
            // is positive. Only when offset 12 is not 1 and offset 24 is zero or negative does A3
            // become base+26540. For example, offset12=0 with offset24=-1 gives +26540, while
            // offset12=1 gives +26552 without offset 24 being read.
            if (c.V1 == c.V0) {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = b.ReadU32(c.A0 + 24u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A0 + 24u, c.V0);
                }
                if ((int)c.V0 > 0) {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    uint temp_v0_472_2 = c.V0;
                    c.A3 = c.V0 + 26540u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 2, unchecked((short)26540), c.A3, temp_v0_472_2);
                    }
                    altArgumentSet = true;
                }
            }
            // Default taken by both the offset-12 == 1 case and the positive offset-24 case; V0
            // still holds the upper address loaded in each of those branches.
            if (!altArgumentSet) {
                uint temp_v0_455 = c.V0;
                c.A3 = c.V0 + 26552u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 2, unchecked((short)26552), c.A3, temp_v0_455);
                }
            }
            // Replaces the pointer in A2 with the word it points at, so sprintf gets that value as
            // its first variadic argument and the chosen A3 address as its second.
            c.A2 = b.ReadU32(c.A2 + 148u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.A2 + 148u, c.A2);
            }
            uint temp_sp_428 = c.SP;
            // SP+16 is sprintf's destination; the text must fit in the 64 bytes below the
            // saved-register slots at SP+80, or it overwrites the saved S0, S1 and RA.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, temp_sp_428);
            }
            // RA gets a fixed value before each call, as a jump-and-link would set it; keep each
            // constant paired with its call.
            c.RA = 2148158172u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            sprintf(c, m);
            uint temp_sp_429 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, temp_sp_429);
            }
            // func_800E63D4 receives the freshly formatted buffer in A0 and 16 in A1; its V0
            // result becomes the pointer held in S0.
            c.A1 = 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148158184u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_800E63D4(c, m);
            uint temp_sp_430 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, temp_sp_430);
            }
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            uint temp_a1 = c.A1;
            c.A1 = c.A1 - 6800u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)-6800), c.A1, temp_a1);
            }
            c.A3 = 2147811328u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(7, c.A3);
            }
            uint temp_a3 = c.A3;
            // Second formatting run: it uses the same format address and the same loaded word, but
            // A3 is base+26564 whatever the earlier branch chose.
            c.A3 = c.A3 + 26564u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 7, unchecked((short)26564), c.A3, temp_a3);
            }
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.A2 = b.ReadU32(c.V1 + 30644u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.V1 + 30644u, c.A2);
            }
            // S0 must take the first func_800E63D4 result before the second sprintf call can
            // overwrite V0; being callee-saved, S0 survives the calls that follow.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 2148158220u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            sprintf(c, m);
            uint temp_sp_431 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, temp_sp_431);
            }
            c.A1 = 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148158232u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_800E63D4(c, m);
            uint temp_s0 = c.S0;
            // T0 starts 12 bytes into the first block, past a header whose first two words are
            // counts; the next steps skip over the sections those counts size.
            c.T0 = c.S0 + 12u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(8, 16, unchecked((short)12), c.T0, temp_s0);
            }
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            uint temp_v1_191 = c.V1;
            c.A1 = c.V1 + 17572u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 3, unchecked((short)17572), c.A1, temp_v1_191);
            }
            uint temp_v1_193 = c.A1;
            c.T3 = c.A1 + 444u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(11, 5, unchecked((short)444), c.T3, temp_v1_193);
            }
            // T4 is the output record index i, counting passes from 0 for the end test.
            c.T4 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(12, 0, c.T4);
            }
            // S1 keeps the second result; from here S0 is the block of 44-byte records and S1 the
            // block of 204-byte entries, and both stay live until purgememadr.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 2, c.S1);
            }
            c.V1 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0, c.V1);
            }
            c.A0 = b.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
            }
            c.V0 = b.ReadU32(c.A1 + 428u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A1 + 428u, c.V0);
            }
            // T1 is the first word of the second block: the number of 204-byte entries that follow
            // it at S1+4.
            c.T1 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(9, c.S1, c.T1);
            }
            uint temp_v1_222 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_222);
            }
            uint temp_t0_120 = c.T0;
            uint temp_v1_224 = c.V1;
            // After this add, T0 = S0 + 12 + 4*n0, where n0 is the word at S0.
            c.T0 = temp_t0_120 + temp_v1_224;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(8, 8, 3, c.T0, temp_t0_120, temp_v1_224);
            }
            uint temp_a0_158 = c.A0;
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 4, 2, c.V1, temp_a0_158);
            }
            uint temp_v1_226 = c.V1;
            uint temp_a0_160 = c.A0;
            // 4*n1 + n1 = 5*n1, and the shift below makes 20*n1 for the word n1 at S0+4; for
            // example, n1=3 skips 60 bytes.
            c.V1 = temp_v1_226 + temp_a0_160;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 4, c.V1, temp_v1_226, temp_a0_160);
            }
            uint temp_v1_228 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_228);
            }
            // k, the word at offset 432 of the global block, selects the first 44-byte record to
            // read.
            c.A0 = b.ReadU32(c.A1 + 432u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.A1 + 432u, c.A0);
            }
            uint temp_t0_123 = c.T0;
            uint temp_v1_230 = c.V1;
            c.T0 = temp_t0_123 + temp_v1_230;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(8, 8, 3, c.T0, temp_t0_123, temp_v1_230);
            }
            uint temp_a0_163 = c.A0;
            c.V1 = c.A0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 4, 1, c.V1, temp_a0_163);
            }
            uint temp_v1_232 = c.V1;
            uint temp_a0_165 = c.A0;
            c.V1 = temp_v1_232 + temp_a0_165;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 4, c.V1, temp_v1_232, temp_a0_165);
            }
            uint temp_v1_234 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_234);
            }
            uint temp_v1_235 = c.V1;
            uint temp_a0_167 = c.A0;
            // 3k shifted to 12k, minus k, gives 11k, and the shift below makes 44k. With n0=2,
            // n1=1 and k=2, the start is S0 + 12 + 8 + 20 + 88 = S0 + 128.
            c.V1 = temp_v1_235 - temp_a0_167;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 4, c.V1, temp_v1_235, temp_a0_167);
            }
            uint temp_v1_237 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_237);
            }
            // Both arms add 44k to T0. The count at offset 428 has just been read again; if it is
            // no longer positive the copy loop is skipped, but both pointers are still purged.
            if ((int)c.V0 <= 0) {
                uint temp_t0_125 = c.T0;
                uint temp_v1_238 = c.V1;
                c.T0 = temp_t0_125 + temp_v1_238;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(8, 8, 3, c.T0, temp_t0_125, temp_v1_238);
                }
            } else {
                uint temp_t0_127 = c.T0;
                uint temp_v1_240 = c.V1;
                c.T0 = temp_t0_127 + temp_v1_240;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(8, 8, 3, c.T0, temp_t0_127, temp_v1_240);
                }
                uint temp_s1_131 = c.S1;
                // T2 = S1+4 is the first 204-byte entry; entry j lies at T2 + 204*j.
                c.T2 = c.S1 + 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(10, 17, unchecked((short)4), c.T2, temp_s1_131);
                }
                // T5 = -1 (all bits set) is written into three output fields whenever offset 12 of
                // the global block equals 1.
                c.T5 = uint.MaxValue;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(13, c.T5);
                }
                c.T6 = c.A1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(14, 5, c.T6);
                }
                uint temp_t6 = c.T6;
                // A2 sits 12 bytes into each 52-byte output record, so its fields are reached from
                // -8 to +36. Output record i starts at global block + 444 + 52*i, the same place
                // T3 writes.
                c.A2 = c.T6 + 456u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 14, unchecked((short)456), c.A2, temp_t6);
                }
                uint temp_t0_128 = c.T0;
                // A3 = T0+1 addresses byte 1 of the current input record; A3 keeps that record's
                // byte 1 for the whole pass, even after T0 has moved on.
                c.A3 = c.T0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 8, unchecked((short)1), c.A3, temp_t0_128);
                }
                // Do-while: once entered, it runs at least one pass. Interrupts.Poll is called at
                // the top of every pass of this loop and of the inner search.
                do {
                    Interrupts.Poll(c, m);
                    bool entryMatched = false;
                    // With an entry count of zero, the search is skipped and entry 0 at T2 is
                    // used.
                    if (c.T1 == 0) {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                    } else {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        // A1 is byte 0 of the current input record, zero-extended: the key looked
                        // up among the entries.
                        c.A1 = b.ReadU8(c.T0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(5);
                        }
                        c.V1 = c.T2;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(3, 10, c.V1);
                        }
                        do {
                            Interrupts.Poll(c, m);
                            // The entry's first byte is sign-extended while the key is not, so a
                            // key of 128 or more never compares equal and ends up using entry 0.
                            c.V0 = (uint)(sbyte)b.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            // A match leaves A0 as the entry index j with V0 = 1, because the
                            // search only continues while A0 < T1.
                            if (c.V0 == c.A1) {
                                uint temp_a0_190 = c.A0;
                                uint temp_t1_138 = c.T1;
                                c.V0 = (uint)(temp_a0_190 < temp_t1_138 ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sltu(2, 4, 9, c.V0, temp_a0_190, temp_t1_138);
                                }
                                break;
                            }
                            uint temp_a0_191 = c.A0;
                            uint temp_t1_139 = c.T1;
                            c.V0 = (uint)(temp_a0_191 < temp_t1_139 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltu(2, 4, 9, c.V0, temp_a0_191, temp_t1_139);
                            }
                            uint temp_a0_192 = c.A0;
                            c.A0 = c.A0 + 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, temp_a0_192);
                            }
                            uint temp_a0_193 = c.A0;
                            uint temp_t1_140 = c.T1;
                            c.V0 = (uint)(temp_a0_193 < temp_t1_140 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltu(2, 4, 9, c.V0, temp_a0_193, temp_t1_140);
                            }
                            // When the index reaches T1 without a match, the search ends with V0 =
                            // 0; for example, T1=3 checks entries 0, 1 and 2 and stops with A0=3.
                            if (c.V0 == 0) {
                                uint temp_v1_242 = c.V1;
                                c.V1 = c.V1 + 204u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(3, 3, unchecked((short)204), c.V1, temp_v1_242);
                                }
                                uint temp_a0_194 = c.A0;
                                uint temp_t1_141 = c.T1;
                                c.V0 = (uint)(temp_a0_194 < temp_t1_141 ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sltu(2, 4, 9, c.V0, temp_a0_194, temp_t1_141);
                                }
                                break;
                            }
                            uint temp_v1_241 = c.V1;
                            c.V1 = c.V1 + 204u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, unchecked((short)204), c.V1, temp_v1_241);
                            }
                        } while (true);
                        if (c.V0 != 0) {
                            uint temp_a0_195 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 4, 1, c.V0, temp_a0_195);
                            }
                            entryMatched = true;
                        } else {
                            uint temp_a0_196 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 4, 1, c.V0, temp_a0_196);
                            }
                        }
                    }
                    // When no entry matched, the index falls back to 0, so an unknown key reuses
                    // the first entry instead of ending the loop.
                    if (!entryMatched) {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        uint temp_a0_197 = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 4, 1, c.V0, temp_a0_197);
                        }
                    }
                    uint temp_v0_569 = c.V0;
                    uint temp_a0_198 = c.A0;
                    c.V0 = temp_v0_569 + temp_a0_198;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_569, temp_a0_198);
                    }
                    uint temp_v0_570 = c.V0;
                    // 3j*16 + 3j = 51j, and the shift by 2 makes 204j; adding T2 gives the matched
                    // entry, so j=2 gives S1 + 4 + 408.
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 2, 4, c.V1, temp_v0_570);
                    }
                    uint temp_v0_571 = c.V0;
                    uint temp_v1_243 = c.V1;
                    c.V0 = temp_v0_571 + temp_v1_243;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_571, temp_v1_243);
                    }
                    uint temp_v0_572 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_572);
                    }
                    uint temp_v0_573 = c.V0;
                    uint temp_t2 = c.T2;
                    c.V0 = temp_v0_573 + temp_t2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 10, c.V0, temp_v0_573, temp_t2);
                    }
                    c.V0 = b.ReadU8(c.V0 + 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    // Output word 0 (at T3) is byte 1 of the matched entry, stored zero-extended.
                    b.WriteU32(c.T3, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.T3, c.V0);
                    }
                    // Output word 4 gets input byte 1 and output word 16 gets input byte 2, both
                    // zero-extended.
                    c.V0 = b.ReadU8(c.A3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    b.WriteU32(c.A2 - 8u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 - 8u, c.V0);
                    }
                    c.V0 = b.ReadU8(c.A3 + 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    b.WriteU32(c.A2 + 4u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 + 4u, c.V0);
                    }
                    // Output word 20 is the signed halfword at input offset 4, sign-extended to 32
                    // bits.
                    c.V0 = (uint)unchecked((short)b.ReadU16(c.A3 + 3u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A3 + 3u, c.V0);
                    }
                    b.WriteU32(c.A2 + 8u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 + 8u, c.V0);
                    }
                    c.V1 = b.ReadU32(c.T6 + 12u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.T6 + 12u, c.V1);
                    }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Offset 12 of the global block is re-read on each pass. Unless it equals 1,
                    // output words 24, 28 and 32 take the signed halfwords at input offsets 6, 8
                    // and 10; when it is 1, all three become -1.
                    if (c.V1 != c.V0) {
                        c.V0 = (uint)unchecked((short)b.ReadU16(c.A3 + 5u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A3 + 5u, c.V0);
                        }
                        b.WriteU32(c.A2 + 12u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.A2 + 12u, c.V0);
                        }
                        c.V0 = (uint)unchecked((short)b.ReadU16(c.A3 + 7u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A3 + 7u, c.V0);
                        }
                        b.WriteU32(c.A2 + 16u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.A2 + 16u, c.V0);
                        }
                        c.V0 = (uint)unchecked((short)b.ReadU16(c.A3 + 9u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A3 + 9u, c.V0);
                        }
                        b.WriteU32(c.A2 + 20u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.A2 + 20u, c.V0);
                        }
                    } else {
                        b.WriteU32(c.A2 + 12u, c.T5);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(13, c.A2 + 12u, c.T5);
                        }
                        b.WriteU32(c.A2 + 16u, c.T5);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(13, c.A2 + 16u, c.T5);
                        }
                        b.WriteU32(c.A2 + 20u, c.T5);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(13, c.A2 + 20u, c.T5);
                        }
                    }
                    uint temp_t0_156 = c.T0;
                    // T0 and T3 move to the next input and output records here, but A3 still
                    // points at this record's byte 1 for the reads below until it steps by 44
                    // later in the pass.
                    c.T0 = c.T0 + 44u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(8, 8, unchecked((short)44), c.T0, temp_t0_156);
                    }
                    uint temp_t3 = c.T3;
                    c.T3 = c.T3 + 52u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(11, 11, unchecked((short)52), c.T3, temp_t3);
                    }
                    uint temp_a0_199 = c.A0;
                    c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 4, 1, c.V1, temp_a0_199);
                    }
                    // Output word 36 is the halfword at input offset 14, zero-extended unlike the
                    // other halfwords. Output words 40, 44 and 48 copy the words at input offsets
                    // 16, 20 and 24 unchanged.
                    c.V0 = b.ReadU16(c.A3 + 13u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A3 + 13u, c.V0);
                    }
                    uint temp_v1_245 = c.V1;
                    uint temp_a0_201 = c.A0;
                    c.V1 = temp_v1_245 + temp_a0_201;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 4, c.V1, temp_v1_245, temp_a0_201);
                    }
                    b.WriteU32(c.A2 + 24u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 + 24u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A3 + 15u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A3 + 15u, c.V0);
                    }
                    uint temp_t4 = c.T4;
                    // A1 = i+1, the number of records written once this pass ends.
                    c.A1 = c.T4 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 12, unchecked((short)1), c.A1, temp_t4);
                    }
                    b.WriteU32(c.A2 + 28u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 + 28u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A3 + 19u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A3 + 19u, c.V0);
                    }
                    c.T4 = c.A1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(12, 5, c.T4);
                    }
                    b.WriteU32(c.A2 + 32u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 + 32u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A3 + 23u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.A3 + 23u, c.V0);
                    }
                    uint temp_a1_130 = c.A1;
                    // Shifting left by 16 here and arithmetically right by 16 later keeps only the
                    // low 16 bits as a signed value, so the end test compares a 16-bit count;
                    // 32768 would read as -32768 and the loop would go on.
                    c.A1 = c.A1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(5, 5, 16, c.A1, temp_a1_130);
                    }
                    b.WriteU32(c.A2 + 36u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 + 36u, c.V0);
                    }
                    uint temp_v1_244 = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 4, c.V0, temp_v1_244);
                    }
                    uint temp_v1_246 = c.V1;
                    uint temp_v0_585 = c.V0;
                    c.V1 = temp_v1_246 + temp_v0_585;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_246, temp_v0_585);
                    }
                    uint temp_v1_247 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_247);
                    }
                    // Input byte 1 indexes a byte table inside the matched entry: output word 8 is
                    // the byte at entry + 132 + b, so b=5 reads entry+137.
                    c.V0 = b.ReadU8(c.A3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    uint temp_v1_248 = c.V1;
                    uint temp_t2_95 = c.T2;
                    c.V1 = temp_v1_248 + temp_t2_95;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 10, c.V1, temp_v1_248, temp_t2_95);
                    }
                    uint temp_v1_249 = c.V1;
                    uint temp_v0_588 = c.V0;
                    c.V0 = temp_v1_249 + temp_v0_588;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 3, 2, c.V0, temp_v1_249, temp_v0_588);
                    }
                    c.V0 = b.ReadU8(c.V0 + 132u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    uint temp_a1_131 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(5, 5, 16, c.A1, temp_a1_131);
                    }
                    b.WriteU32(c.A2 - 4u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A2 - 4u, c.V0);
                    }
                    // Input byte 1 also picks a 4-byte slot at entry + 68 + 4*b; the word there
                    // and the byte at slot offset 70 are combined below.
                    c.V0 = b.ReadU8(c.A3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    uint temp_a3_110 = c.A3;
                    c.A3 = c.A3 + 44u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 7, unchecked((short)44), c.A3, temp_a3_110);
                    }
                    uint temp_v0_589 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_589);
                    }
                    uint temp_v1_250 = c.V1;
                    uint temp_v0_591 = c.V0;
                    c.V1 = temp_v1_250 + temp_v0_591;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_250, temp_v0_591);
                    }
                    c.V0 = b.ReadU32(c.V1 + 68u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 68u, c.V0);
                    }
                    c.A0 = b.ReadU8(c.V1 + 70u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(4);
                    }
                    uint temp_v0_592 = c.V0;
                    // The result is (low byte of the word << 16) | (word & 0xFF00) | byte at +70,
                    // with a zero top byte. For example, a word ending in 0x2211 with 0x33 at +70
                    // gives 0x112233.
                    c.V1 = c.V0 & 65280u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 2, (ushort)65280, c.V1, temp_v0_592);
                    }
                    uint temp_a0_205 = c.A0;
                    uint temp_v1_251 = c.V1;
                    c.A0 = temp_a0_205 | temp_v1_251;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(4, 4, 3, c.A0, temp_a0_205, temp_v1_251);
                    }
                    uint temp_v0_594 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)255, c.V0, temp_v0_594);
                    }
                    uint temp_v0_595 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_595);
                    }
                    uint temp_a0_206 = c.A0;
                    uint temp_v0_596 = c.V0;
                    c.A0 = temp_a0_206 | temp_v0_596;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(4, 4, 2, c.A0, temp_a0_206, temp_v0_596);
                    }
                    // Output word 12 receives the packed value.
                    b.WriteU32(c.A2, c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(4, c.A2, c.A0);
                    }
                    // The count at offset 428 is re-read on every pass, so the bound follows any
                    // change to it. The loop leaves after the pass whose i+1 is no longer below
                    // the count, so a count of 3 writes records 0, 1 and 2.
                    c.V0 = b.ReadU32(c.T6 + 428u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.T6 + 428u, c.V0);
                    }
                    uint temp_a1_135 = c.A1;
                    uint temp_v0_598 = c.V0;
                    c.A1 = (uint)((int)temp_a1_135 < (int)temp_v0_598 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(5, 5, 2, c.A1, temp_a1_135, temp_v0_598);
                    }
                    if (c.A1 == 0) {
                        break;
                    }
                    uint temp_a2_108 = c.A2;
                    // A2 steps to the next output record only when another pass follows.
                    c.A2 = c.A2 + 52u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, unchecked((short)52), c.A2, temp_a2_108);
                    }
                } while (true);
                uint temp_a2_109 = c.A2;
                c.A2 = c.A2 + 52u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 6, unchecked((short)52), c.A2, temp_a2_109);
                }
            }
            // Both pointers go to purgememadr in A0, S0 first and then S1; neither block is read
            // after this.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148158720u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.RA = 2148158728u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
        }
        // The epilogue reloads RA, S1 and S0 from the slots saved at entry and releases the
        // 96-byte frame; both the skipped path and the processing path end here.
        c.RA = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 88u, c.RA);
        }
        c.S1 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        }
        uint temp_sp_499 = c.SP;
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, temp_sp_499);
        }
    }
}
