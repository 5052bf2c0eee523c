/*
 * Reloads the shape textures of a shape-information record on the emulated CPU context, but only
 * when the record's word at offset 4 is nonzero. First, for a range of 32-byte entries, it passes
 * each entry's nonzero ID halfword to Texture_MenuReleaseClutId__Fs and zeroes it. It then clears
 * bit 0 of the flag halfword at offset 18 and calls FETexture_LoadPmxAtOffset once per entry.
 * After that it sets the flag bit again and either keeps or hands the offset-4 buffer to
 * purgememadr. Arguments and results pass only through CpuContext registers and PSMemory, so the
 * order of register setup before each call matters. PreLoad__7tScreen lets a hook in slot 401
 * replace its default body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Inputs: A1 is the record pointer, and A2 and A3 are extra values forwarded to the loader.
    /// Two more arguments sit in the caller's stack slots 16 and 20. Record fields used: +0
    /// entry-array base, +4 buffer word, +8 word that decides the purge, +16 default entry count,
    /// +18 flag halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UploadShapes__7tScreenR17tShapeInformationssss_Orig(CpuContext c, IMemory m) {
        // source and operand hold the pre-operation values that each tracking call needs alongside
        // the result.
        uint source, operand;
        source = c.SP;
        // 64-byte frame: saved registers go at 24..60, and slot 16 is the outgoing fifth argument
        // for the loader call.
        c.SP = c.SP - 64u;
        // Each Pgxp.CpuTracking block repeats the step just done for PGXP tracking, giving
        // hardware register numbers (29 is SP, 31 is RA) and the values involved. All these blocks
        // follow the same pattern and run only when tracking is on.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-64), c.SP, source);
        }
        // SP+80 is the caller's SP+16, the fifth argument: an entry count whose low 16 bits, when
        // nonzero, override the record's own count.
        c.V1 = ((PSMemory)m).ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.SP + 80u, c.V1);
        }
        // SP+84 is the caller's SP+20, the sixth argument: its low 16 bits, sign-extended, are the
        // index of the first entry to process.
        c.A0 = ((PSMemory)m).ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.SP + 84u, c.A0);
        }
        ((PSMemory)m).WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        }
        // The record pointer and the A2/A3 values move into saved registers because the loop sets
        // A0–A3 for its calls, and A1 is overwritten with the loop index.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 5, c.S2);
        }
        ((PSMemory)m).WriteU32(c.SP + 56u, c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(30, c.SP + 56u, c.FP);
        }
        c.FP = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(30, 6, c.FP);
        }
        ((PSMemory)m).WriteU32(c.SP + 52u, c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(23, c.SP + 52u, c.S7);
        }
        c.S7 = c.A3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(23, 7, c.S7);
        }
        ((PSMemory)m).WriteU32(c.SP + 60u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 60u, c.RA);
        }
        ((PSMemory)m).WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 48u, c.S6);
        }
        ((PSMemory)m).WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 44u, c.S5);
        }
        ((PSMemory)m).WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        }
        ((PSMemory)m).WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        }
        ((PSMemory)m).WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        }
        ((PSMemory)m).WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        }
        // A zero word at record+4 means there is nothing to reload, and the function goes straight
        // to the register restore.
        c.V0 = ((PSMemory)m).ReadU32(c.S2 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
        }
        c.S3 = c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19, 3, c.S3);
        }
        if (c.V0 == 0u) {
            c.S6 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(22, 4, c.S6);
            }
        }
        else {
            c.S6 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(22, 4, c.S6);
            }
            source = c.V1;
            // Shifting left by 16 keeps only the low half of the fifth argument, so the test asks
            // whether that halfword is zero.
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 16, c.V0, source);
            }
            if (c.V0 != 0u) {
                source = c.S3;
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 19, 16, c.V0, source);
                }
            }
            else {
                // With no count passed in, the halfword at record+16 is used. It is read
                // zero-extended here, but the shift pair below sign-extends it.
                source = c.S3;
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 19, 16, c.V0, source);
                }
                c.S3 = ((PSMemory)m).ReadU16(c.S2 + 16u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(19, c.S2 + 16u, c.S3);
                }
                source = c.S3;
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 19, 16, c.V0, source);
                }
            }
            source = c.V0;
            // The shift-left-16 then arithmetic-shift-right-16 pair sign-extends a halfword. For
            // example, 0x0003 gives 3, while 0xFFFF gives -1, so the loop is skipped.
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 2, 16, c.V1, source);
            }
            if ((int)c.V1 <= 0) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            }
            else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                source = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 16, c.V0, source);
                }
                source = c.V0;
                // S5 is the signed start offset. Entry indexes are S0+S5 for S0 = 0..count-1.
                c.S5 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(21, 2, 16, c.S5, source);
                }
                c.S4 = c.V1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(20, 3, c.S4);
                }
                source = c.S0;
                operand = c.S5;
                c.V0 = source + operand;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 16, 21, c.V0, source, operand);
                }
                // Release pass. Each entry is 32 bytes, so its address is [record] + (S0+S5)*32.
                // Example: count 3 and offset 2 visit base+64, base+96 and base+128.
                while (true) {
                    // Interrupts are polled once per iteration so emulated interrupts still get
                    // serviced during long loops.
                    Interrupts.Poll(c, m);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S2, c.V1);
                    }
                    source = c.V0;
                    c.S1 = c.V0 << 5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(17, 2, 5, c.S1, source);
                    }
                    source = c.S1;
                    operand = c.V1;
                    c.V1 = source + operand;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 17, 3, c.V1, source, operand);
                    }
                    c.V0 = ((PSMemory)m).ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                    }
                    // The whole word at entry+4 is tested, but only its sign-extended low halfword
                    // is passed as the ID.
                    if (c.V0 != 0u) {
                        c.A0 = unchecked((uint)(int)(short)((PSMemory)m).ReadU16(c.V1 + 4u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(4, c.V1 + 4u, c.A0);
                        }
                        // RA is loaded with a fixed return address before each call, as the
                        // callee's return sequence expects.
                        c.RA = 2147641024u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        nfs4_nfs4.Texture_MenuReleaseClutId__Fs(c, m);
                        // The entry address is rebuilt from the record base after the call.
                        // Writing zero to entry+4 leaves the entry with no ID, so a later release
                        // pass skips it.
                        c.V0 = ((PSMemory)m).ReadU32(c.S2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S2, c.V0);
                        }
                        source = c.S1;
                        operand = c.V0;
                        c.V0 = source + operand;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 17, 2, c.V0, source, operand);
                        }
                        ((PSMemory)m).WriteU32(c.V0 + 4u, 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.V0 + 4u, 0u);
                        }
                    }
                    source = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, source);
                    }
                    source = c.S0;
                    operand = c.S4;
                    // The signed compare ends the loop after exactly count iterations. A do-while
                    // shape is safe here because count was checked to be positive above.
                    c.V0 = (uint)(((int)source < (int)operand) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 16, 20, c.V0, source, operand);
                    }
                    if (c.V0 == 0u) {
                        break;
                    }
                    source = c.S0;
                    operand = c.S5;
                    c.V0 = source + operand;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 16, 21, c.V0, source, operand);
                    }
                }
                source = c.S0;
                operand = c.S5;
                c.V0 = source + operand;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 16, 21, c.V0, source, operand);
                }
            }
            c.V0 = ((PSMemory)m).ReadU16(c.S2 + 18u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S2 + 18u, c.V0);
            }
            source = c.V0;
            // Bit 0 of the flag halfword is cleared before the entries are loaded and set again
            // after the load pass.
            c.V0 = c.V0 & 65534u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)65534, c.V0, source);
            }
            ((PSMemory)m).WriteU16(c.S2 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S2 + 18u, c.V0);
            }
            // S3 still holds the same count used by the release pass, so both passes cover the
            // same number of entries.
            source = c.S3;
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 19, 16, c.V0, source);
            }
            source = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 2, 16, c.V1, source);
            }
            if ((int)c.V1 <= 0) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            }
            else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                source = c.S6;
                c.V0 = c.S6 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 22, 16, c.V0, source);
                }
                source = c.V0;
                // The load pass uses the same start offset as the release pass, so both work on
                // the same entries.
                c.S5 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(21, 2, 16, c.S5, source);
                }
                source = c.S7;
                // A3 is kept in the upper half of S4 so that each iteration can recover its
                // sign-extended low halfword with one arithmetic shift.
                c.S4 = c.S7 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(20, 23, 16, c.S4, source);
                }
                source = c.FP;
                c.V0 = c.FP << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 30, 16, c.V0, source);
                }
                source = c.V0;
                // S3 now holds the sign-extended low halfword of the original A2. It is stored as
                // the loader's fifth argument on every iteration.
                c.S3 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(19, 2, 16, c.S3, source);
                }
                c.S1 = c.V1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(17, 3, c.S1);
                }
                // Load pass. The loader gets A0 = the buffer word at record+4, A1 = the loop index
                // starting at 0, A2 = the entry address, and A3 plus SP+16 = the two forwarded
                // halfwords. Example: offset 2 gives index 0 with entry base+64.
                do {
                    Interrupts.Poll(c, m);
                    source = c.S0;
                    operand = c.S5;
                    c.A2 = source + operand;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(6, 16, 21, c.A2, source, operand);
                    }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 16, c.A1);
                    }
                    source = c.S0;
                    // S0 is incremented before the call, so A1 already holds the old index. The
                    // loop test after the call compares the new value against the count.
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, (short)1, c.S0, source);
                    }
                    source = c.A2;
                    c.A2 = c.A2 << 5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(6, 6, 5, c.A2, source);
                    }
                    c.V0 = ((PSMemory)m).ReadU32(c.S2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S2, c.V0);
                    }
                    source = c.S4;
                    c.A3 = (uint)((int)c.S4 >> 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(7, 20, 16, c.A3, source);
                    }
                    ((PSMemory)m).WriteU32(c.SP + 16u, c.S3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(19, c.SP + 16u, c.S3);
                    }
                    c.A0 = ((PSMemory)m).ReadU32(c.S2 + 4u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S2 + 4u, c.A0);
                    }
                    source = c.V0;
                    operand = c.A2;
                    c.A2 = source + operand;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(6, 2, 6, c.A2, source, operand);
                    }
                    c.RA = 2147641152u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    FETexture_LoadPmxAtOffset__FPciP18tTexture_ShapeInfoii(c, m);
                    source = c.S0;
                    operand = c.S1;
                    c.V0 = (uint)(((int)source < (int)operand) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 16, 17, c.V0, source, operand);
                    }
                } while (c.V0 != 0u);
            }
            // The flag halfword is re-read after the loader calls and bit 0 is set. The same value
            // is written on both branches.
            c.V0 = ((PSMemory)m).ReadU16(c.S2 + 18u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S2 + 18u, c.V0);
            }
            c.V1 = ((PSMemory)m).ReadU32(c.S2 + 8u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 8u, c.V1);
            }
            source = c.V0;
            c.V0 = c.V0 | 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, (ushort)1, c.V0, source);
            }
            // A nonzero word at record+8 keeps the buffer. Only when it is zero is the buffer word
            // passed to purgememadr.
            if (c.V1 != 0u) {
                ((PSMemory)m).WriteU16(c.S2 + 18u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S2 + 18u, c.V0);
                }
            }
            else {
                ((PSMemory)m).WriteU16(c.S2 + 18u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S2 + 18u, c.V0);
                }
                c.A0 = ((PSMemory)m).ReadU32(c.S2 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S2 + 4u, c.A0);
                }
                c.RA = 2147641196u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.purgememadr(c, m);
            }
            ((PSMemory)m).WriteU32(c.S2 + 4u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S2 + 4u, 0u);
            }
        }
        // The saved registers and RA are restored from the same frame slots they were saved to,
        // and then the 64-byte frame is released.
        c.RA = ((PSMemory)m).ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 60u, c.RA);
        }
        c.FP = ((PSMemory)m).ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(30, c.SP + 56u, c.FP);
        }
        c.S7 = ((PSMemory)m).ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 52u, c.S7);
        }
        c.S6 = ((PSMemory)m).ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 48u, c.S6);
        }
        c.S5 = ((PSMemory)m).ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 44u, c.S5);
        }
        c.S4 = ((PSMemory)m).ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        }
        c.S3 = ((PSMemory)m).ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        }
        c.S2 = ((PSMemory)m).ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        }
        c.S1 = ((PSMemory)m).ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        }
        c.S0 = ((PSMemory)m).ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }
        source = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)64, c.SP, source);
        }
    }

    /// <summary>
    /// Hook slot 401: when a delegate is registered there, it runs in place of
    /// PreLoad__7tScreen_Orig and returns without calling it. With no hook, the default body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(401)]
    public static void PreLoad__7tScreen(CpuContext c, IMemory m) {
        var hook = __HookSlots[401];
        if (hook != null) {
            hook(c, m);
            return;
        }
        PreLoad__7tScreen_Orig(c, m);
    }
}
