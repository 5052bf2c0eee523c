/*
 * Builds one four-vertex shadow primitive and links it into an ordering table. It projects four
 * vertices through the GTE, writes their screen positions into a buffer, and turns their averaged
 * depth into an ordering-table index. The structure whose pointer sits at SP+36 supplies the write
 * pointer (+4), the limit (+8), the table base (+0), the index slot (+60) and a colour word
 * (+140); +4 advances by 40 for each primitive emitted. A second method sends ShadowPrimClip calls
 * to hook slot 1374 when one is installed, else to its _Orig version. CPU steps are reported to
 * Pgxp only while tracking is on, but GTE loads and stores always are.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes vertex pointers in A0–A3, four halfword pointers at SP+16..SP+28, a structure at
        /// SP+32 and the buffer-state structure at SP+36. It returns early, emitting nothing, when
        /// the buffer is full, when the depth index falls outside the accepted range, or when all
        /// four vertices have a negative third component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_DivideShadowPrim__FP7COORD16N30PUsN34P12Draw_tPixMapP13Draw_CarCache_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            // T1 holds the buffer-state structure for the rest of the method, including the later
            // write of the depth index at T1+60.
            c.T1 = b.ReadU32(c.SP + 36);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(9, c.SP + 36, c.T1);
            }
            c.V0 = b.ReadU32(c.T1 + 4);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.T1 + 4, c.V0);
            }
            c.V1 = b.ReadU32(c.T1 + 8);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.T1 + 8, c.V1);
            }
            c.T3 = b.ReadU32(c.SP + 32);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(11, c.SP + 32, c.T3);
            }
            // The unsigned comparison lets the method continue only while the write pointer (+4)
            // is below the limit (+8); equal or greater means there is no room.
            var a0 = c.V0;
            var a1 = c.V1;
            c.V0 = a0 < a1 ? 1u : 0u;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sltu(2, 2, 3, c.V0, a0, a1);
            }
            if(c.V0 == 0) {
                // T2 takes A0 on both paths, so the register state is the same whether or not the
                // method returns here.
                c.T2 = c.A0;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Move(10, 4, c.T2);
                }
                return;
            }
            c.T2 = c.A0;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Move(10, 4, c.T2);
            }
            // Each vertex is two words: XY and then Z, read as 8 bytes into a GTE vertex register
            // pair. A0's vertex goes through RTPS alone first.
            uint a2 = b.ReadU32(c.T2);
            Gte.Write(0, a2);
            PgxpCpu.Lwc2(0, c.T2, a2);
            uint a3 = b.ReadU32(c.T2 + 4);
            Gte.Write(1, a3);
            PgxpCpu.Lwc2(1, c.T2 + 4, a3);
            Gte.Rtps(12, false);
            // The word at 4 bytes past this fixed address is used as the output pointer for the
            // four projected screen positions.
            c.T0 = 528482304;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(8, c.T0);
            }
            c.T0 = b.ReadU32(c.T0 + 4);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, c.T0 + 4, c.T0);
            }
            var a4 = c.T0;
            c.V0 = c.T0 + 8;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 8, 8, c.V0, a4);
            }
            // After RTPS, GTE data register 14 holds A0's screen XY, which is stored at offset 8.
            uint a5 = Gte.Read(14);
            b.WriteU32(c.V0, a5);
            PgxpCpu.Swc2(14, c.V0, a5);
            // A1, A2 and A3 fill GTE vertex registers 0, 1 and 2 for one RTPT. Because RTPS ran
            // first, the depth FIFO now holds all four Z values, which the later AVSZ4 averages.
            uint a6 = b.ReadU32(c.A1);
            Gte.Write(0, a6);
            PgxpCpu.Lwc2(0, c.A1, a6);
            uint a7 = b.ReadU32(c.A1 + 4);
            Gte.Write(1, a7);
            PgxpCpu.Lwc2(1, c.A1 + 4, a7);
            uint t4 = b.ReadU32(c.A2);
            Gte.Write(2, t4);
            PgxpCpu.Lwc2(2, c.A2, t4);
            uint t5 = b.ReadU32(c.A2 + 4);
            Gte.Write(3, t5);
            PgxpCpu.Lwc2(3, c.A2 + 4, t5);
            uint t6 = b.ReadU32(c.A3);
            Gte.Write(4, t6);
            PgxpCpu.Lwc2(4, c.A3, t6);
            uint t7 = b.ReadU32(c.A3 + 4);
            Gte.Write(5, t7);
            PgxpCpu.Lwc2(5, c.A3 + 4, t7);
            Gte.Rtpt(12, false);
            var t8 = c.T0;
            c.A0 = c.T0 + 16;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 8, 16, c.A0, t8);
            }
            var t9 = c.T0;
            c.V1 = c.T0 + 32;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 8, 32, c.V1, t9);
            }
            var ta = c.T0;
            c.V0 = c.T0 + 24;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 8, 24, c.V0, ta);
            }
            // Screen XYs from registers 12, 13 and 14 (A1, A2, A3) go to offsets 16, 32 and 24.
            // The slot order is therefore A0, A1, A3, A2, not the argument order.
            uint tb = Gte.Read(12);
            b.WriteU32(c.A0, tb);
            PgxpCpu.Swc2(12, c.A0, tb);
            uint tc = Gte.Read(13);
            b.WriteU32(c.V1, tc);
            PgxpCpu.Swc2(13, c.V1, tc);
            uint td = Gte.Read(14);
            b.WriteU32(c.V0, td);
            PgxpCpu.Swc2(14, c.V0, td);
            c.V0 = 2148794368;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // A nonzero word here skips the depth calculation and forces the index at T1+60 to 0,
            // so the primitive goes into the first table entry with no range check.
            c.V0 = b.ReadU32(c.V0 - 6648);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 6648, c.V0);
            }
            if(c.V0 != 0) {
                b.WriteU32(c.T1 + 60, 0);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.T1 + 60, 0);
                }
            } else {
                // AVSZ4 leaves its result in data register 7. It passes through memory at T1+60
                // and is read back before the shift.
                Gte.Avsz4();
                uint te = Gte.Read(7);
                b.WriteU32(c.T1 + 60, te);
                PgxpCpu.Swc2(7, c.T1 + 60, te);
                c.V0 = b.ReadU32(c.T1 + 60);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.T1 + 60, c.V0);
                }
                var u0 = c.V0;
                // The index is the averaged depth shifted right by 3 (arithmetic) plus 40. For
                // example, a depth of 800 gives 100 + 40 = 140.
                c.V0 = (uint)((int)c.V0 >> 3);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 3, c.V0, u0);
                }
                var u1 = c.V0;
                c.V1 = c.V0 + 40;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 2, 40, c.V1, u1);
                }
                // A negative index is still stored at T1+60 before the early return, so that field
                // always holds the last computed value.
                if((int)c.V1 < 0) {
                    b.WriteU32(c.T1 + 60, c.V1);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.T1 + 60, c.V1);
                    }
                    return;
                }
                b.WriteU32(c.T1 + 60, c.V1);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.T1 + 60, c.V1);
                }
                c.V0 = 2148794368;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The upper bound is the word at this second fixed address minus 3. If that word
                // is 200, any index above 197 returns without drawing; 140 passes.
                c.V0 = b.ReadU32(c.V0 - 5480);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 5480, c.V0);
                }
                var u2 = c.V0;
                c.V0 = c.V0 - 3;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -3, c.V0, u2);
                }
                var u3 = c.V0;
                var u4 = c.V1;
                c.V0 = (int)u3 < (int)u4 ? 1u : 0u;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 3, c.V0, u3, u4);
                }
                if(c.V0 != 0) {
                    return;
                }
            }
            // Every path that reaches the linking code sets A1 to 0x00FF0000, whichever branch it
            // came through.
            bool setUpperMask = true;
            // Reads the third halfword (offset 4) of each vertex in turn. The first non-negative
            // one lets drawing go ahead, and the method returns only when A0, A1, A2 and A3 are
            // all negative.
            c.V0 = (uint)(short)b.ReadU16(c.T2 + 4);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.T2 + 4, c.V0);
            }
            if((int)c.V0 < 0) {
                c.V0 = (uint)(short)b.ReadU16(c.A1 + 4);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.A1 + 4, c.V0);
                }
                if((int)c.V0 >= 0) {
                    c.A1 = 16711680;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    setUpperMask = false;
                } else {
                    c.A1 = 16711680;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    c.V0 = (uint)(short)b.ReadU16(c.A2 + 4);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.A2 + 4, c.V0);
                    }
                    if((int)c.V0 >= 0) {
                        setUpperMask = false;
                    } else {
                        c.V0 = (uint)(short)b.ReadU16(c.A3 + 4);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.A3 + 4, c.V0);
                        }
                        if((int)c.V0 < 0) {
                            return;
                        }
                    }
                }
            }
            if(setUpperMask) {
                c.A1 = 16711680;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
            }
            var u5 = c.A1;
            // A1 becomes 0x00FFFFFF and A2 0xFF000000, the masks that split a tag word into its
            // low 24-bit link and its top byte.
            c.A1 = c.A1 | 65535;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Ori(5, 5, 65535, c.A1, u5);
            }
            c.A2 = 4278190080;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, c.A2);
            }
            // T0 is the primitive slot at the current write pointer and A0 the table base. The
            // pointer is advanced by 40 before any field is written.
            c.T0 = b.ReadU32(c.T1 + 4);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, c.T1 + 4, c.T0);
            }
            c.A0 = b.ReadU32(c.T1);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.T1, c.A0);
            }
            var u6 = c.T0;
            c.V0 = c.T0 + 40;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 8, 40, c.V0, u6);
            }
            b.WriteU32(c.T1 + 4, c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.T1 + 4, c.V0);
            }
            c.V0 = b.ReadU32(c.T1 + 60);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.T1 + 60, c.V0);
            }
            c.V1 = b.ReadU32(c.T0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.T0, c.V1);
            }
            var u7 = c.V0;
            // The index is scaled by 4 because each table entry is one word. An index of 140
            // addresses base + 560.
            c.V0 = c.V0 << 2;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, u7);
            }
            var u8 = c.A0;
            var u9 = c.V0;
            c.A0 = u8 + u9;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 2, c.A0, u8, u9);
            }
            c.V0 = b.ReadU32(c.A0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            // The new primitive keeps its own top byte and takes the table entry's 24-bit link, so
            // it points to whatever the entry pointed to before.
            var ua = c.V1;
            var ub = c.A2;
            c.V1 = ua & ub;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(3, 3, 6, c.V1, ua, ub);
            }
            var uc = c.V0;
            var ud = c.A1;
            c.V0 = uc & ud;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 5, c.V0, uc, ud);
            }
            var ue = c.V1;
            var uf = c.V0;
            c.V1 = ue | uf;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(3, 3, 2, c.V1, ue, uf);
            }
            b.WriteU32(c.T0, c.V1);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.T0, c.V1);
            }
            c.V0 = b.ReadU32(c.A0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            // The table entry keeps its top byte and takes the low 24 bits of the primitive's
            // address, which makes the new primitive the first in that entry's list.
            var ug = c.T0;
            var uh = c.A1;
            c.A1 = ug & uh;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(5, 8, 5, c.A1, ug, uh);
            }
            var ui = c.V0;
            var uj = c.A2;
            c.V0 = ui & uj;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 6, c.V0, ui, uj);
            }
            var uk = c.V0;
            var ul = c.A1;
            c.V0 = uk | ul;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 5, c.V0, uk, ul);
            }
            b.WriteU32(c.A0, c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A0, c.V0);
            }
            c.V1 = b.ReadU32(c.T1 + 140);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.T1 + 140, c.V1);
            }
            c.V0 = 9;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // A length byte of 9 counts the data words after the tag: 4 + 9 × 4 = 40 bytes, the
            // size reserved above.
            b.WriteU8(c.T0 + 3, (byte)c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.T0 + 3, c.V0);
            }
            c.V0 = 46;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The colour word is written before byte 46 goes to offset 7. Reversing the order
            // would let the 32-bit store overwrite that byte.
            b.WriteU32(c.T0 + 4, c.V1);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.T0 + 4, c.V1);
            }
            b.WriteU8(c.T0 + 7, (byte)c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.T0 + 7, c.V0);
            }
            // Two halfwords from the structure at SP+32 go to primitive offsets 14 and 22.
            c.V0 = b.ReadU16(c.T3 + 2);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.T3 + 2, c.V0);
            }
            c.V1 = b.ReadU16(c.T3 + 6);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.T3 + 6, c.V1);
            }
            b.WriteU16(c.T0 + 14, (ushort)c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.T0 + 14, c.V0);
            }
            b.WriteU16(c.T0 + 22, (ushort)c.V1);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.T0 + 22, c.V1);
            }
            // One halfword is read through each of the pointers at SP+16, SP+20, SP+28 and SP+24.
            // They are stored at 12, 20, 28 and 36, the same A0, A1, A3, A2 slot order used for
            // the screen positions.
            c.V0 = b.ReadU32(c.SP + 16);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 16, c.V0);
            }
            c.A1 = b.ReadU16(c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lh(5, c.V0, c.A1);
            }
            c.V0 = b.ReadU32(c.SP + 20);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 20, c.V0);
            }
            c.A0 = b.ReadU16(c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.V0, c.A0);
            }
            c.V0 = b.ReadU32(c.SP + 28);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 28, c.V0);
            }
            c.V1 = b.ReadU16(c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V0, c.V1);
            }
            c.V0 = b.ReadU32(c.SP + 24);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 24, c.V0);
            }
            c.V0 = b.ReadU16(c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V0, c.V0);
            }
            b.WriteU16(c.T0 + 12, (ushort)c.A1);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sh(5, c.T0 + 12, c.A1);
            }
            b.WriteU16(c.T0 + 20, (ushort)c.A0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, c.T0 + 20, c.A0);
            }
            b.WriteU16(c.T0 + 28, (ushort)c.V1);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.T0 + 28, c.V1);
            }
            b.WriteU16(c.T0 + 36, (ushort)c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.T0 + 36, c.V0);
            }
        }
        /// <summary>
        /// Runs the function installed in hook slot 1374 instead of the _Orig routine when one is
        /// set. Only one of the two runs on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1374)]
        public static void DrawC_ShadowPrimClip__FP12Draw_tVertexP13Draw_CarCache(CpuContext c, IMemory m) {
            var h = __HookSlots[1374];
            if(h != null) {
                h(c, m);
                return;
            }
            DrawC_ShadowPrimClip__FP12Draw_tVertexP13Draw_CarCache_Orig(c, m);
        }
    }
}
