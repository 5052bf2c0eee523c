/*
 * Appends formatted text entries to tables in emulated memory, chosen by a signed 16-bit index.
 * Each table is a 160-byte block of 16-byte entries, and its fill count is a halfword in a
 * separate array. Hud_BustedOverlayOn__FiPcbs_Orig follows the MIPS calling convention on
 * CpuContext: it spills S0–S5 and RA to a 48-byte stack frame, works from A0–A3, calls sprintf to
 * fill entries, and restores the saved registers before returning. It appends only when a global
 * word is below 2. On that path it sets the word at GP+5068 to 1, which func_800DA3D0_Orig sets
 * back to 0. func_800DA3D0 and Hud_Reset__Fv first check their __HookSlots entry, so a registered
 * delegate can run in place of the default body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Registers come in c and memory in m, and m must be a PSMemory or the cast below throws
        /// InvalidCastException. A0 is the value stored into a marked entry, A1 reaches the first
        /// sprintf call unchanged, A2 chooses between the two modes (zero or not), and the low 16
        /// bits of A3 select the table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Hud_BustedOverlayOn__FiPcbs_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            // u keeps the stack pointer from before the adjustment only so the Pgxp tracker can be
            // given the source value of the subtraction.
            uint u = c.SP;
            c.SP = c.SP - 48U;
            // Each Pgxp.CpuTracking block mirrors the operation before it to PgxpCpu, using MIPS
            // register numbers (29 is SP, 31 is RA, 16–21 are S0–S5) with the result and source
            // values. It receives values only, not c, so the emulated state comes from the plain
            // statements around it.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-48), c.SP, u);
            }
            // S4 and S2 are saved before they take the caller's A0 and A2, because A0 and A2 are
            // overwritten later and both values are needed after the sprintf call.
            b.WriteU32(c.SP + 32U, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 32U, c.S4);
            }
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 4, c.S4);
            }
            b.WriteU32(c.SP + 24U, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24U, c.S2);
            }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 6, c.S2);
            }
            // Shifting left and then arithmetic-right by 16 sign-extends the low half of A3. For
            // example, A3 = 0x0001FFFF gives V1 = 0xFFFFFFFF (-1), and A3 = 1 gives 1.
            uint tmp = c.A3;
            c.V0 = c.A3 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 7, 16, c.V0, tmp);
            }
            uint tmp1 = c.V0;
            c.V1 = (uint)(((int)c.V0) >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 2, 16, c.V1, tmp1);
            }
            uint tmp2 = c.V1;
            c.A2 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(6, 3, 2, c.A2, tmp2);
            }
            // The upper-half constant plus -5000 forms a base, and V0 becomes base + index*4, a
            // 32-bit word per table.
            c.V0 = 2148794368U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint tmp3 = c.V0;
            c.V0 = c.V0 - 5000U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)(-5000), c.V0, tmp3);
            }
            uint tmp4 = c.A2;
            uint tmp5 = c.V0;
            c.V0 = tmp4 + tmp5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 6, 2, c.V0, tmp4, tmp5);
            }
            // The remaining callee-saved registers and RA are spilled here, and these offsets must
            // match the reloads in the epilogue.
            b.WriteU32(c.SP + 40U, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 40U, c.RA);
            }
            b.WriteU32(c.SP + 36U, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 36U, c.S5);
            }
            b.WriteU32(c.SP + 28U, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 28U, c.S3);
            }
            b.WriteU32(c.SP + 20U, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            }
            b.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            }
            // The selected table's word is cleared whatever the gate below decides.
            b.WriteU32(c.V0, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0, 0U);
            }
            c.V0 = 2148794368U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Signed test: a value of 0, 1 or any negative number takes the work path. A value of
            // 2 or more only sets S5 and falls through to the epilogue.
            c.V0 = b.ReadU32(c.V0 - 6440U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 - 6440U, c.V0);
            }
            uint tmp6 = c.V0;
            c.V0 = ((((int)c.V0) < 2) ? 1U : 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, (short)2, c.V0, tmp6);
            }
            // S5 receives A3 in both arms, but only the work arm later stores it.
            if (c.V0 == 0) {
                c.S5 = c.A3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(21, 7, c.S5);
                }
            } else {
                c.S5 = c.A3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(21, 7, c.S5);
                }
                // This sets A2 = index*4 + index = index*5 and V1 = index*2. S0 then points at the
                // table's 16-bit count (base - 5004 + index*2), and S1 = index*5*32 = index*160 is
                // the table's byte offset. Example: index 1 gives S0 = base - 5002 and S1 = 160.
                uint tmp7 = c.A2;
                uint tmp8 = c.V1;
                c.A2 = tmp7 + tmp8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(6, 6, 3, c.A2, tmp7, tmp8);
                }
                uint tmp9 = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 1, c.V1, tmp9);
                }
                c.V0 = 2148794368U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint tmp10 = c.V0;
                c.V0 = c.V0 - 5004U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)(-5004), c.V0, tmp10);
                }
                uint tmp11 = c.V1;
                uint tmp12 = c.V0;
                c.S0 = tmp11 + tmp12;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(16, 3, 2, c.S0, tmp11, tmp12);
                }
                uint tmp13 = c.A2;
                c.S1 = c.A2 << 5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(17, 6, 5, c.S1, tmp13);
                }
                // S3 is the start of the entry area, so entry n of table i sits at S3 + i*160 +
                // n*16.
                c.V0 = 2148663296U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint tmp14 = c.V0;
                c.S3 = c.V0 + 7856U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(19, 2, (short)7856, c.S3, tmp14);
                }
                // A0 becomes S3 + S1 + count*16, the next free entry of the selected table.
                // Example: count 3 in table 1 gives S3 + 160 + 48 = S3 + 208.
                c.A0 = (uint)(short)b.ReadU16(c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, c.S0, c.A0);
                }
                // The word at GP+5080 is copied to GP+5084, and the copy does not depend on the
                // address being built around it.
                c.V0 = b.ReadU32(c.GP + 5080U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.GP + 5080U, c.V0);
                }
                uint tmp15 = c.A0;
                c.A0 = c.A0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(4, 4, 4, c.A0, tmp15);
                }
                uint tmp16 = c.A0;
                uint tmp17 = c.S3;
                c.A0 = tmp16 + tmp17;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 4, 19, c.A0, tmp16, tmp17);
                }
                b.WriteU32(c.GP + 5084U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.GP + 5084U, c.V0);
                }
                uint tmp18 = c.S1;
                uint tmp19 = c.A0;
                c.A0 = tmp18 + tmp19;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 17, 4, c.A0, tmp18, tmp19);
                }
                // RA receives a constant return address before the call, as a jal would set it.
                c.RA = 2148377264U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // sprintf writes into the entry at A0. S0, S1, S3, S4 and S5 are read afterwards,
                // so this path relies on the callee preserving them as the MIPS convention
                // requires.
                sprintf(c, m);
                // A caller's A2 of zero selects a pass over tables 0 and 1, and any other value
                // marks the entry just written.
                if (c.S2 == 0) {
                    c.V1 = 1U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    // S2 becomes the table counter (0, then 1) and S1 its 160-byte offset,
                    // replacing the caller's index, so both table 0 and table 1 are visited.
                    c.S2 = 0U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(18, 0, c.S2);
                    }
                    c.S1 = c.S2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(17, 18, c.S1);
                    }
                    do {
                        // Interrupts.Poll runs at the start of each pass of the loop.
                        Interrupts.Poll(c, m);
                        uint tmp32 = c.S2;
                        c.V1 = c.S2 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 18, 1, c.V1, tmp32);
                        }
                        c.V0 = 2148794368U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        uint tmp33 = c.V0;
                        c.V0 = c.V0 - 5004U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)(-5004), c.V0, tmp33);
                        }
                        uint tmp34 = c.V1;
                        uint tmp35 = c.V0;
                        c.S0 = tmp34 + tmp35;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(16, 3, 2, c.S0, tmp34, tmp35);
                        }
                        // V1 is the table's current count h, sign-extended.
                        c.V1 = (uint)(short)b.ReadU16(c.S0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(3, c.S0, c.V1);
                        }
                        // With h = 0 the test value is h - 1 = 0xFFFFFFFF, which is nonzero, so an
                        // empty table always gets an entry. Otherwise the word at offset 12 of
                        // entry h-1 decides, and if that word is zero the table gets nothing this
                        // pass.
                        if (c.V1 == 0) {
                            uint tmp36 = c.V1;
                            c.V0 = c.V1 - 1U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 3, (short)(-1), c.V0, tmp36);
                            }
                        } else {
                            uint tmp37 = c.V1;
                            c.V0 = c.V1 - 1U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 3, (short)(-1), c.V0, tmp37);
                            }
                            uint tmp38 = c.V0;
                            c.V0 = c.V0 << 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 4, c.V0, tmp38);
                            }
                            uint tmp39 = c.V0;
                            uint tmp40 = c.S1;
                            c.V0 = tmp39 + tmp40;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 17, c.V0, tmp39, tmp40);
                            }
                            uint tmp41 = c.V0;
                            uint tmp42 = c.S3;
                            c.V0 = tmp41 + tmp42;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 19, c.V0, tmp41, tmp42);
                            }
                            // Example: h = 2 in table 1 reads the word at S3 + 160 + 16 + 12 = S3
                            // + 188.
                            c.V0 = b.ReadU32(c.V0 + 12U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(2, c.V0 + 12U, c.V0);
                            }
                        }
                        // Appending at entry h clears its words at offsets 12 and 8 and formats
                        // into its start, with A1 set to a fixed address. It then raises the count
                        // by one.
                        if (c.V0 != 0) {
                            uint tmp43 = c.V1;
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 3, 4, c.V0, tmp43);
                            }
                            uint tmp44 = c.V0;
                            uint tmp45 = c.S1;
                            c.V0 = tmp44 + tmp45;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 17, c.V0, tmp44, tmp45);
                            }
                            uint tmp46 = c.V0;
                            uint tmp47 = c.S3;
                            c.V0 = tmp46 + tmp47;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 19, c.V0, tmp46, tmp47);
                            }
                            b.WriteU32(c.V0 + 12U, 0U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.V0 + 12U, 0U);
                            }
                            // The count is reread from memory after each store instead of being
                            // kept in a register, so each address is rebuilt from the halfword at
                            // S0.
                            c.V0 = (uint)(short)b.ReadU16(c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.S0, c.V0);
                            }
                            c.A1 = 2148794368U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(5, c.A1);
                            }
                            uint tmp48 = c.V0;
                            c.V0 = c.V0 << 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(2, 2, 4, c.V0, tmp48);
                            }
                            uint tmp49 = c.V0;
                            uint tmp50 = c.S1;
                            c.V0 = tmp49 + tmp50;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 17, c.V0, tmp49, tmp50);
                            }
                            uint tmp51 = c.V0;
                            uint tmp52 = c.S3;
                            c.V0 = tmp51 + tmp52;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(2, 2, 19, c.V0, tmp51, tmp52);
                            }
                            b.WriteU32(c.V0 + 8U, 0U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(0, c.V0 + 8U, 0U);
                            }
                            c.A0 = (uint)(short)b.ReadU16(c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(4, c.S0, c.A0);
                            }
                            uint tmp53 = c.A1;
                            c.A1 = c.A1 - 1192U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 5, (short)(-1192), c.A1, tmp53);
                            }
                            uint tmp54 = c.A0;
                            c.A0 = c.A0 << 4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sll(4, 4, 4, c.A0, tmp54);
                            }
                            uint tmp55 = c.A0;
                            uint tmp56 = c.S3;
                            c.A0 = tmp55 + tmp56;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 4, 19, c.A0, tmp55, tmp56);
                            }
                            uint tmp57 = c.S1;
                            uint tmp58 = c.A0;
                            c.A0 = tmp57 + tmp58;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Add(4, 17, 4, c.A0, tmp57, tmp58);
                            }
                            c.RA = 2148377472U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            sprintf(c, m);
                            // This reload is not sign-extended, but only the low 16 bits are
                            // stored back, so the increment wraps the same either way: 0xFFFF
                            // becomes 0x0000.
                            c.V0 = b.ReadU16(c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.S0, c.V0);
                            }
                            uint tmp59 = c.V0;
                            c.V0 = c.V0 + 1U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, (short)1, c.V0, tmp59);
                            }
                            b.WriteU16(c.S0, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.S0, c.V0);
                            }
                        }
                        // The loop runs exactly twice, for S2 = 0 and then 1. The break happens
                        // when S2 reaches 2, before the 160-byte step, so that step runs only once
                        // inside the loop.
                        uint tmp60 = c.S2;
                        c.S2 = c.S2 + 1U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(18, 18, (short)1, c.S2, tmp60);
                        }
                        uint tmp61 = c.S2;
                        c.V0 = ((((int)c.S2) < 2) ? 1U : 0U);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 18, (short)2, c.V0, tmp61);
                        }
                        if (c.V0 == 0) {
                            break;
                        }
                        uint tmp62 = c.S1;
                        c.S1 = c.S1 + 160U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 17, (short)160, c.S1, tmp62);
                        }
                    } while (true);

                    // S1 is advanced once more after the loop, and the epilogue reloads it from
                    // the stack.
                    uint tmp63 = c.S1;
                    c.S1 = c.S1 + 160U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, (short)160, c.S1, tmp63);
                    }
                } else {
                    // When A2 is not zero, the entry at the current count (the one the first
                    // sprintf wrote into) is marked. Its offset-12 word is set to 1 and its
                    // offset-8 word to the caller's A0, then the count advances, so the next
                    // append lands 16 bytes further on.
                    c.V1 = 1U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    c.V0 = (uint)(short)b.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0, c.V0);
                    }
                    uint tmp20 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 4, c.V0, tmp20);
                    }
                    uint tmp21 = c.V0;
                    uint tmp22 = c.S1;
                    c.V0 = tmp21 + tmp22;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 17, c.V0, tmp21, tmp22);
                    }
                    uint tmp23 = c.V0;
                    uint tmp24 = c.S3;
                    c.V0 = tmp23 + tmp24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 19, c.V0, tmp23, tmp24);
                    }
                    b.WriteU32(c.V0 + 12U, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.V0 + 12U, c.V1);
                    }
                    c.V0 = (uint)(short)b.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0, c.V0);
                    }
                    uint tmp25 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 4, c.V0, tmp25);
                    }
                    uint tmp26 = c.V0;
                    uint tmp27 = c.S1;
                    c.V0 = tmp26 + tmp27;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 17, c.V0, tmp26, tmp27);
                    }
                    uint tmp28 = c.V0;
                    uint tmp29 = c.S3;
                    c.V0 = tmp28 + tmp29;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 19, c.V0, tmp28, tmp29);
                    }
                    b.WriteU32(c.V0 + 8U, c.S4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(20, c.V0 + 8U, c.S4);
                    }
                    // The count is reread zero-extended and V1 (1) is added, and the truncating
                    // 16-bit store keeps the result in range.
                    c.V0 = b.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0, c.V0);
                    }
                    uint tmp30 = c.V0;
                    uint tmp31 = c.V1;
                    c.V0 = tmp30 + tmp31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, tmp30, tmp31);
                    }
                    b.WriteU16(c.S0, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S0, c.V0);
                    }
                }
                // Both A2 paths end by setting the word at GP+5068 to 1 and storing the low 16
                // bits of the caller's A3 at GP+5096.
                c.V0 = 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                b.WriteU32(c.GP + 5068U, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.GP + 5068U, c.V0);
                }
                b.WriteU16(c.GP + 5096U, (ushort)c.S5);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(21, c.GP + 5096U, c.S5);
                }
            }
            // The epilogue reloads RA and S0–S5 from the same frame offsets and releases the 48
            // bytes, so the caller gets its callee-saved registers back.
            c.RA = b.ReadU32(c.SP + 40U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 40U, c.RA);
            }
            c.S5 = b.ReadU32(c.SP + 36U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 36U, c.S5);
            }
            c.S4 = b.ReadU32(c.SP + 32U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 32U, c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28U, c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            }
            uint tmp64 = c.SP;
            c.SP = c.SP + 48U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)48, c.SP, tmp64);
            }
        }

        /// <summary>
        /// Dispatch goes through hook slot 1541: a registered delegate runs instead of
        /// func_800DA3D0_Orig, which is then skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1541)]
        public static void func_800DA3D0(CpuContext ctx, IMemory mem) {
            System.Action<CpuContext, IMemory> slot = __HookSlots[1541];
            if (slot != null) {
                slot(ctx, mem);
                return;
            }
            func_800DA3D0_Orig(ctx, mem);
        }

        /// <summary>
        /// The word at GP+5068 is set to zero, the same word the append path sets to 1, and no
        /// register changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800DA3D0_Orig(CpuContext c, IMemory m) {
            ((PSMemory)m).WriteU32(c.GP + 5068U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.GP + 5068U, 0U);
            }
        }

        /// <summary>
        /// Dispatch goes through hook slot 1542 the same way: a non-null delegate runs instead of
        /// Hud_Reset__Fv_Orig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1542)]
        public static void Hud_Reset__Fv(CpuContext ctx, IMemory mem) {
            System.Action<CpuContext, IMemory> slot = __HookSlots[1542];
            if (slot != null) {
                slot(ctx, mem);
                return;
            }
            Hud_Reset__Fv_Orig(ctx, mem);
        }
    }
}
