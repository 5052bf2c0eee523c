using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatcher for hook slot 2551: a delegate installed in __HookSlots[2551] fully replaces
        /// the built-in body, which runs only when the slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2551)]
        public static void iSNDpsxfree(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so installing or clearing a hook takes effect on the
            // next call.
            System.Action<CpuContext, IMemory>? __r = __HookSlots[2551];
            if (__r != null) { __r(c, m); return; }
            iSNDpsxfree_Orig(c, m);
        }
        /// <summary>
        /// Removes one record from a table of 4-byte records whose halfword count sits at base+1304
        /// and whose records start at base+1312, each record beginning with a halfword key. The key
        /// searched for is A0 shifted right by 6. On a match the count drops by one, later records
        /// slide down one slot to close the gap, and V0 returns 0. If the table is empty or no key
        /// matches, V0 returns -8. Example: count 3, keys 5, 9, 7 and A0 = 576 give key 9, found at
        /// index 1; record 2 moves to index 1, the count becomes 2 and V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpsxfree_Orig(CpuContext c, IMemory m)
        {
    PSMemory M = (PSMemory) m;
    // A1 is the record index, starting at 0, and serves as the counter for both the search and the
    // shift.
    c.A1 = 0U;
    // Each PgxpCpu call mirrors the preceding operation onto precision-tracking state only while
    // CpuTracking is on; its integer arguments are MIPS register numbers (2 = V0, 3 = V1, 4 = A0,
    // 5 = A1, 6 = A2, 7 = A3, 8 = T0), and the T-prefixed locals keep the old source values it
    // needs.
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.V0 = 2148859904U;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint T5 = (uint) (c.V0);
    // V1 becomes the table base; the count is read from base+1304 and the records from base+1312.
    c.V1 = (uint) (c.V0 - 29612);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short) -29612, c.V1, T5);
    c.V0 = M.ReadU16(c.V1 + 1304U);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 1304U, c.V0);
    // An empty table skips the search; A0 is still shifted, and control falls through to the -8
    // result at the end.
    if (c.V0 == 0)
    {
        uint T6 = (uint) (c.A0);
        // Arithmetic shift: the key is A0 / 64 rounded toward negative infinity with the sign
        // kept, so 576 gives 9.
        c.A0 = (uint) ((int) c.A0 >> 6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, T6);
    }
    else
    {
        uint T3 = (uint) (c.A0);
        c.A0 = (uint) ((int) c.A0 >> 6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, T3);
        uint T0 = (uint) (c.V1);
        // A3 points at record 0, while A2 keeps the base so the count can be reread through it
        // inside both loops.
        c.A3 = (uint) (c.V1 + 1312);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, (short) 1312, c.A3, T0);
        c.A2 = (uint) (c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
        uint T1 = (uint) (c.A1);
        // V0 = index * 4, the byte offset of record A1, because each record is 4 bytes.
        c.V0 = (uint) (c.A1 << 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, T1);
        for (;;)
        {
            // Polling at the top of each pass lets pending interrupts be serviced while the loop
            // runs.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint T2 = (uint) (c.V0);
            uint T4 = (uint) (c.A3);
            c.V0 = (uint) (T2 + T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, T2, T4);
            c.V0 = M.ReadU16(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
            // The stored key is compared with the shifted A0 as full 32-bit values.
            if (c.V0 == c.A0)
            {
                c.V0 = M.ReadU16(c.A2 + 1304U);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 1304U, c.V0);
                uint S1 = (uint) (c.V0);
                // The count is decremented in memory before the shift, so the shift loop is
                // bounded by the new count.
                c.V0 = (uint) (c.V0 - 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -1, c.V0, S1);
                M.WriteU16(c.A2 + 1304U, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 1304U, c.V0);
                uint S0 = (uint) (c.V0);
                // Masking keeps the new count in 0..65535 for the signed compare that follows.
                c.V0 = (uint) (c.V0 & 65535);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) 65535, c.V0, S0);
                uint S3 = (uint) (c.A1);
                uint S2 = (uint) (c.V0);
                c.V0 = (uint) ((int) S3 < (int) S2 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, S3, S2);
                // When the match was the last record, its index equals the new count and nothing
                // needs to move.
                if (c.V0 == 0)
                {
                    uint S7 = (uint) (c.A1);
                    c.V1 = (uint) (c.A1 << 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, S7);
                }
                else
                {
                    uint T7 = (uint) (c.A1);
                    c.V1 = (uint) (c.A1 << 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, T7);
                    // Each pass copies record A1+1 over record A1 and advances A1 until A1 reaches
                    // the count; with count 2 and a match at index 1, one pass copies record 2 to
                    // index 1.
                    for (;;)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        uint T9 = (uint) (c.V1);
                        uint T8 = (uint) (c.A2);
                        c.V1 = (uint) (T9 + T8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, T9, T8);
                        uint T5B = (uint) (c.A1);
                        c.A0 = (uint) (c.A1 + 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, (short) 1, c.A0, T5B);
                        uint T5A = (uint) (c.A0);
                        c.V0 = (uint) (c.A0 << 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, T5A);
                        uint T5E = (uint) (c.V0);
                        uint T5F = (uint) (c.A2);
                        c.V0 = (uint) (T5E + T5F);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, T5E, T5F);
                        // The left/right word load pair reads the next slot's 4-byte record
                        // without requiring alignment; the store pair below writes it the same way
                        // into the current slot.
                        c.T0 = M.ReadWordLeft(c.T0, c.V0 + 1315U);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        c.T0 = M.ReadWordRight(c.T0, c.V0 + 1312U);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                        M.WriteWordLeft(c.V1 + 1315U, c.T0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1315U, c.T0);
                        M.WriteWordRight(c.V1 + 1312U, c.T0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1312U, c.T0);
                        // The count is reread from memory on each pass, so the loop bound always
                        // comes from the stored value.
                        c.V0 = M.ReadU16(c.A2 + 1304U);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 1304U, c.V0);
                        c.A1 = (uint) (c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                        uint T5N = (uint) (c.A1);
                        uint T5O = (uint) (c.V0);
                        c.V0 = (uint) ((int) T5N < (int) T5O ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, T5N, T5O);
                        if (c.V0 == 0) break;
                        uint T5P = (uint) (c.A1);
                        c.V1 = (uint) (c.A1 << 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, T5P);
                    }
                    uint T5Q = (uint) (c.A1);
                    c.V1 = (uint) (c.A1 << 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 2, c.V1, T5Q);
                }
                // Success result: V0 = 0 once the record has been removed.
                c.V0 = 0U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            // No match at this index, so A1 advances; the search stops when A1 reaches the count,
            // meaning the key is absent.
            c.V0 = M.ReadU16(c.A2 + 1304U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 1304U, c.V0);
            uint T5R = (uint) (c.A1);
            c.A1 = (uint) (c.A1 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short) 1, c.A1, T5R);
            uint T5S = (uint) (c.A1);
            uint T5T = (uint) (c.V0);
            c.V0 = (uint) ((int) T5S < (int) T5T ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, T5S, T5T);
            if (c.V0 == 0) break;
            uint T5U = (uint) (c.A1);
            c.V0 = (uint) (c.A1 << 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, T5U);
        }
        uint T5V = (uint) (c.A1);
        c.V0 = (uint) (c.A1 << 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, T5V);
    }
    // Reached when the table is empty or no record holds the key; V0 = -8 (0xFFFFFFF8) signals
    // that nothing was removed.
    c.V0 = 4294967288U;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        /// <summary>
        /// Same dispatch pattern for slot 2552: a registered delegate replaces func_8010B4BC_Orig,
        /// and otherwise the built-in body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2552)]
        public static void func_8010B4BC(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __r = __HookSlots[2552];
            if (__r != null) { __r(c, m); return; }
            func_8010B4BC_Orig(c, m);
        }
    }
}
