/*
 * Queues input records, reads the current record back, steps a gear value, and tests bits in a
 * ring of 32 button words. Input_Store pushes one or two records into a simulation queue through
 * SimQueue_Put. Input_Fetch reads a record for a caller-given index. Input_Gear raises or lowers a
 * byte according to a mode byte. Input_Interface and Input_MainExitKey read the ring through a
 * shared slot counter. Each body works on emulated MIPS registers in CpuContext, takes arguments
 * in A0/A1 and returns in V0; a method that makes a call saves RA at SP+16 inside a 24-byte stack
 * frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(930)]
        public static void Input_Store__Fv(CpuContext c, IMemory m)
        {
            // A registered hook replaces the body completely; the unhooked version runs only while
            // slot 930 is empty.
            if (__HookSlots[930] is { } h) { h(c, m); return; }
            Input_Store__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Input_Store__Fv_Orig(CpuContext c, IMemory m)
        {
            // The memory must be a PSMemory; any other IMemory makes this cast throw
            // InvalidCastException.
            var ps = (PSMemory)m;
            var t26 = (uint)2148794368u;
            // Each Pgxp call mirrors the register operation beside it to the PGXP tracker, using
            // MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 29 = SP, 31 = RA).
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, t26);
            c.V0 = t26;
            // Gate word at 2148794368 - 6372: when it is nonzero, nothing is queued and the method
            // only builds and releases its frame.
            var t27 = ps.ReadU32(c.V0 - 6372u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, t27 - 6372u, t27);
            c.V0 = t27;
            // Reserve a 24-byte frame; both branches store RA at SP+16 so the epilogue at L0 can
            // restore it the same way.
            var t28 = (uint)(c.SP - 24u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -24, t28, c.SP);
            c.SP = t28;
            if (c.V0 != 0u)
            {
                var addr29 = (uint)(c.SP + 16u);
                ps.WriteU32(addr29, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, addr29, c.RA);
            }
            else
            {
                var addr30 = (uint)(c.SP + 16u);
                ps.WriteU32(addr30, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, addr30, c.RA);
                var t31 = (uint)2148597760u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, t31);
                c.V0 = t31;
                // V1 becomes the base of a structure at 2148597760 + 17572; its fields at +968,
                // +12 and +28 decide what is queued.
                var t32 = (uint)(unchecked(c.V0 + 17572u));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 2, 17572, t32, c.V0);
                c.V1 = t32;
                var addr33 = (uint)(c.V1 + 968u);
                var t34 = ps.ReadU32(addr33);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, addr33, t34);
                c.V0 = t34;
                // Signed compare: a value at +968 below 2, negatives included, takes the
                // single-record path; 2 or more takes the two-record path.
                var t35 = (uint)((((int)c.V0) < ((int)2)) ? 1u : 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 2, 2, t35, c.V0);
                c.V0 = t35;
                if (c.V0 == 0u)
                {
                    // Two-record path: the first put uses index 0 and the record at 2148794368 -
                    // 6916.
                    var t40 = (uint)2148794368u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(5, t40);
                    c.A1 = t40;
                    var t41 = (uint)(unchecked(c.A1 - 6916u));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 5, -6916, t41, c.A1);
                    c.A1 = t41;
                    var t42 = (uint)0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 0, t42);
                    c.A0 = t42;
                    // RA is set to the address a real jal would have produced, so a callee or hook
                    // that reads RA sees the expected caller.
                    c.RA = 2148130060u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    SimQueue_Put__FiP14Input_tResults(c, m);
                    // If the first put returns 0 in V0, the second put is skipped and control goes
                    // straight to the epilogue.
                    if (c.V0 == 0u)
                    {
                        var t38 = (uint)1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, t38);
                        c.A0 = t38;
                        goto L0;
                    }
                    // The first put succeeded, so index 1 is prepared with the record 4 bytes
                    // further on (2148794368 - 6912), and control falls through to the shared call
                    // below.
                    var t36 = (uint)1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, t36);
                    c.A0 = t36;
                    var t37 = (uint)2148794368u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(5, t37);
                    c.A1 = t37;
                    var t39 = (uint)(unchecked(c.A1 - 6912u));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 5, -6912, t39, c.A1);
                    c.A1 = t39;
                }
                else
                {
                    // Single-record path: a nonzero word at +12 suppresses the put entirely.
                    var addr43 = (uint)(c.V1 + 12u);
                    var t44 = ps.ReadU32(addr43);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, addr43, t44);
                    c.V0 = t44;
                    if (c.V0 != 0u)
                    {
                        goto L0;
                    }
                    // Here the queue index is read from the word at +28, not fixed, and it is
                    // paired with the same record at 2148794368 - 6916 that index 0 uses above.
                    var addr45 = (uint)(c.V1 + 28u);
                    var t46 = ps.ReadU32(addr45);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(4, addr45, t46);
                    c.A0 = t46;
                    var t47 = (uint)2148794368u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(5, t47);
                    c.A1 = t47;
                    var t48 = (uint)(unchecked(c.A1 - 6916u));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 5, -6916, t48, c.A1);
                    c.A1 = t48;
                }
                // Shared call site for the index-1 put of the two-record path and the only put of
                // the single-record path.
                c.RA = 2148130120u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                SimQueue_Put__FiP14Input_tResults(c, m);
            }
        // Epilogue: reload RA from the frame, because SimQueue_Put overwrote it, then release the
        // 24 bytes.
        L0:
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            var t51 = (uint)(c.SP + 24u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, t51, c.SP);
            c.SP = t51;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(931)]
        public static void Input_Fetch__Fi(CpuContext c, IMemory m)
        {
            // The hook in slot 931, when present, runs instead of the body and receives the same
            // context and memory.
            if (__HookSlots[931] is { } h) { h(c, m); return; }
            Input_Fetch__Fi_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Input_Fetch__Fi_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // A0 passes through unchanged as the first argument; only A1 is set, to 2148794368 -
            // 6908, before the call.
            var t52 = (uint)(c.SP - 24u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -24, t52, c.SP);
            c.SP = t52;
            var t53 = (uint)2148794368u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, t53);
            c.A1 = t53;
            var t54 = (uint)(unchecked(c.A1 - 6908u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, -6908, t54, c.A1);
            c.A1 = t54;
            // RA is saved before the call and reloaded afterwards so the caller's return address
            // survives the nested call.
            var addr55 = (uint)(c.SP + 16u);
            ps.WriteU32(addr55, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, addr55, c.RA);
            c.RA = 2148130160u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // V0 is not written after this call, so whatever SimQueue_GetCurrentInput leaves in V0
            // is what this method returns.
            SimQueue_GetCurrentInput__FiP14Input_tResults(c, m);
            var addr56 = (uint)(c.SP + 16u);
            var t57 = ps.ReadU32(addr56);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, addr56, t57);
            c.RA = t57;
            var t58 = (uint)(c.SP + 24u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, t58, c.SP);
            c.SP = t58;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(932)]
        public static void Input_Gear__Fci(CpuContext c, IMemory m)
        {
            // Slot 932 overrides the gear logic when a hook is registered there.
            if (__HookSlots[932] is { } h) { h(c, m); return; }
            Input_Gear__Fci_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Input_Gear__Fci_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // The mode is the byte at GP+3275 shifted right by 3, giving 0 to 31; mode 1 steps up,
            // mode 2 steps down, and any other mode returns the low byte of A0 unchanged.
            var addr59 = (uint)(c.GP + 3275u);
            var t60 = ps.ReadU8(addr59);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            c.V0 = t60;
            var t61 = (uint)(c.V0 >> 3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(7, 2, 3, t61, c.V0);
            c.A3 = t61;
            var t62 = (uint)1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, t62);
            c.V0 = t62;
            // Any mode other than 1 goes to L1, where mode 2 is checked.
            if (c.A3 != c.V0)
            {
                var t64 = (uint)c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 4, t64);
                c.A2 = t64;
                goto L1;
            }
            var t63 = (uint)c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 4, t63);
            c.A2 = t63;
            // Step up only while the low byte of A0 is below A1 - 1 (signed), which caps the
            // result at A1 - 1. Example: A0 = 3 and A1 = 5 gives 3 < 4, so 4 is returned; A0 = 4
            // stays 4. An A1 of 1 or less never steps up.
            var t65 = (uint)(c.A2 & 255u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 6, 255, t65, c.A2);
            c.V0 = t65;
            var t66 = (uint)(unchecked(c.A1 - 1u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 5, -1, t66, c.A1);
            c.V1 = t66;
            var t67 = (uint)((((int)c.V0) < ((int)c.V1)) ? 1u : 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 2, 3, t67, c.V0, c.V1);
            c.V0 = t67;
            if (c.V0 != 0u)
            {
                // The increment uses the full A0, but L0 truncates the result to a byte.
                var t68 = (uint)(unchecked(c.A0 + 1u));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(6, 4, 1, t68, c.A0);
                c.A2 = t68;
            }
        // Common exit for modes 1 and 2: poll pending interrupts, then return A2 masked to 8 bits
        // in V0.
        L0:
            Interrupts.Poll(c, m);
            var t69 = (uint)(c.A2 & 255u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 6, 255, t69, c.A2);
            c.V0 = t69;
            return;
        L1:
            c.V0 = 2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.A3 != c.V0)
            {
                var t73 = (uint)(c.A2 & 255u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 6, 255, t73, c.A2);
                c.V0 = t73;
            }
            else
            {
                var t74 = (uint)(c.A2 & 255u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 6, 255, t74, c.A2);
                c.V0 = t74;
                // Step down stops at 0: a low byte of 0 returns 0, otherwise A0 - 1 is returned,
                // so A0 = 3 gives 2.
                if (c.V0 == 0u)
                {
                    goto L0;
                }
                var t75 = (uint)(unchecked(c.A0 - 1u));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(6, 4, -1, t75, c.A0);
                c.A2 = t75;
                goto L0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(933)]
        public static void Input_Interface__FUli(CpuContext c, IMemory m)
        {
            // Slot 933 can replace the bit test with hooked code.
            if (__HookSlots[933] is { } h) { h(c, m); return; }
            Input_Interface__FUli_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Input_Interface__FUli_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // A1 chooses the test. Nonzero asks whether bit A0 was newly set, meaning set in the
            // current slot but clear in the previous one. Zero asks only whether the bit is set in
            // the current slot.
            if (c.A1 == 0u)
            {
                var t80 = (uint)c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 4, t80);
                c.A2 = t80;
            }
            else
            {
                var t76 = (uint)c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 4, t76);
                c.A2 = t76;
                // The ring is 32 words at 2148597760 + 20940; the slot counter is the word at
                // 2148663296 - 3220, read below.
                var t77 = (uint)2148597760u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(5, t77);
                c.A1 = t77;
                var t78 = (uint)2148663296u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, t78);
                c.V0 = t78;
                var t79 = (uint)(unchecked(c.A1 + 20940u));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 5, 20940, t79, c.A1);
                c.A1 = t79;
                var t81 = (uint)1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, t81);
                c.A0 = t81;
                var t83 = ps.ReadU32(c.V0 - 3220u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, t83 - 3220u, t83);
                c.V0 = t83;
                // The mask is 1 << (A0 & 31), so bit indices above 31 wrap around.
                var t84 = (uint)(c.A0 << ((int)c.A2 & 31));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, (int)c.A2 & 31, t84, c.A0);
                c.A0 = t84;
                // The current slot is (counter & 31) * 4 bytes into the ring.
                var t85 = (uint)(c.V0 & 31u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(3, 2, 31, t85, c.V0);
                c.V1 = t85;
                var t86 = (uint)(c.V1 << 2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 2, t86, c.V1);
                c.V1 = t86;
                var t87 = (uint)(c.V1 + c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 5, t87, c.V1, c.A1);
                c.V1 = t87;
                // The previous slot is (counter - 1) & 31, so a counter of 0 compares slot 0 with
                // slot 31 and the ring wraps without a special case.
                var t88 = (uint)(c.V0 - 1u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, -1, t88, c.V0);
                c.V0 = t88;
                var t89 = (uint)(c.V0 & 31u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, 31, t89, c.V0);
                c.V0 = t89;
                var t90 = (uint)(c.V0 << 2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, t90, c.V0);
                c.V0 = t90;
                var t91 = (uint)(c.V0 + c.A1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 5, t91, c.V0, c.A1);
                c.V0 = t91;
                var t93 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, t93, t93);
                c.V1 = t93;
                var t95 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, t95, t95);
                c.V0 = t95;
                var t96 = (uint)(c.V1 & c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(3, 3, 4, t96, c.V1, c.A0);
                c.V1 = t96;
                var r_ = (uint)0u;
                // NOR with zero is a plain complement of the previous slot's word.
                var t97 = (uint)(~(r_ | c.V0));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(2, 0, 2, t97, r_, c.V0);
                c.V0 = t97;
                // current & mask & ~previous is nonzero only for a 0-to-1 change. Example: for bit
                // 2, previous 0b0000 and current 0b0100 give 1; previous 0b0100 and current 0b0100
                // give 0.
                var t98 = (uint)(c.V1 & c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(3, 3, 2, t98, c.V1, c.V0);
                c.V1 = t98;
                if (c.V1 == 0u)
                {
                    var t99 = (uint)0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(2, 0, t99);
                    c.V0 = t99;
                    return;
                }
                // V0 is cleared and then set to 1, so the edge path returns exactly 1.
                var t100 = (uint)0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 0, t100);
                c.V0 = t100;
                var t101 = (uint)1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, t101);
                c.V0 = t101;
                return;
            }
            // Level path: V0 is preset to 1 and cleared only when the bit is clear in the current
            // slot, so the result is always 0 or 1.
            var t102 = (uint)1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, t102);
            c.V0 = t102;
            var t103 = (uint)2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, t103);
            c.A0 = t103;
            var t104 = (uint)2148663296u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, t104);
            c.V1 = t104;
            var t105 = ps.ReadU32(c.V1 - 3220u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, t105 - 3220u, t105);
            c.V1 = t105;
            var t106 = (uint)(unchecked(c.A0 + 20940u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 20940, t106, c.A0);
            c.A0 = t106;
            var t107 = (uint)(c.V1 & 31u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(3, 3, 31, t107, c.V1);
            c.V1 = t107;
            var t108 = (uint)(c.V1 << 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 2, t108, c.V1);
            c.V1 = t108;
            var t109 = (uint)(c.V1 + c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 4, t109, c.V1, c.A0);
            c.V1 = t109;
            // The constant 1 in V0 also serves as the base of the shift mask (1 << (A2 & 31)).
            var t110 = (uint)c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 2, t110);
            c.A0 = t110;
            var t111 = ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, t111, t111);
            c.V1 = t111;
            var t112 = (uint)(c.A0 << ((int)c.A2 & 31));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, (int)c.A2 & 31, t112, c.A0);
            c.A0 = t112;
            var t113 = (uint)(c.V1 & c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 4, t113, c.V1, c.A0);
            c.V1 = t113;
            if (c.V1 == 0u)
            {
                var t114 = (uint)0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(2, 0, t114);
                c.V0 = t114;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(934)]
        public static void Input_MainExitKey__Fv(CpuContext c, IMemory m)
        {
            // Slot 934 lets a hook decide the exit-key state in place of the body.
            if (__HookSlots[934] is { } h) { h(c, m); return; }
            Input_MainExitKey__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Input_MainExitKey__Fv_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // Returns bit 0 of the current slot in the same 32-word ring that Input_Interface
            // reads, as a level test with no look at the previous slot. It gives the same 0 or 1
            // as Input_Interface with A0 = 0 and A1 = 0.
            var t105 = (uint)2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, t105);
            c.V1 = t105;
            var t106 = (uint)2148663296u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, t106);
            c.V0 = t106;
            var t108 = ps.ReadU32(c.V0 - 3220u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, t108 - 3220u, t108);
            c.V0 = t108;
            var t109 = (uint)(unchecked(c.V1 + 20940u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, 20940, t109, c.V1);
            c.V1 = t109;
            // Counter & 31 keeps the slot index inside the ring, and * 4 turns it into a byte
            // offset.
            var t110 = (uint)(c.V0 & 31u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 31, t110, c.V0);
            c.V0 = t110;
            var t111 = (uint)(c.V0 << 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, t111, c.V0);
            c.V0 = t111;
            var t112 = (uint)(c.V0 + c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, t112, c.V0, c.V1);
            c.V0 = t112;
            var t114 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, t114, t114);
            c.V0 = t114;
            // Only bit 0 survives, so V0 is 1 while that bit is set and 0 otherwise.
            var t115 = (uint)(c.V0 & 1u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 1, t115, c.V0);
            c.V0 = t115;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(935)]
        public static void Math_DistXZ__FP8coorddefT0(CpuContext c, IMemory m)
        {
            // Runs the hook in slot 935 when one is registered; otherwise
            // Math_DistXZ__FP8coorddefT0_Orig runs.
            if (__HookSlots[935] is { } h) { h(c, m); return; }
            Math_DistXZ__FP8coorddefT0_Orig(c, m);
        }
    }
}
