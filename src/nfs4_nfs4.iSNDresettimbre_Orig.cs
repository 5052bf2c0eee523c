/*
 * Reset, merge and key-allocation routines that work on guest memory through CpuContext registers.
 * Arguments come in A0 and A1, and results go back in V0. iSNDresettimbre_Orig zeroes a block at
 * A1 and fills fixed defaults into a record at A0. iSNDresolveheader_Orig adds selected 32-bit
 * fields of the record at A1 into the record at A0. iSNDfindfreekey_Orig advances a one-byte
 * counter held at a fixed guest address until its value matches no active entry in a fixed table,
 * then returns it. Each public wrapper runs the delegate in its __HookSlots entry instead of the
 * _Orig body when that entry is non-null.
 */
namespace Recompiled;

using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using System.Numerics;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp;

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantAssignment
// ReSharper disable JoinDeclarationAndInitializer
// ReSharper disable RedundantCast
// ReSharper disable RedundantArgumentDefaultValue
// ReSharper disable UseRawString
// ReSharper disable JoinDeclarationAndInitializer
// ReSharper disable InconsistentNaming
// ReSharper disable FieldCanBeMadeReadOnly.Global
// ReSharper disable UnusedParameter.Global
// ReSharper disable RedundantUnsafeContext
#pragma warning disable CS0109
#pragma warning disable CA1050

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Zeroes 38 words (152 bytes) starting at A1, then writes defaults into the record at the
    /// incoming A0: 127, -1, 60, 64, 1 and zeros at set offsets, and a fixed address at +100. On
    /// return V0 holds that address, A0 is 127, V1 is 1 and A1 is the incoming A1 minus 4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDresettimbre_Orig(CpuContext c, IMemory m) {var ram = (PSMemory)m;
      // A2 keeps the record base because A0 is overwritten with 127 below, so every record write
      // goes through A2.
      c.A2 = c.A0;
      // When CpuTracking is on, each register move, constant, add and store is mirrored to PgxpCpu
      // using MIPS register numbers (0 zero, 2 v0, 3 v1, 4 a0, 5 a1, 6 a2), so the tracker sees
      // the same values.
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 4, c.A2);
      c.V0 = 37u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
      uint prevA1 = c.A1;
      // The pointer starts at the top word of the block and walks down. With V0 = 37 the loop
      // stores at A1+148, A1+144 and on down to A1+0.
      c.A1 += 148u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 5, 148, c.A1, prevA1);
      while (true) {
        // Interrupts are polled on each pass of the loop.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        ram.WriteU32(c.A1, 0u);
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A1, 0);
        uint prevCount = c.V0;
        c.V0 -= 1u;
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, prevCount);
        // The test comes after the store and the decrement, so stores happen for counts 37 down to
        // 0. That is 38 stores, and the loop exits when V0 becomes -1.
        if (((int)c.V0) < 0) break;
        uint prevPtr = c.A1;
        c.A1 -= 4u;
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 5, -4, c.A1, prevPtr);
      }
      uint lastPtr = c.A1;
      c.A1 -= 4u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 5, -4, c.A1, lastPtr);
      // V1 first holds -1 for +20 and +32 and only then becomes 1 for +36, +44 and +148, so these
      // stores must stay in this order.
      c.A0 = 127u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
      c.V1 = 0xffffffffu;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
      c.V0 = 60u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
      ram.WriteU32(c.A2 + 20, c.V1);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A2 + 20, c.V1);
      ram.WriteU32(c.A2 + 32, c.V1);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A2 + 32, c.V1);
      c.V1 = 1u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
      ram.WriteU32(c.A2 + 28, c.V0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A2 + 28, c.V0);
      c.V0 = 64u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
      ram.WriteU32(c.A2 + 48, c.V0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A2 + 48, c.V0);
      c.V0 = 0x80140000u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
      uint prevV0 = c.V0;
      // 0x80140000 - 31564 = 0x801384B4. It is stored at +100 last and stays in V0 as the return
      // value.
      c.V0 -= 31564u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, -31564, c.V0, prevV0);
      ram.WriteU32(c.A2 + 4, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 4, 0);
      ram.WriteU32(c.A2 + 8, c.A0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(4, c.A2 + 8, c.A0);
      ram.WriteU32(c.A2 + 12, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 12, 0);
      ram.WriteU32(c.A2 + 16, c.A0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(4, c.A2 + 16, c.A0);
      ram.WriteU32(c.A2 + 24, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 24, 0);
      ram.WriteU32(c.A2 + 36, c.V1);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A2 + 36, c.V1);
      ram.WriteU32(c.A2 + 40, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 40, 0);
      ram.WriteU32(c.A2 + 44, c.V1);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A2 + 44, c.V1);
      ram.WriteU32(c.A2 + 52, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 52, 0);
      ram.WriteU32(c.A2 + 56, c.A0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(4, c.A2 + 56, c.A0);
      ram.WriteU32(c.A2 + 60, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 60, 0);
      ram.WriteU32(c.A2 + 64, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 64, 0);
      ram.WriteU32(c.A2 + 68, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 68, 0);
      ram.WriteU32(c.A2 + 72, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 72, 0);
      ram.WriteU32(c.A2 + 76, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 76, 0);
      ram.WriteU32(c.A2 + 84, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 84, 0);
      ram.WriteU32(c.A2 + 92, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 92, 0);
      ram.WriteU32(c.A2 + 112, c.A0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(4, c.A2 + 112, c.A0);
      ram.WriteU32(c.A2 + 116, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 116, 0);
      ram.WriteU32(c.A2 + 120, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 120, 0);
      ram.WriteU32(c.A2 + 124, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 124, 0);
      ram.WriteU32(c.A2 + 128, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 128, 0);
      ram.WriteU32(c.A2 + 132, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 132, 0);
      ram.WriteU32(c.A2 + 140, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 140, 0);
      ram.WriteU32(c.A2 + 136, 0u);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.A2 + 136, 0);
      ram.WriteU32(c.A2 + 148, c.V1);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, c.A2 + 148, c.V1);
      ram.WriteU32(c.A2 + 100, c.V0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A2 + 100, c.V0);
    }

    /// <summary>
    /// Runs the delegate in slot 2343 in place of iSNDresolveheader_Orig when one is set. The
    /// original body does not run in that case.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2343)]
    public static void iSNDresolveheader(CpuContext c, IMemory m) {
      var hook = __HookSlots[2343];
      if (hook != null) {
        hook(c, m);
        return;
      }
      iSNDresolveheader_Orig(c, m);
    }

    /// <summary>
    /// For offsets 72, 84, 92, 116 and 128, adds the word in the record at A1 into the same word of
    /// the record at A0. Offset 100 is added only when the A0 record's word there is nonzero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDresolveheader_Orig(CpuContext c, IMemory m) {var ram = (PSMemory)m;
      c.V0 = ram.ReadU32(c.A1 + 72);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A1 + 72, c.V0);
      c.V1 = ram.ReadU32(c.A0 + 72);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A0 + 72, c.V1);
      uint src72 = c.V0;
      uint dst72 = c.V1;
      // Addition is unsigned 32-bit and wraps on overflow without any check.
      c.V0 = src72 + dst72;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, src72, dst72);
      ram.WriteU32(c.A0 + 72, c.V0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A0 + 72, c.V0);
      c.V0 = ram.ReadU32(c.A1 + 84);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A1 + 84, c.V0);
      c.V1 = ram.ReadU32(c.A0 + 84);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A0 + 84, c.V1);
      uint src84 = c.V0;
      uint dst84 = c.V1;
      c.V0 = src84 + dst84;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, src84, dst84);
      ram.WriteU32(c.A0 + 84, c.V0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A0 + 84, c.V0);
      c.V0 = ram.ReadU32(c.A1 + 92);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A1 + 92, c.V0);
      c.V1 = ram.ReadU32(c.A0 + 92);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A0 + 92, c.V1);
      uint src92 = c.V0;
      uint dst92 = c.V1;
      c.V0 = src92 + dst92;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, src92, dst92);
      ram.WriteU32(c.A0 + 92, c.V0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A0 + 92, c.V0);
      c.V0 = ram.ReadU32(c.A1 + 116);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A1 + 116, c.V0);
      c.V1 = ram.ReadU32(c.A0 + 116);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A0 + 116, c.V1);
      uint src116 = c.V0;
      uint dst116 = c.V1;
      c.V0 = src116 + dst116;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, src116, dst116);
      ram.WriteU32(c.A0 + 116, c.V0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A0 + 116, c.V0);
      c.V0 = ram.ReadU32(c.A1 + 128);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A1 + 128, c.V0);
      c.V1 = ram.ReadU32(c.A0 + 128);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.A0 + 128, c.V1);
      // The destination's +100 word is read before the +128 store. The zero test below uses this
      // pre-merge value.
      c.A2 = ram.ReadU32(c.A0 + 100);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(6, c.A0 + 100, c.A2);
      uint src128 = c.V0;
      uint dst128 = c.V1;
      c.V0 = src128 + dst128;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, src128, dst128);
      // A zero at +100 stays zero, so the source's +100 is ignored. Both paths store the +128 sum
      // first.
      if (c.A2 == 0) {
        ram.WriteU32(c.A0 + 128, c.V0);
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A0 + 128, c.V0);
        return;
      }
      ram.WriteU32(c.A0 + 128, c.V0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A0 + 128, c.V0);
      c.V0 = ram.ReadU32(c.A1 + 100);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.A1 + 100, c.V0);
      uint src100 = c.V0;
      uint dst100 = c.A2;
      // Example: destination 0x1000 and source 0x80100000 give 0x80101000 at +100.
      c.V0 = src100 + dst100;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, src100, dst100);
      ram.WriteU32(c.A0 + 100, c.V0);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.A0 + 100, c.V0);
    }

    /// <summary>
    /// Runs the delegate in slot 2344 in place of iSNDfindfreekey_Orig when one is set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2344)]
    public static void iSNDfindfreekey(CpuContext c, IMemory m) {
      var hook = __HookSlots[2344];
      if (hook != null) {
        hook(c, m);
        return;
      }
      iSNDfindfreekey_Orig(c, m);
    }

    /// <summary>
    /// Advances the key byte and scans up to count table entries for an active one holding that
    /// key. On a match it advances again and rescans. It returns the first unmatched key in V0 and
    /// never returns 0. If the count byte is 0 the scan is skipped.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDfindfreekey_Orig(CpuContext c, IMemory m) {var ram = (PSMemory)m;
      while (true) {
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.A1 = 0x80140000u;
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
        // The key counter is the byte at 0x80140000 - 31556 = 0x801384BC. It persists between
        // calls, and each call advances it at least once.
        c.V1 = ram.ReadU8(c.A1 - 31556);
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
        uint oldCounter = c.V1;
        c.V0 = c.V1 + 1u;
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 3, 1, c.V0, oldCounter);
        ram.WriteU8(c.A1 - 31556, (byte)c.V0);
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.A1 - 31556, c.V0);
        uint rawCounter = c.V0;
        c.V0 &= 0xffu;
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, rawCounter);
        // When the byte wraps from 255 to 0, it is rewritten as old + 2, which is 1, so 0 is never
        // kept. Example: 255 becomes 1.
        if (c.V0 != 0) {
          c.V0 = 0x80150000u;
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        } else {
          c.V0 = 0x80150000u;
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
          uint skippedCounter = c.V1;
          c.V0 = c.V1 + 2u;
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 3, 2, c.V0, skippedCounter);
          ram.WriteU8(c.A1 - 31556, (byte)c.V0);
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.A1 - 31556, c.V0);
          c.V0 = 0x80150000u;
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint tableBase = c.V0;
        // The table header is at 0x80150000 - 29796 = 0x80148B9C. Its byte at +17 is the entry
        // count and its word at +148 points to the first entry.
        c.V0 -= 29796u;
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, -29796, c.V0, tableBase);
        c.V1 = ram.ReadU8(c.V0 + 17);
        if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
        // With a count of 0 no entry is checked, and the freshly advanced key is accepted.
        if (c.V1 == 0) {
          c.A0 = 0u;
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 0, c.A0);
        } else {
          c.A0 = 0u;
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 0, c.A0);
          c.A2 = c.V1;
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 3, c.A2);
          // The counter is reread here, so the comparison uses the value just written, including
          // the 255-to-1 case.
          c.A1 = ram.ReadU8(c.A1 - 31556);
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(5);
          c.V1 = ram.ReadU32(c.V0 + 148);
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.V0 + 148, c.V1);
          bool keyInUse = false;
          while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // The byte at +11 marks an entry active when nonzero. Sign extension does not change
            // the zero test.
            c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 11);
            if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
              c.V0 = ram.ReadU8(c.V1 + 55);
              if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
              // Only active entries are compared. Their key byte is at +55.
              if (c.V0 == c.A1) {
                keyInUse = true;
                break;
              }
            }
            uint prevIndex = c.A0;
            c.A0 += 1u;
            if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 4, 1, c.A0, prevIndex);
            uint index = c.A0;
            uint count = c.A2;
            // Signed compare of index against count. Since count is a byte of at least 1 here,
            // entries 0 through count-1 are checked, spaced 100 bytes apart.
            c.V0 = (uint)((int)index < (int)count ? 1 : 0);
            if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slt(2, 4, 6, c.V0, index, count);
            if (c.V0 == 0) break;
            uint prevEntry = c.V1;
            c.V1 += 100u;
            if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, 100, c.V1, prevEntry);
          }
          // The key is held by an active entry, so the outer loop advances the counter and rescans
          // from the first entry.
          if (keyInUse) continue;
          uint lastEntry = c.V1;
          // V1 ends 100 bytes past the last entry checked.
          c.V1 += 100u;
          if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, 100, c.V1, lastEntry);
        }
        break;
      }
      // The return value in V0 is the current counter byte, which is the key just found free.
      c.V0 = 0x80140000u;
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
      c.V0 = ram.ReadU8(c.V0 - 31556);
      if(Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
    }

    /// <summary>
    /// Runs the delegate in slot 2345 in place of iSNDplaytaggedtimbre_Orig when one is set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2345)]
    public static void iSNDplaytaggedtimbre(CpuContext c, IMemory m) {
      var hook = __HookSlots[2345];
      if (hook != null) {
        hook(c, m);
        return;
      }
      iSNDplaytaggedtimbre_Orig(c, m);
    }
}
