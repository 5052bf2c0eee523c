/*
 * Runs one numbered step, passed in A0, that calls Draw_DrawDirectScreen__FP8shapetblii 23 times
 * with a second argument that advances by one per call and by 23 per step. The word at GP+5236 is
 * shared across calls. Step 1 fills it, when it is zero, with the result of loadshapeadr on a
 * string built by sprintf. Every step passes it through func_800EBACC to get the first drawing
 * argument, and step 10 hands it to purgememadr and clears it. Only step 1 fills the slot, so
 * other steps use whatever it holds.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using static Recompiled.nfs4_nfs4;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Loading_UpdateLoadingScreen__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory) m;
            uint source;
            uint lhs;
            uint rhs;
            
            // Opens a 296-byte frame: SP+16 onward is the sprintf output buffer, and SP+272
            // through SP+292 hold S0, S1, S2, S3, S4 and RA, which are restored at the end.
            source = c.SP;
            c.SP = c.SP - 296;
            // Each CpuTracking block repeats the step for Pgxp using register numbers, here 29 for
            // SP and later 19 for S3, 4 for A0, 18 for S2 and so on.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Addi(29, 29, -296, c.SP, source);
            }
            b.WriteU32(c.SP + 284, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sw(19, c.SP + 284, c.S3);
            }
            // S3 keeps the step number across the calls below, because A0 is reused as an argument
            // register for each of them.
            c.S3 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Move(19, 4, c.S3);
            }
            b.WriteU32(c.SP + 280, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sw(18, c.SP + 280, c.S2);
            }
            // S2 is the number of drawing calls per step, 23, and both bounds the loop and sets
            // how far apart consecutive steps are placed.
            c.S2 = 23;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Const(18, c.S2);
            }
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Const(2, c.V0);
            }
            b.WriteU32(c.SP + 292, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sw(31, c.SP + 292, c.RA);
            }
            b.WriteU32(c.SP + 288, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sw(20, c.SP + 288, c.S4);
            }
            b.WriteU32(c.SP + 276, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sw(17, c.SP + 276, c.S1);
            }
            // Only step 1 can load the shared slot; both branches save S0 first so it can be
            // restored whichever way the code continues.
            if (c.S3 != c.V0) {
                b.WriteU32(c.SP + 272, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Sw(16, c.SP + 272, c.S0);
                }
            } else {
                b.WriteU32(c.SP + 272, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Sw(16, c.SP + 272, c.S0);
                }
                c.V0 = b.ReadU32(c.GP + 5236);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lw(2, c.GP + 5236, c.V0);
                }
                // A non-zero slot is kept as it is, so calling step 1 again does not load a second
                // value over the first.
                if (c.V0 != 0) {
                    source = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(4, 29, 16, c.A0, source);
                    }
                } else {
                    // sprintf gets the buffer at SP+16 in A0, a format address formed from an
                    // upper-half constant plus 28920 in A1, and the word read at another
                    // upper-half constant plus 30596 in A2.
                    source = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(4, 29, 16, c.A0, source);
                    }
                    c.V0 = 2148597760;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lui(2, c.V0);
                    }
                    c.A1 = 2147811328;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lui(5, c.A1);
                    }
                    c.A2 = b.ReadU32(c.V0 + 30596);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lw(6, c.V0 + 30596, c.A2);
                    }
                    source = c.A1;
                    c.A1 = c.A1 + 28920;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(5, 5, 28920, c.A1, source);
                    }
                    c.RA = 2148384316;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Const(31, c.RA);
                    }
                    sprintf(c, m);
                    // loadshapeadr receives the formatted string in A0 and 16 in A1; its V0 result
                    // becomes the slot's value, so a zero result leaves the slot empty for the
                    // next step 1.
                    source = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(4, 29, 16, c.A0, source);
                    }
                    c.A1 = 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Const(5, c.A1);
                    }
                    c.RA = 2148384328;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Const(31, c.RA);
                    }
                    loadshapeadr(c, m);
                    b.WriteU32(c.GP + 5236, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sw(2, c.GP + 5236, c.V0);
                    }
                }
            }
            // S2 holds 23 at this point, so the drawing branch is always taken and its loop runs
            // 23 times.
            if (c.S2 == 0) {
                c.S0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Move(16, 0, c.S0);
                }
            } else {
                c.S0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Move(16, 0, c.S0);
                }
                // S4 holds an upper-half constant; S4-4940 is the second argument to func_800EBACC
                // on every pass.
                c.S4 = 2148794368;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lui(20, c.S4);
                }
                // Computes S1 = 23*(step-1) without a multiply: V0 = 3*(step-1), a left shift by 3
                // makes it 24*(step-1), and subtracting (step-1) leaves 23 times it. For step 3
                // this gives 2, 6, 48 and then 46; step 0 wraps to -23 in two's complement.
                source = c.S3;
                c.V1 = c.S3 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Addi(3, 19, -1, c.V1, source);
                }
                source = c.V1;
                c.V0 = c.V1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Sll(2, 3, 1, c.V0, source);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Add(2, 2, 3, c.V0, lhs, rhs);
                }
                source = c.V0;
                c.V0 = c.V0 << 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Sll(2, 2, 3, c.V0, source);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.S1 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Sub(17, 2, 3, c.S1, lhs, rhs);
                }
                // Each pass reads the slot again into A0, and func_800EBACC turns it and S4-4940
                // into the V0 that becomes the drawer's first argument.
                do {
                    Poll(c, m);
                    c.A0 = b.ReadU32(c.GP + 5236);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Lw(4, c.GP + 5236, c.A0);
                    }
                    source = c.S4;
                    c.A1 = c.S4 - 4940;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(5, 20, -4940, c.A1, source);
                    }
                    c.RA = 2148384376;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Const(31, c.RA);
                    }
                    func_800EBACC(c, m);
                    c.A0 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Move(4, 2, c.A0);
                    }
                    // The second drawing argument is 142 + 23*(step-1) + i, so step 1 covers 142
                    // to 164 and step 2 covers 165 to 187, with no overlap between steps; the
                    // third argument is always 192.
                    source = c.S0;
                    c.A1 = c.S0 + 142;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(5, 16, 142, c.A1, source);
                    }
                    lhs = c.S1;
                    rhs = c.A1;
                    c.A1 = lhs + rhs;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Add(5, 17, 5, c.A1, lhs, rhs);
                    }
                    c.A2 = 192;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Const(6, c.A2);
                    }
                    c.RA = 2148384396;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Const(31, c.RA);
                    }
                    Draw_DrawDirectScreen__FP8shapetblii(c, m);
                    source = c.S0;
                    c.S0 = c.S0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Addi(16, 16, 1, c.S0, source);
                    }
                    // A signed compare of the counter with 23 ends the loop after passes 0 through
                    // 22.
                    lhs = c.S0;
                    rhs = c.S2;
                    c.V0 = ((int) lhs < (int) rhs) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Slt(2, 16, 18, c.V0, lhs, rhs);
                    }
                } while (c.V0 != 0);
            }
            // On step 10 a non-zero slot is passed to purgememadr and then set to zero, so a later
            // step 1 loads it afresh and a repeated step 10 skips the call.
            c.V0 = 10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Const(2, c.V0);
            }
            if (c.S3 == c.V0) {
                c.A0 = b.ReadU32(c.GP + 5236);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    Lw(4, c.GP + 5236, c.A0);
                }
                if (c.A0 != 0) {
                    c.RA = 2148384448;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Const(31, c.RA);
                    }
                    purgememadr(c, m);
                    b.WriteU32(c.GP + 5236, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        Sw(0, c.GP + 5236, 0);
                    }
                }
            }
            // Restores RA and S0 through S4 from the frame and pops 296 bytes, so the caller's
            // saved registers and SP are unchanged on return.
            c.RA = b.ReadU32(c.SP + 292);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(31, c.SP + 292, c.RA);
            }
            c.S4 = b.ReadU32(c.SP + 288);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(20, c.SP + 288, c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 284);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(19, c.SP + 284, c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 280);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(18, c.SP + 280, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 276);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(17, c.SP + 276, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 272);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(16, c.SP + 272, c.S0);
            }
            source = c.SP;
            c.SP = c.SP + 296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Addi(29, 29, 296, c.SP, source);
            }
        }
    }
}
