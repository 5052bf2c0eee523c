/*
 * Implements three track routines as static steps over a shared CpuContext register set and
 * PSMemory, with arguments and results passed in registers such as A0, A1 and V0, and tables found
 * through GP-relative words. The texture-animation routine walks a counted array of 16-byte
 * entries. For each one it computes a frame from a running value divided by per-entry bytes, then
 * patches halfwords or bytes in other tables. The shape-index routine scans up to 128 eight-byte
 * records for a matching pair of keys. The two public wrappers check a numbered slot in
 * __HookSlots and, when it holds a delegate, run it instead of the _Orig body. Whenever
 * Pgxp.CpuTracking is set, each register or memory step is mirrored into PgxpCpu with its register
 * numbers, so tracked values stay in step with c.
 */
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Reads the entry count from GP+0xF90 and the entry array from GP+0xF94, then handles each
        /// 16-byte entry by its signed 16-bit type at offset 0. Type 0x80 rewrites four bytes in a
        /// 16-byte record of the table at word T2+12, type 4 rewrites one halfword through the
        /// pointer at entry+12, and any other type is left as is. Both paths derive a frame from
        /// the word at T1+4 as (word / divisor) % period, taking divisor and period from bytes of
        /// the entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Track_AnimateTextures__Fv_Orig(CpuContext c, IMemory m) {
            var ram = (PSMemory)m;

	// T4 holds 0xFFFFFFFF so the loop can stop when the count register wraps below zero.
	c.T4 = 0xFFFFFFFF;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(12, c.T4); }
            c.T3 = 0x80;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
            c.V0 = 0x80120000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var __t63697 = c.V0;
            c.T1 = c.V0 - 3228;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, -3228, c.T1, __t63697); }
            c.V0 = 0x80120000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var __t63699 = c.V0;
            c.T2 = c.V0 - 3000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 2, -3000, c.T2, __t63699); }
            c.A3 = ram.ReadU32(c.GP + 0x00000F94);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.GP + 0x00000F94, c.A3); }
            c.T0 = ram.ReadU32(c.GP + 0x00000F90);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.GP + 0x00000F90, c.T0); }
            var __t63701 = c.A3;
            // A2 points at entry+10 and advances in step with A3, so A2-1, A2-2, A2-8 and
            // A2-6..A2-3 address entry bytes 9, 8, 2 and 4..7, and A2+2 addresses the pointer at
            // entry+12.
            c.A2 = c.A3 + 10;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 7, 10, c.A2, __t63701); }
            while (true) {
                // Polling at the loop head lets pending interrupts run between entries.
                Interrupts.Poll(c, m);
                var __t63704 = c.T0;
                // The count is decremented before the test, so a count of 3 runs entries 0, 1 and
                // 2, and a count of 0 runs none.
                c.T0 = c.T0 - 1;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, -1, c.T0, __t63704); }
                if (c.T0 == c.T4) break;
                c.V1 = (uint)(short)ram.ReadU16(c.A3);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A3, c.V1); }
                if (c.V1 != c.T3) {
                    c.V0 = 0x00000004;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) {
                        c.V1 = ram.ReadU8(c.A2 - 1);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        // V0 is the running value at T1+4 and V1 the divisor byte at entry+9; LO
                        // gets the signed quotient and HI the remainder.
                        c.V0 = ram.ReadU32(c.T1 + 4);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 4, c.V0); }
                        var __t63777 = c.V0;
                        var __t63779 = c.V1;
                        if (__t63779 != 0) {
                            // A dividend of 0x80000000 with divisor 0xFFFFFFFF would make the C#
                            // int division throw, so that pair is given LO 0x80000000 and HI 0
                            // directly. A zero divisor skips the division, leaving LO and HI as
                            // they were when Bios.Break is called below.
                            if (__t63777 == 0x80000000u && __t63779 == 0xFFFFFFFFu) {
                                c.LO = 0x80000000u; c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)__t63777 / (int)__t63779); c.HI = (uint)((int)__t63777 % (int)__t63779);
                            }
                        }
	    if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 3, c.HI, c.LO, __t63777, __t63779, true); }
                        if (c.V1 == 0) { Bios.Break(c, m); }
                        c.At = 0xFFFFFFFF;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                        if (c.V1 != c.At) {
                            c.At = 0x80000000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        } else {
                            c.At = 0x80000000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                            if (c.V0 == c.At) { Bios.Break(c, m); }
                        }
                        c.V0 = c.LO;
	    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        // The quotient is divided again by the period byte at entry+8 and only the
                        // remainder is kept; for a running value of 100, divisor 4 and period 3
                        // this gives 100/4 = 25 and 25 % 3 = 1.
                        c.V1 = ram.ReadU8(c.A2 - 2);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        var __t63793 = c.V0;
                        var __t63795 = c.V1;
                        if (__t63795 != 0) {
                            if (__t63793 == 0x80000000u && __t63795 == 0xFFFFFFFFu) {
                                c.LO = 0x80000000u; c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)__t63793 / (int)__t63795); c.HI = (uint)((int)__t63793 % (int)__t63795);
                            }
                        }
	    if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 3, c.HI, c.LO, __t63793, __t63795, true); }
                        if (c.V1 == 0) { Bios.Break(c, m); }
                        c.At = 0xFFFFFFFF;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                        if (c.V1 != c.At) {
                            c.At = 0x80000000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        } else {
                            c.At = 0x80000000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                            if (c.V0 == c.At) { Bios.Break(c, m); }
                        }
                        c.A0 = c.HI;
	    if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(4, c.A0, c.HI); }
                        // The frame is added to the unsigned halfword at entry+10 and stored at
                        // offset 2 of the structure pointed to by entry+12; with base 20 and frame
                        // 1 the stored halfword is 21.
                        c.V0 = ram.ReadU16(c.A2);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2, c.V0); }
                        c.V1 = ram.ReadU32(c.A2 + 2);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 2, c.V1); }
                        var __t63811 = c.V0;
                        var __t63813 = c.A0;
                        c.V0 = c.V0 + c.A0;
	    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, __t63811, __t63813); }
                        ram.WriteU16(c.V1 + 2, (ushort)c.V0);
	    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 2, c.V0); }
                    }
                } else {
                    c.V0 = 0x00000004;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Type 0x80 uses the same divisor byte at entry+9 but takes its period from
                    // the byte at entry+2, and keeps the remainder in A1.
                    c.V1 = ram.ReadU8(c.A2 - 1);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    c.V0 = ram.ReadU32(c.T1 + 4);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 4, c.V0); }
                    var __t63713 = c.V0;
                    var __t63715 = c.V1;
                    if (__t63715 != 0) {
                        if (__t63713 == 0x80000000u && __t63715 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u; c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)__t63713 / (int)__t63715); c.HI = (uint)((int)__t63713 % (int)__t63715);
                        }
                    }
	    if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 3, c.HI, c.LO, __t63713, __t63715, true); }
                    if (c.V1 == 0) { Bios.Break(c, m); }
                    c.At = 0xFFFFFFFF;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                    if (c.V1 != c.At) {
                        c.At = 0x80000000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    } else {
                        c.At = 0x80000000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        if (c.V0 == c.At) { Bios.Break(c, m); }
                    }
                    c.V0 = c.LO;
	    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                    c.V1 = ram.ReadU8(c.A2 - 8);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    var __t63729 = c.V0;
                    var __t63731 = c.V1;
                    if (__t63731 != 0) {
                        if (__t63729 == 0x80000000u && __t63731 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u; c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)__t63729 / (int)__t63731); c.HI = (uint)((int)__t63729 % (int)__t63731);
                        }
                    }
	    if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 3, c.HI, c.LO, __t63729, __t63731, true); }
                    if (c.V1 == 0) { Bios.Break(c, m); }
                    c.At = 0xFFFFFFFF;
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                    if (c.V1 != c.At) {
                        c.At = 0x80000000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    } else {
                        c.At = 0x80000000;
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        if (c.V0 == c.At) { Bios.Break(c, m); }
                    }
                    c.A1 = c.HI;
	    if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(5, c.A1, c.HI); }
                    c.V0 = ram.ReadU32(c.A2 + 2);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 2, c.V0); }
                    // The signed halfword at offset 2 of the structure pointed to by entry+12 is
                    // shifted left by 4 to index 16-byte records in the table whose address is the
                    // word at T2+12; an index of 3 selects table+48.
                    c.A0 = ram.ReadU32(c.T2 + 12);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T2 + 12, c.A0); }
                    c.V1 = (uint)(short)ram.ReadU16(c.V0 + 2);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 2, c.V1); }
                    c.V0 = ram.ReadU8(c.A2 - 6);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    var __t63747 = c.V1;
                    c.V1 =  c.V1 << 4 ;
	    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, __t63747); }
                    var __t63749 = c.A0;
                    var __t63750 = c.V1;
                    c.A0 = c.A0 + c.V1;
	    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __t63749, __t63750); }
                    var __t63752 = c.V0;
                    var __t63754 = c.A1;
                    c.V0 = c.V0 + c.A1;
	    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, __t63752, __t63754); }
                    // Each of the four bytes at entry+4..+7, plus the frame, goes to offsets 1, 5,
                    // 9 and 13 of that record, one byte in each of its four 4-byte groups. The sum
                    // is truncated to a byte, so 250 + 10 stores 4.
                    ram.WriteU8(c.A0 + 1, (byte)c.V0);
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 1, c.V0); }
                    c.V0 = ram.ReadU8(c.A2 - 5);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    var __t63756 = c.V0;
                    var __t63758 = c.A1;
                    c.V0 = c.V0 + c.A1;
	    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, __t63756, __t63758); }
                    ram.WriteU8(c.A0 + 5, (byte)c.V0);
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5, c.V0); }
                    c.V0 = ram.ReadU8(c.A2 - 4);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    var __t63760 = c.V0;
                    var __t63762 = c.A1;
                    c.V0 = c.V0 + c.A1;
	    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, __t63760, __t63762); }
                    ram.WriteU8(c.A0 + 9, (byte)c.V0);
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 9, c.V0); }
                    c.V0 = ram.ReadU8(c.A2 - 3);
	    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    var __t63764 = c.V0;
                    var __t63766 = c.A1;
                    c.V0 = c.V0 + c.A1;
	    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, __t63764, __t63766); }
                    ram.WriteU8(c.A0 + 0xD, (byte)c.V0);
	    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0xD, c.V0); }
                }
                var __t63817 = c.A2;
                // Both cursors move 16 bytes to the next entry whatever its type.
                c.A2 = c.A2 + 16;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 16, c.A2, __t63817); }
                var __t63819 = c.A3;
                c.A3 = c.A3 + 16;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 16, c.A3, __t63819); }
            }
        }

        /// <summary>
        /// Lets a delegate in __HookSlots[1270] replace the whole routine; the hook receives the
        /// same context and memory, and nothing of the _Orig body runs after it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1270)]
        public static void Track_GetProperMultiPalShapeIndex__Fii(CpuContext c, IMemory m) {
            var slotHook = __HookSlots[1270];
            if (slotHook != null) {
                slotHook(c, m);
                return;
            }
            Track_GetProperMultiPalShapeIndex__Fii_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Track_GetProperMultiPalShapeIndex__Fii_Orig(CpuContext c, IMemory m) {
            var ram = (PSMemory)m;

	// Scans the record array at the word GP+0x189C for a record whose halfword at +4 equals A0 and
	// whose halfword at +2 equals A1, and returns the halfword at +6 in V0. Records are 8 bytes
	// apart, and A2 counts them up to 128.
	c.A2 = 0;
	    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.V1 = ram.ReadU32(c.GP + 0x0000189C);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 0x0000189C, c.V1); }
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)ram.ReadU16(c.V1 + 4);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 4, c.V0); }
                // The halfwords are sign-extended before being compared with the full 32-bit A0
                // and A1, so argument values outside -32768..32767 never match.
                if (c.V0 == c.A0) {
                    c.V0 = (uint)(short)ram.ReadU16(c.V1 + 2);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 2, c.V0); }
                    if (c.V0 != c.A1) {
                        var __t64146 = c.A2;
                        c.A2 = c.A2 + 1;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, __t64146); }
                    } else {
                        var __t64148 = c.A2;
                        // A2 is bumped on the match path too, so it ends one past the matched
                        // record. For A0 = 5, A1 = 2 and record 3 holding 2 at +2, 5 at +4 and 40
                        // at +6, V0 is 40 and A2 is 4.
                        c.A2 = c.A2 + 1;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, __t64148); }
                        c.V0 = (uint)(short)ram.ReadU16(c.V1 + 6);
	    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 6, c.V0); }
                        return;
                    }
                } else {
                    var __t64150 = c.A2;
                    c.A2 = c.A2 + 1;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 1, c.A2, __t64150); }
                }
                var __t64152 = c.A2;
                // Each record is checked before the bound test, so the loop stops after record 127
                // and exactly 128 records are read when nothing matches.
                c.V0 =  ((int)c.A2 < 0x80) ? 1u : 0;
	    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, 128, c.V0, __t64152); }
                if (c.V0 == 0) break;
                var __t64154 = c.V1;
                c.V1 = c.V1 + 8;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 8, c.V1, __t64154); }
            }
            var __t64156 = c.V1;
            // With no match, V1 ends one record past the last one checked, at base + 1024, and V0
            // returns A0 unchanged.
            c.V1 = c.V1 + 8;
	    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 8, c.V1, __t64156); }
            c.V0 = c.A0;
	    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
        }

        /// <summary>
        /// Same hook pattern as above with slot 1271, falling back to
        /// Track_ProcessFlipAndUVFlags__FiP12Draw_tPixMapT1_Orig when the slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1271)]
        public static void Track_ProcessFlipAndUVFlags__FiP12Draw_tPixMapT1(CpuContext c, IMemory m) {
            var slotHook = __HookSlots[1271];
            if (slotHook != null) {
                slotHook(c, m);
                return;
            }
            Track_ProcessFlipAndUVFlags__FiP12Draw_tPixMapT1_Orig(c, m);
        }
    }
}
