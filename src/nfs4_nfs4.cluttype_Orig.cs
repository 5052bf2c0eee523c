/*
 * Static members of the nfs4_nfs4 partial class that run guest MIPS code against a CpuContext of
 * registers and a PSMemory view, taking arguments in A0 to A2 and returning results in V0. Two
 * classifiers map a small integer through a word table in guest memory to a constant. A handle
 * check follows two pointers to compare a tag word, inbetween tests membership in a wrapping
 * unsigned range, and decbufferusage lowers a counter in a guest structure and may call
 * FILE_priorityop when it drops below a limit. Each wrapper here looks up __HookSlots at its slot
 * index and runs the matching _Orig body only when that slot is null, while every register write
 * is mirrored into PgxpCpu by MIPS register number whenever Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using Recompiled;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Returns in V0 a value chosen by A0, and only A0 from 15 to 32 reaches the table, so
        /// anything else yields 0. The index A0-15 selects a word from the table at 0x80057cc0, and
        /// the switch turns each listed word into a constant for A1. A word it does not list is
        /// treated as a code address and handed to Dispatcher.Call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void cluttype_Orig(CpuContext c, IMemory m) {
            PSMemory m24 = (PSMemory)m;     // cast IMemory to PSMemory
            uint _s;
            // Subtracting first lets one unsigned compare check both bounds: A0 below 15 wraps to
            // a huge value and fails the < 18 test, e.g. A0 = 3 gives 0xFFFFFFF4.
            c.V1 = (uint)(c.A0 - 15); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, -15, c.V1, c.A0); }
            _s = c.V1; c.V0 = c.V1 < 18 ? 1 : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 18, c.V0, _s); }
            if (c.V0 == 0) {
                c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            } else {
                c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                // Builds the table base 0x80057cc0 in two steps; the entry address is base +
                // 4*(A0-15), e.g. A0 = 20 reads 0x80057cd4.
                c.V0 = 0x80050000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                _s = c.V0; c.V0 += 0x7cc0; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x7cc0, c.V0, _s); }
                _s = c.V1; c.V1 <<= 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, _s); }
                _s = c.V1; { uint _b = c.V0; c.V1 = (uint)((int)_s + (int)_b); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _s, _b); } }
                c.V0 = m24.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                // 0x800fcc38 and 0x800fcc9c leave A1 at the 0 already set above, giving the same
                // result as the cases that reset it explicitly.
                switch (c.V0) {
                    case 0x800fcc2c:
                        c.A1 = 35; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc34:
                    case 0x800fcc98:
                        c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                        break;
                    case 0x800fcc38:
                    case 0x800fcc9c:
                        break;
                    case 0x800fcc70:
                        c.A1 = 68; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc78:
                        c.A1 = 64; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc80:
                        c.A1 = 65; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc88:
                        c.A1 = 66; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc90:
                        c.A1 = 67; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    default:
                        // Returns at once, so V0 is whatever the dispatched code left, not A1.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            // Both the out-of-range path and every listed case end here and hand A1 back in V0.
            c.V0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }

        }

        /// <summary>
        /// Runs the hook in slot 2220 instead of shapetype_Orig when one is installed; the hook
        /// then owns V0 and any memory effects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2220)]
        public static void shapetype(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2220];
            if (__hook != null) { __hook(c, m); return; }
            shapetype_Orig(c, m);
        }
        /// <summary>
        /// Same scheme as cluttype_Orig with A0 from 1 to 32 and the table at 0x80057d08, e.g. A0 =
        /// 1 reads the entry at 0x80057d08 while A0 = 0 or 33 returns 0. Its case list covers only
        /// part of the words cluttype_Orig handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void shapetype_Orig(CpuContext c, IMemory m) {
            PSMemory m24 = (PSMemory)m;     // cast IMemory to PSMemory
            uint _s;
            // A0 = 0 wraps to 0xFFFFFFFF and so fails the unsigned < 32 test.
            c.V1 = (uint)(c.A0 - 1); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, -1, c.V1, c.A0); }
            _s = c.V1; c.V0 = c.V1 < 32 ? 1 : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 32, c.V0, _s); }
            if (c.V0 == 0) {
                c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            } else {
                c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.V0 = 0x80050000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                _s = c.V0; c.V0 += 0x7d08; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x7d08, c.V0, _s); }
                _s = c.V1; c.V1 <<= 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, _s); }
                _s = c.V1; { uint _b = c.V0; c.V1 = (uint)((int)_s + (int)_b); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _s, _b); } }
                c.V0 = m24.ReadU32(c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                switch (c.V0) {
                    case 0x800fcc70:
                        c.A1 = 68; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc78:
                        c.A1 = 64; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc80:
                        c.A1 = 65; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc88:
                        c.A1 = 66; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc90:
                        c.A1 = 67; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        break;
                    case 0x800fcc98:
                        c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                        break;
                    case 0x800fcc9c:
                        break;
                    default:
                        // Unlisted table words are called as code and their V0 is kept as the
                        // result.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            c.V0 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }

        }

        /// <summary>
        /// Runs the hook in slot 2221 in place of validatehandle_Orig when one is installed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2221)]
        public static void validatehandle(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2221];
            if (__hook != null) { __hook(c, m); return; }
            validatehandle_Orig(c, m);
        }
        /// <summary>
        /// Returns 0 when A0 is non-zero and the word at A0 points to a word equal to 0x4d525453,
        /// storing A0 at the address in A2 and that inner pointer at the address in A1. A null A0
        /// or a mismatched word returns 1 and stores nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void validatehandle_Orig(CpuContext c, IMemory m) {
            PSMemory m18 = (PSMemory)m;     // cast IMemory to PSMemory
            uint _s;
            // V1 gets the upper half of the tag on both paths; the null path returns 1 before any
            // memory is read.
            if (c.A0 != 0) { c.V1 = 0x4d520000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } } else { c.V1 = 0x4d520000; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); } { c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } return; } }
            // Two dereferences: A3 is the pointer stored at the handle, and V0 is the first word
            // of the block it points to.
            c.A3 = m18.ReadU32(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.A0, c.A3); }
            c.V0 = m18.ReadU32(c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A3, c.V0); }
            _s = c.V1; c.V1 |= 0x5453; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 0x5453, c.V1, _s); }
            // The out-slots at A2 and A1 are written only on a match; the mismatch path falls
            // through to set V0 = 1.
            if (c.V0 != c.V1) { c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } } else { c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); } m18.WriteU32(c.A2, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.A2, c.A0); } m18.WriteU32(c.A1, c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.A1, c.A3); } return; }
            c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

        }

        /// <summary>
        /// Runs the hook in slot 2222 in place of inbetween_Orig when one is installed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2222)]
        public static void inbetween(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2222];
            if (__hook != null) { __hook(c, m); return; }
            inbetween_Orig(c, m);
        }
        /// <summary>
        /// Returns 1 in V0 when A2 lies in the half-open range from A0 up to A1, taken circularly
        /// and using only unsigned compares. With A1 &gt;= A0 the test is A0 &lt;= A2 &lt; A1, e.g.
        /// A0 = 10, A1 = 20: A2 = 15 gives 1 and A2 = 20 gives 0; A0 == A1 always gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void inbetween_Orig(CpuContext c, IMemory m) {
            uint _s;
            // A1 < A0 means the range wraps past the top of the unsigned space; that case
            // continues after the else block.
            _s = c.A1; c.V0 = c.A1 < c.A0 ? 1 : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 5, 4, c.V0, _s, c.A0); }
            if (c.V0 != 0) { _s = c.A2; c.V0 = c.A2 < c.A0 ? 1 : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 4, c.V0, _s, c.A0); } }
            else { _s = c.A2; c.V0 = c.A2 < c.A0 ? 1 : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 4, c.V0, _s, c.A0); } 
                // Non-wrapping case: A2 below A0 is outside, otherwise the result is A2 < A1.
                if (c.V0 != 0) { c.V1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); } }
                else { c.V1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); } _s = c.A2; c.V1 = c.A2 < c.A1 ? 1 : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltu(3, 6, 5, c.V1, _s, c.A1); } }
                c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                return; 
            }
            // Wrapping case: A2 at or above A0 is inside, and below A0 it is inside only while
            // below A1, e.g. A0 = 200, A1 = 50: A2 = 10 gives 1 and A2 = 100 gives 0.
            if (c.V0 == 0) { c.V1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); } c.V1 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); } }
            else { c.V1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); } _s = c.A2; c.V0 = c.A2 < c.A1 ? 1 : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 6, 5, c.V0, _s, c.A1); }
                if (c.V0 != 0) { c.V1 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); } } }
            c.V0 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }

        }

        /// <summary>
        /// Runs the hook in slot 2223 in place of decbufferusage_Orig when one is installed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2223)]
        public static void decbufferusage(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2223];
            if (__hook != null) { __hook(c, m); return; }
            decbufferusage_Orig(c, m);
        }
        /// <summary>
        /// Subtracts A1 from the signed counter at offset 60 of the structure at A0 and compares
        /// the old and new values with the limit at offset 52. When the counter moves from at or
        /// above the limit to below it, 1 is stored at offset 56. If the word at offset 40 also
        /// equals 1, FILE_priorityop is called with the words at offsets 164 and 48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void decbufferusage_Orig(CpuContext c, IMemory m) {
            PSMemory m208 = (PSMemory)m;     // cast IMemory to PSMemory
            uint _s;
            // Opens a 24-byte frame so RA survives at SP+16 across the possible FILE_priorityop
            // call; the epilogue restores both.
            _s = c.SP; c.SP = (uint)(c.SP - 24); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, _s); }
            c.A2 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
            m208.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            // Saves SR in V1 and writes it back with bits 0 and 10 cleared around the update of
            // offset 60; SR is restored right after the store.
            c.V1 = c.SR; if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.At = 0xfffffbfe; if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
            _s = c.V1; { uint _b = c.At; c.T0 = _s & _b; if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 3, 1, c.T0, _s, _b); } }
            c.SR = c.T0;
            // V0 keeps the old count for the limit tests below, while A0 carries the new count.
            c.V0 = m208.ReadU32(c.A2 + 60); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 60, c.V0); }
            _s = c.V0; c.A0 = (uint)((int)_s - (int)c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 5, c.A0, _s, c.A1); }
            m208.WriteU32(c.A2 + 60, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.A2 + 60, c.A0); }
            c.SR = c.V1;
            c.V1 = m208.ReadU32(c.A2 + 52); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 52, c.V1); }
            // Signed compares, so a negative count ranks as below the limit.
            _s = c.V0; c.V0 = (uint)((int)_s < (int)c.V1 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _s, c.V1); }
            // Old count already below the limit: V0 returns whether the new count is below too,
            // and nothing else is written.
            if (c.V0 != 0) { _s = c.A0; c.V0 = (uint)((int)_s < (int)c.V1 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, _s, c.V1); } }
            else { _s = c.A0; c.V0 = (uint)((int)_s < (int)c.V1 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, _s, c.V1); } 
                // Both counts at or above the limit returns 1 with no store; otherwise the count
                // has just crossed, e.g. count 100, A1 = 30, limit 80 gives 70, so 1 goes to
                // offset 56 before the offset 40 check.
                if (c.V0 == 0) { c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } }
                else { c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); } c.V1 = m208.ReadU32(c.A2 + 40); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 40, c.V1); } if (c.V1 != c.V0) { m208.WriteU32(c.A2 + 56, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 56, c.V0); } }
                else { m208.WriteU32(c.A2 + 56, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 56, c.V0); } c.A0 = m208.ReadU32(c.A2 + 164); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 164, c.A0); } c.A1 = m208.ReadU32(c.A2 + 48); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A2 + 48, c.A1); } c.RA = 0x800fcd9c; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); } FILE_priorityop(c, m); } }
                
            }
            // Reloads RA, which the FILE_priorityop setup overwrote; when that call ran, its V0 is
            // what this method returns.
            c.RA = m208.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            _s = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _s); }

        }

        /// <summary>
        /// getfreerequest uses the same hook-or-original pattern with slot 2224.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2224)]
        public static void getfreerequest(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2224];
            if (__hook != null) { __hook(c, m); return; }
            getfreerequest_Orig(c, m);
        }
    }
}
