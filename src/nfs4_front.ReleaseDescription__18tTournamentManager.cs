/*
 * Frees, rebuilds and reads data tied to an object whose address arrives in A0, working on an
 * emulated MIPS register set and memory. The data is reached through the word at offset 24 of the
 * object. The release routine frees that block through purgememadr and zeroes the pointer. The
 * list routine reads a range description from the block and fills a zero-terminated array of
 * halfwords at offset 182 of the object. The getter runs that routine and returns the array's
 * address in V0. Each register move and memory access is also reported to the PGXP tracker while
 * its CPU tracking is on.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Dispatcher for slot 526. A non-null entry in __HookSlots[526] runs in place of the
        /// translated body, and the body is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(526)]
        public static void ReleaseDescription__18tTournamentManager(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the null check and the call use the same
            // delegate.
            var h = __HookSlots[526];
            if (h != null) { h(c, m); return; }
            ReleaseDescription__18tTournamentManager_Orig(c, m);
        }

        /// <summary>
        /// Takes the object in A0. If the word at object+24 is non-zero, it is passed in A0 to
        /// purgememadr and then cleared. A second call then finds zero and does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReleaseDescription__18tTournamentManager_Orig(CpuContext c, IMemory m)
        {
            // The IMemory given here must be a PSMemory, or this cast throws before any register
            // changes.
            PSMemory mm = (PSMemory)m;
            { var __old = c.SP; c.SP = (uint)(c.SP - 0x18); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, __old); }
            // Builds a 24-byte frame, with S0 at SP+16 and RA at SP+20. Both are saved because S0
            // is reused to hold the object across the call and RA is overwritten before it.
            mm.WriteU32(c.SP + 16, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (c.SP + unchecked((uint)0x10)), c.S0);
            { uint __old = c.A0; c.S0 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.A0); };
            mm.WriteU32(c.SP + 20, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + unchecked((uint)0x14)), c.RA);
            // The block pointer is loaded straight into A0, so it is already the argument for
            // purgememadr.
            c.A0 = mm.ReadU32(c.S0 + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.S0 + unchecked((uint)0x18)), c.A0);
            // A zero pointer means nothing is held. The call and the clear are then skipped and
            // the method just unwinds.
            if (c.A0 != 0)
            {
                // RA gets the return address the callee would see in the emulated code. Control
                // actually comes back when the C# call returns.
                c.RA = 0x800326C0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, (uint)(0x800326C0));
                nfs4_nfs4.purgememadr(c, m);
                // Clearing uses S0, which is expected to survive the call as a saved register.
                // Zeroing the pointer after the free keeps later calls from freeing the same block
                // again.
                mm.WriteU32(c.S0 + 24, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.S0 + unchecked((uint)0x18)), 0);
            }
            // Restores RA and S0 from the frame and pops the 24 bytes, so the caller sees both
            // registers unchanged.
            c.RA = mm.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + unchecked((uint)0x14)), c.RA);
            c.S0 = mm.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + unchecked((uint)0x10)), c.S0);
            { var __old = c.SP; c.SP = (uint)(c.SP + 0x18); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, __old); }
        }

        /// <summary>
        /// Dispatcher for slot 527. GetTrackList__18tTournamentManagerss calls this dispatcher, so
        /// a hook here also changes what that getter returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(527)]
        public static void UpdateTrackList__18tTournamentManagerss(CpuContext c, IMemory m)
        {
            var h = __HookSlots[527];
            if (h != null) { h(c, m); return; }
            UpdateTrackList__18tTournamentManagerss_Orig(c, m);
        }

        /// <summary>
        /// Leaf routine without a stack frame. It takes the object in A0 and two 16-bit values in
        /// A1 and A2, each sign-extended by shifting left and then arithmetically right by 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTrackList__18tTournamentManagerss_Orig(CpuContext c, IMemory m)
        {
            // Same required cast to PSMemory as in the release routine.
            PSMemory mm = (PSMemory)m;
            { uint __old = c.A0; c.T0 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 4, c.A0); };
            { uint __old = c.A1; c.A1 = c.A1 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, __old); }
            { uint __old = c.A1; c.A1 = unchecked((uint)((int)c.A1 >> 16)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, __old); }
            { uint __old = c.A1; c.V0 = c.A1 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 1, c.V0, __old); }
            { uint __a = c.V0, __b = c.A1; c.V0 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, __a, __b); }
            { uint __old = c.V0; c.V0 = c.V0 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, __old); }
            // V0 now holds A1*12 (A1*2, plus A1, times 4). The block pointer at object+24 is
            // loaded here, and the two together select a 12-byte record. With A1 = 1, V0 = 12.
            c.A0 = mm.ReadU32(c.T0 + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.T0 + unchecked((uint)0x18)), c.A0);
            { uint __old = c.A2; c.A2 = c.A2 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 16, c.A2, __old); }
            { uint __a = c.A0, __b = c.V0; c.V0 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, __a, __b); }
            // Reads the byte at offset 2 of that record and adds the sign-extended A2 to it. The
            // shifts and adds that follow turn the sum n into 84*n + 36 (n*4+n = 5n, times 4 =
            // 20n, plus n = 21n, times 4 = 84n).
            c.V1 = mm.ReadU8(c.V0 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            { uint __old = c.A2; c.A2 = unchecked((uint)((int)c.A2 >> 16)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 16, c.A2, __old); }
            { uint __a = c.V1, __b = c.A2; c.V1 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 6, c.V1, __a, __b); }
            { uint __old = c.V1; c.V0 = c.V1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, __old); }
            { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
            { uint __old = c.V0; c.V0 = c.V0 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, __old); }
            { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
            { uint __old = c.V0; c.V0 = c.V0 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, __old); }
            { uint __old = c.V0; c.V0 = c.V0 + 0x24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0x24), c.V0, __old); }
            { uint __a = c.A0, __b = c.V0; c.A0 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, __a, __b); }
            // A0 now points at an 84-byte record starting at block+36, whose byte 1 is the entry
            // count kept in T2 and byte 2 the first index. Example: a record byte of 3 and A2 = 2
            // give n = 5, so A0 = block + 456.
            c.T2 = mm.ReadU8(c.A0 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10); }
            c.A2 = mm.ReadU8(c.A0 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6); }
            { uint __old = c.T2; c.V0 = c.T2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 10, c.T2); };
            // With a count of zero no entries are written, and only the terminator at object+182
            // is stored below.
            if (c.V0 == 0)
            {
                c.A3 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            }
            else
            {
                // A3 is the loop index i and T1 holds the count. A2 walks the source index upward
                // from the first index.
                c.A3 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                { uint __old = c.V0; c.T1 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(9, 2, c.V0); };
                // The body runs exactly count times, 1 to 255. The exit test compares i+1 with the
                // count after the current entry has been computed.
                while (true)
                {
                    // Lets the runtime's interrupt handling run on each pass, since this loop
                    // stays inside translated code.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    { uint __old = c.A2; c.V1 = c.A2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 6, c.A2); };
                    { uint __old = c.A2; c.A2 = c.A2 + 0x1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, unchecked((short)0x1), c.A2, __old); }
                    { uint __old = c.A3; c.A1 = c.A3 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 7, 16, c.A1, __old); }
                    { uint __old = c.V1; c.V1 = c.V1 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, __old); }
                    { uint __old = c.V1; c.V1 = unchecked((uint)((int)c.V1 >> 16)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 16, c.V1, __old); }
                    { uint __old = c.V1; c.V0 = c.V1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, __old); }
                    { uint __a = c.V0, __b = c.V1; c.V0 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
                    { uint __old = c.V0; c.V0 = c.V0 << 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, __old); }
                    { uint __old = c.A3; c.A0 = c.A3 + 0x1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 7, unchecked((short)0x1), c.A0, __old); }
                    { uint __old = c.A0; c.A3 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 4, c.A0); };
                    { uint __old = c.A1; c.A1 = unchecked((uint)((int)c.A1 >> 15)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 15, c.A1, __old); }
                    { uint __a = c.T0, __b = c.A1; c.A1 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 8, 5, c.A1, __a, __b); }
                    { uint __old = c.A0; c.A0 = c.A0 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 16, c.A0, __old); }
                    // The block pointer is reloaded on every pass. The source index is
                    // sign-extended to 16 bits and scaled by 40 (idx*5, times 8), and A1 becomes
                    // object + 2*i through i<<16 followed by an arithmetic shift right by 15.
                    c.V1 = mm.ReadU32(c.T0 + 24);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.T0 + unchecked((uint)0x18)), c.V1);
                    { uint __old = c.A0; c.A0 = unchecked((uint)((int)c.A0 >> 16)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 16, c.A0, __old); }
                    { uint __a = c.V1, __b = c.V0; c.V1 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); }
                    // Reads the byte at block + 40*idx + 5412, sign-extends it from 8 bits and
                    // adds 0xD6 (214). A byte of 3 becomes 217, and a byte of 0xFF becomes -1 +
                    // 214 = 213.
                    c.V0 = mm.ReadU8(c.V1 + 5412);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    { uint __a = c.A0, __b = c.T1; c.A0 = (uint)((int)__a < (int)__b ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(4, 4, 9, c.A0, __a, __b); }
                    { uint __old = c.V0; c.V0 = c.V0 << 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 24, c.V0, __old); }
                    { uint __old = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 24)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 24, c.V0, __old); }
                    { uint __old = c.V0; c.V0 = c.V0 + 0xD6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xD6), c.V0, __old); }
                    // A0 is 1 while i+1 < count. When it is 0, the last entry is stored and the
                    // loop ends.
                    if (c.A0 == 0)
                    {
                        // Only the low 16 bits of the sum are stored, into the halfword at object
                        // + 182 + 2*i.
                        mm.WriteU16(c.A1 + 182, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.A1 + unchecked((uint)0xB6)), c.V0);
                        break;
                    }
                    // Same store for an entry that is not the last one; the next pass handles i+1.
                    mm.WriteU16(c.A1 + 182, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.A1 + unchecked((uint)0xB6)), c.V0);
                }
            }
            { uint __old = c.T2; c.V0 = c.T2 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 10, 1, c.V0, __old); }
            { uint __a = c.T0, __b = c.V0; c.V0 = __a + __b; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 2, c.V0, __a, __b); }
            // Ends the array with a zero halfword at object + 182 + 2*count, the first slot past
            // the last one written. Example: a count of 2 with first index 7 fills object+182 and
            // +184 from block+5692 and block+5732, then zeroes object+186.
            mm.WriteU16(c.V0 + 182, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, (c.V0 + unchecked((uint)0xB6)), 0);
        }

        /// <summary>
        /// Dispatcher for slot 528. A hook here runs instead of both the list update and the
        /// computation of the returned address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(528)]
        public static void GetTrackList__18tTournamentManagerss(CpuContext c, IMemory m)
        {
            var h = __HookSlots[528];
            if (h != null) { h(c, m); return; }
            GetTrackList__18tTournamentManagerss_Orig(c, m);
        }

        /// <summary>
        /// Takes the object in A0 and two 16-bit values in A1 and A2. It sign-extends them the same
        /// way the list routine does and forwards all three unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTrackList__18tTournamentManagerss_Orig(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            { var __old = c.SP; c.SP = (uint)(c.SP - 0x18); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, __old); }
            // S0 keeps the object across the call so the result address can be formed afterwards.
            // RA is saved at SP+20 because the call setup overwrites it.
            mm.WriteU32(c.SP + 16, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (c.SP + unchecked((uint)0x10)), c.S0);
            { uint __old = c.A0; c.S0 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.A0); };
            { uint __old = c.A1; c.A1 = c.A1 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, __old); }
            { uint __old = c.A2; c.A2 = c.A2 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 16, c.A2, __old); }
            { uint __old = c.A1; c.A1 = unchecked((uint)((int)c.A1 >> 16)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, __old); }
            mm.WriteU32(c.SP + 20, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + unchecked((uint)0x14)), c.RA);
            { uint __old = c.A2; c.A2 = unchecked((uint)((int)c.A2 >> 16)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 16, c.A2, __old); }
            // The update goes through its hook dispatcher rather than the _Orig body, so a hook on
            // slot 527 applies here.
            c.RA = 0x800327C8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, (uint)(0x800327C8));
            UpdateTrackList__18tTournamentManagerss(c, m);
            { uint __old = c.S0; c.V0 = c.S0 + 0xB6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 16, unchecked((short)0xB6), c.V0, __old); }
            // V0 was just set to object + 0xB6 (182), the start of the zero-terminated halfword
            // array, and is the return value. The restores below leave it untouched.
            c.RA = mm.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + unchecked((uint)0x14)), c.RA);
            c.S0 = mm.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + unchecked((uint)0x10)), c.S0);
            { var __old = c.SP; c.SP = (uint)(c.SP + 0x18); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0x18), c.SP, __old); }
        }

        /// <summary>
        /// Dispatcher for slot 529. A non-null hook runs in place of
        /// GetTrackToRace__18tTournamentManagerR10tTrackInfo_Orig and receives the same context and
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(529)]
        public static void GetTrackToRace__18tTournamentManagerR10tTrackInfo(CpuContext c, IMemory m)
        {
            var h = __HookSlots[529];
            if (h != null) { h(c, m); return; }
            GetTrackToRace__18tTournamentManagerR10tTrackInfo_Orig(c, m);
        }
    }
}
