/*
 * Implements iterator operations over an indexed list in emulated guest memory, plus one routine
 * that installs a fixed pointer into an object before chaining on. The iterator's word at +12
 * points to a byte index, and the word at +4 is the base of an array of 32-bit counters. The word
 * at offset 0 is the base of a table of signed halfwords that the counters index. Value reads the
 * selected counter. Increment and Decrement step it, wrapping at the table's ending entry, then
 * play sound 5 and set a global word to 1. func_800A7ED4 calls through a record stored at object
 * offset 8, which func_800A7E88_Orig writes, and uses the low byte of the result to pick a
 * halfword from the object's table. Each hookable entry point first defers to a registered hook.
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

public static unsafe partial class nfs4_nfs4 {
    /// <summary>
    /// Builds a pointer in V0, stores it at A0+8, and tail-calls func_800A7CA0 with A0 unchanged.
    /// The 24-byte stack frame only exists to keep RA across that call. When CpuTracking is on,
    /// every step is mirrored to the Pgxp tracker using MIPS register numbers: 2 for V0, 29 for SP
    /// and 31 for RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A7E88_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint v_a;
        { uint __t = c.SP; c.SP -= 24;                 if (CpuTracking) { Addi(29, 29, unchecked((short)(-24)),      c.SP, __t); } }
        // A lui/addi pair yields 0x80050000 + 27320 (0x6AB8) = 0x80056AB8.
        c.V0 = unchecked((uint)(32773 << 16));
        if (CpuTracking) { Lui(2, c.V0); }
        v_a = c.V0;
        c.V0 += unchecked((uint)27320);
        if (CpuTracking) { Addi(2, 2, unchecked((short)27320), c.V0, v_a); }
        // RA is saved at SP+16 because the call below overwrites it. It is reloaded before the
        // frame is released, so the final SP must match the entry SP.
        b.WriteU32((uint)(int)(c.SP + unchecked((uint)16)),     (uint)(c.RA));
        if (CpuTracking) { Sw(31, (uint)(int)(c.SP + (int)unchecked((uint)16)), c.RA); }
        // func_800A7ED4 later reads this word at +8 as the record holding its call target and
        // this-offset.
        b.WriteU32((uint)(int)(c.A0 + unchecked((uint)8)),    (uint)(c.V0));
        if (CpuTracking) { Sw(2, (uint)(int)(c.A0 + unchecked((int)unchecked((uint)8))), c.V0); }
        // RA holds the guest address just after the call, so guest code that reads RA sees a
        // consistent return point.
        c.RA = unchecked((uint)2148171424u);
        if (CpuTracking) { Const(31, c.RA); }
        func_800A7CA0(c, m);
        c.RA = b.ReadU32((uint)(int)(c.SP + unchecked((uint)16)));   if (CpuTracking) { Lw(31, (uint)(int)(c.SP + (int)unchecked((uint)16)), c.RA); }
        { uint __t = c.SP; c.SP += 24;                 if (CpuTracking) { Addi(29, 29, (short)(24),     c.SP, __t); } }
        return;
    }

    /// <summary>
    /// When a hook is registered in slot 1059 it replaces the whole routine; otherwise the _Orig
    /// body runs. The other wrappers below follow the same pattern for their own slot numbers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1059)]
    public static void Value__21tPListIteratorIndexed7tPlayer(CpuContext c, IMemory m) {
        var hookTarget = __HookSlots[1059];
        if (hookTarget != null) {
            hookTarget(c, m);
            return;
        }
        Value__21tPListIteratorIndexed7tPlayer_Orig(c, m);
    }

    /// <summary>
    /// Returns in V0 the counter currently selected by the iterator, without changing memory or the
    /// stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Value__21tPListIteratorIndexed7tPlayer_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint v_t;
        c.V0 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)12)));   if (CpuTracking) { Lw(2, (uint)(int)(c.A0 + (int)unchecked((uint)12)), c.V0); }
        // The index is a single unsigned byte, so only the first 256 counters can be selected.
        c.V0 = b.ReadU8((uint)(int)(c.V0));   if (CpuTracking) { Invalidate(2); }
        c.V1 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)4)));    if (CpuTracking) { Lw(3, (uint)(int)(c.A0 + (int)unchecked((uint)4)),  c.V1); }
        v_t = c.V0;
        // Counters are 4 bytes apart. For example, index 3 with base 0x1000 reads the word at
        // 0x100C.
        c.V0 <<= 2;
        if (CpuTracking) { Sll(2, 2, 2, c.V0, v_t); }
        { uint __t = c.V0; c.V0 += c.V1;                if (CpuTracking) { Add(2,  2,  3, c.V0, __t, c.V1); } }
        c.V0 = b.ReadU32((uint)(int)(c.V0));
            if (CpuTracking) { Lw(2, c.V0, c.V0); }
        return;
    }

    /// <summary>
    /// Hook slot 1060; falls back to func_800A7ED4_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1060)]
    public static void func_800A7ED4(CpuContext c, IMemory m) {
        var hookTarget = __HookSlots[1060];
        if (hookTarget != null) {
            hookTarget(c, m);
            return;
        }
        func_800A7ED4_Orig(c, m);
    }

    /// <summary>
    /// Makes an indirect call through the record at object+8, passing an adjusted object pointer
    /// and -1. It then returns in V0 the sign-extended halfword at (table base at object+0) + 2 *
    /// (low byte of the call's result).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A7ED4_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint v_t;
        uint v_t1;
        { uint __t = c.SP; c.SP -= 24;                 if (CpuTracking) { Addi(29, 29, unchecked((short)(-24)),      c.SP, __t); } }
        // S0 is saved and restored because it carries the object pointer across the indirect call.
        b.WriteU32((uint)(int)(c.SP + unchecked((uint)16)), c.S0);      if (CpuTracking) { Sw(16, (uint)(int)(c.SP + (int)unchecked((uint)16)), c.S0); }
        c.S0 = c.A0;
        if (CpuTracking) { Move(16, 4, c.S0); }
        b.WriteU32((uint)(int)(c.SP + unchecked((uint)20)),    (uint)(c.RA));
        if (CpuTracking) { Sw(31, (uint)(int)(c.SP + (int)unchecked((uint)20)), c.RA); }
        c.V0 = b.ReadU32((uint)(int)(c.S0 + unchecked((uint)8))); if (CpuTracking) { Lw(2, (uint)(int)(c.S0 + (int)unchecked((uint)8)), c.V0); }
        // A1 = -1 is the call's second argument.
        c.A1 = unchecked((uint)-1);
        if (CpuTracking) { Const(5, c.A1); }
        // The signed halfword at record+16 is added to the object pointer to form A0. For example,
        // object 0x1000 with offset -8 passes 0xFF8. The word at record+20 is the guest address
        // that gets called.
        c.A0 = unchecked((uint)(short)(b.ReadU16((uint)(int)( c.V0 + unchecked((uint)16)))));    if (CpuTracking) { Lh(4, (uint)(int)( c.V0 + (int)unchecked((uint)16)), c.A0); }
        c.V0 = b.ReadU32((uint)(int)(c.V0 + unchecked((uint)20)));
            if (CpuTracking) { Lw(2, c.V0 + unchecked((uint)20), c.V0); }
        { uint __t = c.S0; uint __u = c.A0; c.A0 = __t + __u;                if (CpuTracking) { Add(4,  16, 4, c.A0, __t, __u); } }
        c.RA = unchecked((uint)2148171520u);
        // Call dispatches to the guest routine at V0, and that routine's V0 becomes the input
        // below.
        Call(c, m, c.V0);
        v_t = c.V0;
        // Only the low byte of the result is kept, then doubled as a halfword offset. A result of
        // 0x103 reads the entry at table+6.
        c.V0 &= unchecked((uint)unchecked((int)(255)));
            if (CpuTracking) { Andi(2, 2, unchecked((ushort)255), c.V0, v_t); }
        v_t = c.V0;
        c.V0 <<= 1;
        if (CpuTracking) { Sll(2, 2, 1, c.V0, v_t); }
        c.V1 = b.ReadU32((uint)(int)( c.S0));  if (CpuTracking) { Lw(3, c.S0,  c.V1); }
        // RA and S0 are restored before the last load, which depends only on V0 and V1.
        c.RA = b.ReadU32((uint)(int)(c.SP + unchecked((uint)20))); if (CpuTracking) { Lw(31, (uint)(int)(c.SP + (int)unchecked((uint)20)), c.RA); }
        c.S0 = b.ReadU32((uint)(int)(c.SP + unchecked((uint)16))); if (CpuTracking) { Lw(16, (uint)(int)(c.SP + (int)unchecked((uint)16)), c.S0); }
        v_t1 = c.V0;
        c.V0 += c.V1;
            if (CpuTracking) { Add(2, 2, 3, c.V0, v_t1, c.V1); }
        c.V0 = unchecked((uint)(short)(b.ReadU16((uint)(int)( c.V0))));
            if (CpuTracking) { Lh(2, c.V0, c.V0); }
        { uint __t = c.SP; c.SP += 24;                 if (CpuTracking) { Addi(29, 29, (short)(24),     c.SP, __t); } }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1061)]
    public static void Increment__21tPListIteratorIndexed7tPlayer(CpuContext c, IMemory m) {
        var hookTarget = __HookSlots[1061];
        if (hookTarget != null) {
            hookTarget(c, m);
            return;
        }
        Increment__21tPListIteratorIndexed7tPlayer_Orig(c, m);
    }

    /// <summary>
    /// Advances the selected counter by one and wraps it to 0 when the table entry it now names is
    /// 0. It then plays sound 5, stores 1 to a fixed global, and returns 1 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Increment__21tPListIteratorIndexed7tPlayer_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint v_t;
        uint v_t1;
        { uint __t = c.SP; c.SP -= 24;                 if (CpuTracking) { Addi(29, 29, unchecked((short)(-24)),      c.SP, __t); } }
        b.WriteU32((uint)(int)(c.SP + unchecked((uint)16)),    (uint)(c.RA));
        if (CpuTracking) { Sw(31, (uint)(int)(c.SP + (int)unchecked((uint)16)), c.RA); }
        c.V0 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)12)));   if (CpuTracking) { Lw(2, (uint)(int)(c.A0 + (int)unchecked((uint)12)), c.V0); }
        c.V1 = b.ReadU8((uint)(int)(c.V0));   if (CpuTracking) { Invalidate(3); }
        c.V0 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)4)));    if (CpuTracking) { Lw(2, (uint)(int)(c.A0 + (int)unchecked((uint)4)), c.V0); }
        v_t1 = c.V1;
        c.V1 <<= 2;
        if (CpuTracking) { Sll(3, 3, 2, c.V1, v_t1); }
        { uint __t = c.V1; c.V1 += c.V0;                if (CpuTracking) { Add(3,  3,  2, c.V1, __t,  c.V0); } }
        // The counter is loaded, incremented and written back at the same slot address held in V1.
        c.V0 = b.ReadU32((uint)(int)( c.V1));  if (CpuTracking) { Lw(2, c.V1, c.V0); }
        { uint __t = c.V0; c.V0 += unchecked((uint)1);               if (CpuTracking) { Addi(2, 2, (short)(1),         c.V0, __t); } }
        b.WriteU32((uint)(int)( c.V1), c.V0);
            if (CpuTracking) { Sw(2, c.V1, c.V0); }
        // The slot address is computed again into A1 so the wrap step below can write to it
        // directly.
        c.V0 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)12)));   if (CpuTracking) { Lw(2, (uint)(int)(c.A0 + (int)unchecked((uint)12)), c.V0); }
        c.V0 = b.ReadU8((uint)(int)(c.V0));   if (CpuTracking) { Invalidate(2); }
        c.V1 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)4)));    if (CpuTracking) { Lw(3, (uint)(int)(c.A0 + (int)unchecked((uint)4)),  c.V1); }
        v_t = c.V0;
        c.V0 <<= 2;
        if (CpuTracking) { Sll(2, 2, 2, c.V0, v_t); }
        { uint __t = c.V0; c.A1 = __t + c.V1;                if (CpuTracking) { Add(5,  2,  3, c.A1, __t, c.V1); } }
        c.V0 = b.ReadU32((uint)(int)( c.A1));  if (CpuTracking) { Lw(2, c.A1, c.V0); }
        // The table at object offset 0 holds halfwords indexed by the new counter value.
        c.V1 = b.ReadU32((uint)(int)( c.A0));  if (CpuTracking) { Lw(3, c.A0,  c.V1); }
        v_t1 = c.V0;
        c.V0 <<= 1;
        if (CpuTracking) { Sll(2, 2, 1, c.V0, v_t1); }
        { uint __t = c.V0; c.V0 += c.V1;                if (CpuTracking) { Add(2,  2,  3, c.V0, __t, c.V1); } }
        c.V0 = unchecked((uint)(short)(b.ReadU16((uint)(int)( c.V0))));
            if (CpuTracking) { Lh(2, c.V0, c.V0); }
        // A zero entry marks the end. If the counter moves from 2 to 3 and the halfword at table+6
        // is 0, the counter becomes 0.
        if (c.V0 == 0) {
            b.WriteU32((uint)(int)( c.A1), unchecked((uint)0));
                if (CpuTracking) { Sw(0, c.A1, unchecked((uint)0)); }
        }
        // A0 = 5 is the sound argument. The iterator pointer in A0 is not needed after this point.
        c.A0 = unchecked((uint)5);
        if (CpuTracking) { Const(4, c.A0); }
        c.RA = unchecked((uint)2148171672u);
        if (CpuTracking) { Const(31, c.RA); }
        AudioCmn_PlayPauseSound__Fi(c, m);
        c.RA = b.ReadU32((uint)(int)(c.SP + unchecked((uint)16)));   if (CpuTracking) { Lw(31, (uint)(int)(c.SP + (int)unchecked((uint)16)), c.RA); }
        // V0 = 1 is both the value stored and the routine's return value.
        c.V0 = unchecked((uint)1);
        if (CpuTracking) { Const(2, c.V0); }
        // The target address is 0x80140000 - 6888 = 0x8013E518.
        c.At = unchecked((uint)(32788 << 16));
            if (CpuTracking) { Lui(1, c.At); }
        b.WriteU32((uint)(int)(c.At - unchecked((int)unchecked((uint)6888))), c.V0);
            if (CpuTracking) { Sw(2, c.At - unchecked((uint)6888), c.V0); }
        { uint __t = c.SP; c.SP += 24;                 if (CpuTracking) { Addi(29, 29, (short)(24),     c.SP, __t); } }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1062)]
    public static void Decrement__21tPListIteratorIndexed7tPlayer(CpuContext c, IMemory m) {
        var hookTarget = __HookSlots[1062];
        if (hookTarget != null) {
            hookTarget(c, m);
            return;
        }
        Decrement__21tPListIteratorIndexed7tPlayer_Orig(c, m);
    }

    /// <summary>
    /// Steps the selected counter back by one. At 0, it instead wraps forward to the last position
    /// before a non-positive table entry. Either way it plays sound 5, stores 1 to the same global
    /// as Increment, and returns 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Decrement__21tPListIteratorIndexed7tPlayer_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)m;
        uint v_t;
        uint v_t1;
        { uint __t = c.SP; c.SP -= 24;                 if (CpuTracking) { Addi(29, 29, unchecked((short)(-24)),      c.SP, __t); } }
        b.WriteU32((uint)(int)(c.SP + unchecked((uint)16)),    (uint)(c.RA));
        if (CpuTracking) { Sw(31, (uint)(int)(c.SP + (int)unchecked((uint)16)), c.RA); }
        // A2 keeps the pointer to the index byte; the loop below reloads it on each pass.
        c.A2 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)12)));   if (CpuTracking) { Lw(6, (uint)(int)(c.A0 + (int)unchecked((uint)12)), c.A2); }
        c.V0 = b.ReadU8((uint)(int)(c.A2));   if (CpuTracking) { Invalidate(2); }
        c.A1 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)4)));    if (CpuTracking) { Lw(5, (uint)(int)(c.A0 + (int)unchecked((uint)4)), c.A1); }
        v_t1 = c.V0;
        c.V0 <<= 2;
        if (CpuTracking) { Sll(2, 2, 2, c.V0, v_t1); }
        { uint __t = c.V0; c.V1 = __t + c.A1;                if (CpuTracking) { Add(3,  2,  5, c.V1, __t, c.A1); } }
        c.V0 = b.ReadU32((uint)(int)( c.V1));  if (CpuTracking) { Lw(2, c.V1, c.V0); }
        // A nonzero counter is simply decremented and written back.
        if (c.V0 != 0) {
            { uint __t = c.V0; c.V0 -= unchecked((uint)1);               if (CpuTracking) { Addi(2, 2, (short)(-1),        c.V0, __t); } }
            b.WriteU32((uint)(int)( c.V1), c.V0);
                if (CpuTracking) { Sw(2, c.V1, c.V0); }
        } else {
            { uint __t = c.V0; c.V0 -= unchecked((uint)1);               if (CpuTracking) { Addi(2, 2, (short)(-1),        c.V0, __t); } }
            // With the counter at 0, the halfword at table+2 (entry 1) is checked. If it is not
            // positive, the counter stays 0.
            c.V0 = b.ReadU32((uint)(int)( c.A0));  if (CpuTracking) { Lw(2, c.A0,  c.V0); }
            c.V0 = unchecked((uint)(short)(b.ReadU16((uint)(int)( c.V0 + unchecked((uint)2)))));
            if (CpuTracking) { Lh(2, c.V0 + unchecked((uint)2), c.V0); }
            if (unchecked((int)c.V0) > 0) {
                do {
                    // Poll runs once per pass because the number of passes depends on table
                    // contents in memory.
                    Poll(c, m);
                    c.V1 = b.ReadU8((uint)(int)(c.A2));   if (CpuTracking) { Invalidate(3); }
                    v_t = c.V1;
                    c.V1 <<= 2;
                    if (CpuTracking) { Sll(3, 3, 2, c.V1, v_t); }
                    { uint __t = c.V1; c.V1 += c.A1;                if (CpuTracking) { Add(3,  3,  5, c.V1, __t, c.A1); } }
                    c.V0 = b.ReadU32((uint)(int)( c.V1));  if (CpuTracking) { Lw(2, c.V1, c.V0); }
                    { uint __t = c.V0; c.V0 += unchecked((uint)1);               if (CpuTracking) { Addi(2, 2, (short)(1),         c.V0, __t); } }
                    b.WriteU32((uint)(int)( c.V1), c.V0);
                        if (CpuTracking) { Sw(2, c.V1, c.V0); }
                    c.A2 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)12)));   if (CpuTracking) { Lw(6, (uint)(int)(c.A0 + (int)unchecked((uint)12)), c.A2); }
                    c.V0 = b.ReadU8((uint)(int)(c.A2));   if (CpuTracking) { Invalidate(2); }
                    c.A1 = b.ReadU32((uint)(int)(c.A0 + unchecked((uint)4)));    if (CpuTracking) { Lw(5, (uint)(int)(c.A0 + (int)unchecked((uint)4)), c.A1); }
                    v_t = c.V0;
                    c.V0 <<= 2;
                    if (CpuTracking) { Sll(2, 2, 2, c.V0, v_t); }
                    { uint __t = c.V0; c.V0 = __t + c.A1;                if (CpuTracking) { Add(2,  2,  5, c.V0, __t, c.A1); } }
                    c.V0 = b.ReadU32((uint)(int)( c.V0));  if (CpuTracking) { Lw(2, c.V0, c.V0); }
                    c.V1 = b.ReadU32((uint)(int)( c.A0));  if (CpuTracking) { Lw(3, c.A0,  c.V1); }
                    v_t1 = c.V0;
                    c.V0 <<= 1;
                    if (CpuTracking) { Sll(2, 2, 1, c.V0, v_t1); }
                    { uint __t = c.V0; c.V0 += c.V1;                if (CpuTracking) { Add(2,  2,  3, c.V0, __t, c.V1); } }
                    // The loop looks at the entry after the new counter. With table entries 5, 7,
                    // 9, 0, the counter goes 0→1 (entry 1 = 7), 1→2 (entry 2 = 9), then stops
                    // because entry 3 is 0, leaving it at 2.
                    c.V0 = unchecked((uint)(short)(b.ReadU16((uint)(int)( c.V0 + unchecked((uint)2)))));
                    if (CpuTracking) { Lh(2, c.V0 + unchecked((uint)2), c.V0); }
                } while (unchecked((int)c.V0) > 0);
            }
        }
        // This tail is the same as Increment's: sound 5, then 1 is written to 0x8013E518 and
        // returned in V0.
        c.A0 = unchecked((uint)5);
        if (CpuTracking) { Const(4, c.A0); }
        c.RA = unchecked((uint)2148171876u);
        if (CpuTracking) { Const(31, c.RA); }
        AudioCmn_PlayPauseSound__Fi(c, m);
        c.RA = b.ReadU32((uint)(int)(c.SP + unchecked((uint)16)));   if (CpuTracking) { Lw(31, (uint)(int)(c.SP + (int)unchecked((uint)16)), c.RA); }
        c.V0 = unchecked((uint)1);
        if (CpuTracking) { Const(2, c.V0); }
        c.At = unchecked((uint)(32788 << 16));
            if (CpuTracking) { Lui(1, c.At); }
        b.WriteU32((uint)(int)(c.At - unchecked((int)unchecked((uint)6888))), c.V0);
            if (CpuTracking) { Sw(2, c.At - unchecked((uint)6888), c.V0); }
        { uint __t = c.SP; c.SP += 24;                 if (CpuTracking) { Addi(29, 29, (short)(24),     c.SP, __t); } }
        return;
    }

    /// <summary>
    /// Hook slot 1063; falls back to __10tPMenuItemUi_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1063)]
    public static void __10tPMenuItemUi(CpuContext c, IMemory m) {
        var hookTarget = __HookSlots[1063];
        if (hookTarget != null) {
            hookTarget(c, m);
            return;
        }
        __10tPMenuItemUi_Orig(c, m);
    }
}
