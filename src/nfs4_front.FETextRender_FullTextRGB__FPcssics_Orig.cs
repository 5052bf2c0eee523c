/*
 * Draws one line of front-end text at a given position, with right, centre or no alignment, and an
 * optional second offset pass. The body mirrors a MIPS routine with a CPU context and memory
 * object: arguments arrive in A0–A3 plus two words on the caller's stack. Before each call it sets
 * RA to a fixed return address, and callee-saved registers carry state across calls. The flow is:
 * pick a font, optionally format the string into a stack buffer, measure it to adjust x, then set
 * colour and tint and draw. When Pgxp.CpuTracking is on, each register or memory step is mirrored
 * into PgxpCpu by MIPS register number. A second method routes a hookable text entry point through
 * slot 260.
 */
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
public static unsafe partial class nfs4_front {
    /// <summary>
    /// Arguments: A0 string pointer, A1 x, A2 y, A3 tint, then a byte and an alignment word from
    /// the caller's stack. Uses a 184-byte frame that saves S0–S7 and RA at SP+144..176.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FETextRender_FullTextRGB__FPcssics_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        uint addr;
        uint @base;
        uint grdSh;
        uint addend;
        uint acc;
        uint add;
        uint acc_1;
        uint sub_1;
        uint sllOut_1;
        uint sllOut_2;
        uint sllOut_3;
        uint sllOut_4;
        uint acc_2;
        uint acc_3;
        uint acc_4;
        // Despite its name, this becomes true when the alignment value is not 1, 4 or 6. Those
        // three values take the right-align path instead.
        bool centred = false;
        // Set only when the alignment value is also not 2 or 5. In that case x is passed to the
        // draw unchanged.
        bool skipJustify = false;

