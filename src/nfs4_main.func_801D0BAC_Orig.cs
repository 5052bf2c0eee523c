/*
 * Keeps a table of 32-bit entries at guest address 0x801D582C in step with two 16-bit masks, by
 * emulating MIPS routines on a CpuContext register file and guest memory, with optional PGXP
 * tracking after each step. func_801D0BAC_Orig stores a new entry for an index. It updates bit
 * (index & 31) of the halfword at 0x801D5858 and of the halfword pointed to by the word at
 * 0x801D68B8, calls helper routines for indices 0, 4, 5 and 6, and returns the previous entry in
 * V0. It changes anything only while the halfword flag at 0x801D5828 is nonzero.
 * func_801D0CF4_Orig, reached through hook slot 26, saves and clears the pointed-to mask and word
 * inside a critical section, calls func_801D0E40, then writes zero to that flag. The public
 * wrappers let a registered hook replace a routine entirely.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

#pragma warning disable
namespace Recompiled
{
    /// <summary>
    /// Recompiled module: nfs4.
    /// </summary>
    public static partial class nfs4_main
    {
        /// <summary>
        /// Takes the entry index in A0 and the new value in A1. The 40-byte frame saves RA and
        /// S0–S4 so that the index, value and old entry survive the helper calls, and every path
        /// restores them with the old entry left in V0. Example: index 5 addresses 0x801D582C + 5 *
        /// 4 = 0x801D5840.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0BAC_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t0;
            uint t1;
            t0 = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, t0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            // Builds the table base 0x801D0000 + 22572 = 0x801D582C; A1 keeps it so the flag and
            // mask offsets below can be reached from it.
            c.A1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            t1 = c.A1;
            c.A1 = c.A1 + 22572u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)22572, c.A1, t1);
            t0 = c.S1;
            // Entries are 4 bytes, so the index is shifted left by 2 before the base is added.
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, t0);
            t0 = c.V0;
            t1 = c.A1;
            c.A0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 5, c.A0, t0, t1);
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S4 keeps the previous entry, which is the return value on every path.
            c.S4 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.A0, c.S4);
            // Storing the value already present changes nothing: there is no write, no mask update
            // and no helper call.
            if (c.S2 == c.S4)
            {
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
            }
            else
            {
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
                // Reads the halfword flag at base − 4 (0x801D5828). When it is zero, the old entry
                // is returned without the new value being stored. func_801D0CF4_Orig is the
                // routine here that writes zero to this flag.
                c.V0 = mem.ReadU16(c.A1 - 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 4u, c.V0);
                if (c.V0 == 0u)
                {
                    t0 = c.A1;
                    c.A2 = c.A1 - 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)(-4), c.A2, t0);
                }
                else
                {
                    t1 = c.A1;
                    c.A2 = c.A1 - 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)(-4), c.A2, t1);
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at 0x801D68B8 points to a 16-bit mask. Its current value is
                    // captured in V1, and the mask is then held at zero while the entry and bits
                    // are updated. At the end it is rewritten with the changed bit.
                    c.V0 = mem.ReadU32(c.V0 + 26808u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 26808u, c.V0);
                    c.V1 = mem.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                    mem.WriteU16(c.V0, (ushort)0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0u);
                    // A zero value clears the entry, and any other value is stored. Both branches
                    // edit bit (index & 31) of the captured mask and of the halfword at base + 44.
                    if (c.S2 == 0u)
                    {
                        t0 = c.V1;
                        c.S3 = c.V1 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 3, (ushort)65535, c.S3, t0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        t0 = c.S1;
                        t1 = c.V0;
                        // Forms the clear mask ~(1 << index). For index 5 this is 0xFFFFFFDF,
                        // which drops bit 5 from both the captured mask and the halfword at base +
                        // 44.
                        c.V0 = t1 << (int)(t0 & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)(t0 & 31), c.V0, t1);
                        t0 = 0u;
                        t1 = c.V0;
                        c.V0 = ~(t0 | t1);
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, t0, t1);
                        mem.WriteU32(c.A0, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
                        c.V1 = mem.ReadU16(c.A1 + 44u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 44u, c.V1);
                        t0 = c.S3;
                        t1 = c.V0;
                        c.S3 = t0 & t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 2, c.S3, t0, t1);
                        t0 = c.V1;
                        t1 = c.V0;
                        c.V1 = t0 & t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t0, t1);
                        mem.WriteU16(c.A1 + 44u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 44u, c.V1);
                    }
                    else
                    {
                        t0 = c.V1;
                        c.S3 = c.V1 & 65535u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 3, (ushort)65535, c.S3, t0);
                        c.V1 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        t0 = c.S1;
                        t1 = c.V1;
                        c.V1 = t1 << (int)(t0 & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, (int)(t0 & 31), c.V1, t1);
                        mem.WriteU32(c.A0, c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.A0, c.S2);
                        // A2 is base − 4, so A2 + 48 is the same halfword as the base + 44 used in
                        // the clearing branch.
                        c.V0 = mem.ReadU16(c.A2 + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 48u, c.V0);
                        t0 = c.S3;
                        t1 = c.V1;
                        // Sets the index bit; for index 5 this ORs in 0x20.
                        c.S3 = t0 | t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 19, 3, c.S3, t0, t1);
                        t0 = c.V0;
                        t1 = c.V1;
                        c.V0 = t0 | t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
                        mem.WriteU16(c.A2 + 48u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 48u, c.V0);
                    }
                    // Index 0 gets two helper calls. func_801D0730 receives A0 = 1 if the new
                    // value is zero, else 0. func_801D0740 then receives A0 = 3 with the same flag
                    // in A1. S0 is a saved register, so the flag survives the first call.
                    if (c.S1 != 0u)
                    {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        t0 = c.S2;
                        c.S0 = c.S2 < 1u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 18, (ushort)1, c.S0, t0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        // RA is loaded with the guest return address, as a jump-and-link would do,
                        // before the recompiled callee runs.
                        c.RA = 2149387376u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801D0730(c, m);
                        c.A0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 2149387388u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801D0740(c, m);
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    // V0 holds the constant 4 for this comparison. Indices 4, 5 and 6 each call
                    // func_801D0740 with A0 = 0, 1 and 2 respectively, and with A1 = 1 when the
                    // new value is zero.
                    if (c.S1 != c.V0)
                    {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        t0 = c.S2;
                        c.A1 = c.S2 < 1u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 18, (ushort)1, c.A1, t0);
                        c.RA = 2149387412u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801D0740(c, m);
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    if (c.S1 != c.V0)
                    {
                        c.V0 = 6u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 6u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        t0 = c.S2;
                        c.A1 = c.S2 < 1u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 18, (ushort)1, c.A1, t0);
                        c.RA = 2149387436u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801D0740(c, m);
                        c.V0 = 6u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    if (c.S1 != c.V0)
                    {
                        c.A0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    else
                    {
                        c.A0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        t0 = c.S2;
                        c.A1 = c.S2 < 1u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 18, (ushort)1, c.A1, t0);
                        c.RA = 2149387456u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_801D0740(c, m);
                    }
                    // The pointer is read again because the comparisons and calls overwrote V0.
                    // The captured mask, now with its updated bit, replaces the zero written
                    // earlier.
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 26808u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 26808u, c.V0);
                    mem.WriteU16(c.V0, (ushort)c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.V0, c.S3);
                }
                // Reloads the old entry into V0, because the helper calls and the comparison
                // constants used that register.
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
            }
            // Restores the saved registers from the same offsets the prologue used and releases
            // the 40-byte frame.
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            t0 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, t0);
        }

        // ---- Hook-slot wrapper ----
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(26)]
        public static void func_801D0CF4(CpuContext c, IMemory m)
        {
            // Reads slot 26 of __HookSlots. A non-null delegate runs instead of the recompiled
            // body and the original is skipped; otherwise func_801D0CF4_Orig runs.
            var hook = __HookSlots[26];
            if (hook != null) { hook(c, m); return; }
            func_801D0CF4_Orig(c, m);
        }
        /// <summary>
        /// Does its work only when the flag at 0x801D5828 (held in S0) is nonzero, and otherwise
        /// returns 0 in V0. The 24-byte frame saves S0 and RA, and S0 keeps the flag address across
        /// the calls so the final store can clear it. On the nonzero path, V0 ends up holding that
        /// address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0CF4_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t0;
            uint t1;
            t0 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, t0);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            t0 = c.S0;
            c.S0 = c.S0 + 22568u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)22568, c.S0, t0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.V0 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.RA = 2149387552u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The critical section is entered before the mask and word below are read and
                // changed.
                EnterCriticalSection_main(c, m);
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 26808u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 26808u, c.V0);
                c.A0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 + 26812u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 26812u, c.A0);
                c.V1 = mem.ReadU16(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                // Saves the current value of the halfword pointed to by 0x801D68B8 at flag + 50
                // (0x801D585A), next to the index-bit halfword at flag + 48.
                mem.WriteU16(c.S0 + 50u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 50u, c.V1);
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                c.A0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 + 26804u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 26804u, c.A0);
                // Saves the word pointed to by 0x801D68BC at flag + 52 (0x801D585C).
                mem.WriteU32(c.S0 + 52u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 52u, c.V1);
                // Zeroes the pointed-to mask, reads it back, and copies that readback into the
                // halfword pointed to by 0x801D68B4.
                mem.WriteU16(c.V0, (ushort)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0u);
                c.V0 = mem.ReadU16(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                mem.WriteU16(c.A0, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
                c.A0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 + 26812u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 26812u, c.A0);
                // 0x77770000 | 0x7777 gives 0x77777777. ANDing with it clears bits 3, 7, 11 and so
                // on up to 31, the top bit of every 4-bit group, in the word pointed to by
                // 0x801D68BC; for example, 0xFFFFFFFF becomes 0x77777777.
                c.V1 = 2004287488u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                t0 = c.V1;
                c.V1 = c.V1 | 30583u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)30583, c.V1, t0);
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 & t1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                c.RA = 2149387644u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D0E40(c, m);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                // Once the flag is cleared, func_801D0BAC_Orig returns the old entry without
                // storing anything or touching either mask.
                mem.WriteU16(c.V0, (ushort)0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0u);
            }
            // Restores RA and S0 and releases the 24-byte frame.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            t0 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t0);
        }

        // ---- Hook-slot wrapper ----
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(27)]
        public static void func_801D0D94(CpuContext c, IMemory m)
        {
            // Uses the same dispatch as slot 26: a delegate in slot 27 replaces func_801D0D94_Orig
            // entirely.
            var hook = __HookSlots[27];
            if (hook != null) { hook(c, m); return; }
            func_801D0D94_Orig(c, m);
        }
    }
}
