/*
 * Computes a fixed-point factor for the car passed in A0. It compares odometer readings from
 * AIWorld_GameOdometer__FP8Car_tObj for three car pointers, held in words +4, +8 and +12 of a
 * global block, and then the reading for the argument car itself. The main method runs as
 * MIPS-style code on CpuContext registers and PSMemory, and returns the result in V0. When the
 * magnitude of the word at offset 1380 of the first pointed-to object exceeds 655359, the gap
 * between the second and first odometers becomes an index from 0 to 20 into a word table, and the
 * value it reads is the starting factor; otherwise the factor starts at 65536. The private helpers
 * carry that index path and pass every value through registers, so they must run in the order
 * shown, and register and memory operations are mirrored to PgxpCpu, using MIPS register numbers,
 * when CpuTracking is on.
 */
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes the car in A0 and returns the factor in V0; S0 to S4 and RA are written to the
        /// stack on entry and read back before return, so the caller sees them unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AISpeeds_GetGlueFactor__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            // Opens a 40-byte frame whose slots SP+16 to SP+36 hold S0, S1, S2, S3, S4 and RA,
            // read back from the same slots at the end.
            var TMP_0 = c.SP;
            c.SP = c.SP - 40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, TMP_0);
            }
            mem.WriteU32(c.SP + 32, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32, c.S4);
            }
            // S4 keeps the argument car across the odometer calls, which reuse A0; it is passed
            // again before the last call.
            c.S4 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
            }
            mem.WriteU32(c.SP + 16, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // S0 is built as a fixed base address (upper half, then minus 5632); the three car
            // pointers are read from its words at +4, +8 and +12.
            c.S0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
            }
            var TMP_1 = c.S0;
            c.S0 = c.S0 - 5632;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)(-5632)), c.S0, TMP_1);
            }
            mem.WriteU32(c.SP + 36, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 36, c.RA);
            }
            mem.WriteU32(c.SP + 28, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28, c.S3);
            }
            mem.WriteU32(c.SP + 24, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2);
            }
            mem.WriteU32(c.SP + 20, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            // The next pointer is read from S0 after each call, so the code depends on S0 still
            // holding the base once the callee returns.
            c.A0 = mem.ReadU32(c.S0 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 4, c.A0);
            }
            // S2 starts at 65536 and keeps that value unless the game-mode check below replaces
            // it; at the end it is the second fixedmult argument.
            c.S2 = 65536;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(18, c.S2);
            }
            // RA is given the return address value before each call, as a jump-and-link would
            // leave it.
            c.RA = 2147937984;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            AIWorld_GameOdometer__FP8Car_tObj(c, m);
            c.A0 = mem.ReadU32(c.S0 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 8, c.A0);
            }
            // S3 holds the first car's odometer, used both for the gap below and for the final
            // check against the argument car.
            c.S3 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 2, c.S3);
            }
            c.RA = 2147937996;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            AIWorld_GameOdometer__FP8Car_tObj(c, m);
            c.A0 = mem.ReadU32(c.S0 + 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 12, c.A0);
            }
            // S1 holds the second car's odometer; S1 - S3 is the gap that picks the table index.
            c.S1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 2, c.S1);
            }
            c.RA = 2147938008;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            AIWorld_GameOdometer__FP8Car_tObj(c, m);
            // V0 now holds the third car's odometer; V1 re-reads the first pointer to fetch the
            // word at offset 1380 of that object.
            c.V1 = mem.ReadU32(c.S0 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 4, c.V1);
            }
            // Together with the OR below, A0 becomes 0x9FFFF (655359), the threshold for the
            // absolute value.
            c.A0 = 589824u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            }
            c.V1 = mem.ReadU32(c.V1 + 1380);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 1380, c.V1);
            }
            var TMP_2 = c.A0;
            c.A0 = c.A0 | 65535;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 65535, c.A0, TMP_2);
            }
            // Takes the absolute value; int.MinValue negates to itself and stays negative, so the
            // signed test below puts it on the small-value path.
            if ((((int)(c.V1)) < 0)) {
                var TMP_3 = 0u;
                var TMP_4 = c.V1;
                c.V1 = TMP_3 - TMP_4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, TMP_3, TMP_4);
                }
            }
            var TMP_5 = c.A0;
            var TMP_6 = c.V1;
            // A0 is 1 only when the magnitude exceeds 655359; for example 700000 takes the index
            // path, while 655359 or less goes to the else branch.
            c.A0 = (((int)(TMP_5)) < ((int)(TMP_6))) ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(4, 4, 3, c.A0, TMP_5, TMP_6);
            }
            if (c.A0 != 0) {
                var TMP_7 = c.S3;
                var TMP_8 = c.V0;
                // Compares the first odometer S3 with the third odometer in V0; when S3 is
                // smaller, the game-mode check is skipped and S2 stays 65536.
                c.V0 = (((int)(TMP_7)) < ((int)(TMP_8))) ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 2, c.V0, TMP_7, TMP_8);
                }
                // True only when S3 is not below the third odometer and S1 is not below S3,
                // meaning the second car is not behind the first.
                bool checkGameMode;
                if (c.V0 != 0) {
                    // V0 gets the upper half 0x8888 on both paths because ScaleOdometerGap ORs the
                    // low half into it to form the multiplier.
                    c.V0 = 2290614272u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    checkGameMode = false;
                } else {
                    c.V0 = 2290614272u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    var TMP_9 = c.S1;
                    var TMP_10 = c.S3;
                    c.V0 = (((int)(TMP_9)) < ((int)(TMP_10))) ? 1u : 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 19, c.V0, TMP_9, TMP_10);
                    }
                    checkGameMode = c.V0 == 0;
                    // Set again because the Slt result just took V0, and ScaleOdometerGap needs
                    // the constant there.
                    c.V0 = 2290614272u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                }
                // The helpers share registers: the offset gap comes back in V1, the limit flag in
                // V0, the clamped index in A0, and the table word in S0.
                ScaleOdometerGap(c);
                SetGapBelowLimit(c);
                // A negative V1 (a gap quotient below -10) clamps the index to 0.
                if ((((int)(c.V1)) < 0)) {
                    c.A0 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                    }
                } else {
                    SelectIndexFromGap(c);
                }
                LoadGlueEntry(c, mem);
                // S2 is set from the word at base+17572: 32768 when it equals 3, 58982 otherwise;
                // without the check it remains 65536.
                if (checkGameMode) {
                    c.V0 = 2148597760u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    c.V1 = mem.ReadU32(c.V0 + 17572);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 17572, c.V1);
                    }
                    c.V0 = 3u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0) {
                        var TMP_11 = 0u;
                        c.S2 = 32768;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(18, 0, 32768, c.S2, TMP_11);
                        }
                    } else {
                        var TMP_12 = 0u;
                        c.S2 = 32768;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(18, 0, 32768, c.S2, TMP_12);
                        }
                        var TMP_13 = 0u;
                        // On this path S2 ends as 58982.
                        c.S2 = 58982;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(18, 0, 58982, c.S2, TMP_13);
                        }
                    }
                } else {
                    c.S2 = 65536;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(18, c.S2);
                    }
                }
            } else {
                // On the small-magnitude path S0 takes S2, so both the starting factor and the
                // later fixedmult argument are 65536.
                var TMP_14 = c.S3;
                var TMP_15 = c.V0;
                c.V0 = (((int)(TMP_14)) < ((int)(TMP_15))) ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 2, c.V0, TMP_14, TMP_15);
                }
                c.S0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 18, c.S0);
                }
            }
            // The argument car's odometer is read last and compared with the first odometer plus
            // 3932160.
            c.A0 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 20, c.A0);
            }
            c.RA = 2147938336;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            AIWorld_GameOdometer__FP8Car_tObj(c, m);
            c.V1 = 3932160u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            var TMP_69 = c.S3;
            var TMP_70 = c.V1;
            c.V1 = TMP_69 + TMP_70;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 19, 3, c.V1, TMP_69, TMP_70);
            }
            var TMP_71 = c.V0;
            var TMP_72 = c.V1;
            // V0 is 1 when the argument car's odometer is below S3 + 3932160.
            c.V0 = (((int)(TMP_71)) < ((int)(TMP_72))) ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, TMP_71, TMP_72);
            }
            // At or past that mark the factor in S0 is kept as is; below it the factor is raised
            // to at least 65536. S1 is 65536 on every path.
            if (c.V0 == 0) {
                var TMP_73 = 0u;
                c.V0 = 65535;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 65535, c.V0, TMP_73);
                }
                c.S1 = 65536;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);
                }
            } else {
                var TMP_74 = 0u;
                c.V0 = 65535;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 65535, c.V0, TMP_74);
                }
                var TMP_75 = c.V0;
                var TMP_76 = c.S0;
                c.V0 = (((int)(TMP_75)) < ((int)(TMP_76))) ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 16, c.V0, TMP_75, TMP_76);
                }
                // When S0 is 65535 or less it is replaced by 65536; for example, a table value of
                // 40000 becomes 65536, while 90000 is kept.
                if (c.V0 != 0) {
                    c.S1 = 65536;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);
                    }
                } else {
                    c.S1 = 65536;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);
                    }
                    c.S0 = 65536;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
                    }
                    c.S1 = 65536;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(17, c.S1);
                    }
                }
            }
            // Both branches pass the distance between S0 and 65536 to fixedmult with S2, then
            // apply the result on the same side of 65536 that S0 was on.
            var TMP_77 = c.S1;
            var TMP_78 = c.S0;
            c.V0 = (((int)(TMP_77)) < ((int)(TMP_78))) ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 16, c.V0, TMP_77, TMP_78);
            }
            if (c.V0 == 0) {
                var TMP_79 = c.S0;
                var TMP_80 = c.S1;
                c.A0 = TMP_79 - TMP_80;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 16, 17, c.A0, TMP_79, TMP_80);
                }
                var TMP_85 = c.S1;
                var TMP_86 = c.S0;
                c.A0 = TMP_85 - TMP_86;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 17, 16, c.A0, TMP_85, TMP_86);
                }
                c.A1 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
                }
                c.RA = 2147938416;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                // The result is subtracted: S0 = 65536 - fixedmult(65536 - S0, S2).
                fixedmult(c, m);
                var TMP_87 = c.S1;
                var TMP_88 = c.V0;
                c.S0 = TMP_87 - TMP_88;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 17, 2, c.S0, TMP_87, TMP_88);
                }
            } else {
                var TMP_81 = c.S0;
                var TMP_82 = c.S1;
                c.A0 = TMP_81 - TMP_82;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 16, 17, c.A0, TMP_81, TMP_82);
                }
                c.A1 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
                }
                c.RA = 2147938396;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                // The result is added: S0 = 65536 + fixedmult(S0 - 65536, S2); for example, S0 =
                // 90000 passes 24464.
                fixedmult(c, m);
                var TMP_83 = c.V0;
                var TMP_84 = c.S1;
                c.S0 = TMP_83 + TMP_84;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 17, c.S0, TMP_83, TMP_84);
                }
            }
            // The factor is returned in V0, then the saved registers are restored and the frame
            // released.
            c.V0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 36);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA);
            }
            c.S4 = mem.ReadU32(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            var TMP_89 = c.SP;
            c.SP = c.SP + 40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, TMP_89);
            }
        }

        /// <summary>
        /// Turns the gap S1 - S3 into V1 = (S1 - S3) / 3932160, rounded toward zero, plus 10, and
        /// leaves the quotient in V0. V0's upper half must already be 0x8888; ORing in 34953 gives
        /// 0x88888889. The signed high word of the product, plus the gap, shifted right by 21,
        /// yields the quotient. Example: a gap of 11796480 gives 3, so V1 = 13. HI, LO and A2 are
        /// also overwritten.
        /// </summary>
        private static void ScaleOdometerGap(RecompOne.Runtime.Context.CpuContext c) {
            var TMP_0 = c.V0;
            c.V0 = c.V0 | 34953;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 34953, c.V0, TMP_0);
            }
            var TMP_1 = c.S1;
            var TMP_2 = c.S3;
            c.V1 = TMP_1 - TMP_2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 17, 19, c.V1, TMP_1, TMP_2);
            }
            var TMP_3 = c.V1;
            var TMP_4 = c.V0;
            long TMP_5 = ((long)((int)TMP_3) * (long)((int)TMP_4));
            c.LO = unchecked((uint)(TMP_5));
            c.HI = unchecked((uint)(TMP_5 >> 32));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, TMP_3, TMP_4, true);
            }
            c.A2 = c.HI;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(6, c.A2, c.HI);
            }
            var TMP_6 = c.A2;
            var TMP_7 = c.V1;
            c.V0 = TMP_6 + TMP_7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 3, c.V0, TMP_6, TMP_7);
            }
            var TMP_8 = c.V0;
            c.V0 = unchecked((uint)(((int)(TMP_8)) >> 21));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 21, c.V0, TMP_8);
            }
            var TMP_9 = c.V1;
            // V1 becomes -1 for a negative gap, so subtracting it adds 1 and rounds toward zero: a
            // gap of -3932161 gives -1 rather than -2.
            c.V1 = unchecked((uint)(((int)(TMP_9)) >> 31));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, c.V1, TMP_9);
            }
            var TMP_10 = c.V0;
            var TMP_11 = c.V1;
            c.V0 = TMP_10 - TMP_11;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, TMP_10, TMP_11);
            }
            var TMP_12 = c.V0;
            c.V1 = TMP_12 + 10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 10, c.V1, TMP_12);
            }
        }

        /// <summary>
        /// Sets V0 to 1 when V1 is at most 20; SelectIndexFromGap reads this flag.
        /// </summary>
        private static void SetGapBelowLimit(RecompOne.Runtime.Context.CpuContext c) {
            var TMP_0 = c.V1;
            c.V0 = (((int)(TMP_0)) < 21) ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 21, c.V0, TMP_0);
            }
        }

        /// <summary>
        /// Caps the index: with V0 = 0 (V1 of 21 or more) A0 is 20, otherwise A0 = V1. The caller
        /// routes negative V1 to 0 itself and only calls this when V1 is 0 or more.
        /// </summary>
        private static void SelectIndexFromGap(RecompOne.Runtime.Context.CpuContext c) {
            if (c.V0 == 0) {
                c.A0 = 20u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
            } else {
                c.A0 = 20u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
                c.A0 = c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0);
                }
            }
        }

        /// <summary>
        /// Loads into S0 the word at index A0 of a table at a fixed address (base minus 7312), four
        /// bytes per entry; for example, index 13 reads the word 52 bytes in. V0 and V1 are
        /// overwritten.
        /// </summary>
        private static void LoadGlueEntry(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.PSMemory mem) {
            c.V1 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            var TMP_0 = c.V1;
            c.V1 = c.V1 - 7312;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(-7312)), c.V1, TMP_0);
            }
            var TMP_1 = c.A0;
            c.V0 = c.A0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 2, c.V0, TMP_1);
            }
            var TMP_2 = c.V0;
            var TMP_3 = c.V1;
            c.V0 = TMP_2 + TMP_3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, TMP_2, TMP_3);
            }
            c.S0 = mem.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.V0, c.S0);
            }
        }
    }
}
