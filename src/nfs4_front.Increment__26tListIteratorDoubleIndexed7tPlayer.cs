/*
 * Steps and reads byte counters inside a structure whose address arrives in A0, working on CPU
 * registers in a CpuContext and on memory through PSMemory. Each public method first checks its
 * slot in __HookSlots and runs a registered hook instead of the _Orig body when one is set. The
 * increment and decrement bodies locate a byte at base(+4) + row*stride + column and wrap it using
 * a table of signed 16-bit entries whose base is the word at +0. Every arithmetic step is mirrored
 * to PgxpCpu when CPU tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
  public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(324)]
    public static void Increment__26tListIteratorDoubleIndexed7tPlayer(CpuContext c, IMemory m) { 
      // A non-null hook fully replaces the original body; _Orig runs only when the slot is empty,
      // so a hook that wants the stock behaviour must call it itself.
      var hook = __HookSlots[324];
      if (hook != null) { hook(c, m); }
      else { Increment__26tListIteratorDoubleIndexed7tPlayer_Orig(c, m); }
    }

    /// <summary>
    /// Original body: advances the counter byte by one and wraps it to 0 when the table says the
    /// new value is past the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Increment__26tListIteratorDoubleIndexed7tPlayer_Orig(CpuContext c, IMemory m) { 
      var psm = (PSMemory)m;
      // The counter address is base(+4) + row*stride + column: row is the byte behind the pointer
      // at +16, stride is the word at +20, and column is the byte behind the pointer at +24. For
      // example, row 2, stride 5 and column 1 give base+11.
      c.V0 = psm.ReadU32(c.A0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16, c.V0);
      c.V1 = psm.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
      c.V0 = psm.ReadU32(c.A0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
      { uint a_ = c.V1, b_ = c.V0; long p_ = (long)(int)a_ * (int)b_; c.LO = (uint)p_; c.HI = (uint)(p_ >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, a_, b_, true); }
      c.V0 = psm.ReadU32(c.A0 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 24, c.V0);
      c.V1 = psm.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
      c.V0 = psm.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      // Only the low 32 bits of the signed product (LO) are used; HI is set but not read here.
      c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
      { uint d_ = c.A2, e_ = c.V0; c.V0 = (uint)(d_ + e_); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, d_, e_); }
      { uint f_ = c.V1, g_ = c.V0; c.V1 = (uint)(f_ + g_); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, f_, g_); }
      c.V0 = psm.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      { uint a_ = c.V0; c.V0 = (uint)(a_ + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, a_); }
      // The store keeps only the low byte, so the counter always stays within 0..255.
      psm.WriteU8(c.V1, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
      // The same address is rebuilt from memory and this time kept in A1, because the conditional
      // reset below writes through it.
      c.V0 = psm.ReadU32(c.A0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16, c.V0);
      c.V1 = psm.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
      c.V0 = psm.ReadU32(c.A0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
      { uint a_ = c.V1, b_ = c.V0; long p_ = (long)(int)a_ * (int)b_; c.LO = (uint)p_; c.HI = (uint)(p_ >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, a_, b_, true); }
      c.V0 = psm.ReadU32(c.A0 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 24, c.V0);
      c.V1 = psm.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
      c.V0 = psm.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      c.A2 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
      { uint d_ = c.A2, e_ = c.V0; c.V0 = (uint)(d_ + e_); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, d_, e_); }
      { uint f_ = c.V1, g_ = c.V0; c.A1 = (uint)(f_ + g_); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, f_, g_); }
      c.V0 = psm.ReadU8(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      // Table lookup: the word at +0 is the base of two-byte entries, indexed by the new counter
      // value shifted left by one, and the entry is sign-extended.
      c.V1 = psm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
      { uint a_ = c.V0, b_ = 1; c.V0 = unchecked(a_ << (int)b_); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, a_); }
      { uint d_ = c.V0, e_ = c.V1; c.V0 = (uint)(d_ + e_); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, d_, e_); }
      c.V0 = (uint)(short)psm.ReadU16(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
      // A zero entry marks the end of the range, so the counter wraps to 0. For example, with
      // entries 1 and 2 nonzero and entry 3 zero, 2 becomes 3 and is then reset to 0.
      if (c.V0 == 0) {
        psm.WriteU8(c.A1, (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, 0);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(325)]
    public static void Decrement__26tListIteratorDoubleIndexed7tPlayer(CpuContext c, IMemory m) { 
      var hook = __HookSlots[325];
      if (hook != null) { hook(c, m); }
      else { Decrement__26tListIteratorDoubleIndexed7tPlayer_Orig(c, m); }
    }

    /// <summary>
    /// Original body: steps the same counter down, wrapping from 0 to the top of the range.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Decrement__26tListIteratorDoubleIndexed7tPlayer_Orig(CpuContext c, IMemory m) { 
      var psm = (PSMemory)m;
      // The pointers and stride are held in T0, A3, A2 and A1 so the loop can reuse them; they are
      // reloaded at the end of each pass.
      c.T0 = psm.ReadU32(c.A0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + 16, c.T0);
      c.A3 = psm.ReadU32(c.A0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0 + 20, c.A3);
      c.V0 = psm.ReadU8(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      { uint a_ = c.V0, b_ = c.A3; long p_ = (long)(int)a_ * (int)b_; c.LO = (uint)p_; c.HI = (uint)(p_ >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 7, c.HI, c.LO, a_, b_, true); }
      c.A2 = psm.ReadU32(c.A0 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 24, c.A2);
      c.A1 = psm.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 4, c.A1);
      c.V0 = psm.ReadU8(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
      { uint d_ = c.T1, e_ = c.V0; c.V0 = (uint)(d_ + e_); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, d_, e_); }
      { uint f_ = c.A1, g_ = c.V0; c.V1 = (uint)(f_ + g_); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 2, c.V1, f_, g_); }
      c.V0 = psm.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      // A nonzero counter just steps down by one and returns; only 0 needs the wrap.
      if (c.V0 != 0) {
        { uint a_ = c.V0; c.V0 = (uint)(a_ - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, a_); }
        psm.WriteU8(c.V1, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        return;
      }
      { uint a_ = c.V0, b_ = 255; c.V0 = (uint)(a_ & b_); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, a_); }
      // The counter is 0 here, so the first entry tested is table[1], at offset +2.
      c.V1 = psm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
      { uint a_ = c.V0, b_ = 1; c.V0 = unchecked(a_ << (int)b_); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, a_); }
      { uint d_ = c.V0, e_ = c.V1; c.V0 = (uint)(d_ + e_); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, d_, e_); }
      c.V0 = (uint)(short)psm.ReadU16(c.V0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 2, c.V0);
      // Wrapping from 0: the counter climbs while the entry after it is positive, so it stops at
      // the last index before the first zero or negative entry. For example, table[1]=4,
      // table[2]=7 and table[3]=0 leave the counter at 2.
      while ((int)c.V0 > 0) {
        // Pending interrupts are polled on each pass, since the loop may run many times.
        Interrupts.Poll(c, m);
        c.V0 = psm.ReadU8(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        { uint a_ = c.V0, b_ = c.A3; long p_ = (long)(int)a_ * (int)b_; c.LO = (uint)p_; c.HI = (uint)(p_ >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 7, c.HI, c.LO, a_, b_, true); }
        c.V1 = psm.ReadU8(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        { uint d_ = c.T1, e_ = c.V1; c.V1 = (uint)(d_ + e_); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, d_, e_); }
        { uint f_ = c.A1, g_ = c.V1; c.V1 = (uint)(f_ + g_); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, f_, g_); }
        c.V0 = psm.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        { uint a_ = c.V0; c.V0 = (uint)(a_ + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, a_); }
        psm.WriteU8(c.V1, (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
        // The pointers are read again from the structure before the next table test.
        c.T0 = psm.ReadU32(c.A0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + 16, c.T0);
        c.A3 = psm.ReadU32(c.A0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0 + 20, c.A3);
        c.V0 = psm.ReadU8(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        { uint a_ = c.V0, b_ = c.A3; long p_ = (long)(int)a_ * (int)b_; c.LO = (uint)p_; c.HI = (uint)(p_ >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 7, c.HI, c.LO, a_, b_, true); }
        c.A2 = psm.ReadU32(c.A0 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 24, c.A2);
        c.A1 = psm.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 4, c.A1);
        c.V0 = psm.ReadU8(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
        { uint d_ = c.T1, e_ = c.V0; c.V0 = (uint)(d_ + e_); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, d_, e_); }
        { uint f_ = c.A1, g_ = c.V0; c.V0 = (uint)(f_ + g_); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, f_, g_); }
        c.V0 = psm.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = psm.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        { uint a_ = c.V0, b_ = 1; c.V0 = unchecked(a_ << (int)b_); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, a_); }
        { uint d_ = c.V0, e_ = c.V1; c.V0 = (uint)(d_ + e_); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, d_, e_); }
        // Loads table[counter+1], the value the loop condition tests next.
        c.V0 = (uint)(short)psm.ReadU16(c.V0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 2, c.V0);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(326)]
    public static void func_800243B0(CpuContext c, IMemory m) { 
      var hook = __HookSlots[326];
      if (hook != null) { hook(c, m); }
      else { func_800243B0_Orig(c, m); }
    }

    /// <summary>
    /// Stores a constant into the word at A0+12, then passes the same A0 on to ___13tListIterator.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800243B0_Orig(CpuContext c, IMemory m) { 
      var psm = (PSMemory)m;
      { uint a_ = c.SP, b_ = 24; c.SP = (uint)(a_ - b_); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, a_); }
      // The constant is built from an upper half plus 4832, like a lui/addiu pair.
      c.V0 = 2147549184; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      { uint a_ = c.V0, b_ = 4832; c.V0 = (uint)(a_ + b_); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4832, c.V0, a_); }
      // RA is saved in the 24-byte frame because the call below overwrites it; it is restored
      // before SP is released.
      psm.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
      psm.WriteU32(c.A0 + 12, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 12, c.V0);
      // RA gets the fixed value a jump-and-link would set, and the callee is then invoked
      // directly.
      c.RA = 2147632072; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      ___13tListIterator(c, m);
      c.RA = psm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
      { uint a_ = c.SP, b_ = 24; c.SP = (uint)(a_ + b_); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, a_); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(327)]
    public static void Value__24tListIteratorMultiPlayer7tPlayer(CpuContext c, IMemory m) { 
      var hook = __HookSlots[327];
      if (hook != null) { hook(c, m); }
      else { Value__24tListIteratorMultiPlayer7tPlayer_Orig(c, m); }
    }

    /// <summary>
    /// Returns in V0 one unsigned byte of the array at +4, using A1 as a flat offset rather than a
    /// row and column.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Value__24tListIteratorMultiPlayer7tPlayer_Orig(CpuContext c, IMemory m) { 
      var psm = (PSMemory)m;
      // An A1 of 0xFFFFFFFF (-1) is read as index 0.
      c.V0 = 4294967295; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      if (c.A1 == c.V0) {
        c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
      }
      c.V0 = psm.ReadU32(c.A0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
      { uint a_ = c.V0, b_ = c.A1; c.V0 = (uint)(a_ + b_); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, a_, b_); }
      c.V0 = psm.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(328)]
    public static void TextValue__24tListIteratorMultiPlayer7tPlayer(CpuContext c, IMemory m) { 
      // Same dispatch as the other slots: a hook in slot 328 takes the place of the original body.
      var hook = __HookSlots[328];
      if (hook != null) { hook(c, m); }
      else { TextValue__24tListIteratorMultiPlayer7tPlayer_Orig(c, m); }
    }
  }
}
