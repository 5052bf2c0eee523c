/*
 * Initializes, tears down and cleans up one screen object held in emulated memory, with the
 * object's address arriving in A0. The construction routine runs the base setup, stores a table
 * pointer at offset 96, fills seven 24-byte records at offset 100 from a static 16-byte-per-entry
 * table, zeroes four words after them, sets three halfwords and returns the object address in V0.
 * Each public entry point first checks its numbered slot in __HookSlots and runs the installed
 * hook instead of the _Orig body when one is present. Saved S0 and RA live in a 24-byte frame
 * below SP and are restored before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    public static unsafe partial class nfs4_front
    {
        // Function: 16tScreenCarSelect
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __16tScreenCarSelect_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes every IMemory passed in is a PSMemory, since the unaligned word
            // helpers and the 16/32-bit accessors used below are called on it.
            var mem = (PSMemory)m;
            System.UInt32 a3;
            System.UInt32 s0;
            a3 = c.SP;
            // Opens a 24-byte frame and saves S0 at SP+16 and RA at SP+20, so the caller's S0 and
            // RA survive the nested calls below.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((System.Int16)(-24)), c.SP, a3);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // S0 keeps the object address for the whole routine, because the call to __7tScreen
            // may change A0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is loaded with the emulated return address before each call, as the emulated code
            // would, so callees that read RA see the expected value.
            c.RA = 0x8003ae6cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Base setup runs first with A0 still equal to the object address. The table pointer
            // is written at +96 only after it returns.
            __7tScreen(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            a3 = c.V0;
            // A2 points at the source table, 0x80050000 + 9300, and record i is read from A2 +
            // i*16. A1 holds the constant 6 that is stored in every record.
            c.A2 = c.V0 + 9300u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((System.Int16)9300), c.A2, a3);
            c.A1 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            s0 = c.V0;
            c.V0 = s0 + 7352u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((System.Int16)7352), c.V0, s0);
            // Stores 0x80011CB8 at object+96. Cleanup later reads a signed halfword at +120 and a
            // function address at +124 through this pointer.
            mem.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
            c.V0 = 0xffffffffu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 286u, unchecked((System.UInt16)0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 286u, 0);
            // V0 is 0xFFFFFFFF, so the halfword at +288 becomes 0xFFFF, while +286 and +290 are
            // zeroed.
            mem.WriteU16(c.S0 + 288u, unchecked((System.UInt16)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 288u, c.V0);
            mem.WriteU16(c.S0 + 290u, unchecked((System.UInt16)0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 290u, 0);
            // The first loop runs with A0 as the record index 0..6 and builds one 24-byte record
            // per pass.
            while (true)
            {
                // Polls emulated interrupts once per iteration so a long loop still lets them be
                // serviced.
                Interrupts.Poll(c, m);
                var s2 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, s2);
                var s4 = c.V0;
                // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword of
                // the counter. For 0..6 the value does not change.
                c.V0 = (System.UInt32)((System.Int32)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, s4);
                var a4 = c.V0;
                // These steps compute V1 = object + 100 + i*24 as (i*2 + i) << 3. For example, i =
                // 2 gives 48, so record 2 starts at object+148.
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, a4);
                var s1 = c.V1;
                var s3 = c.V0;
                c.V1 = s1 + s3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, s1, s3);
                var v1_1 = c.V1;
                c.V1 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, v1_1);
                var v1_2 = c.V1;
                c.V1 = c.V1 + 100u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((System.Int16)100), c.V1, v1_2);
                var s0_2 = c.S0;
                var v1_3 = c.V1;
                c.V1 = s0_2 + v1_3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, s0_2, v1_3);
                var v0_1 = c.V0;
                // V0 = A2 + i*16 selects the source entry. For i = 2 that is 0x80052454 + 32 =
                // 0x80052474.
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v0_1);
                var v0_2 = c.V0;
                var a2_1 = c.A2;
                c.V0 = v0_2 + a2_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, v0_2, a2_1);
                // Each left/right pair assembles one 32-bit word from an address that may not be
                // aligned. The first word comes from bytes 0..3, the second from bytes 4..7. A3
                // and T0 act as scratch, so their old contents are lost.
                c.A3 = unchecked(mem.ReadWordLeft(c.A3, c.V0 + 3u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.A3 = unchecked(mem.ReadWordRight(c.A3, c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.T0 = unchecked(mem.ReadWordLeft(c.T0, c.V0 + 7u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = unchecked(mem.ReadWordRight(c.T0, c.V0 + 4u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                // The matching left/right stores write the two words to the destination, again
                // allowing unaligned addresses. The tracker gets invalidations here instead of
                // load and store records.
                mem.WriteWordLeft(c.V1 + 3u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 3u, c.A3);
                mem.WriteWordRight(c.V1, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.A3);
                mem.WriteWordLeft(c.V1 + 7u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 7u, c.T0);
                mem.WriteWordRight(c.V1 + 4u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4u, c.T0);
                // The second half of the copy moves bytes 8..15, so each record's first 16 bytes
                // duplicate one source entry.
                c.A3 = unchecked(mem.ReadWordLeft(c.A3, c.V0 + 11u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.A3 = unchecked(mem.ReadWordRight(c.A3, c.V0 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.T0 = unchecked(mem.ReadWordLeft(c.T0, c.V0 + 15u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = unchecked(mem.ReadWordRight(c.T0, c.V0 + 12u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                mem.WriteWordLeft(c.V1 + 11u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 11u, c.A3);
                mem.WriteWordRight(c.V1 + 8u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 8u, c.A3);
                mem.WriteWordLeft(c.V1 + 15u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 15u, c.T0);
                mem.WriteWordRight(c.V1 + 12u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 12u, c.T0);
                var v0_3 = c.A0;
                c.V0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((System.Int16)1), c.V0, v0_3);
                // The old index is stored as a halfword at record+22, before A0 advances to i+1.
                mem.WriteU16(c.V1 + 22u, unchecked((System.UInt16)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 22u, c.A0);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                var v0_4 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0_4);
                var v0_5 = c.V0;
                c.V0 = (System.UInt32)((System.Int32)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, v0_5);
                var v0_6 = c.V0;
                // The loop continues while the incremented index, sign-extended from 16 bits, is
                // below 7. That gives exactly seven records, ending at object+268.
                c.V0 = (System.Int32)c.V0 < 7 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((System.Int16)7), c.V0, v0_6);
                // Offsets +20 and +16 are zeroed on every pass, including the final one that
                // breaks.
                mem.WriteU16(c.V1 + 20u, unchecked((System.UInt16)0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 20u, 0);
                mem.WriteU16(c.V1 + 16u, unchecked((System.UInt16)0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 16u, 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                // The value 6 goes into record+18 here on passes that continue. The identical
                // store after the loop covers the last record, so all seven records get it.
                mem.WriteU16(c.V1 + 18u, unchecked((System.UInt16)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 18u, c.A1);
            }
            mem.WriteU16(c.V1 + 18u, unchecked((System.UInt16)c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V1 + 18u, c.A1);
            // The second loop clears four consecutive words starting at object+268, directly after
            // the last record.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            var a0_1 = c.A0;
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, a0_1);
            while (true)
            {
                Interrupts.Poll(c, m);
                var v0_7 = c.V0;
                // V0 holds counter << 16 at this point, so an arithmetic shift by 14 yields
                // counter*4. For example, counter 3 gives 0x30000 >> 14 = 12, which clears the
                // word at object+280.
                c.V0 = (System.UInt32)((System.Int32)c.V0 >> 14);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, v0_7);
                var s0_4 = c.S0;
                var v0_8 = c.V0;
                c.V0 = s0_4 + v0_8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, s0_4, v0_8);
                mem.WriteU32(c.V0 + 268u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 268u, 0);
                var v0_9 = c.A0;
                c.V0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((System.Int16)1), c.V0, v0_9);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                var v0_10 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0_10);
                var v0_11 = c.V0;
                c.V0 = (System.UInt32)((System.Int32)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, v0_11);
                var v0_12 = c.V0;
                // The loop stops once the counter reaches 4, leaving object+268 through object+283
                // zeroed.
                c.V0 = (System.Int32)c.V0 < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((System.Int16)4), c.V0, v0_12);
                if (c.V0 == 0u)
                {
                    break;
                }
                var a0_2 = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, a0_2);
            }
            var a0_3 = c.A0;
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, a0_3);
            // The object address is returned in V0. RA and S0 are then restored from the frame
            // before SP is popped.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = unchecked(mem.ReadU32(c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = unchecked(mem.ReadU32(c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            a3 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((System.Int16)24), c.SP, a3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(638)]
        public static void ___16tScreenCarSelect(CpuContext c, IMemory m)
        {
            // Slot 638: a non-null hook replaces the original body completely and the original is
            // not called.
            unchecked { var h = __HookSlots[638]; if (h is not null) { h(c, m); return; } }
            ___16tScreenCarSelect_Orig(c, m);
        }

        // Function: ___16tScreenCarSelect
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___16tScreenCarSelect_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            System.UInt32 a3;
            a3 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((System.Int16)(-24)), c.SP, a3);
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            a3 = c.V0;
            // Puts the same 0x80011CB8 pointer back at A0+96 before base teardown. Only RA needs
            // saving here, because S0 is not touched.
            c.V0 = c.V0 + 7352u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((System.Int16)7352), c.V0, a3);
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            mem.WriteU32(c.A0 + 96u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96u, c.V0);
            c.RA = 0x8003af80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 is never changed in this routine, so ___7tScreen receives the same object
            // address.
            ___7tScreen(c, m);
            c.RA = unchecked(mem.ReadU32(c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            a3 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((System.Int16)24), c.SP, a3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(639)]
        public static void Cleanup__16tScreenCarSelect(CpuContext c, IMemory m)
        {
            // Slot 639: a hook installed here runs instead of the cleanup body below.
            unchecked { var h = __HookSlots[639]; if (h is not null) { h(c, m); return; } }
            Cleanup__16tScreenCarSelect_Orig(c, m);
        }

        // Function: Cleanup__16tScreenCarSelect
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cleanup__16tScreenCarSelect_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            System.UInt32 a3;
            System.UInt32 a0;
            a3 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((System.Int16)(-24)), c.SP, a3);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // S0 holds the object address across three calls, because A0 is reloaded from it
            // before the base cleanup.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 0x8003afa4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The menu cleanup call runs first, then the base Cleanup__7tScreen, then the
            // dispatched call below. Reordering them changes what state each step sees.
            CleanupSpinningCarsMenu__Fv(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8003afacu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cleanup__7tScreen(c, m);
            // Reads the table pointer at object+96. That is the value the construction routine
            // stored unless something rewrote it in between.
            c.V0 = unchecked(mem.ReadU32(c.S0 + 96u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
            // The halfword at table+120 is sign-extended and added to the object address to form
            // A0 for the indirect call. A negative entry therefore moves A0 below the object.
            c.A0 = unchecked((System.UInt32)(System.Int32)(System.Int16)mem.ReadU16(c.V0 + 120u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 120u, c.A0);
            // The word at table+124 is the emulated address that Dispatcher.Call runs.
            c.V0 = unchecked(mem.ReadU32(c.V0 + 124u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 124u, c.V0);
            a3 = c.S0;
            a0 = c.A0;
            c.A0 = a3 + a0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, a3, a0);
            c.RA = 0x8003afc8u;
            // The target comes from memory, so which routine runs depends on the table contents at
            // call time.
            Dispatcher.Call(c, m, c.V0);
            c.RA = unchecked(mem.ReadU32(c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = unchecked(mem.ReadU32(c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            a3 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((System.Int16)24), c.SP, a3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(640)]
        public static void DrawOverlay__16tScreenCarSelectP8tOverlay(CpuContext c, IMemory m)
        {
            // Slot 640: without an installed hook, control passes to the DrawOverlay _Orig body
            // with the same context and memory.
            unchecked { var h = __HookSlots[640]; if (h is not null) { h(c, m); return; } }
            DrawOverlay__16tScreenCarSelectP8tOverlay_Orig(c, m);
        }
    }
}
