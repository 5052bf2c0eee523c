/*
 * Three hooked entry points of the front-end module, each working on the guest MIPS register
 * context and guest memory. func_8004AD14 zeroes nine consecutive words at fixed addresses.
 * func_8004AD40 copies an array of signed 32-bit values into a scratch block obtained from
 * reservememadr and insertion-sorts it ascending, carrying a parallel 16-bit index array along. It
 * then passes the block to purgememadr. Every register operation is mirrored to PgxpCpu when CPU
 * tracking is on, and every loop pass polls interrupts.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot((int)817)]
    public static void func_8004AD14(CpuContext c, IMemory m) {
        // A registered hook replaces the whole body: the return skips func_8004AD14_Orig, so a
        // hook wanting the default work must call it itself.
        var hook = __HookSlots[817];
        if (hook != null) { hook(c, m); return; }
        func_8004AD14_Orig(c, m);
    }

    /// <summary>
    /// Clears a fixed block of guest words and returns with V0 left at 0x80050000 and V1 at -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004AD14_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        // V1 counts passes from 7 down; the loop breaks once it drops below zero, giving eight
        // stores.
        c.V1 = 7;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var upperV0 = c.V0;
        c.V0 = c.V0 + 11784;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 11784, c.V0, upperV0);
        var tableV0 = c.V0;
        // 0x80050000 + 11784 + 28 = 0x80052E24, the highest of the eight words; the loop walks
        // downward from here.
        c.V0 = c.V0 + 28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 28, c.V0, tableV0);
        while (true) {
            Interrupts.Poll(c, m);
            ps.WriteU32(c.V0, 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            var counter = c.V1;
            c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, counter);
            // Trace: V1 goes 7→6 after the store at +28, …, 0→-1 after the store at +0, so words
            // +0 through +28 of the 0x80052E08 block are zeroed.
            if ((int)c.V1 < 0) break;
            var cursor = c.V0;
            c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, cursor);
        }
        var lastV0 = c.V0;
        // Repeats the pointer step the loop would have taken next; nothing later reads this V0
        // before it is overwritten.
        c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, lastV0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80050000 + 11816 = 0x80052E28 is the word just above the loop's top, so offsets
        // 11784..11816 all end up zero.
        ps.WriteU32(c.V0 + 11816, 0x0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 11816, 0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot((int)818)]
    public static void func_8004AD40(CpuContext c, IMemory m) {
        // Same dispatch as slot 817: a hook in slot 818 fully replaces func_8004AD40_Orig.
        var hook = __HookSlots[818];
        if (hook != null) { hook(c, m); return; }
        func_8004AD40_Orig(c, m);
    }

    /// <summary>
    /// Takes A0 = count, A1 = source array of signed 32-bit values, A2 = 16-bit index array. The
    /// index array is filled with the original positions ordered by ascending value; the source
    /// array is only read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004AD40_Orig(CpuContext c, IMemory m) {
        var ps = (PSMemory)m;
        var oldSp = c.SP;
        // 40-byte frame: S0 at +16, S1 +20, S2 +24, S3 +28, RA +32, all restored before returning.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
        ps.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // Arguments move into S1–S3 because A0–A2 are reused as call arguments and loop pointers.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ps.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        ps.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        c.A0 = 0x80020000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        var upperA0 = c.A0;
        c.A0 = c.A0 + 9412;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 9412, c.A0, upperA0);
        // Allocation size is (count + 1) * 4 bytes, e.g. count 5 gives 24; only the first count
        // words are used below.
        var count = c.S1;
        c.A1 = c.S1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 1, c.A1, count);
        var slots = c.A1;
        c.A1 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, slots);
        c.A2 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        ps.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        ps.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // RA is set to the guest return address before each call, as the callee may save or read
        // it.
        c.RA = 0x8004ad7c;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.reservememadr(c, m);
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        // Signed test: a zero or negative count skips the copy, but A0 still receives the returned
        // block pointer in both arms.
        if ((int)c.S1 <= 0) {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        } else {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.V1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
            while (true) {
                Interrupts.Poll(c, m);
                // Pass i writes index[i] = i and block[i] = source[i]; A1, V1 and A2 walk source,
                // index and block in step.
                ps.WriteU16(c.V1, (System.UInt16)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.V1, c.S0);
                c.V0 = ps.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                var srcPtr = c.A1;
                c.A1 = c.A1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 4, c.A1, srcPtr);
                var orderPtr = c.V1;
                c.V1 = c.V1 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, orderPtr);
                var fillIndex = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, fillIndex);
                ps.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                var fillNext = c.S0;
                var fillLimit = c.S1;
                // Continues while i + 1 < count, so exactly count elements are copied.
                c.V0 = ((int)fillNext < (int)fillLimit) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, fillNext, fillLimit);
                if (c.V0 == 0) break;
                var dstPtr = c.A2;
                c.A2 = c.A2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, dstPtr);
            }
            var lastDstPtr = c.A2;
            // Mirrors the skipped pointer step on exit; A2 is reassigned before any later read in
            // this method.
            c.A2 = c.A2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, lastDstPtr);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A single element is already sorted, so the sort is skipped.
        if (c.S1 == c.V0) {
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        } else {
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            var firstIndex = c.S0;
            var total = c.S1;
            c.V0 = ((int)firstIndex < (int)total) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, firstIndex, total);
            // Reached only when count is zero or negative; no sorting happens.
            if (c.V0 == 0) {
                var orderBase = c.S2;
                c.T2 = c.S2 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 18, 2, c.T2, orderBase);
            } else {
                var sortOrderBase = c.S2;
                c.T2 = c.S2 + 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 18, 2, c.T2, sortOrderBase);
                var valuesBase = c.A0;
                // T1 walks block[i] and T2 walks index[i], starting at i = 1.
                c.T1 = c.A0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 4, 4, c.T1, valuesBase);
                while (true) {
                    Interrupts.Poll(c, m);
                    var current = c.S0;
                    c.A2 = c.S0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, -1, c.A2, current);
                    // The key value and its index (sign-extended from 16 bits) are held in T0 and
                    // T3 while larger entries shift right.
                    c.T0 = ps.ReadU32(c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T1, c.T0);
                    c.T3 = (uint)(short)ps.ReadU16(c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(11, c.T2, c.T3);
                    if ((int)c.A2 < 0) {
                        var emptyIndex = c.A2;
                        c.V0 = c.A2 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, emptyIndex);
                    } else {
                        var orderIndex = c.A2;
                        // A3 and A1 are set to &index[j] and &block[j] for j = i - 1, the scan
                        // start.
                        c.V0 = c.A2 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, orderIndex);
                        var orderOffset = c.V0;
                        var orderStart = c.S2;
                        c.A3 = orderOffset + orderStart;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 18, c.A3, orderOffset, orderStart);
                        var valueIndex = c.A2;
                        c.V0 = c.A2 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, valueIndex);
                        var valueOffset = c.V0;
                        var valueStart = c.A0;
                        c.A1 = valueOffset + valueStart;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 4, c.A1, valueOffset, valueStart);
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V1 = ps.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                            var stored = c.V1;
                            var inserted = c.T0;
                            // Signed compare; entries are shifted while stored >= key, so an equal
                            // key lands in front of its earlier twin. Trace [5,3]: 5 ≥ 3 shifts,
                            // giving block [3,5] and index [1,0].
                            c.V0 = ((int)stored < (int)inserted) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 8, c.V0, stored, inserted);
                            if (c.V0 != 0) break;
                            ps.WriteU32(c.A1 + 4, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 4, c.V1);
                            var scanPtr = c.A1;
                            c.A1 = c.A1 - 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -4, c.A1, scanPtr);
                            // Zero-extending read, but only the low 16 bits are written back, so
                            // the index copy is exact.
                            c.V0 = ps.ReadU16(c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
                            var scanIndex = c.A2;
                            c.A2 = c.A2 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1, c.A2, scanIndex);
                            ps.WriteU16(c.A3 + 2, (System.UInt16)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 2, c.V0);
                            // j below zero means the key belongs at the front; the scan stops
                            // there.
                            if ((int)c.A2 < 0) {
                                var lastOrderPtr = c.A3;
                                c.A3 = c.A3 - 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -2, c.A3, lastOrderPtr);
                                break;
                            }
                            var scanOrderPtr = c.A3;
                            c.A3 = c.A3 - 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -2, c.A3, scanOrderPtr);
                        }
                    }
                    var nextOrderPtr = c.T2;
                    c.T2 = c.T2 + 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 2, c.T2, nextOrderPtr);
                    var sortIndex = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, sortIndex);
                    var slotIndex = c.A2;
                    // After the scan, A2 holds the slot just left of the insertion point, so +4
                    // and +2 below address slot j + 1.
                    c.V0 = c.A2 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, slotIndex);
                    var slotOffset = c.V0;
                    var slotBase = c.A0;
                    c.V0 = slotOffset + slotBase;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, slotOffset, slotBase);
                    ps.WriteU32(c.V0 + 4, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 + 4, c.T0);
                    var keySlotIndex = c.A2;
                    c.V0 = c.A2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, keySlotIndex);
                    var keySlotOffset = c.V0;
                    var keySlotBase = c.S2;
                    c.V0 = keySlotOffset + keySlotBase;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, keySlotOffset, keySlotBase);
                    ps.WriteU16(c.V0 + 2, (System.UInt16)c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(11, c.V0 + 2, c.T3);
                    var sortNext = c.S0;
                    var sortLimit = c.S1;
                    // Continues while i < count.
                    c.V0 = ((int)sortNext < (int)sortLimit) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, sortNext, sortLimit);
                    if (c.V0 == 0) break;
                    var nextValuePtr = c.T1;
                    c.T1 = c.T1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, nextValuePtr);
                }
                var lastValuePtr = c.T1;
                c.T1 = c.T1 + 4;
                // Exit-path pointer step; T1 is not read afterwards here.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, lastValuePtr);
            }
        }
        c.RA = 0x8004ae58;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 still holds the block pointer from reservememadr, since the sort only reads it as a
        // base.
        nfs4_nfs4.purgememadr(c, m);
        // Restores the saved registers and pops the 40-byte frame, leaving the caller's S0–S3 and
        // RA intact.
        c.RA = ps.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = ps.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = ps.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var frameSp = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, frameSp);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot((int)819)]
    public static void Stattool_ParseTime__FiPc(CpuContext c, IMemory m) {
        // Slot 819 dispatch: a registered hook runs instead of Stattool_ParseTime__FiPc_Orig.
        var hook = __HookSlots[819];
        if (hook != null) { hook(c, m); return; }
        Stattool_ParseTime__FiPc_Orig(c, m);
    }
}
