/*
 * Recompiled MIPS routines that manage a state word at 0x8013FBA4 (0x80140000 minus 1116). One
 * routine sets up, one tears down, and one reads an inverted 16-bit value from one of eight 8-byte
 * slots after the word. Setup runs only while the word is zero and stores 1. Teardown runs only
 * while it is nonzero and stores 0, so repeated calls of either do nothing. Hooked entries run a
 * registered __HookSlots delegate in place of the _Orig body, and each register operation is
 * mirrored into PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// One-time setup: if the state word is zero, it calls PadInitDirect, PadStartCom and
        /// func_800F24D4, sets the word to 1, then passes 0x800E4E08 to addtimer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800E4CF4_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint t1, t0;
            uint t0_orig, s0_orig, t2_orig;

            // A 32-byte frame holds S0, S1 and RA at offsets 16, 20 and 24. S0 and S1 are
            // callee-saved under the MIPS convention, so they keep the word's address across the
            // calls below.
            t1 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, t1); }
            b.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.S0 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            // The state word is read before RA is saved; only this loaded value decides whether
            // setup runs.
            c.V0 = b.ReadU32(c.S0 - 1116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 - 1116u, c.V0); }
            b.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            s0_orig = c.S0;
            // S1 keeps the word's own address so it can be passed to func_800F24D4 as the start of
            // its 84-byte block.
            c.S1 = c.S0 - 1116u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 16, (short)(-1116), c.S1, s0_orig); }
            b.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
            if (c.V0 == 0u)
            {
                c.A0 = 0x80140000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                t0_orig = c.A0;
                // 0x80140000 minus 1032 gives 0x8013FBF8, the first argument to PadInitDirect.
                c.A0 = c.A0 - 1032u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(-1032), c.A0, t0_orig); }
                t0 = c.A0;
                // The second argument is 34 bytes further on, 0x8013FC1A.
                c.A1 = c.A0 + 34u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, (short)34, c.A1, t0); }
                // RA is loaded with the address after the emulated jal so the callee sees the
                // return address it would on hardware.
                c.RA = 0x800E4D24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PadInitDirect(c, m);
                c.RA = 0x800E4D2Cu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PadStartCom(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.A1 = 84u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = 0x800E4D38u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800F24D4(c, m);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The 1 is stored after func_800F24D4, so the word ends as 1 whatever that call
                // left in the 84 bytes starting there.
                b.WriteU32(c.S0 - 1116u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 - 1116u, c.V0); }
                c.A0 = 0x800E0000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                t2_orig = c.A0;
                // 0x800E0000 plus 19976 (0x4E08) gives 0x800E4E08, the same value the teardown
                // routine hands to deltimer.
                c.A0 = c.A0 + 19976u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)19976, c.A0, t2_orig); }
                c.RA = 0x800E4D4Cu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                addtimer(c, m);
            }
            // Saved registers are restored on both paths, so callers see S0, S1 and RA unchanged.
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            t1 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, t1); }
        }

        /// <summary>
        /// Hook entry: a delegate in slot 1704 fully replaces the original body, which then never
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1704)]
        public static void func_800E4D60(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1704];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            func_800E4D60_Orig(c, m);
        }
        /// <summary>
        /// Teardown: if the state word is nonzero, it removes 0x800E4E08 through deltimer, calls
        /// PadStopCom and clears the word. On zero it only builds and unwinds a 24-byte frame
        /// holding S0 and RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800E4D60_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint t1;
            uint t2_orig;

            t1 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, t1); }
            b.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.S0 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            c.V0 = b.ReadU32(c.S0 - 1116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 - 1116u, c.V0); }
            b.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            if (c.V0 != 0u)
            {
                c.A0 = 0x800E0000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                t2_orig = c.A0;
                c.A0 = c.A0 + 19976u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)19976, c.A0, t2_orig); }
                c.RA = 0x800E4D88u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                deltimer(c, m);
                c.RA = 0x800E4D90u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PadStopCom(c, m);
                // The word is cleared last, so a later setup call will run its whole sequence
                // again.
                b.WriteU32(c.S0 - 1116u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 - 1116u, 0u); }
            }
            c.RA = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            t1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t1); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1705)]
        public static void func_800E4DA4(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1705];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            func_800E4DA4_Orig(c, m);
        }
        /// <summary>
        /// Returns in V0 the inverted halfword of slot A0, or 0 when the state word is zero or A0
        /// is 8 or more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800E4DA4_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint t1, a0;
            uint t4_orig, v1_orig, v0_orig, v0_2_orig, a0_orig, a1_orig, t0_orig;

            t1 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, t1); }
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // A1 keeps the word's address; the slots start 4 bytes past it.
            c.V1 = b.ReadU32(c.V0 - 1116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 1116u, c.V1); }
            v1_orig = c.V0;
            c.A1 = c.V0 - 1116u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)(-1116), c.A1, v1_orig); }
            b.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            // The zero check on the state word comes before the index check, so an inactive state
            // returns 0 for any index.
            if (c.V1 == 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                t4_orig = c.A0;
                // The compare is unsigned, so values that would be negative as signed integers
                // also fail and return 0.
                c.V0 = (c.A0 < 8u) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 4, (ushort)8, c.V0, t4_orig); }
                if (c.V0 == 0u)
                {
                    v0_orig = c.A0;
                    // The shifted value is discarded; the out-of-range path still returns 0.
                    c.V0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 3, c.V0, v0_orig); }
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
                else
                {
                    v0_2_orig = c.A0;
                    c.V0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 3, c.V0, v0_2_orig); }
                    a0_orig = c.A1;
                    c.A0 = c.A1 + 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 5, (short)4, c.A0, a0_orig); }
                    a1_orig = c.V0;
                    a0 = c.A0;
                    // Slot address is word + 4 + index*8. For index 2 it is 0x8013FBA4 + 4 + 16 =
                    // 0x8013FBB8. Slots 0 to 7 span 0x8013FBA8 to 0x8013FBE7, inside the 84 bytes
                    // passed to func_800F24D4.
                    c.A0 = a1_orig + a0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, a1_orig, a0); }
                    c.RA = 0x800E4DD8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    PAD_convert(c, m);
                    t0_orig = c.V0;
                    // PAD_convert's result already fits in 16 bits, so this mask leaves it
                    // unchanged.
                    c.V0 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, t0_orig); }
                }
            }
            c.RA = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            t1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t1); }
        }

        /// <summary>
        /// Hook entry for slot 1706; a registered delegate replaces the conversion entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1706)]
        public static void PAD_convert(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1706];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            PAD_convert_Orig(c, m);
        }
        /// <summary>
        /// Leaf routine with no stack frame. Reads the halfword 2 bytes into the block at A0 and
        /// returns its bitwise complement in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PAD_convert_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint r0;
            uint v0_orig, v0_2_orig;

            // The tracked op is Lh while the read is ReadU16. After the complement and the 16-bit
            // mask, sign or zero extension gives the same result.
            c.V0 = b.ReadU16(c.A0 + 2u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 2u, c.V0); }
            r0 = 0u;
            v0_orig = c.V0;
            // NOR with the zero register is a plain NOT. A halfword of 0xFFEF becomes 0x0010, and
            // 0xFFFF becomes 0, so bits clear in memory come out set.
            c.V0 = ~(r0 | v0_orig);
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 0, 2, c.V0, r0, v0_orig); }
            v0_2_orig = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, v0_2_orig); }
        }

        /// <summary>
        /// Hook entry for slot 1707. Its start address, 0x800E4E08, is the value the setup and
        /// teardown routines pass to addtimer and deltimer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1707)]
        public static void func_800E4E08(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1707];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            func_800E4E08_Orig(c, m);
        }
    }
}
