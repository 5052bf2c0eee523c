/*
 * Derives a set of values for the object passed in A0 from a record it points to at offset 1124,
 * running guest MIPS code over a CpuContext and PSMemory. Three flag words reached through the
 * object's pointer at offset 648 (at +64, +68 and +60) each, when equal to 1, rescale fields of
 * that record with fixedmult. A loop over the entry count at record offset 4 then fills three
 * parallel arrays at record offsets 352, 384 and 416 through rdiv and fixedmult, and a final run
 * writes fields 448 through 460. Results come back in V0, and the record pointer is reloaded from
 * S1+1124 after every call rather than kept in a register across it. When Pgxp.CpuTracking is on,
 * each operation is mirrored to PgxpCpu using its MIPS register numbers (29 for SP, 17 for S1, 31
 * for RA and so on).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled {
  public static partial class nfs4_nfs4 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_CalculateDerivedCarSpecs__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
      // The explicit cast needs m to be a PSMemory for its direct word reads and writes; any other
      // IMemory type makes the cast throw InvalidCastException.
      PSMemory b = (PSMemory) m;

      // prologue (init):
      uint entrySP = c.SP;
      // The 32-byte frame holds S0, S1, S2 and RA at offsets 16, 20, 24 and 28; the epilogue
      // restores them from the same slots, so these offsets must stay in step with it.
      c.SP = c.SP - 32u;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, entrySP);
      b.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
      // S1 is saved before it is overwritten with the argument, and it keeps that object pointer
      // for the whole method; every later access goes through S1+1124 or S1+648.
      c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
      b.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
      b.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
      b.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
      // A0 is the record at offset 1124 of the object, and V1 is the divisor read from its word at
      // offset 240.
      c.A0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 1124u, c.A0);
      c.V1 = b.ReadU32(c.A0 + 240u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 240u, c.V1);
      c.V0 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      {
        // Signed division of 65536 by that field: a field of 4 gives LO = 16384 and HI = 0. On a
        // zero divisor LO and HI are left as they were, and only the break below reacts to it.
        uint __n = c.V0; uint __d = c.V1;
        if (__d != 0u) {
          // The one pair whose quotient overflows int, 0x80000000 divided by -1, is given a fixed
          // LO/HI result instead of going through C# division, which throws OverflowException for
          // it.
          if (__n == 2147483648u && __d == 4294967295u) { c.LO = 2147483648u; c.HI = 0u; }
          else { c.LO = (uint)((int)__n / (int)__d); c.HI = (uint)((int)__n % (int)__d); }
        }
        if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 3, c.HI, c.LO, __n, __d, true); }
      }
      // Bios.Break is called on a zero divisor; if it returns, the code below still reads LO, so
      // what reaches field 348 is the LO left from earlier.
      if (c.V1 == 0) { Bios.Break(c, m); }
      // The second guard calls Bios.Break for a divisor of -1 with dividend 0x80000000. At is
      // loaded with 0x80000000 on both branches, so its value after this block does not depend on
      // the path taken.
      c.At = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
      if (c.V1 != c.At) {
        c.At = 2147483648u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
      } else {
        c.At = 2147483648u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        if (c.V0 == c.At) { Bios.Break(c, m); }
      }
      c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
      // The quotient is stored at record field 348; with the example divisor of 4 that is 16384.
      b.WriteU32(c.A0 + 348u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 348u, c.V0);
      // The object's pointer at offset 648 leads to the flag words. S0 is set to 1 as the value
      // each flag is compared with, and it keeps that value through the third flag test.
      c.V0 = b.ReadU32(c.S1 + 648u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 648u, c.V0);
      c.V0 = b.ReadU32(c.V0 + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 64u, c.V0);
      c.S0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
      // Both branches clear S2, so it starts at 0 whichever way the flag goes; it is used later as
      // a loop counter.
      if (c.V0 != c.S0) {
        c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
      } else {
        c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // When the flag at +64 is 1, the counter at record offset 272 goes up by one, and field
        // 268 is passed through fixedmult with A1 = 65536 | 5242 = 70778.
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        c.V0 = b.ReadU32(c.V1 + 272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 272u, c.V0);
        { uint __a = c.V0; uint __b = c.S0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, __a, __b); }
        b.WriteU32(c.V1 + 272u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 272u, c.V0);
        c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
        c.A1 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // fixedmult gets its operands in A0 and A1, and the V0 it leaves is written back to the
        // same field.
        c.A0 = b.ReadU32(c.V0 + 268u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 268u, c.A0);
        { uint __hi = c.A1; c.A1 = __hi | 5242u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)5242, c.A1, __hi); }
        // RA is set to the guest return address the callee would see, and then the routine is
        // called directly as a C# method.
        c.RA = 2148177560u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        b.WriteU32(c.V1 + 268u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 268u, c.V0);
      }
      // Second flag, at +68. When it is 1, the counter at 272 is incremented again and four fields
      // are rescaled in turn. Each field is read, passed to fixedmult and written back after the
      // record pointer is reloaded.
      c.V0 = b.ReadU32(c.S1 + 648u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 648u, c.V0);
      c.V0 = b.ReadU32(c.V0 + 68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 68u, c.V0);
      if (c.V0 == c.S0) {
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        c.V0 = b.ReadU32(c.V1 + 272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 272u, c.V0);
        { uint __d = c.V0; c.V0 = __d + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __d); }
        b.WriteU32(c.V1 + 272u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 272u, c.V0);
        c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
        c.A1 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // Fields 280 and 284 are each combined with 65536 | 13107 = 78643.
        c.A0 = b.ReadU32(c.V0 + 280u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 280u, c.A0);
        { uint __hi = c.A1; c.A1 = __hi | 13107u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)13107, c.A1, __hi); }
        c.RA = 2148177640u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        b.WriteU32(c.V1 + 280u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 280u, c.V0);
        c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
        c.A1 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A0 = b.ReadU32(c.V0 + 284u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 284u, c.A0);
        { uint __hi = c.A1; c.A1 = __hi | 13107u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)13107, c.A1, __hi); }
        c.RA = 2148177672u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        b.WriteU32(c.V1 + 284u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 284u, c.V0);
        c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
        // The word at offset 0 of the record is paired with the bare constant 52428. Unlike the
        // other factors in this block, it has no high half.
        c.A0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
        c.A1 = 52428u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, (ushort)52428, c.A1, 0u);
        c.RA = 2148177704u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        b.WriteU32(c.V1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
        // Field 276 is scaled with 65536 | 6553 = 72089. Near the end it is read again as the A1
        // operand that produces field 460.
        c.A1 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A0 = b.ReadU32(c.V0 + 276u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 276u, c.A0);
        { uint __hi = c.A1; c.A1 = __hi | 6553u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)6553, c.A1, __hi); }
        c.RA = 2148177736u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        b.WriteU32(c.V1 + 276u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 276u, c.V0);
      }
      // Third flag, at +60. When it is 1, field 8 is halved, field 252 and a 41-word table are
      // rescaled, and then field 244 is rescaled.
      c.V0 = b.ReadU32(c.S1 + 648u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 648u, c.V0);
      c.V0 = b.ReadU32(c.V0 + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 60u, c.V0);
      if (c.V0 != c.S0) {
        c.A1 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
      } else {
        c.A1 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 1124u, c.A0);
        // Field 8 is halved, rounding toward zero, by adding the sign bit before the arithmetic
        // shift. So -5 gives (-5 + 1) >> 1 = -2 rather than -3, and 5 gives 2.
        c.V0 = b.ReadU32(c.A0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
        { uint __a = c.V0; c.V1 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, __a); }
        { uint __a = c.V0; uint __b = c.V1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); }
        { uint __a = c.V0; c.V0 = (uint)((int)__a >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, __a); }
        b.WriteU32(c.A0 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
        c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
        // Field 252 is combined with 65536 | 16384 = 81920 through fixedmult.
        c.A0 = b.ReadU32(c.V0 + 252u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 252u, c.A0);
        { uint __hi = c.A1; c.A1 = __hi | 16384u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)16384, c.A1, __hi); }
        c.RA = 2148177824u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        b.WriteU32(c.V1 + 252u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 252u, c.V0);
        // Walks a table of words starting at record offset 76, with S2 as the index and S0 = S2 *
        // 4 as its byte offset; each entry is combined with 65536 | 9830 = 75366. The test after
        // the increment keeps going while S2 < 41, so indices 0 to 40 are handled: 41 words at
        // offsets 76 to 236.
        do {
          // Interrupts.Poll runs at the top of every iteration.
          Interrupts.Poll(c, m);
          c.A1 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
          c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
          { uint __a = c.S2; c.S0 = c.S2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 2, c.S0, __a); }
          { uint __a = c.V0; uint __b = c.S0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, __a, __b); }
          c.A0 = b.ReadU32(c.V0 + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 76u, c.A0);
          { uint __hi = c.A1; c.A1 = __hi | 9830u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)9830, c.A1, __hi); }
          c.RA = 2148177864u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          fixedmult(c, m);
          // S0 still holds the byte offset computed before the call, so the write-back lands on
          // the same entry that was read, even though S2 has already moved on.
          c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
          { uint __d = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, __d); }
          { uint __a = c.V1; uint __b = c.S0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, __a, __b); }
          b.WriteU32(c.V1 + 76u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 76u, c.V0);
          { uint __d = c.S2; c.V0 = ((int)__d < 41 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)41, c.V0, __d); }
        } while (c.V0 != 0u);
        // After the table, field 244 is scaled with 72089, the same factor used for field 276.
        c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
        c.A1 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A0 = b.ReadU32(c.V0 + 244u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 244u, c.A0);
        { uint __hi = c.A1; c.A1 = __hi | 6553u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)6553, c.A1, __hi); }
        c.RA = 2148177912u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        b.WriteU32(c.V1 + 244u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 244u, c.V0);
      }
      // V1 is the record and V0 its word at offset 4, the entry count for the next loop. Both
      // paths below leave these two registers with the same meaning for the code after the loop.
      c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
      c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
      // A count of zero or below skips the loop entirely.
      if ((int)c.V0 <= 0) {
        c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
      } else {
        c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // S0 is the byte offset of entry i, and S2 counts the entries already done; S2 is
        // incremented in the middle of the body, before the end test.
        c.S0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
        while (true) {
          // On entry to each pass V1 is the record base: on the first pass from the load before
          // the loop, and afterwards from the reload at the bottom. Adding S0 gives the address of
          // entry i.
          Interrupts.Poll(c, m);
          { uint __a = c.V1; uint __b = c.S0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, __a, __b); }
          c.A1 = b.ReadU32(c.V1 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 12u, c.A1);
          // A zero entry in the array at offset 12 yields the constant 655 for field 384+4i, and
          // rdiv is not called. Otherwise rdiv gets A0 = 65536 and A1 = the entry, and what is
          // stored is V0 as rdiv leaves it.
          if (c.A1 == 0) {
            c.V0 = 655u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          } else {
            c.V0 = 655u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.RA = 2148177980u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            rdiv(c, m);
            c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
            { uint __a = c.V1; uint __b = c.S0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, __a, __b); }
          }
          // Both paths leave V1 at record + 4i here, so the value lands in entry i of the array at
          // 384.
          b.WriteU32(c.V1 + 384u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 384u, c.V0);
          c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
          { uint __a = c.V1; uint __b = c.S0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 16, c.V0, __a, __b); }
          // rdiv gets entry i of the array at 12 as A0 and record word 0 as A1; its result goes to
          // entry i of the array at 416.
          c.A0 = b.ReadU32(c.V0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 12u, c.A0);
          c.A1 = b.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1, c.A1);
          { uint __d = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, __d); }
          c.RA = 2148178024u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          rdiv(c, m);
          c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
          { uint __a = c.V1; uint __b = c.S0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, __a, __b); }
          b.WriteU32(c.V1 + 416u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 416u, c.V0);
          c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
          { uint __a = c.V0; uint __b = c.S0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, __a, __b); }
          // The value just stored at 416+4i goes through rdiv with A1 = 655360 (10 × 65536) and is
          // written back.
          c.A0 = b.ReadU32(c.V0 + 416u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 416u, c.A0);
          c.A1 = 655360u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
          c.RA = 2148178064u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          rdiv(c, m);
          c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
          { uint __a = c.V1; uint __b = c.S0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, __a, __b); }
          b.WriteU32(c.V1 + 416u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 416u, c.V0);
          c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
          { uint __a = c.V0; uint __b = c.S0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, __a, __b); }
          c.A0 = b.ReadU32(c.V0 + 416u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 416u, c.A0);
          // Next it goes through fixedmult with the matching entry of the array at offset 44, and
          // is again written back to 416+4i.
          c.A1 = b.ReadU32(c.V0 + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 44u, c.A1);
          c.RA = 2148178108u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          fixedmult(c, m);
          c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
          { uint __a = c.V1; uint __b = c.S0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, __a, __b); }
          b.WriteU32(c.V1 + 416u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 416u, c.V0);
          c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
          { uint __a = c.V0; uint __b = c.S0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 16, c.V1, __a, __b); }
          // Record word 240 shifted left by 16 and entry i of the array at 384 go through
          // fixedmult. That result becomes A1 for rdiv with A0 = 65536, and the rdiv output goes
          // to the array at 352. With word 240 equal to 4, the shifted operand is 262144.
          c.A1 = b.ReadU32(c.V0 + 240u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 240u, c.A1);
          c.A0 = b.ReadU32(c.V1 + 384u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 384u, c.A0);
          { uint __a = c.A1; c.A1 = __a << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __a); }
          c.RA = 2148178152u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          fixedmult(c, m);
          c.A0 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
          c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
          c.RA = 2148178164u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          rdiv(c, m);
          c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
          { uint __a = c.V1; uint __b = c.S0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, __a, __b); }
          b.WriteU32(c.V1 + 352u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 352u, c.V0);
          // The count at offset 4 is re-read on every pass and compared with S2 after its
          // increment. With a count of 3, passes run for i = 0, 1 and 2, and the loop leaves once
          // S2 reaches 3.
          c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
          c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
          { uint __a = c.S2; uint __b = c.V0; c.V0 = ((int)__a < (int)__b ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, __a, __b); }
          // On the exiting pass the offset step is skipped, and the step after the loop then adds
          // 4 to S0.
          if (c.V0 == 0) break;
          { uint __d = c.S0; c.S0 = c.S0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, __d); }
        }
        { uint __d = c.S0; c.S0 = c.S0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, __d); }
        // V1 and V0 are reloaded as the record and its count, matching what the skip path already
        // holds.
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        c.V0 = b.ReadU32(c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
      }
      // Works on the last entry, index count - 1: A0 is field 244 and A1 is the word at 12 + 4 ×
      // (count - 1). With a count of 0 the index is -1, so the read falls on record offset 8.
      c.A0 = b.ReadU32(c.V1 + 244u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 244u, c.A0);
      { uint __d = c.V0; c.V0 = __d - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, __d); }
      { uint __d = c.V0; c.V0 = __d << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __d); }
      { uint __a = c.V1; uint __b = c.V0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); }
      c.A1 = b.ReadU32(c.V1 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 12u, c.A1);
      c.RA = 2148178248u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      fixedmult(c, m);
      c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
      // Shifting right by 16 keeps the high half of the product. For negative values, 65535 is
      // added first so the result rounds toward zero: -65537 becomes (-65537 + 65535) >> 16 = -1
      // instead of -2.
      if ((int)c.V1 >= 0) {
        { uint __a = c.V1; c.V0 = (uint)((int)__a >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, __a); }
      } else {
        { uint __a = c.V1; c.V0 = (uint)((int)__a >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, __a); }
        { uint __hi = 0u; c.V0 = 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, __hi); }
        { uint __a = c.V1; uint __b = c.V0; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); }
        { uint __a = c.V1; c.V0 = (uint)((int)__a >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, __a); }
      }
      c.A1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 1124u, c.A1);
      // A further signed divide by 256, again rounding toward zero by adding 255 to negatives,
      // turns that value into a table index. The index times 4 selects a word of the table at
      // record offset 76, so a value of 1000 gives 1000 / 256 = 3 and reads offset 88.
      if ((int)c.V0 < 0) {
        { uint __d = c.V0; c.V0 = __d + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, __d); }
      }
      { uint __d = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, __d); }
      { uint __d = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __d); }
      { uint __a = c.A1; uint __b = c.V0; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, __a, __b); }
      // The count is re-read to reach the last entry of the array at 416, which becomes A1;
      // fixedmult combines it with the selected table word.
      c.V1 = b.ReadU32(c.A1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
      c.A0 = b.ReadU32(c.V0 + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 76u, c.A0);
      { uint __d = c.V1; c.V1 = __d - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, __d); }
      { uint __d = c.V1; c.V1 = __d << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __d); }
      { uint __a = c.A1; uint __b = c.V1; c.V1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, __a, __b); }
      c.A1 = b.ReadU32(c.V1 + 416u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 416u, c.A1);
      c.RA = 2148178332u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      fixedmult(c, m);
      c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
      // Field 244 is reduced to its high half, rounding toward zero the same way as above, and
      // then multiplied by itself twice. So a field of 196608 gives 3 and, below, A1 = 27.
      c.V1 = b.ReadU32(c.V1 + 244u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 244u, c.V1);
      c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
      if ((int)c.V1 >= 0) {
        c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
      } else {
        c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
        { uint __hi = 0u; c.V0 = 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, __hi); }
        { uint __a = c.V1; uint __b = c.V0; c.A1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, __a, __b); }
      }
      { uint __a = c.A1; c.V0 = (uint)((int)__a >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 16, c.V0, __a); }
      { uint __a = c.V0; uint __b = c.V0; long __p = (long)(int)__a * (long)(int)__b; c.LO = (uint)__p; c.HI = (uint)(__p >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, __a, __b, true); }
      }
      // LO after the first multiply is the square, which is copied to A3. The second multiply by
      // the same V0 gives the cube, and only the low 32 bits of each product are kept.
      c.A3 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
      { uint __a = c.A3; uint __b = c.V0; long __p = (long)(int)__a * (long)(int)__b; c.LO = (uint)__p; c.HI = (uint)(__p >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 2, c.HI, c.LO, __a, __b, true); }
      }
      c.A1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
      // rdiv takes the earlier fixedmult result as A0 and the cube as A1; its V0 goes to field
      // 448.
      c.RA = 2148178400u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      rdiv(c, m);
      c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
      b.WriteU32(c.V1 + 448u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 448u, c.V0);
      // A global word at a fixed guest address is compared with 8 as a signed value. When it is 8
      // or more, fields 288 and 264 are raised and field 256 is lowered by constant steps.
      c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      c.V0 = b.ReadU32(c.V0 + 17632u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17632u, c.V0);
      { uint __d = c.V0; c.V0 = ((int)__d < 8 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)8, c.V0, __d); }
      if (c.V0 == 0) {
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        // Field 288 gains 9830, field 256 loses 9830 and field 264 gains 327; these are plain uint
        // additions, which wrap without any trap.
        c.V0 = b.ReadU32(c.V1 + 288u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 288u, c.V0);
        { uint __d = c.V0; c.V0 = c.V0 + 9830u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)9830, c.V0, __d); }
        b.WriteU32(c.V1 + 288u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 288u, c.V0);
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        c.V0 = b.ReadU32(c.V1 + 256u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 256u, c.V0);
        { uint __d = c.V0; c.V0 = c.V0 - 9830u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-9830, c.V0, __d); }
        b.WriteU32(c.V1 + 256u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 256u, c.V0);
        c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
        c.V0 = b.ReadU32(c.V1 + 264u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 264u, c.V0);
        { uint __d = c.V0; c.V0 = c.V0 + 327u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)327, c.V0, __d); }
        b.WriteU32(c.V1 + 264u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 264u, c.V0);
      }
      c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
      // Field 260 is halved toward zero by the same sign-bit trick used for field 8, then passed
      // to fixedmult with A0 = 65536; the result is the first value of field 452.
      c.A1 = b.ReadU32(c.V0 + 260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 260u, c.A1);
      c.A0 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      { uint __a = c.A1; c.V0 = c.A1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 31, c.V0, __a); }
      { uint __a = c.A1; uint __b = c.V0; c.A1 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __a, __b); }
      { uint __a = c.A1; c.A1 = (uint)((int)__a >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 1, c.A1, __a); }
      c.RA = 2148178540u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      fixedmult(c, m);
      c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
      b.WriteU32(c.V1 + 452u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 452u, c.V0);
      c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
      // Field 452 then goes through fixedmult with 1608 and is shifted left by 8, which drops its
      // top 8 bits. Each step reads the field back from memory instead of keeping it in a
      // register.
      c.A0 = b.ReadU32(c.V0 + 452u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 452u, c.A0);
      c.A1 = 1608u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
      c.RA = 2148178572u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      fixedmult(c, m);
      c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
      b.WriteU32(c.V1 + 452u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 452u, c.V0);
      c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
      c.V0 = b.ReadU32(c.V1 + 452u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 452u, c.V0);
      { uint __d = c.V0; c.V0 = __d << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, __d); }
      b.WriteU32(c.V1 + 452u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 452u, c.V0);
      c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
      // rdiv with A0 = 65536 and the final field 452 as A1 gives field 456. The same call with
      // field 276 gives field 460, so the second flag's rescaling of 276 feeds into it.
      c.A1 = b.ReadU32(c.V0 + 452u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 452u, c.A1);
      c.A0 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      c.RA = 2148178628u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      rdiv(c, m);
      c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
      b.WriteU32(c.V1 + 456u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 456u, c.V0);
      c.V0 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1124u, c.V0);
      c.A1 = b.ReadU32(c.V0 + 276u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 276u, c.A1);
      c.A0 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
      c.RA = 2148178660u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      rdiv(c, m);
      c.V1 = b.ReadU32(c.S1 + 1124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1124u, c.V1);
      b.WriteU32(c.V1 + 460u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 460u, c.V0);
      // The epilogue reloads the saved registers from the slots the prologue wrote and releases
      // the 32-byte frame; V0 is left as the last rdiv set it.
      c.RA = b.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
      c.S2 = b.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
      c.S1 = b.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
      c.S0 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
      { uint __d = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __d); }
    }
  }
}
