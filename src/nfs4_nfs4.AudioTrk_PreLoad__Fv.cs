/*
 * Dispatches two audio-track entry points through replaceable hook slots, and holds the
 * register-level body of the preload routine. Each public entry first checks its __HookSlots entry
 * and, if one is set, runs it instead of the body. The body works on the emulated CPU registers in
 * CpuContext and on guest memory through PSMemory. When two global words are both non-zero, it
 * walks a table of 24-byte entries and calls AudioCmn_GetAsyncSfx__Fiib for each entry whose
 * combined difference from two reference values falls inside that entry's range. It repeats the
 * pass, running func_8009B57C and systemtask between passes, while a request returned all ones,
 * the deadline from gettick has not passed, and SNDmemlargestunused reports more than 32768.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(580)]
        public static void AudioTrk_PreLoad__Fv(CpuContext c, IMemory m) {
            // A non-null hook at index 580 fully replaces the body: it gets the same context and
            // memory, and the original code is skipped. With no hook, control goes to
            // AudioTrk_PreLoad__Fv_Orig.
            var slot = __HookSlots[580]; if (slot != null) { slot(c, m); return; }
            AudioTrk_PreLoad__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(581)]
        public static void AudioTrk_CleanUp__Fv(CpuContext c, IMemory m) {
            // Same dispatch as above, using slot 581 and AudioTrk_CleanUp__Fv_Orig.
            var slot = __HookSlots[581]; if (slot != null) { slot(c, m); return; }
            AudioTrk_CleanUp__Fv_Orig(c, m);
        }

        /// <summary>
        /// L is the emulated CPU, and M is the memory cast to PSMemory for word, halfword and byte
        /// access. Globals are addressed as 0x80040000 plus a negative offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioTrk_PreLoad__Fv_Orig(CpuContext c, IMemory m) { CpuContext L = c; PSMemory M = (PSMemory)(object)m;
            // The word at base minus 9692 is read again later as the start of the entry table.
            L.V0 = (uint)0x80040000U;
            // Each Pgxp call mirrors the operation before it into the Pgxp tracker, and runs only
            // while Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, L.V0);
            L.V0 = (uint)M.ReadU32(L.V0 - 9692U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, L.V0 - 9692U, L.V0);
            uint _old_sp_29 = L.SP;
            // Opens a 64-byte frame. RA and S7 through S0 are saved at offsets 56 down to 24, and
            // the epilogue restores them from the same slots, so any added save needs a matching
            // restore.
            L.SP = (uint)(L.SP - 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), L.SP, _old_sp_29);
            M.WriteU32(L.SP + 56U, (uint)L.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, L.SP + 56U, L.RA);
            M.WriteU32(L.SP + 52U, (uint)L.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, L.SP + 52U, L.S7);
            M.WriteU32(L.SP + 48U, (uint)L.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, L.SP + 48U, L.S6);
            M.WriteU32(L.SP + 44U, (uint)L.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, L.SP + 44U, L.S5);
            M.WriteU32(L.SP + 40U, (uint)L.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, L.SP + 40U, L.S4);
            M.WriteU32(L.SP + 36U, (uint)L.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, L.SP + 36U, L.S3);
            M.WriteU32(L.SP + 32U, (uint)L.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, L.SP + 32U, L.S2);
            M.WriteU32(L.SP + 28U, (uint)L.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, L.SP + 28U, L.S1);
            // S0 is saved in both arms so the frame is complete either way. The word at base minus
            // 9900 is read only when the first global is non-zero, so V0 ends as zero if either
            // global is zero.
            if (L.V0 == (uint)0U) {
                M.WriteU32(L.SP + 24U, (uint)L.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, L.SP + 24U, L.S0);
            } else {
                M.WriteU32(L.SP + 24U, (uint)L.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, L.SP + 24U, L.S0);
                L.V0 = (uint)0x80040000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, L.V0);
                L.V0 = (uint)M.ReadU32(L.V0 - 9900U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, L.V0 - 9900U, L.V0);
            }
            // If either global is zero, all work is skipped: V0 is set to 1 and control drops to
            // the epilogue.
            if (L.V0 == (uint)0U) {
                L.V0 = (uint)1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, L.V0);
            } else {
                L.V0 = (uint)0x80040000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, L.V0);
                // The words at offsets 0 and 8 of the pointer at base minus 9548 become the
                // reference values S5 and S4, which are compared against every table entry.
                L.V0 = (uint)M.ReadU32(L.V0 - 9548U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, L.V0 - 9548U, L.V0);
                L.S5 = (uint)M.ReadU32(L.V0 - 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(21, L.V0 - 0U, L.S5);
                L.S4 = (uint)M.ReadU32(L.V0 + 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, L.V0 + 8U, L.S4);
                // S3 is the retry flag. A pass sets it to 1, and a failed request resets it to 0,
                // which makes the outer loop run again.
                L.S3 = (uint)0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, L.S3);
                // RA is loaded with the guest return address before each call, mirroring the guest
                // jump-and-link.
                L.RA = (uint)0x80091270;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, L.RA);
                gettick(L, m);
                L.V1 = (uint)0x80040000U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, L.V1);
                L.V1 = (uint)M.ReadU32(L.V1 - 9692U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, L.V1 - 9692U, L.V1);
                uint _old_v0_2 = L.V0;
                // S7 is the deadline, 640 past the first gettick result. For example, a tick of
                // 1000 gives 1640, and retries stop once the signed tick is no longer below that.
                L.S7 = (uint)(L.V0 + 640U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, (short)640, L.S7, _old_v0_2);
                // S6 is the entry count, read from the table's word at offset 4. S0 starts at 0,
                // so if the deadline has already passed on the first check, the loop exits at
                // once.
                L.S6 = (uint)M.ReadU32(L.V1 + 4U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(22, L.V1 + 4U, L.S6);
                L.S0 = (uint)0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, L.S0);
                while (true) {
                    // Interrupts are polled on every outer and inner iteration so guest interrupt
                    // handling continues during these loops.
                    Interrupts.Poll(L, m);
                    // This check runs only when a retry is pending. Work continues only if the
                    // deadline has not passed and SNDmemlargestunused, given a stack buffer at
                    // SP+16, returns more than 32768 as a signed value. S0 holds that verdict.
                    if (L.S3 == (uint)0U) {
                        L.RA = (uint)0x80091294;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, L.RA);
                        gettick(L, m);
                        uint _old_v0_7 = L.V0;
                        L.V0 = (uint)(((int)L.V0 < (int)L.S7) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 23, L.V0, _old_v0_7, L.S7);
                        if (L.V0 != (uint)0U) {
                            uint _old_sp_28 = L.SP;
                            L.A0 = (uint)L.SP + (uint)16U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, L.A0, _old_sp_28);
                            L.RA = (uint)0x800912A8;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, L.RA);
                            SNDmemlargestunused(L, m);
                            L.V1 = (uint)32768U;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)32768, L.V1, 0U);
                            L.S0 = (uint)(((int)L.V1 < (int)L.V0) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(16, 3, 2, L.S0, L.V1, L.V0);
                        }
                    }
                    // After a clean pass, S3 is still 1 and the check above is skipped. S0 is
                    // still 0 from the end of the pass, so this exit is taken.
                    if (L.S0 == (uint)0U) {
                        L.S3 = (uint)1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(19, L.S3);
                        break;
                    }
                    L.S3 = (uint)1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, L.S3);
                    L.V0 = (uint)0x80040000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, L.V0);
                    L.V0 = (uint)M.ReadU32(L.V0 - 9692U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, L.V0 - 9692U, L.V0);
                    L.S2 = (uint)0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, L.S2);
                    uint _old_v0_3 = L.V0;
                    // Entries are 24 bytes each, starting at table+16. S1 walks each entry's first
                    // word, and S0 walks table+30, so S0-6 is the word at table+24, and S0 and
                    // S0+2 address a byte and a halfword.
                    L.S1 = (uint)L.V0 + (uint)16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)16, L.S1, _old_v0_3);
                    uint _old_v0_4 = L.V0;
                    L.S0 = (uint)L.V0 + (uint)30U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)30, L.S0, _old_v0_4);
                    while (true) {
                        Interrupts.Poll(L, m);
                        // The index S2 is compared against the count S6 as signed values, so a
                        // zero or negative count runs no iterations.
                        L.V0 = (uint)(((int)L.S2 < (int)L.S6) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 22, L.V0, L.S2, L.S6);
                        if (L.V0 == (uint)0U) break;
                        L.V0 = (uint)M.ReadU32(L.S1 + 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, L.S1, L.V0);
                        // A0 becomes the absolute difference between the entry's first word and
                        // S5. A zero difference takes the negate branch and stays 0.
                        L.A0 = (uint)L.V0 - (uint)L.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 21, L.A0, L.V0, L.S5);
                        if ((int)L.A0 <= 0) {
                            L.A0 = (uint)L.S5 - (uint)L.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 21, 2, L.A0, L.S5, L.V0);
                        }
                        L.V0 = (uint)M.ReadU32(L.S0 - 6U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, L.S0 - 6U, L.V0);
                        // In the same way, V1 becomes the absolute difference between the word at
                        // S0-6 and S4.
                        L.V1 = (uint)L.V0 - (uint)L.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 20, L.V1, L.V0, L.S4);
                        if ((int)L.V1 <= 0) {
                            L.V1 = (uint)L.S4 - (uint)L.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 20, 2, L.V1, L.S4, L.V0);
                        }
                        // The two differences are combined as the larger plus a quarter of the
                        // smaller, using arithmetic shifts. For example, 100 and 40 give 100 + 10
                        // = 110. Equal values of 80 take the first branch and give 80 + 20 = 100.
                        L.V0 = (uint)(((int)L.V1 < (int)L.A0) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, L.V0, L.V1, L.A0);
                        if (L.V0 == (uint)0U) {
                            L.V0 = (uint)((int)L.V1 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, L.V0, L.V1);
                            L.V0 = (uint)((int)L.A0 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, L.V0, L.A0);
                            uint _old_v1_8 = L.V1;
                            L.V1 = (uint)L.V1 + (uint)L.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, L.V1, _old_v1_8, L.V0);
                        } else {
                            L.V0 = (uint)((int)L.V1 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, L.V0, L.V1);
                            L.V1 = (uint)L.A0 + (uint)L.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 2, L.V1, L.A0, L.V0);
                        }
                        // The threshold is the entry's signed halfword plus 100, shifted into the
                        // upper 16 bits. For example, a halfword of 50 gives 150 << 16 = 9830400,
                        // and the entry qualifies only if the combined difference is below that.
                        L.V0 = (uint)(short)M.ReadU16(L.S0 + 2U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, L.S0 + 2U, L.V0);
                        uint _old_v0_5 = L.V0;
                        L.V0 = (uint)L.V0 + 100U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)100, L.V0, _old_v0_5);
                        uint _old_v0_9 = L.V0;
                        L.V0 = (uint)L.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, L.V0, _old_v0_9);
                        uint _old_v0_10 = L.V0;
                        L.V0 = (uint)(((int)L.V1 < (int)L.V0) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, L.V0, L.V1, _old_v0_10);
                        if (L.V0 != (uint)0U) {
                            // The entry's byte goes into A1 and must be below the signed word at
                            // base minus 7256; otherwise the entry is skipped with only A0
                            // cleared.
                            L.A1 = (uint)M.ReadU8(L.S0 + 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            L.V0 = (uint)0x80040000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, L.V0);
                            L.V0 = (uint)M.ReadU32(L.V0 - 7256U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, L.V0 - 7256U, L.V0);
                            uint _old_v0_11 = L.V0;
                            L.V0 = (uint)(((int)L.A1 < (int)L.V0) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, L.V0, L.A1, _old_v0_11);
                            if (L.V0 == (uint)0U) {
                                L.A0 = (uint)0U;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, L.A0);
                            } else {
                                // AudioCmn_GetAsyncSfx__Fiib is called with A0 and A2 set to zero
                                // and the entry's byte in A1.
                                L.A0 = (uint)0U;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, L.A0);
                                L.A2 = (uint)L.A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, L.A2);
                                L.RA = (uint)0x80091264;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, L.RA);
                                AudioCmn_GetAsyncSfx__Fiib(L, m);
                                L.V1 = (uint)uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, L.V1);
                                // A result of all ones (0xFFFFFFFF) clears S3, so the outer loop
                                // will consider another pass. Any other result is accepted.
                                if (L.V0 == L.V1) {
                                    L.S3 = (uint)0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, L.S3);
                                }
                            }
                        }
                        // Both entry pointers advance by one 24-byte entry, and the index advances
                        // by one.
                        uint _old_s0_6 = L.S0;
                        L.S0 = (uint)L.S0 + (uint)24U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)24, L.S0, _old_s0_6);
                        uint _old_s1_17 = L.S1;
                        L.S1 = (uint)L.S1 + (uint)24U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)24, L.S1, _old_s1_17);
                        uint _old_s2_18 = L.S2;
                        L.S2 = (uint)L.S2 + (uint)1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, L.S2, _old_s2_18);
                    }
                    // S0 is cleared so the next outer iteration exits unless the retry check sets
                    // it again. Then func_8009B57C, and systemtask with A0 zero, run between
                    // passes.
                    L.S0 = (uint)0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, L.S0);
                    L.RA = (uint)0x8009128C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, L.RA);
                    func_8009B57C(L, m);
                    L.A0 = (uint)0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, L.A0);
                    L.RA = (uint)0x80091294;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, L.RA);
                    systemtask(L, m);
                }
                // After the loop, gettick is read once more. V0 is left as 1 if the deadline has
                // not passed and 0 otherwise, matching the 1 left on the skip path.
                L.RA = (uint)0x800912A4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, L.RA);
                gettick(L, m);
                uint _old_v0_12 = L.V0;
                L.V0 = (uint)(((int)L.V0 < (int)L.S7) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 23, L.V0, _old_v0_12, L.S7);
            }
            // RA and S7 through S0 are restored from the slots written in the prologue, and then
            // the 64-byte frame is released.
            L.RA = (uint)M.ReadU32(L.SP + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, L.SP + 56U, L.RA);
            L.S7 = (uint)M.ReadU32(L.SP + 52U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, L.SP + 52U, L.S7);
            L.S6 = (uint)M.ReadU32(L.SP + 48U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, L.SP + 48U, L.S6);
            L.S5 = (uint)M.ReadU32(L.SP + 44U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, L.SP + 44U, L.S5);
            L.S4 = (uint)M.ReadU32(L.SP + 40U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, L.SP + 40U, L.S4);
            L.S3 = (uint)M.ReadU32(L.SP + 36U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, L.SP + 36U, L.S3);
            L.S2 = (uint)M.ReadU32(L.SP + 32U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, L.SP + 32U, L.S2);
            L.S1 = (uint)M.ReadU32(L.SP + 28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, L.SP + 28U, L.S1);
            L.S0 = (uint)M.ReadU32(L.SP + 24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, L.SP + 24U, L.S0);
            uint _old_sp_30 = L.SP;
            L.SP = (uint)(L.SP + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, L.SP, _old_sp_30);
        }
    }
}
