/*
 * Plays a movie as an emulated routine over the shared CpuContext registers and PSMemory. It
 * scales a global volume value into the CD volume, starts the movie, then loops once per frame
 * until the movie ends. Each frame it builds display and draw environments from one of two
 * rectangles, shows the frame, and polls two input-style values that can stop playback and set a
 * result flag. Afterwards it releases the movie, clears both rectangles and returns that flag in
 * V0. Every register or memory step is followed by a matching Pgxp call when CpuTracking is on,
 * and RA is loaded with a fixed address before each call to match the emulated calling convention.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Takes its argument in A0, whose low byte is passed to Movie_Init and Movie_Load. Returns in
    /// V0 the signed halfword at 0x80052EBC, which is 1 if either stop path below set it, otherwise
    /// whatever it already held. It uses a 0xB8-byte stack frame: SP+0x10 carries a fifth call
    /// argument, SP+0x18 and SP+0x30 hold two environment buffers, and SP+0xA0..0xB4 save S0-S4 and
    /// RA, which are restored before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004D1C4_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(0x2, c.V0);
        }

        // Reads the 32-bit word at 0x8013D944, built as 0x80140000 minus 0x26BC, which is then
        // scaled for SNDcdvol.
        c.V0 = b.ReadU32(c.V0 - 0x26BC);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(0x2, c.V0 - 0x26BC, c.V0);
        }

        // The frame is allocated after the load because the load does not touch SP; every later SP
        // offset is relative to this lowered value.
        uint spBeforeAlloc = c.SP;
        c.SP = c.SP - 0xB8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(0x1D, 0x1D, -0xB8, c.SP, spBeforeAlloc);
        }

        b.WriteU32(c.SP + 0xA0, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x10, c.SP + 0xA0, c.S0);
        }

        // Keeps the caller's argument in S0 so it survives SNDcdvol, which may clobber the
        // argument registers.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x10, 0x4, c.S0);
        }

        b.WriteU32(c.SP + 0xA4, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x11, c.SP + 0xA4, c.S1);
        }

        // S1 points at the draw environment buffer at SP+0x30 and stays fixed for the whole loop.
        uint spForS1 = c.SP;
        c.S1 = c.SP + 0x30;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(0x11, 0x1D, 0x30, c.S1, spForS1);
        }

        b.WriteU32(c.SP + 0xB0, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x14, c.SP + 0xB0, c.S4);
        }

        // S4 is the base for the word at 0x80053194, read twice per frame to choose between two
        // display paths.
        c.S4 = 0x80050000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(0x14, c.S4);
        }

        b.WriteU32(c.SP + 0xAC, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x13, c.SP + 0xAC, c.S3);
        }

        // S3 holds the constant 1 for every flag store below.
        c.S3 = 0x1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x13, c.S3);
        }

        b.WriteU32(c.SP + 0xB4, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x1F, c.SP + 0xB4, c.RA);
        }

        b.WriteU32(c.SP + 0xA8, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0x12, c.SP + 0xA8, c.S2);
        }

        // These three steps compute (v*128 - v) >> 7, about 127/128 of v with an arithmetic shift.
        // For example, v = 100 gives 12800 - 100 = 12700, and 12700 >> 7 = 99. For large v the
        // shift by 7 can wrap in 32 bits before the shift back.
        uint v0BeforeShift = c.V0;
        c.A0 = c.V0 << 0x7;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(0x4, 0x2, 0x7, c.A0, v0BeforeShift);
        }

        uint a0Shifted = c.A0;
        uint v0Value = c.V0;
        c.A0 = a0Shifted - v0Value;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(0x4, 0x4, 0x2, c.A0, a0Shifted, v0Value);
        }

        uint a0BeforeSra = c.A0;
        c.A0 = (uint)((int)c.A0 >> 0x7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(0x4, 0x4, 0x7, c.A0, a0BeforeSra);
        }

        c.RA = 0x8004D208;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1F, c.RA);
        }

        // SNDcdvol receives the scaled value in A0.
        nfs4_nfs4.SNDcdvol(c, m);
        uint s0BeforeMask = c.S0;
        // Only the low byte of the saved argument is used from here on. Masking S0 once means both
        // movie calls get the same value.
        c.S0 = c.S0 & 0xFF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(0x10, 0x10, 0xFF, c.S0, s0BeforeMask);
        }

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x4, 0x10, c.A0);
        }

        c.RA = 0x8004D214;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1F, c.RA);
        }

        // Movie_Init must run before Movie_Load, and A0 is reloaded between them because the first
        // call may change it.
        Movie_Init__Fc(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x4, 0x10, c.A0);
        }

        c.RA = 0x8004D21C;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1F, c.RA);
        }

        Movie_Load__Fc(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(0x2, c.V0);
        }

        uint v0Base = c.V0;
        // S2 = 0x800531B8 is the base of a small table. Its word at +0x20 selects one of two
        // 8-byte rectangles at +0x10 and +0x18.
        c.S2 = c.V0 + 0x31B8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(0x12, 0x2, 0x31B8, c.S2, v0Base);
        }

        // Each pass handles one movie frame. The loop leaves only when Movie_Finished reports 1 or
        // Movie_NextFrame returns -1.
        while (true) {
            Interrupts.Poll(c, m);
            c.RA = 0x8004D22C;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            // Polls interrupts first, then asks whether the movie is done.
            Movie_Finished__Fv(c, m);
            uint finishedFlag = c.V0;
            c.V0 = c.V0 ^ 0x1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(0x2, 0x2, 0x1, c.V0, finishedFlag);
            }

            // XOR with 1 is zero only when Movie_Finished returned exactly 1. Any other value,
            // including 0 or 2, keeps the loop running.
            if (c.V0 == 0x0) {
                break;
            }

            c.RA = 0x8004D240;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            nfs4_nfs4.func_800DCEA4(c, m);
            c.RA = 0x8004D248;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            // A return of -1 (0xFFFFFFFF) from Movie_NextFrame ends playback before anything is
            // drawn this pass.
            Movie_NextFrame__Fv(c, m);
            c.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x3, c.V1);
            }

            if (c.V0 == c.V1) {
                break;
            }

            c.S0 = b.ReadU32(c.S2 + 0x20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(0x10, c.S2 + 0x20, c.S0);
            }

            uint s0Loaded = c.S0;
            // Sets S0 to 1 when the selector word is zero, otherwise 0. Shifted by 3 and added to
            // S2, this gives a rectangle at S2+0x18 for selector 0, or at S2+0x10 for any other
            // value.
            c.S0 = (uint)(c.S0 < 0x1 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(0x10, 0x10, 0x1, c.S0, s0Loaded);
            }

            uint s0Bool = c.S0;
            c.S0 = c.S0 << 0x3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(0x10, 0x10, 0x3, c.S0, s0Bool);
            }

            uint s0Offset = c.S0;
            uint s2Base = c.S2;
            c.S0 = s0Offset + s2Base;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(0x10, 0x10, 0x12, c.S0, s0Offset, s2Base);
            }

            // Loads the four signed halfwords of the chosen rectangle into A1, A2 and A3, with the
            // fourth going to the stack argument slot at SP+0x10.
            c.A1 = (uint)(short)b.ReadU16(c.S0 + 0x10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(0x5, c.S0 + 0x10, c.A1);
            }

            c.A2 = (uint)(short)b.ReadU16(c.S0 + 0x12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(0x6, c.S0 + 0x12, c.A2);
            }

            c.A3 = (uint)(short)b.ReadU16(c.S0 + 0x14);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(0x7, c.S0 + 0x14, c.A3);
            }

            c.V0 = (uint)(short)b.ReadU16(c.S0 + 0x16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(0x2, c.S0 + 0x16, c.V0);
            }

            uint spForDisp = c.SP;
            c.A0 = c.SP + 0x18;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(0x4, 0x1D, 0x18, c.A0, spForDisp);
            }

            b.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0x2, c.SP + 0x10, c.V0);
            }

            c.RA = 0x8004D284;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            // Fills the display environment buffer at SP+0x18 from the rectangle.
            nfs4_nfs4.SetDefDispEnv_nfs4(c, m);
            c.V0 = 0xF0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x2, c.V0);
            }

            // Stores 240 (0xF0) as a halfword at offset 0x0E of the display environment buffer,
            // after the default fill, so it overrides that field.
            b.WriteU16(c.SP + 0x26, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0x2, c.SP + 0x26, c.V0);
            }

            // The rectangle is reloaded because SetDefDispEnv_nfs4 may have changed the argument
            // registers. The draw environment at S1 gets the same four values.
            c.A1 = (uint)(short)b.ReadU16(c.S0 + 0x10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(0x5, c.S0 + 0x10, c.A1);
            }

            c.A2 = (uint)(short)b.ReadU16(c.S0 + 0x12);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(0x6, c.S0 + 0x12, c.A2);
            }

            c.A3 = (uint)(short)b.ReadU16(c.S0 + 0x14);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(0x7, c.S0 + 0x14, c.A3);
            }

            c.V0 = (uint)(short)b.ReadU16(c.S0 + 0x16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(0x2, c.S0 + 0x16, c.V0);
            }

            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(0x4, 0x11, c.A0);
            }

            b.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0x2, c.SP + 0x10, c.V0);
            }

            c.RA = 0x8004D2A8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            nfs4_nfs4.SetDefDrawEnv_nfs4(c, m);
            c.V0 = b.ReadU32(c.S4 + 0x3194);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(0x2, c.S4 + 0x3194, c.V0);
            }

            // A nonzero word at 0x80053194 selects the path that rewrites the display buffer
            // below. The zero path only preloads V1.
            if (c.V0 == 0x0) {
                c.V1 = 0x55550000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(0x3, c.V1);
                }
            } else {
                c.V1 = 0x55550000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(0x3, c.V1);
                }

                // Reads the signed halfword at offset 4 of the display buffer for the rescale
                // below.
                c.V0 = (uint)(short)b.ReadU16(c.SP + 0x1C);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(0x2, c.SP + 0x1C, c.V0);
                }

                uint v1High = c.V1;
                // Multiplying by 0x55555556, taking the high word and subtracting the sign bit is
                // a signed divide by 3. Applied to the doubled value it gives 2v/3, rounded toward
                // zero. For example, v = 320 gives 640 * 0x55555556 >> 32 = 213, with sign 0, so
                // 213 is stored.
                c.V1 = c.V1 | 0x5556;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(0x3, 0x3, 0x5556, c.V1, v1High);
                }

                uint v0BeforeDouble = c.V0;
                c.V0 = c.V0 << 0x1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(0x2, 0x2, 0x1, c.V0, v0BeforeDouble);
                }

                uint multiplicand = c.V0;
                uint multiplier = c.V1;
                long product = (long)(int)multiplicand * (long)(int)multiplier;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(0x2, 0x3, c.HI, c.LO, multiplicand, multiplier, true);
                }

                c.V1 = 0x1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(0x3, c.V1);
                }

                uint v0BeforeSign = c.V0;
                c.V0 = (uint)((int)c.V0 >> 0x1F);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(0x2, 0x2, 0x1F, c.V0, v0BeforeSign);
                }

                // Sets the byte at offset 0x11 of the display buffer to 1 on this path only.
                b.WriteU8(c.SP + 0x29, (byte)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 0x29, c.V1);
                }

                c.T0 = c.HI;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfhi(0x8, c.T0, c.HI);
                }

                uint hiValue = c.T0;
                uint signValue = c.V0;
                c.V0 = hiValue - signValue;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(0x2, 0x8, 0x2, c.V0, hiValue, signValue);
                }

                // Writes 2v/3 back over the field it was read from, before PutDispEnv_nfs4 applies
                // the buffer.
                b.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0x2, c.SP + 0x1C, c.V0);
                }
            }

            uint spForPut = c.SP;
            c.A0 = c.SP + 0x18;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(0x4, 0x1D, 0x18, c.A0, spForPut);
            }

            c.RA = 0x8004D2E8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            // Applies the display buffer, then the draw buffer, then enables display with
            // SetDispMask_nfs4(1), in this order each frame.
            nfs4_nfs4.PutDispEnv_nfs4(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(0x4, 0x11, c.A0);
            }

            c.RA = 0x8004D2F0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            nfs4_nfs4.PutDrawEnv_nfs4(c, m);
            c.A0 = 0x1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x4, c.A0);
            }

            c.RA = 0x8004D2F8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            nfs4_nfs4.SetDispMask_nfs4(c, m);
            c.V0 = b.ReadU32(c.S4 + 0x3194);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(0x2, c.S4 + 0x3194, c.V0);
            }

            // FntFlush(-1) runs only on the path where the word at 0x80053194 is zero. The word is
            // read again here because the calls above may have changed it.
            if (c.V0 == 0x0) {
                c.A0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(0x4, c.A0);
                }

                c.RA = 0x8004D310;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(0x1F, c.RA);
                }

                nfs4_nfs4.FntFlush(c, m);
            }

            c.RA = 0x8004D318;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            // Movie_DownloadFrame runs after the environments are set. The halfword at 0x80052EC0
            // is then set to 1 every frame.
            Movie_DownloadFrame__Fv(c, m);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(0x2, c.V0);
            }

            b.WriteU16(c.V0 + 0x2EC0, (ushort)c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0x13, c.V0 + 0x2EC0, c.S3);
            }

            c.RA = 0x8004D324;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            nfs4_nfs4.func_800E4E08(c, m);
            c.A0 = 0x0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(0x4, 0x0, c.A0);
            }

            c.RA = 0x8004D32C;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            // func_800E4DA4 is called with 0 and then 4, and the two results are ORed. S0 carries
            // the first result across the second call.
            nfs4_nfs4.func_800E4DA4(c, m);
            c.A0 = 0x4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x4, c.A0);
            }

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(0x10, 0x2, c.S0);
            }

            c.RA = 0x8004D338;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(0x1F, c.RA);
            }

            nfs4_nfs4.func_800E4DA4(c, m);
            uint firstPad = c.S0;
            uint secondPad = c.V0;
            c.S0 = firstPad | secondPad;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(0x10, 0x10, 0x2, c.S0, firstPad, secondPad);
            }

            uint combinedPads = c.S0;
            // Only the low 16 bits of the combined value are tested, so bits above 0xFFFF never
            // stop the movie.
            c.S0 = c.S0 & 0xFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(0x10, 0x10, 0xFFFF, c.S0, combinedPads);
            }

            if (c.S0 != 0x0) {
                c.RA = 0x8004D350;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(0x1F, c.RA);
                }

                // Any nonzero combined value calls Movie_Stop, but the loop does not break here.
                // It continues and exits through the two checks at the top of the next pass.
                Movie_Stop__Fv(c, m);
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(0x2, c.V0);
                }

                c.V0 = b.ReadU8(c.V0 + 0x2EBE);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(0x2);
                }

                // If the byte at 0x80052EBE is nonzero, any stopping value sets the result flag.
                // If it is zero, the flag is set only when the combined value is exactly 8, and
                // other values continue without setting it.
                if (c.V0 != 0x0) {
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(0x2, c.V0);
                    }
                } else {
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(0x2, c.V0);
                    }

                    c.V0 = 0x8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(0x2, c.V0);
                    }

                    if (c.S0 != c.V0) {
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(0x2, c.V0);
                        }

                        continue;
                    }

                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(0x2, c.V0);
                    }
                }

                // Stores 1 into the halfword at 0x80052EBC, which is the value this method
                // returns.
                b.WriteU16(c.V0 + 0x2EBC, (ushort)c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0x13, c.V0 + 0x2EBC, c.S3);
                }
            }
        }

        c.S0 = 0x80050000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(0x10, c.S0);
        }

        c.RA = 0x8004D380;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1F, c.RA);
        }

        // Movie_DeInit runs once, after the loop exits by either path.
        Movie_DeInit__Fv(c, m);
        uint s0BeforeClear = c.S0;
        // 0x800531C8 equals S2+0x10, so the two ClearImage_nfs4 calls below clear both table
        // rectangles, at +0 and +8, with colour arguments 0, 0, 0.
        c.S0 = c.S0 + 0x31C8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(0x10, 0x10, 0x31C8, c.S0, s0BeforeClear);
        }

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x4, 0x10, c.A0);
        }

        c.A1 = 0x0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x5, 0x0, c.A1);
        }

        c.A2 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x6, 0x5, c.A2);
        }

        c.A3 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x7, 0x5, c.A3);
        }

        c.RA = 0x8004D398;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1F, c.RA);
        }

        nfs4_nfs4.ClearImage_nfs4(c, m);
        uint s0ForSecondClear = c.S0;
        c.A0 = c.S0 + 0x8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(0x4, 0x10, 0x8, c.A0, s0ForSecondClear);
        }

        c.A1 = 0x0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x5, 0x0, c.A1);
        }

        c.A2 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x6, 0x5, c.A2);
        }

        c.A3 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x7, 0x5, c.A3);
        }

        c.RA = 0x8004D3AC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1F, c.RA);
        }

        nfs4_nfs4.ClearImage_nfs4(c, m);
        c.A0 = 0x0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(0x4, 0x0, c.A0);
        }

        c.RA = 0x8004D3B4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(0x1F, c.RA);
        }

        // DrawSync_nfs4(0) comes after both clears, before the result is read and the frame is
        // released.
        nfs4_nfs4.DrawSync_nfs4(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(0x2, c.V0);
        }

        // Sign-extends the halfword flag into V0 as the return value.
        c.V0 = (uint)(short)b.ReadU16(c.V0 + 0x2EBC);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(0x2, c.V0 + 0x2EBC, c.V0);
        }

        // Restores RA and S0-S4 from the same slots they were saved to, then frees the 0xB8-byte
        // frame so SP matches its value on entry.
        c.RA = b.ReadU32(c.SP + 0xB4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(0x1F, c.SP + 0xB4, c.RA);
        }

        c.S4 = b.ReadU32(c.SP + 0xB0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(0x14, c.SP + 0xB0, c.S4);
        }

        c.S3 = b.ReadU32(c.SP + 0xAC);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(0x13, c.SP + 0xAC, c.S3);
        }

        c.S2 = b.ReadU32(c.SP + 0xA8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(0x12, c.SP + 0xA8, c.S2);
        }

        c.S1 = b.ReadU32(c.SP + 0xA4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(0x11, c.SP + 0xA4, c.S1);
        }

        c.S0 = b.ReadU32(c.SP + 0xA0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(0x10, c.SP + 0xA0, c.S0);
        }

        uint spBeforeFree = c.SP;
        c.SP = c.SP + 0xB8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(0x1D, 0x1D, 0xB8, c.SP, spBeforeFree);
        }
    }

    /// <summary>
    /// Entry point for hook slot 856. A delegate registered in __HookSlots[856] replaces the call
    /// entirely and receives the same context and memory. With no hook present, play_movie__Fc_Orig
    /// runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(856)]
    public static void play_movie__Fc(CpuContext ctx, IMemory mem) {
        // The slot is read into a local once, so the null check and the call use the same
        // delegate.
        Action<CpuContext, IMemory>? hookTarget = __HookSlots[856];
        if (hookTarget is not null) {
            hookTarget(ctx, mem);
        } else {
            play_movie__Fc_Orig(ctx, mem);
        }
    }
}
