/*
 * Implements a scheduler's function table and the hook entry points for its routines. The table
 * counts its entries in a word at offset 4, and each 16-byte entry starts at offset 8 + 16·i. Each
 * entry holds a callback address at +12 and its argument at +16. Sched_DeleteFunction removes the
 * first entry whose callback and argument both match, and Sched_Execute calls every entry with a
 * nonzero callback in order. Each public entry point first checks its __HookSlots index and runs
 * the _Orig body only when that slot is empty. Each load, store and ALU step is mirrored into
 * PgxpCpu with its register numbers when Pgxp.CpuTracking is on.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Module nfs4 (keyset nfs4).
    /// </summary>
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary><c>Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv</c>, original body.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv_Orig(CpuContext c, IMemory m)
        {
            // The memory is used as PSMemory throughout, so any other IMemory implementation makes
            // this cast throw InvalidCastException.
            var p = (PSMemory)m;
            // T0 is the current entry count. A count of zero skips the whole body, and the count
            // is not decremented in that case.
            c.T0 = p.ReadU32((uint)(c.A0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.A0 + 4), c.T0);
            if (c.T0 != 0)
            {
                // A negative count skips the search but still reaches the tail below, which writes
                // the marker and decrements the count.
                if ((int)c.T0 <= 0)
                {
                    c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                }
                else
                {
                    c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                    // A3 walks the table in 16-byte steps, so A3+12 and A3+16 are entry i's
                    // callback and argument (i is in V1).
                    c.A3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                    while (true)
                    {
                        // The emulated interrupts are polled on every pass, so long tables don't
                        // stall them.
                        Interrupts.Poll(c, m);
                        c.V0 = p.ReadU32((uint)(c.A3 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A3 + 12), c.V0);
                        // The callback is compared first, and the argument only when the callback
                        // matches. Both must equal A1 and A2.
                        if (c.V0 != c.A1)
                        {
                            { var _s = c.V1; c.T1 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 3, 4, c.T1, _s); }
                        }
                        else
                        {
                            { var _s = c.V1; c.T1 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 3, 4, c.T1, _s); }
                            // T1 already holds i·16 here; it is used below to turn the index into
                            // the entry's address.
                            c.V0 = p.ReadU32((uint)(c.A3 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A3 + 16), c.V0);
                            if (c.V0 != c.A2)
                            {
                                { var _s = c.T0; c.V0 = c.T0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)(-1), c.V0, _s); }
                            }
                            else
                            {
                                { var _s = c.T0; c.V0 = c.T0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, (short)(-1), c.V0, _s); }
                                // A1 is reused as the index of the slot being filled, because the
                                // callback argument is no longer needed.
                                c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                                { var _s = c.A1; var _t = c.V0; c.V0 = (int)_s < (int)_t ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _s, _t); }
                                // If the match is the last entry (i >= count-1), nothing needs
                                // shifting.
                                if (c.V0 == 0)
                                {
                                    { var _s = c.T1; var _t = c.A0; c.V1 = _s + _t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 4, c.V1, _s, _t); }
                                    break;
                                }
                                { var _s = c.T1; var _t = c.A0; c.V1 = _s + _t; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 4, c.V1, _s, _t); }
                                // The entries after the match are compacted down. Example with
                                // count 3 and a match at i=1: entry 2 (V1+24..36) is copied over
                                // entry 1 (V1+8..20), then A1 becomes 2, which is not below 2, so
                                // the loop stops.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.T2 = p.ReadU32((uint)(c.V1 + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.V1 + 24), c.T2);
                                    c.T3 = p.ReadU32((uint)(c.V1 + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (uint)(c.V1 + 28), c.T3);
                                    c.T4 = p.ReadU32((uint)(c.V1 + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, (uint)(c.V1 + 32), c.T4);
                                    c.T5 = p.ReadU32((uint)(c.V1 + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(13, (uint)(c.V1 + 36), c.T5);
                                    p.WriteU32((uint)(c.V1 + 8), c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)(c.V1 + 8), c.T2);
                                    p.WriteU32((uint)(c.V1 + 12), c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (uint)(c.V1 + 12), c.T3);
                                    p.WriteU32((uint)(c.V1 + 16), c.T4); if (Pgxp.CpuTracking) PgxpCpu.Sw(12, (uint)(c.V1 + 16), c.T4);
                                    p.WriteU32((uint)(c.V1 + 20), c.T5); if (Pgxp.CpuTracking) PgxpCpu.Sw(13, (uint)(c.V1 + 20), c.T5);
                                    // The count is re-read from memory on every pass rather than
                                    // kept in a register.
                                    c.V0 = p.ReadU32((uint)(c.A0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 4), c.V0);
                                    { var _s = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, _s); }
                                    { var _s = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, _s); }
                                    { var _s = c.A1; var _t = c.V0; c.V0 = (int)_s < (int)_t ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _s, _t); }
                                    if (c.V0 == 0) break;
                                    { var _s = c.V1; c.V1 = c.V1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, _s); }
                                }
                                { var _s = c.V1; c.V1 = c.V1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, _s); }
                                // Only the first matching entry is removed; later duplicates stay
                                // in the table.
                                break;
                            }
                        }
                        // The loop bound is re-read from memory before it is tested against i+1.
                        c.T0 = p.ReadU32((uint)(c.A0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.A0 + 4), c.T0);
                        { var _s = c.V1; c.V1 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, _s); }
                        { var _s = c.V1; var _t = c.T0; c.V0 = (int)_s < (int)_t ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 8, c.V0, _s, _t); }
                        if (c.V0 == 0)
                        {
                            { var _s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)16, c.A3, _s); }
                            break;
                        }
                        { var _s = c.A3; c.A3 = c.A3 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)16, c.A3, _s); }
                    }
                }
                // The constant 32766 is written to the word at A0 + 8 + 16·count, using the count
                // from before the decrement. For a count of 3, that is A0+56.
                c.V0 = p.ReadU32((uint)(c.A0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 4), c.V0);
                c.V1 = 32766; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                { var _s = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _s); }
                { var _s = c.A0; var _t = c.V0; c.V0 = _s + _t; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _s, _t); }
                p.WriteU32((uint)(c.V0 + 8), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.V0 + 8), c.V1);
                c.V0 = p.ReadU32((uint)(c.A0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 4), c.V0);
                { var _s = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, _s); }
                // The stored count drops by one on every path that reaches here, whether or not a
                // match was found.
                p.WriteU32((uint)(c.A0 + 4), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 4), c.V0);
            }
        }

        /// <summary><c>Sched_Execute__FP15Sched_tSchedule</c>. Dispatches through <see cref="__HookSlots"/> index 1215.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1215)]
        public static void Sched_Execute__FP15Sched_tSchedule(CpuContext c, IMemory m)
        {
            // A non-null hook slot replaces the original body entirely, and the _Orig body is not
            // called afterwards.
            var __hook = __HookSlots[1215]; if (__hook != null) { __hook(c, m); return; }
            Sched_Execute__FP15Sched_tSchedule_Orig(c, m);
        }
        /// <summary>
        /// Walks the table from index 0 and calls each nonzero callback with its own argument in
        /// A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sched_Execute__FP15Sched_tSchedule_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            { var _s = c.SP; c.SP = c.SP - 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, _s); }
            p.WriteU32((uint)(c.SP + 24), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2);
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            p.WriteU32((uint)(c.SP + 28), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 28), c.RA);
            p.WriteU32((uint)(c.SP + 20), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
            p.WriteU32((uint)(c.SP + 16), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            // A count of zero or less runs no callbacks and goes straight to the epilogue.
            c.V0 = p.ReadU32((uint)(c.S2 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 4), c.V0);
            if ((int)c.V0 <= 0)
            {
                c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            else
            {
                c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.S0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = p.ReadU32((uint)(c.S0 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 12), c.V0);
                    // Entries whose callback word is zero are skipped.
                    if (c.V0 != 0)
                    {
                        c.A0 = p.ReadU32((uint)(c.S0 + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 16), c.A0);
                        // RA is set to the guest return address for this call site before
                        // dispatching to the guest callback address in V0.
                        c.RA = 0x800B721Cu;
                        Dispatcher.Call(c, m, c.V0);
                    }
                    // The count is re-read after each callback, so any change a callback makes to
                    // the table size changes how many entries are visited.
                    c.V0 = p.ReadU32((uint)(c.S2 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 4), c.V0);
                    { var _s = c.S1; c.S1 = c.S1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, _s); }
                    { var _s = c.S1; var _t = c.V0; c.V0 = (int)_s < (int)_t ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, _s, _t); }
                    if (c.V0 == 0) break;
                    { var _s = c.S0; c.S0 = c.S0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)16, c.S0, _s); }
                }
                { var _s = c.S0; c.S0 = c.S0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)16, c.S0, _s); }
            }
            // Restores RA and S0–S2 from the frame and releases the 32 bytes.
            c.RA = p.ReadU32((uint)(c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 28), c.RA);
            c.S2 = p.ReadU32((uint)(c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2);
            c.S1 = p.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
            c.S0 = p.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            { var _s = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, _s); }
        }

        /// <summary><c>Sim_StartUp__Fv</c>. Dispatches through <see cref="__HookSlots"/> index 1216.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1216)]
        public static void Sim_StartUp__Fv(CpuContext c, IMemory m)
        {
            // As with the other entry points, a registered hook at index 1216 runs instead of the
            // original body.
            var __hook = __HookSlots[1216]; if (__hook != null) { __hook(c, m); return; }
            Sim_StartUp__Fv_Orig(c, m);
        }
    }
}
