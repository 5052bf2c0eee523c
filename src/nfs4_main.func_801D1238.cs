/*
 * Three guest routines run on a CpuContext register set and guest memory, and take their arguments
 * and return values in the guest registers. func_801D1238, LoadTPage and LoadClut are dispatchers:
 * each runs the delegate registered in __HookSlots when there is one, and otherwise runs the
 * matching _Orig body. func_801D118C_Orig stores a value into a word table and sets or clears a
 * matching bit in a word reached through a global pointer, returning the slot's previous value.
 * func_801D1238_Orig zeroes a run of consecutive words. LoadTPage_Orig packs its register and
 * stack arguments into a four-halfword record in its own stack frame, passes that record to
 * LoadImage_main, and returns the 16-bit result of GetTPage_main.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
  public static partial class nfs4_main
  {
    /// <summary>
    /// Hook dispatch for slot 43. A non-null delegate replaces the body completely, so
    /// func_801D1238_Orig runs only when no hook is registered for this slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(43)]
    public static void func_801D1238
      (RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
      // The slot is read once into a local, so the null check and the call use the same delegate
      // even if the array entry is changed in between.
      Action<CpuContext, IMemory> hook = __HookSlots[43];
      
      if (hook != null)
        hook(c, m);
      else
        func_801D1238_Orig(c, m);
    }

    /// <summary>
    /// Takes a slot index in A0 and a new value in A1, and returns the slot's previous value in V0
    /// on every path. The table starts at 0x801D0000 + 26884 = 0x801D6904 and holds 4-byte entries,
    /// so index 2 reads 0x801D690C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D118C_Orig
      (RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
      // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
      var mem = (RecompOne.Runtime.Memory.PSMemory)m;
      // The index is copied to A2 because A0 is overwritten with the new value below, and the
      // index is still needed later to choose the bit.
      c.A2 = c.A0;
      // With PGXP CPU tracking on, each step is also reported to PgxpCpu using MIPS register
      // numbers (6 is A2, 4 is A0, 0 is the zero register), after the new value has been computed.
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
      c.V1 = 2149384192u; // lui32 $v1, 32770
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
      {
        uint _t = c.V1; c.V1 = c.V1 + 26884u; // addiu32 $v1, $v1, 26884
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)26884, c.V1, _t); }
      }
      {
        uint _s0 = c.A2; c.V0 = c.A2 << 2; // sll32 $v0, $a2, 2
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 2, c.V0, _s0); }
      }
      { uint r1 = c.V0; uint r2 = c.V1; c.V1 = r1 + r2; // addu32 $v1, $v0, $v1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, r1, r2); }
      }
      // A3 holds the old entry, and each exit copies it into V0 as the result.
      c.A3 = mem.ReadU32(c.V1); // lw $a3, 0($v1)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1, c.A3); }
      c.A0 = c.A1; // move32 $a0, $a1
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }
      // If the new value equals the stored one, nothing is written, and the word reached through
      // the pointer is left untouched.
      if (c.A0 == c.A3) // beq $a0, $a3, 0x801D11D0
      {
        c.V0 = c.A3; // move32 $v0, $a3
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
        return;
      }
      c.V0 = c.A3; // move32 $v0, $a3
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
      // A zero value takes the clear path that starts after this block, and any other value takes
      // the set path. Both paths load 0xFF0000, which the ori below widens into the mask 0xFFFFFF.
      if (c.A0 == 0u) // beq $a0, $zero
      {
        c.V0 = 16711680u; // lui32 $v0, 255
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
      }
      else
      {
        c.V0 = 16711680u; // lui32 $v0, 255
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A1 = 2149384192u; // lui32 $a1, 32770
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        // Loads the pointer kept at 0x801D6900, the word just before the table. The bit update
        // then reads and writes through this pointer.
        c.A1 = mem.ReadU32(c.A1 + 26880u); // lw $a1, 26880($a1)
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 26880u, c.A1); }
        {
          uint _d0 = c.V0; c.V0 = c.V0 | 65535u; // ori32 $v0, $v0, 65535
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, _d0); }
        }
        // The table slot is updated before the pointed-to word is read and modified.
        mem.WriteU32(c.V1, c.A0); // sw $a0, 0($v1)
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1, c.A0); }
        c.A0 = mem.ReadU32(c.A1); // lw $a0, 0($a1)
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1, c.A0); }
        {
          // The bit number is index + 16. sllv uses only the low five bits, so index 16 gives a
          // shift of 0.
          uint _i0 = c.A2; c.V1 = c.A2 + 16u; // addiu32 $v1, $a2, 16
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 6, (short)16, c.V1, _i0); }
        }
        {
          uint _a = c.A0; uint _b = c.V0; c.A0 = _a & _b; // and32 $a0, $a0, $v0
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, _a, _b); }
        }
        c.V0 = 1u; // ori32 $v0, $zero, 1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        {
          // Worked example for index 2: the shift is 18, so 1 << 18 = 0x40000. ORed with 0x800000
          // this gives 0x840000. The loaded word is first cut to its low 24 bits, so the stored
          // word has a zero top byte and bits 23 and 18 set.
          uint _d1 = c.V1; uint _s0 = c.V0; c.V0 = _s0 << ((int)_d1 & 31); // sllv32 $v0, $v0, $v1
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)_d1 & 31, c.V0, _s0); }
        }
        c.V1 = 8388608u; // lui32 $v1, 128
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        { uint r1 = c.V0; uint r2 = c.V1; c.V0 = r1 | r2; // or32 $v0, $v0, $v1
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, r1, r2); }
        }
        { uint r1 = c.A0; uint r2 = c.V0; c.A0 = r1 | r2; // or32 $a0, $a0, $v0
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, r1, r2); }
        }
        mem.WriteU32(c.A1, c.A0); // sw $a0, 0($a1)
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.A1, c.A0); }
        c.V0 = c.A3; // move32 $v0, $a3
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
        return;
      }
      // Clear path: the same pointer and the same 0xFFFFFF mask are used, but the table slot is
      // set to zero instead of the new value.
      c.A1 = 2149384192u; // lui32 $a1, 32770
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
      c.A1 = mem.ReadU32(c.A1 + 26880u); // lw $a1, 26880($a1)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A1 + 26880u, c.A1); }
      {
        uint _e0 = c.V0; c.V0 = c.V0 | 65535u; // ori32 $v0, $v0, 65535
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, _e0); }
      }
      mem.WriteU32(c.V1, 0u); // sw $zero, 0($v1)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1, 0u); }
      c.V1 = mem.ReadU32(c.A1); // lw $v1, 0($a1)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
      {
        uint _e1 = c.A2; c.A0 = c.A2 + 16u; // addiu32 $a0, $a2, 16
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, (short)16, c.A0, _e1); }
      }
      {
        // Keeping only the low 24 bits and then forcing bit 23 on matches what the set path does
        // to the same word.
        uint _e2 = c.V1; uint _e3 = c.V0; c.V1 = _e2 & _e3; // and32 $v1, $v1, $v0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _e2, _e3); }
      }
      c.V0 = 8388608u; // lui32 $v0, 128
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
      {
        uint _e4 = c.V1; uint _e5 = c.V0; c.V1 = _e4 | _e5; // or32 $v1, $v1, $v0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _e4, _e5); }
      }
      c.V0 = 1u; // ori32 $v0, $zero, 1
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
      {
        uint _e6 = c.A0; uint _e7 = c.V0; c.V0 = _e7 << ((int)_e6 & 31); // sllv32 $v0, $v0, $a0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)_e6 & 31, c.V0, _e7); }
      }
      {
        // nor with zero inverts the single-bit mask. For index 3 this gives ~0x80000 = 0xFFF7FFFF,
        // so the and below clears only bit 19.
        uint _e8 = 0u; uint _e9 = c.V0; c.V0 = ~(_e8 | _e9); // nor32 $v0, $zero, $v0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 0, 2, c.V0, _e8, _e9); }
      }
      {
        uint _f0 = c.V1; uint _f1 = c.V0; c.V1 = _f0 & _f1; // and32 $v1, $v1, $v0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _f0, _f1); }
      }
      mem.WriteU32(c.A1, c.V1); // sw $v1, 0($a1)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
      c.V0 = c.A3; // move32 $v0, $a3
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
    }

    /// <summary>
    /// Writes zero to A1 consecutive 32-bit words starting at address A0, treating A1 as an
    /// unsigned count. Both branches leave V0 at 0xFFFFFFFF. When A1 is nonzero, A0 ends one word
    /// past the last word cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D1238_Orig
      (RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
      var mem = (RecompOne.Runtime.Memory.PSMemory)m;
      if (c.A1 != 0u) // bnez $a1, 0x801D1250
      {
        {
          uint _j0 = c.A1; c.V0 = c.A1 - 1u; // addiu32 $v0, $a1, -1
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, (short)-1, c.V0, _j0); }
        }
        // -1 is the end marker: V0 counts down from A1 - 1, and the loop exits once it reaches -1.
        c.V1 = 4294967295u; // addiu32 $v1, $zero, -1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // Trace for A1 = 2 and start address S: V0 starts at 1. The first pass clears S, V0
        // becomes 0, and A0 becomes S+4. The second pass clears S+4 and V0 becomes -1, so the loop
        // breaks. The step after the loop then leaves A0 at S+8.
        do
        {
          // Interrupts.Poll runs before every store, so interrupt handling is polled once per
          // word, including during long clears.
          RecompOne.Runtime.Interrupts.Poll(c, m);
          mem.WriteU32(c.A0, 0u); // sw $zero, 0($a0)
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0, 0u); }
          { uint _k0 = c.V0; c.V0 = c.V0 - 1u; // addiu32 $v0, $v0, -1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1, c.V0, _k0); }
          }
          if (c.V0 == c.V1) // bne $v0, $v1, 0x801D1268
            break;
          {
            // On the exit pass this increment is skipped and done once after the loop instead, so
            // A0 still ends past the last word.
            uint _k1 = c.A0; c.A0 = c.A0 + 4u; // addiu32 $a0, $a0, 4
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, _k1); }
          }
        }
        while (true);
        { uint _k2 = c.A0; c.A0 = c.A0 + 4u; // addiu32 $a0, $a0, 4
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)4, c.A0, _k2); }
        }
      }
      else
      {
        // A zero count writes nothing and leaves A0 unchanged, but V0 still becomes 0 - 1 =
        // 0xFFFFFFFF, the same value the loop leaves.
        uint _j1 = c.A1; c.V0 = c.A1 - 1u; // addiu32 $v0, $a1, -1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, (short)-1, c.V0, _j1); }
      }
      return;
    }

    /// <summary>
    /// Hook dispatch for slot 44. A registered delegate replaces LoadTPage_Orig completely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(44)]
    public static void LoadTPage
      (RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
      Action<CpuContext, IMemory> hook = __HookSlots[44];
      
      if (hook != null)
        hook(c, m);
      else
        LoadTPage_Orig(c, m);
    }

    /// <summary>
    /// Hook dispatch for slot 45. It follows the same pattern and runs LoadClut_Orig only when no
    /// delegate is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(45)]
    public static void LoadClut
      (RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
      Action<CpuContext, IMemory> hook = __HookSlots[45];
      
      if (hook != null)
        hook(c, m);
      else
        LoadClut_Orig(c, m);
    }

    /// <summary>
    /// Takes a data pointer in A0, a mode in A1, and further values in A2 and A3. It also reads
    /// three more arguments from the caller's stack at offsets 16, 20 and 24. It returns
    /// GetTPage_main's result cut to 16 bits in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadTPage_Orig
      (RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
      var mem = (RecompOne.Runtime.Memory.PSMemory)m;
      {
        // The 48-byte frame holds the record at offsets 16 to 23, the saved S0 to S3 at 24 to 36,
        // and RA at 40.
        uint _a0 = c.SP; c.SP = c.SP - 48u; // addiu32 $sp, $sp, -48
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-48, c.SP, _a0); }
      }
      mem.WriteU32(c.SP + 36u, c.S3); // sw $s3, 36($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3); }
      // Offsets 64, 68 and 72 lie past this frame, in the caller's argument area at its offsets
      // 16, 20 and 24.
      c.S3 = mem.ReadU32(c.SP + 64u); // lw $s3, 64($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 64u, c.S3); }
      c.V1 = mem.ReadU32(c.SP + 68u); // lw $v1, 68($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 68u, c.V1); }
      c.V0 = mem.ReadU32(c.SP + 72u); // lw $v0, 72($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 72u, c.V0); }
      // A0 is moved to T0 because A0 is reused for the record address before the first call.
      c.T0 = c.A0; // move32 $t0, $a0
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
      mem.WriteU32(c.SP + 24u, c.S0); // sw $s0, 24($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
      // Arguments are kept in S0 to S3, whose old values were saved above, so they are still
      // available for the second call.
      c.S0 = c.A1; // move32 $s0, $a1
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
      mem.WriteU32(c.SP + 32u, c.S2); // sw $s2, 32($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); }
      c.S2 = c.A2; // move32 $s2, $a2
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
      mem.WriteU32(c.SP + 28u, c.S1); // sw $s1, 28($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
      c.S1 = c.A3; // move32 $s1, $a3
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
      mem.WriteU32(c.SP + 40u, c.RA); // sw $ra, 40($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
      // Record layout: offset 16 gets A3, offset 18 gets the fifth argument, offset 20 gets a
      // value derived from the sixth argument according to the mode, and offset 22 gets the
      // seventh argument.
      mem.WriteU16(c.SP + 16u, (ushort)c.S1); // sh $s1, 16($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 16u, c.S1); }
      mem.WriteU16(c.SP + 22u, (ushort)c.V0); // sh $v0, 22($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
      c.V0 = 1u; // ori32 $v0, $zero, 1
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
      // Mode 1 stores the sixth argument divided by 2, rounded toward zero.
      if (c.S0 == c.V0) // beq $s0, $v0, 0x801D22D0
      {
        mem.WriteU16(c.SP + 18u, (ushort)c.S3); // sh $s3, 18($sp)
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 18u, c.S3); }
        {
          // Adding the sign bit before the arithmetic shift rounds toward zero. For -7: -7 + 1 =
          // -6, and -6 >> 1 = -3. For 7: 7 >> 1 = 3.
          uint _p0 = c.V1; c.V0 = c.V1 >> 31; // srl32 $v0, $v1, 31
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, _p0); }
        }
        { uint r1 = c.V1; uint r2 = c.V0; c.V0 = r1 + r2; // addu32 $v0, $v1, $v0
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, r1, r2); }
        }
        {
          uint _p1 = c.V0; c.V0 = (uint)((int)c.V0 >> 1); // sra32 $v0, $v0, 1
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, _p1); }
        }
        mem.WriteU16(c.SP + 20u, (ushort)c.V0); // sh $v0, 20($sp)
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
        {
          uint _h0 = c.SP; c.A0 = c.SP + 16u; // addiu32 $a0, $sp, 16
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, _h0); }
        }
      }
      else
      {
        mem.WriteU16(c.SP + 18u, (ushort)c.S3); // sh $s3, 18($sp)
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 18u, c.S3); }
        {
          // The comparison is signed, so a negative mode also lands in the < 2 branch. There the
          // nonzero test sends it to a path that stores nothing at offset 20.
          uint _m0 = c.S0; c.V0 = ((int)c.S0 < 2) ? 1u : 0u; // slti32 $v0, $s0, 2
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)2, c.V0, _m0); }
        }
        if (c.V0 != 0u) // bnez $v0, 0x801D22C0
        {
          if (c.S0 != 0u) // bnez $s0
          {
            {
              uint _n0 = c.SP; c.A0 = c.SP + 16u; // addiu32 $a0, $sp, 16
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, _n0); }
            }
          }
          else
          {
            {
              uint _n1 = c.SP; c.A0 = c.SP + 16u; // addiu32 $a0, $sp, 16
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, _n1); }
            }
            // Mode 0 stores the sixth argument divided by 4, rounded toward zero. For -7: -7 + 3 =
            // -4, and -4 >> 2 = -1. For 10: 10 >> 2 = 2.
            if ((int)c.V1 >= 0) // bgez $v1, 0x801D2264
            {
              c.V0 = c.V1; // move32 $v0, $v1
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
            }
            else
            {
              c.V0 = c.V1; // move32 $v0, $v1
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
              {
                uint _f5 = c.V1; c.V0 = c.V1 + 3u; // addiu32 $v0, $v1, 3
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)3, c.V0, _f5); }
              }
            }
            {
              uint _f6 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); // sra32 $v0, $v0, 2
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, _f6); }
            }
            mem.WriteU16(c.SP + 20u, (ushort)c.V0); // sh $v0, 20($sp)
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
            {
              uint _h1 = c.SP; c.A0 = c.SP + 16u; // addiu32 $a0, $sp, 16
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, _h1); }
            }
          }
        }
        else
        {
          c.V0 = 2u; // ori32 $v0, $zero, 2
          if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
          {
            uint _n2 = c.SP; c.A0 = c.SP + 16u; // addiu32 $a0, $sp, 16
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, _n2); }
          }
          // Mode 2 stores the sixth argument unchanged. Any mode above 2 reaches this point
          // without a store, so offset 20 keeps whatever was already on the stack.
          if (c.S0 == c.V0) // beq $s0, $v0
          {
            mem.WriteU16(c.SP + 20u, (ushort)c.V1); // sh $v1, 20($sp)
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20u, c.V1); }
            {
              uint _h2 = c.SP; c.A0 = c.SP + 16u; // addiu32 $a0, $sp, 16
              if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, _h2); }
            }
          }
        }
      }
      // Whichever mode path was taken, A0 now holds the record address SP+16, and A1 receives the
      // saved data pointer.
      c.A1 = c.T0; // move32 $a1, $t0
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
      // RA is given a fixed value before each call, so the callee sees the same return-address
      // register value it would have had as a real subroutine call.
      c.RA = 2149389076u; // lui32 $ra, 32771
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
      LoadImage_main(c, m);
      // The arguments for GetTPage_main come from the S registers, because the argument registers
      // may have been changed by LoadImage_main. They pass the mode, the original A2, the original
      // A3 and the fifth argument.
      c.A0 = c.S0; // move32 $a0, $s0
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
      c.A1 = c.S2; // move32 $a1, $s2
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
      c.A2 = c.S1; // move32 $a2, $s1
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
      c.A3 = c.S3; // move32 $a3, $s3
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }
      c.RA = 2149389096u; // lui32 $ra, 32771
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
      GetTPage_main(c, m);
      { uint _i1 = c.V0; c.V0 = c.V0 & 65535u; // andi32 $v0, $v0, 65535
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, _i1); }
      }
      // The saved registers are restored from the same offsets they were stored at, and SP is
      // released last so those reads still address this frame.
      c.RA = mem.ReadU32(c.SP + 40u); // lw $ra, 40($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
      c.S3 = mem.ReadU32(c.SP + 36u); // lw $s3, 36($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
      c.S2 = mem.ReadU32(c.SP + 32u); // lw $s2, 32($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
      c.S1 = mem.ReadU32(c.SP + 28u); // lw $s1, 28($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
      c.S0 = mem.ReadU32(c.SP + 24u); // lw $s0, 24($sp)
      if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
      {
        uint _i2 = c.SP; c.SP = c.SP + 48u; // addiu32 $sp, $sp, 48
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, _i2); }
      }
    }
  }
}
