/*
 * Runs a bit-driven dispatch over a table of up to 11 handler addresses, using an emulated MIPS
 * CPU context and memory. It ANDs a mask halfword with the halfwords behind two pointers stored at
 * fixed offsets from a shared base address. For each set bit i below 11, it writes the complement
 * of 1<<i through the first pointer and calls the handler in slot i if that slot is nonzero.
 * Passes repeat until the three-way AND is zero, while a flag halfword next to the table stays 1.
 * Afterwards it counts consecutive calls in which the two pointed-to halfwords still share a bit,
 * and on overflow it calls func_801D0E90 and clears the state; func_801D0E30 runs at the end.
 * func_801D0BAC forwards to its own _Orig unless a mod fills hook slot 25.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Static class containing all recompiled functions.
    /// Uses NoInlining to preserve function boundaries for mods.
    /// </summary>
    public static partial class nfs4_main
    {
        /// <summary>func_801D09DC: recompiled function.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D09DC_Orig(CpuContext c, IMemory m)
        {
            // Cast to PSMemory for typed reads and writes; the untyped m is still what gets passed
            // on to callees.
            var ps = (PSMemory)m;
            // Opens a 40-byte frame in emulated stack memory: RA goes to SP+36 and S4 down to S0
            // to SP+32 through SP+16, and all are reloaded from the same slots before SP is
            // restored.
            c.SP -= 40;
            // Each Pgxp call mirrors the operation just performed into the PGXP tracker, and only
            // when CpuTracking is on; its numeric arguments are MIPS register indices (29 is SP,
            // 17 is S1, 31 is RA).
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, c.SP + 40);
            ps.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 becomes the shared base 2149384192 plus 22568; later fields are addressed
            // relative to it: +2 is a flag, +4 the handler table, +48 the mask.
            c.S1 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            // The old_ locals keep the pre-update value so the Pgxp call can relate the new value
            // to its source.
            var old_s1 = c.S1;
            c.S1 += 22568;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)22568), c.S1, old_s1);
            ps.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            ps.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            ps.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            ps.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // A zero halfword at base+22568 makes the function call func_801D0E90 and then
            // func_801D0E30 before any dispatch.
            c.V0 = ps.ReadU16(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 2149384192;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = ps.ReadU32(c.V0 + 26804);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 26804, c.V0);
                // A1 gets the halfword behind the pointer at base+26804 and A0 the address
                // base+68, as the arguments for func_801D0E90.
                c.A1 = ps.ReadU16(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0, c.A1);
                c.A0 = 2149384192;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var old_a0_e = c.A0;
                c.A0 += 68;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)68), c.A0, old_a0_e);
                // RA is set to the return address a MIPS jal would leave, before each direct call.
                c.RA = 2149386796;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D0E90(c, m);
                c.RA = 2149386804;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D0E30(c, m);
            }
            c.A0 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = ps.ReadU32(c.A0 + 26804);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 26804, c.A0);
            // Pending bits are the AND of three halfwords: the mask at base+22616, the one behind
            // the pointer at base+26804, and the one behind the pointer at base+26808; for example
            // 0x0005 & 0x0007 & 0x000D gives 0x0005, so bits 0 and 2.
            c.V1 = ps.ReadU16(c.S1 + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 48, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The halfword at base+22570 stays 1 for the whole dispatch and is reset to 0 just
            // before the closing call to func_801D0E30.
            ps.WriteU16(c.S1 + 2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2, c.V0);
            c.V0 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 26808);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 26808, c.V0);
            c.A0 = ps.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0, c.A0);
            c.V0 = ps.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
            var and_v1 = c.V1;
            var and_a0 = c.A0;
            c.V1 = and_v1 & and_a0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, and_v1, and_a0);
            var and_v0 = c.V0;
            var and_v1_b = c.V1;
            c.V0 = and_v0 & and_v1_b;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, and_v0, and_v1_b);
            // With nothing pending, S0 is 0 and the dispatch loop is skipped.
            if (c.V0 == 0)
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            else
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                // S3 holds the constant 1 that is shifted into per-index bits; S4 is the start of
                // the handler table, one 4-byte address per index.
                c.S3 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                var old_s1_s4 = c.S1;
                c.S4 = c.S1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, unchecked((short)4), c.S4, old_s1_s4);
                // Each outer pass walks the bits captured in S0, then re-reads the three halfwords
                // and repeats until their AND is zero.
                while (true)
                {
                    // Interrupts.Poll runs once on every pass of both loops.
                    Interrupts.Poll(c, m);
                    if (c.S0 == 0)
                    {
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    }
                    else
                    {
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        // S2 steps through the handler table in lockstep with index S1, 4 bytes
                        // per index.
                        c.S2 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            var old_s1_slt = c.S1;
                            // Indexes stop at 10, so at most 11 handlers run per pass; bits 11 and
                            // above in S0 are not dispatched.
                            c.V0 = ((int)c.S1 < (int)11) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)11), c.V0, old_s1_slt);
                            if (c.V0 == 0)
                            {
                                var old_s0_exit = c.S0;
                                c.V0 = c.S0 & 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)1), c.V0, old_s0_exit);
                                break;
                            }
                            var old_s0_bit = c.S0;
                            c.V0 = c.S0 & 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)1), c.V0, old_s0_bit);
                            // For a clear bit, only the shift is computed; nothing is written or
                            // called.
                            if (c.V0 == 0)
                            {
                                var shift_s1 = c.S1;
                                var shift_s3 = c.S3;
                                // The shift amount is masked to 0..31 as MIPS sll does; with S1 at
                                // most 10, the mask never changes it.
                                c.V0 = shift_s3 << (((int)shift_s1 & 31) & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, ((int)shift_s1 & 31) & 31, c.V0, shift_s3);
                            }
                            else
                            {
                                var shift_s1 = c.S1;
                                var shift_s3 = c.S3;
                                c.V0 = shift_s3 << (((int)shift_s1 & 31) & 31);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, ((int)shift_s1 & 31) & 31, c.V0, shift_s3);
                                c.V1 = 2149384192;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                c.V1 = ps.ReadU32(c.V1 + 26804);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 26804, c.V1);
                                // NOR with zero is a bitwise NOT: for index 2 the shifted value
                                // 0x0004 becomes 0xFFFB in the low halfword, written through the
                                // pointer at base+26804 before the handler runs.
                                var nor_zero = 0u;
                                var nor_v0 = c.V0;
                                c.V0 = ~(nor_zero | nor_v0);
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, nor_zero, nor_v0);
                                ps.WriteU16(c.V1, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                                c.V0 = ps.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                // A zero table entry skips the call; otherwise Dispatcher.Call
                                // runs the emulated function at that address. S0, S2 and S4 are
                                // read again after it, so the loop depends on them surviving the
                                // call as MIPS callee-saved registers.
                                if (c.V0 != 0)
                                {
                                    c.RA = 2149386936;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                            var old_s2 = c.S2;
                            c.S2 += 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)4), c.S2, old_s2);
                            var old_s0_srl = c.S0;
                            // S0 shifts right so the next index's bit lands in bit 0; once its low
                            // 16 bits are empty, the inner loop ends early, still incrementing S1
                            // like the normal path.
                            c.S0 = c.S0 >> 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 16, 1, c.S0, old_s0_srl);
                            var old_s0_mask = c.S0;
                            c.V0 = c.S0 & 65535;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)65535), c.V0, old_s0_mask);
                            if (c.V0 == 0)
                            {
                                var old_s1_end = c.S1;
                                c.S1 += 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old_s1_end);
                                break;
                            }
                            var old_s1_inc = c.S1;
                            c.S1 += 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old_s1_inc);
                        }
                    }
                    // Re-reads the same three halfwords as before the loop; the mask is reached
                    // here by its absolute address base+22616, which equals S1+48 at entry.
                    c.A0 = 2149384192;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = ps.ReadU32(c.A0 + 26804);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 26804, c.A0);
                    c.V1 = 2149384192;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = ps.ReadU16(c.V1 + 22616);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 22616, c.V1);
                    c.V0 = 2149384192;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 26808);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 26808, c.V0);
                    c.A0 = ps.ReadU16(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A0, c.A0);
                    c.V0 = ps.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                    var loop_and_v1 = c.V1;
                    var loop_and_a0 = c.A0;
                    c.V1 = loop_and_v1 & loop_and_a0;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, loop_and_v1, loop_and_a0);
                    var loop_and_v0 = c.V0;
                    var loop_and_v1_b = c.V1;
                    c.V0 = loop_and_v0 & loop_and_v1_b;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, loop_and_v0, loop_and_v1_b);
                    if (c.V0 == 0) break;
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                }
                // V0 is always 0 here, since the outer loop only exits on a zero AND.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            }
            // After dispatch, only the two pointed-to halfwords are ANDed, without the mask.
            c.A1 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = ps.ReadU32(c.A1 + 26804);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 26804, c.A1);
            c.A2 = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A2 = ps.ReadU32(c.A2 + 26808);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 26808, c.A2);
            c.V0 = ps.ReadU16(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
            c.V1 = ps.ReadU16(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2, c.V1);
            var final_and_v0 = c.V0;
            var final_and_v1 = c.V1;
            c.V0 = final_and_v0 & final_and_v1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, final_and_v0, final_and_v1);
            if (c.V0 != 0)
            {
                // The word at base+26816 counts consecutive calls in which that AND is nonzero; a
                // zero AND resets it to 0 in the else branch.
                c.V0 = 2149384192;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var old_v0_addr = c.V0;
                c.V0 += 26816;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)26816), c.V0, old_v0_addr);
                c.V1 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                var old_v1_count = c.V1;
                c.V1 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, old_v1_count);
                var old_a0_count = c.A0;
                // The old count decides the path: old values 0 through 2048 just store count+1, so
                // the counter reaches 2049. The next nonzero call sees 2049, fails the test and
                // takes the reset path, which makes it the 2050th consecutive nonzero call.
                c.A0 = ((int)c.A0 < (int)2049) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 4, unchecked((short)2049), c.A0, old_a0_count);
                if (c.A0 != 0)
                {
                    ps.WriteU32(c.V0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                }
                else
                {
                    ps.WriteU32(c.V0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                    // func_801D0E90 receives base+96 and the two halfword values; afterwards the
                    // counter and the halfword behind the pointer at base+26804 are both set to 0.
                    c.A0 = 2149384192;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var old_a0_ea = c.A0;
                    c.A0 += 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)96), c.A0, old_a0_ea);
                    c.A1 = ps.ReadU16(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1, c.A1);
                    c.A2 = ps.ReadU16(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2, c.A2);
                    c.RA = 2149387104;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801D0E90(c, m);
                    c.V0 = 2149384192;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 26804);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 26804, c.V0);
                    c.At = 2149384192;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    ps.WriteU32(c.At + 26816, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 26816, 0u);
                    ps.WriteU16(c.V0, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0, 0u);
                }
            }
            else
            {
                c.At = 2149384192;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ps.WriteU32(c.At + 26816, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 26816, 0u);
            }
            c.At = 2149384192;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Clears the flag that was set to 1 before dispatch, then calls func_801D0E30 on every
            // path.
            ps.WriteU16(c.At + 22570, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.At + 22570, 0u);
            c.RA = 2149387148;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D0E30(c, m);
            // Restores the saved registers and the frame, so the caller sees S0..S4, RA and SP as
            // they were on entry.
            c.RA = ps.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S4 = ps.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = ps.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var old_sp_o = c.SP;
            c.SP += 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, old_sp_o);
        }
        /// <summary>func_801D0BAC: recompiled function.</summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(25)]
        public static void func_801D0BAC(CpuContext c, IMemory m)
        {
            // Slot 25 of __HookSlots lets a mod replace this function: a non-null delegate runs
            // instead and func_801D0BAC_Orig is skipped entirely.
            var hook = __HookSlots[25];
            if (hook != null) { hook(c, m); return; }
            func_801D0BAC_Orig(c, m);
        }
    }
}
