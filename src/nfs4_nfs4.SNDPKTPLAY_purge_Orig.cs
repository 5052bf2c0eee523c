/*
 * Removes from a queue every 24-byte entry whose first word falls in a signed range, moving the
 * remaining entries together in place, and provides a hookable stop entry point.
 * SNDPKTPLAY_purge_Orig works on guest MIPS registers in CpuContext and on guest memory through
 * PSMemory. A0 selects a queue pointer from a global table, A1 and A2 give the inclusive bounds,
 * and V0 returns 0 or -10. The queue walk runs between iSNDenteraudio and iSNDleaveaudio, and each
 * removed entry may trigger a callback through Dispatcher.Call. Each Pgxp call only mirrors the
 * step before it for tracking, and only when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Purges entries keyed in [A1, A2] from the queue chosen by A0. The code uses this queue
        /// layout: a halfword wrap limit at +8, a halfword start index at +10, a halfword count at
        /// +14, a running word total at +16, an optional callback guest address at +28, and 24-byte
        /// entries from +40. S0 to S7, FP and RA are spilled to a 56-byte frame and restored on
        /// both return paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDPKTPLAY_purge_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint prev, lhs, rhs;
            
            // The signed byte read here gates the whole purge. When it is zero, the method skips
            // straight to the -10 return.
            c.V0 = 2148859904;
            if (Pgxp.CpuTracking) Lui(2, c.V0);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 - 29736);
            if (Pgxp.CpuTracking) Invalidate(2);
            prev = c.SP;
            c.SP = c.SP - 56;
            if (Pgxp.CpuTracking) Addi(29, 29, -56, c.SP, prev);
            mem.WriteU32(c.SP + 44, c.S7);
            if (Pgxp.CpuTracking) Sw(23, c.SP + 44, c.S7);
            // The range bounds move into S7 and FP, which the prologue saved, so they stay live
            // across the audio calls and the per-entry callback.
            c.S7 = c.A1;
            if (Pgxp.CpuTracking) Move(23, 5, c.S7);
            mem.WriteU32(c.SP + 48, c.FP);
            if (Pgxp.CpuTracking) Sw(30, c.SP + 48, c.FP);
            c.FP = c.A2;
            if (Pgxp.CpuTracking) Move(30, 6, c.FP);
            mem.WriteU32(c.SP + 52, c.RA);
            if (Pgxp.CpuTracking) Sw(31, c.SP + 52, c.RA);
            mem.WriteU32(c.SP + 40, c.S6);
            if (Pgxp.CpuTracking) Sw(22, c.SP + 40, c.S6);
            mem.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) Sw(21, c.SP + 36, c.S5);
            mem.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) Sw(20, c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) Sw(19, c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) Sw(18, c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) Sw(17, c.SP + 20, c.S1);
            if (c.V0 != 0)
            {
                mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) Sw(16, c.SP + 16, c.S0);
                // The queue pointer comes from a word table indexed by A0 at 4 bytes per slot. For
                // example, A0 = 3 reads the word 12 bytes past the table base.
                c.V1 = 2148859904;
                if (Pgxp.CpuTracking) Lui(3, c.V1);
                prev = c.V1;
                c.V1 = c.V1 - 26448;
                if (Pgxp.CpuTracking) Addi(3, 3, -26448, c.V1, prev);
                prev = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) Sll(2, 4, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) Add(2, 2, 3, c.V0, lhs, rhs);
                c.S0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) Lw(16, c.V0, c.S0);
                // S5 counts the entries visited so far.
                c.S5 = 0;
                if (Pgxp.CpuTracking) Move(21, 0, c.S5);
                // RA is set to the guest return address before each call, as a guest jal would set
                // it.
                c.RA = 2148546876;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                iSNDenteraudio(c, m);
                // The read index S2 and the write index S3 both start from the halfword at +10.
                // Shifting left 16 and then arithmetic right 16 sign-extends the unsigned halfword
                // read, so 0xFFFF becomes -1.
                c.V0 = mem.ReadU16(c.S0 + 10);
                if (Pgxp.CpuTracking) Lh(2, c.S0 + 10, c.V0);
                c.V1 = mem.ReadU16(c.S0 + 10);
                if (Pgxp.CpuTracking) Lh(3, c.S0 + 10, c.V1);
                prev = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.S3 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) Sra(19, 2, 16, c.S3, prev);
                prev = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) Sll(3, 3, 16, c.V1, prev);
                // S6 is the count, taken once before the walk. The loop visits exactly that many
                // entries even though each removal lowers the stored count.
                c.V0 = mem.ReadU16(c.S0 + 14);
                if (Pgxp.CpuTracking) Lh(2, c.S0 + 14, c.V0);
                prev = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.S6 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) Sra(22, 2, 16, c.S6, prev);
                // With a count of zero or less, no entry is visited and the queue is left
                // unchanged.
                if ((int)c.S6 <= 0)
                {
                    prev = c.V1;
                    c.S2 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) Sra(18, 3, 16, c.S2, prev);
                }
                else
                {
                    prev = c.V1;
                    c.S2 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) Sra(18, 3, 16, c.S2, prev);
                    prev = c.S2;
                    // S4 = S2*24 + 40 is the byte offset of the read entry, built as
                    // ((S2<<1)+S2)<<3 and then +40. With S2 = 2 that gives 88. S1 is built the
                    // same way as S0 + S3*24, the write base, and +40 is added to it at each
                    // store.
                    c.V0 = c.S2 << 1;
                    if (Pgxp.CpuTracking) Sll(2, 18, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S2;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) Add(2, 2, 18, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) Sll(2, 2, 3, c.V0, prev);
                    prev = c.V0;
                    c.S4 = c.V0 + 40;
                    if (Pgxp.CpuTracking) Addi(20, 2, 40, c.S4, prev);
                    prev = c.S3;
                    c.V0 = c.S3 << 1;
                    if (Pgxp.CpuTracking) Sll(2, 19, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S3;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) Add(2, 2, 19, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) Sll(2, 2, 3, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.S1 = lhs + rhs;
                    if (Pgxp.CpuTracking) Add(17, 2, 16, c.S1, lhs, rhs);
                    lhs = c.S0;
                    rhs = c.S4;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) Add(4, 16, 20, c.A0, lhs, rhs);
                    while (true)
                    {
                        // Pending guest interrupts are polled once per entry, so a long walk does
                        // not hold them off.
                        Interrupts.Poll(c, m);
                        c.V1 = mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) Lw(3, c.A0, c.V1);
                        lhs = c.V1;
                        rhs = c.S7;
                        // Both compares are signed. An entry is kept when its first word is below
                        // A1 or above A2, so A1 = 5 and A2 = 9 remove keys 5 through 9 and keep 4
                        // and 10.
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) Slt(2, 3, 23, c.V0, lhs, rhs);
                        bool keep;
                        if (c.V0 != 0)
                        {
                            lhs = c.FP;
                            rhs = c.V1;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) Slt(2, 30, 3, c.V0, lhs, rhs);
                            keep = true;
                        }
                        else
                        {
                            lhs = c.FP;
                            rhs = c.V1;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) Slt(2, 30, 3, c.V0, lhs, rhs);
                            keep = c.V0 != 0;
                        }
                        if (!keep)
                        {
                            // On removal, the stored count at +14 drops by one and the entry's
                            // second word is subtracted from the running total at +16.
                            c.V0 = mem.ReadU16(c.S0 + 14);
                            if (Pgxp.CpuTracking) Lh(2, c.S0 + 14, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) Addi(2, 2, -1, c.V0, prev);
                            mem.WriteU16(c.S0 + 14, (ushort)c.V0);
                            if (Pgxp.CpuTracking) Sh(2, c.S0 + 14, c.V0);
                            c.V0 = mem.ReadU32(c.S0 + 16);
                            if (Pgxp.CpuTracking) Lw(2, c.S0 + 16, c.V0);
                            c.V1 = mem.ReadU32(c.A0 + 4);
                            if (Pgxp.CpuTracking) Lw(3, c.A0 + 4, c.V1);
                            c.A1 = mem.ReadU32(c.S0 + 28);
                            if (Pgxp.CpuTracking) Lw(5, c.S0 + 28, c.A1);
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) Sub(2, 2, 3, c.V0, lhs, rhs);
                            mem.WriteU32(c.S0 + 16, c.V0);
                            if (Pgxp.CpuTracking) Sw(2, c.S0 + 16, c.V0);
                            // When the word at +28 is nonzero, it is called as a guest function
                            // with the entry's third word in A0 and its own address still in A1.
                            // S4 advances to the next entry before the call, and the loop state
                            // lives in saved registers so it persists across the call.
                            if (c.A1 != 0)
                            {
                                c.A0 = mem.ReadU32(c.A0 + 8);
                                if (Pgxp.CpuTracking) Lw(4, c.A0 + 8, c.A0);
                                prev = c.S4;
                                c.S4 = c.S4 + 24;
                                if (Pgxp.CpuTracking) Addi(20, 20, 24, c.S4, prev);
                                c.RA = 2148547040;
                                Dispatcher.Call(c, m, c.A1);
                            }
                            else
                            {
                                prev = c.S4;
                                c.S4 = c.S4 + 24;
                                if (Pgxp.CpuTracking) Addi(20, 20, 24, c.S4, prev);
                            }
                        }
                        else
                        {
                            // A kept entry is copied as six words to the write slot, so later
                            // survivors close up over the gaps left by removed ones. Until the
                            // first removal, the read and write slots coincide and the copy
                            // rewrites the same bytes.
                            c.A3 = mem.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) Lw(7, c.A0, c.A3);
                            c.T0 = mem.ReadU32(c.A0 + 4);
                            if (Pgxp.CpuTracking) Lw(8, c.A0 + 4, c.T0);
                            c.T1 = mem.ReadU32(c.A0 + 8);
                            if (Pgxp.CpuTracking) Lw(9, c.A0 + 8, c.T1);
                            c.T2 = mem.ReadU32(c.A0 + 12);
                            if (Pgxp.CpuTracking) Lw(10, c.A0 + 12, c.T2);
                            mem.WriteU32(c.S1 + 40, c.A3);
                            if (Pgxp.CpuTracking) Sw(7, c.S1 + 40, c.A3);
                            mem.WriteU32(c.S1 + 44, c.T0);
                            if (Pgxp.CpuTracking) Sw(8, c.S1 + 44, c.T0);
                            mem.WriteU32(c.S1 + 48, c.T1);
                            if (Pgxp.CpuTracking) Sw(9, c.S1 + 48, c.T1);
                            mem.WriteU32(c.S1 + 52, c.T2);
                            if (Pgxp.CpuTracking) Sw(10, c.S1 + 52, c.T2);
                            c.A3 = mem.ReadU32(c.A0 + 16);
                            if (Pgxp.CpuTracking) Lw(7, c.A0 + 16, c.A3);
                            c.T0 = mem.ReadU32(c.A0 + 20);
                            if (Pgxp.CpuTracking) Lw(8, c.A0 + 20, c.T0);
                            mem.WriteU32(c.S1 + 56, c.A3);
                            if (Pgxp.CpuTracking) Sw(7, c.S1 + 56, c.A3);
                            mem.WriteU32(c.S1 + 60, c.T0);
                            if (Pgxp.CpuTracking) Sw(8, c.S1 + 60, c.T0);
                            prev = c.S1;
                            c.S1 = c.S1 + 24;
                            if (Pgxp.CpuTracking) Addi(17, 17, 24, c.S1, prev);
                            // The write index wraps to slot 0, with S1 set back to S0, once it
                            // reaches the limit at +8, so the entry area acts as a ring. With a
                            // limit of 8, index 7 plus one wraps to 0.
                            c.V0 = mem.ReadU16(c.S0 + 8);
                            if (Pgxp.CpuTracking) Lh(2, c.S0 + 8, c.V0);
                            prev = c.S3;
                            c.S3 = c.S3 + 1;
                            if (Pgxp.CpuTracking) Addi(19, 19, 1, c.S3, prev);
                            prev = c.V0;
                            c.V0 = c.V0 << 16;
                            if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, prev);
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, prev);
                            lhs = c.S3;
                            rhs = c.V0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) Slt(2, 19, 2, c.V0, lhs, rhs);
                            if (c.V0 == 0)
                            {
                                c.S1 = c.S0;
                                if (Pgxp.CpuTracking) Move(17, 16, c.S1);
                                c.S3 = 0;
                                if (Pgxp.CpuTracking) Move(19, 0, c.S3);
                            }
                            prev = c.S4;
                            c.S4 = c.S4 + 24;
                            if (Pgxp.CpuTracking) Addi(20, 20, 24, c.S4, prev);
                        }
                        // The read index wraps the same way, and S4 resets to 40, the offset of
                        // slot 0.
                        c.V0 = mem.ReadU16(c.S0 + 8);
                        if (Pgxp.CpuTracking) Lh(2, c.S0 + 8, c.V0);
                        prev = c.S2;
                        c.S2 = c.S2 + 1;
                        if (Pgxp.CpuTracking) Addi(18, 18, 1, c.S2, prev);
                        prev = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) Sll(2, 2, 16, c.V0, prev);
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) Sra(2, 2, 16, c.V0, prev);
                        lhs = c.S2;
                        rhs = c.V0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) Slt(2, 18, 2, c.V0, lhs, rhs);
                        if (c.V0 == 0)
                        {
                            c.S4 = 40;
                            if (Pgxp.CpuTracking) Const(20, c.S4);
                            c.S2 = 0;
                            if (Pgxp.CpuTracking) Move(18, 0, c.S2);
                        }
                        prev = c.S5;
                        c.S5 = c.S5 + 1;
                        if (Pgxp.CpuTracking) Addi(21, 21, 1, c.S5, prev);
                        lhs = c.S5;
                        rhs = c.S6;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) Slt(2, 21, 22, c.V0, lhs, rhs);
                        // The walk ends once S6 entries have been visited, counting both kept and
                        // removed ones.
                        if (c.V0 == 0) break;
                        lhs = c.S0;
                        rhs = c.S4;
                        c.A0 = lhs + rhs;
                        if (Pgxp.CpuTracking) Add(4, 16, 20, c.A0, lhs, rhs);
                    }
                    lhs = c.S0;
                    rhs = c.S4;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) Add(4, 16, 20, c.A0, lhs, rhs);
                }
                c.RA = 2148547200;
                if (Pgxp.CpuTracking) Const(31, c.RA);
                // Leaves the audio section entered before the walk. V0 = 0 then reports success.
                iSNDleaveaudio(c, m);
                c.V0 = 0;
                if (Pgxp.CpuTracking) Move(2, 0, c.V0);
            }
            else
            {
                mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) Sw(16, c.SP + 16, c.S0);
                // The gate byte was zero, so the method returns 0xFFFFFFF6, which is -10 as a
                // signed value. No queue is touched and no audio section is entered on this path.
                c.V0 = 4294967286;
                if (Pgxp.CpuTracking) Const(2, c.V0);
            }
            // The epilogue restores every spilled register and releases the 56-byte frame. S0 is
            // spilled separately on each branch, so both paths reach this restore with its slot
            // written.
            c.RA = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) Lw(31, c.SP + 52, c.RA);
            c.FP = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) Lw(30, c.SP + 48, c.FP);
            c.S7 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) Lw(23, c.SP + 44, c.S7);
            c.S6 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) Lw(22, c.SP + 40, c.S6);
            c.S5 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) Lw(21, c.SP + 36, c.S5);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) Lw(16, c.SP + 16, c.S0);
            prev = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) Addi(29, 29, 56, c.SP, prev);
        }

        /// <summary>
        /// A non-null delegate in __HookSlots[2361] fully replaces SNDPKTPLAY_stop_Orig for this
        /// call. With no hook registered, the unmodified routine runs on the same context and
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2361)]
        public static void SNDPKTPLAY_stop(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[2361];
            if (fn != null) { fn(c, m); return; }
            SNDPKTPLAY_stop_Orig(c, m);
        }

    }
}
