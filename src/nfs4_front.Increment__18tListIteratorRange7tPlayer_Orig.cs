/*
 * Each routine works on the emulated CPU registers in c and the emulated memory in m, taking the
 * object address in A0 and leaving any result in V0. Hooked methods first look up their index in
 * __HookSlots, and a non-null delegate there runs instead of the matching _Orig body, so a mod can
 * replace one routine without changing its callers. The iterator routines move a byte counter by
 * one, but only while it stays within byte limits held at offsets 8 and 9 of the object; the
 * indexed form finds that counter through an index byte. The two constructors fill fixed offsets
 * of an object and return its address. When Pgxp.CpuTracking is set, each register or memory write
 * is paired with a PgxpCpu call that keeps the tracker in step with the new value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// tListIteratorRange&lt;tPlayer&gt;::Increment
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Increment__18tListIteratorRange7tPlayer_Orig(CpuContext c, IMemory m) { var mem = (PSMemory)m;
        // The word at offset 4 is the address of the counter byte itself, and A1 keeps it for the
        // store below.
        c.A1 = mem.ReadU32(c.A0 + 0x4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 0x4U, c.A1);
        // The byte at offset 9 is the upper limit. This method can bring the counter up to this
        // value but never past it.
        c.V0 = mem.ReadU8(c.A0 + 0x9U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        { uint a = c.V1; uint b = c.V0; c.V0 = (uint)a < (uint)b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, (uint)a, (uint)b); }
        // Zero means counter >= limit, so nothing is stored. With counter 5 and limit 5, the byte
        // stays 5 while V0 returns 6. With counter 4 and limit 5, the byte becomes 5.
        if (c.V0 == 0) {
        { uint a = c.V1; c.V0 = c.V1 + 0x1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)0x1, c.V0, (uint)a); }
    } else {
            { uint a = c.V1; c.V0 = c.V1 + 0x1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)0x1, c.V0, (uint)a); }
            // The byte cast cannot wrap here: the counter was below a byte-sized limit, so it was
            // at most 254 before the add.
            mem.WriteU8(c.A1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
    }
    return;
    }

    /// <summary>
    /// tListIteratorRange&lt;tPlayer&gt;::Decrement
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(336)]
    public static void Decrement__18tListIteratorRange7tPlayer(CpuContext c, IMemory m) {
        // The slot is read once so the null test and the call use the same delegate. A registered
        // delegate fully replaces the _Orig body rather than running before it.
        var __slot = __HookSlots[336];
        if (__slot != null) { __slot(c, m); return; }
        Decrement__18tListIteratorRange7tPlayer_Orig(c, m);
    }

    /// <summary>
    /// tListIteratorRange&lt;tPlayer&gt;::Decrement
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Decrement__18tListIteratorRange7tPlayer_Orig(CpuContext c, IMemory m) { var mem = (PSMemory)m;
        c.A1 = mem.ReadU32(c.A0 + 0x4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 0x4U, c.A1);
        // The byte at offset 8 is the lower limit, compared against the counter that the word at
        // offset 4 points to.
        c.V0 = mem.ReadU8(c.A0 + 0x8U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        { uint a = c.V0; uint b = c.V1; c.V0 = (uint)a < (uint)b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, (uint)a, (uint)b); }
        // Zero means limit >= counter, so nothing is stored. With counter 0 and limit 0, the byte
        // stays 0 while V0 returns 0xFFFFFFFF from the unsigned subtraction. With limit 2 and
        // counter 3, the byte becomes 2.
        if (c.V0 == 0) {
        { uint a = c.V1; c.V0 = c.V1 - 0x1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, (uint)a); }
    } else {
            { uint a = c.V1; c.V0 = c.V1 - 0x1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, (uint)a); }
            // The counter is above the limit here, so it is at least 1 and the stored byte never
            // wraps below 0.
            mem.WriteU8(c.A1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
    }
    return;
    }

    /// <summary>
    /// tListIteratorRangeIndexed&lt;cc, Pc, t3&gt;::tListIteratorRangeIndexed
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(337)]
    public static void __25tListIteratorRangeIndexedccPcT3(CpuContext c, IMemory m) {
        // Slot 337 overrides the indexed constructor; with it empty, the default body below runs.
        var __slot = __HookSlots[337];
        if (__slot != null) { __slot(c, m); return; }
        __25tListIteratorRangeIndexedccPcT3_Orig(c, m);
    }

    /// <summary>
    /// tListIteratorRangeIndexed&lt;cc, Pc, t3&gt;::tListIteratorRangeIndexed
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __25tListIteratorRangeIndexedccPcT3_Orig(CpuContext c, IMemory m) { var mem = (PSMemory)m;
        { uint a = c.SP; c.SP = c.SP + unchecked((uint)-0x20U); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x20), c.SP, (uint)a); }
        // Callee-saved S0 and S1, plus RA, go into the new 0x20-byte frame at 0x10, 0x14 and 0x18,
        // and they are reloaded from the same slots before return.
        mem.WriteU32(c.SP + 0x10U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10U, c.S0);
        { var v = c.A0; c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, v); }
        { var v = c.A1; c.A1 = c.A1 & 0xFFU; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0xFF, c.A1, (uint)v); }
        mem.WriteU32(c.SP + 0x14U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14U, c.S1);
        // SP+0x30 is the entry SP+0x10, the first stack-passed argument slot under the MIPS o32
        // convention, so S1 receives the fifth argument. S1 holds it because S1 survives the call
        // below.
        c.S1 = mem.ReadU32(c.SP + 0x30U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x30U, c.S1);
        mem.WriteU32(c.SP + 0x18U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x18U, c.RA);
        { var v = c.A2; c.A2 = c.A2 & 0xFFU; if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 0xFF, c.A2, (uint)v); }
        // RA gets the return address the call instruction would leave; the saved RA is reloaded
        // from the frame afterwards.
        c.RA = (uint)0x80024668;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 and A3 pass through unchanged and A1, A2 only masked, so the base constructor works
        // on the same object.
        __18tListIteratorRangeccPc(c, m);
        { var v = c.S0; c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, v); }
        c.V1 = (uint)0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        { uint a = c.V1; c.V1 = c.V1 + 0x1280U; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x1280, c.V1, (uint)a); }
        // After the base constructor has run, offset 0xC receives a fixed address and offset 0x10
        // the fifth argument. Value and the indexed Increment and Decrement later reach their
        // index byte through the pointer at 0x10.
        mem.WriteU32(c.V0 + 0xCU, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0xCU, c.V1);
        mem.WriteU32(c.V0 + 0x10U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 0x10U, c.S1);
        c.RA = mem.ReadU32(c.SP + 0x18U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x18U, c.RA);
        c.S1 = mem.ReadU32(c.SP + 0x14U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14U, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10U, c.S0);
        { var v = c.SP; c.SP = c.SP + 0x20U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, (uint)v); }
        return;
    }

    /// <summary>
    /// func_80024690
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(338)]
    public static void func_80024690(CpuContext c, IMemory m) {
        // Slot 338 overrides func_80024690; with it empty, the default body below runs.
        var __slot = __HookSlots[338];
        if (__slot != null) { __slot(c, m); return; }
        func_80024690_Orig(c, m);
    }

    /// <summary>
    /// func_80024690
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024690_Orig(CpuContext c, IMemory m) { var mem = (PSMemory)m;
        { uint a = c.SP; c.SP = c.SP + unchecked((uint)-0x18U); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x18), c.SP, (uint)a); }
        // This is the same fixed address the indexed constructor stores at offset 0xC. It is
        // written into the object in A0 before func_800245B0 runs on that object with A0
        // unchanged.
        c.V0 = (uint)0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint a = c.V0; c.V0 = c.V0 + 0x1280U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1280, c.V0, (uint)a); }
        // RA is saved at SP+0x10 in a 0x18-byte frame and restored after the call. Nothing after
        // the call touches V0, so the caller gets whatever func_800245B0 returned.
        mem.WriteU32(c.SP + 0x10U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10U, c.RA);
        mem.WriteU32(c.A0 + 0xCU, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0xCU, c.V0);
        c.RA = (uint)0x800246a8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800245B0(c, m);
        c.RA = mem.ReadU32(c.SP + 0x10U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10U, c.RA);
        { var v = c.SP; c.SP = c.SP + 0x18U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, (uint)v); }
        return;
    }

    /// <summary>
    /// tListIteratorRangeIndexed&lt;t7tPlayer&gt;::Value
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(339)]
    public static void Value__25tListIteratorRangeIndexed7tPlayer(CpuContext c, IMemory m) {
        // Slot 339 overrides Value; with it empty, the default body below runs.
        var __slot = __HookSlots[339];
        if (__slot != null) { __slot(c, m); return; }
        Value__25tListIteratorRangeIndexed7tPlayer_Orig(c, m);
    }

    /// <summary>
    /// tListIteratorRangeIndexed&lt;t7tPlayer&gt;::Value
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Value__25tListIteratorRangeIndexed7tPlayer_Orig(CpuContext c, IMemory m) { var mem = (PSMemory)m;
        // The pointer at offset 0x10, stored by the indexed constructor, leads to the index byte.
        c.V0 = mem.ReadU32(c.A0 + 0x10U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x10U, c.V0);
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // The index is added to the base address at offset 4, and the byte there comes back
        // zero-extended in V0. For example, with base B and index 3, V0 is the byte at B+3.
        c.V0 = mem.ReadU32(c.A0 + 0x4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x4U, c.V0);
        { uint a = c.V0; uint b = c.V1; c.V0 = (uint)a + (uint)b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, (uint)a, (uint)b); }
        c.V0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        return;
    }

    /// <summary>
    /// tListIteratorRangeIndexed&lt;t7tPlayer&gt;::Increment
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(340)]
    public static void Increment__25tListIteratorRangeIndexed7tPlayer(CpuContext c, IMemory m) {
        // Slot 340 overrides the indexed Increment; with it empty, the default body below runs.
        var __slot = __HookSlots[340];
        if (__slot != null) { __slot(c, m); return; }
        Increment__25tListIteratorRangeIndexed7tPlayer_Orig(c, m);
    }

    /// <summary>
    /// tListIteratorRangeIndexed&lt;t7tPlayer&gt;::Increment
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Increment__25tListIteratorRangeIndexed7tPlayer_Orig(CpuContext c, IMemory m) { var mem = (PSMemory)m;
        // Addressing works as in Value: A1 becomes the base at offset 4 plus the index byte
        // reached through offset 0x10. The table byte at A1 is the counter compared with the limit
        // at offset 9.
        c.V0 = mem.ReadU32(c.A0 + 0x10U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x10U, c.V0);
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = mem.ReadU32(c.A0 + 0x4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x4U, c.V0);
        { uint a = c.V0; uint b = c.V1; c.A1 = (uint)a + (uint)b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, (uint)a, (uint)b); }
        c.V1 = mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = mem.ReadU8(c.A0 + 0x9U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        { uint a = c.V1; uint b = c.V0; c.V0 = (uint)a < (uint)b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, (uint)a, (uint)b); }
        // As in the plain Increment, the table byte is stored only while it is below the limit,
        // and V0 returns counter+1 either way.
        if (c.V0 == 0) {
        { uint a = c.V1; c.V0 = c.V1 + 0x1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)0x1, c.V0, (uint)a); }
    } else {
            { uint a = c.V1; c.V0 = c.V1 + 0x1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)0x1, c.V0, (uint)a); }
            mem.WriteU8(c.A1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
    }
    return;
    }

    /// <summary>
    /// tListIteratorRangeIndexed&lt;t7tPlayer&gt;::Decrement
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(341)]
    public static void Decrement__25tListIteratorRangeIndexed7tPlayer(CpuContext c, IMemory m) {
        // Slot 341 overrides the indexed Decrement; with it empty, the default body below runs.
        var __slot = __HookSlots[341];
        if (__slot != null) { __slot(c, m); return; }
        Decrement__25tListIteratorRangeIndexed7tPlayer_Orig(c, m);
    }

    /// <summary>
    /// tListIteratorRangeIndexed&lt;t7tPlayer&gt;::Decrement
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Decrement__25tListIteratorRangeIndexed7tPlayer_Orig(CpuContext c, IMemory m) { var mem = (PSMemory)m;
        // A1 is found the same way as in the indexed Increment, but here the table byte is
        // compared with the lower limit at offset 8.
        c.V0 = mem.ReadU32(c.A0 + 0x10U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x10U, c.V0);
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = mem.ReadU32(c.A0 + 0x4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x4U, c.V0);
        { uint a = c.V0; uint b = c.V1; c.A1 = (uint)a + (uint)b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, (uint)a, (uint)b); }
        c.V1 = mem.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = mem.ReadU8(c.A0 + 0x8U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        { uint a = c.V0; uint b = c.V1; c.V0 = (uint)a < (uint)b ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, (uint)a, (uint)b); }
        // The table byte is lowered only while it is above the limit. Otherwise V0 still returns
        // counter-1, which is 0xFFFFFFFF when the counter is 0.
        if (c.V0 == 0) {
        { uint a = c.V1; c.V0 = c.V1 - 0x1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, (uint)a); }
    } else {
            { uint a = c.V1; c.V0 = c.V1 - 0x1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)-1), c.V0, (uint)a); }
            mem.WriteU8(c.A1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.V0);
    }
    return;
    }

    /// <summary>
    /// tMenuItemUi::tMenuItemUi
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(342)]
    public static void __9tMenuItemUi(CpuContext c, IMemory m) {
        // Slot 342 overrides the tMenuItemUi constructor; with it empty, the default body below
        // runs.
        var __slot = __HookSlots[342];
        if (__slot != null) { __slot(c, m); return; }
        __9tMenuItemUi_Orig(c, m);
    }

    /// <summary>
    /// tMenuItemUi::tMenuItemUi
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __9tMenuItemUi_Orig(CpuContext c, IMemory m) { var mem = (PSMemory)m;
        // V0 returns the object address passed in A0, and all stores go through it.
        c.V0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        c.V1 = (uint)0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        { uint a = c.V1; c.V1 = c.V1 + 0x1228U; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x1228, c.V1, (uint)a); }
        mem.WriteU32(c.V0 + 0x18U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0x18U, c.V1);
        // The -1 loaded here is written only at offset 0xC.
        c.V1 = unchecked((uint)-1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU32(c.V0 + 0x4U, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 0x4U, c.A1);
        mem.WriteU32(c.V0, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0U);
        // Only the halfword at 8 is cleared, so bytes 0xA and 0xB keep whatever memory already
        // held.
        mem.WriteU16(c.V0 + 0x8U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 0x8U, 0U);
        mem.WriteU32(c.V0 + 0xCU, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 0xCU, c.V1);
        mem.WriteU32(c.V0 + 0x10U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x10U, 0U);
        mem.WriteU32(c.V0 + 0x14U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x14U, 0U);
        return;
    }

    /// <summary>
    /// tMenuItem::~tMenuItem
    /// </summary>
    /// <param name="c">CPU context (lives within the thread)</param>
    /// <param name="m">CPU memory (shared between all threads)</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(343)]
    public static void ___9tMenuItem(CpuContext c, IMemory m) {
        // Slot 343 is checked the same way. With it empty, control passes to ___9tMenuItem_Orig
        // with the context and memory unchanged.
        var __slot = __HookSlots[343];
        if (__slot != null) { __slot(c, m); return; }
        ___9tMenuItem_Orig(c, m);
    }

}
