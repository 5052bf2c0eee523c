/*
 * Projects a fixed table of 85 vertices through the Gte and stores two word arrays: projected
 * coordinates at 0x1F800014 and depths at 0x1F800168. It then walks 64 grid cells of four vertices
 * each. A cell is dropped when all four depths are zero, or when all four corners fail the same
 * bound test. For each kept cell it builds a block at a cursor held at 0x1F800004 and splices that
 * block into a linked list. A flag word reached through GP+0x1338 picks the projection variant and
 * the block layout. Optional calls to Hrz_SetDitheringPrim and Flare_Sun run before and after the
 * cell pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Nfs4Port;
using static Recompiled.GprNumbers;
namespace Recompiled;
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes its inputs from CpuContext registers and memory, and gives its results back the same
    /// way. It saves S0–S4 and RA in a 72-byte stack frame and restores them before returning.
    /// Callers therefore see those registers unchanged, while temporaries and A/V registers may
    /// hold anything afterwards. Every memory access goes through the PSMemory cast below, so the
    /// IMemory passed in must be a PSMemory, or the cast throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hrz_BuildSky__Fv_Orig(CpuContext c, IMemory m) {
        // All reads and writes in this method use b. The untyped m is still passed on to the
        // callees and to Interrupts.Poll.
        PSMemory b = (PSMemory)m;
        // These locals keep a register's value from before an operation, so the PgxpCpu call after
        // that operation can receive both the old source value and the new result. Reusing one of
        // them across two operations is fine, because each one is reloaded right before its use.
        uint var_v0;
        uint var_v1;
        uint var_s0;
        uint var_s1;
        uint var_s3;
        uint var_s4;
        uint var_a0;
        uint var_a1;
        uint var_a2;
        uint var_a3;
        uint var_sp;
        uint var_t1;
        uint var_t2;
        uint var_t3;
        uint var_t4;
        uint var_t5;
        uint var_t6;
        uint var_t7;
        uint var_t8;
        uint var_t9;
        uint var_data;
        // draw carries the result of each visibility test into the next test within one cell.
        // modeOne records whether the word at the flag pointer equals 1, and it picks between the
        // two 1-mode block layouts and the third layout.
        bool draw;
        bool modeOne;
        // Opens the frame. SP+16..27 is the 12-byte buffer passed to memset and
        // HrzSetPsxTranslation, SP+32..43 receives three Gte results in the second projection
        // branch, and SP+48..71 holds the saved S0, S1, S2, S3, S4 and RA.
        var_sp = c.SP;
        c.SP = c.SP - 72u;
        // This pattern repeats after almost every register or memory operation: when
        // Pgxp.CpuTracking is on, the same operation is reported to PgxpCpu with the register
        // numbers and values, so its shadow state follows the real registers. Removing one of
        // these calls while keeping the operation makes that shadow state drift.
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(gpr_sp, gpr_sp, -0x48, c.SP, var_sp);
        }
        // S0 must be stored before the next statement overwrites it with the bias value. Storing
        // it afterwards would save the bias instead, and the caller's S0 would be lost at return.
        b.WriteU32(c.SP + 48u, c.S0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(gpr_s0, c.SP + 48u, c.S0);
        }
        c.S0 = Nfs4Port.Enhancements.Widescreen ? 132u : 120u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(gpr_s0, c.S0);
        }
        c.V0 = 0x80110000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_v0, c.V0);
        }
        // Reads the word at 0x801144B0. It is compared with the constant 1 loaded just below,
        // after the remaining saves.
        c.V1 = b.ReadU32(c.V0 + 0x44b0u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_v1, c.V0 + 0x44b0u, c.V1);
        }
        c.V0 = 1u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(gpr_v0, c.V0);
        }
        // The remaining callee-saved registers and RA go to fixed slots at SP+52..68. These slots
        // are the ones read back at the end, so any change to the offsets here must also be made
        // in the restore sequence.
        b.WriteU32(c.SP + 68u, c.RA);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(gpr_ra, c.SP + 68u, c.RA);
        }
        b.WriteU32(c.SP + 64u, c.S4);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(gpr_s4, c.SP + 64u, c.S4);
        }
        b.WriteU32(c.SP + 60u, c.S3);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(gpr_s3, c.SP + 60u, c.S3);
        }
        b.WriteU32(c.SP + 56u, c.S2);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(gpr_s2, c.SP + 56u, c.S2);
        }
        b.WriteU32(c.SP + 52u, c.S1);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(gpr_s1, c.SP + 52u, c.S1);
        }
        // When the word at 0x801144B0 is exactly 1, the bias becomes 60, or 68 with Widescreen.
        // Any other value keeps 120 or 132.
        if(c.V1 == c.V0) {
            c.S0 = Nfs4Port.Enhancements.Widescreen ? 68u : 60u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_s0, c.S0);
            }
        }
        // S1 = 0x1F800014 is the base of the projected-coordinate array: one word per vertex, 85
        // words. Every cell test and every block build later indexes this array as S1 + 4*index.
        c.S1 = 0x1F800000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_s1, c.S1);
        }
        var_s1 = c.S1;
        c.S1 = c.S1 | 0x14u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Ori(gpr_s1, gpr_s1, 0x14, c.S1, var_s1);
        }
        // S4 is built here as 0x1F800000 | 0x168 = 0x1F800168. It is the base of the depth array,
        // one word per vertex, and the first visibility test reads it.
        c.S4 = 0x1F800000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_s4, c.S4);
        }
        // GP+0x1338 holds a pointer to a small structure. The word at pointer+4 is a bit set: bit
        // 0 is tested here, bit 6 before and after the cell pass, and bit 5 when building blocks.
        // The word at pointer+0 selects the 1-mode, and pointer+8 supplies one block word.
        c.V0 = b.ReadU32(c.GP + 0x1338u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_v0, c.GP + 0x1338u, c.V0);
        }
        var_s4 = c.S4;
        c.S4 = c.S4 | 0x168u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Ori(gpr_s4, gpr_s4, 0x168, c.S4, var_s4);
        }
        c.V0 = b.ReadU32(c.V0 + 4u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_v0, c.V0 + 4u, c.V0);
        }
        var_v0 = c.V0;
        // Bit 0 picks the projection path. When it is set, the first path projects three vertices
        // per Gte command. When it is clear, the second path projects one vertex at a time and
        // rewrites the high halfword of each stored coordinate.
        c.V0 = c.V0 & 1u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Andi(gpr_v0, gpr_v0, 0x1, c.V0, var_v0);
        }
        // S2 = 0x1F800000 is callee-saved and stays fixed for the rest of the method. The bounds
        // at S2+0x10 and S2+0x12 and the word at S2+0x94 are read through it.
        c.S2 = 0x1F800000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_s2, c.S2);
        }
        if(c.V0 != 0u) {
            var_sp = c.SP;
            // The arguments are set up as memset(SP+16, 0, 12), which zeroes the 12-byte frame
            // buffer before it is handed to HrzSetPsxTranslation.
            c.A0 = c.SP + 16u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a0, gpr_sp, 0x10, c.A0, var_sp);
            }
            c.A1 = 0u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Move(gpr_a1, gpr_zero, c.A1);
            }
            c.A2 = 12u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_a2, c.A2);
            }
            // RA is loaded with a fixed return address before each call, so that callees which
            // read or save RA see the value they expect. The real return address of this method
            // stays safe in its stack slot at SP+68.
            c.RA = 0x800D1804u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_ra, c.RA);
            }
            memset(c, m);
            var_sp = c.SP;
            // A0 has to be set again because memset may change it. HrzSetPsxTranslation receives
            // the same zeroed 12-byte buffer.
            c.A0 = c.SP + 16u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a0, gpr_sp, 0x10, c.A0, var_sp);
            }
            c.RA = 0x800D180Cu;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_ra, c.RA);
            }
            HrzSetPsxTranslation__FP8coorddef(c, m);
            c.V0 = 0x80120000u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(gpr_v0, c.V0);
            }
            var_v0 = c.V0;
            // A2 walks the source table at 0x80121668. Each vertex takes 8 bytes, read as two
            // words (data registers 0/1 for the first vertex of a batch), so the 85 vertices span
            // 680 bytes.
            c.A2 = c.V0 + 0x1668u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a2, gpr_v0, 0x1668, c.A2, var_v0);
            }
            // A3 counts the vertices still to be projected. It starts at 85, and the batch loop
            // subtracts 3 per pass.
            c.A3 = 85u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_a3, c.A3);
            }
            // A1 = 0x1F800008 and A0 = 0x1F80015C each start 12 bytes before their arrays. The
            // loop adds 12 before storing, so the first stores land on 0x1F800014 (S1) and
            // 0x1F800168 (S4).
            c.A1 = c.S2;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Move(gpr_a1, gpr_s2, c.A1);
            }
            var_a1 = c.A1;
            c.A1 = c.A1 | 0x8u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Ori(gpr_a1, gpr_a1, 0x8, c.A1, var_a1);
            }
            c.A0 = c.S2;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Move(gpr_a0, gpr_s2, c.A0);
            }
            var_a0 = c.A0;
            c.A0 = c.A0 | 0x15Cu;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Ori(gpr_a0, gpr_a0, 0x15C, c.A0, var_a0);
            }
            // Each pass loads three vertices, runs Rtpt, and stores three coordinates and three
            // depths. Trace: A3 takes the values 85, 82, …, 4, 1, and the test after the 28th pass
            // sees 1 < 3 and leaves the loop. That covers 84 vertices and leaves one for the tail
            // loop.
            while(true) {
                Interrupts.Poll(c, m);
                var_a2 = c.A2;
                c.V1 = c.A2 + 0x8u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_v1, gpr_a2, 0x8, c.V1, var_a2);
                }
                var_a2 = c.A2;
                c.V0 = c.A2 + 0x10u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_v0, gpr_a2, 0x10, c.V0, var_a2);
                }
                // The three vertices sit at A2, A2+8 (V1) and A2+16 (V0), and their six words go
                // into Gte data registers 0–5. The Lwc2 calls here are not guarded by CpuTracking,
                // unlike the register operations around them.
                var_data = b.ReadU32(c.A2);
                Gte.Write(0, var_data);
                PgxpCpu.Lwc2(0, c.A2, var_data);
                var_data = b.ReadU32(c.A2 + 0x4u);
                Gte.Write(1, var_data);
                PgxpCpu.Lwc2(1, c.A2 + 0x4u, var_data);
                var_data = b.ReadU32(c.V1);
                Gte.Write(2, var_data);
                PgxpCpu.Lwc2(2, c.V1, var_data);
                var_data = b.ReadU32(c.V1 + 0x4u);
                Gte.Write(3, var_data);
                PgxpCpu.Lwc2(3, c.V1 + 0x4u, var_data);
                var_data = b.ReadU32(c.V0);
                Gte.Write(4, var_data);
                PgxpCpu.Lwc2(4, c.V0, var_data);
                var_data = b.ReadU32(c.V0 + 0x4u);
                Gte.Write(5, var_data);
                PgxpCpu.Lwc2(5, c.V0 + 0x4u, var_data);
                // Rtpt projects all three loaded vertices in one command. Its outputs are read
                // below from registers 12–14 (one coordinate word per vertex) and 17–19 (one depth
                // word per vertex).
                Gte.Rtpt(12, false);
                var_a2 = c.A2;
                // The pointers move before the stores. A2 moves past the 24 bytes just loaded, and
                // A1/A0 move 12 bytes on to the next three free slots.
                c.A2 = c.A2 + 0x18u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_a2, gpr_a2, 0x18, c.A2, var_a2);
                }
                var_a3 = c.A3;
                c.A3 = c.A3 - 3u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_a3, gpr_a3, -0x3, c.A3, var_a3);
                }
                var_a1 = c.A1;
                c.A1 = c.A1 + 12u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_a1, gpr_a1, 0xC, c.A1, var_a1);
                }
                var_a0 = c.A0;
                c.A0 = c.A0 + 12u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_a0, gpr_a0, 0xC, c.A0, var_a0);
                }
                var_a1 = c.A1;
                c.V0 = c.A1 + 0x4u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_v0, gpr_a1, 0x4, c.V0, var_a1);
                }
                var_a1 = c.A1;
                // T0 = A1+8 also serves as the starting point of the tail loop, which continues 4
                // bytes after the last coordinate stored here.
                c.T0 = c.A1 + 0x8u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_t0, gpr_a1, 0x8, c.T0, var_a1);
                }
                // The three coordinate words go to consecutive slots in the S1 array, in vertex
                // order.
                var_data = Gte.Read(12);
                b.WriteU32(c.A1, var_data);
                PgxpCpu.Swc2(12, c.A1, var_data);
                var_data = Gte.Read(13);
                b.WriteU32(c.V0, var_data);
                PgxpCpu.Swc2(13, c.V0, var_data);
                var_data = Gte.Read(14);
                b.WriteU32(c.T0, var_data);
                PgxpCpu.Swc2(14, c.T0, var_data);
                var_a0 = c.A0;
                c.V0 = c.A0 + 0x4u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_v0, gpr_a0, 0x4, c.V0, var_a0);
                }
                var_a0 = c.A0;
                // V1 = A0+8 points at the last depth slot of this batch. The tail loop uses it as
                // its depth cursor once the batch loop exits.
                c.V1 = c.A0 + 0x8u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_v1, gpr_a0, 0x8, c.V1, var_a0);
                }
                // The depths from registers 17–19 go to the matching slots in the S4 array, so
                // coordinate i and depth i share the same offset from their bases.
                var_data = Gte.Read(17);
                b.WriteU32(c.A0, var_data);
                PgxpCpu.Swc2(17, c.A0, var_data);
                var_data = Gte.Read(18);
                b.WriteU32(c.V0, var_data);
                PgxpCpu.Swc2(18, c.V0, var_data);
                var_data = Gte.Read(19);
                b.WriteU32(c.V1, var_data);
                PgxpCpu.Swc2(19, c.V1, var_data);
                var_a3 = c.A3;
                // The signed compare ends the batch loop once fewer than three vertices remain.
                // With 85 at the start, one vertex is left over.
                c.V0 = (uint)((int)c.A3 < 3 ? 1 : 0);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Slti(gpr_v0, gpr_a3, 0x3, c.V0, var_a3);
                }
                if(c.V0 != 0u) {
                    break;
                }
                c.V0 = uint.MaxValue;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Const(gpr_v0, c.V0);
                }
            }
            c.V0 = uint.MaxValue;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_v0, c.V0);
            }
            // The tail loop takes over the cursors at T0 and V1, the last slots written, and
            // pre-increments them by 4 on each pass.
            c.A1 = c.T0;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Move(gpr_a1, gpr_t0, c.A1);
            }
            var_a3 = c.A3;
            // A3 drops from 1 to 0. The loop below runs until A3 reaches V0 = 0xFFFFFFFF, so it
            // makes A3+1 passes, which is exactly one here.
            c.A3 = c.A3 - 1u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a3, gpr_a3, -0x1, c.A3, var_a3);
            }
            c.A0 = c.V1;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Move(gpr_a0, gpr_v1, c.A0);
            }
            if(c.A3 != c.V0) {
                do {
                    Interrupts.Poll(c, m);
                    var_data = b.ReadU32(c.A2);
                    Gte.Write(0, var_data);
                    PgxpCpu.Lwc2(0, c.A2, var_data);
                    var_data = b.ReadU32(c.A2 + 0x4u);
                    Gte.Write(1, var_data);
                    PgxpCpu.Lwc2(1, c.A2 + 0x4u, var_data);
                    // Rtps projects the single vertex. Its coordinate is read from register 14 and
                    // its depth from register 19, the last slots of the same output sets that Rtpt
                    // fills.
                    Gte.Rtps(12, false);
                    var_a2 = c.A2;
                    c.A2 = c.A2 + 0x8u;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Addi(gpr_a2, gpr_a2, 0x8, c.A2, var_a2);
                    }
                    var_a1 = c.A1;
                    c.A1 = c.A1 + 0x4u;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Addi(gpr_a1, gpr_a1, 0x4, c.A1, var_a1);
                    }
                    var_a0 = c.A0;
                    c.A0 = c.A0 + 0x4u;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Addi(gpr_a0, gpr_a0, 0x4, c.A0, var_a0);
                    }
                    var_data = Gte.Read(14);
                    b.WriteU32(c.A1, var_data);
                    PgxpCpu.Swc2(14, c.A1, var_data);
                    var_data = Gte.Read(19);
                    b.WriteU32(c.A0, var_data);
                    PgxpCpu.Swc2(19, c.A0, var_data);
                    var_a3 = c.A3;
                    c.A3 = c.A3 - 1u;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Addi(gpr_a3, gpr_a3, -0x1, c.A3, var_a3);
                    }
                } while(c.A3 != c.V0);
            }
        } else {
            // Second projection path, taken when bit 0 is clear. It uses the same memset and
            // HrzSetPsxTranslation setup as the first path, then projects all 85 vertices one at a
            // time.
            var_sp = c.SP;
            c.A0 = c.SP + 16u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a0, gpr_sp, 0x10, c.A0, var_sp);
            }
            c.A1 = 0u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Move(gpr_a1, gpr_zero, c.A1);
            }
            c.A2 = 12u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_a2, c.A2);
            }
            c.RA = 0x800D18F4u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_ra, c.RA);
            }
            memset(c, m);
            var_sp = c.SP;
            c.A0 = c.SP + 16u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a0, gpr_sp, 0x10, c.A0, var_sp);
            }
            c.RA = 0x800D18FCu;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_ra, c.RA);
            }
            HrzSetPsxTranslation__FP8coorddef(c, m);
            c.V0 = 0x80120000u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(gpr_v0, c.V0);
            }
            var_v0 = c.V0;
            c.A2 = c.V0 + 0x1668u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a2, gpr_v0, 0x1668, c.A2, var_v0);
            }
            // V1 = 0x1F800010 and A1 = 0x1F800164 start 4 bytes before the coordinate and depth
            // arrays. Each pass adds 4 before storing, so vertex 0 lands at 0x1F800014 and
            // 0x1F800168.
            c.V1 = 0x1F800000u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(gpr_v1, c.V1);
            }
            var_v1 = c.V1;
            c.V1 = c.V1 | 0x10u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Ori(gpr_v1, gpr_v1, 0x10, c.V1, var_v1);
            }
            c.A1 = 0x1F800000u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(gpr_a1, c.A1);
            }
            var_a1 = c.A1;
            c.A1 = c.A1 | 0x164u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Ori(gpr_a1, gpr_a1, 0x164, c.A1, var_a1);
            }
            // A0 counts down from 84, and the loop stops when it reaches T0 = 0xFFFFFFFF. Passes
            // are made for 84 down to 0, which is 85 vertices, matching the table size.
            c.A0 = 84u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_a0, c.A0);
            }
            var_sp = c.SP;
            // A3 = SP+32 receives Gte registers 25–27 on each pass. The word at SP+36 (register
            // 26) is then read back as the source for the rewritten high halfword.
            c.A3 = c.SP + 32u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a3, gpr_sp, 0x20, c.A3, var_sp);
            }
            c.T0 = uint.MaxValue;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_t0, c.T0);
            }
            // Each pass starts with Interrupts.Poll, as every loop in this method does. It then
            // projects one vertex from the table at A2 and steps the source pointer by 8 and both
            // output cursors by 4.
            do {
                Interrupts.Poll(c, m);
                var_data = b.ReadU32(c.A2);
                Gte.Write(0, var_data);
                PgxpCpu.Lwc2(0, c.A2, var_data);
                var_data = b.ReadU32(c.A2 + 0x4u);
                Gte.Write(1, var_data);
                PgxpCpu.Lwc2(1, c.A2 + 0x4u, var_data);
                Gte.Rtps(12, false);
                var_a2 = c.A2;
                c.A2 = c.A2 + 0x8u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_a2, gpr_a2, 0x8, c.A2, var_a2);
                }
                var_v1 = c.V1;
                c.V1 = c.V1 + 0x4u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_v1, gpr_v1, 0x4, c.V1, var_v1);
                }
                var_a1 = c.A1;
                c.A1 = c.A1 + 0x4u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_a1, gpr_a1, 0x4, c.A1, var_a1);
                }
                var_data = Gte.Read(25);
                b.WriteU32(c.A3, var_data);
                PgxpCpu.Swc2(25, c.A3, var_data);
                var_data = Gte.Read(26);
                b.WriteU32(c.A3 + 0x4u, var_data);
                PgxpCpu.Swc2(26, c.A3 + 0x4u, var_data);
                var_data = Gte.Read(27);
                b.WriteU32(c.A3 + 0x8u, var_data);
                PgxpCpu.Swc2(27, c.A3 + 0x8u, var_data);
                // The full coordinate word from register 14 is stored first. The halfword store a
                // few lines down then replaces its upper 16 bits, so only the low half keeps the
                // Gte value.
                var_data = Gte.Read(14);
                b.WriteU32(c.V1, var_data);
                PgxpCpu.Swc2(14, c.V1, var_data);
                // The replacement high halfword is (register-26 value >> 2, arithmetic) + S0.
                // Example: 400 gives 100, and with S0 = 120 the stored value is 220. A negative
                // source such as -6 gives -2, so the result is 118. The sum is cut to 16 bits by
                // the store.
                c.V0 = b.ReadU32(c.SP + 36u);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lw(gpr_v0, c.SP + 36u, c.V0);
                }
                var_v0 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sra(gpr_v0, gpr_v0, 0x2, c.V0, var_v0);
                }
                var_v0 = c.V0;
                var_s0 = c.S0;
                c.V0 = var_v0 + var_s0;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Add(gpr_v0, gpr_v0, gpr_s0, c.V0, var_v0, var_s0);
                }
                // This writes to address V1+2, the high halfword of the word just stored. The Y
                // bound tests later read these high halves through +0x46, +0x4A, +6 and +2.
                b.WriteU16(c.V1 + 0x2u, (ushort)c.V0);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sh(gpr_v0, c.V1 + 0x2u, c.V0);
                }
                // The depth from register 19 is stored in the S4 array at the same index as the
                // coordinate, so the depth test finds it at the same offset.
                var_data = Gte.Read(19);
                b.WriteU32(c.A1, var_data);
                PgxpCpu.Swc2(19, c.A1, var_data);
                var_a0 = c.A0;
                c.A0 = c.A0 - 1u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_a0, gpr_a0, -0x1, c.A0, var_a0);
                }
            } while(c.A0 != c.T0);
        }
        // If bit 6 of the flag word is set, Hrz_SetDitheringPrim is called with A0 = 0 here and
        // with A0 = 1 after the cell pass. Both calls pass the word at 0x8013EA98 minus 2 as the
        // second argument.
        c.V0 = b.ReadU32(c.GP + 0x1338u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_v0, c.GP + 0x1338u, c.V0);
        }
        c.V0 = b.ReadU32(c.V0 + 4u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_v0, c.V0 + 4u, c.V0);
        }
        var_v0 = c.V0;
        c.V0 = c.V0 & 64u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Andi(gpr_v0, gpr_v0, 0x40, c.V0, var_v0);
        }
        // A0 is set before the branch and not inside it, so when the call runs it receives 0. When
        // the call is skipped, the value has no use.
        c.A0 = 0u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move(gpr_a0, gpr_zero, c.A0);
        }
        if(c.V0 != 0u) {
            c.A1 = 0x80140000u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(gpr_a1, c.A1);
            }
            // The word at 0x8013EA98 is also used to locate the list head slot when blocks are
            // spliced. Here it is passed minus 2. Example: 10 gives 8.
            c.A1 = b.ReadU32(c.A1 - 0x1568u);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(gpr_a1, c.A1 - 0x1568u, c.A1);
            }
            var_a1 = c.A1;
            c.A1 = c.A1 - 2u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a1, gpr_a1, -0x2, c.A1, var_a1);
            }
            c.RA = 0x800D19A0u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_ra, c.RA);
            }
            Hrz_SetDitheringPrim__Fii(c, m);
        }
        c.V0 = 0x80120000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_v0, c.V0);
        }
        // Bit 2 of the word at 0x801245C8 decides whether Flare_Sun runs. T4 is cleared before the
        // test, so the cell loop starts at 0 either way.
        c.V0 = b.ReadU32(c.V0 + 0x45c8u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_v0, c.V0 + 0x45c8u, c.V0);
        }
        var_v0 = c.V0;
        c.V0 = c.V0 & 4u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Andi(gpr_v0, gpr_v0, 0x4, c.V0, var_v0);
        }
        c.T4 = 0u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move(gpr_t4, gpr_zero, c.T4);
        }
        if(c.V0 != 0u) {
            c.A0 = 0x80140000u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(gpr_a0, c.A0);
            }
            var_a0 = c.A0;
            // A0 becomes 0x80140000 - 0xF08 = 0x8013F0F8, and A1 is the fixed base 0x1F800000 from
            // S2. These are Flare_Sun's two arguments.
            c.A0 = c.A0 - 0xF08u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a0, gpr_a0, -0xF08, c.A0, var_a0);
            }
            // The word at 0x1F800094 is kept in S0 across the call. S0 is one of the registers
            // saved on entry, so it still holds this value after Flare_Sun returns.
            c.S0 = b.ReadU32(c.S2 + 0x94u);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(gpr_s0, c.S2 + 0x94u, c.S0);
            }
            c.A1 = c.S2;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Move(gpr_a1, gpr_s2, c.A1);
            }
            c.RA = 0x800D19CCu;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_ra, c.RA);
            }
            Flare_Sun__FP7SVECTORP15Draw_FlareCache(c, m);
            // Writes the kept value back to 0x1F800094, so whatever Flare_Sun stored there does
            // not reach the cell pass or later code.
            b.WriteU32(c.S2 + 0x94u, c.S0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(gpr_s0, c.S2 + 0x94u, c.S0);
            }
            // T4 is a temporary that Flare_Sun may change, so the cell counter has to be zeroed
            // again after the call.
            c.T4 = 0u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Move(gpr_t4, gpr_zero, c.T4);
            }
        }
        c.V0 = 0x80120000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_v0, c.V0);
        }
        var_v0 = c.V0;
        // S3 = 0x801215E8 is a word table indexed by a per-cell byte from T5. Each entry is a
        // pointer to four consecutive words, which the two bit-5 layouts copy into the block.
        c.S3 = c.V0 + 0x15E8u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(gpr_s3, gpr_v0, 0x15E8, c.S3, var_v0);
        }
        // T3 = 0x1F800004 holds the cursor word. Each block is built where it points, and the
        // cursor is then advanced past the block.
        c.T3 = 0x1F800000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_t3, c.T3);
        }
        var_t3 = c.T3;
        c.T3 = c.T3 | 0x4u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Ori(gpr_t3, gpr_t3, 0x4, c.T3, var_t3);
        }
        // S0 = 0x1F800000 from here on (its bias role is over). The word at this address is the
        // base of the head-slot table used when blocks are spliced.
        c.S0 = 0x1F800000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_s0, c.S0);
        }
        // T2 = 0x00FFFFFF and T6 = 0xFF000000 split a word into its low 24 bits and its top byte.
        // The splice merges the two parts from different words.
        c.T2 = 0xFF0000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_t2, c.T2);
        }
        var_t2 = c.T2;
        c.T2 = c.T2 | 0xFFFFu;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Ori(gpr_t2, gpr_t2, 0xFFFF, c.T2, var_t2);
        }
        c.T6 = 0xFF000000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_t6, c.T6);
        }
        c.V0 = 0x80120000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_v0, c.V0);
        }
        var_v0 = c.V0;
        // T7 = 0x80121954, T9 = T7-0x44 and T8 = T7-0x40. With index k = 4*T1, these address
        // per-vertex words for vertices T1+17 (T7), T1+18 (T7+4), T1 (T9) and T1+1 (T8).
        c.T7 = c.V0 + 0x1954u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(gpr_t7, gpr_v0, 0x1954, c.T7, var_v0);
        }
        var_t7 = c.T7;
        c.T9 = c.T7 - 0x44u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(gpr_t9, gpr_t7, -0x44, c.T9, var_t7);
        }
        var_t7 = c.T7;
        c.T8 = c.T7 - 0x40u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(gpr_t8, gpr_t7, -0x40, c.T8, var_t7);
        }
        c.V0 = 0x80120000u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(gpr_v0, c.V0);
        }
        var_v0 = c.V0;
        // T5 points at a byte table with one byte per cell. It advances by 1 on every pass,
        // whether the cell is kept or dropped, so byte n belongs to cell n.
        c.T5 = c.V0 + 0x1A64u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(gpr_t5, gpr_v0, 0x1A64, c.T5, var_v0);
        }
        // Cell loop: T4 runs from 0 to 63. The 85 vertices form 5 rows of 17, so there are 4 rows
        // of 16 cells. Each pass maps T4 to the vertex index T1 of the cell's top-left corner.
        while(true) {
            Interrupts.Poll(c, m);
            var_t4 = c.T4;
            // The loop ends once T4 is 64 or more. The shift on the exit path is the same one the
            // loop body starts with.
            c.V0 = (uint)((int)c.T4 < 64 ? 1 : 0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Slti(gpr_v0, gpr_t4, 0x40, c.V0, var_t4);
            }
            if(c.V0 == 0u) {
                var_t4 = c.T4;
                c.V0 = c.T4 << 4;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sll(gpr_v0, gpr_t4, 0x4, c.V0, var_t4);
                }
                break;
            }
            var_t4 = c.T4;
            // T1 = (T4*17) >> 4 = T4 + T4/16, which steps over the last vertex of each 17-wide
            // row. Examples: T4 = 15 gives 255 >> 4 = 15, T4 = 16 gives 272 >> 4 = 17, T4 = 20
            // gives 340 >> 4 = 21, and T4 = 63 gives 1071 >> 4 = 66.
            c.V0 = c.T4 << 4;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sll(gpr_v0, gpr_t4, 0x4, c.V0, var_t4);
            }
            var_v0 = c.V0;
            var_t4 = c.T4;
            c.V0 = var_v0 + var_t4;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Add(gpr_v0, gpr_v0, gpr_t4, c.V0, var_v0, var_t4);
            }
            // The else path adds 15 before shifting, which rounds a negative sum toward zero. T4
            // is never negative in this loop, so the first path gives T1.
            if((int)c.V0 >= 0) {
                var_v0 = c.V0;
                c.T1 = (uint)((int)c.V0 >> 4);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sra(gpr_t1, gpr_v0, 0x4, c.T1, var_v0);
                }
            } else {
                var_v0 = c.V0;
                c.T1 = (uint)((int)c.V0 >> 4);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sra(gpr_t1, gpr_v0, 0x4, c.T1, var_v0);
                }
                var_v0 = c.V0;
                c.V0 = c.V0 + 0xFu;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(gpr_v0, gpr_v0, 0xF, c.V0, var_v0);
                }
                var_v0 = c.V0;
                c.T1 = (uint)((int)c.V0 >> 4);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sra(gpr_t1, gpr_v0, 0x4, c.T1, var_v0);
                }
            }
            var_t1 = c.T1;
            c.V0 = c.T1 << 2;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
            }
            var_v0 = c.V0;
            var_s4 = c.S4;
            // V1 is depth slot T1. Offsets +0x44, +0x48, +4 and +0 reach vertices T1+17, T1+18,
            // T1+1 and T1, the four corners of the cell.
            c.V1 = var_v0 + var_s4;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Add(gpr_v1, gpr_v0, gpr_s4, c.V1, var_v0, var_s4);
            }
            // The depth test goes through the corners one after another and stops at the first
            // nonzero depth. draw is false only when all four depth words are zero, so such a cell
            // is dropped.
            c.V0 = b.ReadU32(c.V1 + 0x44u);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(gpr_v0, c.V1 + 0x44u, c.V0);
            }
            if(c.V0 == 0u) {
                var_t1 = c.T1;
                c.V0 = c.T1 << 2;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                }
                c.V0 = b.ReadU32(c.V1 + 0x48u);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lw(gpr_v0, c.V1 + 0x48u, c.V0);
                }
                if(c.V0 == 0u) {
                    var_t1 = c.T1;
                    c.V0 = c.T1 << 2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                    }
                    c.V0 = b.ReadU32(c.V1 + 0x4u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.V1 + 0x4u, c.V0);
                    }
                    if(c.V0 == 0u) {
                        var_t1 = c.T1;
                        c.V0 = c.T1 << 2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                        }
                        c.V0 = b.ReadU32(c.V1);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.V1, c.V0);
                        }
                    }
                }
            }
            draw = c.V0 != 0u;
            var_t1 = c.T1;
            c.V0 = c.T1 << 2;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
            }
            // First bound test: the cell is dropped when the low halves of all four coordinates
            // are greater than the signed halfword at 0x1F800010. One corner at or below that
            // value keeps it.
            if(draw) {
                var_v0 = c.V0;
                var_s1 = c.S1;
                c.A0 = var_v0 + var_s1;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Add(gpr_a0, gpr_v0, gpr_s1, c.A0, var_v0, var_s1);
                }
                c.V1 = b.ReadU16(c.S2 + 0x10u);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lh(gpr_v1, c.S2 + 0x10u, c.V1);
                }
                c.V0 = (uint)(short)b.ReadU16(c.A0 + 0x44u);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lh(gpr_v0, c.A0 + 0x44u, c.V0);
                }
                var_v1 = c.V1;
                // The shift pair sign-extends the halfword that ReadU16 returned unsigned, so a
                // bound of 0xFFFF compares as -1.
                c.V1 = c.V1 << 16;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sll(gpr_v1, gpr_v1, 0x10, c.V1, var_v1);
                }
                var_v1 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sra(gpr_v1, gpr_v1, 0x10, c.V1, var_v1);
                }
                var_v1 = c.V1;
                var_v0 = c.V0;
                // Each compare sets V0 to 1 while the bound is less than the corner, and only then
                // is the next corner tried. The first 0 ends the chain, so draw = (V0 == 0) means
                // at least one corner passed.
                c.V0 = (uint)((int)var_v1 < (int)var_v0 ? 1 : 0);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Slt(gpr_v0, gpr_v1, gpr_v0, c.V0, var_v1, var_v0);
                }
                if(c.V0 != 0u) {
                    var_t1 = c.T1;
                    c.V0 = c.T1 << 2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                    }
                    c.V0 = (uint)(short)b.ReadU16(c.A0 + 0x48u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lh(gpr_v0, c.A0 + 0x48u, c.V0);
                    }
                    var_v1 = c.V1;
                    var_v0 = c.V0;
                    c.V0 = (uint)((int)var_v1 < (int)var_v0 ? 1 : 0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Slt(gpr_v0, gpr_v1, gpr_v0, c.V0, var_v1, var_v0);
                    }
                    if(c.V0 != 0u) {
                        var_t1 = c.T1;
                        c.V0 = c.T1 << 2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                        }
                        c.V0 = (uint)(short)b.ReadU16(c.A0 + 0x4u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lh(gpr_v0, c.A0 + 0x4u, c.V0);
                        }
                        var_v1 = c.V1;
                        var_v0 = c.V0;
                        c.V0 = (uint)((int)var_v1 < (int)var_v0 ? 1 : 0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Slt(gpr_v0, gpr_v1, gpr_v0, c.V0, var_v1, var_v0);
                        }
                        if(c.V0 != 0u) {
                            var_t1 = c.T1;
                            c.V0 = c.T1 << 2;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                            }
                            c.V0 = (uint)(short)b.ReadU16(c.A0);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Lh(gpr_v0, c.A0, c.V0);
                            }
                            var_v1 = c.V1;
                            var_v0 = c.V0;
                            c.V0 = (uint)((int)var_v1 < (int)var_v0 ? 1 : 0);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Slt(gpr_v0, gpr_v1, gpr_v0, c.V0, var_v1, var_v0);
                            }
                        }
                    }
                }
                draw = c.V0 == 0u;
                var_t1 = c.T1;
                c.V0 = c.T1 << 2;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                }
            }
            // Second bound test, on the same low halves: the chain continues while a corner is
            // negative. The cell is dropped only when all four are below zero.
            if(draw) {
                var_v0 = c.V0;
                var_s1 = c.S1;
                c.V1 = var_v0 + var_s1;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Add(gpr_v1, gpr_v0, gpr_s1, c.V1, var_v0, var_s1);
                }
                c.V0 = (uint)(short)b.ReadU16(c.V1 + 0x44u);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lh(gpr_v0, c.V1 + 0x44u, c.V0);
                }
                if((int)c.V0 < 0) {
                    var_t1 = c.T1;
                    c.V0 = c.T1 << 2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                    }
                    c.V0 = (uint)(short)b.ReadU16(c.V1 + 0x48u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lh(gpr_v0, c.V1 + 0x48u, c.V0);
                    }
                    if((int)c.V0 < 0) {
                        var_t1 = c.T1;
                        c.V0 = c.T1 << 2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                        }
                        c.V0 = (uint)(short)b.ReadU16(c.V1 + 0x4u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lh(gpr_v0, c.V1 + 0x4u, c.V0);
                        }
                        if((int)c.V0 < 0) {
                            var_t1 = c.T1;
                            c.V0 = c.T1 << 2;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                            }
                            c.V0 = (uint)(short)b.ReadU16(c.V1);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Lh(gpr_v0, c.V1, c.V0);
                            }
                        }
                    }
                }
                draw = (int)c.V0 >= 0;
                var_t1 = c.T1;
                c.V0 = c.T1 << 2;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                }
            }
            // Third test, on the high halves at +0x46, +0x4A, +6 and +2: the cell is dropped if
            // all four are greater than the signed halfword at 0x1F800012. These are the halves
            // the second projection path may have rewritten.
            if(draw) {
                var_v0 = c.V0;
                var_s1 = c.S1;
                c.A0 = var_v0 + var_s1;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Add(gpr_a0, gpr_v0, gpr_s1, c.A0, var_v0, var_s1);
                }
                c.V1 = b.ReadU16(c.S2 + 0x12u);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lh(gpr_v1, c.S2 + 0x12u, c.V1);
                }
                c.V0 = (uint)(short)b.ReadU16(c.A0 + 0x46u);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lh(gpr_v0, c.A0 + 0x46u, c.V0);
                }
                var_v1 = c.V1;
                c.V1 = c.V1 << 16;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sll(gpr_v1, gpr_v1, 0x10, c.V1, var_v1);
                }
                var_v1 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sra(gpr_v1, gpr_v1, 0x10, c.V1, var_v1);
                }
                var_v1 = c.V1;
                var_v0 = c.V0;
                c.V0 = (uint)((int)var_v1 < (int)var_v0 ? 1 : 0);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Slt(gpr_v0, gpr_v1, gpr_v0, c.V0, var_v1, var_v0);
                }
                if(c.V0 != 0u) {
                    var_t1 = c.T1;
                    c.V0 = c.T1 << 2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                    }
                    c.V0 = (uint)(short)b.ReadU16(c.A0 + 0x4Au);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lh(gpr_v0, c.A0 + 0x4Au, c.V0);
                    }
                    var_v1 = c.V1;
                    var_v0 = c.V0;
                    c.V0 = (uint)((int)var_v1 < (int)var_v0 ? 1 : 0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Slt(gpr_v0, gpr_v1, gpr_v0, c.V0, var_v1, var_v0);
                    }
                    if(c.V0 != 0u) {
                        var_t1 = c.T1;
                        c.V0 = c.T1 << 2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                        }
                        c.V0 = (uint)(short)b.ReadU16(c.A0 + 0x6u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lh(gpr_v0, c.A0 + 0x6u, c.V0);
                        }
                        var_v1 = c.V1;
                        var_v0 = c.V0;
                        c.V0 = (uint)((int)var_v1 < (int)var_v0 ? 1 : 0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Slt(gpr_v0, gpr_v1, gpr_v0, c.V0, var_v1, var_v0);
                        }
                        if(c.V0 != 0u) {
                            var_t1 = c.T1;
                            c.V0 = c.T1 << 2;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                            }
                            // This corner is read unsigned and then sign-extended by the shift
                            // pair, which gives the same result as the signed reads used for the
                            // other three corners.
                            c.V0 = b.ReadU16(c.A0 + 0x2u);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Lh(gpr_v0, c.A0 + 0x2u, c.V0);
                            }
                            var_v0 = c.V0;
                            c.V0 = c.V0 << 16;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Sll(gpr_v0, gpr_v0, 0x10, c.V0, var_v0);
                            }
                            var_v0 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Sra(gpr_v0, gpr_v0, 0x10, c.V0, var_v0);
                            }
                            var_v1 = c.V1;
                            var_v0 = c.V0;
                            c.V0 = (uint)((int)var_v1 < (int)var_v0 ? 1 : 0);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Slt(gpr_v0, gpr_v1, gpr_v0, c.V0, var_v1, var_v0);
                            }
                        }
                    }
                }
                draw = c.V0 == 0u;
                var_t1 = c.T1;
                c.V0 = c.T1 << 2;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sll(gpr_v0, gpr_t1, 0x2, c.V0, var_t1);
                }
            }
            // Fourth test: the cell is dropped when all four high halves are negative. The last
            // corner is shifted left without shifting back, so bit 15 lands in the sign bit and
            // the test at the end still works.
            if(draw) {
                var_v0 = c.V0;
                var_s1 = c.S1;
                c.V1 = var_v0 + var_s1;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Add(gpr_v1, gpr_v0, gpr_s1, c.V1, var_v0, var_s1);
                }
                c.V0 = (uint)(short)b.ReadU16(c.V1 + 0x46u);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lh(gpr_v0, c.V1 + 0x46u, c.V0);
                }
                if((int)c.V0 < 0) {
                    c.V0 = (uint)(short)b.ReadU16(c.V1 + 0x4Au);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lh(gpr_v0, c.V1 + 0x4Au, c.V0);
                    }
                    if((int)c.V0 < 0) {
                        c.V0 = (uint)(short)b.ReadU16(c.V1 + 0x6u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lh(gpr_v0, c.V1 + 0x6u, c.V0);
                        }
                        if((int)c.V0 < 0) {
                            c.V0 = b.ReadU16(c.V1 + 0x2u);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Lh(gpr_v0, c.V1 + 0x2u, c.V0);
                            }
                            var_v0 = c.V0;
                            c.V0 = c.V0 << 16;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Sll(gpr_v0, gpr_v0, 0x10, c.V0, var_v0);
                            }
                        }
                    }
                }
                draw = (int)c.V0 >= 0;
            }
            if(draw) {
                // T0 is the flag pointer from GP+0x1338. Its first word and bit 5 of its word at
                // +4 choose among three block layouts of 52, 40 and 36 bytes.
                c.T0 = b.ReadU32(c.GP + 0x1338u);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lw(gpr_t0, c.GP + 0x1338u, c.T0);
                }
                c.V1 = b.ReadU32(c.T0);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lw(gpr_v1, c.T0, c.V1);
                }
                c.V0 = 1u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Const(gpr_v0, c.V0);
                }
                // modeOne is true only when the first word is exactly 1. Bit 5 is fetched only in
                // that case, so the combined check never looks at a stale V0.
                modeOne = c.V1 == c.V0;
                if(modeOne) {
                    c.V0 = b.ReadU32(c.T0 + 0x4u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.T0 + 0x4u, c.V0);
                    }
                    var_v0 = c.V0;
                    c.V0 = c.V0 & 32u;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Andi(gpr_v0, gpr_v0, 0x20, c.V0, var_v0);
                    }
                }
                // 52-byte layout, used when modeOne is true and bit 5 is set. Each corner takes
                // three words: one from the T7/T9/T8 tables, its coordinate, and one from the four
                // words found through S3.
                if(modeOne && c.V0 != 0u) {
                    // A1 is the block address read from the cursor at 0x1F800004. V1 is the
                    // pointer-table slot S3 + 4*byte[T5], and A3 = [V1] points at the four words
                    // copied in below.
                    c.A1 = b.ReadU32(c.T3);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_a1, c.T3, c.A1);
                    }
                    c.V1 = b.ReadU8(c.T5);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(gpr_v1);
                    }
                    c.A0 = 0x80140000u;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lui(gpr_a0, c.A0);
                    }
                    // A0 = 4 * [0x8013EA98] + [0x1F800000], and the head slot is at A0-8. Example:
                    // the word 5 and base B give the slot at B+12.
                    c.A0 = b.ReadU32(c.A0 - 0x1568u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_a0, c.A0 - 0x1568u, c.A0);
                    }
                    c.V0 = b.ReadU32(c.S0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.S0, c.V0);
                    }
                    var_v1 = c.V1;
                    c.V1 = c.V1 << 2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sll(gpr_v1, gpr_v1, 0x2, c.V1, var_v1);
                    }
                    var_a0 = c.A0;
                    c.A0 = c.A0 << 2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sll(gpr_a0, gpr_a0, 0x2, c.A0, var_a0);
                    }
                    var_a0 = c.A0;
                    var_v0 = c.V0;
                    c.A0 = var_a0 + var_v0;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Add(gpr_a0, gpr_a0, gpr_v0, c.A0, var_a0, var_v0);
                    }
                    var_v1 = c.V1;
                    var_s3 = c.S3;
                    c.V1 = var_v1 + var_s3;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Add(gpr_v1, gpr_v1, gpr_s3, c.V1, var_v1, var_s3);
                    }
                    // Splice, first half: the block's first word keeps its top byte and takes the
                    // low 24 bits of the head slot. The head slot must be read before it is
                    // overwritten in the second half, or the old link would be lost.
                    c.A2 = b.ReadU32(c.A1);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_a2, c.A1, c.A2);
                    }
                    c.V0 = b.ReadU32(c.A0 - 0x8u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A0 - 0x8u, c.V0);
                    }
                    c.A3 = b.ReadU32(c.V1);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_a3, c.V1, c.A3);
                    }
                    var_a2 = c.A2;
                    var_t6 = c.T6;
                    c.A2 = var_a2 & var_t6;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(gpr_a2, gpr_a2, gpr_t6, c.A2, var_a2, var_t6);
                    }
                    var_v0 = c.V0;
                    var_t2 = c.T2;
                    c.V0 = var_v0 & var_t2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(gpr_v0, gpr_v0, gpr_t2, c.V0, var_v0, var_t2);
                    }
                    var_a2 = c.A2;
                    var_v0 = c.V0;
                    c.A2 = var_a2 | var_v0;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(gpr_a2, gpr_a2, gpr_v0, c.A2, var_a2, var_v0);
                    }
                    b.WriteU32(c.A1, c.A2);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_a2, c.A1, c.A2);
                    }
                    // Splice, second half: the head slot keeps its top byte and takes the low 24
                    // bits of the block address A1. Example: A1 = 0x80012340 stores 0x012340,
                    // which makes the new block the first in the list.
                    c.V0 = b.ReadU32(c.A0 - 0x8u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A0 - 0x8u, c.V0);
                    }
                    var_a1 = c.A1;
                    var_t2 = c.T2;
                    c.V1 = var_a1 & var_t2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(gpr_v1, gpr_a1, gpr_t2, c.V1, var_a1, var_t2);
                    }
                    var_v0 = c.V0;
                    var_t6 = c.T6;
                    c.V0 = var_v0 & var_t6;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(gpr_v0, gpr_v0, gpr_t6, c.V0, var_v0, var_t6);
                    }
                    var_v0 = c.V0;
                    var_v1 = c.V1;
                    c.V0 = var_v0 | var_v1;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(gpr_v0, gpr_v0, gpr_v1, c.V0, var_v0, var_v1);
                    }
                    b.WriteU32(c.A0 - 0x8u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A0 - 0x8u, c.V0);
                    }
                    var_t1 = c.T1;
                    // A0 = 4*T1 indexes the T7, T9 and T8 tables. The same A0 is reused further
                    // down as the base of the coordinate lookup.
                    c.A0 = c.T1 << 2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sll(gpr_a0, gpr_t1, 0x2, c.A0, var_t1);
                    }
                    var_a0 = c.A0;
                    var_t7 = c.T7;
                    c.V0 = var_a0 + var_t7;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Add(gpr_v0, gpr_a0, gpr_t7, c.V0, var_a0, var_t7);
                    }
                    c.V1 = b.ReadU32(c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v1, c.V0, c.V1);
                    }
                    var_a1 = c.A1;
                    // Moves the cursor 0x34 bytes (13 words) past this block, so the next block
                    // starts right after it.
                    c.V0 = c.A1 + 0x34u;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Addi(gpr_v0, gpr_a1, 0x34, c.V0, var_a1);
                    }
                    b.WriteU32(c.T3, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.T3, c.V0);
                    }
                    var_t7 = c.T7;
                    var_a0 = c.A0;
                    c.V0 = var_t7 + var_a0;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Add(gpr_v0, gpr_t7, gpr_a0, c.V0, var_t7, var_a0);
                    }
                    // The per-vertex words go to +4 (T1+17), +0x10 (T1+18), +0x1C (T1) and +0x28
                    // (T1+1). The same corner order is used for the coordinate words at +8, +0x14,
                    // +0x20 and +0x2C.
                    b.WriteU32(c.A1 + 0x4u, c.V1);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v1, c.A1 + 0x4u, c.V1);
                    }
                    c.V0 = b.ReadU32(c.V0 + 0x4u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.V0 + 0x4u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x10u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x10u, c.V0);
                    }
                    var_a0 = c.A0;
                    var_t9 = c.T9;
                    c.V0 = var_a0 + var_t9;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Add(gpr_v0, gpr_a0, gpr_t9, c.V0, var_a0, var_t9);
                    }
                    c.V0 = b.ReadU32(c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.V0, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x1Cu, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x1Cu, c.V0);
                    }
                    var_a0 = c.A0;
                    var_t8 = c.T8;
                    c.V0 = var_a0 + var_t8;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Add(gpr_v0, gpr_a0, gpr_t8, c.V0, var_a0, var_t8);
                    }
                    c.V1 = b.ReadU32(c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v1, c.V0, c.V1);
                    }
                    c.V0 = 12u;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Const(gpr_v0, c.V0);
                    }
                    // Byte +3 gets 12, which equals the block's word count minus one (13 - 1).
                    // Byte +7 gets the layout constant 60. The other two layouts follow the same
                    // count rule: 9 for 10 words and 8 for 9 words.
                    b.WriteU8(c.A1 + 0x3u, (byte)c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.A1 + 0x3u, c.V0);
                    }
                    c.V0 = 60u;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Const(gpr_v0, c.V0);
                    }
                    b.WriteU8(c.A1 + 0x7u, (byte)c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.A1 + 0x7u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x28u, c.V1);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v1, c.A1 + 0x28u, c.V1);
                    }
                    // The four words at A3 go to +0xC, +0x18, +0x24 and +0x30, the third word of
                    // each corner's three-word group.
                    c.V0 = b.ReadU32(c.A3);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A3, c.V0);
                    }
                    b.WriteU32(c.A1 + 0xCu, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0xCu, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A3 + 0x4u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A3 + 0x4u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x18u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x18u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A3 + 0x8u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A3 + 0x8u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x24u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x24u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A3 + 0xCu);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A3 + 0xCu, c.V0);
                    }
                    // A0 becomes S1 + 4*T1, so +0x44, +0x48, +0 and +4 pick the projected
                    // coordinates of corners T1+17, T1+18, T1 and T1+1, in the same order as the
                    // table words above.
                    var_a0 = c.A0;
                    var_s1 = c.S1;
                    c.A0 = var_a0 + var_s1;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Add(gpr_a0, gpr_a0, gpr_s1, c.A0, var_a0, var_s1);
                    }
                    b.WriteU32(c.A1 + 0x30u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x30u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A0 + 0x44u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A0 + 0x44u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x8u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x8u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A0 + 0x48u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A0 + 0x48u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x14u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x14u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A0, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x20u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x20u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A0 + 0x4u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.A0 + 0x4u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x2Cu, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x2Cu, c.V0);
                    }
                } else {
                    // 40-byte layout, used when modeOne is true and bit 5 is clear. It uses the
                    // same cursor read, S3 lookup and splice as the 52-byte layout. One word from
                    // the flag structure at +8 replaces the per-vertex table words.
                    if(modeOne) {
                        c.A1 = b.ReadU32(c.T3);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_a1, c.T3, c.A1);
                        }
                        c.V1 = b.ReadU8(c.T5);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(gpr_v1);
                        }
                        c.A0 = 0x80140000u;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lui(gpr_a0, c.A0);
                        }
                        c.A0 = b.ReadU32(c.A0 - 0x1568u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_a0, c.A0 - 0x1568u, c.A0);
                        }
                        c.V0 = b.ReadU32(c.S0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.S0, c.V0);
                        }
                        var_v1 = c.V1;
                        c.V1 = c.V1 << 2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(gpr_v1, gpr_v1, 0x2, c.V1, var_v1);
                        }
                        var_a0 = c.A0;
                        c.A0 = c.A0 << 2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(gpr_a0, gpr_a0, 0x2, c.A0, var_a0);
                        }
                        var_a0 = c.A0;
                        var_v0 = c.V0;
                        c.A0 = var_a0 + var_v0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(gpr_a0, gpr_a0, gpr_v0, c.A0, var_a0, var_v0);
                        }
                        var_v1 = c.V1;
                        var_s3 = c.S3;
                        c.V1 = var_v1 + var_s3;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(gpr_v1, gpr_v1, gpr_s3, c.V1, var_v1, var_s3);
                        }
                        c.A2 = b.ReadU32(c.A1);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_a2, c.A1, c.A2);
                        }
                        c.V0 = b.ReadU32(c.A0 - 0x8u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.A0 - 0x8u, c.V0);
                        }
                        c.A3 = b.ReadU32(c.V1);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_a3, c.V1, c.A3);
                        }
                        var_a2 = c.A2;
                        var_t6 = c.T6;
                        c.A2 = var_a2 & var_t6;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_a2, gpr_a2, gpr_t6, c.A2, var_a2, var_t6);
                        }
                        var_v0 = c.V0;
                        var_t2 = c.T2;
                        c.V0 = var_v0 & var_t2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v0, gpr_v0, gpr_t2, c.V0, var_v0, var_t2);
                        }
                        var_a2 = c.A2;
                        var_v0 = c.V0;
                        c.A2 = var_a2 | var_v0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_a2, gpr_a2, gpr_v0, c.A2, var_a2, var_v0);
                        }
                        b.WriteU32(c.A1, c.A2);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_a2, c.A1, c.A2);
                        }
                        c.V1 = b.ReadU32(c.A0 - 0x8u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v1, c.A0 - 0x8u, c.V1);
                        }
                        var_a1 = c.A1;
                        // The cursor moves 0x28 bytes (10 words). The new value is stored before
                        // the head slot is relinked, which is safe because neither step reads the
                        // other's result.
                        c.V0 = c.A1 + 0x28u;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Addi(gpr_v0, gpr_a1, 0x28, c.V0, var_a1);
                        }
                        b.WriteU32(c.T3, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v0, c.T3, c.V0);
                        }
                        var_a1 = c.A1;
                        var_t2 = c.T2;
                        c.V0 = var_a1 & var_t2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v0, gpr_a1, gpr_t2, c.V0, var_a1, var_t2);
                        }
                        var_v1 = c.V1;
                        var_t6 = c.T6;
                        c.V1 = var_v1 & var_t6;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v1, gpr_v1, gpr_t6, c.V1, var_v1, var_t6);
                        }
                        var_v1 = c.V1;
                        var_v0 = c.V0;
                        c.V1 = var_v1 | var_v0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v1, gpr_v1, gpr_v0, c.V1, var_v1, var_v0);
                        }
                        b.WriteU32(c.A0 - 0x8u, c.V1);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v1, c.A0 - 0x8u, c.V1);
                        }
                        // The word at flag pointer +8 goes to block +4. Bytes +3 and +7 get 9 (10
                        // words minus one) and 44.
                        c.V1 = b.ReadU32(c.T0 + 0x8u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v1, c.T0 + 0x8u, c.V1);
                        }
                        c.V0 = 9u;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(gpr_v0, c.V0);
                        }
                        b.WriteU8(c.A1 + 0x3u, (byte)c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.A1 + 0x3u, c.V0);
                        }
                        c.V0 = 44u;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(gpr_v0, c.V0);
                        }
                        b.WriteU32(c.A1 + 0x4u, c.V1);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v1, c.A1 + 0x4u, c.V1);
                        }
                        b.WriteU8(c.A1 + 0x7u, (byte)c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.A1 + 0x7u, c.V0);
                        }
                        c.V0 = b.ReadU32(c.A3);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.A3, c.V0);
                        }
                        // The four A3 words go to +0xC, +0x14, +0x1C and +0x24. They alternate
                        // with the coordinate words that the shared tail writes at +8, +0x10,
                        // +0x18 and +0x20.
                        b.WriteU32(c.A1 + 0xCu, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v0, c.A1 + 0xCu, c.V0);
                        }
                        c.V0 = b.ReadU32(c.A3 + 0x4u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.A3 + 0x4u, c.V0);
                        }
                        b.WriteU32(c.A1 + 0x14u, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v0, c.A1 + 0x14u, c.V0);
                        }
                        c.V0 = b.ReadU32(c.A3 + 0x8u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.A3 + 0x8u, c.V0);
                        }
                        // V1 = S1 + 4*T1 is the coordinate base for the shared tail after the
                        // if/else. The 36-byte layout computes the same V1 before it reaches the
                        // tail.
                        var_t1 = c.T1;
                        c.V1 = c.T1 << 2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(gpr_v1, gpr_t1, 0x2, c.V1, var_t1);
                        }
                        b.WriteU32(c.A1 + 0x1Cu, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v0, c.A1 + 0x1Cu, c.V0);
                        }
                        c.V0 = b.ReadU32(c.A3 + 0xCu);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.A3 + 0xCu, c.V0);
                        }
                        var_v1 = c.V1;
                        var_s1 = c.S1;
                        c.V1 = var_v1 + var_s1;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(gpr_v1, gpr_v1, gpr_s1, c.V1, var_v1, var_s1);
                        }
                        b.WriteU32(c.A1 + 0x24u, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v0, c.A1 + 0x24u, c.V0);
                        }
                    } else {
                        // 36-byte layout, used when modeOne is false. It has no byte-table lookup
                        // and no A3 words. Per-vertex words go to +4, +0xC, +0x14 and +0x1C, and
                        // the coordinates follow at +8, +0x10, +0x18 and +0x20.
                        c.A0 = 0x80140000u;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lui(gpr_a0, c.A0);
                        }
                        c.A0 = b.ReadU32(c.A0 - 0x1568u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_a0, c.A0 - 0x1568u, c.A0);
                        }
                        c.V0 = b.ReadU32(c.S0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.S0, c.V0);
                        }
                        // The cursor is read after A0 is formed but before the splice. The splice
                        // still reads the head slot before rewriting it, as in the other layouts.
                        c.A1 = b.ReadU32(c.T3);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_a1, c.T3, c.A1);
                        }
                        var_a0 = c.A0;
                        c.A0 = c.A0 << 2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(gpr_a0, gpr_a0, 0x2, c.A0, var_a0);
                        }
                        var_a0 = c.A0;
                        var_v0 = c.V0;
                        c.A0 = var_a0 + var_v0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(gpr_a0, gpr_a0, gpr_v0, c.A0, var_a0, var_v0);
                        }
                        c.V1 = b.ReadU32(c.A1);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v1, c.A1, c.V1);
                        }
                        c.V0 = b.ReadU32(c.A0 - 0x8u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.A0 - 0x8u, c.V0);
                        }
                        var_v1 = c.V1;
                        var_t6 = c.T6;
                        c.V1 = var_v1 & var_t6;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v1, gpr_v1, gpr_t6, c.V1, var_v1, var_t6);
                        }
                        var_v0 = c.V0;
                        var_t2 = c.T2;
                        c.V0 = var_v0 & var_t2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v0, gpr_v0, gpr_t2, c.V0, var_v0, var_t2);
                        }
                        var_v1 = c.V1;
                        var_v0 = c.V0;
                        c.V1 = var_v1 | var_v0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v1, gpr_v1, gpr_v0, c.V1, var_v1, var_v0);
                        }
                        b.WriteU32(c.A1, c.V1);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v1, c.A1, c.V1);
                        }
                        c.V0 = b.ReadU32(c.A0 - 0x8u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.A0 - 0x8u, c.V0);
                        }
                        var_a1 = c.A1;
                        var_t2 = c.T2;
                        c.V1 = var_a1 & var_t2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v1, gpr_a1, gpr_t2, c.V1, var_a1, var_t2);
                        }
                        var_v0 = c.V0;
                        var_t6 = c.T6;
                        c.V0 = var_v0 & var_t6;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v0, gpr_v0, gpr_t6, c.V0, var_v0, var_t6);
                        }
                        var_v0 = c.V0;
                        var_v1 = c.V1;
                        c.V0 = var_v0 | var_v1;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Bitwise(gpr_v0, gpr_v0, gpr_v1, c.V0, var_v0, var_v1);
                        }
                        var_t1 = c.T1;
                        c.V1 = c.T1 << 2;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(gpr_v1, gpr_t1, 0x2, c.V1, var_t1);
                        }
                        b.WriteU32(c.A0 - 0x8u, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v0, c.A0 - 0x8u, c.V0);
                        }
                        var_v1 = c.V1;
                        var_t7 = c.T7;
                        c.V0 = var_v1 + var_t7;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(gpr_v0, gpr_v1, gpr_t7, c.V0, var_v1, var_t7);
                        }
                        c.A0 = b.ReadU32(c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_a0, c.V0, c.A0);
                        }
                        var_a1 = c.A1;
                        // The cursor moves 0x24 bytes (9 words).
                        c.V0 = c.A1 + 0x24u;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Addi(gpr_v0, gpr_a1, 0x24, c.V0, var_a1);
                        }
                        b.WriteU32(c.T3, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v0, c.T3, c.V0);
                        }
                        var_t7 = c.T7;
                        var_v1 = c.V1;
                        c.V0 = var_t7 + var_v1;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(gpr_v0, gpr_t7, gpr_v1, c.V0, var_t7, var_v1);
                        }
                        b.WriteU32(c.A1 + 0x4u, c.A0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_a0, c.A1 + 0x4u, c.A0);
                        }
                        c.V0 = b.ReadU32(c.V0 + 0x4u);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.V0 + 0x4u, c.V0);
                        }
                        b.WriteU32(c.A1 + 0xCu, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v0, c.A1 + 0xCu, c.V0);
                        }
                        var_v1 = c.V1;
                        var_t9 = c.T9;
                        c.V0 = var_v1 + var_t9;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(gpr_v0, gpr_v1, gpr_t9, c.V0, var_v1, var_t9);
                        }
                        c.V0 = b.ReadU32(c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_v0, c.V0, c.V0);
                        }
                        b.WriteU32(c.A1 + 0x14u, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_v0, c.A1 + 0x14u, c.V0);
                        }
                        var_v1 = c.V1;
                        var_t8 = c.T8;
                        c.V0 = var_v1 + var_t8;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(gpr_v0, gpr_v1, gpr_t8, c.V0, var_v1, var_t8);
                        }
                        c.A0 = b.ReadU32(c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(gpr_a0, c.V0, c.A0);
                        }
                        // Bytes +3 and +7 get 8 (9 words minus one) and 56.
                        c.V0 = 8u;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(gpr_v0, c.V0);
                        }
                        b.WriteU8(c.A1 + 0x3u, (byte)c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.A1 + 0x3u, c.V0);
                        }
                        c.V0 = 56u;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(gpr_v0, c.V0);
                        }
                        var_v1 = c.V1;
                        var_s1 = c.S1;
                        c.V1 = var_v1 + var_s1;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(gpr_v1, gpr_v1, gpr_s1, c.V1, var_v1, var_s1);
                        }
                        b.WriteU8(c.A1 + 0x7u, (byte)c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.A1 + 0x7u, c.V0);
                        }
                        b.WriteU32(c.A1 + 0x1Cu, c.A0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(gpr_a0, c.A1 + 0x1Cu, c.A0);
                        }
                    }
                    // Shared tail for the 40- and 36-byte layouts. It writes the coordinates of
                    // corners T1+17, T1+18, T1 and T1+1 at +8, +0x10, +0x18 and +0x20. Both
                    // layouts set V1 to S1 + 4*T1 first.
                    c.V0 = b.ReadU32(c.V1 + 0x44u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.V1 + 0x44u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x8u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x8u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.V1 + 0x48u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.V1 + 0x48u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x10u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x10u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.V1);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.V1, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x18u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x18u, c.V0);
                    }
                    c.V0 = b.ReadU32(c.V1 + 0x4u);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(gpr_v0, c.V1 + 0x4u, c.V0);
                    }
                    b.WriteU32(c.A1 + 0x20u, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(gpr_v0, c.A1 + 0x20u, c.V0);
                    }
                }
            }
            // Both counters move on every pass, including dropped cells, so the byte table at T5
            // stays in step with the cell number T4.
            var_t5 = c.T5;
            c.T5 = c.T5 + 1u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_t5, gpr_t5, 0x1, c.T5, var_t5);
            }
            var_t4 = c.T4;
            c.T4 = c.T4 + 1u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_t4, gpr_t4, 0x1, c.T4, var_t4);
            }
        }
        c.V0 = b.ReadU32(c.GP + 0x1338u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_v0, c.GP + 0x1338u, c.V0);
        }
        c.V0 = b.ReadU32(c.V0 + 0x4u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_v0, c.V0 + 0x4u, c.V0);
        }
        var_v0 = c.V0;
        c.V0 = c.V0 & 64u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Andi(gpr_v0, gpr_v0, 0x40, c.V0, var_v0);
        }
        // Second dithering call under the same bit-6 test. It takes A0 = 1 and the same
        // [0x8013EA98] - 2, and it runs after all cell blocks have been built.
        c.A0 = 1u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(gpr_a0, c.A0);
        }
        if(c.V0 != 0u) {
            c.A1 = 0x80140000u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(gpr_a1, c.A1);
            }
            c.A1 = b.ReadU32(c.A1 - 0x1568u);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(gpr_a1, c.A1 - 0x1568u, c.A1);
            }
            var_a1 = c.A1;
            c.A1 = c.A1 - 2u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(gpr_a1, gpr_a1, -0x2, c.A1, var_a1);
            }
            c.RA = 0x800D1EA0u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(gpr_ra, c.RA);
            }
            Hrz_SetDitheringPrim__Fii(c, m);
        }
        // Reloads RA and S4..S0 from the slots written on entry. After this S2 no longer points at
        // 0x1F800000, so nothing after it may use those bases.
        c.RA = b.ReadU32(c.SP + 68u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_ra, c.SP + 68u, c.RA);
        }
        c.S4 = b.ReadU32(c.SP + 64u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_s4, c.SP + 64u, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 60u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_s3, c.SP + 60u, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 56u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_s2, c.SP + 56u, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 52u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_s1, c.SP + 52u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 48u);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(gpr_s0, c.SP + 48u, c.S0);
        }
        var_sp = c.SP;
        // Releasing the 72-byte frame leaves SP with the value it had on entry.
        c.SP = c.SP + 72u;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(gpr_sp, gpr_sp, 0x48, c.SP, var_sp);
        }
    }
}
// MIPS register numbers, as this file's PgxpCpu calls name them.
file static class GprNumbers { public const int gpr_zero = 0, gpr_v0 = 2, gpr_v1 = 3, gpr_a0 = 4, gpr_a1 = 5, gpr_a2 = 6, gpr_a3 = 7, gpr_t0 = 8, gpr_t1 = 9, gpr_t2 = 10, gpr_t3 = 11, gpr_t4 = 12, gpr_t5 = 13, gpr_t6 = 14, gpr_t7 = 15, gpr_s0 = 16, gpr_s1 = 17, gpr_s2 = 18, gpr_s3 = 19, gpr_s4 = 20, gpr_t8 = 24, gpr_t9 = 25, gpr_sp = 29, gpr_ra = 31; }
