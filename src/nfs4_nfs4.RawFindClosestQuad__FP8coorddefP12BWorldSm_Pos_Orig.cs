/*
 * Searches a cyclic sequence of slices for the quad that contains a point and leaves 1 in V0 when
 * one is found and 0 when none is. Search derives the point from the first argument and the
 * current slice entry. It then scans the slice's quads forward and backward from a starting index,
 * testing each quad with PointInValidQuad and using SumDistance to stop a scan once quads get
 * farther away. When neither scan succeeds, it advances to the next slice by a step from a table.
 * When every allowed slice fails, it restores the original slice. The local helpers do the
 * register and memory work and report each one to PgxpCpu when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RawFindClosestQuad__FP8coorddefP12BWorldSm_Pos_Orig(CpuContext c, IMemory m) {
        // Every helper below reads and writes through ps, so m must be a PSMemory; any other
        // IMemory makes this cast throw InvalidCastException.
        var ps = (PSMemory)m;

        // Save the callee-saved registers
        c.SP = Addi(29, 29, -64, c.SP);
        StoreWord(30, c.SP + 0x38, c.FP);
        // FP holds the first argument, whose words at offsets 0 and 8 give the searched point, and
        // S0 holds the second argument, the base of every field offset used below; both are
        // callee-saved, so they survive all the calls in Search.
        c.FP = Move(30, 4, c.A0);
        StoreWord(16, c.SP + 0x18, c.S0);
        c.S0 = Move(16, 5, c.A1);
        StoreWord(19, c.SP + 0x24, c.S3);
        // S3 counts the slices tried so far and bounds the outer loop.
        c.S3 = Move(19, 0, 0);
        // A0 = S0 is the argument for the first BWorld_SetSimSlice call in Search.
        c.A0 = Move(4, 16, c.S0);
        StoreWord(31, c.SP + 0x3C, c.RA);
        StoreWord(23, c.SP + 0x34, c.S7);
        StoreWord(22, c.SP + 0x30, c.S6);
        StoreWord(21, c.SP + 0x2C, c.S5);
        StoreWord(20, c.SP + 0x28, c.S4);
        StoreWord(18, c.SP + 0x20, c.S2);
        StoreWord(17, c.SP + 0x1C, c.S1);
        // Clears the word at 0x78 and the halfword at 0x4 before searching; the not-found path
        // clears 0x78 again.
        StoreWord(0, c.S0 + 0x78, 0);
        StoreHalf(0, c.S0 + 0x4, 0);

        // Search leaves its result in V0, either 1 from FoundQuad or 0 from the not-found path,
        // and the restore sequence below never writes V0.
        Search();

        // Restore the callee-saved registers
        c.RA = LoadWord(31, c.SP + 0x3C);
        c.FP = LoadWord(30, c.SP + 0x38);
        c.S7 = LoadWord(23, c.SP + 0x34);
        c.S6 = LoadWord(22, c.SP + 0x30);
        c.S5 = LoadWord(21, c.SP + 0x2C);
        c.S4 = LoadWord(20, c.SP + 0x28);
        c.S3 = LoadWord(19, c.SP + 0x24);
        c.S2 = LoadWord(18, c.SP + 0x20);
        c.S1 = LoadWord(17, c.SP + 0x1C);
        c.S0 = LoadWord(16, c.SP + 0x18);
        // Releases the 64-byte frame; the scratch point at 0x10 and 0x14 lies in this frame below
        // the saved registers at 0x18 through 0x3C, so it never overwrites them.
        c.SP = Addi(29, 29, 64, c.SP);
        return;

        void Search() {
            c.RA = Const(31, 0x8007FBB8);
            BWorld_SetSimSlice__FP12BWorldSm_Pos(c, m);
            // The byte at 0x74 is the current quad index, read signed so that 0xFF means -1.
            c.V1 = LoadSByte(3, c.S0 + 0x74);
            c.S6 = Move(22, 19, c.S3);

            bool resetIndex = true;
            // The current index is kept only when 0 <= index < count-1 and the flag byte at 0x5A
            // is zero; for example, with count 9 an index of 3 is kept, while 8 or -1 falls
            // through to the reset.
            if ((int)c.V1 >= 0) {
                c.V0 = LoadWord(2, c.S0 + 0x80);
                // The quad count is the byte at offset 1 of the structure that the word at 0x80
                // points to, so count-1 is the last valid index.
                c.V0 = LoadByte(2, c.V0 + 1);
                c.V0 = Addi(2, 2, -1, c.V0);
                c.V0 = Slt(2, 3, 2, c.V1, c.V0);
                if (c.V0 != 0) {
                    c.V0 = LoadSByte(2, c.S0 + 0x5A);
                    c.S5 = Move(21, 3, c.V1);
                    if (c.V0 == 0) {
                        c.S7 = Move(23, 0, 0);
                        resetIndex = false;
                    }
                }
            }

            // Computes (count-1)/2 rounded toward zero: count 9 gives 8 and then 4, and count 0
            // gives -1, where adding the sign bit from the shift by 31 yields 0 and not -1.
            if (resetIndex) {
                // Start from the middle quad of the slice
                c.V0 = LoadWord(2, c.S0 + 0x80);
                c.V0 = LoadByte(2, c.V0 + 1);
                c.V0 = Addi(2, 2, -1, c.V0);
                c.V1 = Srl(3, 2, 31, c.V0);
                c.V0 = Add(2, 2, 3, c.V0, c.V1);
                c.V0 = Sra(2, 2, 1, c.V0);
                // Shifting left 24 then arithmetic right 24 sign-extends the low byte, so S5
                // matches what the byte store at 0x74 keeps.
                c.V1 = Sll(3, 2, 24, c.V0);
                c.S5 = Sra(21, 3, 24, c.V1);
                StoreByte(c.S0 + 0x74, c.V0);
                c.S7 = Move(23, 0, 0);
            }

            // Clears the end-reached flag at 0x5A; the scans later set it to 2 (forward hit the
            // last quad) or 1 (backward hit quad 0).
            StoreByte(c.S0 + 0x5A, 0);
            StoreByte(c.S0 + 0x74, c.S5);

            // S5 is the starting quad index for every slice, S6 sums the slice steps taken so far,
            // and S7 keeps the end flag seen on the first slice.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = LoadWord(2, c.GP + 0x28C);
                // Signed compare against the word at GP+0x28C, the number of slices allowed; a
                // limit of zero or less skips the loop and goes straight to not-found.
                c.V0 = Slt(2, 19, 2, c.S3, c.V0);
                if (c.V0 == 0) {
                    break;
                }

                c.A0 = Move(4, 16, c.S0);
                c.RA = Const(31, 0x8007FC74);
                // The slice is re-selected on each pass because the step at the bottom of the loop
                // changes the halfword at S0.
                BWorld_SetSimSlice__FP12BWorldSm_Pos(c, m);
                c.V0 = LoadWord(2, c.S0 + 0x80);
                StoreByte(c.S0 + 0x74, c.S5);
                c.V1 = LoadByte(3, c.V0 + 1);
                c.V0 = Addi(2, 3, -1, c.V1);
                // If S5 exceeds the last index of this slice, the index is set to count-2; for
                // example, S5 = 6 with count 5 gives index 3.
                c.V0 = Slt(2, 2, 21, c.V0, c.S5);
                bool pastLastQuad = c.V0 != 0;
                c.V0 = Addi(2, 3, -2, c.V1);
                if (pastLastQuad) {
                    StoreByte(c.S0 + 0x74, c.V0);
                }

                // Point relative to the slice, scaled down
                c.V1 = LoadByte(3, c.S0 + 0x75);
                // (i*2 + i)*4 = 12*i, the byte offset of entry i (the byte at 0x75) in the table
                // whose base is loaded next; for example, i = 5 gives 60.
                c.V0 = Sll(2, 3, 1, c.V1);
                c.V0 = Add(2, 2, 3, c.V0, c.V1);
                c.V1 = Lui(3, 0x80140000);
                c.V1 = LoadWord(3, c.V1 - 0x24F0);
                c.V0 = Sll(2, 2, 2, c.V0);
                c.S4 = Add(20, 3, 2, c.V1, c.V0);
                c.V0 = LoadWord(2, c.FP);
                c.V1 = LoadWord(3, c.S4);
                c.V0 = Sub(2, 2, 3, c.V0, c.V1);
                // The arithmetic shift by 10 divides the offset from the entry by 1024, rounding
                // toward minus infinity (5120 gives 5, -1 gives -1); only the low 16 bits survive
                // the halfword store.
                c.V0 = Sra(2, 2, 10, c.V0);
                StoreHalf(2, c.SP + 0x10, c.V0);
                c.V0 = LoadWord(2, c.FP + 0x8);
                c.V1 = LoadWord(3, c.S4 + 0x8);
                c.V0 = Sub(2, 2, 3, c.V0, c.V1);
                c.V0 = Sra(2, 2, 10, c.V0);
                StoreHalf(2, c.SP + 0x14, c.V0);

                c.V1 = LoadByte(3, c.S0 + 0x75);
                // With the Ori below, S1 becomes 0x7FFFFFFF, the largest signed int, so the first
                // valid quad's distance difference is negative and is always accepted.
                c.S1 = Lui(17, 0x7FFF0000);
                // (i*8 - i)*16 = 112*i indexes a second table with a 112-byte stride; for example,
                // i = 2 gives 224, and the word at +0x6C of that entry plus 4 becomes S2.
                c.V0 = Sll(2, 3, 3, c.V1);
                c.V0 = Sub(2, 2, 3, c.V0, c.V1);
                c.V1 = Lui(3, 0x80140000);
                c.V1 = LoadWord(3, c.V1 - 0x1864);
                c.V0 = Sll(2, 2, 4, c.V0);
                c.V0 = Add(2, 2, 3, c.V0, c.V1);
                c.V0 = LoadWord(2, c.V0 + 0x6C);
                c.A0 = Move(4, 16, c.S0);
                // S2 is passed as the second argument to every GetFirstStmQuadPts call in this
                // pass.
                c.S2 = Addi(18, 2, 4, c.V0);
                c.A1 = Move(5, 18, c.S2);
                c.RA = Const(31, 0x8007FD1C);
                GetFirstStmQuadPts__FP12BWorldSm_PosP8CCOORD16(c, m);
                c.A0 = Move(4, 16, c.S0);
                c.RA = Const(31, 0x8007FD24);
                BworldSm_UpdateSimQuad__FP12BWorldSm_Pos(c, m);
                c.V0 = LoadWord(2, c.S0 + 0x80);
                c.S1 = Ori(17, 17, 0xFFFF, c.S1);

                // Scan forward through the quads of the slice
                bool skipPoll = false;
                while (true) {
                    c.V0 = LoadByte(2, c.V0 + 1);
                    c.V1 = LoadSByte(3, c.S0 + 0x74);
                    c.V0 = Addi(2, 2, -1, c.V0);
                    // The forward scan ends once the index passes count-1; the index is reread
                    // from 0x74 on every step.
                    c.V0 = Slt(2, 2, 3, c.V0, c.V1);
                    c.A0 = Move(4, 16, c.S0);
                    if (c.V0 != 0) {
                        break;
                    }

                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = Move(5, 18, c.S2);
                    c.RA = Const(31, 0x8007FD38);
                    GetFirstStmQuadPts__FP12BWorldSm_PosP8CCOORD16(c, m);
                    // A hit returns straight out of Search, which skips the remaining slices and
                    // the not-found restore, so V0 = 1 from FoundQuad stays as the result.
                    if (PointInValidQuad(0x8007FE14)) {
                        FoundQuad();
                        return;
                    }

                    c.V0 = LoadWord(2, c.S0 + 0x80);
                    c.V0 = LoadByte(2, c.V0 + 1);
                    c.V1 = LoadSByte(3, c.S0 + 0x74);
                    c.V0 = Addi(2, 2, -1, c.V0);
                    // Reaching the last quad without a hit sets the flag at 0x5A to 2 and ends the
                    // forward scan.
                    bool lastQuad = c.V1 == c.V0;
                    c.V0 = Const(2, 2);
                    if (lastQuad) {
                        StoreByte(c.S0 + 0x5A, c.V0);
                        break;
                    }

                    c.A0 = Move(4, 16, c.S0);
                    c.RA = Const(31, 0x8007FE40);
                    BworldSm_IsSimQuadValid__FP12BWorldSm_Pos(c, m);
                    if (c.V0 != 0) {
                        SumDistance();
                        // Stops the scan once a valid quad's distance sum is 41 or more above the
                        // previous valid quad's sum; for example, with a previous sum of 100, 140
                        // continues and 141 stops.
                        c.V0 = Sub(2, 3, 17, c.V1, c.S1);
                        c.V0 = Slti(2, 2, 41, c.V0);
                        bool movingAway = c.V0 == 0;
                        // S1 is reset in both branches; on the stop path the Ori at the end of the
                        // scan turns it back into 0x7FFFFFFF for the backward scan.
                        c.S1 = Lui(17, 0x7FFF0000);
                        if (movingAway) {
                            skipPoll = true;
                            break;
                        }
                        // S1 tracks the last valid quad's sum, not the smallest, so a slow rise of
                        // under 41 per quad never stops the scan.
                        c.S1 = Move(17, 3, c.V1);
                    }

                    c.V0 = LoadByte(2, c.S0 + 0x74);
                    c.A0 = Move(4, 16, c.S0);
                    c.V0 = Addi(2, 2, 1, c.V0);
                    // The index is incremented as a byte and then UpdateSimQuad loads the next
                    // quad before the loop test.
                    StoreByte(c.S0 + 0x74, c.V0);
                    c.RA = Const(31, 0x8007FF74);
                    BworldSm_UpdateSimQuad__FP12BWorldSm_Pos(c, m);
                    c.V0 = LoadWord(2, c.S0 + 0x80);
                }

                // Only the distance-stop exit skips this poll and S1 reset, because that path
                // already reset S1.
                if (!skipPoll) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.S1 = Lui(17, 0x7FFF0000);
                }

                c.V0 = LoadSByte(2, c.S0 + 0x5A);
                bool reachedEnd = c.V0 != 0;
                c.S1 = Ori(17, 17, 0xFFFF, c.S1);
                // The backward scan starts from the last quad only on the first slice when an end
                // flag is set; otherwise it starts at S5-1, so S5 = 4 gives 3, and S5 = 0 gives
                // -1, which the check below raises to 0.
                if (reachedEnd && c.S3 == 0) {
                    c.V0 = LoadWord(2, c.S0 + 0x80);
                    c.V0 = LoadByte(2, c.V0 + 1);
                    c.V0 = Addi(2, 2, -1, c.V0);
                } else {
                    c.V0 = Addi(2, 21, -1, c.S5);
                }

                StoreByte(c.S0 + 0x74, c.V0);
                c.V0 = LoadSByte(2, c.S0 + 0x74);
                // A negative index is raised to 0 so that the backward scan tests at least quad 0.
                if ((int)c.V0 < 0) {
                    StoreByte(c.S0 + 0x74, 0);
                }
                c.A0 = Move(4, 16, c.S0);
                c.A1 = Move(5, 18, c.S2);
                c.RA = Const(31, 0x8007FFFC);
                GetFirstStmQuadPts__FP12BWorldSm_PosP8CCOORD16(c, m);
                c.A0 = Move(4, 16, c.S0);

                // Scan backward through the quads of the slice
                while (true) {
                    // UpdateSimQuad runs at the top of every pass, loading the quad for the
                    // starting index and for each decremented index; an index read as negative
                    // ends the scan.
                    c.RA = Const(31, 0x80080240);
                    BworldSm_UpdateSimQuad__FP12BWorldSm_Pos(c, m);
                    c.V0 = LoadSByte(2, c.S0 + 0x74);
                    c.A0 = Move(4, 16, c.S0);
                    if ((int)c.V0 < 0) {
                        break;
                    }

                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A1 = Move(5, 18, c.S2);
                    c.RA = Const(31, 0x8008000C);
                    GetFirstStmQuadPts__FP12BWorldSm_PosP8CCOORD16(c, m);
                    if (PointInValidQuad(0x800800E8)) {
                        FoundQuad();
                        return;
                    }

                    c.V0 = LoadSByte(2, c.S0 + 0x74);
                    // Reaching quad 0 without a hit sets the flag at 0x5A to 1 and ends the
                    // backward scan.
                    bool firstQuad = c.V0 == 0;
                    c.V0 = Const(2, 1);
                    if (firstQuad) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        StoreByte(c.S0 + 0x5A, c.V0);
                        break;
                    }

                    c.A0 = Move(4, 16, c.S0);
                    c.RA = Const(31, 0x80080108);
                    BworldSm_IsSimQuadValid__FP12BWorldSm_Pos(c, m);
                    if (c.V0 != 0) {
                        SumDistance();
                        c.V0 = Sub(2, 3, 17, c.V1, c.S1);
                        c.V0 = Slti(2, 2, 41, c.V0);
                        // Same 41-unit rise limit as the forward scan, measured against the last
                        // valid quad in this direction.
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S1 = Move(17, 3, c.V1);
                    }

                    c.V0 = LoadByte(2, c.S0 + 0x74);
                    c.A0 = Move(4, 16, c.S0);
                    // Decrements as a byte; from 0 this would give 0xFF, but index 0 already
                    // leaves the loop above.
                    c.V0 = Addi(2, 2, -1, c.V0);
                    StoreByte(c.S0 + 0x74, c.V0);
                }

                // Step to the next slice, wrapping around the track
                c.V0 = Lui(2, 0x80110000);
                if (c.S3 == 0) {
                    // Only the first slice's end flag is kept in S7; the not-found path writes it
                    // back to 0x5A.
                    c.S7 = LoadSByte(23, c.S0 + 0x5A);
                }
                c.V0 = Addi(2, 2, 0x340, c.V0);
                // The step for this attempt is word S3 of a table, at offset S3*4.
                c.V1 = Sll(3, 19, 2, c.S3);
                c.V1 = Add(3, 3, 2, c.V1, c.V0);
                c.A0 = LoadHalf(4, c.S0);
                c.V0 = LoadWord(2, c.V1);
                c.A1 = LoadWord(5, c.GP + 0x280);
                c.A0 = Add(4, 4, 2, c.A0, c.V0);
                // Wraps the new slice number into [0, total) with the word at GP+0x280 as the
                // total; for example, slice 98 plus step 5 with total 100 gives 103 and then 3,
                // and a negative sum has the total added once.
                c.V0 = Slt(2, 4, 5, c.A0, c.A1);
                if (c.V0 == 0) {
                    c.A0 = Sub(4, 4, 5, c.A0, c.A1);
                }
                if ((int)c.A0 < 0) {
                    c.A0 = Add(4, 4, 5, c.A0, c.A1);
                }
                StoreHalf(4, c.S0, c.A0);
                c.V0 = LoadWord(2, c.V1);
                // S6 accumulates every step taken so that the starting slice can be recovered if
                // nothing is found.
                c.S3 = Addi(19, 19, 1, c.S3);
                c.S6 = Add(22, 22, 2, c.S6, c.V0);
            }

            // Nothing found: go back to the starting slice
            c.V1 = LoadHalf(3, c.S0);
            // Undoes all steps with the same single wrap; for example, slice 3 after steps summing
            // to 5 with total 100 gives -2 and then 98.
            c.A0 = LoadWord(4, c.GP + 0x280);
            c.V1 = Sub(3, 3, 22, c.V1, c.S6);
            c.V0 = Slt(2, 3, 4, c.V1, c.A0);
            if (c.V0 == 0) {
                c.V1 = Sub(3, 3, 4, c.V1, c.A0);
            }
            if ((int)c.V1 < 0) {
                c.V1 = Add(3, 3, 4, c.V1, c.A0);
            }
            c.A0 = Move(4, 16, c.S0);
            StoreHalf(3, c.S0, c.V1);
            c.RA = Const(31, 0x800802DC);
            BWorld_SetSimSlice__FP12BWorldSm_Pos(c, m);
            // V0 = 0 is the not-found result returned to the caller.
            c.V0 = Move(2, 0, 0);
            // Restores the first slice's end flag and clears the word at 0x78 and the byte at
            // 0x5B.
            StoreByte(c.S0 + 0x5A, c.S7);
            StoreWord(0, c.S0 + 0x78, 0);
            StoreByte(c.S0 + 0x5B, 0);
        }

        // Marks the success by setting the byte at 0x77 to 2 and clearing the flag at 0x5A, then
        // calls GetStmQuadPts with the current slice entry S4 as the second argument, and returns
        // 1 in V0.
        void FoundQuad() {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = Move(4, 16, c.S0);
            c.A1 = Move(5, 20, c.S4);
            c.V0 = Const(2, 2);
            StoreByte(c.A0 + 0x77, c.V0);
            StoreByte(c.A0 + 0x5A, 0);
            c.RA = Const(31, 0x8007FC18);
            GetStmQuadPts__FP12BWorldSm_PosP8coorddef(c, m);
            c.V0 = Const(2, 1);
        }

        // Tests the point at 0x10/0x14(sp) against the four edges of the current quad
        bool PointInValidQuad(uint validCallReturn) {
            // Corner pairs sit at 0x38/0x3C, 0x40/0x44, 0x48/0x4C and 0x50/0x54, and the point's
            // first coordinate pairs with the first half of each pair; the four edges checked are
            // 0x48→0x40, 0x40→0x38, 0x50→0x48 and 0x38→0x50.
            c.A2 = LoadHalf(6, c.S0 + 0x40);
            c.T2 = LoadHalf(10, c.S0 + 0x48);
            c.T3 = LoadHalf(11, c.SP + 0x14);
            c.T4 = LoadHalf(12, c.S0 + 0x4C);
            c.V1 = Sub(3, 6, 10, c.A2, c.T2);
            c.V0 = Sub(2, 11, 12, c.T3, c.T4);
            Mult(3, 2, c.V1, c.V0);
            c.T1 = LoadHalf(9, c.SP + 0x10);
            c.A0 = LoadHalf(4, c.S0 + 0x44);
            c.A1 = Mflo(5);
            c.V1 = Sub(3, 9, 10, c.T1, c.T2);
            c.V0 = Sub(2, 4, 12, c.A0, c.T4);
            Mult(3, 2, c.V1, c.V0);
            c.V1 = Mflo(3);
            c.V0 = Sub(2, 5, 3, c.A1, c.V1);
            // Each edge test is a cross product, keeping only the low 32 bits of each product; a
            // positive value puts the point outside, while zero (on the edge) counts as inside.
            bool outside = (int)c.V0 > 0;
            c.V0 = Sub(2, 11, 4, c.T3, c.A0);
            if (outside) {
                return false;
            }

            c.T0 = LoadHalf(8, c.S0 + 0x38);
            c.V1 = Sub(3, 8, 6, c.T0, c.A2);
            Mult(3, 2, c.V1, c.V0);
            c.A3 = LoadHalf(7, c.S0 + 0x3C);
            c.A1 = Mflo(5);
            c.V1 = Sub(3, 9, 6, c.T1, c.A2);
            c.V0 = Sub(2, 7, 4, c.A3, c.A0);
            Mult(3, 2, c.V1, c.V0);
            c.V1 = Mflo(3);
            c.V0 = Sub(2, 5, 3, c.A1, c.V1);
            if ((int)c.V0 > 0) {
                return false;
            }

            c.A0 = LoadHalf(4, c.S0 + 0x50);
            c.A1 = LoadHalf(5, c.S0 + 0x54);
            c.V1 = Sub(3, 10, 4, c.T2, c.A0);
            c.V0 = Sub(2, 11, 5, c.T3, c.A1);
            Mult(3, 2, c.V1, c.V0);
            c.A2 = Mflo(6);
            c.V1 = Sub(3, 9, 4, c.T1, c.A0);
            c.V0 = Sub(2, 12, 5, c.T4, c.A1);
            Mult(3, 2, c.V1, c.V0);
            c.V1 = Mflo(3);
            c.V0 = Sub(2, 6, 3, c.A2, c.V1);
            outside = (int)c.V0 > 0;
            c.V1 = Sub(3, 4, 8, c.A0, c.T0);
            if (outside) {
                return false;
            }

            c.V0 = Sub(2, 11, 7, c.T3, c.A3);
            Mult(3, 2, c.V1, c.V0);
            c.A0 = Mflo(4);
            c.V1 = Sub(3, 9, 8, c.T1, c.T0);
            c.V0 = Sub(2, 5, 7, c.A1, c.A3);
            Mult(3, 2, c.V1, c.V0);
            c.V1 = Mflo(3);
            c.V0 = Sub(2, 4, 3, c.A0, c.V1);
            if ((int)c.V0 > 0) {
                return false;
            }

            c.A0 = Move(4, 16, c.S0);
            // The caller passes the RA value for the validity call, so each scan keeps its own
            // constant.
            c.RA = Const(31, validCallReturn);
            BworldSm_IsSimQuadValid__FP12BWorldSm_Pos(c, m);
            // Returns true only when the point passes all four edge tests and
            // BworldSm_IsSimQuadValid returns nonzero.
            return c.V0 != 0;
        }

        // Sum of the absolute distances from the point to the quad corners, left in V0 and V1
        void SumDistance() {
            // Builds the sum of absolute differences between the point and all eight corner
            // coordinates, which is the Manhattan distance to each of the four corners added
            // together.
            c.V1 = LoadHalf(3, c.SP + 0x10);
            c.V0 = LoadHalf(2, c.S0 + 0x50);
            c.T0 = Sub(8, 3, 2, c.V1, c.V0);
            // Takes the positive difference either way; equal values give 0 from both branches.
            if ((int)c.T0 <= 0) {
                c.T0 = Sub(8, 2, 3, c.V0, c.V1);
            }
            c.V0 = LoadHalf(2, c.S0 + 0x48);
            c.A3 = Sub(7, 3, 2, c.V1, c.V0);
            if ((int)c.A3 <= 0) {
                c.A3 = Sub(7, 2, 3, c.V0, c.V1);
            }
            c.V0 = LoadHalf(2, c.S0 + 0x40);
            c.A2 = Sub(6, 3, 2, c.V1, c.V0);
            if ((int)c.A2 <= 0) {
                c.A2 = Sub(6, 2, 3, c.V0, c.V1);
            }
            c.V0 = LoadHalf(2, c.S0 + 0x38);
            c.A1 = Sub(5, 3, 2, c.V1, c.V0);
            if ((int)c.A1 <= 0) {
                c.A1 = Sub(5, 2, 3, c.V0, c.V1);
            }

            c.A0 = LoadHalf(4, c.SP + 0x14);
            c.V0 = LoadHalf(2, c.S0 + 0x3C);
            c.V1 = Sub(3, 4, 2, c.A0, c.V0);
            c.V0 = Sub(2, 2, 4, c.V0, c.A0);
            if ((int)c.V1 <= 0) {
                c.A1 = Add(5, 5, 2, c.A1, c.V0);
                c.A0 = LoadHalf(4, c.SP + 0x14);
            } else {
                c.A1 = Add(5, 5, 3, c.A1, c.V1);
            }

            // Each AddAbsDelta call adds the second-coordinate difference for one corner to that
            // corner's first-coordinate difference, and the result is added into A1.
            c.V0 = AddAbsDelta(6, c.A2, 0x44);
            c.A1 = Add(5, 5, 2, c.A1, c.V0);
            c.A0 = LoadHalf(4, c.SP + 0x14);
            c.V0 = AddAbsDelta(7, c.A3, 0x4C);
            c.A1 = Add(5, 5, 2, c.A1, c.V0);
            c.A0 = LoadHalf(4, c.SP + 0x14);
            c.V0 = AddAbsDelta(8, c.T0, 0x54);
            c.V0 = Add(2, 5, 2, c.A1, c.V0);
            // The sum ends up in both V0 and V1; the callers compare V1 against S1.
            c.V1 = Move(3, 2, c.V0);
        }

        // Returns baseValue + |A0 - halfword at offset|, where A0 must already hold the point's
        // second coordinate; baseReg only affects the tracking call.
        uint AddAbsDelta(int baseReg, uint baseValue, uint offset) {
            c.V0 = LoadHalf(2, c.S0 + offset);
            c.V1 = Sub(3, 4, 2, c.A0, c.V0);
            c.V0 = Sub(2, 2, 4, c.V0, c.A0);
            return (int)c.V1 > 0
                ? Add(2, baseReg, 3, baseValue, c.V1)
                : Add(2, baseReg, 2, baseValue, c.V0);
        }

        // Each memory and arithmetic helper does the plain operation, and when Pgxp.CpuTracking is
        // on it also tells PgxpCpu which register numbers were involved; the register numbers play
        // no part in the computed value.
        uint LoadWord(int rt, uint address) {
            uint value = ps.ReadU32(address);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(rt, address, value);
            }
            return value;
        }

        uint LoadHalf(int rt, uint address) {
            // Halfword loads are sign-extended, so 0xFFFF reads as -1.
            uint value = (uint)(short)ps.ReadU16(address);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(rt, address, value);
            }
            return value;
        }

        uint LoadByte(int rt, uint address) {
            // Byte loads and stores invalidate the tracked value instead of recording it; LoadByte
            // zero-extends and LoadSByte sign-extends.
            uint value = ps.ReadU8(address);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(rt);
            }
            return value;
        }

        uint LoadSByte(int rt, uint address) {
            uint value = (uint)(sbyte)ps.ReadU8(address);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(rt);
            }
            return value;
        }

        void StoreWord(int rt, uint address, uint value) {
            ps.WriteU32(address, value);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(rt, address, value);
            }
        }

        void StoreHalf(int rt, uint address, uint value) {
            // Only the low 16 bits of value are written.
            ps.WriteU16(address, (ushort)value);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(rt, address, value);
            }
        }

        void StoreByte(uint address, uint value) {
            ps.WriteU8(address, (byte)value);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(address, value);
            }
        }

        uint Move(int rd, int rs, uint value) {
            // Move, Const and Lui return their input unchanged and exist only so that the tracking
            // sees each register write.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(rd, rs, value);
            }
            return value;
        }

        uint Const(int rd, uint value) {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(rd, value);
            }
            return value;
        }

        uint Lui(int rt, uint value) {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(rt, value);
            }
            return value;
        }

        uint Add(int rd, int rs, int rt, uint a, uint b) {
            uint result = a + b;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(rd, rs, rt, result, a, b);
            }
            return result;
        }

        uint Sub(int rd, int rs, int rt, uint a, uint b) {
            uint result = a - b;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(rd, rs, rt, result, a, b);
            }
            return result;
        }

        uint Addi(int rt, int rs, short imm, uint value) {
            // The 16-bit immediate is sign-extended, so -64 subtracts 64.
            uint result = value + (uint)(int)imm;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(rt, rs, imm, result, value);
            }
            return result;
        }

        uint Ori(int rt, int rs, ushort imm, uint value) {
            // The immediate is zero-extended, so ORing 0xFFFF only sets the low 16 bits.
            uint result = value | imm;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(rt, rs, imm, result, value);
            }
            return result;
        }

        uint Sll(int rd, int rt, int shift, uint value) {
            uint result = value << shift;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(rd, rt, shift, result, value);
            }
            return result;
        }

        uint Sra(int rd, int rt, int shift, uint value) {
            // Sra shifts the sign bit in, unlike Srl, so Sra of -3 by 1 gives -2.
            uint result = (uint)((int)value >> shift);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(rd, rt, shift, result, value);
            }
            return result;
        }

        uint Srl(int rd, int rt, int shift, uint value) {
            uint result = value >> shift;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(rd, rt, shift, result, value);
            }
            return result;
        }

        uint Slt(int rd, int rs, int rt, uint a, uint b) {
            // Compares as signed ints, so 0xFFFFFFFF is less than 0.
            uint result = (int)a < (int)b ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(rd, rs, rt, result, a, b);
            }
            return result;
        }

        uint Slti(int rt, int rs, short imm, uint value) {
            // Compares the signed value with the sign-extended immediate.
            uint result = (int)value < imm ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(rt, rs, imm, result, value);
            }
            return result;
        }

        void Mult(int rs, int rt, uint a, uint b) {
            // Signed 64-bit product split into LO (low word) and HI (high word); the callers here
            // read only LO.
            long product = (long)(int)a * (long)(int)b;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(rs, rt, c.HI, c.LO, a, b, true);
            }
        }

        uint Mflo(int rd) {
            uint value = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(rd, value, c.LO);
            }
            return value;
        }
    }
}