        // The frame must be dropped before any save or stack-argument read, because every offset
        // below is relative to the new SP.
        @base = c.SP;
        c.SP = c.SP - 184u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -184, unchecked((uint)((int)c.SP)), @base);
        }

        addr = c.SP + 144u;
        memory.WriteU32(addr, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 144u, c.S0);
        }

        // After the 184-byte drop, SP+200 and SP+204 are the caller's SP+16 and SP+20, the fifth
        // and sixth arguments. The fifth is read as one zero-extended byte.
        c.S0 = memory.ReadU8(c.SP + 200u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(16);
        }

        addr = c.SP + 156u;
        memory.WriteU32(addr, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 156u, c.S3);
        }

        addr = c.SP + 204u;
        // The sixth argument is loaded as a full word, but later code uses only its low 16 bits,
        // sign-extended.
        c.S3 = memory.ReadU32(addr);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 204u, c.S3);
        }

        addr = c.SP + 160u;
        memory.WriteU32(addr, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 160u, c.S4);
        }

        // Register roles from here on: S1 holds the string, S4 and S2 hold x, S5 holds y, S7 holds
        // the tint, and S6 keeps a copy of the alignment word for the end-of-routine test.
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(20, 5, c.S4);
        }

        addr = c.SP + 152u;
        memory.WriteU32(addr, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 152u, c.S2);
        }

        c.S2 = c.S4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 20, c.S2);
        }

        addr = c.SP + 148u;
        memory.WriteU32(addr, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 148u, c.S1);
        }

        c.S1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, c.S1);
        }

        addr = c.SP + 172u;
        memory.WriteU32(addr, c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(23, c.SP + 172u, c.S7);
        }

        c.S7 = c.A3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(23, 7, c.S7);
        }

        addr = c.SP + 164u;
        memory.WriteU32(addr, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 164u, c.S5);
        }

        c.S5 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(21, 6, c.S5);
        }

        addr = c.SP + 176u;
        memory.WriteU32(addr, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 176u, c.RA);
        }

        addr = c.SP + 168u;
        memory.WriteU32(addr, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 168u, c.S6);
        }

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }

        c.S6 = c.S3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(22, 19, c.S6);
        }

        // RA is set to the address just after each call site so the callee returns into the
        // matching point of this flow.
        c.RA = 0x80020EFC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }

        // The font call receives the fifth-argument byte. S0 is callee-saved, so that byte is
        // still available for the branch that follows.
        FETextRender_SetFont__Fi(c, m);
        // A nonzero byte draws the string as passed. A zero byte first formats it into the local
        // buffer.
        if (c.S0 != 0u) {
            @base = c.S3;
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 19, 16, c.V0, @base);
            }
        } else {
            @base = c.S3;
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 19, 16, c.V0, @base);
            }

            @base = c.SP;
            // The buffer starts at SP+16 and runs 128 bytes, up to the register save area at
            // SP+144.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, @base);
            }

            c.A1 = 0x80010000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }

            @base = c.A1;
            // A1 becomes 0x80010FBC, the format argument to sprintf. The incoming string is passed
            // as the value argument in A2.
            c.A1 = c.A1 + 4028u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, 4028, c.A1, @base);
            }

            c.A2 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 17, c.A2);
            }

            c.RA = 0x80020F18;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.sprintf(c, m);
            @base = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, 16, c.A0, @base);
            }

            c.RA = 0x80020F20;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }

            // The routine at 0x80026970 is called through the dispatcher with the buffer in A0. No
            // value it returns is read here.
            Dispatcher.Call(c, m, 0x80026970);
            @base = c.SP;
            // From here on, S1 points at the stack buffer, so both measuring and drawing use the
            // formatted text. The buffer lives in this frame and is valid until the frame is
            // released.
            c.S1 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 29, 16, c.S1, @base);
            }

            grdSh = c.S3;
            c.V0 = c.S3 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 19, 16, c.V0, grdSh);
            }
        }

        grdSh = c.V0;
        // Only the low 16 bits count, sign-extended. For example, 0x00010006 gives 6, and
        // 0x0000FFFF gives -1, which matches no case.
        c.V1 = unchecked((uint)((int)c.V0 >> 16));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(3, 2, 16, c.V1, grdSh);
        }

        c.V0 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }

        // These nested compares split alignment values into three groups: 1/4/6, 2/5, and
        // everything else.
        if (c.V1 == c.V0) {
            c.V0 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        } else {
            c.V0 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }

            if (c.V1 == c.V0) {
                c.V0 = 6u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 6u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }

                if (c.V1 != c.V0) {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }

                    centred = true;
                } else {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
            }
        }

        if (!centred) {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }

            c.RA = 0x80020F50;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }

            // textpixels returns the string width in V0, and x minus width makes the text end at
            // x. For example, x=200 with width 64 gives 136.
            nfs4_nfs4.textpixels(c, m);
            acc = c.S2;
            add = c.V0;
            c.S2 = acc - add;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(18, 18, 2, c.S2, acc, add);
            }
        } else {
            if (c.V1 == c.V0) {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }

                if (c.V1 != c.V0) {
                    // For unmatched values V0 already holds the upper half of the global's
                    // address, so the reload at 344 is skipped and x stays as passed.
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }

                    skipJustify = true;
                } else {
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
            }

            if (!skipJustify) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 17, c.A0);
                }

                c.RA = 0x80020F70;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }

                nfs4_nfs4.textpixels(c, m);
                grdSh = c.V0;
                // Adding the sign bit before the arithmetic shift halves toward zero. Width 101
                // gives 50, so x=160 gives 110, and a width of -3 would give -1.
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(3, 2, 31, c.V1, grdSh);
                }

                addend = c.V1;
                grdSh = c.V0;
                c.V1 = addend + grdSh;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, addend, grdSh);
                }

                grdSh = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 1, c.V1, grdSh);
                }

                acc_1 = c.S4;
                sub_1 = c.V1;
                c.S2 = acc_1 - sub_1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(18, 20, 3, c.S2, acc_1, sub_1);
                }
            }
        }

        if (!skipJustify) {
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        }

        // The word at 0x80051AF4 picks the colour index: 15 when nonzero, 1 when zero.
        c.V0 = memory.ReadU32(c.V0 + 6900u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0 + 6900u, c.V0);
        }

        if (c.V0 == 0u) {
            c.A0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
        } else {
            c.A0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }

            c.A0 = 15u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
        }

        c.RA = 0x80020FA0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }

        nfs4_nfs4.Font_TextColor__Fi(c, m);
        c.A0 = c.S7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 23, c.A0);
        }

        c.RA = 0x80020FA8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }

        // The tint comes from the fourth argument, which was kept in S7 across the earlier calls.
        nfs4_nfs4.Font_TextTint__Fi(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 17, c.A0);
        }

        sllOut_1 = c.S2;
        c.V0 = c.S2 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 18, 16, c.V0, sllOut_1);
        }

        sllOut_2 = c.V0;
        // x and y are cut to signed 16 bits before drawing, so 0x12345 becomes 0x2345. The
        // truncated values stay in S2 and S0 for the second pass.
        c.S2 = unchecked((uint)((int)c.V0 >> 16));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(18, 2, 16, c.S2, sllOut_2);
        }

        c.A1 = c.S2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 18, c.A1);
        }

        sllOut_3 = c.S5;
        c.V0 = c.S5 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 21, 16, c.V0, sllOut_3);
        }

        sllOut_4 = c.V0;
        // S0 is reused for y here, because the fifth-argument byte is no longer needed.
        c.S0 = unchecked((uint)((int)c.V0 >> 16));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(16, 2, 16, c.S0, sllOut_4);
        }

        c.A2 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 16, c.A2);
        }

        c.RA = 0x80020FC8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }

        nfs4_nfs4.Font_TextXY__FPcii(c, m);
        acc_2 = c.S6;
        // Subtracting 3 and masking to 16 bits gives a value below 3 only for alignment 3, 4 or 5.
        // Value 2 wraps to 0xFFFF and 6 gives 3, so both fail.
        c.V0 = c.S6 - 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 22, -3, c.V0, acc_2);
        }

        grdSh = c.V0;
        c.V0 = c.V0 & 0xFFFFu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, grdSh);
        }

        grdSh = c.V0;
        c.V0 = c.V0 < 3u ? 1u : 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 2, 3, c.V0, grdSh);
        }

        if (c.V0 != 0u) {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 0, c.A0);
            }

            c.RA = 0x80020FE4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }

            // The second pass runs after the first draw with tint 0, at x+2 and y+1, using the
            // same string pointer.
            nfs4_nfs4.Font_TextTint__Fi(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }

            acc_3 = c.S2;
            c.A1 = c.S2 + 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 18, 2, c.A1, acc_3);
            }

            acc_4 = c.S0;
            c.A2 = c.S0 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 16, 1, c.A2, acc_4);
            }

            c.RA = 0x80020FF4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.Font_TextXY__FPcii(c, m);
        }

        // Saved registers are reloaded from the same slots they were stored in. RA is reloaded so
        // control returns to the caller rather than to the last call site.
        c.RA = memory.ReadU32(c.SP + 176u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 176u, c.RA);
        }

        c.S7 = memory.ReadU32(c.SP + 172u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(23, c.SP + 172u, c.S7);
        }

        c.S6 = memory.ReadU32(c.SP + 168u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 168u, c.S6);
        }

        c.S5 = memory.ReadU32(c.SP + 164u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 164u, c.S5);
        }

        c.S4 = memory.ReadU32(c.SP + 160u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 160u, c.S4);
        }

        c.S3 = memory.ReadU32(c.SP + 156u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 156u, c.S3);
        }

        c.S2 = memory.ReadU32(c.SP + 152u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 152u, c.S2);
        }

        c.S1 = memory.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 148u, c.S1);
        }

        c.S0 = memory.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 144u, c.S0);
        }

        @base = c.SP;
        // Releasing the 184 bytes also ends the life of the formatted stack buffer.
        c.SP = c.SP + 184u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 184, c.SP, @base);
        }

        return;
    }

    /// <summary>
    /// Entry point with hook slot 260. It runs a registered replacement if one exists, and
    /// otherwise runs the unhooked body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(260)]
    public static void FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates(CpuContext c, IMemory m) {
        // A hook fully replaces the body: the _Orig method is not called when one is present.
        System.Action<CpuContext, IMemory>? hook = __HookSlots[260u];
        if (hook is not null) {
            hook(c, m);
            return;
        }

        // With no hook in slot 260, the call goes straight to the _Orig body with the same context
        // and memory.
        nfs4_front.FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates_Orig(c, m);
    }
}
