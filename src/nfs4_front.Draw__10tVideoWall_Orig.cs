/*
 * Draws one frame of a video-wall object whose address arrives in A0 and stays in S1 for the whole
 * call. It first moves a fade level at offset 32 by 4 up or down and clamps it to 0..64, with the
 * flags at offsets 30 and 34 choosing the direction. Unless both flags are set and the fade has
 * reached 0, it calls DrawTVLines for each 48-byte entry of the array at offset 0, can draw a
 * scrolling shape with DrawShapeExtended, and can draw a text label. Last, unless the same two
 * flags are set and offset 52 is zero, it calls DrawTV for each entry. S0-S2 and RA are saved in a
 * 72-byte stack frame and restored before returning.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front {
    /// <summary>
    /// Works on the emulated MIPS registers in c: the object pointer comes in A0, callees get their
    /// first four arguments in A0-A3 and later ones in words from SP+16 on, and S0-S2 are restored
    /// at the end so the caller's values survive.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__10tVideoWall_Orig(CpuContext c, IMemory m) {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException here.
        var mem = (PSMemory)m;
        uint spBefore = c.SP;
        // The 72-byte frame holds the saved S0, S1, S2 and RA at 56 to 68, outgoing stack
        // arguments at 16 to 24, and a local block starting at SP+32.
        c.SP = c.SP - 72u;
        // Each Pgxp.CpuTracking block passes the operation just done to the PGXP tracker, using
        // MIPS register numbers (29 is SP, 17 is S1, 31 is RA, 2 is V0).
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-72), c.SP, spBefore);
        }
        mem.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        }
        // From here on S1 is the base for every field access, including the ones made after each
        // call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, c.S1);
        }
        mem.WriteU32(c.SP + 68u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 68u, c.RA);
        }
        mem.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        }
        mem.WriteU32(c.SP + 56u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        }
        // The fade goes up only when offset 30 is zero and offset 34 is non-zero. In every other
        // case it goes down.
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 30u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S1 + 30u, c.V0);
        }
        bool growFade = false;
        if (c.V0 == 0u) {
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 34u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 34u, c.V0);
            }
            growFade = c.V0 != 0u;
        }
        if (!growFade) {
            c.V0 = (uint)mem.ReadU16(c.S1 + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 32u, c.V0);
            }
            // Decrement path. The 16-bit result is written back below, so 0 - 4 is stored as
            // 0xFFFC and reads back as -4 when loaded as signed.
            uint fadeBeforeDec = c.V0;
            c.V0 = c.V0 - 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)(-4), c.V0, fadeBeforeDec);
            }
        } else {
            c.V0 = (uint)mem.ReadU16(c.S1 + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 32u, c.V0);
            }
            uint fadeBeforeInc = c.V0;
            c.V0 = c.V0 + 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)4, c.V0, fadeBeforeInc);
            }
        }
        // Only the low 16 bits are stored. The clamp below works on the signed value read back
        // from memory, not on V0.
        mem.WriteU16(c.S1 + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S1 + 32u, c.V0);
        }
        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.S1 + 32u, c.V1);
        }
        uint fadeLoaded = c.V1;
        // Clamps the fade to 0..64. For example, 62 + 4 = 66 fails the < 65 test and is stored as
        // 64, while 2 - 4 = -2 passes the test and is set to 0 below.
        c.V0 = (uint)((int)c.V1 < 65 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 3, (short)65, c.V0, fadeLoaded);
        }
        if (c.V0 != 0u) {
            // V0 is set to 64 on both paths but only stored on the >= 65 path. Values 0 to 64 stay
            // as they are.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if ((int)c.V1 < 0) {
                mem.WriteU16(c.S1 + 32u, (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.S1 + 32u, 0u);
                }
            }
        } else {
            c.V0 = 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.S1 + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 32u, c.V0);
            }
        }
        c.V0 = (uint)(short)mem.ReadU16(c.S1 + 34u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S1 + 34u, c.V0);
        }
        // The line pass, the shape and the label are skipped together only when offsets 34 and 30
        // are both non-zero and the clamped fade is exactly 0.
        bool skipDraw = false;
        if (c.V0 != 0u) {
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 30u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 30u, c.V0);
            }
            if (c.V0 != 0u) {
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 32u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 32u, c.V0);
                }
                skipDraw = c.V0 == 0u;
            }
        }
        if (!skipDraw) {
            // The entry count at offset 6 is read as a signed 16-bit value. Zero or a negative
            // count runs no iterations.
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 6u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 6u, c.V0);
            }
            if ((int)c.V0 <= 0) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                uint lineIndexInit = c.S0;
                // The loop index is kept as a signed 16-bit value: shifting left by 16 and then
                // arithmetically right by 16 sign-extends its low half. For example, S0 = 3 gives
                // 0x30000 and then 3.
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 16, c.V0, lineIndexInit);
                }
                while (true) {
                    // Polls pending interrupts once per entry so that long loops still service
                    // them.
                    Interrupts.Poll(c, m);
                    uint lineShifted = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, lineShifted);
                    }
                    uint lineIndex = c.V0;
                    // Entry address = base + ((i << 1) + i) << 4 = base + i * 48. For example, i =
                    // 2 gives 6 << 4 = 96 bytes past the array pointer at offset 0.
                    c.A0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 2, 1, c.A0, lineIndex);
                    }
                    uint lineDouble = c.A0;
                    uint lineSingle = c.V0;
                    c.A0 = lineDouble + lineSingle;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 4, 2, c.A0, lineDouble, lineSingle);
                    }
                    c.V0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1, c.V0);
                    }
                    uint lineTriple = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 4, c.A0, lineTriple);
                    }
                    uint lineBase = c.V0;
                    uint lineOffset = c.A0;
                    c.A0 = lineBase + lineOffset;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 2, 4, c.A0, lineBase, lineOffset);
                    }
                    // RA is set to the emulated return address before each call, so a callee that
                    // saves or reads RA sees a consistent value.
                    c.RA = 0x80036e88; // Call return address
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // DrawTVLines gets the entry address in A0. S0 and S1 are relied on to still
                    // hold the counter and the object after it returns.
                    DrawTVLines__FR9tTVConfig(c, m);
                    uint lineCounter = c.S0;
                    c.V0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 16, (short)1, c.V0, lineCounter);
                    }
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(16, 2, c.S0);
                    }
                    uint lineNext = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, lineNext);
                    }
                    // The count is read again on every iteration, so a change to offset 6 during
                    // the loop changes where it stops. With count 5, entries 0 to 4 are drawn, and
                    // the test 5 < 5 then ends the loop.
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 6u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
                    }
                    uint lineNextShifted = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, lineNextShifted);
                    }
                    uint lineNextIndex = c.V0;
                    uint lineCount = c.V1;
                    c.V0 = (uint)((int)lineNextIndex < (int)lineCount ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 2, 3, c.V0, lineNextIndex, lineCount);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    uint lineLoopIndex = c.S0;
                    c.V0 = c.S0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 16, 16, c.V0, lineLoopIndex);
                    }
                }
                uint lineFinalIndex = c.S0;
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 16, c.V0, lineFinalIndex);
                }
            }
            // The clamped fade level decides whether CalcFadeVal runs. A0 gets 48830 in both
            // branches, but only a positive fade uses it.
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 32u, c.V0);
            }
            if ((int)c.V0 <= 0) {
                c.A0 = 48830u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(4, 0, (ushort)48830, c.A0, 0);
                }
            } else {
                c.A0 = 48830u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(4, 0, (ushort)48830, c.A0, 0);
                }
                c.S2 = 128u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(18, c.S2);
                }
                uint fadeMax = c.S2;
                uint fadeLevel = c.V0;
                // The second argument is 128 minus the fade. Since the fade is 1 to 64 here, it
                // falls in 64 to 127; for example, fade 64 gives 64 and fade 4 gives 124.
                c.A1 = fadeMax - fadeLevel;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(5, 18, 2, c.A1, fadeMax, fadeLevel);
                }
                c.RA = 0x80036ec4; // Call return address
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // CalcFadeVal returns in V0. That value is copied to S0 on both branches below and
                // later becomes the label's fourth argument.
                CalcFadeVal__Fii(c, m);
                // A zero word at offset 40 skips the shape. A non-zero one is also copied into the
                // local block passed to DrawShapeExtended.
                c.V1 = mem.ReadU32(c.S1 + 40u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S1 + 40u, c.V1);
                }
                if (c.V1 == 0u) {
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(16, 2, c.S0);
                    }
                } else {
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(16, 2, c.S0);
                    }
                    // Offset 46 is the divisor for the scroll below. The shape is drawn only when
                    // it is positive, so the divide never sees zero or -1.
                    c.V0 = (uint)(short)mem.ReadU16(c.S1 + 46u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S1 + 46u, c.V0);
                    }
                    if ((int)c.V0 <= 0) {
                        c.V0 = 48830u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Ori(2, 0, (ushort)48830, c.V0, 0);
                        }
                    } else {
                        c.V0 = 48830u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Ori(2, 0, (ushort)48830, c.V0, 0);
                        }
                        // Fills two words of the local block at SP+32: 48830 at its byte 4 and the
                        // offset-40 word at its byte 20. The block's address is passed later as
                        // the seventh argument.
                        mem.WriteU32(c.SP + 36u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 36u, c.V0);
                        }
                        c.V0 = mem.ReadU32(c.S1 + 40u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S1 + 40u, c.V0);
                        }
                        mem.WriteU32(c.SP + 52u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 52u, c.V0);
                        }
                        // Builds a global address from an upper half plus a negative offset
                        // (0x80140000 - 4212) and loads the word stored there.
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = mem.ReadU32(c.V0 - 4212u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
                        }
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 46u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.S1 + 46u, c.V1);
                        }
                        uint frameCounter = c.V0;
                        // An arithmetic shift by 4 divides by 16, rounding toward negative
                        // infinity. For example, 1000 gives 62 and -20 gives -2.
                        c.V0 = (uint)((int)c.V0 >> 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 2, 4, c.V0, frameCounter);
                        }
                        // Emulates signed MIPS division, with the quotient in LO and the remainder
                        // in HI. A zero divisor leaves both unchanged, and 0x80000000 / -1 yields
                        // 0x80000000 with remainder 0 instead of overflowing in C#.
                        uint dividend = c.V0;
                        uint divisor = c.V1;
                        if (divisor != 0) {
                            if (dividend == 0x80000000 && divisor == 0xFFFFFFFF) {
                                c.LO = 0x80000000u;
                                c.HI = 0x0;
                            }
                            else {
                                c.LO = (uint)((int)dividend / (int)divisor);
                                c.HI = (uint)((int)dividend % (int)divisor);
                            }
                        }
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Div(2, 3, c.HI, c.LO, dividend, divisor, true);
                        }
                        // A BIOS break is raised for a zero divisor, or for -1 with a dividend of
                        // 0x80000000. The positive check on offset 46 means neither case is
                        // reached here.
                        if (c.V1 == 0) {
                            Bios.Break(c, m);
                        }
                        c.At = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(1, c.At);
                        }
                        if (c.V1 != c.At) {
                            c.At = 0x80000000u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                        }
                        else {
                            c.At = 0x80000000u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(1, c.At);
                            }
                            if (c.V0 == c.At) {
                                Bios.Break(c, m);
                            }
                        }
                        // Only the remainder is used. It takes the sign of the dividend, so 62 %
                        // 10 = 2 and -2 % 10 = -2, which keeps the offset inside (-divisor,
                        // divisor).
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Mfhi(8, c.T0, c.HI);
                        }
                        // Register arguments: A1 is the constant 1553, and A2 and A3 are the
                        // signed halves at offsets 48 and 50. A0 is completed below.
                        c.A1 = 1553u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(5, c.A1);
                        }
                        c.A0 = (uint)(short)mem.ReadU16(c.S1 + 44u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.S1 + 44u, c.A0);
                        }
                        c.A2 = (uint)(short)mem.ReadU16(c.S1 + 48u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(6, c.S1 + 48u, c.A2);
                        }
                        c.A3 = (uint)(short)mem.ReadU16(c.S1 + 50u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(7, c.S1 + 50u, c.A3);
                        }
                        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 32u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.S1 + 32u, c.V1);
                        }
                        // Stack arguments: SP+16 gets 128 minus the fade, SP+20 gets 1, and SP+24
                        // gets the address of the block at SP+32.
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        }
                        uint shapeSp = c.SP;
                        c.V0 = c.SP + 32u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 29, (short)32, c.V0, shapeSp);
                        }
                        mem.WriteU32(c.SP + 24u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                        }
                        // S2 still holds 128 from the CalcFadeVal setup, so this is the same 128 -
                        // fade value passed there.
                        uint shapeFadeMax = c.S2;
                        uint shapeFadeLevel = c.V1;
                        c.V1 = shapeFadeMax - shapeFadeLevel;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(3, 18, 3, c.V1, shapeFadeMax, shapeFadeLevel);
                        }
                        mem.WriteU32(c.SP + 16u, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                        }
                        // The first argument is offset 44 moved by the remainder, so it cycles
                        // through divisor steps as the global word advances.
                        uint shapeBase = c.A0;
                        uint shapeScroll = c.T0;
                        c.A0 = shapeBase + shapeScroll;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 4, 8, c.A0, shapeBase, shapeScroll);
                        }
                        c.RA = 0x80036f64; // Call return address
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                    }
                }
                // A negative label id at offset 28 turns the label off. Zero and positive ids draw
                // it, whether or not the shape was drawn.
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 28u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 28u, c.V0);
                }
                if ((int)c.V0 < 0) {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                } else {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 4, c.A1);
                    }
                    c.RA = 0x80036f7c; // Call return address
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // SetABR is called with (1, 1) before the text and with (0, 0) after it, so
                    // the text draws with the changed setting and later drawing does not inherit
                    // it.
                    FETextRender_SetABR__Fib(c, m);
                    c.A0 = (uint)(short)mem.ReadU16(c.S1 + 28u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.S1 + 28u, c.A0);
                    }
                    c.RA = 0x80036f88; // Call return address
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // TextSys_Word takes the id from offset 28 and returns in V0 the value passed
                    // on as the text's first argument.
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 2, c.A0);
                    }
                    // S0 here is the CalcFadeVal result when the fade level was positive. The text
                    // position comes from the signed halves at offsets 36 and 38.
                    c.A3 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(7, 16, c.A3);
                    }
                    c.A1 = (uint)(short)mem.ReadU16(c.S1 + 36u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(5, c.S1 + 36u, c.A1);
                    }
                    c.A2 = (uint)(short)mem.ReadU16(c.S1 + 38u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(6, c.S1 + 38u, c.A2);
                    }
                    // The fifth and sixth arguments, 3 and 2, go to SP+16 and SP+20, where the
                    // shape call put its own stack arguments.
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.SP + 20u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                    }
                    c.RA = 0x80036fac; // Call return address
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    FETextRender_FullTextRGB__FPcssics(c, m);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 0, c.A0);
                    }
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 4, c.A1);
                    }
                    c.RA = 0x80036fb8; // Call return address
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    FETextRender_SetABR__Fib(c, m);
                }
            }
        }
        // A non-zero word at offset 52 forces the TV pass. Otherwise it is skipped when offsets 34
        // and 30 are both non-zero, whatever the fade level.
        c.V0 = mem.ReadU32(c.S1 + 52u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S1 + 52u, c.V0);
        }
        bool skipTvs = false;
        if (c.V0 == 0u) {
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 34u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 34u, c.V0);
            }
            if (c.V0 != 0u) {
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 30u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 30u, c.V0);
                }
                skipTvs = c.V0 != 0u;
            }
        }
        if (!skipTvs) {
            // Same walk as the line pass: a signed 16-bit index over the count at offset 6,
            // entries 48 bytes apart, with the count read again each iteration.
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 6u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 6u, c.V0);
            }
            if ((int)c.V0 <= 0) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                uint tvIndexInit = c.S0;
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 16, c.V0, tvIndexInit);
                }
                while (true) {
                    Interrupts.Poll(c, m);
                    uint tvShifted = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, tvShifted);
                    }
                    uint tvIndex = c.V0;
                    c.A0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 2, 1, c.A0, tvIndex);
                    }
                    uint tvDouble = c.A0;
                    uint tvSingle = c.V0;
                    c.A0 = tvDouble + tvSingle;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 4, 2, c.A0, tvDouble, tvSingle);
                    }
                    c.V0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1, c.V0);
                    }
                    uint tvTriple = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 4, c.A0, tvTriple);
                    }
                    uint tvBase = c.V0;
                    uint tvOffset = c.A0;
                    c.A0 = tvBase + tvOffset;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 2, 4, c.A0, tvBase, tvOffset);
                    }
                    c.RA = 0x80037018; // Call return address
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // DrawTV gets the entry address in A0, in the same form DrawTVLines got it.
                    DrawTV__FR9tTVConfig(c, m);
                    uint tvCounter = c.S0;
                    c.V0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 16, (short)1, c.V0, tvCounter);
                    }
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(16, 2, c.S0);
                    }
                    uint tvNext = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, tvNext);
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 + 6u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S1 + 6u, c.V1);
                    }
                    uint tvNextShifted = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 16, c.V0, tvNextShifted);
                    }
                    uint tvNextIndex = c.V0;
                    uint tvCount = c.V1;
                    c.V0 = (uint)((int)tvNextIndex < (int)tvCount ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 2, 3, c.V0, tvNextIndex, tvCount);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    uint tvLoopIndex = c.S0;
                    c.V0 = c.S0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 16, 16, c.V0, tvLoopIndex);
                    }
                }
                uint tvFinalIndex = c.S0;
                c.V0 = c.S0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 16, c.V0, tvFinalIndex);
                }
            }
        }
        // Restores RA, S2, S1 and S0 from the slots written at entry, so the caller sees its
        // callee-saved registers unchanged.
        c.RA = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 68u, c.RA);
        }
        c.S2 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        }
        uint frameSp = c.SP;
        // Releases the 72-byte frame, returning SP to its value on entry.
        c.SP = c.SP + 72u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)72, c.SP, frameSp);
        }
    }
}
