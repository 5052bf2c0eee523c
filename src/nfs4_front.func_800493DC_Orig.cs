/*
 * Draws one menu page of text from the guest object whose address arrives in A0, using a rectangle
 * kept on the guest stack. If the word at object+100 is nonzero, it draws a single line built from
 * text word 801 and returns. Otherwise it reads a record chosen through the global block at
 * 0x80110000+23952, which is also passed as the object to GetAwardInformation. From that record it
 * fills two stack buffers with formatted text and draws them one below the other. It then fetches
 * award data and, when the award flag is set, formats a money amount and draws a third text in a
 * second rectangle. Every guest register or memory step is mirrored to the PGXP tracker when
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Operates only on the guest registers in c and guest memory in m, and follows the guest
    /// calling convention: arguments go in A0–A3, with fifth and sixth arguments at SP+16 and
    /// SP+20. The stack frame is 1456 bytes: a rectangle of four halfwords at SP+24, award data
    /// from SP+32, 504-byte text buffers at SP+104 and SP+608, a 256-byte buffer at SP+1112, a
    /// 64-byte money buffer at SP+1368, and saved registers from SP+1432.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800493DC_Orig(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory implementation throws here.
        PSMemory b = (PSMemory)m;
        uint _temp_r0;
        uint _temp_r1;
        uint _temp_r2;
        uint _temp_r3;
        uint _temp_r4;
        uint _temp_r5;
        // The old SP is kept so the PGXP Addi call can record both the source value and the result
        // of the frame allocation.
        _temp_r0 = c.SP;
        c.SP = c.SP - 1456u;
        // Each PGXP call only mirrors the step it follows so vertex precision tracking stays in
        // sync; it does not change c or guest memory.
        if (Pgxp.CpuTracking) {
            Addi(29, 29, -1456, c.SP, _temp_r0);
        }
        // S4 is saved before being overwritten with A0, because S4 keeps the object pointer across
        // every call below and must be restored for the caller.
        b.WriteU32(c.SP + 1448u, c.S4);
        if (Pgxp.CpuTracking) {
            Sw(20, c.SP + 1448u, c.S4);
        }
        // S4 now holds the object address for the rest of the method, so the offsets 92, 100 and
        // 104 all index into that object.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) {
            Move(20, 4, c.S4);
        }
        // The rectangle at SP+24 is x=41, y=53, width=420. Its height of 400 is stored at SP+30
        // after the register saves. Later steps rewrite y, width and x before reusing it.
        c.V0 = 41u;
        if (Pgxp.CpuTracking) {
            Const(2, c.V0);
        }
        b.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            Sh(2, c.SP + 24u, c.V0);
        }
        c.V0 = 53u;
        if (Pgxp.CpuTracking) {
            Const(2, c.V0);
        }
        b.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            Sh(2, c.SP + 26u, c.V0);
        }
        c.V0 = 420u;
        if (Pgxp.CpuTracking) {
            Const(2, c.V0);
        }
        b.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            Sh(2, c.SP + 28u, c.V0);
        }
        c.V0 = 400u;
        if (Pgxp.CpuTracking) {
            Const(2, c.V0);
        }
        b.WriteU32(c.SP + 1452u, c.RA);
        if (Pgxp.CpuTracking) {
            Sw(31, c.SP + 1452u, c.RA);
        }
        b.WriteU32(c.SP + 1444u, c.S3);
        if (Pgxp.CpuTracking) {
            Sw(19, c.SP + 1444u, c.S3);
        }
        b.WriteU32(c.SP + 1440u, c.S2);
        if (Pgxp.CpuTracking) {
            Sw(18, c.SP + 1440u, c.S2);
        }
        b.WriteU32(c.SP + 1436u, c.S1);
        if (Pgxp.CpuTracking) {
            Sw(17, c.SP + 1436u, c.S1);
        }
        b.WriteU32(c.SP + 1432u, c.S0);
        if (Pgxp.CpuTracking) {
            Sw(16, c.SP + 1432u, c.S0);
        }
        b.WriteU16(c.SP + 30u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            Sh(2, c.SP + 30u, c.V0);
        }
        // The word at object+100 chooses between the short single-line page and the full
        // text-and-award page.
        c.V0 = b.ReadU32(c.S4 + 100u);
        if (Pgxp.CpuTracking) {
            Lw(2, c.S4 + 100u, c.V0);
        }
        if (c.V0 != 0u) {
            // The upper-half address loaded into A0 is overwritten by 801 before any use, so word
            // 801 is the only argument to func_800B9F78.
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                Lui(4, c.A0);
            }
            c.A0 = 801u;
            if (Pgxp.CpuTracking) {
                Const(4, c.A0);
            }
            c.RA = 2147784296u;
            if (Pgxp.CpuTracking) {
                Const(31, c.RA);
            }
            // The result of func_800B9F78 minus 10 becomes the y coordinate of the line. For
            // example, a return of 130 gives y=120.
            nfs4_nfs4.func_800B9F78(c, m);
            // A0 must be reloaded with 801 because the previous call may clobber argument
            // registers. The same text word id is then looked up for the string to draw.
            c.A0 = 801u;
            if (Pgxp.CpuTracking) {
                Const(4, c.A0);
            }
            uint _tmp_0 = c.V0;
            c.S0 = c.V0 - 10u;
            if (Pgxp.CpuTracking) {
                Addi(16, 2, -10, c.S0, _tmp_0);
            }
            c.RA = 2147784308u;
            if (Pgxp.CpuTracking) {
                Const(31, c.RA);
            }
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) {
                Move(4, 2, c.A0);
            }
            c.A1 = 288u;
            if (Pgxp.CpuTracking) {
                Const(5, c.A1);
            }
            uint _tmp_1 = c.S0;
            // Shifting left then arithmetic right by 16 sign-extends the low halfword, so the y
            // value is passed as a signed short. For example, 0xFFFFFFF6 stays -10.
            c.S0 = c.S0 << 16;
            if (Pgxp.CpuTracking) {
                Sll(16, 16, 16, c.S0, _tmp_1);
            }
            uint _tmp_2 = c.S0;
            c.A2 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) {
                Sra(6, 16, 16, c.A2, _tmp_2);
            }
            // A3 is built from an upper and a lower half as 0x00414141 and passed unchanged as the
            // fourth argument.
            c.A3 = 4259840u;
            if (Pgxp.CpuTracking) {
                Lui(7, c.A3);
            }
            uint _tmp_3 = c.A3;
            c.A3 = c.A3 | 16705u;
            if (Pgxp.CpuTracking) {
                Ori(7, 7, 16705, c.A3, _tmp_3);
            }
            // The values 3 and 2 are the fifth and sixth arguments, passed at SP+16 and SP+20 per
            // the calling convention.
            c.V0 = 3u;
            if (Pgxp.CpuTracking) {
                Const(2, c.V0);
            }
            b.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) {
                Sw(2, c.SP + 16u, c.V0);
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) {
                Const(2, c.V0);
            }
            b.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) {
                Sw(2, c.SP + 20u, c.V0);
            }
            c.RA = 2147784352u;
            if (Pgxp.CpuTracking) {
                Const(31, c.RA);
            }
            // A1=288 is the x coordinate paired with the computed y. After this call the method
            // goes straight to the epilogue.
            FETextRender_FullTextRGB__FPcssics(c, m);
        } else {
            // A0 becomes the address of the global block (0x80110000+23952). The same address is
            // rebuilt later as the object for GetAwardInformation.
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                Lui(4, c.A0);
            }
            _temp_r1 = c.A0;
            c.A0 = c.A0 + 23952u;
            if (Pgxp.CpuTracking) {
                Addi(4, 4, 23952, c.A0, _temp_r1);
            }
            // S2 and S3 act as flags for the rest of the page: they stay zero unless a text word
            // is formatted into the SP+104 or SP+608 buffer respectively.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) {
                Move(18, 0, c.S2);
            }
            // The word at block+4 is an index into a table of 12-byte entries whose base pointer
            // is the word at block+24.
            c.V1 = b.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) {
                Lw(3, c.A0 + 4u, c.V1);
            }
            c.A1 = b.ReadU32(c.A0 + 24u);
            if (Pgxp.CpuTracking) {
                Lw(5, c.A0 + 24u, c.A1);
            }
            _temp_r2 = c.V1;
            // This computes index*12 as ((index<<1)+index)<<2. For example, index 2 gives 24, so
            // the entry starts at table+24.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                Sll(2, 3, 1, c.V0, _temp_r2);
            }
            _temp_r3 = c.V0;
            _temp_r4 = c.V1;
            c.V0 = _temp_r3 + _temp_r4;
            if (Pgxp.CpuTracking) {
                Add(2, 2, 3, c.V0, _temp_r3, _temp_r4);
            }
            _temp_r5 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                Sll(2, 2, 2, c.V0, _temp_r5);
            }
            _temp_r0 = c.A1;
            _temp_r1 = c.V0;
            c.V0 = _temp_r0 + _temp_r1;
            if (Pgxp.CpuTracking) {
                Add(2, 5, 2, c.V0, _temp_r0, _temp_r1);
            }
            // The unsigned byte at entry+2 is added to the word at block+8 to form a second index.
            c.V1 = b.ReadU8(c.V0 + 2u);
            if (Pgxp.CpuTracking) {
                Invalidate(3);
            }
            c.V0 = b.ReadU32(c.A0 + 8u);
            if (Pgxp.CpuTracking) {
                Lw(2, c.A0 + 8u, c.V0);
            }
            // S3 is cleared here by copying the zero just placed in S2.
            c.S3 = c.S2;
            if (Pgxp.CpuTracking) {
                Move(19, 18, c.S3);
            }
            _temp_r2 = c.V1;
            _temp_r3 = c.V0;
            c.V1 = _temp_r2 + _temp_r3;
            if (Pgxp.CpuTracking) {
                Add(3, 3, 2, c.V1, _temp_r2, _temp_r3);
            }
            _temp_r4 = c.V1;
            // The shift/add chain multiplies the second index by 84 and adds 36: 4n+n=5n,
            // 20n+n=21n, 84n, then +36. For example, byte 3 plus word 1 gives n=4, so the offset
            // is 4*84+36=372.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                Sll(2, 3, 2, c.V0, _temp_r4);
            }
            _temp_r5 = c.V0;
            _temp_r0 = c.V1;
            c.V0 = _temp_r5 + _temp_r0;
            if (Pgxp.CpuTracking) {
                Add(2, 2, 3, c.V0, _temp_r5, _temp_r0);
            }
            _temp_r1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                Sll(2, 2, 2, c.V0, _temp_r1);
            }
            _temp_r2 = c.V0;
            _temp_r3 = c.V1;
            c.V0 = _temp_r2 + _temp_r3;
            if (Pgxp.CpuTracking) {
                Add(2, 2, 3, c.V0, _temp_r2, _temp_r3);
            }
            _temp_r4 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                Sll(2, 2, 2, c.V0, _temp_r4);
            }
            _temp_r5 = c.V0;
            c.V0 = c.V0 + 36u;
            if (Pgxp.CpuTracking) {
                Addi(2, 2, 36, c.V0, _temp_r5);
            }
            // The signed byte at block+560 is compared with 4. Both paths set S1 to the same
            // record address, but only values of 4 or more format the first text into SP+104 here.
            c.V1 = (uint)(sbyte)b.ReadU8(c.A0 + 560u);
            if (Pgxp.CpuTracking) {
                Invalidate(3);
            }
            _temp_r0 = c.V1;
            c.V1 = (uint)((int)c.V1 < 4 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                Slti(3, 3, 4, c.V1, _temp_r0);
            }
            // S1 is table base + 84*n+36 in either path, and its first signed byte is used as an
            // offset into the text word ids.
            if (c.V1 != 0u) {
                _temp_r0 = c.A1;
                _temp_r1 = c.V0;
                c.S1 = _temp_r0 + _temp_r1;
                if (Pgxp.CpuTracking) {
                    Add(17, 5, 2, c.S1, _temp_r0, _temp_r1);
                }
            } else {
                _temp_r2 = c.A1;
                _temp_r3 = c.V0;
                c.S1 = _temp_r2 + _temp_r3;
                if (Pgxp.CpuTracking) {
                    Add(17, 5, 2, c.S1, _temp_r2, _temp_r3);
                }
                // With a signed byte between -128 and 127, S2 = byte+948 falls in 820..1075. S2 is
                // therefore always nonzero once this path runs, and that later triggers the first
                // draw.
                c.V0 = (uint)(sbyte)b.ReadU8(c.S1);
                if (Pgxp.CpuTracking) {
                    Invalidate(2);
                }
                // The word at object+104 selects a variant: 1 gives 1, 0 or 3 give 0, and any
                // other value gives 2. The variant selects text word 994, 995 or 996.
                c.V1 = b.ReadU32(c.S4 + 104u);
                if (Pgxp.CpuTracking) {
                    Lw(3, c.S4 + 104u, c.V1);
                }
                _temp_r4 = c.V0;
                c.S2 = c.V0 + 948u;
                if (Pgxp.CpuTracking) {
                    Addi(18, 2, 948, c.S2, _temp_r4);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                if (c.V1 == c.V0) {
                    _temp_r0 = c.V1;
                    // The set-less-than results written to V0 in both paths are overwritten before
                    // use, so only the equality tests decide S0.
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        Slti(2, 3, 2, c.V0, _temp_r0);
                    }
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking) {
                        Const(16, c.S0);
                    }
                } else {
                    _temp_r1 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        Slti(2, 3, 2, c.V0, _temp_r1);
                    }
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) {
                        Const(2, c.V0);
                    }
                    if (c.V1 == 0u || c.V1 == c.V0) {
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking) {
                            Move(16, 0, c.S0);
                        }
                    } else {
                        c.S0 = 2u;
                        if (Pgxp.CpuTracking) {
                            Const(16, c.S0);
                        }
                    }
                }
                // The record byte is reloaded to form text word id byte+948. Its string becomes
                // the format for the sprintf below.
                c.A0 = (uint)(sbyte)b.ReadU8(c.S1);
                if (Pgxp.CpuTracking) {
                    Invalidate(4);
                }
                _temp_r4 = c.A0;
                c.A0 = c.A0 + 948u;
                if (Pgxp.CpuTracking) {
                    Addi(4, 4, 948, c.A0, _temp_r4);
                }
                c.RA = 2147783904u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // A0 is computed from the variant in S0 before S0 is replaced by the first string
                // pointer. Swapping these two steps would lose the variant.
                _temp_r0 = c.S0;
                c.A0 = c.S0 + 994u;
                if (Pgxp.CpuTracking) {
                    Addi(4, 16, 994, c.A0, _temp_r0);
                }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) {
                    Move(16, 2, c.S0);
                }
                c.RA = 2147783916u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                _temp_r0 = c.SP;
                // sprintf writes into the 504-byte buffer at SP+104, using the byte+948 string as
                // the format and the 994–996 string as its argument.
                c.A0 = c.SP + 104u;
                if (Pgxp.CpuTracking) {
                    Addi(4, 29, 104, c.A0, _temp_r0);
                }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) {
                    Move(5, 16, c.A1);
                }
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) {
                    Move(6, 2, c.A2);
                }
                c.RA = 2147783932u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                nfs4_nfs4.sprintf(c, m);
            }
            // The object+104 word is read again to decide whether the record's title text (word
            // byte+967) is also formatted.
            c.A0 = b.ReadU32(c.S4 + 104u);
            if (Pgxp.CpuTracking) {
                Lw(4, c.S4 + 104u, c.A0);
            }
            bool printTitle;
            // For a nonzero mode, the title is formatted only when the mode is exactly 3.
            if (c.A0 != 0u) {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                printTitle = c.A0 == c.V0;
            } else {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                // 0x80110000+24512 equals the global block + 560, so this is the same signed byte
                // tested against 4 earlier. With mode 0, the title is formatted unless that byte
                // is 1.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) {
                    Lui(2, c.V0);
                }
                c.V1 = (uint)(sbyte)b.ReadU8(c.V0 + 24512u);
                if (Pgxp.CpuTracking) {
                    Invalidate(3);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                printTitle = c.V1 != c.V0;
                // V0 is reset to 3 here only to match the other path. printTitle alone carries the
                // decision forward.
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
            }
            if (printTitle) {
                // If SP+104 is still unused (S2 zero), the title goes there and S2 becomes
                // nonzero. Otherwise SP+104 already holds the first text, so the title goes into
                // SP+608 and S3 becomes nonzero.
                if (c.S2 == 0u) {
                    c.V0 = (uint)(sbyte)b.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) {
                        Invalidate(2);
                    }
                    _temp_r0 = c.V0;
                    // byte+967 lies in 839..1094 for any signed byte, so S2 is never zero after
                    // this step.
                    c.S2 = c.V0 + 967u;
                    if (Pgxp.CpuTracking) {
                        Addi(18, 2, 967, c.S2, _temp_r0);
                    }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) {
                        Move(4, 18, c.A0);
                    }
                    c.RA = 2147784004u;
                    if (Pgxp.CpuTracking) {
                        Const(31, c.RA);
                    }
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    _temp_r0 = c.SP;
                    c.A0 = c.SP + 104u;
                    if (Pgxp.CpuTracking) {
                        Addi(4, 29, 104, c.A0, _temp_r0);
                    }
                } else {
                    c.V0 = (uint)(sbyte)b.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) {
                        Invalidate(2);
                    }
                    _temp_r0 = c.V0;
                    c.S3 = c.V0 + 967u;
                    if (Pgxp.CpuTracking) {
                        Addi(19, 2, 967, c.S3, _temp_r0);
                    }
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) {
                        Move(4, 19, c.A0);
                    }
                    c.RA = 2147784032u;
                    if (Pgxp.CpuTracking) {
                        Const(31, c.RA);
                    }
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    _temp_r0 = c.SP;
                    // The title string pointer from TextSys_Word is left in V0 and moved to A1 as
                    // the format for the sprintf below.
                    c.A0 = c.SP + 608u;
                    if (Pgxp.CpuTracking) {
                        Addi(4, 29, 608, c.A0, _temp_r0);
                    }
                }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) {
                    Move(5, 2, c.A1);
                }
                c.RA = 2147784044u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                // sprintf receives no extra arguments here, so the title string is used as the
                // whole format and copied into the chosen buffer.
                nfs4_nfs4.sprintf(c, m);
            }
            // Both paths load the rectangle address into A2. The draw of SP+104 runs only when
            // that buffer was filled.
            if (c.S2 == 0u) {
                _temp_r0 = c.SP;
                c.A2 = c.SP + 24u;
                if (Pgxp.CpuTracking) {
                    Addi(6, 29, 24, c.A2, _temp_r0);
                }
            } else {
                _temp_r0 = c.SP;
                c.A2 = c.SP + 24u;
                if (Pgxp.CpuTracking) {
                    Addi(6, 29, 24, c.A2, _temp_r0);
                }
                _temp_r0 = c.SP;
                c.S0 = c.SP + 104u;
                if (Pgxp.CpuTracking) {
                    Addi(16, 29, 104, c.S0, _temp_r0);
                }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) {
                    Move(5, 16, c.A1);
                }
                c.A3 = 2u;
                if (Pgxp.CpuTracking) {
                    Const(7, c.A3);
                }
                // The signed halfword at object+92 is the first argument of the draw call. The
                // mode 2 in A3 and the value 10 at SP+16 complete the argument list.
                c.A0 = (uint)(short)b.ReadU16(c.S4 + 92u);
                if (Pgxp.CpuTracking) {
                    Lh(4, c.S4 + 92u, c.A0);
                }
                c.V0 = 10u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) {
                    Sw(2, c.SP + 16u, c.V0);
                }
                c.RA = 2147784080u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                FETextRender_WordWrapTextFade__FiPcR4RECT14tMenuTextState13tMenuTextType(c, m);
                // The rectangle width (420 unless changed by the draw call) and the same buffer go
                // to WordWrapHeight, which returns the wrapped text height in V0.
                c.A0 = (uint)(short)b.ReadU16(c.SP + 28u);
                if (Pgxp.CpuTracking) {
                    Lh(4, c.SP + 28u, c.A0);
                }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) {
                    Move(5, 16, c.A1);
                }
                c.RA = 2147784092u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                FETextRender_WordWrapHeight__FsPc(c, m);
                // The next y is the old y minus 14 plus the wrapped height. For example, y=53 and
                // height 30 give 69, which places the second text just below the first.
                c.V1 = b.ReadU16(c.SP + 26u);
                if (Pgxp.CpuTracking) {
                    Lh(3, c.SP + 26u, c.V1);
                }
                _temp_r0 = c.V1;
                c.V1 = c.V1 - 14u;
                if (Pgxp.CpuTracking) {
                    Addi(3, 3, -14, c.V1, _temp_r0);
                }
                _temp_r1 = c.V1;
                _temp_r2 = c.V0;
                c.V1 = _temp_r1 + _temp_r2;
                if (Pgxp.CpuTracking) {
                    Add(3, 3, 2, c.V1, _temp_r1, _temp_r2);
                }
                // Only the low 16 bits are stored back, so the zero-extended read does not affect
                // the stored y.
                b.WriteU16(c.SP + 26u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    Sh(3, c.SP + 26u, c.V1);
                }
            }
            // SP+608 is drawn only when the title went there, that is, when both buffers were
            // filled. It reuses the shifted rectangle with its width narrowed to 200.
            if (c.S3 == 0u) {
                _temp_r0 = c.SP;
                c.A1 = c.SP + 608u;
                if (Pgxp.CpuTracking) {
                    Addi(5, 29, 608, c.A1, _temp_r0);
                }
            } else {
                _temp_r0 = c.SP;
                c.A1 = c.SP + 608u;
                if (Pgxp.CpuTracking) {
                    Addi(5, 29, 608, c.A1, _temp_r0);
                }
                _temp_r0 = c.SP;
                c.A2 = c.SP + 24u;
                if (Pgxp.CpuTracking) {
                    Addi(6, 29, 24, c.A2, _temp_r0);
                }
                c.A3 = 2u;
                if (Pgxp.CpuTracking) {
                    Const(7, c.A3);
                }
                c.V0 = 200u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                b.WriteU16(c.SP + 28u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    Sh(2, c.SP + 28u, c.V0);
                }
                c.A0 = (uint)(short)b.ReadU16(c.S4 + 92u);
                if (Pgxp.CpuTracking) {
                    Lh(4, c.S4 + 92u, c.A0);
                }
                c.V0 = 10u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) {
                    Sw(2, c.SP + 16u, c.V0);
                }
                c.RA = 2147784152u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                FETextRender_WordWrapTextFade__FiPcR4RECT14tMenuTextState13tMenuTextType(c, m);
            }
            // A0 is rebuilt because the earlier calls may have changed it. GetAwardInformation
            // needs the global block as its object and SP+32 as the structure to fill.
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                Lui(4, c.A0);
            }
            _temp_r0 = c.A0;
            c.A0 = c.A0 + 23952u;
            if (Pgxp.CpuTracking) {
                Addi(4, 4, 23952, c.A0, _temp_r0);
            }
            _temp_r0 = c.SP;
            c.A1 = c.SP + 32u;
            if (Pgxp.CpuTracking) {
                Addi(5, 29, 32, c.A1, _temp_r0);
            }
            c.RA = 2147784168u;
            if (Pgxp.CpuTracking) {
                Const(31, c.RA);
            }
            GetAwardInformation__18tTournamentManagerR17tAwardInformation(c, m);
            // The word at SP+64 (offset 32 of the award data) is the flag that decides whether the
            // money line is drawn at all.
            c.V0 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) {
                Lw(2, c.SP + 64u, c.V0);
            }
            if (c.V0 == 0u) {
                _temp_r0 = c.SP;
                c.S0 = c.SP + 1368u;
                if (Pgxp.CpuTracking) {
                    Addi(16, 29, 1368, c.S0, _temp_r0);
                }
            } else {
                _temp_r0 = c.SP;
                c.S0 = c.SP + 1368u;
                if (Pgxp.CpuTracking) {
                    Addi(16, 29, 1368, c.S0, _temp_r0);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    Move(4, 16, c.A0);
                }
                // The word at SP+68 (offset 36 of the award data) is the amount passed to
                // FormatMoney, which writes its text into SP+1368.
                c.A1 = b.ReadU32(c.SP + 68u);
                if (Pgxp.CpuTracking) {
                    Lw(5, c.SP + 68u, c.A1);
                }
                c.V0 = 260u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                // The rectangle is moved and resized to x=260, y=200, width=240 for the award
                // text. The height halfword at SP+30 is not rewritten here.
                b.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    Sh(2, c.SP + 24u, c.V0);
                }
                c.V0 = 200u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                b.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    Sh(2, c.SP + 26u, c.V0);
                }
                c.V0 = 240u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                b.WriteU16(c.SP + 28u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    Sh(2, c.SP + 28u, c.V0);
                }
                c.RA = 2147784220u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                FeTools_FormatMoney__FPcl(c, m);
                c.A0 = 64u;
                if (Pgxp.CpuTracking) {
                    Const(4, c.A0);
                }
                c.RA = 2147784228u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                // Text word 64 serves as the format for sprintf, which places the formatted money
                // string into the 256-byte buffer at SP+1112.
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                _temp_r0 = c.SP;
                c.A0 = c.SP + 1112u;
                if (Pgxp.CpuTracking) {
                    Addi(4, 29, 1112, c.A0, _temp_r0);
                }
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) {
                    Move(5, 2, c.A1);
                }
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) {
                    Move(6, 16, c.A2);
                }
                c.RA = 2147784244u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                nfs4_nfs4.sprintf(c, m);
                c.A0 = 64u;
                if (Pgxp.CpuTracking) {
                    Const(4, c.A0);
                }
                c.RA = 2147784252u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                // Word 64 is looked up a second time, and the returned pointer goes in A1 as the
                // text to draw. This draw uses mode 1 in A3, whereas the earlier draws use 2.
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) {
                    Move(5, 2, c.A1);
                }
                _temp_r0 = c.SP;
                c.A2 = c.SP + 24u;
                if (Pgxp.CpuTracking) {
                    Addi(6, 29, 24, c.A2, _temp_r0);
                }
                c.A3 = 1u;
                if (Pgxp.CpuTracking) {
                    Const(7, c.A3);
                }
                c.A0 = (uint)(short)b.ReadU16(c.S4 + 92u);
                if (Pgxp.CpuTracking) {
                    Lh(4, c.S4 + 92u, c.A0);
                }
                c.V0 = 10u;
                if (Pgxp.CpuTracking) {
                    Const(2, c.V0);
                }
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) {
                    Sw(2, c.SP + 16u, c.V0);
                }
                c.RA = 2147784280u;
                if (Pgxp.CpuTracking) {
                    Const(31, c.RA);
                }
                FETextRender_WordWrapTextFade__FiPcR4RECT14tMenuTextState13tMenuTextType(c, m);
            }
        }
        // Every exit path reaches this epilogue, which restores RA and S0–S4 from the offsets
        // where the prologue stored them. Releasing the whole frame is what makes the stack
        // buffers above invalid once the method returns.
        c.RA = b.ReadU32(c.SP + 1452u);
        if (Pgxp.CpuTracking) {
            Lw(31, c.SP + 1452u, c.RA);
        }
        c.S4 = b.ReadU32(c.SP + 1448u);
        if (Pgxp.CpuTracking) {
            Lw(20, c.SP + 1448u, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 1444u);
        if (Pgxp.CpuTracking) {
            Lw(19, c.SP + 1444u, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 1440u);
        if (Pgxp.CpuTracking) {
            Lw(18, c.SP + 1440u, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 1436u);
        if (Pgxp.CpuTracking) {
            Lw(17, c.SP + 1436u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 1432u);
        if (Pgxp.CpuTracking) {
            Lw(16, c.SP + 1432u, c.S0);
        }
        _temp_r0 = c.SP;
        c.SP = c.SP + 1456u;
        if (Pgxp.CpuTracking) {
            Addi(29, 29, 1456, c.SP, _temp_r0);
        }
    }
}
