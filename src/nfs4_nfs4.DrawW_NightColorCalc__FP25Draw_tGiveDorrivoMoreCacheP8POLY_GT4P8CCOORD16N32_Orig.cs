/*
 * Computes the four corner colours of a POLY_GT4 for night lighting and writes them into the
 * packet. The first argument is a draw record, kept in S1 throughout. The packet is kept in S3,
 * and the four vertex pointers arrive in A2, A3 and the fifth and sixth stack arguments. A short
 * at record offset 216 picks the path: -1 lights each corner separately, while any other value
 * lights only the first vertex and serves as one colour index for all four corners. Bits 1 and 2
 * of the flag byte at offset 262 decide whether NightCalc and NightCopCalc run, each after loading
 * its own GTE matrix from the record, and the record's matrix at offset 20 is loaded back before
 * returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawW_NightColorCalc__FP25Draw_tGiveDorrivoMoreCacheP8POLY_GT4P8CCOORD16N32_Orig(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory) m;

            // prologue: open the frame and keep the saved registers
            uint oldSp = c.SP;
            // The 64-byte frame holds the outgoing argument area at 0-15, the 12-byte GTE result
            // scratch at 16-27 and the eight saved registers at 32-63.
            c.SP = c.SP - 64u;
            if (Pgxp.CpuTracking) {
                // Each guarded Pgxp call mirrors the preceding register operation by MIPS register
                // number (29 is SP, 17 is S1 and so on), so PGXP's shadow stays in step without
                // changing the emulated values.
                PgxpCpu.Addi(29, 29, (short)(-64), c.SP, oldSp);
            }
            StoreWord(c.SP + 36u, 17, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            StoreWord(c.SP + 44u, 19, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 5, c.S3);
            }
            StoreWord(c.SP + 40u, 18, c.S2);
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 6, c.S2);
            }
            StoreWord(c.SP + 48u, 20, c.S4);
            StoreWord(c.SP + 56u, 22, c.S6);
            // SP+80 is 16 bytes into the caller's frame, past its four argument home slots, so
            // this is the fifth argument, the third vertex; SP+84 below is the sixth, the fourth
            // vertex.
            c.S6 = LoadWord(c.SP + 80u, 22);
            // Set to -1 to compare against the sign-extended short at record offset 216.
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            StoreWord(c.SP + 60u, 31, c.RA);
            StoreWord(c.SP + 52u, 21, c.S5);
            StoreWord(c.SP + 32u, 16, c.S0);
            c.V0 = (uint)(short)ram.ReadU16(c.S1 + 216u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 216u, c.V0);
            }
            c.S5 = LoadWord(c.SP + 84u, 21);
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 7, c.S4);
            }

            // A stored halfword 0xFFFF sign-extends to 0xFFFFFFFF and takes this branch; 0x0005
            // takes the flat branch with index 5.
            if (c.V0 == c.V1) {
                // every corner gets its own colour
                uint nightLit = TestFlag(1u);
                // The flag result is kept in a local because PointAtMatrix overwrites V0 with the
                // matrix address at record offset 52.
                PointAtMatrix(52u);
                if (nightLit != 0u) {
                    LoadMatrix();
                    TransformVertex(c.S2);
                    // S0 is the scratch vector at SP+16 that every call receives in A0; it is
                    // reused for each corner, so each call must consume it before the next
                    // StoreResult overwrites it.
                    c.S0 = ScratchArea(16);
                    StoreResult(c.S0);
                    // The next vertex is transformed before the previous vertex's call, and its
                    // result is read from GTE registers 25-27 only after that call returns;
                    // corners run in the order S2, S4, S6, S5.
                    TransformVertex(c.S4);
                    // Passes the scratch vector, a pointer to the short at vertex+6 and the draw
                    // record; the fixed RA value is the emulated return address for this call
                    // site.
                    CallNightCalc(18, c.S2, 2148298512u);
                    StoreResult(c.S0);
                    TransformVertex(c.S6);
                    CallNightCalc(20, c.S4, 2148298560u);
                    StoreResult(c.S0);
                    TransformVertex(c.S5);
                    CallNightCalc(22, c.S6, 2148298608u);
                    StoreResult(c.S0);
                    // The fourth vertex has no following transform, so its call comes straight
                    // after its result is stored.
                    CallNightCalc(21, c.S5, 2148298636u);
                }

                uint copLit = TestFlag(2u);
                // Same sequence as the NightCalc block, but using the matrix at record offset 84
                // and NightCopCalc, which takes only the vector and the short pointer.
                PointAtMatrix(84u);
                if (copLit != 0u) {
                    LoadMatrix();
                    TransformVertex(c.S2);
                    c.S0 = ScratchArea(16);
                    StoreResult(c.S0);
                    TransformVertex(c.S4);
                    CallNightCopCalc(18, c.S2, 2148298788u);
                    StoreResult(c.S0);
                    TransformVertex(c.S6);
                    CallNightCopCalc(20, c.S4, 2148298832u);
                    StoreResult(c.S0);
                    TransformVertex(c.S5);
                    CallNightCopCalc(22, c.S6, 2148298876u);
                    StoreResult(c.S0);
                    CallNightCopCalc(21, c.S5, 2148298900u);
                }

                // The shorts at vertex+6 are read after both lighting blocks, so they reflect
                // whatever the calls left behind through the A1 pointer.
                c.A2 = (uint)(short)ram.ReadU16(c.S2 + 6u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(6, c.S2 + 6u, c.A2);
                }
                c.A1 = 2148794368u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                // Loads the base of a word table from a fixed global; each short selects one
                // 32-bit word from it.
                c.A1 = ram.ReadU32(c.A1 - 9460u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.A1 - 9460u, c.A1);
                }
                c.A0 = (uint)(short)ram.ReadU16(c.S4 + 6u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, c.S4 + 6u, c.A0);
                }
                c.V1 = (uint)(short)ram.ReadU16(c.S5 + 6u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S5 + 6u, c.V1);
                }
                c.V0 = (uint)(short)ram.ReadU16(c.S6 + 6u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S6 + 6u, c.V0);
                }
                // Each slot is table + index*4; for index 3 and table T the slot is T+12.
                c.A2 = TableSlot(6, c.A2, 5, c.A1);
                c.A0 = TableSlot(4, c.A0, 5, c.A1);
                c.V1 = TableSlot(3, c.V1, 5, c.A1);
                c.V0 = TableSlot(2, c.V0, 5, c.A1);
                c.A1 = ram.ReadU32(c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.A2, c.A1);
                }
                c.A0 = ram.ReadU32(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.A0, c.A0);
                }
                c.V1 = ram.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1, c.V1);
                }
                c.V0 = ram.ReadU32(c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                // Offsets 4, 16, 28 and 40 are the four colour words of a POLY_GT4 packet; the
                // fourth corner's colour stays in V0 for the shared store after the branches.
                StoreWord(c.S3 + 4u, 5, c.A1);
                StoreWord(c.S3 + 16u, 4, c.A0);
                StoreWord(c.S3 + 28u, 3, c.V1);
            } else {
                // one colour for the whole polygon
                uint nightLit = TestFlag(1u);
                PointAtMatrix(52u);
                if (nightLit != 0u) {
                    LoadMatrix();
                    TransformVertex(c.S2);
                    // Only the first vertex is transformed, and A1 will point at the record's
                    // short at offset 216 rather than at a vertex short.
                    c.A0 = ScratchArea(4);
                    StoreResult(c.A0);
                    PassPolygonColor();
                    // As in CallNightCalc, NightCalc also receives the draw record as its third
                    // argument.
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 17, c.A2);
                    }
                    SetReturnAddress(2148299120u);
                    Night_NightCalc__FP6VECTORPsP25Draw_tGiveDorrivoMoreCache(c, m);
                }

                uint copLit = TestFlag(2u);
                PointAtMatrix(84u);
                if (copLit != 0u) {
                    LoadMatrix();
                    TransformVertex(c.S2);
                    c.A0 = ScratchArea(4);
                    StoreResult(c.A0);
                    PassPolygonColor();
                    // NightCopCalc takes only the vector and the short pointer, so A2 is left
                    // unset.
                    SetReturnAddress(2148299248u);
                    Night_NightCopCalc__FP6VECTORPs(c, m);
                }

                // The record's short is read again because the calls received a pointer to it.
                c.V0 = (uint)(short)ram.ReadU16(c.S1 + 216u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 216u, c.V0);
                }
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V1 = ram.ReadU32(c.V1 - 9460u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.V1 - 9460u, c.V1);
                }
                // With index 5 and table T the slot is T+20.
                c.V0 = TableSlot(2, c.V0, 3, c.V1);
                c.V0 = ram.ReadU32(c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                // All four corners get the same word, and V0 also feeds the store to offset 40
                // below.
                StoreWord(c.S3 + 4u, 2, c.V0);
                StoreWord(c.S3 + 16u, 2, c.V0);
                StoreWord(c.S3 + 28u, 2, c.V0);
            }

            // In the per-corner branch V0 holds the fourth vertex's colour; in the flat branch it
            // holds the shared colour.
            StoreWord(c.S3 + 40u, 2, c.V0);

            // restore the polygon's own rotation matrix
            PointAtMatrix(20u);
            // This runs even when neither flag bit is set, so the GTE always leaves with the
            // matrix from record offset 20.
            LoadMatrix();

            // epilogue
            c.RA = LoadWord(c.SP + 60u, 31);
            c.S6 = LoadWord(c.SP + 56u, 22);
            c.S5 = LoadWord(c.SP + 52u, 21);
            c.S4 = LoadWord(c.SP + 48u, 20);
            c.S3 = LoadWord(c.SP + 44u, 19);
            c.S2 = LoadWord(c.SP + 40u, 18);
            c.S1 = LoadWord(c.SP + 36u, 17);
            c.S0 = LoadWord(c.SP + 32u, 16);
            uint frameSp = c.SP;
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)64, c.SP, frameSp);
            }
            return;

            // Writes a word to emulated RAM and records it for PGXP as an SW from register reg.
            void StoreWord(uint address, int reg, uint value) {
                ram.WriteU32(address, value);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(reg, address, value);
                }
            }

            // Reads a word and records it for PGXP as an LW into register reg.
            uint LoadWord(uint address, int reg) {
                uint value = ram.ReadU32(address);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(reg, address, value);
                }
                return value;
            }

            // Reads the unsigned flag byte at record offset 262 into V0 and keeps only the mask
            // bits, so a nonzero result means the bit is set. PGXP does not model the byte load,
            // so register 2's shadow is invalidated.
            uint TestFlag(uint mask) {
                c.V0 = ram.ReadU8(c.S1 + 262u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                uint flags = c.V0;
                c.V0 = c.V0 & mask;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, (ushort)mask, c.V0, flags);
                }
                return c.V0;
            }

            // Leaves the matrix address in V0 for LoadMatrix, so nothing may change V0 between the
            // two calls.
            void PointAtMatrix(uint offset) {
                uint drawBase = c.S1;
                c.V0 = c.S1 + offset;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 17, (short)offset, c.V0, drawBase);
                }
            }

            // c.V0 points to the rotation matrix and translation
            void LoadMatrix() {
                // Reads 32 bytes: five words of packed 16-bit rotation entries into GTE control
                // registers 0-4, then three translation words into 5-7.
                c.T4 = LoadWord(c.V0, 12);
                c.T5 = LoadWord(c.V0 + 4u, 13);
                Gte.WriteControl(0, c.T4);
                Gte.WriteControl(1, c.T5);
                c.T4 = LoadWord(c.V0 + 8u, 12);
                c.T5 = LoadWord(c.V0 + 12u, 13);
                c.T6 = LoadWord(c.V0 + 16u, 14);
                Gte.WriteControl(2, c.T4);
                Gte.WriteControl(3, c.T5);
                Gte.WriteControl(4, c.T6);
                c.T4 = LoadWord(c.V0 + 20u, 12);
                c.T5 = LoadWord(c.V0 + 24u, 13);
                Gte.WriteControl(5, c.T4);
                c.T6 = LoadWord(c.V0 + 28u, 14);
                Gte.WriteControl(6, c.T5);
                Gte.WriteControl(7, c.T6);
            }

            void TransformVertex(uint vertex) {
                // Loads the vertex into GTE vector 0: the first word holds x and y, and the second
                // holds z in its low half; its high half is the short at vertex+6, which the GTE
                // does not use as z.
                uint xy = ram.ReadU32(vertex);
                Gte.Write(0, xy);
                PgxpCpu.Lwc2(0, vertex, xy);
                uint z = ram.ReadU32(vertex + 4u);
                Gte.Write(1, z);
                PgxpCpu.Lwc2(1, vertex + 4u, z);
                // Runs MVMVA on vector 0; the three results land in GTE data registers 25-27,
                // which StoreResult reads.
                Gte.MvmvaOp(12, false, 0, 0, 0);
            }

            uint ScratchArea(int reg) {
                uint stack = c.SP;
                // Always SP+16, so every call returns the same 12-byte area.
                uint area = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(reg, 29, (short)16, area, stack);
                }
                return area;
            }

            void StoreResult(uint destination) {
                // Copies GTE registers 25, 26 and 27 to destination+0, +4 and +8.
                for (int i = 0; i < 3; i++) {
                    uint target = destination + (uint)(i * 4);
                    uint result = Gte.Read(25 + i);
                    ram.WriteU32(target, result);
                    PgxpCpu.Swc2(25 + i, target, result);
                }
            }

            void SetReturnAddress(uint returnAddress) {
                c.RA = returnAddress;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
            }

            void PassVertex(int vertexReg, uint vertex) {
                // A0 gets the scratch vector from S0, and A1 gets the address of the short at
                // vertex+6; vertexReg only names the source register for PGXP.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.A1 = vertex + 6u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, vertexReg, (short)6, c.A1, vertex);
                }
            }

            void PassPolygonColor() {
                uint polygonBase = c.S1;
                // A1 points at the record's short at offset 216, the flat path's colour index.
                c.A1 = c.S1 + 216u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 17, (short)216, c.A1, polygonBase);
                }
            }

            void CallNightCalc(int vertexReg, uint vertex, uint returnAddress) {
                PassVertex(vertexReg, vertex);
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 17, c.A2);
                }
                SetReturnAddress(returnAddress);
                Night_NightCalc__FP6VECTORPsP25Draw_tGiveDorrivoMoreCache(c, m);
            }

            void CallNightCopCalc(int vertexReg, uint vertex, uint returnAddress) {
                PassVertex(vertexReg, vertex);
                SetReturnAddress(returnAddress);
                Night_NightCopCalc__FP6VECTORPs(c, m);
            }

            uint TableSlot(int reg, uint index, int tableReg, uint table) {
                // Scales the index by four, one word per entry, and adds the table base, with
                // 32-bit wrapping.
                uint shifted = index << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(reg, reg, 2, shifted, index);
                }
                uint slot = shifted + table;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(reg, reg, tableReg, slot, shifted, table);
                }
                return slot;
            }
        }
    }
}
