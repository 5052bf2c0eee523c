/*
 * These routines work on list-iterator objects held in emulated memory. Arguments and results pass
 * through CpuContext registers: A0 is the object pointer, A1 an optional slot index, and V0 the
 * return value. As used here, the word at object+0 points to a table of signed 16-bit entries, and
 * the word at object+4 points to an array of byte counters, one per slot. Increment and Decrement
 * move a counter through the table and wrap it around at an entry that is zero or less. TextValue
 * calls a routine found through the word at object+12, then uses the result's low byte to pick a
 * table entry. Each public entry point first checks a numbered hook slot, so an installed handler
 * can replace the `_Orig` body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TextValue__24tListIteratorMultiPlayer7tPlayer_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // The 24-byte frame saves S0 at +16 and RA at +20, because the dispatched call below
        // overwrites both. They are restored before SP is released.
        var ___T0 = c.SP;
        c.SP -= 24;
        // Each `if (CpuTracking)` line reports the same operation to the Pgxp tracker using MIPS
        // register numbers (29 SP, 16 S0, 4 A0, 31 RA, 2 V0, 3 V1). It does not change any
        // computed value.
        if (CpuTracking) Addi(29, 29, -24, unchecked((uint)(c.SP)), ___T0);
        mem.WriteU32(c.SP + 16U, c.S0);
        if (CpuTracking) Sw(16, unchecked(c.SP + 16U), c.S0);
        c.S0 = c.A0;
        if (CpuTracking) Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 20U, c.RA);
        if (CpuTracking) Sw(31, unchecked(c.SP + 20U), c.RA);
        // The word at object+12 points to a table. Its signed halfword at +16 is added to the
        // object pointer to form the callee's A0, and its word at +20 is the address that gets
        // called.
        c.V0 = mem.ReadU32(c.S0 + 12U);
        if (CpuTracking) Lw(2, unchecked(c.S0 + 12U), c.V0);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 16U);
        if (CpuTracking) Lh(4, unchecked(c.V0 + 16U), c.A0);
        c.V0 = mem.ReadU32(c.V0 + 20U);
        if (CpuTracking) Lw(2, unchecked(c.V0 + 20U), c.V0);
        var ___T1 = c.S0;
        var ___T2 = c.A0;
        c.A0 = unchecked(___T1 + ___T2);
        if (CpuTracking) Add(4, 16, 4, unchecked(c.A0), ___T1, ___T2);
        c.RA = 0x8002442CU;
        // Call dispatches to the routine at the address in V0, and that routine's result comes
        // back in V0.
        Call(c, m, c.V0);
        var ___t0 = c.V0;
        // Only the low byte of the result is used as the index, and it is doubled because entries
        // are 2 bytes. Example: a result of 0x0103 gives index 3, offset 6, so the halfword at
        // table base+6 is read.
        c.V0 &= 255U;
        if (CpuTracking) Andi(2, 2, 255, unchecked(c.V0), ___t0);
        var ___t1 = c.V0;
        c.V0 <<= 1;
        if (CpuTracking) Sll(2, 2, 1, unchecked(c.V0), ___t1);
        // The table base is read through S0 before S0 is restored, while S0 still holds the object
        // pointer.
        c.V1 = mem.ReadU32(c.S0 + 0U);
        if (CpuTracking) Lw(3, unchecked(c.S0 + 0U), c.V1);
        c.RA = mem.ReadU32(c.SP + 20U);
        if (CpuTracking) Lw(31, unchecked(c.SP + 20U), c.RA);
        c.S0 = mem.ReadU32(c.SP + 16U);
        if (CpuTracking) Lw(16, unchecked(c.SP + 16U), c.S0);
        var ___T3 = c.V0;
        var ___T4 = c.V1;
        c.V0 = unchecked(___T3 + ___T4);
        if (CpuTracking) Add(2, 2, 3, unchecked(c.V0), ___T3, ___T4);
        // The entry is sign-extended, so stored values above 0x7FFF come back as negative numbers
        // in V0.
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0U);
        if (CpuTracking) Lh(2, unchecked(c.V0 + 0U), c.V0);
        var ___T5 = c.SP;
        c.SP += 24;
        if (CpuTracking) Addi(29, 29, 24, unchecked((uint)(c.SP)), ___T5);
    }
    /// <summary>
    /// Hook wrapper: if slot 329 holds a handler, that handler runs instead and the body is
    /// skipped; otherwise the body runs with the same registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(329)]
    public static void Increment__24tListIteratorMultiPlayer7tPlayer(CpuContext c, IMemory m)
    {
        var __hookFn = __HookSlots[329];
        if (__hookFn != null) { __hookFn(c, m); return; }
        Increment__24tListIteratorMultiPlayer7tPlayer_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Increment__24tListIteratorMultiPlayer7tPlayer_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // An index of -1 in A1 is treated as slot 0, so passing -1 or 0 updates the same counter
        // byte.
        c.V0 = 4294967295U;
        if (CpuTracking) Const(2, c.V0);
        if (c.A1 == c.V0)
        {
            c.A1 = 0U;
            if (CpuTracking) Move(5, 0, c.A1);
        }
        // The counter byte sits at [object+4]+A1. It is incremented and stored back as a single
        // byte, so 255 wraps to 0.
        c.V1 = mem.ReadU32(c.A0 + 4U);
        if (CpuTracking) Lw(3, unchecked(c.A0 + 4U), c.V1);
        var ___T0 = c.V1;
        var ___T1 = c.A1;
        c.V1 = unchecked(___T0 + ___T1);
        if (CpuTracking) Add(3, 3, 5, unchecked(c.V1), ___T0, ___T1);
        c.V0 = mem.ReadU8(c.V1);
        if (CpuTracking) Invalidate(2);
        var ___t0 = c.V0;
        c.V0 += 1U;
        if (CpuTracking) Addi(2, 2, 1, unchecked(c.V0), ___t0);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.V1, c.V0);
        // From here A1 is reused to hold the counter's address, and the byte that was just stored
        // is read again.
        c.V0 = mem.ReadU32(c.A0 + 4U);
        if (CpuTracking) Lw(2, unchecked(c.A0 + 4U), c.V0);
        var ___T2 = c.V0;
        var ___T3 = c.A1;
        c.A1 = unchecked(___T2 + ___T3);
        if (CpuTracking) Add(5, 2, 5, unchecked(c.A1), ___T2, ___T3);
        c.V0 = mem.ReadU8(c.A1);
        if (CpuTracking) Invalidate(2);
        c.V1 = mem.ReadU32(c.A0 + 0U);
        if (CpuTracking) Lw(3, unchecked(c.A0 + 0U), c.V1);
        var ___t1 = c.V0;
        c.V0 <<= 1;
        if (CpuTracking) Sll(2, 2, 1, unchecked(c.V0), ___t1);
        var ___T4 = c.V0;
        var ___T5 = c.V1;
        c.V0 = unchecked(___T4 + ___T5);
        if (CpuTracking) Add(2, 2, 3, unchecked(c.V0), ___T4, ___T5);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0U);
        if (CpuTracking) Lh(2, unchecked(c.V0 + 0U), c.V0);
        // A zero entry at the new index resets the counter to 0. Example: with table {5,7,0},
        // counter 1 becomes 2, entry 2 is 0, so the counter is set to 0. Only exactly zero
        // triggers this, while Decrement stops on any entry of zero or less.
        if (c.V0 == 0)
        {
            mem.WriteU8(c.A1, (byte)0);
            if (CpuTracking) InvalidateMem(c.A1, 0U);
        }
    }
    /// <summary>
    /// Hook wrapper for slot 330, following the same replace-or-fall-through rule.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(330)]
    public static void Decrement__24tListIteratorMultiPlayer7tPlayer(CpuContext c, IMemory m)
    {
        var __hookFn = __HookSlots[330];
        if (__hookFn != null) { __hookFn(c, m); return; }
        Decrement__24tListIteratorMultiPlayer7tPlayer_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Decrement__24tListIteratorMultiPlayer7tPlayer_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // As in Increment, -1 selects slot 0.
        c.V0 = 4294967295U;
        if (CpuTracking) Const(2, c.V0);
        if (c.A1 == c.V0)
        {
            c.A1 = 0U;
            if (CpuTracking) Move(5, 0, c.A1);
        }
        c.A2 = mem.ReadU32(c.A0 + 4U);
        if (CpuTracking) Lw(6, unchecked(c.A0 + 4U), c.A2);
        var ___T0 = c.A2;
        var ___T1 = c.A1;
        c.V1 = unchecked(___T0 + ___T1);
        if (CpuTracking) Add(3, 6, 5, unchecked(c.V1), ___T0, ___T1);
        c.V0 = mem.ReadU8(c.V1);
        if (CpuTracking) Invalidate(2);
        // A counter of zero wraps around to the last usable entry, while a nonzero counter skips
        // to the single decrement at the end.
        if ((int)c.V0 == 0)
        {
            var ___t4 = c.V0;
            // The mask leaves zero unchanged, and index 0 doubled is offset 0, so the read at +2
            // below fetches entry 1.
            c.V0 = c.V0 & 255U;
            if (CpuTracking) Andi(2, 2, 255, unchecked(c.V0), ___t4);
            c.V1 = mem.ReadU32(c.A0 + 0U);
            if (CpuTracking) Lw(3, unchecked(c.A0 + 0U), c.V1);
            var ___t0 = c.V0;
            c.V0 <<= 1;
            if (CpuTracking) Sll(2, 2, 1, unchecked(c.V0), ___t0);
            var ___T2 = c.V0;
            var ___T3 = c.V1;
            c.V0 = unchecked(___T2 + ___T3);
            if (CpuTracking) Add(2, 2, 3, unchecked(c.V0), ___T2, ___T3);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2U);
            if (CpuTracking) Lh(2, unchecked(c.V0 + 2U), c.V0);
            // If entry 1 is zero or less, there is nothing to wrap to, so the counter stays 0 and
            // V1 is left holding the counter's address.
            if ((int)c.V0 <= 0)
            {
                var ___T4 = c.A2;
                var ___T5 = c.A1;
                c.V1 = unchecked(___T4 + ___T5);
                if (CpuTracking) Add(3, 6, 5, unchecked(c.V1), ___T4, ___T5);
                return;
            }

            var ___T6 = c.A2;
            var ___T7 = c.A1;
            c.V1 = unchecked(___T6 + ___T7);
            if (CpuTracking) Add(3, 6, 5, unchecked(c.V1), ___T6, ___T7);

            // Each pass increments the counter, then stops once the entry after the new index is
            // zero or less. Example: table {5,7,9,0} takes counter 0 to 1 (entry 2 is 9) and then
            // to 2 (entry 3 is 0, stop), so it ends on the last entry. The loop ends only on such
            // an entry, and Poll gives interrupt handling a chance to run on each pass.
            while (true)
            {
                Poll(c, m);
                c.V0 = mem.ReadU8(c.V1);
                if (CpuTracking) Invalidate(2);
                var ___t1 = c.V0;
                c.V0 += 1U;
                if (CpuTracking) Addi(2, 2, 1, unchecked(c.V0), ___t1);
                mem.WriteU8(c.V1, (byte)c.V0);
                if (CpuTracking) InvalidateMem(c.V1, c.V0);
                // The counter array pointer is reread from object+4 on every pass rather than kept
                // from before the loop.
                c.A2 = mem.ReadU32(c.A0 + 4U);
                if (CpuTracking) Lw(6, unchecked(c.A0 + 4U), c.A2);
                var ___T8 = c.A2;
                var ___T9 = c.A1;
                c.V0 = unchecked(___T8 + ___T9);
                if (CpuTracking) Add(2, 6, 5, unchecked(c.V0), ___T8, ___T9);
                c.V0 = mem.ReadU8(c.V0);
                if (CpuTracking) Invalidate(2);
                c.V1 = mem.ReadU32(c.A0 + 0U);
                if (CpuTracking) Lw(3, unchecked(c.A0 + 0U), c.V1);
                var ___t2 = c.V0;
                c.V0 <<= 1;
                if (CpuTracking) Sll(2, 2, 1, unchecked(c.V0), ___t2);
                var ___T10 = c.V0;
                var ___T11 = c.V1;
                c.V0 = unchecked(___T10 + ___T11);
                if (CpuTracking) Add(2, 2, 3, unchecked(c.V0), ___T10, ___T11);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2U);
                if (CpuTracking) Lh(2, unchecked(c.V0 + 2U), c.V0);
                if ((int)c.V0 <= 0) break;
                var ___T12 = c.A2;
                var ___T13 = c.A1;
                c.V1 = unchecked(___T12 + ___T13);
                if (CpuTracking) Add(3, 6, 5, unchecked(c.V1), ___T12, ___T13);
            }

            var ___T14 = c.A2;
            var ___T15 = c.A1;
            c.V1 = unchecked(___T14 + ___T15);
            if (CpuTracking) Add(3, 6, 5, unchecked(c.V1), ___T14, ___T15);
            return;
        }

        // A nonzero counter simply drops by one and is stored back, with no check against the
        // table.
        var ___t3 = c.V0;
        c.V0 -= 1U;
        if (CpuTracking) Addi(2, 2, -1, unchecked(c.V0), ___t3);
        mem.WriteU8(c.V1, (byte)c.V0);
        if (CpuTracking) InvalidateMem(c.V1, c.V0);
    }
    /// <summary>
    /// Hook wrapper for slot 331.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(331)]
    public static void __18tListIteratorRangeccPc(CpuContext c, IMemory m)
    {
        var __hookFn = __HookSlots[331];
        if (__hookFn != null) { __hookFn(c, m); return; }
        __18tListIteratorRangeccPc_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __18tListIteratorRangeccPc_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // The 32-byte frame saves S0–S2 and RA. S1 and S2 keep the second and third arguments
        // across the call below.
        var ___T0 = c.SP;
        c.SP -= 32;
        if (CpuTracking) Addi(29, 29, -32, unchecked((uint)(c.SP)), ___T0);
        mem.WriteU32(c.SP + 16U, c.S0);
        if (CpuTracking) Sw(16, unchecked(c.SP + 16U), c.S0);
        c.S0 = c.A0;
        if (CpuTracking) Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 20U, c.S1);
        if (CpuTracking) Sw(17, unchecked(c.SP + 20U), c.S1);
        c.S1 = c.A1;
        if (CpuTracking) Move(17, 5, c.S1);
        mem.WriteU32(c.SP + 24U, c.S2);
        if (CpuTracking) Sw(18, unchecked(c.SP + 24U), c.S2);
        c.S2 = c.A2;
        if (CpuTracking) Move(18, 6, c.S2);
        // __13tListIteratorPsPc receives the same object, 0 as its second argument, and the
        // caller's fourth argument (A3) as its third.
        c.A1 = 0U;
        if (CpuTracking) Move(5, 0, c.A1);
        mem.WriteU32(c.SP + 28U, c.RA);
        if (CpuTracking) Sw(31, unchecked(c.SP + 28U), c.RA);
        c.A2 = c.A3;
        if (CpuTracking) Move(6, 7, c.A2);
        c.RA = 0x80024580U;
        if (CpuTracking) Const(31, c.RA);
        __13tListIteratorPsPc(c, m);
        c.V0 = c.S0;
        if (CpuTracking) Move(2, 16, c.V0);
        // A constant, built from an upper half plus 4784, is stored into object+12 after the call
        // has returned.
        c.V1 = 2147549184U;
        if (CpuTracking) Lui(3, c.V1);
        var ___T1 = c.V1;
        c.V1 = unchecked(___T1 + 4784U);
        if (CpuTracking) Addi(3, 3, 4784, unchecked(c.V1), ___T1);
        mem.WriteU32(c.V0 + 12U, c.V1);
        if (CpuTracking) Sw(3, unchecked(c.V0 + 12U), c.V1);
        // The low bytes of the second and third arguments are stored at +8 and +9. V0 was set to
        // the object pointer, so the object is also the return value.
        mem.WriteU8(c.V0 + 8U, (byte)c.S1);
        if (CpuTracking) InvalidateMem(c.V0 + 8U, c.S1);
        mem.WriteU8(c.V0 + 9U, (byte)c.S2);
        if (CpuTracking) InvalidateMem(c.V0 + 9U, c.S2);
        c.RA = mem.ReadU32(c.SP + 28U);
        if (CpuTracking) Lw(31, unchecked(c.SP + 28U), c.RA);
        c.S2 = mem.ReadU32(c.SP + 24U);
        if (CpuTracking) Lw(18, unchecked(c.SP + 24U), c.S2);
        c.S1 = mem.ReadU32(c.SP + 20U);
        if (CpuTracking) Lw(17, unchecked(c.SP + 20U), c.S1);
        c.S0 = mem.ReadU32(c.SP + 16U);
        if (CpuTracking) Lw(16, unchecked(c.SP + 16U), c.S0);
        var ___T2 = c.SP;
        c.SP += 32;
        if (CpuTracking) Addi(29, 29, 32, unchecked((uint)(c.SP)), ___T2);
    }
    /// <summary>
    /// Hook wrapper for slot 332.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(332)]
    public static void func_800245B0(CpuContext c, IMemory m)
    {
        var __hookFn = __HookSlots[332];
        if (__hookFn != null) { __hookFn(c, m); return; }
        func_800245B0_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800245B0_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        var ___T0 = c.SP;
        c.SP -= 24;
        if (CpuTracking) Addi(29, 29, -24, unchecked((uint)(c.SP)), ___T0);
        // The same constant as in the constructor is stored at object+12, this time before
        // ___13tListIterator is called with A0 unchanged. RA is saved at +16 because the call
        // sequence overwrites it.
        c.V0 = 2147549184U;
        if (CpuTracking) Lui(2, c.V0);
        var ___T1 = c.V0;
        c.V0 = unchecked(___T1 + 4784U);
        if (CpuTracking) Addi(2, 2, 4784, unchecked(c.V0), ___T1);
        mem.WriteU32(c.SP + 16U, c.RA);
        if (CpuTracking) Sw(31, unchecked(c.SP + 16U), c.RA);
        mem.WriteU32(c.A0 + 12U, c.V0);
        if (CpuTracking) Sw(2, unchecked(c.A0 + 12U), c.V0);
        c.RA = 0x800245C8U;
        if (CpuTracking) Const(31, c.RA);
        ___13tListIterator(c, m);
        c.RA = mem.ReadU32(c.SP + 16U);
        if (CpuTracking) Lw(31, unchecked(c.SP + 16U), c.RA);
        var ___T2 = c.SP;
        c.SP += 24;
        if (CpuTracking) Addi(29, 29, 24, unchecked((uint)(c.SP)), ___T2);
    }
    /// <summary>
    /// Hook wrapper for slot 333.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(333)]
    public static void Value__18tListIteratorRange7tPlayer(CpuContext c, IMemory m)
    {
        var __hookFn = __HookSlots[333];
        if (__hookFn != null) { __hookFn(c, m); return; }
        Value__18tListIteratorRange7tPlayer_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Value__18tListIteratorRange7tPlayer_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;

        // This reads slot 0 of the counter array, ignoring A1, and returns the byte zero-extended
        // in V0 with no table lookup.
        c.V0 = mem.ReadU32(c.A0 + 4U);
        if (CpuTracking) Lw(2, unchecked(c.A0 + 4U), c.V0);
        c.V0 = mem.ReadU8(c.V0);
        if (CpuTracking) Invalidate(2);
    }
    /// <summary>
    /// Hook wrapper for slot 334.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(334)]
    public static void func_800245EC(CpuContext c, IMemory m)
    {
        var __hookFn = __HookSlots[334];
        if (__hookFn != null) { __hookFn(c, m); return; }
        func_800245EC_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800245EC_Orig(CpuContext c, IMemory m)
    {
        // The body only sets V0 to 0 and reads no memory.
        c.V0 = 0U;
        if (CpuTracking) Move(2, 0, c.V0);
    }
    /// <summary>
    /// Hook wrapper for slot 335. When no handler is installed, it runs
    /// Increment__18tListIteratorRange7tPlayer_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(335)]
    public static void Increment__18tListIteratorRange7tPlayer(CpuContext c, IMemory m)
    {
        var __hookFn = __HookSlots[335];
        if (__hookFn != null) { __hookFn(c, m); return; }
        Increment__18tListIteratorRange7tPlayer_Orig(c, m);
    }
}
