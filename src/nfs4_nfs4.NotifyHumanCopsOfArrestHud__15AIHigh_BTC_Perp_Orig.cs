/*
 * Routines that work on an emulated CPU context and memory: each method reads its arguments from
 * A0/A1, keeps any value that must outlive a call in S registers saved on a stack frame in
 * emulated memory, and leaves its result in V0. Two of the routines walk the same array of object
 * pointers starting at 0x80110000+0xca0. That walk is bounded by a signed count read from
 * 0x80140000-0x2518. Each object's word at +596 indexes a pointer table at 0x80110000-0x266c.
 * Every register change is mirrored to PgxpCpu when Pgxp.CpuTracking is on, and each HookSlot
 * entry point runs the installed __HookSlots delegate instead of its _Orig body when one is
 * present.
 */
#pragma warning disable CS0219
#pragma warning disable CS0162
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Visits every slot of the shared pointer array. It calls HudOn for each object whose +608
        /// word has bit 0x200 set and whose +145 byte is nonzero. Each call gets A0 = the table
        /// entry picked by the object's +596 word, A1 = the caller's A0, A2 = 0 and A3 = the word
        /// at the caller's A0 + 108. It leaves no result of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NotifyHumanCopsOfArrestHud__15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)(object)m;
            uint oldSp = c.SP;
            // Reserves a 40-byte frame with S0..S3 at +16..+28 and RA at +32; the epilogue reads
            // them back and pops the same 40 bytes, so the caller gets its saved registers
            // unchanged.
            c.SP = c.SP - 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSp);
            psMem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // The argument moves to S2 because the HudOn call replaces A0 with a table entry; S
            // registers are the ones callees preserve, as the prologues here show.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            psMem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 counts the slots visited, starting from 0, and is compared against the bound on
            // each pass.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psMem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            uint baseAddr = c.V0;
            // S3 = 0x80110000 - 0x266c, the base of the pointer table indexed by each object's
            // +596 word.
            c.S3 = c.V0 - 0x266c;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)(-9836), c.S3, baseAddr);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psMem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            baseAddr = c.V0;
            // S0 is the cursor into the pointer array; it advances 4 bytes per pass in step with
            // S1.
            c.S0 = c.V0 + 0xca0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)3232, c.S0, baseAddr);
            psMem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            while (true)
            {
                // Interrupts.Poll runs once per pass, before the bound check.
                Interrupts.Poll(c, m);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The bound is reloaded from memory on every pass, so a count changed during a
                // HudOn call is used at the next comparison.
                c.V0 = psMem.ReadU32(c.V0 - 0x2518);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9496u, c.V0);
                uint lhs = c.S1;
                uint rhs = c.V0;
                // Signed comparison: a count of zero, or one with the top bit set, ends the loop
                // before any slot is read; a count of 3 visits slots 0, 1 and 2.
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                if (c.V0 == 0u) break;
                c.V1 = psMem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                c.V0 = psMem.ReadU32(c.V1 + 608);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608u, c.V0);
                uint prev = c.V0;
                c.V0 = c.V0 & 0x200;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)512, c.V0, prev);
                // Objects without bit 0x200 in their +608 word are skipped; only the cursor and
                // counter advance.
                if (c.V0 != 0u)
                {
                    c.V0 = psMem.ReadU8(c.V1 + 145);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A zero byte at +145 sets A1 but makes no call, so such an object has no
                    // effect.
                    if (c.V0 == 0u)
                    {
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    }
                    else
                    {
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.V0 = psMem.ReadU32(c.V1 + 596);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 596u, c.V0);
                        c.A3 = psMem.ReadU32(c.S2 + 108);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 108u, c.A3);
                        prev = c.V0;
                        // Index times 4 selects a 32-bit entry: a +596 value of 3 reads the word
                        // at S3 + 12 into A0.
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        uint offset = c.V0;
                        uint table = c.S3;
                        c.V0 = offset + table;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, offset, table);
                        c.A0 = psMem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        // RA is set to the return address before the call, as it would be for a
                        // real jump-and-link, so the callee sees the same register state.
                        c.RA = 0x800606d8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        HudOn__19AIHigh_BTC_HumanCopP15AIHigh_BTC_PerpiP8Car_tObj(c, m);
                    }
                }
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, prev);
                prev = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
            }
            // Restores the registers saved in the prologue; the stack pointer is raised only after
            // every read from the frame.
            c.RA = psMem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = psMem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = psMem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = psMem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psMem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, c.SP - 40);
        }

        /// <summary>
        /// Runs the delegate in hook slot 158 when one is installed; in that case the _Orig body is
        /// not called, so the hook fully replaces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(158)]
        public static void ClearForNewStage__15AIHigh_BTC_PerpP19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[158];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            ClearForNewStage__15AIHigh_BTC_PerpP19AIHigh_BTC_HumanCop_Orig(c, m);
        }

        /// <summary>
        /// Calls Clear__16AIHigh_BasicPerp on the object in A0, then resets several of that
        /// object's fields. It copies the +612 word from the object linked by A1's first word to
        /// the object linked by A0's first word. Last, it clears A1's +124 word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearForNewStage__15AIHigh_BTC_PerpP19AIHigh_BTC_HumanCop_Orig(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)(object)m;
            uint oldSp = c.SP;
            // 32-byte frame holding S0 at +16, S1 at +20 and RA at +24; the epilogue restores them
            // and pops 32 bytes.
            c.SP = c.SP - 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            psMem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // Both arguments are parked in S0 and S1 because the Clear call may overwrite A0 and
            // A1; A0 and A1 still hold them when that call is made.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            psMem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            psMem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.RA = 0x8006071cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Clear__16AIHigh_BasicPerp(c, m);
            // The first word of the A0 object is a pointer to a linked object; that object's +616
            // word is zeroed below.
            c.V1 = psMem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 0x1);
            // Fields +112, +116 and +124 are zeroed and +120 is set to 1, using the V0 = 1 loaded
            // just above.
            psMem.WriteU32(c.S0 + 112, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 112, 0u);
            psMem.WriteU32(c.S0 + 116, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0u);
            psMem.WriteU32(c.S0 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
            psMem.WriteU32(c.S0 + 124, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124, 0u);
            psMem.WriteU32(c.V1 + 616, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 616, 0u);
            // V0 becomes the +612 word of the object linked from the second argument, and it is
            // stored at +612 of the object linked from the first argument.
            c.V0 = psMem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.V1 = psMem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = psMem.ReadU32(c.V0 + 612);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 612u, c.V0);
            psMem.WriteU32(c.V1 + 612, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 612u, c.V0);
            // The second argument's +124 word is cleared last, after its linked object has already
            // been read.
            psMem.WriteU32(c.S1 + 124, (uint)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 124, 0u);
            c.RA = psMem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = psMem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psMem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, c.SP - 32);
        }

        /// <summary>
        /// Runs the delegate in hook slot 159 when one is installed; the hook then replaces the
        /// search entirely and is responsible for the V0 result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(159)]
        public static void CheckForActivation__15AIHigh_BTC_Perp(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[159];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            CheckForActivation__15AIHigh_BTC_Perp_Orig(c, m);
        }

        /// <summary>
        /// Searches the shared pointer array for the first table entry that qualifies against the
        /// object in A0 and returns it in V0, or 0 when none does. It makes no calls, so it builds
        /// no stack frame and keeps everything in T and A registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForActivation__15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)(object)m;
            c.T3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 4, c.T3);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.T0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            // The count is read once before the loop; the loop writes no memory, so the bound
            // cannot change during the search.
            c.T0 = psMem.ReadU32(c.T0 - 0x2518);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 9496u, c.T0);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint baseAddr = c.V0;
            // T2 is the same table base that NotifyHumanCopsOfArrestHud keeps in S3.
            c.T2 = c.V0 - 0x266c;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, (short)(-9836), c.T2, baseAddr);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            baseAddr = c.V0;
            // T1 = 0x80110000 + 0x44a4, the base of a second table whose records are 52 bytes
            // apart.
            c.T1 = c.V0 + 0x44a4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, (short)17572, c.T1, baseAddr);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            baseAddr = c.V0;
            c.A2 = c.V0 + 0xca0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)3232, c.A2, baseAddr);
            while (true)
            {
                Interrupts.Poll(c, m);
                uint lhs = c.A3;
                uint rhs = c.T0;
                // Same signed bound as in NotifyHumanCopsOfArrestHud: a zero or top-bit-set count
                // skips straight to returning 0.
                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 8, c.V0, lhs, rhs);
                if (c.V0 == 0u) break;
                c.V1 = psMem.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                c.V0 = psMem.ReadU32(c.V1 + 608);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 608u, c.V0);
                uint prev = c.V0;
                c.V0 = c.V0 & 0x200;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)512, c.V0, prev);
                // An object must have bit 0x200 in its +608 word and a nonzero +145 byte before
                // its table entry is examined.
                if (c.V0 != 0u)
                {
                    c.V0 = psMem.ReadU8(c.V1 + 145);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0u)
                    {
                        c.V0 = psMem.ReadU32(c.V1 + 596);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 596u, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        uint offset = c.V0;
                        uint table = c.T2;
                        c.V0 = offset + table;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, offset, table);
                        c.A1 = psMem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                        c.V0 = psMem.ReadU32(c.A1 + 28);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 28u, c.V0);
                        // A nonzero word at entry+28 disqualifies the entry, because V1 stays 0.
                        // Otherwise the entry's +124 word must be nonzero for the checks to go on.
                        if (c.V0 != 0u)
                        {
                            c.V1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                        }
                        else
                        {
                            c.V1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
                            c.V1 = psMem.ReadU32(c.A1 + 124);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 124u, c.V1);
                        }
                        if (c.V1 != 0u)
                        {
                            // A0 becomes the object linked from the argument's first word; bit 4
                            // of that object's +608 word accepts the entry at once.
                            c.A0 = psMem.ReadU32(c.T3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T3, c.A0);
                            c.V0 = psMem.ReadU32(c.A0 + 608);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 608u, c.V0);
                            prev = c.V0;
                            c.V0 = c.V0 & 0x4;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4, c.V0, prev);
                            bool found = c.V0 != 0u;
                            if (!found)
                            {
                                c.V1 = psMem.ReadU32(c.A1 + 100);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 100u, c.V1);
                                prev = c.V1;
                                // Computes idx*52 with shifts and adds: idx*2 + idx = 3*idx,
                                // shifted left 2 = 12*idx, plus idx = 13*idx, shifted left 2 =
                                // 52*idx. For example, idx 2 gives 104, so the record at T1 + 104
                                // is used.
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                                uint scaled = c.V0;
                                uint index = c.V1;
                                c.V0 = scaled + index;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, scaled, index);
                                prev = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                scaled = c.V0;
                                index = c.V1;
                                c.V0 = scaled + index;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, scaled, index);
                                prev = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                offset = c.V0;
                                table = c.T1;
                                c.V0 = offset + table;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, offset, table);
                                c.V1 = psMem.ReadU32(c.A0 + 648);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 648u, c.V1);
                                // The entry matches when the record's +444 word equals the word
                                // pointed to by the linked object's +648 field.
                                c.A0 = psMem.ReadU32(c.V0 + 444);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 444u, c.A0);
                                c.V0 = psMem.ReadU32(c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                                found = c.A0 == c.V0;
                            }
                            if (found)
                            {
                                // The search stops at the first match and returns that entry;
                                // later slots are not examined.
                                Interrupts.Poll(c, m);
                                c.V0 = c.A1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                                return;
                            }
                        }
                    }
                }
                prev = c.A2;
                c.A2 = c.A2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)4, c.A2, prev);
                prev = c.A3;
                c.A3 = c.A3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)1, c.A3, prev);
            }
            // Reached only when every slot up to the count has been checked with no match.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        /// <summary>
        /// Runs the delegate in hook slot 160 when one is installed, and otherwise the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(160)]
        public static void NewStage__20AIHigh_BTC_HumanPerpP19AIHigh_BTC_HumanCop(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[160];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            NewStage__20AIHigh_BTC_HumanPerpP19AIHigh_BTC_HumanCop_Orig(c, m);
        }
    }
}
