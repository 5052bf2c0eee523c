/*
 * Translated MIPS routines that run on a CpuContext register file and PSMemory, taking arguments
 * in A0/A1 and returning results in V0. Each public entry point first checks its hook slot and
 * runs the matching _Orig body only when no hook is installed. The bodies read and write
 * fixed-address tables in emulated RAM: two index small tables by a 16-bit argument, two copy a
 * five-word block out of or into a shared region guarded by a flag byte, and one adds a linear
 * formula to another routine's result. Whenever Pgxp.CpuTracking is on, each register change is
 * followed by a matching PgxpCpu call using MIPS register numbers (2 is V0, 3 is V1, 4 is A0, 29
 * is SP, 31 is RA), which keeps the tracker in step with the plain values.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns in V0 the 16-bit value stored at a pointer read from RAM plus index*16, where
        /// the index is the low half of A0. Indices 3 and above return 0 without touching memory.
        /// Because the index is masked to 16 bits, the signed compare never sees a negative value,
        /// so only 0, 1 and 2 reach the read. For example, A0 = 0x00010002 gives index 2 and reads
        /// the halfword at pointer + 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetRCnt_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            var a0 = c.A0;
            // Only the low 16 bits of A0 are used. The untouched copy in a0 is kept only for the
            // tracker call.
            c.V1 = c.A0 & 65535U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(3, 4, 65535, c.V1, a0);
            }
            var v1 = c.V1;
            // V0 is used as a flag here: 1 means the index is in range. The shift below happens on
            // both branches, but only the in-range branch uses the shifted value.
            c.V0 = ((int)c.V1 < 3) ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, 3, c.V0, v1);
            }

            if (c.V0 == 0U)
            {
                var v1_0 = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 4, c.V1, v1_0);
                }
            }
            else
            {
                var v1_0 = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 4, c.V1, v1_0);
                }

                c.V0 = 2148663296U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                // This loads a pointer, not data. The halfword actually returned is fetched
                // through it two steps later.
                c.V0 = ram.ReadU32(c.V0 + 18344U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 18344U, c.V0);
                }

                var t3 = c.V1;
                var v0_0 = c.V0;
                c.V1 = t3 + v0_0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, c.V1, t3, v0_0);
                }

                // The halfword is zero-extended into V0, so results range from 0 to 65535.
                c.V0 = ram.ReadU16(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.V1, c.V0);
                }

                return;
            }

            // Out-of-range indices end here with V0 = 0. V1 still holds the index shifted left by
            // 4.
            c.V0 = 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
        }

        /// <summary>
        /// Entry point for hook slot 0x72c. If a hook is installed, it fully replaces
        /// StartRCnt_Orig and the original body does not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(0x72c)]
        public static void StartRCnt(CpuContext c, IMemory m) { var __hook = __HookSlots[0x72c]; if (__hook != null) { __hook(c, m); return; } StartRCnt_Orig(c, m); }

        /// <summary>
        /// ORs a word taken from a four-byte-stride table, indexed by the low half of A0, into the
        /// word at offset 4 of a structure whose address is read from RAM. V0 ends as 1 if that
        /// index is below 3 and 0 otherwise. The read, OR and store are done before the compare and
        /// do not depend on it. For example, A0 = 1 reads the table word at base + 4 + 18348 and
        /// ORs it into the target word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartRCnt_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            var a0 = c.A0;
            c.V0 = c.A0 & 65535U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 4, 65535, c.V0, a0);
            }
            var v0_0 = c.V0;
            // Scales the index to a byte offset into a table of 32-bit entries.
            c.A0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 2, 2, c.A0, v0_0);
            }

            c.A1 = 2148663296U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            c.A1 = ram.ReadU32(c.A1 + 18340U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A1 + 18340U, c.A1);
            }

            // The table address is rebuilt from the same upper half and offset. The index offset
            // is added to AT rather than to the load's immediate.
            c.At = 2148663296U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(1, c.At);
            }

            var at = c.At;
            var a0_0 = c.A0;
            c.At = at + a0_0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(1, 1, 4, c.At, at, a0_0);
            }

            c.A0 = ram.ReadU32(c.At + 18348U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.At + 18348U, c.A0);
            }

            c.V1 = ram.ReadU32(c.A1 + 4U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A1 + 4U, c.V1);
            }

            var v0_1 = c.V0;
            // Only the 16-bit index in V0 is compared here. The table value already loaded into A0
            // does not affect the result.
            c.V0 = ((int)c.V0 < 3) ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, 3, c.V0, v0_1);
            }

            var v1 = c.V1;
            var a0_2 = c.A0;
            // Bits can only be set, never cleared, so calling this again with the same index
            // leaves the target word unchanged.
            c.V1 = v1 | a0_2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Bitwise(3, 3, 4, c.V1, v1, a0_2);
            }

            ram.WriteU32(c.A1 + 4U, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.A1 + 4U, c.V1);
            }
        }

        /// <summary>
        /// Entry point for hook slot 0x72d. When no hook is installed, it falls through to
        /// strlen_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(0x72d)]
        public static void strlen(CpuContext c, IMemory m) { var __hook = __HookSlots[0x72d]; if (__hook != null) { __hook(c, m); return; } strlen_Orig(c, m); }

        /// <summary>
        /// Places two constants in T2 and T1 and hands off through Dispatcher.Call, using T2 as the
        /// target. This body does not compute any result itself, so whatever V0 holds afterward
        /// comes from the dispatched code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void strlen_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 160U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(10, c.T2);
            }

            // T1 is set before the call so the value is already in the context when dispatch
            // happens.
            c.T1 = 27U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(9, c.T1);
            }

            Dispatcher.Call(c, m, c.T2);
        }

        /// <summary>
        /// Entry point for hook slot 0x72e. When no hook is installed, it falls through to
        /// SNDgetlimits_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(0x72e)]
        public static void SNDgetlimits(CpuContext c, IMemory m) { var __hook = __HookSlots[0x72e]; if (__hook != null) { __hook(c, m); return; } SNDgetlimits_Orig(c, m); }

        /// <summary>
        /// Copies five 32-bit words (20 bytes) from a fixed RAM block into the buffer that A0
        /// points to and returns 0. If the guard byte is zero, it copies nothing and returns
        /// 0xFFFFFFF2, which is -14 as a signed value. SNDsetlimits_Orig writes the same 20-byte
        /// block, so a get after a successful set returns the stored words, with the fifth one
        /// already masked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDgetlimits_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            // The guard byte is sign-extended, so any nonzero byte, including values 0x80 to 0xFF,
            // counts as set. Tracking is invalidated because a byte load is not mirrored as a word
            // load.
            c.V0 = (uint)(sbyte)ram.ReadU8(c.V0 - 29736U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            if (c.V0 == 0U)
            {
                // On the zero branch, V0 is overwritten by the error code right after this
                // if/else.
                c.V0 = 2148663296U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2148663296U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                var v0_1 = c.V0;
                c.A3 = c.V0 + 18372U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 2, 18372, c.A3, v0_1);
                }

                // The words are copied in two batches, three and then two. Each value is loaded
                // into a register before it is stored, so A0 must point to 20 writable bytes.
                c.V1 = ram.ReadU32(c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A3, c.V1);
                }

                c.A1 = ram.ReadU32(c.A3 + 4U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.A3 + 4U, c.A1);
                }

                c.A2 = ram.ReadU32(c.A3 + 8U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.A3 + 8U, c.A2);
                }

                ram.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A0, c.V1);
                }

                ram.WriteU32(c.A0 + 4U, c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.A0 + 4U, c.A1);
                }

                ram.WriteU32(c.A0 + 8U, c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(6, c.A0 + 8U, c.A2);
                }

                c.V1 = ram.ReadU32(c.A3 + 12U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A3 + 12U, c.V1);
                }

                c.A1 = ram.ReadU32(c.A3 + 16U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.A3 + 16U, c.A1);
                }

                ram.WriteU32(c.A0 + 12U, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A0 + 12U, c.V1);
                }

                ram.WriteU32(c.A0 + 16U, c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.A0 + 16U, c.A1);
                }

                c.V0 = 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }

                return;
            }

            // This is reached only when the guard byte was zero.
            c.V0 = 4294967282U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }

        /// <summary>
        /// Entry point for hook slot 0x72f. When no hook is installed, it falls through to
        /// SNDsetlimits_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(0x72f)]
        public static void SNDsetlimits(CpuContext c, IMemory m) { var __hook = __HookSlots[0x72f]; if (__hook != null) { __hook(c, m); return; } SNDsetlimits_Orig(c, m); }

        /// <summary>
        /// Copies five words from the buffer at A0 into the fixed block that SNDgetlimits_Orig
        /// reads, then clears the low 13 bits of the stored fifth word. There are three outcomes. A
        /// zero guard byte returns 0xFFFFFFF6 (-10). A fifth source word below 8192 as a signed
        /// value returns 0xFFFFFFFF (-1) with nothing written. Otherwise the copy happens and the
        /// routine returns 0. For example, a fifth word of 9029 (0x2345) passes the check and is
        /// stored as 0x2000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDsetlimits_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V0 = 2148859904U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.V0 = (uint)(sbyte)ram.ReadU8(c.V0 - 29736U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            if (c.V0 != 0U)
            {
                // V1 keeps the source pointer on both branches. A0 is reused below for the
                // destination address.
                c.V1 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 4, c.V1);
                }
            }
            else
            {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 4, c.V1);
                }

                c.V0 = 4294967286U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                return;
            }

            // The fifth word is the one validated, and it is checked before any store. A rejected
            // call therefore leaves the shared block untouched.
            c.V0 = ram.ReadU32(c.V1 + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 16U, c.V0);
            }

            var v0_1 = c.V0;
            // The compare is signed, so negative values (high bit set) are rejected as well.
            c.V0 = ((int)c.V0 < 8192) ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, 8192, c.V0, v0_1);
            }

            if (c.V0 != 0U)
            {
                // Setting V0 to 0 here has no lasting effect, because the code after the if/else
                // replaces it with -1.
                c.V0 = 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            else
            {
                c.V0 = 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }

                // T1 is computed as the destination base for the copy. A0 is recomputed to the
                // same address further down for the masking step.
                c.A0 = 2148663296U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }

                var a0 = c.A0;
                c.T1 = c.A0 + 18372U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(9, 4, 18372, c.T1, a0);
                }

                c.A2 = ram.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.V1, c.A2);
                }

                c.A3 = ram.ReadU32(c.V1 + 4U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(7, c.V1 + 4U, c.A3);
                }

                c.T0 = ram.ReadU32(c.V1 + 8U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(8, c.V1 + 8U, c.T0);
                }

                ram.WriteU32(c.T1, c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(6, c.T1, c.A2);
                }

                ram.WriteU32(c.T1 + 4U, c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(7, c.T1 + 4U, c.A3);
                }

                ram.WriteU32(c.T1 + 8U, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(8, c.T1 + 8U, c.T0);
                }

                c.A2 = ram.ReadU32(c.V1 + 12U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.V1 + 12U, c.A2);
                }

                c.A3 = ram.ReadU32(c.V1 + 16U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(7, c.V1 + 16U, c.A3);
                }

                ram.WriteU32(c.T1 + 12U, c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(6, c.T1 + 12U, c.A2);
                }

                ram.WriteU32(c.T1 + 16U, c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(7, c.T1 + 16U, c.A3);
                }

                uint a0_0 = c.A0;
                // A0 now equals T1, the start of the destination block, so offset 16 is the fifth
                // word that was just stored.
                c.A0 = c.A0 + 18372U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 18372, c.A0, a0_0);
                }

                c.V1 = ram.ReadU32(c.A0 + 16U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A0 + 16U, c.V1);
                }

                var t2 = c.V1;
                // 0xFFFFE000 keeps bit 13 and everything above it. After masking, the stored value
                // is a multiple of 8192 and, given the earlier check, at least 8192.
                c.A1 = 4294959104U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }

                var a1 = c.A1;
                c.V1 = t2 & a1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 3, 5, c.V1, t2, a1);
                }

                ram.WriteU32(c.A0 + 16U, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A0 + 16U, c.V1);
                }

                return;
            }

            // This is reached only when the fifth source word failed the 8192 check.
            c.V0 = 4294967295U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }

        /// <summary>
        /// Entry point for hook slot 0x730. When no hook is installed, it falls through to
        /// SNDSTRM_overheadtap_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(0x730)]
        public static void SNDSTRM_overheadtap(CpuContext c, IMemory m) { var __hook = __HookSlots[0x730]; if (__hook != null) { __hook(c, m); return; } SNDSTRM_overheadtap_Orig(c, m); }

        /// <summary>
        /// Returns V0 = 44*A0 + 96 + the V0 that SNDPKTPLAY_overhead produces when called with A1
        /// as its argument. It builds a 24-byte stack frame that saves S0 at SP+16 and RA at SP+20,
        /// and restores both before popping the frame, so the caller's S0, RA and SP are unchanged
        /// on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDSTRM_overheadtap_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            var sp = c.SP;
            c.SP = c.SP - 24U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            }

            ram.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            }

            var a0 = c.A0;
            // The multiply by 44 is done with shifts, an add and a subtract: 2a + a = 3a, shifted
            // left by 2 gives 12a, minus a gives 11a, and shifted left by 2 again gives 44a. With
            // a = 2, the steps give 6, 24, 22 and 88, and adding 96 yields 184.
            c.S0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(16, 4, 1, c.S0, a0);
            }

            var s0 = c.S0;
            var a0_0 = c.A0;
            c.S0 = s0 + a0_0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(16, 16, 4, c.S0, s0, a0_0);
            }

            var s0_0 = c.S0;
            c.S0 = c.S0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(16, 16, 2, c.S0, s0_0);
            }

            var s0_1 = c.S0;
            var a0_1 = c.A0;
            c.S0 = s0_1 - a0_1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(16, 16, 4, c.S0, s0_1, a0_1);
            }

            var s0_2 = c.S0;
            c.S0 = c.S0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(16, 16, 2, c.S0, s0_2);
            }

            var s0_3 = c.S0;
            // The partial result lives in S0 so that it survives the call below. That is why S0
            // was saved to the frame first.
            c.S0 = c.S0 + 96U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, 96, c.S0, s0_3);
            }

            ram.WriteU32(c.SP + 20U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20U, c.RA);
            }

            // A1 is moved into A0 to become the callee's first argument. The original A0 is no
            // longer needed because its contribution is already folded into S0.
            c.A0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 5, c.A0);
            }

            // RA is given a fixed return address before the direct call, so the callee sees the
            // same link value it would have on the original hardware.
            c.RA = 2148444636U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            SNDPKTPLAY_overhead(c, m);
            var s0_4 = c.S0;
            var v0 = c.V0;
            // The callee's result is added to the saved formula. This happens before S0 is
            // restored, because the restore overwrites S0.
            c.V0 = s0_4 + v0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, s0_4, v0);
            }

            c.RA = ram.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20U, c.RA);
            }

            c.S0 = ram.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            }

            var sp_0 = c.SP;
            c.SP = c.SP + 24U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, sp_0);
            }
        }

        /// <summary>
        /// Entry point for hook slot 0x731. When no hook is installed, it forwards to
        /// SNDSTRM_overhead_Orig unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(0x731)]
        public static void SNDSTRM_overhead(CpuContext c, IMemory m) { var __hook = __HookSlots[0x731]; if (__hook != null) { __hook(c, m); return; } SNDSTRM_overhead_Orig(c, m); }
    }
}
