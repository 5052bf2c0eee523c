/*
 * Sets up a file-table record at the fixed address 0x80140000-572 from caller arguments and a
 * caller-supplied buffer, then reads per-handle entries back out of that buffer.
 * FILE_initwithmem_Orig fills the record once: the count, two sizes and the buffer address from
 * A3. It then asks FILE_overhead for a byte total and passes the buffer and that total to
 * func_800F24D4. After that it stores a pointer just past count 48-byte entries, may call CD_Init,
 * and finally calls initfileio. FILE_opstatus_Orig and FILE_operror_Orig turn a handle's top byte
 * into an index into those 48-byte entries, starting at the buffer address kept at record +24. The
 * _Orig bodies work on emulated MIPS registers in CpuContext, while each public wrapper runs a
 * hook from __HookSlots in place of the body when one is registered.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns 1 in V0 after a first-time setup, or 0 when the count word at 0x80140000-572 is
        /// already non-zero. Inputs are A0, A1 and A2, each replaced by 24, 2048 or 10 when zero,
        /// plus a buffer address in A3. S0, S1, S2 and RA are saved in a 32-byte frame and restored
        /// on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FILE_initwithmem_Orig(CpuContext c, IMemory m)
        {
            // The cast throws if m is any IMemory other than PSMemory.
            var mem = (PSMemory)m;
            uint a, t, u;

            a = c.SP;
            c.SP = c.SP - 32;
            // Each PgxpCpu call mirrors the operation just before it, using MIPS register numbers
            // (29 SP, 16 to 18 S0 to S2, 31 RA), and runs only while Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, a);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 keeps the A1 argument because it survives the calls below; it is handed again to
            // FILE_overhead and to CD_Init.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            mem.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // Both branches save S0 the same way; only the zero branch substitutes the default 24
            // into A0.
            if (c.A0 != 0)
            {
                mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                c.A0 = 24;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }

            // if (A1 == 0) { A1 = 2048 }
            if (c.S1 == 0)
            {
                c.S1 = 2048;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }

            // if (A2 == 0) { A2 = 10; S2 = 0x80140000 } else { S2 = 0x80140000 }
            if (c.A2 != 0)
            {
                // S2 anchors the 0x80140000 page, and every record field is reached through S0 =
                // S2 - 572.
                c.S2 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            }
            else
            {
                c.S2 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                c.A2 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            }

            // V0 = *(u32*)(S2 - 572)
            c.V0 = mem.ReadU32(c.S2 - 572);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 - 572, c.V0);

            // if (V0 != 0) skip the setup and return 0
            if (c.V0 != 0)
            {
                t = c.S2;
                c.S0 = c.S2 - 572;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, unchecked((short)-572), c.S0, t);

                // On this path the record is left untouched; S0 is restored from the frame, so
                // only V0 = 0 reaches the caller.
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                t = c.S2;
                c.S0 = c.S2 - 572;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, unchecked((short)-572), c.S0, t);

                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.V0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // Record layout: +0 count (A2), +4 A0, +8 the constant 255, +24 the buffer from
                // A3, and +28 filled later. A2 is never zero here because of the default, so this
                // store makes any later call take the early-exit branch.
                mem.WriteU32(c.S2 - 572, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S2 - 572, c.A2);
                mem.WriteU32(c.S0 + 4, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 4, c.A0);
                mem.WriteU32(c.S0 + 8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                mem.WriteU32(c.S0 + 24, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 24, c.A3);

                // RA is given the address the callee would return to, so hooks or callee code that
                // read RA see the expected value.
                c.RA = 0x800EC638u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // FILE_overhead gets the defaulted A0, A1 (= S1) and A2 and returns a byte total
                // in V0; with 24, 2048 and 10 that total is 43360.
                FILE_overhead(c, m);

                // The buffer address is reread from record +24 because the call may change
                // A-registers; the buffer and the total from FILE_overhead become the two
                // arguments of func_800F24D4.
                c.A0 = mem.ReadU32(c.S0 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.RA = 0x800EC644u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800F24D4(c, m);

                // The count is reread from +0, and the word at 0x80140000-4296 is loaded because
                // it decides below whether CD_Init runs.
                c.V1 = mem.ReadU32(c.S2 - 572);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 - 572, c.V1);
                c.A0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 4296);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 4296, c.A0);

                // V1 = *(u32*)(S0 + 24) + V1 * 48
                t = c.V1;
                // (V1*2 + V1) << 4 equals V1*48, so a count of 10 gives 480 and +28 ends up
                // holding buffer + 480, the first byte past ten 48-byte entries.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t);
                t = c.V0;
                u = c.V1;
                c.V0 = t + u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, u);
                c.V1 = mem.ReadU32(c.S0 + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24, c.V1);
                t = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
                t = c.V1;
                u = c.V0;
                c.V1 = t + u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, u);

                // Both branches store the +28 pointer; only a zero word at -4296 leads on to
                // CD_Init.
                if (c.A0 != 0)
                {
                    mem.WriteU32(c.S0 + 28, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 28, c.V1);
                }
                else
                {
                    mem.WriteU32(c.S0 + 28, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 28, c.V1);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);

                    // A3 = 0x800F0000 - 9860
                    c.A3 = 0x800F0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    // A0 comes back from record +4 and A1 from S1, so CD_Init receives the same
                    // defaulted sizes that FILE_overhead used.
                    c.A0 = mem.ReadU32(c.S0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4, c.A0);

                    t = c.A3;
                    c.A3 = c.A3 - 9860;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)-9860), c.A3, t);

                    // A2 = V1 + A0 * 76
                    t = c.A0;
                    // The chain scales A0 by 4, 5, 20, 19 and then 76; with A0 = 24 it adds 1824
                    // bytes past the +28 pointer.
                    c.A2 = c.A0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 4, 2, c.A2, t);
                    t = c.A2;
                    u = c.A0;
                    c.A2 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, t, u);
                    t = c.A2;
                    c.A2 = c.A2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, t);
                    t = c.A2;
                    u = c.A0;
                    c.A2 = t - u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 4, c.A2, t, u);
                    t = c.A2;
                    c.A2 = c.A2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 2, c.A2, t);
                    t = c.V1;
                    u = c.A2;
                    c.A2 = t + u;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 6, c.A2, t, u);

                    c.RA = 0x800EC698u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CD_Init(c, m);

                    t = c.V0;
                    // Sltiu with 1 sets V0 to 1 only when CD_Init returned exactly 0, because any
                    // other value, negatives included, is unsigned and at least 1. The result
                    // overwrites the -4296 word tested above.
                    c.V0 = c.V0 < 1 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)1), c.V0, t);

                    c.At = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    mem.WriteU32(c.At - 4296, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4296, c.V0);
                }

                c.RA = 0x800EC6ACu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // initfileio runs on every first-time setup, whether or not CD_Init was called.
                initfileio(c, m);

                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            // Each register is reloaded from the slot it was saved to, and SP is raised by the
            // same 32 bytes taken at entry.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            a = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, a);
        }

        /// <summary>
        /// Runs the hook in slot 1902 if one is set, and otherwise FILE_overhead_Orig; a hook fully
        /// replaces the body, including the V0 result FILE_initwithmem_Orig relies on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1902)]
        public static void FILE_overhead(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1902];
            if (hook != null) { hook(c, m); return; }
            FILE_overhead_Orig(c, m);
        }

        /// <summary>
        /// Computes in V0 the total 48*A2 + 80*A0 + 20*A1 after defaulting zero inputs. It reads no
        /// memory and leaves the defaulted values in A0 to A2 for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FILE_overhead_Orig(CpuContext c, IMemory m)
        {
            uint t, u;

            // if (A0 == 0) A0 = 24
            if (c.A0 == 0) { c.A0 = 24; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); }
            // These defaults match the ones FILE_initwithmem_Orig applies, so both routines work
            // with the same values when a caller passes zeros.
            if (c.A1 == 0) { c.A1 = 2048; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); }
            if (c.A2 == 0) { c.A2 = 10; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); }

            // V0 = (A2 << 1) + A2 = A2 * 3
            t = c.A2;
            c.V0 = c.A2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, t);
            t = c.V0;
            u = c.A2;
            c.V0 = t + u;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, t, u);

            // V1 = (A0 << 2) + A0 = A0 * 5
            t = c.A0;
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, t);
            t = c.V1;
            u = c.A0;
            c.V1 = t + u;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t, u);

            // V1 = (A0 * 5 + A2 * 3) * 16
            t = c.V1;
            // With A0 = 24 and A2 = 10 this is (120 + 30) * 16 = 2400.
            u = c.V0;
            c.V1 = t + u;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, u);
            t = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t);

            // V0 = A1 * 20
            t = c.A1;
            // (A1*4 + A1) << 2; with 2048 this gives 40960, so the all-default total is 40960 +
            // 2400 = 43360.
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, t);
            t = c.V0;
            u = c.A1;
            c.V0 = t + u;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t, u);
            t = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t);

            // result = V1 + V0
            t = c.V1;
            u = c.V0;
            c.V0 = t + u;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t, u);
        }

        /// <summary>
        /// Runs the hook in slot 1903 if one is set, and otherwise FILE_opstatus_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1903)]
        public static void FILE_opstatus(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1903];
            if (hook != null) { hook(c, m); return; }
            FILE_opstatus_Orig(c, m);
        }

        /// <summary>
        /// Returns in V0 the word at +8 of the handle's entry, or 0xFFFFFFFD when A0 is zero or the
        /// handle's low 20 bits differ from those of the entry's first word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FILE_opstatus_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t, u;
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);

            // Both branches open the same 16-byte frame, which holds nothing; every exit closes it
            // so SP stays balanced.
            if (c.A2 == 0)
            {
                uint a = c.SP;
                c.SP = c.SP - 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-16), c.SP, a);
            }
            else
            {
                uint a = c.SP;
                c.SP = c.SP - 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-16), c.SP, a);
                // A1 = 0x000FFFFF keeps the low 20 bits of both the handle and the entry word for
                // the comparison.
                c.A1 = 0x000F0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                t = c.A1;
                c.A1 = c.A1 | 0x0000FFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)0xFFFF), c.A1, t);

                c.A0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                t = c.A2;
                // The index is handle >> 24 and the offset is index*48, built as (x*2 + x) << 4;
                // for example, handle 0x02000123 gives index 2 and offset 96.
                c.V1 = c.A2 >> 24;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 24, c.V1, t);
                t = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t);
                t = c.V0;
                u = c.V1;
                c.V0 = t + u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, u);
                // 0x80140000-548 is record +24 (572 - 548 = 24), the buffer address
                // FILE_initwithmem_Orig stored, so entries start at the buffer itself.
                c.V1 = mem.ReadU32(c.A0 - 548);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 548, c.V1);
                t = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
                t = c.V0;
                u = c.V1;
                c.A0 = t + u;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, t, u);
                c.V0 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                t = c.A2;
                u = c.A1;
                c.V1 = t & u;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 6, 5, c.V1, t, u);
                t = c.V0;
                u = c.A1;
                c.V0 = t & u;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, t, u);
                // A match, 0x00123 in the example, is the only case that returns entry +8; this
                // path restores SP itself before returning early.
                if (c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU32(c.A0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
                    uint b = c.SP;
                    c.SP = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)16), c.SP, b);
                    return;
                }
            }
            // Reached for a zero handle or a mismatch, so the caller sees -3 as a signed value.
            c.V0 = 0xfffffffd;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint epilog = c.SP;
            c.SP = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)16), c.SP, epilog);
        }

        /// <summary>
        /// Runs the hook in slot 1904 if one is set, and otherwise FILE_operror_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1904)]
        public static void FILE_operror(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1904];
            if (hook != null) { hook(c, m); return; }
            FILE_operror_Orig(c, m);
        }

        /// <summary>
        /// Returns the word at +12 of the entry chosen by A0 &gt;&gt; 24, located the same way as
        /// in FILE_opstatus_Orig. It does not reject a zero handle or compare the low bits, so
        /// handle 0 reads entry 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FILE_operror_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t, u;
            // The 16-byte frame stores nothing and is released just before the result is returned.
            uint a = c.SP;
            c.SP = c.SP - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-16), c.SP, a);
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            c.A0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t = c.V1;
            c.V1 = c.V1 >> 24;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 24, c.V1, t);
            t = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t);
            t = c.V0;
            u = c.V1;
            c.V0 = t + u;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, u);
            c.V1 = mem.ReadU32(c.A0 - 548);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 548, c.V1);
            t = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t);
            t = c.V0;
            u = c.V1;
            c.V0 = t + u;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, u);
            c.V0 = mem.ReadU32(c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12, c.V0);
            uint b = c.SP;
            c.SP = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)16), c.SP, b);
        }

        /// <summary>
        /// Runs the hook in slot 1905 if one is set, and otherwise FILE_callbackop_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1905)]
        public static void FILE_callbackop(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1905];
            if (hook != null) { hook(c, m); return; }
            FILE_callbackop_Orig(c, m);
        }
    }
}
