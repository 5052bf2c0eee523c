/*
 * Selects a song index and adjusts stream volume in a state block whose address is read from
 * GP+472, working directly on CpuContext registers and PSMemory words. When the block pointer is
 * non-null, a non-null name in A0 is passed to AudioMus_BuildPattern. If the block's word at +8 is
 * still zero afterwards, the name is formatted with sprintf into a stack buffer at SP+16 and
 * passed to BuildPattern again, but only when strlen is below 61. If the word at +0 is set, a new
 * index below the count at +8 is chosen from GetRCnt results and stored at +0x0C, with SNDSTRM_vol
 * or SNDSTRM_autovol called depending on the flag at +0x14 and the sign of the old index. S0–S3
 * and RA are saved in a 168-byte frame, and V0 returns the word at +8, or 0 when the block pointer
 * is null.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioMus_PlaySong__FPc_Orig(CpuContext c, IMemory m) {
            // The cast gives access to ReadU32 and WriteU32 and throws InvalidCastException if m
            // is any other IMemory implementation.
            PSMemory prs = (PSMemory)m;
            // V0 gets the state-block pointer stored at GP+472. Later stages re-read this word
            // from GP+472 rather than keeping it in a register across calls.
            c.V0 = prs.ReadU32(c.GP + 472u);
            // Each Pgxp.CpuTracking block mirrors the register operation just performed into
            // PgxpCpu. The integers are register indices of the operands, for example 19 for S3
            // and 4 for A0 in the move below, followed by the resulting and source values.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.GP + 472u, c.V0);
            }
            // The frame layout is as follows: SP+16 starts the sprintf buffer, which is 128 bytes
            // up to the save area. S0, S1, S2, S3 and RA are kept at SP+144, 148, 152, 156 and
            // 160.
            uint spBefore = c.SP;
            c.SP = c.SP - 168u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -168, c.SP, spBefore);
            }
            prs.WriteU32(c.SP + 156u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 156u, c.S3);
            }
            // S3 keeps the name pointer for the whole method because A0 is rebuilt for each
            // callee's arguments. Every later test for "was a name given" checks S3.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 4, c.S3);
            }
            prs.WriteU32(c.SP + 160u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 160u, c.RA);
            }
            prs.WriteU32(c.SP + 152u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 152u, c.S2);
            }
            prs.WriteU32(c.SP + 148u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 148u, c.S1);
            }
            // A null state pointer skips all work and V0 = 0 becomes the return value. S0 is still
            // saved in this arm because the shared epilogue restores S0 unconditionally.
            if (c.V0 == 0) {
                prs.WriteU32(c.SP + 144u, c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(16, c.SP + 144u, c.S0);
                }
                c.V0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            } else {
                prs.WriteU32(c.SP + 144u, c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(16, c.SP + 144u, c.S0);
                }
                // A null name skips both BuildPattern attempts and goes straight to index
                // selection.
                if (c.S3 != 0) {
                    // Before each call, RA is loaded with a fixed address matching that call site.
                    // The caller's RA was saved at SP+160 and comes back in the epilogue, so these
                    // overwrites do not affect the return.
                    c.RA = 0x8007B9F8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // A0 has not been touched since entry, so BuildPattern receives the name
                    // pointer unchanged.
                    AudioMus_BuildPattern__FPc(c, m);
                    c.V0 = prs.ReadU32(c.GP + 472u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                    }
                    c.V0 = prs.ReadU32(c.V0 + 8u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
                    }
                    // A zero word at +8 after the first BuildPattern triggers a second attempt
                    // using the name formatted through sprintf.
                    if (c.V0 == 0) {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 19, c.A0);
                        }
                        c.RA = 0x8007BA18;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // strlen(S3) returns the length in V0. It is copied to nameLength so the
                        // Pgxp record can still see the source operand after V0 is overwritten by
                        // the compare.
                        strlen(c, m);
                        uint nameLength = c.V0;
                        // This is an unsigned less-than-61 test. Length 60 gives 1 and the name is
                        // formatted. Length 61 or more gives 0 and the second attempt is skipped.
                        c.V0 = (c.V0 < 0x3D) ? 1U : 0U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sltiu(2, 2, 0x3D, c.V0, nameLength);
                        }
                        // Both arms load the same upper half into A1, but only the formatting arm
                        // goes on to use it.
                        if (c.V0 == 0) {
                            c.A1 = 0x80140000;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(5, c.A1);
                            }
                        } else {
                            c.A1 = 0x80140000;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(5, c.A1);
                            }
                            uint bufferSp = c.SP;
                            c.A0 = c.SP + 0x10u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, bufferSp);
                            }
                            // The format address is 0x80140000 − 0x25E8 = 0x8013DA18. The sprintf
                            // arguments are A0 = buffer at SP+16, A1 = format and A2 = name from
                            // S3.
                            uint formatHigh = c.A1;
                            c.A1 -= 0x25E8u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 5, -9704, c.A1, formatHigh);
                            }
                            c.A2 = c.S3;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(6, 19, c.A2);
                            }
                            c.RA = 0x8007BA34;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            sprintf(c, m);
                            // The formatted text in the stack buffer is what BuildPattern
                            // receives. The buffer exists only inside this frame, so nothing may
                            // keep a pointer to it after return.
                            uint patternSp = c.SP;
                            c.A0 = c.SP + 0x10u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, 16, c.A0, patternSp);
                            }
                            c.RA = 0x8007BA3C;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            AudioMus_BuildPattern__FPc(c, m);
                        }
                    }
                }
                // V1 holds the state pointer through the selection logic. The word at +0 gates the
                // whole selection.
                c.V1 = prs.ReadU32(c.GP + 472u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.GP + 472u, c.V1);
                }
                c.V0 = prs.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                // A zero at +0 skips selection. V0 is zeroed here but is overwritten by the final
                // read of +8 before returning.
                if (c.V0 == 0) {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 0, c.V0);
                    }
                } else {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 0, c.V0);
                    }
                    // The count at +8 moves into S0. A count of zero leaves S0 = 0 and still
                    // reaches the flag handling at +0x14 below.
                    c.V0 = prs.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
                    }
                    if (c.V0 == 0) {
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 2, c.S0);
                        }
                    } else {
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 2, c.S0);
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Any count other than 1 computes a fresh index. A count of exactly 1
                        // forces index 0. Both arms write V0, which is 1 at this point, to +0x24.
                        if (c.S0 != c.V0) {
                            prs.WriteU32(c.V1 + 0x24u, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.V1 + 0x24u, c.V0);
                            }
                            // Without a name, the new index is built to differ from the current
                            // one at +0x0C. With a name, it is simply a GetRCnt-derived value
                            // modulo the count.
                            if (c.S3 == 0) {
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 0, c.A0);
                                }
                                c.V0 = prs.ReadU32(c.V1 + 0x0Cu);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.V1 + 0x0Cu, c.V0);
                                }
                                // S1 = count − 1 is the divisor for the offset and S2 = current +
                                // 1 is the base. Both sit in callee-saved registers so they
                                // survive the GetRCnt calls.
                                uint countBefore = c.S0;
                                c.S1 = c.S0 - 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(17, 16, -1, c.S1, countBefore);
                                }
                                uint currentBefore = c.V0;
                                c.S2 = c.V0 + 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(18, 2, 1, c.S2, currentBefore);
                                }
                                c.RA = 0x8007BAF0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // The first GetRCnt result only chooses a branch by its sign. The
                                // value actually used is a second GetRCnt result, negated when the
                                // first was zero or negative.
                                GetRCnt(c, m);
                                if ((int)c.V0 > 0) {
                                    c.A0 = 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(4, 0, c.A0);
                                    }
                                    c.RA = 0x8007BB00;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    GetRCnt(c, m);
                                } else {
                                    c.A0 = 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(4, 0, c.A0);
                                    }
                                    c.RA = 0x8007BB10;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    GetRCnt(c, m);
                                    uint zeroValue = 0;
                                    uint counterValue = c.V0;
                                    // The negation wraps in uint arithmetic. A counter of 5 gives
                                    // 0xFFFFFFFB, which is −5 as a signed dividend.
                                    c.V0 = zeroValue - counterValue;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sub(2, 0, 2, c.V0, zeroValue, counterValue);
                                    }
                                }
                                // This is a signed division of the counter value by count − 1,
                                // with HI receiving the remainder. A zero divisor leaves LO and HI
                                // unchanged. The 0x80000000 / −1 case is set by hand because
                                // int.MinValue / −1 throws OverflowException in C#.
                                uint tmpLo = c.V0;
                                uint tmpHi = c.S1;
                                if (tmpHi != 0) {
                                    if (tmpLo == 0x80000000U && tmpHi == 0xFFFFFFFFU) {
                                        c.LO = 0x80000000U;
                                        c.HI = 0;
                                    } else {
                                        c.LO = (uint)((int)tmpLo / (int)tmpHi);
                                        c.HI = (uint)((int)tmpLo % (int)tmpHi);
                                    }
                                }
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Div(2, 17, c.HI, c.LO, tmpLo, tmpHi, true);
                                }
                                // Bios.Break runs after the division when the divisor is zero and,
                                // below, when the pair is 0x80000000 / −1. At ends up as
                                // 0x80000000 in both arms, so these tests only decide whether
                                // Break runs.
                                if (c.S1 == 0) {
                                    Bios.Break(c, m);
                                }
                                c.At = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(1, c.At);
                                }
                                if (c.S1 != c.At) {
                                    c.At = 0x80000000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                } else {
                                    c.At = 0x80000000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                    if (c.V0 == c.At) {
                                        Bios.Break(c, m);
                                    }
                                }
                                // The remainder r is added to current + 1. For example, with count
                                // 5, current 2 and second counter value 13: 13 % 4 = 1, then 2 + 1
                                // + 1 = 4.
                                c.V1 = c.HI;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mfhi(3, c.V1, c.HI);
                                }
                                uint nextBase = c.S2;
                                uint randomOffset = c.V1;
                                c.V1 = nextBase + randomOffset;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 18, 3, c.V1, nextBase, randomOffset);
                                }
                                // The sum is reduced modulo the count. Continuing the example, 4 %
                                // 5 = 4, so the index moves from 2 to 4. With non-negative current
                                // and counter, r lies in 0..count−2, so current + 1 + r modulo
                                // count can never land back on current.
                                uint tmpLo2 = c.V1;
                                uint tmpHi2 = c.S0;
                                if (tmpHi2 != 0) {
                                    if (tmpLo2 == 0x80000000U && tmpHi2 == 0xFFFFFFFFU) {
                                        c.LO = 0x80000000U;
                                        c.HI = 0;
                                    } else {
                                        c.LO = (uint)((int)tmpLo2 / (int)tmpHi2);
                                        c.HI = (uint)((int)tmpLo2 % (int)tmpHi2);
                                    }
                                }
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Div(3, 16, c.HI, c.LO, tmpLo2, tmpHi2, true);
                                }
                                // The divisor here is the count itself, which was already checked
                                // non-zero and not 1 on this path.
                                if (c.S0 == 0) {
                                    Bios.Break(c, m);
                                }
                                c.At = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(1, c.At);
                                }
                                if (c.S0 != c.At) {
                                    c.At = 0x80000000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                } else {
                                    c.At = 0x80000000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                    if (c.V1 == c.At) {
                                        Bios.Break(c, m);
                                    }
                                }
                                // S0 now holds the new index, which is stored at +0x0C below.
                                c.V0 = c.HI;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mfhi(2, c.V0, c.HI);
                                }
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(16, 2, c.S0);
                                }
                            } else {
                                // With a name, A0 is zeroed twice and the same sign-then-reread
                                // GetRCnt pattern runs. The index is just that value modulo the
                                // count, for example counter 13 with count 5 gives 3.
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 0, c.A0);
                                }
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 0, c.A0);
                                }
                                c.RA = 0x8007BA88;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                GetRCnt(c, m);
                                if ((int)c.V0 > 0) {
                                    c.A0 = 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(4, 0, c.A0);
                                    }
                                    c.RA = 0x8007BA98;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    GetRCnt(c, m);
                                } else {
                                    c.A0 = 0u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Move(4, 0, c.A0);
                                    }
                                    c.RA = 0x8007BAA8;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    GetRCnt(c, m);
                                    uint negZero = 0;
                                    uint negCounter = c.V0;
                                    c.V0 = negZero - negCounter;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sub(2, 0, 2, c.V0, negZero, negCounter);
                                    }
                                }
                                // Dividing by the full count lets the remainder span 0..count−1,
                                // so unlike the nameless path it may equal the current index.
                                uint tmpLo = c.V0;
                                uint tmpHi = c.S0;
                                if (tmpHi != 0) {
                                    if (tmpLo == 0x80000000U && tmpHi == 0xFFFFFFFFU) {
                                        c.LO = 0x80000000U;
                                        c.HI = 0;
                                    } else {
                                        c.LO = (uint)((int)tmpLo / (int)tmpHi);
                                        c.HI = (uint)((int)tmpLo % (int)tmpHi);
                                    }
                                }
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Div(2, 16, c.HI, c.LO, tmpLo, tmpHi, true);
                                }
                                if (c.S0 == 0) {
                                    Bios.Break(c, m);
                                }
                                c.At = 0xFFFFFFFFu;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(1, c.At);
                                }
                                if (c.S0 != c.At) {
                                    c.At = 0x80000000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                } else {
                                    c.At = 0x80000000u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(1, c.At);
                                    }
                                    if (c.V0 == c.At) {
                                        Bios.Break(c, m);
                                    }
                                }
                                c.V1 = c.HI;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Mfhi(3, c.V1, c.HI);
                                }
                                // S0 holds the new index for the store at +0x0C below.
                                c.S0 = c.V1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(16, 3, c.S0);
                                }
                            }
                        } else {
                            // With a count of exactly 1 the only valid index is 0, so no counter
                            // read or division is needed.
                            prs.WriteU32(c.V1 + 0x24u, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.V1 + 0x24u, c.V0);
                            }
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 0, c.S0);
                            }
                        }
                        // The state pointer is reloaded from GP+472 because V1 was reused for the
                        // remainder arithmetic on the nameless path.
                        c.V1 = prs.ReadU32(c.GP + 472u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.GP + 472u, c.V1);
                        }
                        c.V0 = prs.ReadU32(c.V1 + 0x14u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V1 + 0x14u, c.V0);
                        }
                        // A zero flag at +0x14 leads to a SNDSTRM call. A non-zero flag only
                        // rewrites +0x14 as 1 and stores the new index.
                        if (c.V0 == 0) {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // The old index at +0x0C is read before it is overwritten. A negative
                            // value takes the SNDSTRM_vol arm.
                            c.V0 = prs.ReadU32(c.V1 + 0x0Cu);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V1 + 0x0Cu, c.V0);
                            }
                            if ((int)c.V0 < 0) {
                                // A1 is loaded with 0x7D0 and then cleared, so SNDSTRM_vol
                                // receives A0 = word at +0x70 and A1 = 0. The word at +0x20 is
                                // zeroed before the call.
                                c.A1 = 0x7D0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(5, c.A1);
                                }
                                c.A0 = prs.ReadU32(c.V1 + 0x70u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(4, c.V1 + 0x70u, c.A0);
                                }
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 0, c.A1);
                                }
                                prs.WriteU32(c.V1 + 0x20u, 0u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.V1 + 0x20u, 0u);
                                }
                                c.RA = 0x8007BBEC;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                SNDSTRM_vol(c, m);
                                c.V0 = prs.ReadU32(c.GP + 472u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                                }
                                // The new index is stored after SNDSTRM_vol returns and before
                                // func_8007ACE4 is called. The pointer is re-read from GP+472 for
                                // this store.
                                prs.WriteU32(c.V0 + 0x0Cu, c.S0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(16, c.V0 + 0x0Cu, c.S0);
                                }
                                c.RA = 0x8007BBF8;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                func_8007ACE4(c, m);
                            } else {
                                // A non-negative old index calls SNDSTRM_autovol with A0 = word at
                                // +0x70, A1 = 0x7D0 (2000) and A2 = 0.
                                c.A1 = 0x7D0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(5, c.A1);
                                }
                                c.A0 = prs.ReadU32(c.V1 + 0x70u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(4, c.V1 + 0x70u, c.A0);
                                }
                                c.A2 = 0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(6, 0, c.A2);
                                }
                                c.RA = 0x8007BBBC;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                SNDSTRM_autovol(c, m);
                                c.V0 = prs.ReadU32(c.GP + 472u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                                }
                                c.V1 = 0x7D0u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(3, c.V1);
                                }
                                // After autovol returns, several fields are updated. +0x20 gets
                                // the same 2000 passed as A1. +0x14 becomes 1, so a later call
                                // reaches the non-zero-flag arm and skips SNDSTRM. The index goes
                                // to +0x0C and +0x28 is cleared.
                                prs.WriteU32(c.V0 + 0x20u, c.V1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(3, c.V0 + 0x20u, c.V1);
                                }
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(3, c.V1);
                                }
                                prs.WriteU32(c.V0 + 0x14u, c.V1);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(3, c.V0 + 0x14u, c.V1);
                                }
                                prs.WriteU32(c.V0 + 0x0Cu, c.S0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(16, c.V0 + 0x0Cu, c.S0);
                                }
                                prs.WriteU32(c.V0 + 0x28u, 0u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.V0 + 0x28u, 0u);
                                }
                            }
                        } else {
                            // When the flag is already set, only the flag (rewritten as 1) and the
                            // index change, and no SNDSTRM call happens.
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            prs.WriteU32(c.V1 + 0x14u, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.V1 + 0x14u, c.V0);
                            }
                            prs.WriteU32(c.V1 + 0x0Cu, c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(16, c.V1 + 0x0Cu, c.S0);
                            }
                        }
                        // Every path with a non-zero word at +0 converges here. +0x10 is set to 1
                        // and +0x1C cleared. +0x18 is set to 1 only when a name was given and is
                        // left as it was otherwise.
                        c.V0 = prs.ReadU32(c.GP + 472u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                        }
                        c.V1 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(3, c.V1);
                        }
                        prs.WriteU32(c.V0 + 0x10u, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.V0 + 0x10u, c.V1);
                        }
                        if (c.S3 == 0) {
                            prs.WriteU32(c.V0 + 0x1Cu, 0u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.V0 + 0x1Cu, 0u);
                            }
                        } else {
                            prs.WriteU32(c.V0 + 0x1Cu, 0u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.V0 + 0x1Cu, 0u);
                            }
                            prs.WriteU32(c.V0 + 0x18u, c.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(3, c.V0 + 0x18u, c.V1);
                            }
                        }
                    }
                    // The return value is the word at +8 whenever the state pointer is non-null,
                    // whichever branches ran.
                    c.V0 = prs.ReadU32(c.GP + 472u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.GP + 472u, c.V0);
                    }
                    c.V0 = prs.ReadU32(c.V0 + 8u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 + 8u, c.V0);
                    }
                }
            }
            // The epilogue restores RA, S3, S2, S1 and S0 from the slots written on entry and pops
            // the 168-byte frame. Both the null-pointer path and the normal path end here.
            c.RA = prs.ReadU32(c.SP + 160u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 160u, c.RA);
            }
            c.S3 = prs.ReadU32(c.SP + 156u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 156u, c.S3);
            }
            c.S2 = prs.ReadU32(c.SP + 152u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 152u, c.S2);
            }
            c.S1 = prs.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 148u, c.S1);
            }
            c.S0 = prs.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 144u, c.S0);
            }
            uint spAfter = c.SP;
            c.SP = c.SP + 168u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 168, c.SP, spAfter);
            }
        }
    }
}
