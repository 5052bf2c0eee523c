/*
 * Three routines walk the same list of object pointers. For each object that passes two flag
 * tests, each routine calls one arrest handler (StartArrest, FinishArrest or FalseArrest), passing
 * an entry from a word table chosen by the object and the caller's A0 as the second argument. All
 * of them work on the shared CpuContext registers and PSMemory: they open a 40-byte stack frame,
 * save S0–S3 and RA, keep the list cursor, index, table base and caller's A0 in S0–S3 across the
 * loop, and restore them before returning. The public entry points look up a slot in __HookSlots
 * and run a registered hook instead of the _Orig body. When Pgxp.CpuTracking is on, every step is
 * also reported to the PgxpCpu tracker with the matching register numbers.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Calls StartArrest for each qualifying list entry; the frame and loop match the other two
        /// _Orig bodies, differing only in the callee and the return-address constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060420_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
            PSMemory b = (PSMemory)m;
            uint t;
            uint and;
            uint slt;
            uint beq;
            uint add;
            uint or;
            uint acc;
            uint or1;
            uint srl;
            // t keeps the old SP so the tracker can record the subtraction against its source
            // value.
            t = c.SP;
            // Reserves 40 bytes; saves land at SP+16 through SP+32, and the restore at the end
            // must use the same offsets.
            c.SP = c.SP - 40; if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, unchecked((short)-40), c.SP, t); }
            b.WriteU32(c.SP + 28, c.S3); if (Pgxp.Pgxp.CpuTracking) { Sw(19, c.SP + 28, c.S3); }
            // The caller's A0 moves into S3 so it survives the handler calls and can be handed to
            // each one as A1.
            c.S3 = c.A0; if (Pgxp.Pgxp.CpuTracking) { Move(19, 4, c.S3); }
            b.WriteU32(c.SP + 20, c.S1); if (Pgxp.Pgxp.CpuTracking) { Sw(17, c.SP + 20, c.S1); }
            // S1 is the entry index and starts at 0.
            c.S1 = 0; if (Pgxp.Pgxp.CpuTracking) { Move(17, 0, c.S1); }
            c.V0 = 0x80110000U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
            b.WriteU32(c.SP + 24, c.S2); if (Pgxp.Pgxp.CpuTracking) { Sw(18, c.SP + 24, c.S2); }
            and = c.V0;
            // S2 = 0x80110000 - 9836 = 0x8010D994, the base of the word table from which each
            // handler's first argument is taken.
            c.S2 = c.V0 - 9836; if (Pgxp.Pgxp.CpuTracking) { Addi(18, 2, unchecked((short)-9836), c.S2, and); }
            c.V0 = 0x80110000U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
            b.WriteU32(c.SP + 16, c.S0); if (Pgxp.Pgxp.CpuTracking) { Sw(16, c.SP + 16, c.S0); }
            or = c.V0;
            // S0 = 0x80110000 + 3232 = 0x80110CA0, the cursor into the pointer list, advanced 4
            // bytes per entry.
            c.S0 = c.V0 + 3232; if (Pgxp.Pgxp.CpuTracking) { Addi(16, 2, 3232, c.S0, or); }
            // RA is saved because each call inside the loop overwrites it with a return-address
            // constant.
            b.WriteU32(c.SP + 32, c.RA); if (Pgxp.Pgxp.CpuTracking) { Sw(31, c.SP + 32, c.RA); }
            while (true) {
                // Polling once per entry lets pending interrupts be serviced while the list is
                // walked.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 0x80140000U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
                // The entry count is read from 0x80140000 - 9496 = 0x8013DAE8 on every pass, so a
                // handler that changes it alters how many entries get visited.
                c.V0 = b.ReadU32(c.V0 - 9496); if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.V0 - 9496, c.V0); }
                slt = c.S1;
                beq = c.V0;
                // Signed comparison: a count of 0, or one whose top bit is set, ends the loop
                // before any handler runs; a count of 3 visits indices 0, 1 and 2.
                c.V0 = ((int)slt < (int)beq) ? 1U : 0U; if (Pgxp.Pgxp.CpuTracking) { Slt(2, 17, 2, c.V0, slt, beq); }
                if (c.V0 == 0) {
                    break;
                }
                // V1 is the current object pointer, dereferenced below with no null test.
                c.V1 = b.ReadU32(c.S0); if (Pgxp.Pgxp.CpuTracking) { Lw(3, c.S0, c.V1); }
                c.V0 = b.ReadU32(c.V1 + 608); if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.V1 + 608, c.V0); }
                and = c.V0;
                // 544 is 0x220, so this passes when bit 5 or bit 9 of the word at offset 608 is
                // set.
                c.V0 = c.V0 & 544; if (Pgxp.Pgxp.CpuTracking) { Andi(2, 2, 544, c.V0, and); }
                if (c.V0 != 0) {
                    // The byte at offset 145 must also be nonzero; the byte load is not mirrored,
                    // so the tracker is told V0 holds no tracked value.
                    c.V0 = b.ReadU8(c.V1 + 145); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
                    if (c.V0 != 0) {
                        c.V0 = b.ReadU32(c.V1 + 596); if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.V1 + 596, c.V0); }
                        srl = c.V0;
                        // The index at offset 596 times 4 gives a byte offset into the word table;
                        // for index 3 the word is read at 0x8010D994 + 12 = 0x8010D9A0.
                        c.V0 = c.V0 << 2; if (Pgxp.Pgxp.CpuTracking) { Sll(2, 2, 2, c.V0, srl); }
                        add = c.V0;
                        or1 = c.S2;
                        c.V0 = add + or1; if (Pgxp.Pgxp.CpuTracking) { Add(2, 2, 18, c.V0, add, or1); }
                        // The selected table word becomes A0, the handler's first argument.
                        c.A0 = b.ReadU32(c.V0); if (Pgxp.Pgxp.CpuTracking) { Lw(4, c.V0, c.A0); }
                        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
                        // RA is set to the address following the call, as a hardware call would
                        // set it, so a callee that saves or reads RA sees that value.
                        c.RA = 0x800604B0; if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
                        StartArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(c, m);
                    }
                }
                acc = c.S0;
                // Cursor and index advance together, keeping S0 pointed at entry S1; only S0–S3
                // are relied on after a handler returns.
                c.S0 = c.S0 + 4; if (Pgxp.Pgxp.CpuTracking) { Addi(16, 16, 4, c.S0, acc); }
                add = c.S1;
                c.S1 = c.S1 + 1; if (Pgxp.Pgxp.CpuTracking) { Addi(17, 17, 1, c.S1, add); }
            }
            // Reloads RA and S0–S3 from the frame offsets used on entry, then releases the 40
            // bytes, so the caller gets its registers back unchanged.
            c.RA = b.ReadU32(c.SP + 32); if (Pgxp.Pgxp.CpuTracking) { Lw(31, c.SP + 32, c.RA); }
            c.S3 = b.ReadU32(c.SP + 28); if (Pgxp.Pgxp.CpuTracking) { Lw(19, c.SP + 28, c.S3); }
            c.S2 = b.ReadU32(c.SP + 24); if (Pgxp.Pgxp.CpuTracking) { Lw(18, c.SP + 24, c.S2); }
            c.S1 = b.ReadU32(c.SP + 20); if (Pgxp.Pgxp.CpuTracking) { Lw(17, c.SP + 20, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16); if (Pgxp.Pgxp.CpuTracking) { Lw(16, c.SP + 16, c.S0); }
            t = c.SP;
            c.SP = c.SP + 40; if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, 40, c.SP, t); }
        }
        /// <summary>
        /// Slot 155 entry: a registered hook replaces func_800604D8_Orig completely, including its
        /// frame handling and handler calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(155)]
        public static void func_800604D8(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[155];
            // Returning right after the hook keeps the original body from also running.
            if (hook != null) { hook(c, m); return; }
            func_800604D8_Orig(c, m);
        }
        /// <summary>
        /// Same walk as func_80060420_Orig, except that each qualifying entry is sent to
        /// FinishArrest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800604D8_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            uint t;
            uint and;
            uint slt;
            uint beq;
            uint add;
            uint or;
            uint acc;
            uint or1;
            uint srl;
            t = c.SP;
            c.SP = c.SP - 40; if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, unchecked((short)-40), c.SP, t); }
            b.WriteU32(c.SP + 28, c.S3); if (Pgxp.Pgxp.CpuTracking) { Sw(19, c.SP + 28, c.S3); }
            c.S3 = c.A0; if (Pgxp.Pgxp.CpuTracking) { Move(19, 4, c.S3); }
            b.WriteU32(c.SP + 20, c.S1); if (Pgxp.Pgxp.CpuTracking) { Sw(17, c.SP + 20, c.S1); }
            c.S1 = 0; if (Pgxp.Pgxp.CpuTracking) { Move(17, 0, c.S1); }
            c.V0 = 0x80110000U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
            b.WriteU32(c.SP + 24, c.S2); if (Pgxp.Pgxp.CpuTracking) { Sw(18, c.SP + 24, c.S2); }
            and = c.V0;
            c.S2 = c.V0 - 9836; if (Pgxp.Pgxp.CpuTracking) { Addi(18, 2, unchecked((short)-9836), c.S2, and); }
            c.V0 = 0x80110000U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
            b.WriteU32(c.SP + 16, c.S0); if (Pgxp.Pgxp.CpuTracking) { Sw(16, c.SP + 16, c.S0); }
            or = c.V0;
            c.S0 = c.V0 + 3232; if (Pgxp.Pgxp.CpuTracking) { Addi(16, 2, 3232, c.S0, or); }
            b.WriteU32(c.SP + 32, c.RA); if (Pgxp.Pgxp.CpuTracking) { Sw(31, c.SP + 32, c.RA); }
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 0x80140000U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
                // The count is reread each pass, so FinishArrest changing it changes the remaining
                // iterations.
                c.V0 = b.ReadU32(c.V0 - 9496); if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.V0 - 9496, c.V0); }
                slt = c.S1;
                beq = c.V0;
                c.V0 = ((int)slt < (int)beq) ? 1U : 0U; if (Pgxp.Pgxp.CpuTracking) { Slt(2, 17, 2, c.V0, slt, beq); }
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = b.ReadU32(c.S0); if (Pgxp.Pgxp.CpuTracking) { Lw(3, c.S0, c.V1); }
                c.V0 = b.ReadU32(c.V1 + 608); if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.V1 + 608, c.V0); }
                and = c.V0;
                // Same 0x220 flag test on the word at offset 608 as in the other walks.
                c.V0 = c.V0 & 544; if (Pgxp.Pgxp.CpuTracking) { Andi(2, 2, 544, c.V0, and); }
                if (c.V0 != 0) {
                    c.V0 = b.ReadU8(c.V1 + 145); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
                    if (c.V0 != 0) {
                        c.V0 = b.ReadU32(c.V1 + 596); if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.V1 + 596, c.V0); }
                        srl = c.V0;
                        c.V0 = c.V0 << 2; if (Pgxp.Pgxp.CpuTracking) { Sll(2, 2, 2, c.V0, srl); }
                        add = c.V0;
                        or1 = c.S2;
                        // The table word address is 0x8010D994 plus four times the object's index
                        // at offset 596.
                        c.V0 = add + or1; if (Pgxp.Pgxp.CpuTracking) { Add(2, 2, 18, c.V0, add, or1); }
                        c.A0 = b.ReadU32(c.V0); if (Pgxp.Pgxp.CpuTracking) { Lw(4, c.V0, c.A0); }
                        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
                        // The return address recorded for this call site is 0x80060568.
                        c.RA = 0x80060568; if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
                        // FinishArrest receives the table word in A0 and the caller's original A0
                        // in A1.
                        FinishArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(c, m);
                    }
                }
                acc = c.S0;
                c.S0 = c.S0 + 4; if (Pgxp.Pgxp.CpuTracking) { Addi(16, 16, 4, c.S0, acc); }
                add = c.S1;
                c.S1 = c.S1 + 1; if (Pgxp.Pgxp.CpuTracking) { Addi(17, 17, 1, c.S1, add); }
            }
            // Restores the saved registers from the same offsets and pops the frame.
            c.RA = b.ReadU32(c.SP + 32); if (Pgxp.Pgxp.CpuTracking) { Lw(31, c.SP + 32, c.RA); }
            c.S3 = b.ReadU32(c.SP + 28); if (Pgxp.Pgxp.CpuTracking) { Lw(19, c.SP + 28, c.S3); }
            c.S2 = b.ReadU32(c.SP + 24); if (Pgxp.Pgxp.CpuTracking) { Lw(18, c.SP + 24, c.S2); }
            c.S1 = b.ReadU32(c.SP + 20); if (Pgxp.Pgxp.CpuTracking) { Lw(17, c.SP + 20, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16); if (Pgxp.Pgxp.CpuTracking) { Lw(16, c.SP + 16, c.S0); }
            t = c.SP;
            c.SP = c.SP + 40; if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, 40, c.SP, t); }
        }
        /// <summary>
        /// Slot 156 entry: a non-null hook runs instead of func_80060590_Orig; otherwise the
        /// original body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(156)]
        public static void func_80060590(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[156];
            if (hook != null) { hook(c, m); return; }
            func_80060590_Orig(c, m);
        }
        /// <summary>
        /// Same walk again, sending each qualifying entry to FalseArrest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060590_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)m;
            uint t;
            uint and;
            uint slt;
            uint beq;
            uint add;
            uint or;
            uint acc;
            uint or1;
            uint srl;
            t = c.SP;
            c.SP = c.SP - 40; if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, unchecked((short)-40), c.SP, t); }
            b.WriteU32(c.SP + 28, c.S3); if (Pgxp.Pgxp.CpuTracking) { Sw(19, c.SP + 28, c.S3); }
            c.S3 = c.A0; if (Pgxp.Pgxp.CpuTracking) { Move(19, 4, c.S3); }
            b.WriteU32(c.SP + 20, c.S1); if (Pgxp.Pgxp.CpuTracking) { Sw(17, c.SP + 20, c.S1); }
            c.S1 = 0; if (Pgxp.Pgxp.CpuTracking) { Move(17, 0, c.S1); }
            c.V0 = 0x80110000U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
            b.WriteU32(c.SP + 24, c.S2); if (Pgxp.Pgxp.CpuTracking) { Sw(18, c.SP + 24, c.S2); }
            and = c.V0;
            c.S2 = c.V0 - 9836; if (Pgxp.Pgxp.CpuTracking) { Addi(18, 2, unchecked((short)-9836), c.S2, and); }
            c.V0 = 0x80110000U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
            b.WriteU32(c.SP + 16, c.S0); if (Pgxp.Pgxp.CpuTracking) { Sw(16, c.SP + 16, c.S0); }
            or = c.V0;
            c.S0 = c.V0 + 3232; if (Pgxp.Pgxp.CpuTracking) { Addi(16, 2, 3232, c.S0, or); }
            b.WriteU32(c.SP + 32, c.RA); if (Pgxp.Pgxp.CpuTracking) { Sw(31, c.SP + 32, c.RA); }
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 0x80140000U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0); }
                // Entry count at 0x8013DAE8, compared signed against the index in S1.
                c.V0 = b.ReadU32(c.V0 - 9496); if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.V0 - 9496, c.V0); }
                slt = c.S1;
                beq = c.V0;
                c.V0 = ((int)slt < (int)beq) ? 1U : 0U; if (Pgxp.Pgxp.CpuTracking) { Slt(2, 17, 2, c.V0, slt, beq); }
                if (c.V0 == 0) {
                    break;
                }
                c.V1 = b.ReadU32(c.S0); if (Pgxp.Pgxp.CpuTracking) { Lw(3, c.S0, c.V1); }
                c.V0 = b.ReadU32(c.V1 + 608); if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.V1 + 608, c.V0); }
                and = c.V0;
                c.V0 = c.V0 & 544; if (Pgxp.Pgxp.CpuTracking) { Andi(2, 2, 544, c.V0, and); }
                if (c.V0 != 0) {
                    // Both the flag bits and this nonzero byte at offset 145 are required before
                    // the handler is called.
                    c.V0 = b.ReadU8(c.V1 + 145); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
                    if (c.V0 != 0) {
                        c.V0 = b.ReadU32(c.V1 + 596); if (Pgxp.Pgxp.CpuTracking) { Lw(2, c.V1 + 596, c.V0); }
                        srl = c.V0;
                        c.V0 = c.V0 << 2; if (Pgxp.Pgxp.CpuTracking) { Sll(2, 2, 2, c.V0, srl); }
                        add = c.V0;
                        or1 = c.S2;
                        c.V0 = add + or1; if (Pgxp.Pgxp.CpuTracking) { Add(2, 2, 18, c.V0, add, or1); }
                        c.A0 = b.ReadU32(c.V0); if (Pgxp.Pgxp.CpuTracking) { Lw(4, c.V0, c.A0); }
                        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
                        // Return address constant 0x80060620 for this call site.
                        c.RA = 0x80060620; if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
                        // FalseArrest gets the table word in A0 and the caller's A0 in A1; S0–S3
                        // must hold their values across it.
                        FalseArrest__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(c, m);
                    }
                }
                acc = c.S0;
                c.S0 = c.S0 + 4; if (Pgxp.Pgxp.CpuTracking) { Addi(16, 16, 4, c.S0, acc); }
                add = c.S1;
                c.S1 = c.S1 + 1; if (Pgxp.Pgxp.CpuTracking) { Addi(17, 17, 1, c.S1, add); }
            }
            // Restores RA and S0–S3 and releases the 40-byte frame.
            c.RA = b.ReadU32(c.SP + 32); if (Pgxp.Pgxp.CpuTracking) { Lw(31, c.SP + 32, c.RA); }
            c.S3 = b.ReadU32(c.SP + 28); if (Pgxp.Pgxp.CpuTracking) { Lw(19, c.SP + 28, c.S3); }
            c.S2 = b.ReadU32(c.SP + 24); if (Pgxp.Pgxp.CpuTracking) { Lw(18, c.SP + 24, c.S2); }
            c.S1 = b.ReadU32(c.SP + 20); if (Pgxp.Pgxp.CpuTracking) { Lw(17, c.SP + 20, c.S1); }
            c.S0 = b.ReadU32(c.SP + 16); if (Pgxp.Pgxp.CpuTracking) { Lw(16, c.SP + 16, c.S0); }
            t = c.SP;
            c.SP = c.SP + 40; if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, 40, c.SP, t); }
        }
        /// <summary>
        /// Slot 157 entry for NotifyHumanCopsOfArrestHud: a registered hook replaces the _Orig
        /// body, and a null slot falls back to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(157)]
        public static void NotifyHumanCopsOfArrestHud__15AIHigh_BTC_Perp(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[157];
            if (hook != null) { hook(c, m); return; }
            NotifyHumanCopsOfArrestHud__15AIHigh_BTC_Perp_Orig(c, m);
        }
    }
}
