/*
 * Emulated MIPS routines that work on a shared CpuContext register file and an IMemory view of
 * RAM. Each small _Orig routine loads a fixed Call target into T2 and a per-routine value into T1,
 * then passes control to Dispatcher.Call. Each public entry with a HookSlot attribute first checks
 * __HookSlots and runs a registered replacement instead of the _Orig body when one is present.
 * firstfile_Orig copies the leading part of a string into a fixed buffer and searches a table of
 * 80-byte records for a matching name. On a hit it saves one field of the record, overwrites that
 * field with a fixed address and calls func_8010D4E0. When Pgxp.CpuTracking is on, every register
 * or memory operation is mirrored into PgxpCpu using MIPS register numbers.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Sets T2 to 176 and T1 to 54, then dispatches through Call using T2 as the target. T1 is
        /// written before the Call, so the callee sees it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A9BC_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 176;
            // Pgxp.Const marks register 10 (T2) and then register 9 (T1) as holding known
            // constants. Each one mirrors the assignment just above it.
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 54;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Call(c, m, c.T2);
        }

        /// <summary>
        /// Slot 2533 takes precedence: a non-null entry in __HookSlots replaces the body entirely
        /// and func_8010A9CC_Orig is skipped. A null slot falls back to the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2533)]
        public static void func_8010A9CC(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2533];
            if (hook != null) { hook(c, m); return; }
            func_8010A9CC_Orig(c, m);
        }

        /// <summary>
        /// Same T2/Call sequence as func_8010A9BC_Orig, with T1 set to 51 instead of 54.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A9CC_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 176;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 51;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Call(c, m, c.T2);
        }

        /// <summary>
        /// Hook wrapper for slot 2534. It falls back to func_8010A9DC_Orig only when the slot is
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2534)]
        public static void func_8010A9DC(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2534];
            if (hook != null) { hook(c, m); return; }
            func_8010A9DC_Orig(c, m);
        }

        /// <summary>
        /// Same dispatch as its siblings, with T1 set to 52.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A9DC_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 176;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 52;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Call(c, m, c.T2);
        }

        /// <summary>
        /// Hook wrapper for slot 2535, following the same replace-or-fall-back rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2535)]
        public static void func_8010A9EC(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2535];
            if (hook != null) { hook(c, m); return; }
            func_8010A9EC_Orig(c, m);
        }

        /// <summary>
        /// Same dispatch as its siblings, with T1 set to 53.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A9EC_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 176;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 53;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Call(c, m, c.T2);
        }

        /// <summary>
        /// Hook wrapper for slot 2536. A registered hook replaces the whole string copy, table
        /// search and follow-up call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2536)]
        public static void firstfile(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2536];
            if (hook != null) { hook(c, m); return; }
            firstfile_Orig(c, m);
        }

        /// <summary>
        /// Takes a string pointer in A0 and a second argument in A1, which is passed on unchanged
        /// to func_8010D4E0. Returns V0 = 0 when no record matches. Otherwise it returns whatever
        /// V0 func_8010D4E0 leaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void firstfile_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint __tmp0;
            bool found = false;
            // Builds a 40-byte frame and saves S0–S3 and RA at SP+16..SP+32, because the body
            // keeps values in them across calls. The epilogue restores them from the same slots.
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __tmp0 = c.SP + 40);
            ram.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // A0 and A1 are reused as call arguments below, so their incoming values are kept in
            // S2 and S3 for the final call.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            ram.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            ram.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            ram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            ram.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The byte is sign-extended, so any byte of 128 or more compares as negative and
            // counts as below 59.
            c.V0 = (uint)(sbyte)ram.ReadU8(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A0 becomes the address of the fixed destination buffer (2148859904 − 25152). The
            // search later compares against this buffer.
            c.A0 = 2148859904;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = c.A0 - 25152;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -25152, c.A0, __tmp0 = c.A0 + 25152);
            __tmp0 = c.V0;
            c.V0 = (int)c.V0 < 59 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 59, c.V0, __tmp0);
            c.V1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
            // Copies only when the first byte is at least 59. Each pass copies one byte, then
            // stops as soon as the next byte is below 59; a zero terminator also stops it. For
            // example, "AB" followed by 0 copies 65 and 66 and stops at 0. A first byte below 59
            // leaves an empty string in the buffer.
            if (c.V0 == 0)
            {
                while (true)
                {
                    Poll(c, m);
                    c.V0 = ram.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, __tmp0 = c.V1 - 1);
                    ram.WriteU8(c.A0, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
                    c.V0 = (uint)(sbyte)ram.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    __tmp0 = c.V0;
                    c.V0 = (int)c.V0 < 59 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 59, c.V0, __tmp0);
                    // The loop breaks before A0 advances, so the increment after the loop moves A0
                    // just past the last copied byte.
                    if (c.V0 != 0) break;
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, __tmp0 = c.A0 - 1);
                }
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, __tmp0 = c.A0 - 1);
            }
            // Terminates the copied name. When the copy was skipped, this zero lands at the start
            // of the buffer.
            ram.WriteU8(c.A0, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, 0u);
            // The word at 340 is treated as a table size in bytes, and the word at 336 as the
            // table's base address.
            c.V1 = ram.ReadU32(340);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, 340, c.V1);
            c.V0 = 3435921408;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = c.V0 | 52429;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 52429, c.V0, __tmp0 = c.V0 - 52429);
            // Multiplying by 0xCCCCCCCD and shifting HI right by 6 gives floor(n / 80) without a
            // divide. The value (q·4 + q)·16 then equals q·80. For example, n = 250 gives q = 3
            // and an end address of base + 240.
            ulong acc = (ulong)((ulong)c.V1 * (ulong)c.V0);
            c.LO = (uint)acc;
            c.HI = (uint)(acc >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
            c.S0 = ram.ReadU32(336);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, 336, c.S0);
            c.A2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
            c.V1 = c.A2 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 6, c.V1, __tmp0 = c.A2);
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __tmp0 = c.V1);
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp0 = c.V0 - c.V1, c.V1);
            __tmp0 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __tmp0);
            c.V1 = c.S0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, __tmp0 = c.S0, c.V0);
            // Unsigned compare. When n < 80, end equals base, no record is scanned and found stays
            // false.
            c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 3, c.V0, c.S0, c.V1);
            if (c.V0 != 0)
            {
                c.S1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
                while (true)
                {
                    Poll(c, m);
                    // The first word of each record is passed to func_800E6968 along with the
                    // buffer. A zero word skips the record without a call.
                    c.A0 = ram.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    if (c.A0 != 0)
                    {
                        c.A1 = 2148859904;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.A1 = c.A1 - 25152;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -25152, c.A1, __tmp0 = c.A1 + 25152);
                        // RA is set to a fixed return address before the call, as a jal would, so
                        // the callee sees the expected RA value.
                        c.RA = 2148575920;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_800E6968(c, m);
                        // A zero V0 from func_800E6968 counts as a match. S0 is left pointing at
                        // the matching record.
                        if (c.V0 == 0) { found = true; break; }
                    }
                    // Records are 80 bytes apart. The scan stops once S0 reaches the end address
                    // computed above.
                    c.S0 = c.S0 + 80;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 80, c.S0, __tmp0 = c.S0 - 80);
                    c.V0 = (uint)(c.S0 < c.S1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 17, c.V0, c.S0, c.S1);
                    if (c.V0 == 0) break;
                }
            }
            if (found)
            {
                // On a match, the record's word at offset 52 is copied to 2148859904 − 25160,
                // which is 8 bytes below the name buffer. V1 = 1 flags the hit.
                c.V0 = ram.ReadU32(c.S0 + 52);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 52, c.V0);
                c.At = 2148859904;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                ram.WriteU32(c.At - 25160, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 25160, c.V0);
                c.V1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            }
            Poll(c, m);
            // V0 = 0 is the result returned when nothing matched, because the call further down is
            // then skipped.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // The table is rescanned from its base with the same buffer and the same end
            // computation as the first pass.
            if (c.V1 != 0)
            {
                c.V1 = ram.ReadU32(340);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, 340, c.V1);
                c.V0 = 3435921408;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = c.V0 | 52429;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 52429, c.V0, __tmp0 = c.V0 - 52429);
                acc = (ulong)((ulong)c.V1 * (ulong)c.V0);
                c.LO = (uint)acc;
                c.HI = (uint)(acc >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
                c.S0 = ram.ReadU32(336);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, 336, c.S0);
                c.A2 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
                c.V1 = c.A2 >> 6;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 6, c.V1, __tmp0 = c.A2);
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __tmp0 = c.V1);
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tmp0 = c.V0 - c.V1, c.V1);
                __tmp0 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __tmp0);
                c.V1 = c.S0 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, __tmp0 = c.S0, c.V0);
                c.V0 = (uint)(c.S0 < c.V1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 3, c.V0, c.S0, c.V1);
                // A0 is restored to the saved string pointer here, for the case where the table is
                // empty and the loop never runs. It is restored again after the loop, because the
                // loop overwrites A0 with record pointers.
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                if (c.V0 != 0)
                {
                    c.S1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
                    while (true)
                    {
                        Poll(c, m);
                        c.A0 = ram.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                        if (c.A0 != 0)
                        {
                            c.A1 = 2148859904;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                            c.A1 = c.A1 - 25152;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -25152, c.A1, __tmp0 = c.A1 + 25152);
                            c.RA = 2148576088;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_800E6968(c, m);
                            if (c.V0 == 0)
                            {
                                Poll(c, m);
                                // On a match, a fixed address (2148597760 − 21608) is written into
                                // the record's word at offset 52. The first pass has already saved
                                // that word's previous value below the buffer.
                                c.V0 = 2148597760;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = c.V0 - 21608;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -21608, c.V0, __tmp0 = c.V0 + 21608);
                                ram.WriteU32(c.S0 + 52, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 52, c.V0);
                                break;
                            }
                        }
                        c.S0 = c.S0 + 80;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 80, c.S0, __tmp0 = c.S0 - 80);
                        c.V0 = (uint)(c.S0 < c.S1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 17, c.V0, c.S0, c.S1);
                        // If this pass finds no match, the loop ends at the table end and nothing
                        // is written.
                        if (c.V0 == 0) break;
                    }
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                }
                // func_8010D4E0 receives the caller's original A0 and A1, whether or not the
                // second pass wrote anything.
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.RA = 2148576124;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8010D4E0(c, m);
            }
            // Restores RA and S0–S3 from the slots written in the prologue, then releases the
            // 40-byte frame. This returns the callee-saved registers to their values on entry.
            c.RA = ram.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S3 = ram.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = ram.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ram.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __tmp0 = c.SP - 40);
        }

        /// <summary>
        /// Hook wrapper for slot 2537. It runs _first_patch_Orig only when no hook is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2537)]
        public static void _first_patch(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2537];
            if (hook != null) { hook(c, m); return; }
            _first_patch_Orig(c, m);
        }
    }
}
