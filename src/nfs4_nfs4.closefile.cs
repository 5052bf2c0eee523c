/*
 * Routes close, read and write requests by a tag in the top byte of a 32-bit handle, passing the
 * low 24 bits on as the handle. Each public entry checks its hook slot and, when a hook is
 * installed, runs it in place of the _Orig body. closefile and readfile send tag 1 to CD_Close or
 * func_800FB028 and tag 2 to PCclose or a queued path, while writefile acts only on tag 2. A tag-2
 * read is not done at once: readfile fills a single request slot at 0x8014173C under a masked
 * status register, and readfile_systask later drains it with PClseek and func_80107590 and reports
 * through iFILE_CommandCompleteCallback. Every _Orig body mirrors its register moves to PgxpCpu
 * when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// Dispatches through hook slot 2083. An installed hook replaces closefile_Orig completely,
        /// so a hook that still wants the default close must call closefile_Orig itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2083)]
        public static void closefile(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[2083];
            if (hook != null) {
                hook(c, m);
                return;
            }
            closefile_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void closefile_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            // Opens a 24-byte frame and saves RA at SP+16, because the branches below call
            // routines that overwrite RA. The epilogue reloads RA from the same slot and adds 24
            // back, so these offsets must stay in step.
            uint oldSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            // Builds the mask 0x00FFFFFF in V0 (upper half, then OR 0xFFFF). ANDed with A0, it
            // keeps the low 24 bits that the close routines receive as the handle.
            c.V0 = 0x00FF0000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint upper = c.V0;
            c.V0 = c.V0 | 0xFFFFu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, (ushort)0xFFFF, c.V0, upper);
            }
            uint handle = c.A0;
            // The arithmetic shift keeps the sign, so the tag is the top byte read as signed. For
            // example, 0x01234567 gives 1 and 0x02000010 gives 2, while 0x81000000 gives
            // 0xFFFFFF81 and matches neither branch.
            c.A1 = (uint)((int)c.A0 >> 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(5, 4, 24, c.A1, handle);
            }
            uint lhs = c.A0;
            uint rhs = c.V0;
            c.A0 = lhs & rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // V1 is the result. It stays 0 when the tag is neither 1 nor 2, so an unknown tag
            // closes nothing and returns 0.
            c.V1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(3, 0, c.V1);
            }
            if (c.A1 == c.V0) {
                // RA is set to the emulated return address before the call, as a jump-and-link
                // would, so anything the callee saves or reads from RA matches the original flow.
                c.RA = 0x800F480Cu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CD_Close(c, m);
                // The callee's V0 is copied to V1 so that the shared epilogue can return it for
                // either branch.
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(3, 2, c.V1);
                }
            } else {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.A1 == c.V0) {
                    c.RA = 0x800F4828u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    PCclose(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(3, 2, c.V1);
                    }
                }
            }
            // Restores the caller's RA saved in the prologue, then returns the chosen result in V0
            // and releases the frame.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 3, c.V0);
            }
            uint frameSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 2084. An installed hook runs instead of readfile_Orig, and
        /// nothing is queued unless the hook does it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2084)]
        public static void readfile(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[2084];
            if (hook != null) {
                hook(c, m);
                return;
            }
            readfile_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void readfile_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.V0 = 0x00FF0000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint upper = c.V0;
            c.V0 = c.V0 | 0xFFFFu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, (ushort)0xFFFF, c.V0, upper);
            }
            // T1 is the return value and starts at 0. The caller gets 0 for an unknown tag, or
            // when the tag-2 request slot is already busy.
            c.T1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(9, 0, c.T1);
            }
            uint handle = c.A0;
            c.V1 = (uint)((int)c.A0 >> 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 4, 24, c.V1, handle);
            }
            // T3 holds 1 for the tag comparison, and later serves as the value written to mark the
            // request slot busy.
            c.T3 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(11, c.T3);
            }
            uint lhs = c.A0;
            uint rhs = c.V0;
            c.A0 = lhs & rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(4, 4, 2, c.A0, lhs, rhs);
            }
            if (c.V1 == c.T3) {
                c.RA = 0x800F4868u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Tag 1 passes the masked handle in A0, with A1 to A3 unchanged, and returns
                // whatever func_800FB028 returns.
                func_800FB028(c, m);
                c.T1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(9, 2, c.T1);
                }
            } else {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0) {
                    // Saves the status register in T2 and writes it back ANDed with 0xFFFFFBFE,
                    // clearing bits 0 and 10 while the slot is checked and filled. T2 goes back
                    // into SR afterwards whether or not the slot was taken. SR has no PGXP shadow,
                    // so T2's is invalidated.
                    c.T2 = c.SR;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(10);
                    }
                    c.At = 0xFFFFFBFEu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(1, c.At);
                    }
                    uint status = c.T2;
                    uint mask = c.At;
                    c.T0 = status & mask;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(8, 10, 1, c.T0, status, mask);
                    }
                    c.SR = c.T0;
                    // 0x8014173C is a single request slot. Word 0 is the busy flag, followed by
                    // the masked handle at +4 and the caller's A1, A2 and A3 at +8, +12 and +16.
                    c.V1 = 0x80140000u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    c.V0 = mem.ReadU32(c.V1 + 0x173Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.V1 + 0x173Cu, c.V0);
                    }
                    uint requestBase = c.V1;
                    c.T0 = c.V1 + 0x173Cu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(8, 3, (short)0x173C, c.T0, requestBase);
                    }
                    // Only an empty slot (flag 0) is taken: the flag becomes 1, the arguments are
                    // stored, and T1 = 1 tells the caller the request was queued. If the flag is
                    // nonzero, nothing is stored and 0 is returned, so a second read before
                    // readfile_systask drains the slot is refused rather than overwriting the
                    // first.
                    if (c.V0 == 0u) {
                        c.T1 = 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(9, c.T1);
                        }
                        mem.WriteU32(c.V1 + 0x173Cu, c.T3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(11, c.V1 + 0x173Cu, c.T3);
                        }
                        mem.WriteU32(c.T0 + 4u, c.A0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(4, c.T0 + 4u, c.A0);
                        }
                        mem.WriteU32(c.T0 + 8u, c.A1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(5, c.T0 + 8u, c.A1);
                        }
                        mem.WriteU32(c.T0 + 12u, c.A2);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(6, c.T0 + 12u, c.A2);
                        }
                        mem.WriteU32(c.T0 + 16u, c.A3);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(7, c.T0 + 16u, c.A3);
                        }
                    }
                    c.SR = c.T2;
                }
            }
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            c.V0 = c.T1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 9, c.V0);
            }
            uint frameSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 2085. An installed hook replaces the drain of the request
        /// slot that readfile fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2085)]
        public static void readfile_systask(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[2085];
            if (hook != null) {
                hook(c, m);
                return;
            }
            readfile_systask_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void readfile_systask_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            uint oldSp = c.SP;
            // Opens a 32-byte frame saving RA and S0 to S2. The S registers carry the saved status
            // register, the slot base and the slot address across the calls below.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            }
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            }
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // Applies the same status-register mask that readfile uses while the slot is read and
            // drained. The original value stays in S2 until the epilogue.
            c.S2 = c.SR;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(18);
            }
            c.At = 0xFFFFFBFEu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(1, c.At);
            }
            uint status = c.S2;
            uint mask = c.At;
            c.T0 = status & mask;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(8, 18, 1, c.T0, status, mask);
            }
            c.SR = c.T0;
            c.S1 = 0x80140000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(17, c.S1);
            }
            c.V0 = mem.ReadU32(c.S1 + 0x173Cu);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 0x173Cu, c.V0);
            }
            uint requestBase = c.S1;
            c.S0 = c.S1 + 0x173Cu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 17, (short)0x173C, c.S0, requestBase);
            }
            // A zero flag means no queued request, and the routine then only restores state and
            // returns 0.
            if (c.V0 != 0u) {
                // Seeks first: PClseek gets the stored handle, the value readfile took from A2 (at
                // +12), and 0 in A2.
                c.A0 = mem.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
                }
                c.A1 = mem.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S0 + 12u, c.A1);
                }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.RA = 0x800F4934u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                PClseek(c, m);
                // Next, func_80107590 gets the handle, the stored A1 value from +8 and the stored
                // A3 value from +16. Its V0 is then compared against that +16 value.
                c.A0 = mem.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
                }
                c.A1 = mem.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
                }
                c.A2 = mem.ReadU32(c.S0 + 16u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(6, c.S0 + 16u, c.A2);
                }
                c.RA = 0x800F4948u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80107590(c, m);
                c.V1 = mem.ReadU32(c.S0 + 16u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
                }
                // The busy flag is cleared before the callback, so a readfile issued during the
                // callback finds the slot free.
                mem.WriteU32(c.S1 + 0x173Cu, 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.S1 + 0x173Cu, 0u);
                }
                // XOR is 0 only when the return value equals the stored +16 value, and sltiu turns
                // that into 1 or 0. For example, 0x800 against 0x800 gives 0 and then 1, while
                // 0x400 against 0x800 gives 0xC00 and then 0. That flag goes to
                // iFILE_CommandCompleteCallback in A0.
                uint bytesRead = c.V0;
                uint bytesWanted = c.V1;
                c.V0 = bytesRead ^ bytesWanted;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, bytesRead, bytesWanted);
                }
                uint difference = c.V0;
                c.A0 = (uint)(c.V0 < 1u ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(4, 2, (ushort)1, c.A0, difference);
                }
                c.RA = 0x800F495Cu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                iFILE_CommandCompleteCallback(c, m);
            }
            // SR is restored from S2 before S2 itself is reloaded from the stack. Reversing these
            // two steps would write the caller's S2 into SR.
            c.SR = c.S2;
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            // Always returns 0, since the outcome of the read is reported only through the
            // callback.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, c.V0);
            }
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 2086. An installed hook runs instead of writefile_Orig, and
        /// no write or callback happens unless the hook does it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2086)]
        public static void writefile(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[2086];
            if (hook != null) {
                hook(c, m);
                return;
            }
            writefile_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void writefile_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            }
            // Moves the arguments so they survive PClseek. S2 takes A1 and S1 takes A3, while A2
            // moves into A1, where PClseek takes its second argument. Each S register is stored to
            // the frame before it is overwritten.
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 5, c.S2);
            }
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 6, c.A1);
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 7, c.S1);
            }
            c.V0 = 0x00FF0000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint upper = c.V0;
            c.V0 = c.V0 | 0xFFFFu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, (ushort)0xFFFF, c.V0, upper);
            }
            uint handle = c.A0;
            c.V1 = (uint)((int)c.A0 >> 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 4, 24, c.V1, handle);
            }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            uint lhs = c.A0;
            uint rhs = c.V0;
            // S0 keeps the masked handle for both calls below.
            c.S0 = lhs & rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(16, 4, 2, c.S0, lhs, rhs);
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            }
            // Only tag 2 is handled, and it runs immediately rather than through the request slot
            // that readfile uses. Any other tag, including 1, skips to the epilogue and returns 0.
            if (c.V1 == c.V0) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                c.RA = 0x800F49C0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // PClseek gets the masked handle, the original A2 (already moved into A1), and 0.
                PClseek(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 18, c.A1);
                }
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(6, 17, c.A2);
                }
                c.RA = 0x800F49D0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // func_801076FC gets the handle, the original A1 and the original A3. Its result
                // is compared with the original A3 as in readfile_systask, and the resulting 1 or
                // 0 goes to iFILE_CommandCompleteCallback.
                func_801076FC(c, m);
                uint bytesWritten = c.V0;
                uint bytesWanted = c.S1;
                c.V0 = bytesWritten ^ bytesWanted;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Bitwise(2, 2, 17, c.V0, bytesWritten, bytesWanted);
                }
                uint difference = c.V0;
                c.A0 = (uint)(c.V0 < 1u ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(4, 2, (ushort)1, c.A0, difference);
                }
                c.RA = 0x800F49DCu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                iFILE_CommandCompleteCallback(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            // Always returns 0, so a caller learns the write's outcome only through the callback.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, c.V0);
            }
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
            }
        }
    }
}
