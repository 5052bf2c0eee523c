/*
 * Steps the block at A0 forward by A1 ticks. Offset 8 holds the current entry index, with 7
 * meaning idle. When the call starts idle and offset 0 names another index, that index is taken on
 * and offset 4 is copied to offset 12. The index's 8-byte entry, in the table whose address is the
 * word at offset 28, is then walked from a position kept at offset 16. Each step ORs a bit into
 * the mask at offset 20 and stops at a nonzero duration byte, which sets the count at offset 24.
 * That count then drops by A1, and at zero or below the block returns to state 7.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// A0 is the block and A1 the elapsed ticks. Results are left only in the block's memory.
        /// V0, V1, A2, A3 and T0 through T4 serve as scratch registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIScript_ProcessActionsAndReactions__FP10AIScript_ti_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = (uint)7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)7);
            // The state word and the table address at offset 28 are read before the idle check. T0
            // stays fixed for the whole call, while the state word is reread from memory at each
            // use.
            c.A2 = mem.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)6, (uint)(c.A0 + 8), (uint)c.A2);
            c.T0 = mem.ReadU32(c.A0 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)8, (uint)(c.A0 + 28), (uint)c.T0);
            // Entry selection runs only when the call starts in state 7. Any other state goes
            // straight to the countdown.
            if (c.A2 == c.V0) {
                c.V0 = mem.ReadU32(c.A0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 0), (uint)c.V0);
                // If offset 0 also holds 7, nothing is pending. T1 is set, the walk is skipped,
                // and the state check below returns.
                if (c.V0 == c.A2) {
                    c.T1 = (uint)1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)9, (uint)1);
                } else {
                    c.T1 = (uint)1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)9, (uint)1);
                    // T2 = 1 is the single-bit constant used as the shift source and as the mask
                    // value tested at the end of each pass. T1 = 1 is the loop flag.
                    c.T2 = (uint)c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((byte)10, (byte)9, c.T2);
                    // The pending index from offset 0 becomes current. Offset 0 is reset to 7 a
                    // few lines below, so the same index is not taken again on the next idle call.
                    mem.WriteU32(c.A0 + 8, (uint)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, (uint)(c.A0 + 8), (uint)c.V0);
                    c.V0 = mem.ReadU32(c.A0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 4), (uint)c.V0);
                    c.V1 = mem.ReadU32(c.A0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, (uint)(c.A0 + 8), (uint)c.V1);
                    c.T4 = (uint)2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)12, (uint)2);
                    mem.WriteU32(c.A0 + 0, (uint)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)6, (uint)(c.A0 + 0), (uint)c.A2);
                    // The count is cleared before the walk, so it stays 0 unless a nonzero
                    // duration byte is found.
                    mem.WriteU32(c.A0 + 24, (uint)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)0, (uint)(c.A0 + 24), (uint)0);
                    {
                        // A3 = A0 + 32 + index*4, a per-index counter. For example, index 3 gives
                        // A0 + 44.
                        uint _sa = (uint)((uint)(c.T4) & 31);
                        uint _t = (uint)(c.V1);
                        c.V1 = (uint)((uint)(_t) << (int)(_sa));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)3, (byte)3, (int)(_sa), c.V1, _t);
                    }
                    {
                        uint _rhs = (uint)((uint)(32));
                        uint _lhs = (uint)(c.V1);
                        c.V1 = (uint)(_lhs + _rhs);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)3, (byte)3, (short)(32), c.V1, _lhs);
                    }
                    {
                        uint _add = (uint)(c.A0);
                        uint _add2 = (uint)(c.V1);
                        c.A3 = (uint)(_add + _add2);
                        if (Pgxp.CpuTracking) PgxpCpu.Add((byte)7, (byte)4, (byte)3, c.A3, _add, _add2);
                    }
                    // Offset 12 receives the word from offset 4.
                    // AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction_Orig returns this
                    // value when its mask test passes.
                    mem.WriteU32(c.A0 + 12, (uint)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, (uint)(c.A0 + 12), (uint)c.V0);
                    c.V0 = mem.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A3), (uint)c.V0);
                    c.T3 = (uint)7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((byte)11, (uint)7);
                    // The mask at offset 20 starts at 1, and the walk position at offset 16 starts
                    // from the per-index counter at A3.
                    mem.WriteU32(c.A0 + 20, (uint)c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)9, (uint)(c.A0 + 20), (uint)c.T1);
                    mem.WriteU32(c.A0 + 16, (uint)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, (uint)(c.A0 + 16), (uint)c.V0);
                    // Clearing T1 is the only way out of this loop, and only a nonzero duration
                    // byte clears it. The test happens at the top of each pass, so a pass that
                    // clears T1 still finishes.
                    while (true) {
                        Interrupts.Poll(c, m);
                        if (c.T1 == 0) break;
                        c.V0 = mem.ReadU32(c.A0 + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 16), (uint)c.V0);
                        {
                            uint _rhs = (uint)((uint)(1));
                            uint _lhs = (uint)(c.V0);
                            c.V1 = (uint)(_lhs + _rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)3, (byte)2, (short)(1), c.V1, _lhs);
                        }
                        {
                            uint _a = (uint)(c.V1);
                            // Signed compare: the position can advance only to 3 or below, so
                            // position reads stay in the first four bytes of the entry.
                            c.V0 = (uint)((int)(_a) < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti((byte)2, (byte)3, (short)(4), c.V0, _a);
                        }
                        if (c.V0 != 0) {
                            c.V0 = mem.ReadU32(c.A0 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 8), (uint)c.V0);
                            {
                                uint _sa2 = (uint)(3);
                                uint _t = (uint)(c.V0);
                                c.V0 = (uint)((uint)(_t) << (int)(_sa2));
                                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, (int)(_sa2), c.V0, _t);
                            }
                            {
                                uint _add = (uint)(c.V0);
                                uint _add2 = (uint)(c.T0);
                                c.V0 = (uint)(_add + _add2);
                                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)8, c.V0, _add, _add2);
                            }
                            {
                                uint _add = (uint)(c.V0);
                                uint _add2 = (uint)(c.V1);
                                c.V0 = (uint)(_add + _add2);
                                if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)3, c.V0, _add, _add2);
                            }
                            // Reads the byte for the next position, at T0 + index*8 + next
                            // position.
                            c.V0 = mem.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate((byte)2);
                            {
                                uint _sa = (uint)((uint)(c.V0) & 31);
                                uint _t = (uint)(c.T2);
                                c.A2 = (uint)((uint)(_t) << (int)(_sa));
                                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)6, (byte)10, (int)(_sa), c.A2, _t);
                            }
                            // 1 << byte equals 2 only when the byte's low five bits are 1, and
                            // that value holds the position in place. Any other value moves the
                            // position forward and increments the per-index counter at A3, so the
                            // next selection of this index starts further along.
                            if (c.A2 != c.T4) {
                                mem.WriteU32(c.A0 + 16, (uint)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)3, (uint)(c.A0 + 16), (uint)c.V1);
                                c.V0 = mem.ReadU32(c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A3), (uint)c.V0);
                                {
                                    uint _rhs = (uint)((uint)(1));
                                    uint _lhs = (uint)(c.V0);
                                    c.V0 = (uint)(_lhs + _rhs);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi((byte)2, (byte)2, (short)(1), c.V0, _lhs);
                                }
                                mem.WriteU32(c.A3, (uint)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, (uint)(c.A3), (uint)c.V0);
                            }
                        }
                        // Recomputes the address from memory, T0 + index*8 + position, for the
                        // current position. That byte, masked to 0–31, chooses the bit ORed into
                        // the mask.
                        c.V0 = mem.ReadU32(c.A0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 8), (uint)c.V0);
                        c.V1 = mem.ReadU32(c.A0 + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, (uint)(c.A0 + 16), (uint)c.V1);
                        {
                            uint _sa = (uint)(3);
                            uint _t = (uint)(c.V0);
                            c.V0 = (uint)((uint)(_t) << (int)(_sa));
                            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, (int)(_sa), c.V0, _t);
                        }
                        {
                            uint _add = (uint)(c.V0);
                            uint _add2 = (uint)(c.T0);
                            c.V0 = (uint)(_add + _add2);
                            if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)8, c.V0, _add, _add2);
                        }
                        {
                            uint _add = (uint)(c.V0);
                            uint _add2 = (uint)(c.V1);
                            c.V0 = (uint)(_add + _add2);
                            if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)3, c.V0, _add, _add2);
                        }
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate((byte)2);
                        c.V1 = mem.ReadU32(c.A0 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, (uint)(c.A0 + 20), (uint)c.V1);
                        {
                            // Example: a byte of 3 gives 1 << 3 = 8, so a mask of 1 becomes 9.
                            uint _sa = (uint)((uint)(c.V0) & 31);
                            uint _t = (uint)(c.T2);
                            c.A2 = (uint)((uint)(_t) << (int)(_sa));
                            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)6, (byte)10, (int)(_sa), c.A2, _t);
                        }
                        c.V0 = mem.ReadU32(c.A0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 8), (uint)c.V0);
                        {
                            uint _a = (uint)(c.V1);
                            uint _b = (uint)(c.A2);
                            c.V1 = (uint)(_a | _b);
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise((byte)3, (byte)3, (byte)6, c.V1, _a, _b);
                        }
                        mem.WriteU32(c.A0 + 20, (uint)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)3, (uint)(c.A0 + 20), (uint)c.V1);
                        c.V1 = mem.ReadU32(c.A0 + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, (uint)(c.A0 + 16), (uint)c.V1);
                        {
                            uint _sa2 = (uint)(3);
                            uint _t = (uint)(c.V0);
                            c.V0 = (uint)((uint)(_t) << (int)(_sa2));
                            if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, (int)(_sa2), c.V0, _t);
                        }
                        {
                            uint _add = (uint)(c.V0);
                            uint _add2 = (uint)(c.T0);
                            c.V0 = (uint)(_add + _add2);
                            if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)8, c.V0, _add, _add2);
                        }
                        {
                            uint _add = (uint)(c.V0);
                            uint _add2 = (uint)(c.V1);
                            c.V0 = (uint)(_add + _add2);
                            if (Pgxp.CpuTracking) PgxpCpu.Add((byte)2, (byte)2, (byte)3, c.V0, _add, _add2);
                        }
                        // The duration byte lies four bytes after the position byte in the same
                        // entry.
                        c.V0 = mem.ReadU8(c.V0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate((byte)2);
                        // A zero duration leaves offset 24 and T1 unchanged, so the walk
                        // continues. The shift on this path still yields 0.
                        if (c.V0 == 0) {
                            {
                                uint _sa = (uint)(4);
                                uint _t = (uint)(c.V0);
                                c.V0 = (uint)((uint)(_t) << (int)(_sa));
                                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, (int)(_sa), c.V0, _t);
                            }
                        } else {
                            {
                                // A nonzero duration is scaled by 16; for example, 2 gives 32
                                // ticks. It is stored as the count, and the loop ends.
                                uint _sa = (uint)(4);
                                uint _t = (uint)(c.V0);
                                c.V0 = (uint)((uint)(_t) << (int)(_sa));
                                if (Pgxp.CpuTracking) PgxpCpu.Sll((byte)2, (byte)2, (int)(_sa), c.V0, _t);
                            }
                            mem.WriteU32(c.A0 + 24, (uint)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, (uint)(c.A0 + 24), (uint)c.V0);
                            c.T1 = (uint)0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move((byte)9, (byte)0, c.T1);
                        }
                        c.V0 = mem.ReadU32(c.A0 + 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 20), (uint)c.V0);
                        // A mask still equal to 1 means every byte ORed in so far masked to 0, and
                        // the block is put back to state 7 at offsets 8 and 0. This does not leave
                        // the loop; only T1 does.
                        if (c.V0 == c.T2) {
                            mem.WriteU32(c.A0 + 8, (uint)c.T3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)11, (uint)(c.A0 + 8), (uint)c.T3);
                            mem.WriteU32(c.A0 + 0, (uint)c.T3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)11, (uint)(c.A0 + 0), (uint)c.T3);
                        }
                    }
                }
                // Reached after a selection or when nothing was pending. If the state word is now
                // 7, the countdown is skipped.
                c.V1 = mem.ReadU32(c.A0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)3, (uint)(c.A0 + 8), (uint)c.V1);
                c.V0 = (uint)7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)7);
                if (c.V1 == c.V0) return;
            }
            // A positive count is reduced by A1 and written back; for example, 32 with A1 = 5
            // leaves 27. The result is not clamped, so 3 with A1 = 5 stores -2, and the next call
            // treats that as expired.
            c.V0 = mem.ReadU32(c.A0 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw((byte)2, (uint)(c.A0 + 24), (uint)c.V0);
            if ((int)(c.V0) > 0) {
                {
                    uint _sub = (uint)(c.V0);
                    uint _sub2 = (uint)(c.A1);
                    c.V0 = (uint)(_sub - _sub2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub((byte)2, (byte)2, (byte)5, c.V0, _sub, _sub2);
                }
            } else {
                {
                    // A count of zero or below ends the reaction. The difference is discarded, and
                    // offsets 8 and 0 are both set to 7.
                    uint _sub = (uint)(c.V0);
                    uint _sub2 = (uint)(c.A1);
                    c.V0 = (uint)(_sub - _sub2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub((byte)2, (byte)2, (byte)5, c.V0, _sub, _sub2);
                }
                c.V0 = (uint)7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const((byte)2, (uint)7);
                mem.WriteU32(c.A0 + 8, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, (uint)(c.A0 + 8), (uint)c.V0);
                mem.WriteU32(c.A0 + 0, (uint)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, (uint)(c.A0 + 0), (uint)c.V0);
                return;
            }
            // Only the positive branch reaches this store.
            mem.WriteU32(c.A0 + 24, (uint)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw((byte)2, (uint)(c.A0 + 24), (uint)c.V0);
        }
    }
}
