/*
 * Runs one simplified AI physics update on the object whose address arrives in A0 and stays in S0
 * for the whole call. Two flag-gated adjustments come first: bit 16 of word 1392 triggers a
 * one-time copy, and bit 8 of word 608 triggers a track-curve check. Next come the longitudinal
 * and lateral velocity helpers, three sums stored at 172–180, zeroing of 276–284, and a clamped,
 * wrapped result stored at 1880. Steps pass values through CpuContext registers, object fields and
 * a 64-byte stack frame. Each register or memory operation is echoed to PgxpCpu, by MIPS register
 * number, when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_SimplePhysics__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // PSMemory is needed for the typed ReadU32/WriteU16/WriteU32 helpers, so the cast
            // throws if the caller passes some other IMemory.
            PSMemory b = (PSMemory)m;
            // t0 keeps the old SP so the Pgxp mirror sees both the source and the result of the
            // stack adjustment.
            uint t0 = c.SP;
            // Reserves a 64-byte frame. Offsets 16–40 hold two three-word temporary groups, and
            // 48/52/56 hold the saved S0, S1 and RA, which are restored at the end.
            c.SP = c.SP - 64U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-64), c.SP, t0);
            }
            b.WriteU32(c.SP + 48U, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 48U, c.S0);
            }
            // S0 becomes the object pointer for the rest of the function. It must be saved to the
            // stack before this overwrite, and it survives every call below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // RA is saved because the calls below overwrite it with their own return addresses.
            b.WriteU32(c.SP + 56U, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 56U, c.RA);
            }
            b.WriteU32(c.SP + 52U, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 52U, c.S1);
            }
            c.V0 = b.ReadU32(c.S0 + 1392U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 1392U, c.V0);
            }
            // Each tracked ALU step keeps its source in a local (t1 here) so the mirror call
            // receives the pre-operation value once the register has been overwritten.
            uint t1 = c.V0;
            c.V0 = c.V0 & 16U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)16, c.V0, t1);
            }
            // Both branches load V1 with 4294967279, which is the complement of the mask 16. Only
            // the taken branch uses it to clear that bit.
            if (c.V0 == 0U) {
                c.V1 = 4294967279U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
            } else {
                c.V1 = 4294967279U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                // When bit 16 of word 1392 is set, word 1396 is copied to 1816 and the bit is
                // cleared, so the copy happens once per time the bit gets set.
                c.V0 = b.ReadU32(c.S0 + 1396U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 1396U, c.V0);
                }
                b.WriteU32(c.S0 + 1816U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 1816U, c.V0);
                }
                c.V0 = b.ReadU32(c.S0 + 1392U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 1392U, c.V0);
                }
                uint t2 = c.V0;
                uint t3 = c.V1;
                // Example: if word 1392 is 0x13, ANDing with the complement of 16 leaves 0x03.
                // Every other bit is kept.
                c.V0 = t2 & t3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, t2, t3);
                }
                b.WriteU32(c.S0 + 1392U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 1392U, c.V0);
                }
            }
            c.V0 = b.ReadU32(c.S0 + 608U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 608U, c.V0);
            }
            uint t4 = c.V0;
            c.V0 = c.V0 & 8U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)8, c.V0, t4);
            }
            // Bit 8 of word 608 gates the whole track-curve block. S1 is only set inside this
            // block and is only read inside it.
            if (c.V0 == 0U) {
                c.V0 = 2148663296U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 2148663296U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint baseAddr = c.V0;
                // S1 points at a fixed global record, and its word at offset 4 acts as a
                // threshold. Nothing after this block reads S1, which is restored from the stack
                // on exit.
                c.S1 = c.V0 - 3228U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 2, (short)(-3228), c.S1, baseAddr);
                }
                c.V1 = b.ReadU32(c.S1 + 4U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S1 + 4U, c.V1);
                }
                c.V0 = b.ReadU32(c.S0 + 1860U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 1860U, c.V0);
                }
                uint t5 = c.V0;
                uint t6 = c.V1;
                // Signed comparison: the curve lookup only happens when word 1860 is strictly
                // below the global word at S1+4.
                c.V0 = ((int)t5 < (int)t6 ? 1U : 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 3, c.V0, t5, t6);
                }
                if (c.V0 != 0U) {
                    // The lookup receives a word read from a fixed global address in A0 and the
                    // sign-extended 16-bit value at object offset 8 in A1. Its result comes back
                    // in V0.
                    c.A0 = 2148794368U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    c.A0 = b.ReadU32(c.A0 - 10092U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.A0 - 10092U, c.A0);
                    }
                    c.A1 = (uint)(short)b.ReadU16(c.S0 + 8U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(5, c.S0 + 8U, c.A1);
                    }
                    // RA gets the fixed return address a MIPS jal would have written. The callee
                    // may rely on it being there.
                    c.RA = 2147919800U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Get__25AIDataRecord_TrackCurve_ti(c, m);
                    uint t7 = c.V0;
                    // The lookup result is compared signed against 31. Results of 31 or more
                    // continue to the speed check, and smaller results end the block.
                    c.V0 = ((int)c.V0 < 31 ? 1U : 0U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, (short)31, c.V0, t7);
                    }
                    if (c.V0 != 0U) {
                        c.V0 = 1441792U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    } else {
                        c.V0 = 1441792U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // V1 is loaded before the ori finishes building the constant. The
                        // comparison therefore tests 1441792 | 14563 = 1456355 against word 1384.
                        c.V1 = b.ReadU32(c.S0 + 1384U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S0 + 1384U, c.V1);
                        }
                        uint t8 = c.V0;
                        c.V0 = c.V0 | 14563U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Ori(2, 2, (ushort)14563, c.V0, t8);
                        }
                        uint t9 = c.V0;
                        uint t10 = c.V1;
                        c.V0 = ((int)t9 < (int)t10 ? 1U : 0U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 2, 3, c.V0, t9, t10);
                        }
                        // Only when word 1384 is above 1456355 (signed) is word 1864 set to the
                        // global threshold plus 384. Every other path leaves 1864 unchanged.
                        if (c.V0 != 0U) {
                            c.V0 = b.ReadU32(c.S1 + 4U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.S1 + 4U, c.V0);
                            }
                            uint speedBase = c.V0;
                            c.V0 = c.V0 + 384U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, (short)384, c.V0, speedBase);
                            }
                            b.WriteU32(c.S0 + 1864U, c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(2, c.S0 + 1864U, c.V0);
                            }
                        }
                    }
                }
            }
            // Both velocity helpers take the object pointer in A0. The lateral helper runs after
            // the longitudinal one, so it sees any fields the first has written.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147919856U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            AIPhysic_SimplePhysics_LongVel__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147919864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            AIPhysic_SimplePhysics_LatVel__FP8Car_tObj(c, m);
            // Copies the three words at 264–272 into stack slots 16–24 and the three at 324–332
            // into slots 32–40. The scaling below then works on these copies and leaves the
            // object's own fields unchanged.
            c.A3 = b.ReadU32(c.S0 + 264U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7, c.S0 + 264U, c.A3);
            }
            c.T0 = b.ReadU32(c.S0 + 268U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, c.S0 + 268U, c.T0);
            }
            c.T1 = b.ReadU32(c.S0 + 272U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(9, c.S0 + 272U, c.T1);
            }
            b.WriteU32(c.SP + 16U, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(7, c.SP + 16U, c.A3);
            }
            b.WriteU32(c.SP + 20U, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(8, c.SP + 20U, c.T0);
            }
            b.WriteU32(c.SP + 24U, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.SP + 24U, c.T1);
            }
            c.A3 = b.ReadU32(c.S0 + 324U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7, c.S0 + 324U, c.A3);
            }
            c.T0 = b.ReadU32(c.S0 + 328U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, c.S0 + 328U, c.T0);
            }
            c.T1 = b.ReadU32(c.S0 + 332U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(9, c.S0 + 332U, c.T1);
            }
            b.WriteU32(c.SP + 32U, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(7, c.SP + 32U, c.A3);
            }
            b.WriteU32(c.SP + 36U, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(8, c.SP + 36U, c.T0);
            }
            b.WriteU32(c.SP + 40U, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(9, c.SP + 40U, c.T1);
            }
            // Each of slots 32, 36 and 40 is replaced by fixedmult(word 1428, slot), passed in
            // A0/A1 with the result taken from V0. All three use the same factor, word 1428.
            c.A0 = b.ReadU32(c.S0 + 1428U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 1428U, c.A0);
            }
            c.A1 = b.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.SP + 32U, c.A1);
            }
            c.RA = 2147919928U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            b.WriteU32(c.SP + 32U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 32U, c.V0);
            }
            c.A0 = b.ReadU32(c.S0 + 1428U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 1428U, c.A0);
            }
            c.A1 = b.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.SP + 36U, c.A1);
            }
            c.RA = 2147919948U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            b.WriteU32(c.SP + 36U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 36U, c.V0);
            }
            c.A0 = b.ReadU32(c.S0 + 1428U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 1428U, c.A0);
            }
            c.A1 = b.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.SP + 40U, c.A1);
            }
            c.RA = 2147919968U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            b.WriteU32(c.SP + 40U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 40U, c.V0);
            }
            // For slots 16–24, the factor is the low 32 bits of the signed product of words 1380
            // and 1364, recomputed before each call. Any high-word overflow is dropped by taking
            // LO only.
            c.V0 = b.ReadU32(c.S0 + 1380U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 1380U, c.V0);
            }
            c.A0 = b.ReadU32(c.S0 + 1364U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 1364U, c.A0);
            }
            uint mulLhs1 = c.V0;
            uint mulRhs1 = c.A0;
            // Emulates MIPS mult: the 64-bit signed product goes to HI (upper word) and LO (lower
            // word).
            long product1 = (long)(int)mulLhs1 * (long)(int)mulRhs1;
            c.LO = (uint)product1;
            c.HI = (uint)((ulong)product1 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(2, 4, c.HI, c.LO, mulLhs1, mulRhs1, true);
            }
            c.A1 = b.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.SP + 16U, c.A1);
            }
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(4, c.A0, c.LO);
            }
            c.RA = 2147920004U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            b.WriteU32(c.SP + 16U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 16U, c.V0);
            }
            c.V0 = b.ReadU32(c.S0 + 1380U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 1380U, c.V0);
            }
            c.A0 = b.ReadU32(c.S0 + 1364U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 1364U, c.A0);
            }
            uint mulLhs2 = c.V0;
            uint mulRhs2 = c.A0;
            long product2 = (long)(int)mulLhs2 * (long)(int)mulRhs2;
            c.LO = (uint)product2;
            c.HI = (uint)((ulong)product2 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(2, 4, c.HI, c.LO, mulLhs2, mulRhs2, true);
            }
            c.A1 = b.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.SP + 20U, c.A1);
            }
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(4, c.A0, c.LO);
            }
            c.RA = 2147920040U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            b.WriteU32(c.SP + 20U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 20U, c.V0);
            }
            c.V0 = b.ReadU32(c.S0 + 1380U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 1380U, c.V0);
            }
            c.A0 = b.ReadU32(c.S0 + 1364U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 1364U, c.A0);
            }
            uint mulLhs3 = c.V0;
            uint mulRhs3 = c.A0;
            long product3 = (long)(int)mulLhs3 * (long)(int)mulRhs3;
            c.LO = (uint)product3;
            c.HI = (uint)((ulong)product3 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(2, 4, c.HI, c.LO, mulLhs3, mulRhs3, true);
            }
            c.A1 = b.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.SP + 24U, c.A1);
            }
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(4, c.A0, c.LO);
            }
            c.RA = 2147920076U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            b.WriteU32(c.SP + 24U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 24U, c.V0);
            }
            c.V0 = b.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 16U, c.V0);
            }
            c.V1 = b.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.SP + 32U, c.V1);
            }
            // Words 1428 and 1364 are loaded here so their product is ready in LO when word 1048
            // is written further down. No other multiply may run between this point and the mflo
            // below.
            c.A1 = b.ReadU32(c.S0 + 1428U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S0 + 1428U, c.A1);
            }
            c.A0 = b.ReadU32(c.S0 + 1364U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 1364U, c.A0);
            }
            uint sumLhs1 = c.V0;
            uint sumRhs1 = c.V1;
            // Offsets 172, 176 and 180 each receive a scaled copy of the first group plus the
            // matching scaled copy of the second group, using wrapping 32-bit addition.
            c.V0 = sumLhs1 + sumRhs1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, sumLhs1, sumRhs1);
            }
            uint mulLhs4 = c.A1;
            uint mulRhs4 = c.A0;
            long product4 = (long)(int)mulLhs4 * (long)(int)mulRhs4;
            c.LO = (uint)product4;
            c.HI = (uint)((ulong)product4 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(5, 4, c.HI, c.LO, mulLhs4, mulRhs4, true);
            }
            b.WriteU32(c.S0 + 172U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 172U, c.V0);
            }
            c.V0 = b.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 20U, c.V0);
            }
            c.V1 = b.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.SP + 36U, c.V1);
            }
            // Word 1384 is carried in A0 and stored unchanged at 1056 partway through the sums.
            // The two reads of 1384 see the same value because no call happens between them.
            c.A0 = b.ReadU32(c.S0 + 1384U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 1384U, c.A0);
            }
            uint sumLhs2 = c.V0;
            uint sumRhs2 = c.V1;
            c.V0 = sumLhs2 + sumRhs2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, sumLhs2, sumRhs2);
            }
            b.WriteU32(c.S0 + 176U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 176U, c.V0);
            }
            c.V0 = b.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.SP + 24U, c.V0);
            }
            c.V1 = b.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.SP + 40U, c.V1);
            }
            b.WriteU32(c.S0 + 1056U, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.S0 + 1056U, c.A0);
            }
            uint sumLhs3 = c.V0;
            uint sumRhs3 = c.V1;
            c.V0 = sumLhs3 + sumRhs3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, sumLhs3, sumRhs3);
            }
            b.WriteU32(c.S0 + 180U, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 180U, c.V0);
            }
            // LO still holds word 1428 × word 1364 from the earlier mult. That product is stored
            // at 1048, and its absolute value drives the 1144 flag.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(5, c.A1, c.LO);
            }
            // A0 becomes the absolute value of the product. If the product is int.MinValue, the
            // negation overflows and A0 stays negative.
            if ((int)c.A1 >= 0) {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 5, c.A0);
                }
            } else {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 5, c.A0);
                }
                uint negZero1 = 0U;
                uint negValue1 = c.A0;
                c.A0 = negZero1 - negValue1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(4, 0, 4, c.A0, negZero1, negValue1);
                }
            }
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(3, 4, c.V1);
            }
            // Adding 255 before the arithmetic shift makes a negative value round toward zero when
            // divided by 256. Non-negative values shift directly.
            if ((int)c.A0 >= 0) {
                b.WriteU32(c.S0 + 1048U, c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(5, c.S0 + 1048U, c.A1);
                }
            } else {
                b.WriteU32(c.S0 + 1048U, c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(5, c.S0 + 1048U, c.A1);
                }
                uint roundSrc = c.A0;
                c.V1 = c.A0 + 255U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 4, (short)255, c.V1, roundSrc);
                }
            }
            uint shiftSrc1 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 8, c.V1, shiftSrc1);
            }
            uint shiftSrc2 = c.V1;
            // These shifts and adds compute 25 × (|p| >> 8): 2v, then 3v, then 24v, then 25v.
            // Example: |p| = 1000 gives 1000 >> 8 = 3, so the result is 75.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 1, c.V0, shiftSrc2);
            }
            uint sumLhs4 = c.V0;
            uint sumRhs4 = c.V1;
            c.V0 = sumLhs4 + sumRhs4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, sumLhs4, sumRhs4);
            }
            uint shiftSrc3 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 3, c.V0, shiftSrc3);
            }
            uint sumLhs5 = c.V0;
            uint sumRhs5 = c.V1;
            c.V0 = sumLhs5 + sumRhs5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, sumLhs5, sumRhs5);
            }
            uint cmpLhs1 = c.V0;
            uint cmpRhs1 = c.A0;
            // For a non-negative magnitude, 25 × floor(x/256) is below x whenever x > 0. So offset
            // 1144 gets 32768 for a nonzero product and 0 when the product is zero; in the
            // example, 75 < 1000 gives 32768.
            c.V0 = ((int)cmpLhs1 < (int)cmpRhs1 ? 1U : 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 4, c.V0, cmpLhs1, cmpRhs1);
            }
            if (c.V0 == 0U) {
                uint zero = 0U;
                c.V0 = 32768U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, zero);
                }
                b.WriteU32(c.S0 + 1144U, 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S0 + 1144U, 0U);
                }
            } else {
                uint zero = 0U;
                c.V0 = 32768U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, zero);
                }
                b.WriteU32(c.S0 + 1144U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 1144U, c.V0);
                }
            }
            c.V1 = b.ReadU32(c.S0 + 1384U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 1384U, c.V1);
            }
            // The threshold 196608 is compared signed against word 1384. Offsets 276, 280 and 284
            // are zeroed on both paths before the optional call.
            c.V0 = 196608U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            b.WriteU32(c.S0 + 276U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 276U, 0U);
            }
            b.WriteU32(c.S0 + 280U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 280U, 0U);
            }
            uint cmpLhs2 = c.V0;
            uint cmpRhs2 = c.V1;
            c.V0 = ((int)cmpLhs2 < (int)cmpRhs2 ? 1U : 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, cmpLhs2, cmpRhs2);
            }
            if (c.V0 == 0U) {
                b.WriteU32(c.S0 + 284U, 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S0 + 284U, 0U);
                }
            } else {
                b.WriteU32(c.S0 + 284U, 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S0 + 284U, 0U);
                }
                c.A1 = b.ReadU32(c.S0 + 1364U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S0 + 1364U, c.A1);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                // nor with zero gives the complement of word 1364, and sltiu with 1 then yields 1
                // only when that complement is zero. So A1 is 1 exactly when word 1364 equals
                // 0xFFFFFFFF (−1 signed), and 0 otherwise.
                uint norZero = 0U;
                uint norValue = c.A1;
                c.A1 = ~(norZero | norValue);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(5, 0, 5, c.A1, norZero, norValue);
                }
                uint flagSrc = c.A1;
                c.A1 = (uint)(c.A1 < 1U ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(5, 5, (ushort)1, c.A1, flagSrc);
                }
                c.RA = 2147920272U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Called with the object pointer in A0 and the flag in A1, and only when word 1384
                // is above 196608.
                func_800A2100(c, m);
            }
            // A2 becomes 715784192 | 43691 = 715827883, a multiplier used for each of the three
            // scalings that follow.
            c.A2 = 715784192U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(6, c.A2);
            }
            c.V0 = b.ReadU32(c.S0 + 1380U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 1380U, c.V0);
            }
            uint orSrc1 = c.A2;
            c.A2 = c.A2 | 43691U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(6, 6, (ushort)43691, c.A2, orSrc1);
            }
            // A1 is the absolute value of word 1380. It stays negative only for int.MinValue, and
            // that case is excluded from the lower-bound raise further down.
            if ((int)c.V0 >= 0) {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 2, c.A1);
                }
            } else {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 2, c.A1);
                }
                uint negZero2 = 0U;
                uint negValue2 = c.A1;
                c.A1 = negZero2 - negValue2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(5, 0, 5, c.A1, negZero2, negValue2);
                }
            }
            uint mulLhs5 = c.A1;
            uint mulRhs5 = c.A2;
            long product5 = (long)(int)mulLhs5 * (long)(int)mulRhs5;
            c.LO = (uint)product5;
            c.HI = (uint)((ulong)product5 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(5, 6, c.HI, c.LO, mulLhs5, mulRhs5, true);
            }
            uint shiftSrc4 = c.A1;
            // Scaled value = high word of the product (further shifted right 16 for this first
            // term) minus the input's sign bit. Because sra 31 gives −1 for negative inputs,
            // subtracting it adds 1 and turns the floored quotient into one truncated toward zero.
            c.V0 = (uint)((int)c.A1 >> 31);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 5, 31, c.V0, shiftSrc4);
            }
            c.A3 = c.HI;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mfhi(7, c.A3, c.HI);
            }
            uint shiftSrc5 = c.A3;
            c.V1 = (uint)((int)c.A3 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 7, 16, c.V1, shiftSrc5);
            }
            uint diffLhs1 = c.V1;
            uint diffRhs1 = c.V0;
            c.A0 = diffLhs1 - diffRhs1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(4, 3, 2, c.A0, diffLhs1, diffRhs1);
            }
            // When the scaled magnitude in A0 is negative, the lower-bound step is skipped.
            // Otherwise a global word at a fixed address is scaled the same way (without the extra
            // shift) and raises A0 to that bound if A0 is below it.
            if ((int)c.A0 < 0) {
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
            } else {
                c.V0 = 2148597760U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = b.ReadU32(c.V0 - 5932U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.V0 - 5932U, c.V0);
                }
                uint mulLhs6 = c.V0;
                uint mulRhs6 = c.A2;
                long product6 = (long)(int)mulLhs6 * (long)(int)mulRhs6;
                c.LO = (uint)product6;
                c.HI = (uint)((ulong)product6 >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(2, 6, c.HI, c.LO, mulLhs6, mulRhs6, true);
                }
                uint shiftSrc6 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 31, c.V0, shiftSrc6);
                }
                c.A3 = c.HI;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mfhi(7, c.A3, c.HI);
                }
                uint diffLhs2 = c.A3;
                uint diffRhs2 = c.V0;
                c.V1 = diffLhs2 - diffRhs2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 7, 2, c.V1, diffLhs2, diffRhs2);
                }
                uint cmpLhs3 = c.A0;
                uint cmpRhs3 = c.V1;
                c.V0 = ((int)cmpLhs3 < (int)cmpRhs3 ? 1U : 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 4, 3, c.V0, cmpLhs3, cmpRhs3);
                }
                // The raise applies only when A1 is non-negative. Example: A0 = 3 with a scaled
                // bound of 5 gives A0 = 5.
                if (c.V0 != 0U && (int)c.A1 >= 0) {
                    c.A0 = c.V1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 3, c.A0);
                    }
                }
            }
            c.V1 = 715784192U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // A second global word, scaled the same way, caps A0 from above: if the cap is below
            // A0, A0 takes the cap. This cap is applied on every path, so it wins over the lower
            // bound if the two cross.
            c.V0 = b.ReadU32(c.V0 - 5928U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 5928U, c.V0);
            }
            uint orSrc2 = c.V1;
            c.V1 = c.V1 | 43691U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(3, 3, (ushort)43691, c.V1, orSrc2);
            }
            uint mulLhs7 = c.V0;
            uint mulRhs7 = c.V1;
            long product7 = (long)(int)mulLhs7 * (long)(int)mulRhs7;
            c.LO = (uint)product7;
            c.HI = (uint)((ulong)product7 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(2, 3, c.HI, c.LO, mulLhs7, mulRhs7, true);
            }
            uint shiftSrc7 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 31, c.V0, shiftSrc7);
            }
            c.A3 = c.HI;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mfhi(7, c.A3, c.HI);
            }
            uint diffLhs3 = c.A3;
            uint diffRhs3 = c.V0;
            c.V1 = diffLhs3 - diffRhs3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 7, 2, c.V1, diffLhs3, diffRhs3);
            }
            uint cmpLhs4 = c.V1;
            uint cmpRhs4 = c.A0;
            c.V0 = ((int)cmpLhs4 < (int)cmpRhs4 ? 1U : 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 3, 4, c.V0, cmpLhs4, cmpRhs4);
            }
            if (c.V0 != 0U) {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 3, c.A0);
                }
            }
            c.V0 = b.ReadU32(c.S0 + 1364U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 1364U, c.V0);
            }
            // The clamped value is multiplied by word 1364, whose sign can flip the direction.
            // Only the low word is kept.
            uint mulLhs8 = c.A0;
            uint mulRhs8 = c.V0;
            long product8 = (long)(int)mulLhs8 * (long)(int)mulRhs8;
            c.LO = (uint)product8;
            c.HI = (uint)((ulong)product8 >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(4, 2, c.HI, c.LO, mulLhs8, mulRhs8, true);
            }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(3, c.V1, c.LO);
            }
            // The product's sign picks which way to wrap. A non-negative product can only overflow
            // upward, and a negative one only downward.
            if ((int)c.V1 >= 0) {
                // V1 = sign-extended halfword at offset 8 plus the product. If V1 reaches the
                // global limit G, one G is subtracted. Example: G = 100, halfword 90, product 30
                // gives 120, which wraps to 20.
                c.V0 = (uint)(short)b.ReadU16(c.S0 + 8U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 8U, c.V0);
                }
                c.A0 = 2148794368U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(4, c.A0);
                }
                c.A0 = b.ReadU32(c.A0 - 9540U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.A0 - 9540U, c.A0);
                }
                uint sumLhs6 = c.V0;
                uint sumRhs6 = c.V1;
                c.V1 = sumLhs6 + sumRhs6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 2, 3, c.V1, sumLhs6, sumRhs6);
                }
                uint cmpLhs5 = c.V1;
                uint cmpRhs5 = c.A0;
                c.V0 = ((int)cmpLhs5 < (int)cmpRhs5 ? 1U : 0U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 3, 4, c.V0, cmpLhs5, cmpRhs5);
                }
                // A single subtraction is done, so the result lands in [0, G) only when the sum is
                // below 2G.
                if (c.V0 == 0U) {
                    uint diffLhs4 = c.V1;
                    uint diffRhs4 = c.A0;
                    c.V1 = diffLhs4 - diffRhs4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 4, c.V1, diffLhs4, diffRhs4);
                    }
                }
            } else {
                c.V0 = (uint)(short)b.ReadU16(c.S0 + 8U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 8U, c.V0);
                }
                uint sumLhs7 = c.V0;
                uint sumRhs7 = c.V1;
                c.V1 = sumLhs7 + sumRhs7;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 2, 3, c.V1, sumLhs7, sumRhs7);
                }
                // With a negative product, G is added once if the sum drops below zero. Example: G
                // = 100, halfword 10, product −30 gives −20, which wraps to 80.
                if ((int)c.V1 < 0) {
                    c.V0 = 2148794368U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = b.ReadU32(c.V0 - 9540U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V0 - 9540U, c.V0);
                    }
                    uint sumLhs8 = c.V1;
                    uint sumRhs8 = c.V0;
                    c.V1 = sumLhs8 + sumRhs8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, sumLhs8, sumRhs8);
                    }
                }
            }
            // Offset 1880 receives the wrapped result on every path.
            b.WriteU32(c.S0 + 1880U, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 1880U, c.V1);
            }
            // Restores RA, S1 and S0 from the slots written at entry, then releases the 64-byte
            // frame, so the caller sees its own registers unchanged.
            c.RA = b.ReadU32(c.SP + 56U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 56U, c.RA);
            }
            c.S1 = b.ReadU32(c.SP + 52U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 52U, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 48U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 48U, c.S0);
            }
            uint spBefore = c.SP;
            c.SP = c.SP + 64U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)64, c.SP, spBefore);
            }
        }
    }
}
