/*
 * Wraps a zero-terminated guest string into lines that fit a rectangle's width, draws each line
 * with the Font_ routines, and returns in V0 how far the rectangle's y field moved. The text is
 * first copied into a stack buffer. Each pass of the main loop skips leading spaces, guesses a
 * line end from the width, measures the candidate with textpixels, and backs the end off to
 * earlier word breaks until the line fits. The chosen line is copied into a second stack buffer
 * and placed by the justify mode. It is drawn unless a flag argument is set, and the rectangle's y
 * then advances by a step chosen from the font number. All state lives in the CpuContext
 * registers, the guest stack frame and the rectangle in guest memory, and each operation is
 * mirrored into Pgxp when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Guest calling convention as the code reads it. A0 is the string and A1 points at a rectangle
    /// of 16-bit fields: x at +0, y at +2 and width at +4. A2 is a tint value and A3 a justify
    /// mode. The caller's fifth and sixth stack words, read here at SP+728 and SP+732, are the font
    /// number and a flag that suppresses drawing when nonzero. The rectangle's y field is rewritten
    /// in place once per line, and V0 returns the new y minus the old y.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib_Orig(CpuContext c, IMemory m)
    {
        // The cast gives typed byte, halfword and word access to guest memory; by C# rules it
        // throws if the IMemory passed in is not a PSMemory.
        PSMemory bus = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;
        // The 712-byte guest frame holds: the current line at SP+16..143 (128 bytes), the working
        // copy of the text at SP+144..655 (512 bytes), the starting y at SP+656, the line step at
        // SP+664, and the saved registers at SP+672..711. SP+720 and above is the caller's
        // argument area.
        prev = c.SP;
        c.SP -= 712u;
        // Each Pgxp call replays the operation just done into the tracker, using MIPS register
        // numbers: 29 is SP, 31 is RA, 16 to 23 are S0 to S7, 30 is FP, 2 and 3 are V0 and V1, 4
        // to 7 are A0 to A3, and 8 is T0.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -712, c.SP, prev);
        }
        // S1 is saved before it is overwritten, because it becomes the font number for the first
        // part of the routine and later serves as the line-end index.
        bus.WriteU32(c.SP + 676u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 676u, c.S1);
        }
        // The fifth argument sits in the caller's frame at its SP+16, which is SP+728 after this
        // 712-byte frame was opened.
        c.S1 = bus.ReadU32(c.SP + 728u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 728u, c.S1);
        }
        bus.WriteU32(c.SP + 672u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 672u, c.S0);
        }
        // The string pointer moves to S0 because argument registers are not kept across the calls
        // that follow.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        bus.WriteU32(c.SP + 700u, c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(23, c.SP + 700u, c.S7);
        }
        // S7 holds the rectangle pointer for the whole call. It is read at +0, +2 and +4 and
        // written at +2.
        c.S7 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(23, 5, c.S7);
        }
        // RA, FP and S2 to S6 are stored so the epilogue can restore every callee-saved register
        // this routine changes.
        bus.WriteU32(c.SP + 708u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 708u, c.RA);
        }
        bus.WriteU32(c.SP + 704u, c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(30, c.SP + 704u, c.FP);
        }
        bus.WriteU32(c.SP + 696u, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 696u, c.S6);
        }
        bus.WriteU32(c.SP + 692u, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 692u, c.S5);
        }
        bus.WriteU32(c.SP + 688u, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 688u, c.S4);
        }
        bus.WriteU32(c.SP + 684u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 684u, c.S3);
        }
        bus.WriteU32(c.SP + 680u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 680u, c.S2);
        }
        // A2 and A3 go to their home slots in the caller's frame so the tint and justify mode
        // survive the calls below. They are reloaded from SP+720 and SP+724 inside the line loop.
        bus.WriteU32(c.SP + 720u, c.A2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(6, c.SP + 720u, c.A2);
        }
        bus.WriteU32(c.SP + 724u, c.A3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(7, c.SP + 724u, c.A3);
        }
        // The starting y is sign-extended from 16 bits and parked at SP+656. The value returned at
        // the end is the final y minus this one.
        c.T0 = (uint)(int)(short)bus.ReadU16(c.S7 + 2u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(8, c.S7 + 2u, c.T0);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 17, c.A0);
        }
        bus.WriteU32(c.SP + 656u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(8, c.SP + 656u, c.T0);
        }
        // RA is loaded with the guest return address before each direct call, so the callee sees
        // the link value the guest jump would have set.
        c.RA = 2147619924u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The font is selected from the fifth argument before the length is taken and before any
        // line is measured.
        nfs4_front.FETextRender_SetFont__Fi(c, m);
        // Line step by font number: 0 gives 8, 1 gives 10, and every other value, negatives
        // included, gives 16. For example, font 1 with three drawn lines moves y by 30.
        c.V0 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Font 1 takes the 10-pixel step directly. The slti result computed on this path is not
        // consulted afterwards.
        if (c.S1 == c.V0) {
            prev = c.S1;
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 17, (short)2, c.V0, prev);
            }
            c.T0 = 10u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
        } else {
            prev = c.S1;
            c.V0 = (uint)((int)c.S1 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 17, (short)2, c.V0, prev);
            }
            // A font number of 2 or more falls to the 16-pixel step.
            if (c.V0 == 0) {
                c.T0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
            } else {
                c.T0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
                // Below 2, only exactly 0 narrows the step to 8; negative numbers keep 16.
                if (c.S1 == 0) {
                    c.T0 = 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(8, c.T0);
                    }
                }
            }
        }
        // Only the low 16 bits of the step are stored. It is reloaded as a halfword when y is
        // advanced at the end of each line.
        bus.WriteU16(c.SP + 664u, (ushort)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(8, c.SP + 664u, c.T0);
        }
        // S4 is the start index of the current line in the working copy. Indexes are masked to 16
        // bits before every comparison and address sum below.
        c.S4 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(20, 0, c.S4);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = 2147619980u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // strlen leaves the text length in V0. Both branches below copy it into FP, the loop bound
        // for the whole routine.
        nfs4_nfs4.strlen(c, m);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        // A global word in guest memory picks the text colour: zero keeps colour 1, and any
        // nonzero value switches to colour 15.
        c.V1 = 2147811328u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = bus.ReadU32(c.V1 + 6900u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V1 + 6900u, c.V1);
        }
        if (c.V1 == 0) {
            c.FP = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(30, 2, c.FP);
            }
        } else {
            c.FP = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(30, 2, c.FP);
            }
            c.A0 = 15u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
        }
        c.RA = 2147620016u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The colour is set once before the loop. Only the tint is changed again later, around the
        // offset redraw.
        nfs4_nfs4.Font_TextColor__Fi(c, m);
        // The tint is reloaded from its home slot because the argument registers are not preserved
        // across Font_TextColor.
        c.A0 = bus.ReadU32(c.SP + 720u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.SP + 720u, c.A0);
        }
        c.RA = 2147620028u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.Font_TextTint__Fi(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        prev = c.SP;
        // S0 now points at the working copy in the frame. It is the destination of the move below
        // and becomes the base S3 for every scan that follows.
        c.S0 = c.SP + 144u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(16, 29, 144, c.S0, prev);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 16, c.A1);
        }
        prev = c.FP;
        // Moving length+1 bytes brings the terminator along, so scans that stop on a zero byte end
        // at the text's end.
        c.A2 = c.FP + 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 30, 1, c.A2, prev);
        }
        c.RA = 2147620048u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.blockmove(c, m);
        // Only for font 0, the working copy is handed to a routine reached through the dispatcher
        // by guest address, before any line is built.
        if (c.S1 == 0) {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147620064u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Dispatcher.Call(c, m, 2147641712u);
        }
        // A length of zero, or one that reads as negative, skips layout entirely. y is unchanged
        // and the call returns 0.
        if ((int)c.FP <= 0) {
            c.S3 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 16, c.S3);
            }
        } else {
            c.S3 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 16, c.S3);
            }
            // S6 holds the space character, 32, for the word-break tests.
            c.S6 = 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(22, c.S6);
            }
            prev = c.SP;
            // S5 points at the 128-byte line buffer that each pass fills, measures and draws.
            c.S5 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(21, 29, 16, c.S5, prev);
            }
            prev = c.S4;
            // V0 carries the masked start index into the top of the loop. The loop's final step
            // sets it again for the next pass.
            c.V0 = c.S4 & 65535u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 20, (ushort)65535, c.V0, prev);
            }
            // One pass per output line. Each pass ends with S4 on the next line's start and
            // repeats while that start is below the length.
            while (true) {
                // Every loop in this routine calls Interrupts.Poll once per pass, so interrupt
                // work in the runtime keeps running during long scans.
                Interrupts.Poll(c, m);
                lhs = c.S3;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                }
                c.V0 = bus.ReadU8(c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // A space at the start index begins a skip, so a line never starts with a space.
                // For example, with the text "  ab" and start 0, the skip leaves S4 at 2.
                if (c.V0 != c.S6) {
                    c.V1 = 32u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                } else {
                    c.V1 = 32u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    prev = c.S4;
                    c.S4 = c.S4 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(20, 20, (short)1, c.S4, prev);
                    }
                    // The skip advances S4 while the byte at S4 is still a space. It stops on the
                    // first other byte, which may be the terminator.
                    while (true) {
                        Interrupts.Poll(c, m);
                        prev = c.S4;
                        c.V0 = c.S4 & 65535u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 20, (ushort)65535, c.V0, prev);
                        }
                        lhs = c.S3;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                        }
                        c.V0 = bus.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 != c.V1) {
                            break;
                        }
                        prev = c.S4;
                        c.S4 = c.S4 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(20, 20, (short)1, c.S4, prev);
                        }
                    }
                    // The increment and decrement cancel, leaving S4 on the first non-space byte.
                    prev = c.S4;
                    c.S4 = c.S4 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(20, 20, (short)1, c.S4, prev);
                    }
                    prev = c.S4;
                    c.S4 = c.S4 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(20, 20, -1, c.S4, prev);
                    }
                }
                // The first guess for the line end is start + width/8 + 10 characters. The 16-bit
                // width is sign-extended and shifted right by 3. For example, width 160 and start
                // 5 give 5 + 20 + 10 = 35.
                c.V0 = bus.ReadU16(c.S7 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S7 + 4u, c.V0);
                }
                prev = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 19);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 19, c.V0, prev);
                }
                lhs = c.S4;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 20, 2, c.V0, lhs, rhs);
                }
                prev = c.V0;
                c.S1 = c.V0 + 10u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 2, (short)10, c.S1, prev);
                }
                prev = c.S1;
                c.V0 = c.S1 & 65535u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                }
                // A guess past the text length is clamped to the length, so the line ends at the
                // working copy's terminator.
                lhs = c.FP;
                rhs = c.V0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 30, 2, c.V0, lhs, rhs);
                }
                if (c.V0 == 0) {
                    prev = c.S4;
                    // S2 is the masked start index. It is the lower limit for every backward scan
                    // below.
                    c.S2 = c.S4 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(18, 20, (ushort)65535, c.S2, prev);
                    }
                } else {
                    prev = c.S4;
                    c.S2 = c.S4 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(18, 20, (ushort)65535, c.S2, prev);
                    }
                    c.S1 = c.FP;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(17, 30, c.S1);
                    }
                }
                // The move copies end-start+1 bytes from the line's start into the line buffer.
                // The terminator is then written at offset end-start, replacing the last copied
                // byte. For example, start 5 and end 35 copy 31 bytes and put the terminator at
                // offset 30, so the line holds characters 5 to 34.
                lhs = c.S3;
                rhs = c.S2;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 19, 18, c.A0, lhs, rhs);
                }
                prev = c.SP;
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, 16, c.A1, prev);
                }
                prev = c.S1;
                // S0 is the line length end-start. It is reused after the call to address the
                // terminator slot in the line buffer.
                c.S0 = c.S1 & 65535u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(16, 17, (ushort)65535, c.S0, prev);
                }
                lhs = c.S0;
                rhs = c.S2;
                c.S0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(16, 16, 18, c.S0, lhs, rhs);
                }
                prev = c.S0;
                c.A2 = c.S0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 16, 1, c.A2, prev);
                }
                c.RA = 2147620204u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.blockmove(c, m);
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 21, c.A0);
                }
                lhs = c.S5;
                rhs = c.S0;
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(16, 21, 16, c.S0, lhs, rhs);
                }
                bus.WriteU8(c.S0, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S0, 0u);
                }
                c.RA = 2147620220u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // textpixels measures the line buffer in pixels. Its result is sign-extended from
                // 16 bits and compared with the signed rectangle width.
                nfs4_nfs4.textpixels(c, m);
                prev = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                }
                c.V1 = (uint)(int)(short)bus.ReadU16(c.S7 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S7 + 4u, c.V1);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                }
                lhs = c.V1;
                rhs = c.V0;
                // V1 is 1 when the width is smaller than the measured line, which means the line
                // does not fit.
                c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                }
                // When the first guess already fits, V1 takes the end index. Here the end is
                // exclusive: the character at that index is not part of the line.
                if (c.V1 == 0) {
                    prev = c.S1;
                    c.V1 = c.S1 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 17, (ushort)65535, c.V1, prev);
                    }
                } else {
                    prev = c.S1;
                    c.V1 = c.S1 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 17, (ushort)65535, c.V1, prev);
                    }
                    // The shrink loop moves the end back to the previous word break, cuts the line
                    // there and re-measures. It stops once the line fits or the end reaches the
                    // start. On this path S1 ends as an inclusive index, the last character kept.
                    bool lineFits = false;
                    while (true) {
                        Interrupts.Poll(c, m);
                        lhs = c.S3;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 19, 3, c.V0, lhs, rhs);
                        }
                        c.V0 = bus.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        bool skipTrim = false;
                        // If the character at the end is already a space, the backward scan is
                        // skipped and trimming starts at once.
                        if (c.V0 == c.S6) {
                            c.A0 = 32u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(4, c.A0);
                            }
                        } else {
                            c.A0 = 32u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(4, c.A0);
                            }
                            lhs = c.S2;
                            rhs = c.V1;
                            c.V0 = (uint)(lhs < rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltu(2, 18, 3, c.V0, lhs, rhs);
                            }
                            // The backward scan steps S1 down one character at a time until it
                            // lands on a space or reaches the start index S2. The comparisons are
                            // unsigned on the masked indexes.
                            bool hitLineStart = false;
                            while (true) {
                                Interrupts.Poll(c, m);
                                // The end has reached the start without finding a space, so S1
                                // equals the start.
                                if (c.V0 == 0) {
                                    prev = c.S1;
                                    c.V0 = c.S1 & 65535u;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                                    }
                                    hitLineStart = true;
                                    break;
                                }
                                prev = c.S1;
                                c.V0 = c.S1 & 65535u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                                }
                                prev = c.S1;
                                c.S1 = c.S1 - 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(17, 17, -1, c.S1, prev);
                                }
                                prev = c.S1;
                                c.V1 = c.S1 & 65535u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(3, 17, (ushort)65535, c.V1, prev);
                                }
                                lhs = c.S3;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 19, 3, c.V0, lhs, rhs);
                                }
                                c.V0 = bus.ReadU8(c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                // The scan stops on the first space found going backward, with S1
                                // and V1 on that space.
                                if (c.V0 == c.A0) {
                                    break;
                                }
                                lhs = c.S2;
                                rhs = c.V1;
                                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sltu(2, 18, 3, c.V0, lhs, rhs);
                                }
                            }
                            // After a space was found, V0 is set back to the end index so the test
                            // below reads the character there.
                            if (!hitLineStart) {
                                lhs = c.S2;
                                rhs = c.V1;
                                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sltu(2, 18, 3, c.V0, lhs, rhs);
                                }
                                prev = c.S1;
                                c.V0 = c.S1 & 65535u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                                }
                            }
                            lhs = c.S3;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                            }
                            c.V0 = bus.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            // A non-space at the end means the scan ran down to the start inside
                            // one word. Trimming is skipped and the end stays at the start.
                            if (c.V0 != c.S6) {
                                c.A0 = c.S5;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 21, c.A0);
                                }
                                skipTrim = true;
                            } else {
                                c.A0 = c.S5;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(4, 21, c.A0);
                                }
                            }
                        }
                        // The trim loop steps the end back over a run of spaces to the last
                        // non-space character, stopping early at the start. For example, in "ab
                        // cd" with the end on index 3, S1 moves to 1, the b.
                        if (!skipTrim) {
                            prev = c.SP;
                            c.V1 = c.SP + 144u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 29, 144, c.V1, prev);
                            }
                            c.A0 = 32u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(4, c.A0);
                            }
                            prev = c.S1;
                            c.V0 = c.S1 & 65535u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                            }
                            bool trimmedToStart = false;
                            while (true) {
                                Interrupts.Poll(c, m);
                                lhs = c.S2;
                                rhs = c.V0;
                                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sltu(2, 18, 2, c.V0, lhs, rhs);
                                }
                                // The trim has reached the start with no earlier non-space
                                // character in range, so S1 is left where it is.
                                if (c.V0 == 0) {
                                    trimmedToStart = true;
                                    break;
                                }
                                prev = c.S1;
                                c.S1 = c.S1 - 1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(17, 17, -1, c.S1, prev);
                                }
                                prev = c.S1;
                                c.V0 = c.S1 & 65535u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                                }
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
                                }
                                c.V0 = bus.ReadU8(c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                // The first non-space byte going backward ends the trim, and S1
                                // marks the last character to keep.
                                if (c.V0 != c.A0) {
                                    break;
                                }
                                prev = c.S1;
                                c.V0 = c.S1 & 65535u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                                }
                            }
                            if (!trimmedToStart) {
                                prev = c.S1;
                                c.V0 = c.S1 & 65535u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                                }
                            }
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 21, c.A0);
                            }
                        }
                        // The line is cut right after the kept character: the terminator goes at
                        // offset S1-start+1. With start 0 and S1 = 1, the line buffer reads "ab".
                        prev = c.S1;
                        c.S0 = c.S1 & 65535u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(16, 17, (ushort)65535, c.S0, prev);
                        }
                        lhs = c.S0;
                        rhs = c.S2;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 16, 18, c.V0, lhs, rhs);
                        }
                        lhs = c.V0;
                        rhs = c.S5;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs);
                        }
                        bus.WriteU8(c.V0 + 1u, 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.V0 + 1u, 0u);
                        }
                        c.RA = 2147620404u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // The shortened line is re-measured against the width, in the same way as
                        // the first guess.
                        nfs4_nfs4.textpixels(c, m);
                        prev = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                        }
                        c.V1 = (uint)(int)(short)bus.ReadU16(c.S7 + 4u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.S7 + 4u, c.V1);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
                        }
                        // The line fits. The loop exits with S1 on the last kept character.
                        if (c.V1 == 0) {
                            lhs = c.S2;
                            rhs = c.S0;
                            c.V0 = (uint)(lhs < rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltu(2, 18, 16, c.V0, lhs, rhs);
                            }
                            lineFits = true;
                            break;
                        }
                        lhs = c.S2;
                        rhs = c.S0;
                        c.V0 = (uint)(lhs < rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sltu(2, 18, 16, c.V0, lhs, rhs);
                        }
                        // The end is no longer above the start, so shrinking stops. The
                        // end-equals-start branch further down handles this case.
                        if (c.V0 == 0) {
                            break;
                        }
                        // Otherwise the loop runs again from the current end. That character is
                        // not a space, so the next pass scans back to the space before this word.
                        prev = c.S1;
                        c.V1 = c.S1 & 65535u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(3, 17, (ushort)65535, c.V1, prev);
                        }
                    }
                    if (!lineFits) {
                        prev = c.S1;
                        c.V1 = c.S1 & 65535u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(3, 17, (ushort)65535, c.V1, prev);
                        }
                    }
                    // V1 leaves with the end index, which is compared with the start next.
                    prev = c.S1;
                    c.V1 = c.S1 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 17, (ushort)65535, c.V1, prev);
                    }
                }
                // If the end equals the start, no break point let the line fit, or the text has
                // run out. The line is then widened to the whole first word instead of being left
                // empty.
                prev = c.S4;
                c.V0 = c.S4 & 65535u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 20, (ushort)65535, c.V0, prev);
                }
                if (c.V1 != c.V0) {
                    lhs = c.V1;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 3, 19, c.V0, lhs, rhs);
                    }
                } else {
                    lhs = c.V1;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 3, 19, c.V0, lhs, rhs);
                    }
                    // The shrink loop may have put a terminator at line offset 1, so the byte from
                    // start+1 is copied back there first.
                    c.V0 = bus.ReadU8(c.V0 + 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    bus.WriteU8(c.SP + 17u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 17u, c.V0);
                    }
                    lhs = c.S3;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 19, 3, c.V0, lhs, rhs);
                    }
                    c.V0 = bus.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    // A terminator at the end index means there is no word to extend.
                    if (c.V0 == 0) {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 19, c.A0);
                        }
                    } else {
                        c.A0 = c.S3;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 19, c.A0);
                        }
                        lhs = c.A0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
                        }
                        bool hitSpace = false;
                        // The forward scan moves S1 up until it reaches a space or the terminator.
                        // A0 and A1 both hold the working copy base.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = bus.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 == c.S6) {
                                c.A1 = c.A0;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Move(5, 4, c.A1);
                                }
                                hitSpace = true;
                                break;
                            }
                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 4, c.A1);
                            }
                            prev = c.S1;
                            c.S1 = c.S1 + 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                            }
                            prev = c.S1;
                            c.V1 = c.S1 & 65535u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Andi(3, 17, (ushort)65535, c.V1, prev);
                            }
                            lhs = c.A1;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 5, 3, c.V0, lhs, rhs);
                            }
                            c.V0 = bus.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 == 0) {
                                break;
                            }
                            lhs = c.A0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
                            }
                        }
                        if (!hitSpace) {
                            lhs = c.A0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
                            }
                        }
                    }
                    // A terminator at offset S1-start ends the line just before the space or
                    // terminator found, so a word wider than the rectangle is kept whole.
                    prev = c.S1;
                    c.V0 = c.S1 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                    }
                    prev = c.S4;
                    c.V1 = c.S4 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 20, (ushort)65535, c.V1, prev);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    }
                    lhs = c.S5;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 21, 2, c.V0, lhs, rhs);
                    }
                    bus.WriteU8(c.V0, 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.V0, 0u);
                    }
                }
                // To find the next line's start, the code scans forward from the end index to the
                // next space. On the shrink path S1 is on the last kept character, so this lands
                // on the space right after it. On the first-guess path a word cut at the end is
                // scanned through to its end.
                prev = c.S1;
                c.V1 = c.S1 & 65535u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 17, (ushort)65535, c.V1, prev);
                }
                lhs = c.S3;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 19, 3, c.V0, lhs, rhs);
                }
                c.V0 = bus.ReadU8(c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                bool spaceAhead = false;
                // At the terminator there is nothing further. S1 stays on the length, so the outer
                // loop ends after this line.
                if (c.V0 == 0) {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 19, c.A0);
                    }
                } else {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 19, c.A0);
                    }
                    lhs = c.A0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
                    }
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = bus.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 == c.S6) {
                            c.A1 = c.A0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 4, c.A1);
                            }
                            spaceAhead = true;
                            break;
                        }
                        c.A1 = c.A0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 4, c.A1);
                        }
                        prev = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                        }
                        prev = c.S1;
                        c.V1 = c.S1 & 65535u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(3, 17, (ushort)65535, c.V1, prev);
                        }
                        lhs = c.A1;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 5, 3, c.V0, lhs, rhs);
                        }
                        c.V0 = bus.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 == 0) {
                            break;
                        }
                        lhs = c.A0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
                        }
                    }
                    if (!spaceAhead) {
                        lhs = c.A0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 4, 3, c.V0, lhs, rhs);
                        }
                    }
                }
                bool noSpaceAhead = false;
                if (!spaceAhead) {
                    prev = c.S1;
                    c.V0 = c.S1 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                    }
                    lhs = c.S3;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                    }
                    c.V0 = bus.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    // If the forward scan stopped on the terminator, there are no spaces to skip.
                    if (c.V0 != c.S6) {
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 21, c.A0);
                        }
                        noSpaceAhead = true;
                    } else {
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 21, c.A0);
                        }
                    }
                }
                // The run of spaces after the word is skipped, so the next line starts on a
                // non-space character.
                if (!noSpaceAhead) {
                    prev = c.SP;
                    c.V1 = c.SP + 144u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 29, 144, c.V1, prev);
                    }
                    c.A0 = 32u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(4, c.A0);
                    }
                    // S1 first steps off the space the forward scan stopped on. The +1 and -1
                    // after the loop cancel.
                    prev = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                    }
                    while (true) {
                        Interrupts.Poll(c, m);
                        prev = c.S1;
                        c.V0 = c.S1 & 65535u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
                        }
                        c.V0 = bus.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 != c.A0) {
                            break;
                        }
                        prev = c.S1;
                        c.S1 = c.S1 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                        }
                    }
                    prev = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                    }
                    prev = c.S1;
                    c.S1 = c.S1 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, -1, c.S1, prev);
                    }
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 21, c.A0);
                    }
                }
                // A terminator is written at offset S1-start. On each path above, the string in
                // the line buffer already ends at or before this offset.
                prev = c.S1;
                c.V0 = c.S1 & 65535u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 17, (ushort)65535, c.V0, prev);
                }
                prev = c.S4;
                c.V1 = c.S4 & 65535u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(3, 20, (ushort)65535, c.V1, prev);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                }
                lhs = c.S5;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 21, 2, c.V0, lhs, rhs);
                }
                bus.WriteU8(c.V0, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V0, 0u);
                }
                c.RA = 2147620716u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // The pixel width of the final line goes into A0 for the alignment arithmetic.
                nfs4_nfs4.textpixels(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // The justify mode is read from A3's home slot. Modes 1 and 4 subtract the whole
                // width from x, so x becomes the line's right edge.
                c.T0 = bus.ReadU32(c.SP + 724u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(8, c.SP + 724u, c.T0);
                }
                // x is read zero-extended here. It is sign-extended from 16 bits before drawing.
                c.V1 = bus.ReadU16(c.S7);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S7, c.V1);
                }
                bool alignRight = false;
                if (c.T0 == c.V0) {
                    // S4 takes the next line's start that was found above. Both branches make the
                    // same move.
                    c.S4 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(20, 17, c.S4);
                    }
                    alignRight = true;
                } else {
                    c.S4 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(20, 17, c.S4);
                    }
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.T0 != c.V0) {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        alignRight = true;
                    }
                }
                if (alignRight) {
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                    }
                } else {
                    // Modes 2 and 5 centre the line on x by subtracting half the width, taken as a
                    // signed 16-bit value shifted right by one. For example, x 160 and width 101
                    // give 160 - 50 = 110. Any other mode leaves x as the left edge.
                    bool alignCentre = true;
                    if (c.T0 == c.V0) {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.T0 != c.V0) {
                            alignCentre = false;
                        }
                    }
                    if (alignCentre) {
                        prev = c.A0;
                        c.V0 = c.A0 << 16;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(2, 4, 16, c.V0, prev);
                        }
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 17);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 2, 17, c.V0, prev);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs - rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                        }
                    }
                }
                // A nonzero sixth argument skips drawing. Lines are still measured and y still
                // advances, so the return value gives the text height without anything being
                // drawn.
                c.T0 = bus.ReadU32(c.SP + 732u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(8, c.SP + 732u, c.T0);
                }
                if (c.T0 != 0) {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    }
                } else {
                    prev = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    }
                    // x is sign-extended and kept in S0 for the possible second draw. y comes from
                    // the rectangle, which already includes the steps of earlier lines.
                    prev = c.V1;
                    c.V0 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 16, c.V0, prev);
                    }
                    prev = c.V0;
                    c.S0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(16, 2, 16, c.S0, prev);
                    }
                    c.A2 = (uint)(int)(short)bus.ReadU16(c.S7 + 2u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(6, c.S7 + 2u, c.A2);
                    }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 16, c.A1);
                    }
                    c.RA = 2147620824u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // Draws the line buffer at (x, y).
                    nfs4_nfs4.Font_TextXY__FPcii(c, m);
                    c.T0 = bus.ReadU32(c.SP + 724u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(8, c.SP + 724u, c.T0);
                    }
                    prev = c.T0;
                    // Modes 3, 4 and 5 pass the test justify-3 < 3 as unsigned; smaller modes wrap
                    // to large values and fail. These modes also draw the line a second time at
                    // (x+2, y+1) with tint 0.
                    c.V0 = c.T0 - 3u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 8, -3, c.V0, prev);
                    }
                    prev = c.V0;
                    c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, prev);
                    }
                    if (c.V0 != 0) {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 0, c.A0);
                        }
                        c.RA = 2147620856u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        nfs4_nfs4.Font_TextTint__Fi(c, m);
                        prev = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                        }
                        c.A2 = (uint)(int)(short)bus.ReadU16(c.S7 + 2u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(6, c.S7 + 2u, c.A2);
                        }
                        prev = c.S0;
                        c.A1 = c.S0 + 2u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(5, 16, 2, c.A1, prev);
                        }
                        prev = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(6, 6, 1, c.A2, prev);
                        }
                        c.RA = 2147620876u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        nfs4_nfs4.Font_TextXY__FPcii(c, m);
                        // The caller's tint is restored from its home slot, so later lines start
                        // with it again.
                        c.A0 = bus.ReadU32(c.SP + 720u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.SP + 720u, c.A0);
                        }
                        c.RA = 2147620888u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        nfs4_nfs4.Font_TextTint__Fi(c, m);
                    }
                }
                // The rectangle's y field is advanced by the line step in place, so the caller's
                // rectangle keeps the final y after return.
                c.V0 = bus.ReadU16(c.S7 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S7 + 2u, c.V0);
                }
                c.T0 = bus.ReadU16(c.SP + 664u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(8, c.SP + 664u, c.T0);
                }
                lhs = c.V0;
                rhs = c.T0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
                }
                bus.WriteU16(c.S7 + 2u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S7 + 2u, c.V0);
                }
                // The loop continues while the new start, masked to 16 bits, is below the length
                // in a signed comparison.
                prev = c.S4;
                c.V0 = c.S4 & 65535u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 20, (ushort)65535, c.V0, prev);
                }
                lhs = c.V0;
                rhs = c.FP;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 30, c.V0, lhs, rhs);
                }
                if (c.V0 == 0) {
                    break;
                }
                prev = c.S4;
                c.V0 = c.S4 & 65535u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 20, (ushort)65535, c.V0, prev);
                }
            }
            prev = c.S4;
            c.V0 = c.S4 & 65535u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 20, (ushort)65535, c.V0, prev);
            }
        }
        // The return value is the final y, sign-extended, minus the starting y saved at SP+656.
        c.V0 = (uint)(short)bus.ReadU16(c.S7 + 2u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S7 + 2u, c.V0);
        }
        c.T0 = bus.ReadU32(c.SP + 656u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(8, c.SP + 656u, c.T0);
        }
        // The callee-saved registers are restored from the frame, so S0 to S7, FP and RA regain
        // their values from entry.
        c.RA = bus.ReadU32(c.SP + 708u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 708u, c.RA);
        }
        c.FP = bus.ReadU32(c.SP + 704u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.SP + 704u, c.FP);
        }
        c.S7 = bus.ReadU32(c.SP + 700u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 700u, c.S7);
        }
        c.S6 = bus.ReadU32(c.SP + 696u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 696u, c.S6);
        }
        c.S5 = bus.ReadU32(c.SP + 692u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 692u, c.S5);
        }
        c.S4 = bus.ReadU32(c.SP + 688u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 688u, c.S4);
        }
        c.S3 = bus.ReadU32(c.SP + 684u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 684u, c.S3);
        }
        c.S2 = bus.ReadU32(c.SP + 680u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 680u, c.S2);
        }
        c.S1 = bus.ReadU32(c.SP + 676u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 676u, c.S1);
        }
        c.S0 = bus.ReadU32(c.SP + 672u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 672u, c.S0);
        }
        // For example, with font 1 and three lines starting from y 20, y ends at 50 and the call
        // returns 30.
        lhs = c.V0;
        rhs = c.T0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 8, c.V0, lhs, rhs);
        }
        // The 712-byte frame is popped, returning SP to its value on entry.
        prev = c.SP;
        c.SP = c.SP + 712u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 712, c.SP, prev);
        }
    }
}
