/*
 * Recompiled CPU routines that take register values from a shared CpuContext and read guest memory
 * through PSMemory, with arguments in A0–A3 and the result left in V0. The trigger list is a count
 * word followed, eight bytes in, by an array of four-byte pointers to entries whose first word is
 * a type and whose second word is a key. One routine searches that list by type and key, another
 * sorts it with qsort, and a comparator subtracts the keys of two entries. Three tuning routines
 * read the same global index, take a separate path when it is 12 or above, and otherwise read one
 * word of a 12-byte table record. Each public entry point first checks a hook slot and runs the
 * installed hook instead of its _Orig body.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckForClosestTriggerOfType__24AITrigger_TriggerManageri11triggerTypei_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var psm = (RecompOne.Runtime.Memory.PSMemory)m;
            uint lhs, rhs;
            // T1 and T2 hold the last match at or below the key and the first match; both start at
            // zero. T3 and T4 hold their indices and start at -1, so a search that records nothing
            // yields -1.
            c.T1 = 0;
            // When CPU tracking is on, each register write is mirrored into PgxpCpu, which names
            // registers by their MIPS numbers, e.g. 9 for T1 and 0 for the zero register.
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            c.T2 = c.T1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 9, c.T2);
            c.T3 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
            c.V0 = psm.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            c.T4 = c.T3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(12, 11, c.T4);
            // An empty list returns -1 at once and never touches the pointer array.
            if (c.V0 == 0) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = c.T3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 11, c.V0);
                return;
            }
            // T0 counts entries and T5 holds the count. A0 itself moves forward by 4 on each pass,
            // so [A0+8] always reads the current entry pointer, and the caller's A0 is not kept.
            c.T0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            c.T5 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(13, 2, c.T5);
            while (true) {
                // Interrupts are polled at the head of every iteration and also before the returns
                // made from inside the loop.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The comparison is signed, so a count with the top bit set ends the loop before
                // any entry is read, and the code after the loop then yields -1.
                c.V0 = (int)c.T0 < (int)c.T5 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 13, c.V0, c.T0, c.T5);
                if (c.V0 == 0) break;
                c.V1 = psm.ReadU32(c.A0 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8, c.V1);
                c.V0 = psm.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // Entries whose type word differs from A2 are skipped and change no state.
                if (c.V0 == c.A2) {
                    // The first matching entry is recorded only once and is used as the
                    // wrap-around result after the loop.
                    if (c.T2 == 0) {
                        c.T2 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 3, c.T2);
                        c.T4 = c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(12, 8, c.T4);
                    }
                    c.V0 = psm.ReadU32(c.V1 + 0x4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
                    // An exact key match returns its own index whatever the sign of A3.
                    if (c.V0 == c.A1) {
                        lhs = c.A1;
                        rhs = c.V0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
                        return;
                    }
                    lhs = c.A1;
                    rhs = c.V0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                    // Worked example: matching entries at indices 1, 3 and 5 with keys 10, 20 and
                    // 30, and A1 = 25. Indices 1 and 3 are recorded as last-below. At index 5 the
                    // key is above A1, so A3 > 0 returns 5 and A3 < 0 returns 3.
                    if (c.V0 != 0) {
                        if ((int)c.A3 > 0) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = c.T0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
                            return;
                        }
                        // With A3 < 0, a key above A1 before any lower match does not return; it
                        // falls through and is recorded like a lower one.
                        if ((int)c.A3 < 0 && c.T1 != 0) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = c.T3;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 11, c.V0);
                            return;
                        }
                    }
                    // Reached when the key is below A1, or when it is above A1 but A3 is zero or
                    // no lower match exists yet. The entry and its index become the last-seen
                    // match.
                    c.T1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(9, 3, c.T1);
                    c.T3 = c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(11, 8, c.T3);
                }
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(4), c.A0, c.A0 - 4);
                c.T0 = c.T0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(1), c.T0, c.T0 - 1);
            }
            // The loop ran out without a qualifying match above A1. A3 < 0 returns the last match
            // at or below A1, e.g. 5 for A1 = 35 in the example above.
            if (c.T1 != 0) {
                c.V0 = c.T3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 11, c.V0);
                if ((int)c.A3 < 0) return;
            }
            // A3 > 0 wraps to the first match's index (1 in the example, or -1 if nothing
            // matched). A3 of zero, or A3 < 0 with no recorded match, gives -1.
            c.V0 = c.T4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 12, c.V0);
            if ((int)c.A3 <= 0) {
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        [HookSlot(425)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800736F0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // A non-null hook replaces the body entirely, and the _Orig call runs only when the
            // slot is empty.
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> h = __HookSlots[425];
            if (h != null) { h(c, m); return; }
            // Slot disabled — fall through to original body (below)
            func_800736F0_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800736F0_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(426)]
        public static void AITrigger_Compare__FPCvT0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> h = __HookSlots[426];
            if (h != null) { h(c, m); return; }
            // Slot disabled — fall through to original body (below)
            AITrigger_Compare__FPCvT0_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AITrigger_Compare__FPCvT0_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var psm = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = psm.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            c.V1 = psm.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            c.A0 = psm.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 4, c.A0);
            c.V0 = psm.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
            uint lhs = c.A0;
            uint rhs = c.V0;
            // Returns the first entry's key (word +4) minus the second's, e.g. keys 30 and 10 give
            // 20 and keys 10 and 30 give a negative value. The subtraction wraps modulo 2^32, so
            // its sign follows the key order only while the keys are less than 2^31 apart.
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
        }
        [HookSlot(427)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sort__24AITrigger_TriggerManager(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> h = __HookSlots[427];
            if (h != null) { h(c, m); return; }
            // Slot disabled — fall through to original body (below)
            Sort__24AITrigger_TriggerManager_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sort__24AITrigger_TriggerManager_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var psm = (RecompOne.Runtime.Memory.PSMemory)m;
            // [prologue] addiu sp, sp, -0x18
            c.SP = c.SP - 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, c.SP + 0x18);
            // [prologue] sw ra, 0x10(sp)
            psm.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.A1 = psm.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0, c.A1);
            // A zero count skips the sort. A0 is still advanced by 8 on both paths, so it ends
            // pointing at the pointer array either way.
            if (c.A1 == 0) {
                c.A0 = c.A0 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8, c.A0, c.A0 - 8);
            } else {
                c.A0 = c.A0 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8, c.A0, c.A0 - 8);
                // Arguments follow the C qsort order: A0 is the array base, A1 the element count,
                // A2 the element size of 4 for the pointer entries, and A3 the address of the
                // comparison routine.
                c.A3 = 2147942400;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A2 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = c.A3 + 14072;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)14072, c.A3, c.A3 - 14072);
                // RA is set to a fixed guest return address before the call, so code that looks at
                // RA sees a normal return point.
                c.RA = 2147956536;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                qsort(c, m);
            }
            // RA is restored and the frame popped in the reverse of the prologue order.
            c.RA = psm.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            // [epilogue] addiu sp, sp, 0x18
            c.SP = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, c.SP - 0x18);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(428)]
        public static void AITune_GetOneWay__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> h = __HookSlots[428];
            if (h != null) { h(c, m); return; }
            // Slot disabled — fall through to original body (below)
            AITune_GetOneWay__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AITune_GetOneWay__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var psm = (RecompOne.Runtime.Memory.PSMemory)m;
            uint prev;
            // A global index is read from a fixed address and tested as a signed value against 12.
            // Values below 12 select a table record.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = psm.ReadU32(c.V0 + 17632);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 17632, c.A0);
            c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)12, c.V0, c.A0);
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // For an index of 12 or above, the routine follows a pointer held in another global
            // and reads the byte at +0x3D. It returns 1 when the upper four bits of that byte are
            // zero and 0 otherwise, e.g. 0x0A gives 1 and 0x3A gives 0.
            if (c.V0 == 0) {
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = psm.ReadU32(c.V0 - 9548);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
                c.V0 = psm.ReadU8(c.V0 + 0x3D);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.V0;
                c.V0 = c.V0 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)(c.V0 < 1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, prev);
                return;
            }
            // The record offset is index*12, built as ((i<<1)+i)<<2, e.g. index 5 gives 60. The
            // routine returns the first word of that record.
            c.V1 = c.V1 - 3784;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3784, c.V1, c.V1 + 3784);
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            c.V0 = psm.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(429)]
        public static void func_800737A0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> h = __HookSlots[429];
            if (h != null) { h(c, m); return; }
            // Slot disabled — fall through to original body (below)
            func_800737A0_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800737A0_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var psm = (RecompOne.Runtime.Memory.PSMemory)m;
            uint prev;
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = psm.ReadU32(c.V0 + 17632);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 17632, c.A0);
            c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)12, c.V0, c.A0);
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // An index of 12 or above returns 1 without touching the table.
            if (c.V0 == 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V1 = c.V1 - 3784;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3784, c.V1, c.V1 + 3784);
            // Uses the same 12-byte record stride as AITune_GetOneWay__Fv_Orig, e.g. index 2 gives
            // an offset of 24.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            // Returns the record's second word, at +4.
            c.V0 = psm.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(430)]
        public static void func_800737E0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> h = __HookSlots[430];
            if (h != null) { h(c, m); return; }
            // Slot disabled — fall through to original body (below)
            func_800737E0_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800737E0_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var psm = (RecompOne.Runtime.Memory.PSMemory)m;
            uint prev;
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = psm.ReadU32(c.V0 + 17632);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 17632, c.A0);
            c.V0 = (uint)((int)c.A0 < 12 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)12, c.V0, c.A0);
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            if (c.V0 == 0) {
                // An index of 12 or above returns the constant 0xBE.
                c.V0 = 0xBE;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            c.V1 = c.V1 - 3784;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3784, c.V1, c.V1 + 3784);
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            // Returns the record's third word, at +8. The three tuning routines therefore read the
            // three words of the same record.
            c.V0 = psm.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 8, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(431)]
        public static void AITune_StartUp1__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Same dispatch as the other slots: a hook installed in slot 431 runs in place of
            // AITune_StartUp1__Fv_Orig.
            Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> h = __HookSlots[431];
            if (h != null) { h(c, m); return; }
            // Slot disabled — fall through to original body (below)
            AITune_StartUp1__Fv_Orig(c, m);
        }
    }
}
