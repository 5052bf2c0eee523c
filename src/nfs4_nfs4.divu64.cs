/*
 * Runs guest MIPS routines as C# on an emulated register context and guest memory: a 64-by-32-bit
 * shift-subtract division, a case-insensitive byte-string compare, a wrapper that forwards to
 * iSNDpsxfree, and a routine that clears one pointer entry in a record table. Each public method
 * first checks its slot in __HookSlots and runs the installed delegate in place of the _Orig body
 * when one is present. Arguments arrive in A0–A2 and results leave in V0. Routines that make
 * nested calls save RA and the S registers they use in a frame on the guest stack, and set RA to a
 * guest return address before each call. When Pgxp.CpuTracking is on, each register write or
 * memory access is reported to PgxpCpu by MIPS register number, and loops call Interrupts.Poll on
 * every pass.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Dispatcher for hook slot 2269; the same pattern is used by every public method here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2269)]
        public static void divu64(CpuContext c, IMemory m) {
            // A non-null delegate fully replaces the body and divu64_Orig is not run, so a hook
            // must produce the V0 and A1 results itself.
            var __hook = __HookSlots[2269];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            divu64_Orig(c, m);
        }
        /// <summary>
        /// Restoring shift-subtract division of the 64-bit value A1:A0 (A1 is the high word) by A2
        /// over 32 passes. The quotient is built in V0, the remainder is left in A1, and A0 is
        /// shifted out to zero. Example with A1=0, A0=10, A2=3: after 32 passes V0=3 and A1=1. With
        /// A2=0 the compare never succeeds, so every pass subtracts zero and sets a bit, giving
        /// V0=0xFFFFFFFF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void divu64_Orig(CpuContext c, IMemory m) {
            c.V0 = 00000000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // T1 starts at 32 and is decremented once before the loop, so the loop sees 31 down to
            // 0; because the exit test follows the body, exactly 32 passes run.
            c.T1 = 0x00000020;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(9, c.T1);
            }
            {
                uint _old = c.T1;
                c.T1 = c.T1 - 00000001;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(9, 9, -1, c.T1, _old);
                }
            }
            while (true) {
                Interrupts.Poll(c, m);
                {
                    uint _old = c.V0;
                    // Makes room for the next quotient bit, which the subtract branch sets by
                    // adding 1.
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 1, c.V0, _old);
                    }
                }
                {
                    uint _old = c.A1;
                    // A1:A0 is shifted left as one pair: A1 moves up a bit, the top bit of A0 is
                    // taken into T2 and added into A1's freed low bit, and A1's own top bit is
                    // dropped.
                    c.A1 = c.A1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(5, 5, 1, c.A1, _old);
                    }
                }
                {
                    uint _old = c.A0;
                    c.T2 = c.A0 >> 31;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(10, 4, 31, c.T2, _old);
                    }
                }
                {
                    uint _lhs = c.A1;
                    uint _rhs = c.T2;
                    c.A1 = _lhs + _rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(5, 5, 10, c.A1, _lhs, _rhs);
                    }
                }
                {
                    uint _lhs = c.A1;
                    uint _rhs = c.A2;
                    // Unsigned compare: when the partial remainder is below the divisor, nothing
                    // is subtracted and the quotient bit stays 0.
                    c.T3 = _lhs < _rhs ? 1U : 0U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltu(11, 5, 6, c.T3, _lhs, _rhs);
                    }
                }
                // A0 is shifted in both branches so that the next pass picks up its next-highest
                // bit.
                if (c.T3 != 00000000) {
                    uint _old = c.A0;
                    c.A0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 1, c.A0, _old);
                    }
                } else {
                    {
                        uint _old = c.A0;
                        c.A0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 4, 1, c.A0, _old);
                        }
                    }
                    {
                        uint _lhs = c.A1;
                        uint _rhs = c.A2;
                        // The partial remainder is at least the divisor, so the divisor is
                        // subtracted and the low quotient bit is set.
                        c.A1 = _lhs - _rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(5, 5, 6, c.A1, _lhs, _rhs);
                        }
                    }
                    {
                        uint _old = c.V0;
                        c.V0 = c.V0 + 00000001;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, 1, c.V0, _old);
                        }
                    }
                }
                // Because the test comes after the body, the pass with T1=0 still runs.
                if (c.T1 == 00000000) {
                    break;
                }
                {
                    uint _old = c.T1;
                    c.T1 = c.T1 - 00000001;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(9, 9, -1, c.T1, _old);
                    }
                }
            }
            {
                // This last decrement leaves T1 at 0xFFFFFFFF on return; only V0 and A1 carry the
                // result.
                uint _old = c.T1;
                c.T1 = c.T1 - 00000001;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(9, 9, -1, c.T1, _old);
                }
            }
        }
        /// <summary>
        /// Dispatcher for hook slot 2270.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2270)]
        public static void stricmp(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2270];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            stricmp_Orig(c, m);
        }
        /// <summary>
        /// Compares the NUL-terminated byte strings at A0 and A1, ignoring the case of ASCII
        /// letters. V0 gets the difference of the first pair of folded bytes that differ, or 0 when
        /// both strings end together. The difference is an unsigned 32-bit subtraction, so a
        /// smaller byte in the first string gives a value such as 0xFFFFFFFF (-1 as int). Example:
        /// 'Abc' vs 'abd' matches two pairs, then 'c'(99) minus 'd'(100) gives -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void stricmp_Orig(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)(object)m;
            while (true) {
                Interrupts.Poll(c, m);
                c.A2 = ps.ReadU8(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(6);
                }
                {
                    uint _lhs = c.A2;
                    // Subtracting 'A'(65) and testing unsigned < 26 checks for 'A'..'Z' in one
                    // compare; bytes below 65 wrap to large values and fail the test.
                    c.V0 = _lhs - 0x00000041;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 6, -65, c.V0, _lhs);
                    }
                }
                {
                    uint _lhs = c.V0;
                    c.V0 = _lhs < 0x0000001A ? 1U : 0U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 2, 26, c.V0, _lhs);
                    }
                }
                if (c.V0 != 00000000) {
                    uint _old = c.A2;
                    // Adding 32 turns an upper-case letter into its lower-case form; all other
                    // bytes, including non-ASCII ones, stay unchanged.
                    c.A2 = c.A2 + 0x00000020;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, 32, c.A2, _old);
                    }
                }
                c.V0 = ps.ReadU8(c.A1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                {
                    uint _lhs = c.V0;
                    c.V0 = _lhs - 0x00000041;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -65, c.V0, _lhs);
                    }
                }
                {
                    uint _lhs = c.V0;
                    c.V0 = _lhs < 0x0000001A ? 1U : 0U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 2, 26, c.V0, _lhs);
                    }
                }
                // The second string's byte is not upper case, so it is read again and subtracted
                // directly from the folded first byte.
                if (c.V0 == 00000000) {
                    {
                        uint _lhs = c.A2;
                        c.V0 = _lhs - 0x00000020;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 6, -32, c.V0, _lhs);
                        }
                    }
                    c.V0 = ps.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    {
                        uint _lhs = c.A2;
                        uint _rhs = c.V0;
                        c.V1 = _lhs - _rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(3, 6, 2, c.V1, _lhs, _rhs);
                        }
                    }
                } else {
                    {
                        // The second byte is upper case: rather than lowering it, 32 is taken off
                        // the folded first byte, which gives the same difference. Example: 'b'(98)
                        // against 'B'(66) gives 98-32-66 = 0.
                        uint _lhs = c.A2;
                        c.V0 = _lhs - 0x00000020;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 6, -32, c.V0, _lhs);
                        }
                    }
                    c.V1 = ps.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    {
                        uint _lhs = c.V0;
                        uint _rhs = c.V1;
                        c.V1 = _lhs - _rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(3, 2, 3, c.V1, _lhs, _rhs);
                        }
                    }
                }
                // Any nonzero difference ends the scan. This also covers one string ending first,
                // since NUL against any other byte differs.
                if (c.V1 != 00000000) {
                    break;
                }
                // Only the first string's byte is checked for the terminator. Getting here means
                // the pair matched after folding, so the second string's byte is NUL as well.
                c.V0 = ps.ReadU8(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 == 00000000) {
                    uint _old = c.A0;
                    // A0 is stepped past the terminator before leaving, so on return it points one
                    // byte past the first string's end, while A1 still points at the second
                    // string's NUL.
                    c.A0 = c.A0 + 0x00000001;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, 1, c.A0, _old);
                    }
                    break;
                }
                {
                    uint _old = c.A0;
                    c.A0 = c.A0 + 0x00000001;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 4, 1, c.A0, _old);
                    }
                }
                {
                    uint _old = c.A1;
                    c.A1 = c.A1 + 0x00000001;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 5, 1, c.A1, _old);
                    }
                }
            }
            // V1 holds the last computed difference, which is zero only on the terminator exit.
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 3, c.V0);
            }
        }
        /// <summary>
        /// Dispatcher for hook slot 2271.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2271)]
        public static void iSNDplatformfree(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2271];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            iSNDplatformfree_Orig(c, m);
        }
        /// <summary>
        /// Wraps a single call to iSNDpsxfree in a 24-byte guest stack frame that preserves only
        /// RA. The A registers pass through unchanged and V0 is not touched after the call, so the
        /// callee's result reaches the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDplatformfree_Orig(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)(object)m;
            {
                uint _bit = c.SP;
                c.SP = c.SP - 0x00000018;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, -24, c.SP, _bit);
                }
            }
            ps.WriteU32(c.SP + 0x00000010, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            // RA is loaded with the guest return address before the C# call, as the guest call
            // sequence does; the saved value is restored afterwards.
            c.RA = 0x800FEF50;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            iSNDpsxfree(c, m);
            // Must be reloaded from the frame because the nested call overwrote RA.
            c.RA = ps.ReadU32(c.SP + 0x00000010);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            {
                uint _sp = c.SP;
                c.SP = c.SP + 0x00000018;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, 24, c.SP, _sp);
                }
            }
        }
        /// <summary>
        /// Dispatcher for hook slot 2272.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2272)]
        public static void iSNDbankremovepat(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2272];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            iSNDbankremovepat_Orig(c, m);
        }
        /// <summary>
        /// Clears one entry of a table reached from a record: A0 selects the record, A1 is the
        /// entry index, and A2 is passed on to iSNDremovetaggedpatch. V0 returns 0 after that call
        /// and the zeroing of the entry. It returns 0xFFFFFFF8 (-8 as int) when iSNDvalidbank
        /// returns nonzero, when the index is negative or not below the 16-bit count at record+6,
        /// or when the entry is already zero. S0–S4 and RA are saved at SP+16..SP+36.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDbankremovepat_Orig(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)(object)m;
            {
                uint _bit = c.SP;
                c.SP = c.SP - 40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, -40, c.SP, _bit);
                }
            }
            ps.WriteU32(c.SP + 0x00000018, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 24, c.S2);
            }
            // A1 and A2 are copied into saved registers so they survive the calls to iSNDvalidbank
            // and iSNDremovetaggedpatch.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 5, c.S2);
            }
            ps.WriteU32(c.SP + 0x00000020, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 32, c.S4);
            }
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 6, c.S4);
            }
            // The record table's base pointer is loaded from 0x80150000 - 29644, and A0 is
            // multiplied by 12 (shift by 1, add, shift by 2) to index it. Example: A0=2 gives byte
            // offset 24.
            c.V1 = 0x80150000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            {
                uint _lhs = c.A0;
                c.V0 = _lhs << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 4, 1, c.V0, _lhs);
                }
            }
            {
                uint _lhs = c.V0;
                uint _rhs = c.A0;
                c.V0 = _lhs + _rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 4, c.V0, _lhs, _rhs);
                }
            }
            c.V1 = ps.ReadU32(c.V1 - 29644);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1 - 29644, c.V1);
            }
            {
                uint _old = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 2, c.V0, _old);
                }
            }
            ps.WriteU32(c.SP + 0x00000024, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 36, c.RA);
            }
            ps.WriteU32(c.SP + 0x0000001C, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 28, c.S3);
            }
            ps.WriteU32(c.SP + 0x00000014, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            ps.WriteU32(c.SP + 0x00000010, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            {
                uint _lhs = c.V0;
                uint _rhs = c.V1;
                c.V0 = _lhs + _rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, _lhs, _rhs);
                }
            }
            // S0 is the record pointer read from the selected table slot.
            c.S0 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.V0, c.S0);
            }
            c.V0 = ps.ReadU8(c.S0 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // S3 holds the type value 4 that is compared with the byte at record+4; S1 becomes the
            // record pointer when that byte is 4, and 0 otherwise.
            c.S3 = 00000004;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(19, c.S3);
            }
            if (c.V0 != c.S3) {
                c.S1 = 00000000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(17, 0, c.S1);
                }
            } else {
                c.S1 = 00000000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(17, 0, c.S1);
                }
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(17, 16, c.S1);
                }
            }
            c.RA = 0x800FEFC0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // A0 still holds the caller's original value here, because nothing above changed it.
            iSNDvalidbank(c, m);
            // A nonzero result is the failure path. V0 is set to -8 on each branch before any
            // further check, so every early exit returns -8.
            if (c.V0 != 00000000) {
                c.V0 = 0xFFFFFFF8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 0xFFFFFFF8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Negative indexes fail the signed test; otherwise the index must be
                // signed-less-than the count read as 16 bits at record+6.
                if ((int)c.S2 >= 0) {
                    c.V0 = ps.ReadU16(c.S0 + 6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                    }
                    {
                        uint _lhs = c.S2;
                        uint _rhs = c.V0;
                        c.V0 = (int)_lhs < (int)_rhs ? 1U : 0U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(2, 18, 2, c.V0, _lhs, _rhs);
                        }
                    }
                    if (c.V0 == 00000000) {
                        c.V0 = 0xFFFFFFF8;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 0xFFFFFFF8;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = ps.ReadU8(c.S0 + 4);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        // The entry layout depends on the type byte. For types other than 4,
                        // entries are 4-byte words starting at record+12; for type 4 they start at
                        // record+20, reached through S1, which equals S0 here. Example: index 3
                        // reads record+24 or record+32.
                        if (c.V0 != c.S3) {
                            {
                                uint _lhs = c.S2;
                                c.V0 = _lhs << 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 18, 2, c.V0, _lhs);
                                }
                            }
                            {
                                uint _lhs = c.S0;
                                uint _rhs = c.V0;
                                c.V0 = _lhs + _rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 16, 2, c.V0, _lhs, _rhs);
                                }
                            }
                            c.A0 = ps.ReadU32(c.V0 + 12);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.V0 + 12, c.A0);
                            }
                        } else {
                            {
                                uint _lhs = c.S2;
                                c.V0 = _lhs << 2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 18, 2, c.V0, _lhs);
                                }
                            }
                            {
                                uint _lhs = c.S1;
                                uint _rhs = c.V0;
                                c.V0 = _lhs + _rhs;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 17, 2, c.V0, _lhs, _rhs);
                                }
                            }
                            c.A0 = ps.ReadU32(c.V0 + 20);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(4, c.V0 + 20, c.A0);
                            }
                        }
                        // An empty entry counts as failure and returns -8 without calling the
                        // remover.
                        if (c.A0 == 00000000) {
                            c.V0 = 0xFFFFFFF8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                        } else {
                            c.V0 = 0xFFFFFFF8;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // iSNDremovetaggedpatch receives the entry in A0 and the caller's
                            // original A2 in A1.
                            c.A1 = c.S4;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 20, c.A1);
                            }
                            c.RA = 0x800FF020;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            iSNDremovetaggedpatch(c, m);
                            // The type byte is read again from memory after the call, and it picks
                            // the same +12 or +20 layout used to clear the entry.
                            c.V1 = ps.ReadU8(c.S0 + 4);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(3);
                            }
                            c.V0 = 00000004;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0) {
                                {
                                    uint _lhs = c.S2;
                                    c.V0 = _lhs << 2;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 18, 2, c.V0, _lhs);
                                    }
                                }
                                {
                                    uint _lhs = c.S0;
                                    uint _rhs = c.V0;
                                    c.V0 = _lhs + _rhs;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 16, 2, c.V0, _lhs, _rhs);
                                    }
                                }
                                ps.WriteU32(c.V0 + 12, 00000000);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.V0 + 12, 00000000);
                                }
                            } else {
                                {
                                    uint _lhs = c.S2;
                                    c.V0 = _lhs << 2;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sll(2, 18, 2, c.V0, _lhs);
                                    }
                                }
                                {
                                    uint _lhs = c.S1;
                                    uint _rhs = c.V0;
                                    c.V0 = _lhs + _rhs;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Add(2, 17, 2, c.V0, _lhs, _rhs);
                                    }
                                }
                                ps.WriteU32(c.V0 + 20, 00000000);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.V0 + 20, 00000000);
                                }
                            }
                            // Success result, reached only after the entry has been zeroed.
                            c.V0 = 00000000;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(2, 0, c.V0);
                            }
                        }
                    }
                }
            }
            // Every path, including the -8 exits, restores the saved registers in reverse and pops
            // the 40-byte frame.
            c.RA = ps.ReadU32(c.SP + 0x00000024);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 36, c.RA);
            }
            c.S4 = ps.ReadU32(c.SP + 0x00000020);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 32, c.S4);
            }
            c.S3 = ps.ReadU32(c.SP + 0x0000001C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 28, c.S3);
            }
            c.S2 = ps.ReadU32(c.SP + 0x00000018);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 24, c.S2);
            }
            c.S1 = ps.ReadU32(c.SP + 0x00000014);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = ps.ReadU32(c.SP + 0x00000010);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            {
                uint _bit = c.SP;
                c.SP = c.SP + 40;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, 40, c.SP, _bit);
                }
            }
        }
        /// <summary>
        /// Dispatcher for hook slot 2273; iSNDbankremovepat_Orig calls it to check the record
        /// before any entry is read or cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2273)]
        public static void iSNDvalidbank(CpuContext c, IMemory m) {
            var __hook = __HookSlots[2273];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            iSNDvalidbank_Orig(c, m);
        }
    }
}
