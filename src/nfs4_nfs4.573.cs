/*
 * Wraps a group of routines that read and write game state through MIPS-style registers in
 * CpuContext and words in PSMemory. Each public method looks up its numbered entry in __HookSlots
 * and runs the installed hook in place of its _Orig body, or the _Orig body when the slot is null.
 * Every register change in an _Orig body is also reported to PgxpCpu with its register number (2 =
 * V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 29 = SP, 31 = RA), but only while Pgxp.CpuTracking is on.
 * SetLag and IsBlocking share the word at (32785 << 16) + 17584 and the lag word at GP + 6300.
 * GetAngleWind fills the offsets 4 and 8 that MoveAngleWind then advances.
 */
namespace Recompiled {
    using System;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Entry point for slot 1233: runs the installed hook if there is one, otherwise
        /// SimQueue_SetLag__Fv_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(1233)]
        public static void SimQueue_SetLag__Fv(CpuContext c, IMemory m) {
            // The slot is read again on every call, so setting or clearing __HookSlots[1233]
            // affects the next call. A non-null hook replaces the _Orig body rather than running
            // beside it.
            Action<CpuContext, IMemory> __HookSlot = __HookSlots[1233];
            if (__HookSlot != null) {
                __HookSlot(c, m);
            } else {
                SimQueue_SetLag__Fv_Orig(c, m);
            }
        }
        /// <summary>
        /// Writes 4 into the lag word at GP + 6300 when the mode word is 0 or 1. For any other mode
        /// value it leaves the lag word untouched, so an earlier value stays in force.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimQueue_SetLag__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory hw = (PSMemory)m;
            c.V0 = (uint)(int)32785 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // This mode word is the same one IsBlocking reads, so the lag set here only matters to
            // IsBlocking while the mode is 0 or 1.
            c.V1 = (uint)hw.ReadU32(c.V0 + 17584);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0 + 17584, c.V1);
            }
            c.V0 = (uint)(int)1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // V0 was just loaded with 1, so this single test covers both mode values 0 and 1.
            if (c.V1 == (uint)(int)0 || c.V1 == c.V0) {
                c.V0 = (uint)(int)4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                hw.WriteU32(c.GP + 6300, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.GP + 6300, c.V0);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(1234)]
        public static void SimQueue_IsBlocking__Fi(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __HookSlot = __HookSlots[1234];
            if (__HookSlot != null) {
                __HookSlot(c, m);
            } else {
                SimQueue_IsBlocking__Fi_Orig(c, m);
            }
        }
        /// <summary>
        /// Returns a 0/1 result in V0 from the argument in A0, the shared mode word and three
        /// counters. A non-zero A0, or a mode other than 0 or 1, gives 0. Otherwise it gives 1 once
        /// the word at base + 516 has reached the word at base + 512 plus the lag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SimQueue_IsBlocking__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory hw = (PSMemory)m;
            c.V0 = (uint)(int)32785 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Any non-zero argument returns 0 at once, without reading memory.
            if (c.A0 != (uint)(int)0) {
                c.V0 = (uint)(int)0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, c.V0);
                }
                return;
            }
            c.V1 = (uint)hw.ReadU32(c.V0 + 17584);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0 + 17584, c.V1);
            }
            // A mode of 0 skips the inner check and goes straight to the comparison. So the
            // comparison runs only for modes 0 and 1.
            if (c.V1 != (uint)(int)0) {
                c.V0 = (uint)(int)32788 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = (uint)(int)1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Modes other than 1 (and other than 0, handled above) return 0.
                if (c.V1 != c.V0) {
                    c.V0 = (uint)(int)32788 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = (uint)(int)0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 0, c.V0);
                    }
                    return;
                }
            }
            c.V0 = (uint)(int)32788 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint baseAddr = c.V0;
            // base is (32788 << 16) − 3076, and both counters below are read relative to it.
            c.V0 = (uint)(c.V0 - 3076);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)(-3076), c.V0, baseAddr);
            }
            c.V1 = (uint)hw.ReadU32(c.V0 + 512);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0 + 512, c.V1);
            }
            // This is the lag that SetLag writes, so an earlier SetLag call decides the margin
            // added to the first counter.
            c.A0 = (uint)hw.ReadU32(c.GP + 6300);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.GP + 6300, c.A0);
            }
            c.V0 = (uint)hw.ReadU32(c.V0 + 516);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0 + 516, c.V0);
            }
            uint addLeft = c.V1;
            uint addRight = c.A0;
            // The sum wraps as a 32-bit value if it overflows; the comparison that follows treats
            // both sides as signed.
            c.V1 = (uint)(c.V1 + c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 4, c.V1, addLeft, addRight);
            }
            uint cmpLeft = c.V0;
            uint cmpRight = c.V1;
            // Example: with 10 at base + 512, a lag of 4 and 13 at base + 516, 13 < 14 gives 1
            // here and 0 after the flip. With 14 instead, 14 < 14 gives 0 here and 1 after the
            // flip.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, cmpLeft, cmpRight);
            }
            uint flag = c.V0;
            // The XOR turns "less than" into "greater than or equal", so V0 = 1 means the counter
            // has caught up.
            c.V0 = (uint)(c.V0 ^ (uint)(int)1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, (ushort)1, c.V0, flag);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(1235)]
        public static void GetGustWind__FP17Souffle_tISouffle(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __HookSlot = __HookSlots[1235];
            if (__HookSlot != null) {
                __HookSlot(c, m);
            } else {
                GetGustWind__FP17Souffle_tISouffle_Orig(c, m);
            }
        }
        /// <summary>
        /// Fills three words of the record at A0 from three calls to random. Offset 24 gets a value
        /// in 0..1023, offset 32 another in 0..1023, and offset 28 a value in 2047..3070. The calls
        /// happen in that order, so the order of the writes decides which random value lands in
        /// which field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetGustWind__FP17Souffle_tISouffle_Orig(CpuContext c, IMemory m) {
            PSMemory hw = (PSMemory)m;
            uint sp_58_0 = c.SP;
            // Opens a 24-byte frame and saves S0 at SP + 16 and RA at SP + 20. Both are
            // overwritten below and must be put back before returning.
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp_58_0);
            }
            hw.WriteU32(c.SP + 16, (uint)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            hw.WriteU32(c.SP + 20, (uint)c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            // S0 keeps the record pointer across the random calls, since A0 is an argument
            // register that a callee may change.
            c.S0 = (uint)c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // RA gets a fixed value before each random call, as a call instruction would. The
            // caller's RA is the copy saved at SP + 20.
            c.RA = 2148238132u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            random(c, m);
            uint rand1 = c.V0;
            // Masking with 1023 keeps the low 10 bits, giving 0..1023 whatever random returns.
            c.V0 = (uint)(c.V0 & (uint)(int)1023);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)1023, c.V0, rand1);
            }
            hw.WriteU32(c.S0 + 24, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 24, c.V0);
            }
            c.RA = 2148238144u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            random(c, m);
            uint rand2 = c.V0;
            c.V0 = (uint)(c.V0 & (uint)(int)1023);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)1023, c.V0, rand2);
            }
            hw.WriteU32(c.S0 + 32, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 32, c.V0);
            }
            c.RA = 2148238156u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            random(c, m);
            uint rand3 = c.V0;
            c.V0 = (uint)(c.V0 & (uint)(int)1023);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)1023, c.V0, rand3);
            }
            uint masked3 = c.V0;
            // Adding 2047 shifts the range to 2047..3070. For example, a masked value of 0 stores
            // 2047 and 1023 stores 3070.
            c.V0 = (uint)(c.V0 + (uint)(int)2047);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)2047, c.V0, masked3);
            }
            hw.WriteU32(c.S0 + 28, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 28, c.V0);
            }
            // RA and S0 are restored from the frame and SP moves back up by 24, leaving the
            // caller's registers as they were.
            c.RA = (uint)hw.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = (uint)hw.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            uint sp_153_0 = c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, sp_153_0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(1236)]
        public static void GetAngleWind__FP17Souffle_tISouffle(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __HookSlot = __HookSlots[1236];
            if (__HookSlot != null) {
                __HookSlot(c, m);
            } else {
                GetAngleWind__FP17Souffle_tISouffle_Orig(c, m);
            }
        }
        /// <summary>
        /// Seeds the record at A0 for MoveAngleWind using the same save-frame layout as
        /// GetGustWind. Offset 8 gets a full random value, and offset 4 gets a signed step in
        /// −63..64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetAngleWind__FP17Souffle_tISouffle_Orig(CpuContext c, IMemory m) {
            PSMemory hw = (PSMemory)m;
            uint sp_93_0 = c.SP;
            c.SP = (uint)(c.SP - 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp_93_0);
            }
            hw.WriteU32(c.SP + 16, (uint)c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            hw.WriteU32(c.SP + 20, (uint)c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            c.S0 = (uint)c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            c.RA = 2148238204u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            random(c, m);
            // The first random result is stored unmasked as the starting value at offset 8.
            hw.WriteU32(c.S0 + 8, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 8, c.V0);
            }
            c.RA = 2148238212u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            random(c, m);
            uint rand = c.V0;
            c.V0 = (uint)(c.V0 & (uint)(int)127);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)127, c.V0, rand);
            }
            uint masked = c.V0;
            // Subtracting 63 from 0..127 gives −63..64. For example, 0 stores −63 (0xFFFFFFC1 as a
            // word) and 127 stores 64.
            c.V0 = (uint)(c.V0 - 63);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)(-63), c.V0, masked);
            }
            hw.WriteU32(c.S0 + 4, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            }
            c.RA = (uint)hw.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = (uint)hw.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            uint sp_166_0 = c.SP;
            c.SP = (uint)(c.SP + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)24, c.SP, sp_166_0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(1237)]
        public static void MoveAngleWind__FP17Souffle_tISouffle(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __HookSlot = __HookSlots[1237];
            if (__HookSlot != null) {
                __HookSlot(c, m);
            } else {
                MoveAngleWind__FP17Souffle_tISouffle_Orig(c, m);
            }
        }
        /// <summary>
        /// Advances the value at A0 + 8 by the step at A0 + 4. It then nudges the step one unit
        /// toward zero if it lies outside −8..8. It uses no stack and makes no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveAngleWind__FP17Souffle_tISouffle_Orig(CpuContext c, IMemory m) {
            PSMemory hw = (PSMemory)m;
            c.V1 = (uint)hw.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 4, c.V1);
            }
            c.V0 = (uint)hw.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            }
            // A1 keeps the step from before the addition; the band test below uses it.
            c.A1 = (uint)c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 3, c.A1);
            }
            uint angle = c.V0;
            uint speed = c.V1;
            // The sum is a plain 32-bit add, so the value at offset 8 wraps rather than
            // saturating.
            c.V0 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, angle, speed);
            }
            hw.WriteU32(c.A0 + 8, (uint)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.A0 + 8, c.V0);
            }
            // A step below −8 is raised by 1 and stored. For example, −20 becomes −19, so a step
            // from GetAngleWind shrinks by one unit per call.
            c.V0 = (uint)((int)c.A1 < (int)-8 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 5, (short)(-8), c.V0, c.A1);
            }
            if (c.V0 != (uint)(int)0) {
                c.V0 = (uint)((int)c.A1 < (int)9 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 5, (short)9, c.V0, c.A1);
                }
                c.V0 = (uint)(c.A1 + 1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 5, (short)1, c.V0, c.A1);
                }
                hw.WriteU32(c.A0 + 4, (uint)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                }
            } else {
                c.V0 = (uint)((int)c.A1 < (int)9 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 5, (short)9, c.V0, c.A1);
                }
                // For a step in −8..8, V0 is computed but offset 4 is not written, so the step
                // stays as it is.
                if (c.V0 != (uint)(int)0) {
                    c.V0 = (uint)(c.A1 - 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 5, (short)(-1), c.V0, c.A1);
                    }
                } else {
                    // A step of 9 or more is lowered by 1 and stored. For example, 30 becomes 29.
                    c.V0 = (uint)(c.A1 - 1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 5, (short)(-1), c.V0, c.A1);
                    }
                    hw.WriteU32(c.A0 + 4, (uint)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                    }
                }
            }
        }
        /// <summary>
        /// Entry point for slot 1238: runs the installed hook if there is one, otherwise
        /// Souffle_Add__FP8coorddefiT0iii_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(1238)]
        public static void Souffle_Add__FP8coorddefiT0iii(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __HookSlot = __HookSlots[1238];
            if (__HookSlot != null) {
                __HookSlot(c, m);
            } else {
                Souffle_Add__FP8coorddefiT0iii_Orig(c, m);
            }
        }
    }
}
