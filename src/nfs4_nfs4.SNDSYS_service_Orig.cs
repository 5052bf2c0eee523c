/*
 * These routines run on a shared CpuContext register set and PSMemory. Arguments arrive in A0–A3
 * and the caller's stack area, and results return in V0/V1. Each register or memory step is also
 * mirrored to the PGXP tracker when tracking is on. Every public entry first checks its
 * __HookSlots index and runs an installed hook in place of the _Orig body. The bodies cover a
 * service loop that calls each address in a counted table through the Dispatcher, a 64-bit logical
 * shift done one bit per pass, a quotient read from 44-byte records, two calls to the fixed
 * address 160 that differ only in T1, and a routine that fills a 16-byte block.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

#pragma warning disable CS0162 // unreachable code
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
// HOOK_SLOTS_BEGIN
// HOOK_SLOTS_END

        #pragma warning restore CS0162
   
        #pragma warning restore CS8625

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void SNDSYS_service_Orig(CpuContext c, IMemory m) {
            PSMemory my_memory = (PSMemory) m;
            uint at;
            
            // Opens a 32-byte frame and saves RA and S0–S2 at offsets 28 down to 16. RA must be
            // saved because it is overwritten before every dispatch. S0–S2 carry loop state across
            // the callbacks and are restored from the same slots at the end.
            at = c.SP;
            c.SP = (c.SP - 32);
            // Each PgxpCpu call mirrors the preceding register or memory step into the PGXP
            // tracker and is skipped entirely when Pgxp.CpuTracking is off.
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, at);
            // V1 becomes the base of the service record. Its signed byte at offset 65 is the
            // callback count, and its 32-bit words from offset 100 upward are the callback
            // addresses.
            c.V0 = 2148859904u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            at = c.V0;
            c.V1 = (c.V0 - 29796);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -29796, c.V1, at);
            my_memory.WriteU32((c.SP + 28), c.RA);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            my_memory.WriteU32((c.SP + 24), c.S2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            my_memory.WriteU32((c.SP + 20), c.S1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            my_memory.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The count is sign-extended, so a byte of 128 or above reads as negative and, like
            // zero, skips the loop.
            c.V0 = (uint)((sbyte)my_memory.ReadU8(c.V1 + 65));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.S0 = 0u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            if ((int)c.V0 > 0) {
                // S2 keeps the record base for re-reading the count, S1 walks the address table,
                // and S0 counts completed calls.
                c.S2 = c.V1;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
                c.S1 = c.S2;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                do {
                    // Interrupts are polled on each pass, before the next callback is dispatched.
                    Interrupts.Poll(c, m);
                    c.V0 = my_memory.ReadU32(c.S1 + 100);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100, c.V0);
                    at = c.S1;
                    // The table pointer is stepped 4 bytes before the call. With a count of 3, the
                    // words at base+100, +104 and +108 are called in that order.
                    c.S1 = (c.S1 + 4);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, at);
                    // RA is set to a fixed address just past the call site, so a callback that
                    // returns through RA resumes here.
                    c.RA = 0x80105258;
                    Dispatcher.Call(c, m, c.V0);
                    // The count is re-read after every callback, so a callback that changes the
                    // byte at offset 65 lengthens or shortens the loop. The test is a signed S0 <
                    // count.
                    c.V0 = (uint)((sbyte)my_memory.ReadU8(c.S2 + 65));
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    at = c.S0;
                    c.S0 = (c.S0 + 1);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, at);
                    at = c.V0;
                    c.V0 = (uint)((int)c.S0 < (int)at ? 1 : 0);
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, at);
                } while (c.V0 != 0);
            }
            // Restores the saved registers from the same offsets they were stored at, then the
            // frame is released.
            c.RA = my_memory.ReadU32((c.SP + 28));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = my_memory.ReadU32((c.SP + 24));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = my_memory.ReadU32((c.SP + 20));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = my_memory.ReadU32((c.SP + 16));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            at = c.SP;
            c.SP = (c.SP + 32);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, at);
            return;
        }
        
        /// <summary>
        /// Slot 2389: a registered hook fully replaces the shift and the _Orig body is not run;
        /// otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2389)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void _dbl_shift_us(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook_slot = __HookSlots[2389];
            if (hook_slot != null) {
                hook_slot(c, m);
                return;
            }
            _dbl_shift_us_Orig(c, m);
        }

        /// <summary>
        /// Shifts a 64-bit value held as two words by a bit count: left when A1 is zero, right
        /// otherwise. It writes the result to the address in A0 and returns that address in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void _dbl_shift_us_Orig(CpuContext c, IMemory m) {
            PSMemory my_memory = (PSMemory) m;
            uint at;
            
            // A2 (low word) and A3 (high word) are spilled to the caller's argument area at SP+8
            // and SP+12 so the loops can work on them in memory. The shift count is the fifth
            // argument, already at SP+16.
            my_memory.WriteU32((c.SP + 8), c.A2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 8, c.A2);
            c.A2 = my_memory.ReadU32((c.SP + 16));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 16, c.A2);
            // T0 keeps the result address because A0 is reused as the loop counter.
            c.T0 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            my_memory.WriteU32((c.SP + 12), c.A3);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12, c.A3);
            c.A0 = 0u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // Zero in A1 selects the left shift and any other value the right shift. A count of
            // zero or less skips either loop and copies the value unchanged.
            if (c.A1 == 0) {
                if ((int)c.A2 > 0) {
                    // Each pass moves the low word's top bit into bit 0 of the high word, then
                    // doubles the low word. Example: low 0x80000001, high 0, count 1 gives low
                    // 0x00000002, high 0x00000001.
                    c.A3 = 2147483648u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = my_memory.ReadU32((c.SP + 12));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 12, c.V0);
                        c.A1 = my_memory.ReadU32((c.SP + 8));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 8, c.A1);
                        at = c.V0;
                        c.V1 = (c.V0 << 1);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, at);
                        c.V0 = (c.A1 & c.A3);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 7, c.V0, c.A1, c.A3);
                        my_memory.WriteU32((c.SP + 12), c.V1);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 12, c.V1);
                        if (c.V0 != 0) {
                            at = c.V1;
                            c.V0 = (c.V1 | 1);
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 1, c.V0, at);
                            my_memory.WriteU32((c.SP + 12), c.V0);
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 12, c.V0);
                        }
                        at = c.A1;
                        c.V0 = (c.A1 << 1);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, at);
                        my_memory.WriteU32((c.SP + 8), c.V0);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 8, c.V0);
                        at = c.A0;
                        c.A0 = (c.A0 + 1);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, at);
                        // Signed compare, so the loop runs exactly count times. A count of 64 or
                        // more still runs every pass and ends with both words zero.
                        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, c.A0, c.A2);
                    } while (c.V0 != 0);
                }
            } else {
                if ((int)c.A2 > 0) {
                    // The right shift mirrors the left case. Each pass moves the high word's bit 0
                    // into bit 31 of the low word, then halves the high word logically, so zeros
                    // enter from the top. Example: low 0, high 3, count 1 gives low 0x80000000,
                    // high 1.
                    c.A3 = 2147483648u;
                    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = my_memory.ReadU32((c.SP + 8));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 8, c.V0);
                        c.A1 = my_memory.ReadU32((c.SP + 12));
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 12, c.A1);
                        at = c.V0;
                        c.V1 = (c.V0 >> 1);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 1, c.V1, at);
                        at = c.A1;
                        c.V0 = (c.A1 & 1);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 1, c.V0, at);
                        my_memory.WriteU32((c.SP + 8), c.V1);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 8, c.V1);
                        if (c.V0 != 0) {
                            c.V0 = (c.V1 | c.A3);
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 7, c.V0, c.V1, c.A3);
                            my_memory.WriteU32((c.SP + 8), c.V0);
                            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 8, c.V0);
                        }
                        at = c.A1;
                        c.V0 = (c.A1 >> 1);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 1, c.V0, at);
                        my_memory.WriteU32((c.SP + 12), c.V0);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 12, c.V0);
                        at = c.A0;
                        c.A0 = (c.A0 + 1);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, at);
                        c.V0 = (uint)((int)c.A0 < (int)c.A2 ? 1 : 0);
                        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, c.A0, c.A2);
                    } while (c.V0 != 0);
                }
            }
            // The low word is stored at [T0] and the high word at [T0+4], and V0 returns the same
            // pointer.
            c.V0 = my_memory.ReadU32((c.SP + 8));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 8, c.V0);
            c.V1 = my_memory.ReadU32((c.SP + 12));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 12, c.V1);
            my_memory.WriteU32(c.T0, c.V0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
            my_memory.WriteU32((c.T0 + 4), c.V1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 4, c.V1);
            c.V0 = c.T0;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
            return;
        }
        
        /// <summary>
        /// Slot 2390: a hook here stands in for the whole time-remaining computation, including its
        /// V0 result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2390)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void iSNDtimeremaining(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hook_slot = __HookSlots[2390];
            if (hook_slot != null) {
                hook_slot(c, m);
                return;
            }
            iSNDtimeremaining_Orig(c, m);
        }

        /// <summary>
        /// Returns in V0 the unsigned quotient of (word +20 minus word +12) divided by word +8 of
        /// the 44-byte record chosen by A0. When that divisor word is zero it returns 0x7FFFFFFF
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void iSNDtimeremaining_Orig(CpuContext c, IMemory m) {
            PSMemory my_memory = (PSMemory) m;
            uint at;
            
            // Forms A0*44 with shifts and adds: a becomes 2a, 3a, 12a, 11a, then 44a. For A0 = 2
            // the steps give 4, 6, 24, 22, 88, the byte offset of the third record.
            at = c.A0;
            c.V0 = (c.A0 << 1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, at);
            at = c.V0;
            c.V0 = (c.V0 + c.A0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, at, c.A0);
            at = c.V0;
            c.V0 = (c.V0 << 2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, at);
            at = c.V0;
            c.V0 = (c.V0 - c.A0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, at, c.A0);
            at = c.V0;
            c.V0 = (c.V0 << 2);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, at);
            // Adds the fixed table base to the record offset. A0 is used as given, so the caller
            // must pass an index inside the table.
            c.V1 = 2148859904u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            at = c.V1;
            c.V1 = (c.V1 - 29396);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -29396, c.V1, at);
            at = c.V1;
            c.V1 = (c.V0 + c.V1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, c.V0, at);
            c.V0 = my_memory.ReadU32((c.V1 + 8));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
            // A zero divisor word returns the largest positive 32-bit value without dividing.
            if (c.V0 == 0) {
                c.V0 = 2147418112u;
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                at = c.V0;
                c.V0 = (c.V0 | 65535);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, at);
                return;
            }
            c.V0 = 2147418112u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = my_memory.ReadU32((c.V1 + 20));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20, c.V0);
            // The difference is taken as unsigned, so when word +20 is below word +12 it wraps to
            // a large value before the divide. Example: +20 = 1000, +12 = 400, +8 = 60 gives 600 /
            // 60 = 10.
            c.A0 = my_memory.ReadU32((c.V1 + 12));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 12, c.A0);
            c.V1 = my_memory.ReadU32((c.V1 + 8));
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 8, c.V1);
            at = c.V0;
            c.V0 = (c.V0 - c.A0);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, at, c.A0);
            // The quotient goes to LO and the remainder to HI, and only LO is returned.
            if (c.V1 != 0) { c.LO = c.V0 / c.V1; c.HI = c.V0 % c.V1; }
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, c.V0, c.V1, false);
            if (c.V1 == 0) Bios.Break(c, m);
            c.V0 = c.LO;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            return;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2391)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void func_801053A8(CpuContext c, IMemory m) {
            // Slot 2391 hook, when set, replaces this call entirely.
            Action<CpuContext, IMemory> hook_slot = __HookSlots[2391];
            if (hook_slot != null) {
                hook_slot(c, m);
                return;
            }
            func_801053A8_Orig(c, m);
        }

        /// <summary>
        /// Calls the fixed address 160 with 63 in T1. A0–A3 are left as the caller set them, and RA
        /// is left untouched, so the routine reached through the Dispatcher returns straight to
        /// this function's caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void func_801053A8_Orig(CpuContext c, IMemory m) {
            c.T2 = 160u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 63u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2392)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void func_801053B8(CpuContext c, IMemory m) {
            // Slot 2392 hook, when set, replaces this call entirely.
            Action<CpuContext, IMemory> hook_slot = __HookSlots[2392];
            if (hook_slot != null) {
                hook_slot(c, m);
                return;
            }
            func_801053B8_Orig(c, m);
        }

        /// <summary>
        /// Same target and tail-call form as func_801053A8_Orig, but with 73 in T1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void func_801053B8_Orig(CpuContext c, IMemory m) {
            c.T2 = 160u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 73u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
            return;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2393)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void _padSetVsyncParam(CpuContext c, IMemory m) {
            // Slot 2393: a hook runs instead of the block setup.
            Action<CpuContext, IMemory> hook_slot = __HookSlots[2393];
            if (hook_slot != null) {
                hook_slot(c, m);
                return;
            }
            _padSetVsyncParam_Orig(c, m);
        }

        /// <summary>
        /// Fills a 16-byte block around a fixed address: zero at -4, two addresses in the
        /// 0x80100000 range at 0 and +4, and zero at +8. Nothing is read, so repeated calls leave
        /// the same contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Generated recompiled function
        /// </summary>
        public static void _padSetVsyncParam_Orig(CpuContext c, IMemory m) {
            PSMemory my_memory = (PSMemory) m;
            uint at;
            
            // V0 holds the block base so all four stores are addressed from it.
            c.V0 = 2148859904u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            at = c.V0;
            c.V0 = (c.V0 - 26436);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26436, c.V0, at);
            c.V1 = 2148532224u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            at = c.V1;
            c.V1 = (c.V1 + 21596);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 21596, c.V1, at);
            my_memory.WriteU32(c.V0, c.V1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
            c.V1 = 2148532224u;
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            at = c.V1;
            c.V1 = (c.V1 + 21492);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 21492, c.V1, at);
            my_memory.WriteU32((c.V0 + 4), c.V1);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
            // The two zero words are stored from register zero, so their PGXP entries record
            // register 0 as the source.
            my_memory.WriteU32((c.V0 - 4), 0u);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 4, 0u);
            my_memory.WriteU32((c.V0 + 8), 0u);
            if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8, 0u);
            return;
        }
        
    };
};
