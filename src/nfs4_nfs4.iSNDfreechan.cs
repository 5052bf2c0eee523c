/*
 * Releases one 100-byte record from a table, behind a hook-slot dispatcher that lets a registered
 * delegate run in its place. The record index arrives in A0. A base block at 0x80148B9C supplies
 * three fields: the table pointer at +148, a record count byte at +17, and a word at +68.
 * "Release" means zeroing byte 11 of a record and copying the +68 word into its word +16. When
 * record A0's byte 55 is nonzero, every record is scanned to count qualifying matches (T0) and
 * find a flagged index (A2); the results then choose between releasing A0 alone, releasing A0 and
 * A2 together, or setting A0's byte 11 to 2 and returning.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using RecompOne.Runtime.Modding;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatcher for hook slot 2276. A non-null delegate replaces the whole routine and
        /// iSNDfreechan_Orig is then not run, so a delegate that also wants the default effect has
        /// to call iSNDfreechan_Orig itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2276)]
        public static void iSNDfreechan(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so storing or clearing a delegate in __HookSlots
            // takes effect on the next call.
            var fn = __HookSlots[2276u];
            if (fn is not null) {
                fn(c, m);
                // Returning here keeps the original body from running after the delegate.
                return;
            }
            iSNDfreechan_Orig(c, m);
        }

        /// <summary>
        /// Takes the record index in A0 and changes guest state only through mem and the CpuContext
        /// registers; V0, V1, A1, A2, A3, T0 and T1 are overwritten on every path, and T2 on paths
        /// that run the scan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDfreechan_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here, before any register is changed.
            var mem = (PSMemory)m;

            // c.T0 = 0x00000000
            c.T0 = 0u;
            // Each PgxpCpu call repeats the step just done using MIPS register numbers (2 is V0, 3
            // is V1, 4 is A0, 8 is T0 and so on) so tracking follows the plain integer result;
            // none of them run when CpuTracking is off.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
            // c.V0 = 0x80150000
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // c.V1 = c.V0 + 0xFFFF8B9C
            uint _t421 = c.V0;
            // 0x80150000 minus 29796 gives 0x80148B9C, the base block B; the same sum is rebuilt
            // later whenever the register holding it has been reused.
            c.V1 = c.V0 - 29796u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(0u - 29796u)), c.V1, _t421); }
            // c.V0 = c.A0 << 1
            uint _t422 = c.A0;
            // This shift-and-add chain multiplies A0 by 100: A0 = 3 gives 6, then 9, then 72, then
            // 75, and the final shift by 2 below makes 300, the byte offset of record 3.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, _t422); }
            // c.V0 = c.V0 + c.A0
            uint _t423 = c.V0;
            uint _t424 = c.A0;
            c.V0 = _t423 + _t424;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _t423, _t424); }
            // c.V0 = c.V0 << 3
            uint _t425 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, _t425); }
            // c.V0 = c.V0 + c.A0
            uint _t426 = c.V0;
            uint _t427 = c.A0;
            c.V0 = _t426 + _t427;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _t426, _t427); }
            // c.T1 = ptr<u32>(c.V1 + 148)
            c.T1 = mem.ReadU32(c.V1 + 148u);
            // T1 now holds the table pointer read from B+148, which is the address of record 0.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V1 + 148u, c.T1); }
            // c.V0 = c.V0 << 2
            uint _t428 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t428); }
            // c.A1 = c.T1 + c.V0
            uint _t429 = c.T1;
            uint _t430 = c.V0;
            // A1 is record A0's address, table + 100*A0.
            c.A1 = _t429 + _t430;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 9, 2, c.A1, _t429, _t430); }
            // c.A3 = ptr<u8>(c.A1 + 55)
            c.A3 = mem.ReadU8(c.A1 + 55u);
            // A3 holds record A0's byte 55, the key the scan compares against; a zero key skips
            // the scan and drops to the release at the end of the method.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            // if c.A3 == zero then
            if (c.A3 == 0u)
            {
                // c.A2 = 0xFFFFFFFF
                c.A2 = 4294967295u;
                // With a zero key only A2 is set; V1 still holds B and A1 still holds record A0's
                // address, both of which the closing release uses.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            }
            else
            {
                // c.A2 = 0xFFFFFFFF
                c.A2 = 4294967295u;
                // A2 starts at 0xFFFFFFFF and changes only if the scan finds a qualifying record
                // whose byte 54 is nonzero.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                // c.V1 = ptr<u8>(c.V1 + 17)
                c.V1 = mem.ReadU8(c.V1 + 17u);
                // The count at B+17 is a zero-extended byte, so the signed compare below sees 0 to
                // 255 and the loop runs only when the count is at least 1.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                // c.V0 = c.T0 < c.V1 ? 1 : 0
                uint _t40 = c.T0;
                uint _t41 = c.V1;
                c.V0 = ((int)_t40 < (int)_t41) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 3, c.V0, _t40, _t41); }

                // if c.V0 == zero then
                if (c.V0 == 0u)
                {
                    // c.A1 = c.T0
                    c.A1 = c.T0;
                    // With a count of 0, T0 and A1 stay 0 and A2 stays 0xFFFFFFFF, so both the T0
                    // == 1 and T0 == 2 tests below fail.
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
                }
                else
                {
                    // c.A1 = c.T0
                    c.A1 = c.T0;
                    // A1 becomes the loop index i from 0, T2 keeps the count as the bound and V1
                    // walks the table from record 0; A1 no longer points at record A0 until it is
                    // recomputed after the loop.
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
                    // c.T2 = c.V1
                    c.T2 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 3, c.T2); }
                    // c.V1 = c.T1
                    c.V1 = c.T1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 9, c.V1); }
                    // Each pass polls interrupts first, then tests record i: it qualifies when its
                    // byte 55 equals the key, its first word has the top bit clear (non-negative
                    // as signed) and its signed byte 11 is nonzero; record A0 itself is counted if
                    // it meets these tests.
                    while (true)
                    {
                        // Interrupts.Poll(c, m)
                        Interrupts.Poll(c, m);
                        // c.V0 = ptr<u8>(c.V1 + 55)
                        c.V0 = mem.ReadU8(c.V1 + 55u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        // if c.V0 == c.A3 then
                        if (c.V0 == c.A3)
                        {
                            // c.V0 = ptr<u32>(c.V1)
                            c.V0 = mem.ReadU32(c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                            // if c.V0 s>= zero then
                            if ((int)c.V0 >= 0)
                            {
                                // c.V0 = ptr<s8>(c.V1 + 11)
                                c.V0 = (uint)(sbyte)mem.ReadU8(c.V1 + 11u);
                                // Byte 11 is read sign-extended, so raw values 0x80 to 0xFF also
                                // count as nonzero here.
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                // if c.V0 != zero then
                                if (c.V0 != 0u)
                                {
                                    // c.V0 = ptr<u8>(c.V1 + 54)
                                    c.V0 = mem.ReadU8(c.V1 + 54u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    // if c.V0 == zero then
                                    if (c.V0 == 0u)
                                    {
                                        // c.T0 = c.T0 + 1
                                        uint _t340 = c.T0;
                                        c.T0 = c.T0 + 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 1, c.T0, _t340); }
                                    }
                                    else
                                    {
                                        // c.T0 = c.T0 + 1
                                        uint _t342 = c.T0;
                                        // A2 is overwritten on each qualifying record whose byte
                                        // 54 is set, so after the loop it holds the highest such
                                        // index: with count 3 and records 0 and 2 both qualifying
                                        // and flagged, A2 ends as 2 and T0 as 2.
                                        c.T0 = c.T0 + 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 1, c.T0, _t342); }
                                        // c.A2 = c.A1
                                        c.A2 = c.A1;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
                                    }
                                }
                            }
                        }
                        // c.A1 = c.A1 + 1
                        uint _t346 = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, _t346); }
                        // c.V0 = c.A1 < c.T2 ? 1 : 0
                        uint _t48 = c.A1;
                        uint _t49 = c.T2;
                        // The loop stops once i reaches the count, so a count of 3 visits i = 0, 1
                        // and 2.
                        c.V0 = ((int)_t48 < (int)_t49) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 10, c.V0, _t48, _t49); }

                        // if c.V0 == zero then
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        // c.V1 = c.V1 + 0x64
                        uint _t349 = c.V1;
                        // The 100-byte stride matches the 100*A0 offset, so V1 equals table +
                        // 100*i at the top of each pass.
                        c.V1 = c.V1 + 100u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 100, c.V1, _t349); }
                    }
                    // c.V1 = c.V1 + 0x64
                    uint _t351 = c.V1;
                    c.V1 = c.V1 + 100u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 100, c.V1, _t351); }
                }
                // c.V0 = 0x80150000
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // c.T1 = c.V0 + 0xFFFF8B9C
                uint _t433 = c.V0;
                // B and record A0's address are rebuilt because the scan reused V1 and A1; from
                // here T1 holds B, not the table pointer.
                c.T1 = c.V0 - 29796u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, unchecked((short)(0u - 29796u)), c.T1, _t433); }
                // c.V0 = c.A0 << 1
                uint _t434 = c.A0;
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, _t434); }
                // c.V0 = c.V0 + c.A0
                uint _t435 = c.V0;
                uint _t436 = c.A0;
                c.V0 = _t435 + _t436;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _t435, _t436); }
                // c.V0 = c.V0 << 3
                uint _t437 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, _t437); }
                // c.V0 = c.V0 + c.A0
                uint _t438 = c.V0;
                uint _t439 = c.A0;
                c.V0 = _t438 + _t439;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _t438, _t439); }
                // c.V1 = ptr<u32>(c.T1 + 148)
                c.V1 = mem.ReadU32(c.T1 + 148u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T1 + 148u, c.V1); }
                // c.V0 = c.V0 << 2
                uint _t440 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t440); }
                // c.A1 = c.V1 + c.V0
                uint _t441 = c.V1;
                uint _t442 = c.V0;
                // V1 holds the table pointer reread from B+148 and A1 is again table + 100*A0.
                c.A1 = _t441 + _t442;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 3, 2, c.A1, _t441, _t442); }
                // c.V0 = 1
                c.V0 = 1u;
                // Exactly one qualifying record (T0 == 1) releases record A0 and returns without
                // reading record A2.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // if c.T0 != c.V0 then
                if (c.T0 != c.V0)
                {
                    // c.V0 = c.A2 << 1
                    uint _t359 = c.A2;
                    c.V0 = c.A2 << 1;
                    // From here A3 becomes 100*A2 with the same chain as for A0: A2 = 2 gives 4,
                    // then 6, 48, 50 and finally 200; V0 then adds the table pointer to reach
                    // record A2.
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 1, c.V0, _t359); }
                }
                else
                {
                    // c.V0 = c.A2 << 1
                    uint _t361 = c.A2;
                    c.V0 = c.A2 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 1, c.V0, _t361); }
                    // ptr<s8>(c.A1 + 11) = zero
                    mem.WriteU8(c.A1 + 11u, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 11u, 0u); }
                    // c.V0 = ptr<u32>(c.T1 + 68)
                    c.V0 = mem.ReadU32(c.T1 + 68u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 68u, c.V0); }
                    // ptr<u32>(c.A1 + 16) = c.V0
                    mem.WriteU32(c.A1 + 16u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 16u, c.V0); }
                    // return
                    return;
                }
                // c.V0 = c.V0 + c.A2
                uint _t363 = c.V0;
                uint _t364 = c.A2;
                c.V0 = _t363 + _t364;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, _t363, _t364); }
                // c.V0 = c.V0 << 3
                uint _t365 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, _t365); }
                // c.V0 = c.V0 + c.A2
                uint _t366 = c.V0;
                uint _t367 = c.A2;
                c.V0 = _t366 + _t367;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, _t366, _t367); }
                // c.A3 = c.V0 << 2
                uint _t368 = c.V0;
                c.A3 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 2, 2, c.A3, _t368); }
                // c.V0 = c.A3 + c.V1
                uint _t369 = c.A3;
                uint _t370 = c.V1;
                c.V0 = _t369 + _t370;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 3, c.V0, _t369, _t370); }
                // c.V1 = ptr<s8>(c.V0 + 11)
                c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 11u);
                // V1 is record A2's byte 11, read sign-extended.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                // c.V0 = 2
                c.V0 = 2u;
                // Releasing two records needs record A2's byte 11 to be 2, A2 to differ from A0
                // and T0 to be exactly 2; every other case sets V1 to 0x80150000 and continues to
                // the byte-11 == 1 test further down.
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // if c.V1 == c.V0 and c.A0 != c.A2 then
                if (c.V1 == c.V0 && c.A0 != c.A2)
                {
                    // if c.T0 != c.V1 then
                    if (c.T0 != c.V1)
                    {
                        // c.V1 = 0x80150000
                        c.V1 = 2148859904u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    }
                    else
                    {
                        // c.V1 = 0x80150000
                        c.V1 = 2148859904u;
                        // With T0 == 2, record A0 and then record A2 each get byte 11 zeroed and
                        // the word from B+68 written to +16, and the method returns.
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        // ptr<s8>(c.A1 + 11) = zero
                        mem.WriteU8(c.A1 + 11u, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 11u, 0u); }
                        // c.V0 = ptr<u32>(c.T1 + 68)
                        c.V0 = mem.ReadU32(c.T1 + 68u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 68u, c.V0); }
                        // ptr<u32>(c.A1 + 16) = c.V0
                        mem.WriteU32(c.A1 + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 16u, c.V0); }
                        // c.V0 = ptr<u32>(c.T1 + 148)
                        c.V0 = mem.ReadU32(c.T1 + 148u);
                        // T1 still holds B, so the table pointer is reread from B+148 each time
                        // before adding A3 to reach record A2.
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 148u, c.V0); }
                        // c.V0 = c.A3 + c.V0
                        uint _t443 = c.A3;
                        uint _t444 = c.V0;
                        c.V0 = _t443 + _t444;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, _t443, _t444); }
                        // ptr<s8>(c.V0 + 11) = zero
                        mem.WriteU8(c.V0 + 11u, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 11u, 0u); }
                        // c.V0 = ptr<u32>(c.T1 + 148)
                        c.V0 = mem.ReadU32(c.T1 + 148u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1 + 148u, c.V0); }
                        // c.V1 = ptr<u32>(c.T1 + 68)
                        c.V1 = mem.ReadU32(c.T1 + 68u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T1 + 68u, c.V1); }
                        // c.V0 = c.A3 + c.V0
                        uint _t445 = c.A3;
                        uint _t446 = c.V0;
                        c.V0 = _t445 + _t446;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, _t445, _t446); }
                        // ptr<u32>(c.V0 + 16) = c.V1
                        mem.WriteU32(c.V0 + 16u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 16u, c.V1); }
                        // return
                        return;
                    }
                }
                else
                {
                    // c.V1 = 0x80150000
                    c.V1 = 2148859904u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                }
                // c.V0 = c.A2 << 1
                uint _t377 = c.A2;
                // Record A2's address is rebuilt into A3 from 100*A2 and the table pointer.
                c.V0 = c.A2 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 1, c.V0, _t377); }
                // c.V0 = c.V0 + c.A2
                uint _t378 = c.V0;
                uint _t379 = c.A2;
                c.V0 = _t378 + _t379;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, _t378, _t379); }
                // c.V0 = c.V0 << 3
                uint _t380 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, _t380); }
                // c.V0 = c.V0 + c.A2
                uint _t381 = c.V0;
                uint _t382 = c.A2;
                c.V0 = _t381 + _t382;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, _t381, _t382); }
                // c.V1 = ptr<u32>(c.V1 - 29648)
                uint _t447 = c.V1 - 29648u;
                // 0x80150000 minus 29648 is 0x80148C30, which is B+148, so this loads the same
                // table pointer as the other B+148 reads.
                c.V1 = mem.ReadU32(_t447);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, _t447, c.V1); }
                // c.V0 = c.V0 << 2
                uint _t383 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _t383); }
                // c.A3 = c.V0 + c.V1
                uint _t384 = c.V0;
                uint _t385 = c.V1;
                c.A3 = _t384 + _t385;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 2, 3, c.A3, _t384, _t385); }
                // c.V1 = ptr<s8>(c.A3 + 11)
                c.V1 = (uint)(sbyte)mem.ReadU8(c.A3 + 11u);
                // Only the value 1 in record A2's sign-extended byte 11 leads to the special case
                // below; any other value goes straight to releasing record A0.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                // c.V0 = 1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // if c.V1 != c.V0 then
                if (c.V1 != c.V0)
                {
                    // c.V0 = 0x80150000
                    c.V0 = 2148859904u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // c.V0 = c.V0 + 0xFFFF8B9C
                    uint _t398 = c.V0;
                    c.V0 = c.V0 - 29796u;
                    // V0 is set to B so the shared release below can read B+68.
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0u - 29796u)), c.V0, _t398); }
                }
                else
                {
                    // c.V0 = 0x80150000
                    c.V0 = 2148859904u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // if c.A0 == c.A2 then
                    if (c.A0 == c.A2)
                    {
                        // c.V0 = c.V0 + 0xFFFF8B9C
                        uint _t395 = c.V0;
                        // When A2 equals A0 and that record's byte 11 is 1, the byte is set to 2
                        // and the method returns with no release, so word +16 is left unchanged.
                        c.V0 = c.V0 - 29796u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0u - 29796u)), c.V0, _t395); }
                        // c.V0 = 2
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // ptr<s8>(c.A3 + 11) = c.V0
                        mem.WriteU8(c.A3 + 11u, unchecked((byte)(c.V0)));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A3 + 11u, c.V0); }
                        // return
                        return;
                    }
                    // c.V0 = c.V0 + 0xFFFF8B9C
                    uint _t392 = c.V0;
                    // A2 differs from A0 here, so record A2's byte 11 stays 1 and only record A0
                    // is released.
                    c.V0 = c.V0 - 29796u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0u - 29796u)), c.V0, _t392); }
                }
                // ptr<s8>(c.A1 + 11) = zero
                mem.WriteU8(c.A1 + 11u, 0);
                // Shared release of record A0: V0 holds B on every path reaching here, so byte 11
                // is zeroed and the B+68 word is copied into word +16.
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 11u, 0u); }
                // c.V0 = ptr<u32>(c.V0 + 68)
                uint _t448 = c.V0 + 68u;
                c.V0 = mem.ReadU32(_t448);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, _t448, c.V0); }
                // ptr<u32>(c.A1 + 16) = c.V0
                mem.WriteU32(c.A1 + 16u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 16u, c.V0); }
                // return
                return;
            }
            // ptr<s8>(c.A1 + 11) = zero
            mem.WriteU8(c.A1 + 11u, 0);
            // Reached only when the key at byte 55 is zero; V1 still holds B and A1 still holds
            // record A0's address, so the record is released with no scan.
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 + 11u, 0u); }
            // c.V0 = ptr<u32>(c.V1 + 68)
            c.V0 = mem.ReadU32(c.V1 + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 68u, c.V0); }
            // ptr<u32>(c.A1 + 16) = c.V0
            mem.WriteU32(c.A1 + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 16u, c.V0); }
        }

        /// <summary>
        /// Dispatcher for hook slot 2277, built like the one above: a registered delegate replaces
        /// iSNDgetchan_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2277)]
        public static void iSNDgetchan(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[2277u];
            if (fn is not null) {
                fn(c, m);
                return;
            }
            iSNDgetchan_Orig(c, m);
        }
    }
}
