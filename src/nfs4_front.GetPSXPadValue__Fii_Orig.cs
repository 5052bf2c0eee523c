/*
 * Computes a packed 32-bit pad value for the pad index passed in A1 and the value passed in A0,
 * and returns it in V0. GetPSXPadValue__Fii_Orig builds a stack frame, keeps A0 in S0 and A1 in
 * S1, calls nfs4_nfs4.func_800E4E08, and then runs ReadPadValue. ReadPadValue picks a digital,
 * analog or negcon path from a per-pad type byte, and those paths pick a variant from the exact
 * value of S0. The helpers pass data through the shared CpuContext registers instead of
 * parameters, so each one depends on registers its caller has already filled. When
 * Pgxp.CpuTracking is on, each register write is mirrored to PgxpCpu, and memory loads invalidate
 * the destination register.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled
{
public static partial class nfs4_front
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void GetPSXPadValue__Fii_Orig(CpuContext c, IMemory m)
{
    // The cast requires m to be a PSMemory, while the uncast m is what func_800E4E08 receives.
    PSMemory b = (PSMemory)m;
  uint sp = c.SP;
  // The 32-byte frame holds S0 at +16, S1 at +20 and RA at +24. All three are reloaded before SP
  // is raised again, so the caller gets its own values back.
  c.SP -= 32;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
  b.WriteU32(c.SP + 16, c.S0);
  if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
  // The arguments are copied into S0 and S1 because every helper below reads S0 and S1, never A0
  // or A1.
  c.S0 = c.A0;
  if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
  b.WriteU32(c.SP + 20, c.S1);
  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
  b.WriteU32(c.SP + 24, c.RA);
  if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
  c.S1 = c.A1;
  if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
  // RA holds the return address value before the call, so the callee sees the same RA it would get
  // from a real jump-and-link.
  c.RA = 0x800271D0;
  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
  nfs4_nfs4.func_800E4E08(c, m);
  // The result is left in V0. The restores that follow never write V0, so it reaches the caller
  // unchanged.
  ReadPadValue(c, b);
  c.RA = b.ReadU32(c.SP + 24);
  if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
  c.S1 = b.ReadU32(c.SP + 20);
  if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
  c.S0 = b.ReadU32(c.SP + 16);
  if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
  uint tmp_0 = c.SP;
  c.SP = c.SP + 32;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp_0);
}

/// <summary>
/// Selects the result path from the pad's type byte. A byte of 0x53 or 0x73 leads to
/// ReadAnalogPadValue, 0x23 leads to ReadNegconPadValue, and any other value leads to
/// MakeDigitalPadValue.
/// </summary>
private static void ReadPadValue(CpuContext c, PSMemory b)
{
  // The record base is 0x80140000 - 1116 = 0x8013FBA4, and each pad's record is 32 bytes long. For
  // example, pad 2 gives 0x8013FBA4 + 64 = 0x8013FBE4.
  c.V0 = 0x80140000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  uint tmp_0 = c.V0;
  c.V0 = c.V0 - 1116;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1116, c.V0, tmp_0);
  uint tmp_1 = c.S1;
  c.V1 = c.S1 << 5;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 5, c.V1, tmp_1);
  uint tmp_2 = c.V1;
  uint tmp_3 = c.V0;
  c.V1 = tmp_2 + tmp_3;
  if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp_2, tmp_3);
  c.V0 = b.ReadU8(c.V1 + 4);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  // A nonzero byte at +4 forces the type to 0. That matches none of 0x53, 0x73 or 0x23, so the pad
  // always ends up on the digital path.
  if (c.V0 != 0) {
  c.V0 = 0x53;
  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  c.V1 = 0;
  if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
  }
  else {
  c.V0 = 0x53;
  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  c.V1 = b.ReadU8(c.V1 + 5);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
  }
  // This test has to happen before V0 is replaced by the comparison on the next line.
  bool analog = c.V1 == c.V0;
  uint tmp_4 = c.V1;
  // The signed compare against 84 splits the types: values below 84 can only match 0x23, and
  // values at or above 84 can only match 0x73.
  c.V0 = (int)c.V1 < 84 ? 1u : 0u;
  if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 84, c.V0, tmp_4);
  if (analog) {
  ReadAnalogPadValue(c, b);
  return;
  }
  if (c.V0 != 0) {
  c.V0 = 0x23;
  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  if (c.V1 == c.V0) {
  uint tmp_5 = c.S1;
  // ReadNegconPadValue replaces V0 before it reads it, so this shift does not reach the result.
  c.V0 = c.S1 << 26;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp_5);
  ReadNegconPadValue(c, b);
  return;
  }
  MakeDigitalPadValue(c);
  return;
  }
  c.V0 = 0x23;
  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  c.V0 = 0x73;
  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  if (c.V1 != c.V0) {
  MakeDigitalPadValue(c);
  return;
  }
  uint tmp_6 = c.S1;
  c.V0 = c.S1 << 26;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp_6);
  ReadAnalogPadValue(c, b);
}

/// <summary>
/// Builds (S1 &lt;&lt; 26) | (S0 &lt;&lt; 8) | 2. For example, S1 = 1 and S0 = 0x10 give
/// 0x04001002. Bits of S0 at 2^24 and above are shifted out, and bits at 2^18 and above land in bit
/// 26 or higher, mixing with the pad index. This path sets bit 1, while every axis path sets bit 0
/// instead.
/// </summary>
private static void MakeDigitalPadValue(CpuContext c)
{
  uint tmp_0 = c.S1;
  c.V0 = c.S1 << 26;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 26, c.V0, tmp_0);
  uint tmp_1 = c.S0;
  c.V1 = c.S0 << 8;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 8, c.V1, tmp_1);
  uint tmp_2 = c.V0;
  uint tmp_3 = c.V1;
  c.V0 = tmp_2 | tmp_3;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_2, tmp_3);
  uint tmp_4 = c.V0;
  c.V0 = c.V0 | 2;
  if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, tmp_4);
}

/// <summary>
/// Dispatches on S0 being exactly one of 0x100000, 0x200000, 0x400000, 0x800000, 0x10000000,
/// 0x20000000, 0x40000000 or 0x80000000. It uses signed range compares to narrow the choice, and
/// any other value falls back to MakeDigitalPadValue. Axis bytes are read from 0x80110000 + 22712 +
/// S1, so the pad index steps the address by one byte.
/// </summary>
private static void ReadAnalogPadValue(CpuContext c, PSMemory b)
{
  c.V0 = 0x400000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  // For S0 = 0x400000 the result is (S1 << 30) | 0x1000000 | ((b851 + 128) << 16) | ((b849 + 128)
  // << 8) | 1. For example, S1 = 0, b851 = 0 and b849 = 0x7F give 0x0180FF01.
  if (c.S0 == c.V0) {
  c.A0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
  uint tmp_0 = c.A0;
  c.A0 = c.A0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, tmp_0);
  uint tmp_1 = c.S1;
  uint tmp_2 = c.A0;
  c.A0 = tmp_1 + tmp_2;
  if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, tmp_1, tmp_2);
  c.V0 = b.ReadU8(c.A0 + 851);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  c.V1 = 0x1000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  uint tmp_3 = c.V0;
  c.V0 = c.V0 + 128;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 128, c.V0, tmp_3);
  uint tmp_4 = c.V0;
  c.V0 = c.V0 << 16;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp_4);
  uint tmp_5 = c.V0;
  uint tmp_6 = c.V1;
  c.V0 = tmp_5 | tmp_6;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_5, tmp_6);
  c.V1 = b.ReadU8(c.A0 + 849);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
  uint tmp_7 = c.S1;
  c.A1 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 30, c.A1, tmp_7);
  CombineCenteredAxes(c);
  return;
  }
  c.A0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
  uint tmp_8 = c.V0;
  uint tmp_9 = c.S0;
  // V0 is still 0x400000 here. The compare is signed, so an S0 with its top bit set, such as
  // 0x80000000, counts as smaller and takes this branch.
  c.V0 = (int)tmp_8 < (int)tmp_9 ? 1u : 0u;
  if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, tmp_8, tmp_9);
  if (c.V0 == 0) {
  // This value is replaced by the next write, so only the tracker records it.
  c.V0 = 0x10000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = 0x100000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  // The inverted form is 0x7F minus the byte: a byte of 0 becomes 0x7F and a byte of 0x7F becomes
  // 0. A byte above 0x7F wraps in uint arithmetic, and after the shift it sets every bit from 16
  // upward in the result.
  if (c.S0 == c.V0) {
  uint tmp_10 = c.A0;
  c.A0 = c.A0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, tmp_10);
  uint tmp_11 = c.S1;
  uint tmp_12 = c.A0;
  c.A0 = tmp_11 + tmp_12;
  if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, tmp_11, tmp_12);
  c.A1 = 0x7F;
  if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
  c.V0 = b.ReadU8(c.A0 + 851);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  c.V1 = 0x1000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  uint tmp_13 = c.A1;
  uint tmp_14 = c.V0;
  c.V0 = tmp_13 - tmp_14;
  if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, tmp_13, tmp_14);
  uint tmp_15 = c.V0;
  c.V0 = c.V0 << 16;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp_15);
  uint tmp_16 = c.V0;
  uint tmp_17 = c.V1;
  c.V0 = tmp_16 | tmp_17;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_16, tmp_17);
  c.V1 = b.ReadU8(c.A0 + 849);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
  uint tmp_18 = c.S1;
  c.A2 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 30, c.A2, tmp_18);
  CombineInvertedAxes(c);
  return;
  }
  uint tmp_19 = c.A0;
  // A0 now lacks the S1 term. ReadInvertedRightStick rebuilds A0 itself, and MakeDigitalPadValue
  // does not read A0.
  c.A0 = c.A0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, tmp_19);
  uint tmp_20 = c.V0;
  uint tmp_21 = c.S0;
  c.V0 = (int)tmp_20 < (int)tmp_21 ? 1u : 0u;
  if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, tmp_20, tmp_21);
  // Only S0 values below 0x100000 in signed terms reach here, which includes negative ones.
  if (c.V0 == 0) {
  c.V0 = 0x200000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = 0x80000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  // 0x80000000 reads the inverted 855/853 pair with flag bits 0x2000000.
  if (c.S0 == c.V0) {
  uint tmp_22 = c.S1;
  c.A2 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 30, c.A2, tmp_22);
  ReadInvertedRightStick(c, b, 0x2000000);
  return;
  }
  uint tmp_23 = c.S1;
  c.A2 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 30, c.A2, tmp_23);
  MakeDigitalPadValue(c);
  return;
  }
  c.V0 = 0x200000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  // 0x200000 combines bytes 851 and 849 with the +128 offset and adds no flag bits above the axes.
  if (c.S0 == c.V0) {
  c.V0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  CombineCenteredPair(c, b, 851, 849);
  return;
  }
  c.V0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  MakeDigitalPadValue(c);
  return;
  }
  // Only S0 values above 0x400000 in signed terms reach here.
  c.V0 = 0x10000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  if (c.S0 == c.V0) {
  uint tmp_24 = c.S1;
  c.A2 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 30, c.A2, tmp_24);
  // 0x10000000 uses the same inverted 855/853 read as the 0x80000000 case, but with flag bits
  // 0x3000000.
  ReadInvertedRightStick(c, b, 0x3000000);
  return;
  }
  uint tmp_25 = c.S1;
  c.A2 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 30, c.A2, tmp_25);
  uint tmp_26 = c.V0;
  uint tmp_27 = c.S0;
  c.V0 = (int)tmp_26 < (int)tmp_27 ? 1u : 0u;
  if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, tmp_26, tmp_27);
  if (c.V0 == 0) {
  c.V0 = 0x20000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = 0x800000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  // 0x800000 inverts bytes 851 and 853 through CombineInvertedPair, which adds no flag bits.
  if (c.S0 == c.V0) {
  uint tmp_28 = c.S1;
  c.A1 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 30, c.A1, tmp_28);
  c.V1 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  uint tmp_29 = c.V1;
  c.V1 = c.V1 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 22712, c.V1, tmp_29);
  uint tmp_30 = c.S1;
  uint tmp_31 = c.V1;
  c.V1 = tmp_30 + tmp_31;
  if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, tmp_30, tmp_31);
  c.V0 = b.ReadU8(c.V1 + 851);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  c.V1 = b.ReadU8(c.V1 + 853);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
  c.A0 = 0x7F;
  if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
  CombineInvertedPair(c);
  return;
  }
  uint tmp_32 = c.S1;
  c.A1 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 30, c.A1, tmp_32);
  MakeDigitalPadValue(c);
  return;
  }
  c.V0 = 0x20000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  // 0x20000000 and 0x40000000 both read the centered 855/853 pair, with flags 0x2000000 and
  // 0x3000000 respectively.
  if (c.S0 == c.V0) {
  c.A0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
  uint tmp_33 = c.A0;
  c.A0 = c.A0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, tmp_33);
  ReadCenteredRightStick(c, b, 0x2000000);
  return;
  }
  c.A0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
  c.V0 = 0x40000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  if (c.S0 == c.V0) {
  uint tmp_34 = c.A0;
  c.A0 = c.A0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, tmp_34);
  ReadCenteredRightStick(c, b, 0x3000000);
  return;
  }
  uint tmp_35 = c.A0;
  c.A0 = c.A0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, tmp_35);
  MakeDigitalPadValue(c);
}

/// <summary>
/// Expects A2 = S1 &lt;&lt; 30. Produces (S1 &lt;&lt; 30) | flags | ((0x7F - b855) &lt;&lt; 16) |
/// ((0x7F - b853) &lt;&lt; 8) | 1. For example, S1 = 0, b855 = 0x7F, b853 = 0 and flags 0x2000000
/// give 0x02007F01.
/// </summary>
private static void ReadInvertedRightStick(CpuContext c, PSMemory b, uint flags)
{
  c.A0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
  uint tmp_0 = c.A0;
  c.A0 = c.A0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 22712, c.A0, tmp_0);
  uint tmp_1 = c.S1;
  uint tmp_2 = c.A0;
  c.A0 = tmp_1 + tmp_2;
  if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, tmp_1, tmp_2);
  c.A1 = 0x7F;
  if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
  c.V0 = b.ReadU8(c.A0 + 855);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  c.V1 = flags;
  // The tracker records the flags value as an upper-immediate constant for V1.
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  uint tmp_3 = c.A1;
  uint tmp_4 = c.V0;
  c.V0 = tmp_3 - tmp_4;
  if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, tmp_3, tmp_4);
  uint tmp_5 = c.V0;
  c.V0 = c.V0 << 16;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp_5);
  uint tmp_6 = c.V0;
  uint tmp_7 = c.V1;
  c.V0 = tmp_6 | tmp_7;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_6, tmp_7);
  c.V1 = b.ReadU8(c.A0 + 853);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
  CombineInvertedAxes(c);
}

/// <summary>
/// Expects A2 to hold the pad prefix, V0 the high axis field with its flags, A1 = 0x7F and V1 the
/// low axis byte. It ORs these fields together and sets bit 0.
/// </summary>
private static void CombineInvertedAxes(CpuContext c)
{
  uint tmp_0 = c.A2;
  uint tmp_1 = c.V0;
  c.A2 = tmp_0 | tmp_1;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 2, c.A2, tmp_0, tmp_1);
  uint tmp_2 = c.A1;
  uint tmp_3 = c.V1;
  c.A1 = tmp_2 - tmp_3;
  if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, tmp_2, tmp_3);
  uint tmp_4 = c.A1;
  c.A1 = c.A1 << 8;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, tmp_4);
  uint tmp_5 = c.A2;
  uint tmp_6 = c.A1;
  c.A2 = tmp_5 | tmp_6;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(6, 6, 5, c.A2, tmp_5, tmp_6);
  uint tmp_7 = c.A2;
  c.V0 = c.A2 | 1;
  if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, 1, c.V0, tmp_7);
}

/// <summary>
/// Expects A0 = 0x80110000 + 22712 without S1 and adds the pad index itself. With S1 = 1, flags
/// 0x3000000 and both bytes 0x80, the sums 0x100 overflow their fields: bit 24 merges into the
/// flags and bit 16 becomes set, giving 0x43010001.
/// </summary>
private static void ReadCenteredRightStick(CpuContext c, PSMemory b, uint flags)
{
  uint tmp_0 = c.S1;
  uint tmp_1 = c.A0;
  c.A0 = tmp_0 + tmp_1;
  if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, tmp_0, tmp_1);
  uint tmp_2 = c.S1;
  c.A1 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 30, c.A1, tmp_2);
  c.V0 = b.ReadU8(c.A0 + 855);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  c.V1 = flags;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  uint tmp_3 = c.V0;
  c.V0 = c.V0 + 128;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 128, c.V0, tmp_3);
  uint tmp_4 = c.V0;
  c.V0 = c.V0 << 16;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp_4);
  uint tmp_5 = c.V0;
  uint tmp_6 = c.V1;
  c.V0 = tmp_5 | tmp_6;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_5, tmp_6);
  c.V1 = b.ReadU8(c.A0 + 853);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
  CombineCenteredAxes(c);
}

/// <summary>
/// Expects A1 to hold the prefix, V0 the high field and V1 the low axis byte. Adding 128 maps byte
/// b to b + 128, so 0x7F becomes 0xFF.
/// </summary>
private static void CombineCenteredAxes(CpuContext c)
{
  uint tmp_0 = c.A1;
  uint tmp_1 = c.V0;
  c.A1 = tmp_0 | tmp_1;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, tmp_0, tmp_1);
  uint tmp_2 = c.V1;
  c.V1 = c.V1 + 128;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 128, c.V1, tmp_2);
  uint tmp_3 = c.V1;
  c.V1 = c.V1 << 8;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, tmp_3);
  uint tmp_4 = c.A1;
  uint tmp_5 = c.V1;
  c.A1 = tmp_4 | tmp_5;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 3, c.A1, tmp_4, tmp_5);
  uint tmp_6 = c.A1;
  c.V0 = c.A1 | 1;
  if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, 1, c.V0, tmp_6);
}

/// <summary>
/// Expects A0 = 0x7F, V0 the high byte, V1 the low byte and A1 = S1 &lt;&lt; 30. The result carries
/// no flag bits between the axes and the pad index.
/// </summary>
private static void CombineInvertedPair(CpuContext c)
{
  uint tmp_0 = c.A0;
  uint tmp_1 = c.V0;
  c.V0 = tmp_0 - tmp_1;
  if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, tmp_0, tmp_1);
  uint tmp_2 = c.V0;
  c.V0 = c.V0 << 16;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp_2);
  uint tmp_3 = c.A1;
  uint tmp_4 = c.V0;
  c.A1 = tmp_3 | tmp_4;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, tmp_3, tmp_4);
  uint tmp_5 = c.A0;
  uint tmp_6 = c.V1;
  c.A0 = tmp_5 - tmp_6;
  if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, tmp_5, tmp_6);
  uint tmp_7 = c.A0;
  c.A0 = c.A0 << 8;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, tmp_7);
  uint tmp_8 = c.A1;
  uint tmp_9 = c.A0;
  c.A1 = tmp_8 | tmp_9;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 4, c.A1, tmp_8, tmp_9);
  uint tmp_10 = c.A1;
  c.V0 = c.A1 | 1;
  if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, 1, c.V0, tmp_10);
}

/// <summary>
/// Precondition: V0 = 0x80110000, the upper half of the axis table address. The result is (S1
/// &lt;&lt; 30) | ((high + 128) &lt;&lt; 16) | ((low + 128) &lt;&lt; 8) | 1.
/// </summary>
private static void CombineCenteredPair(CpuContext c, PSMemory b, uint highOffset, uint lowOffset)
{
  uint tmp_0 = c.V0;
  c.V0 = c.V0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, tmp_0);
  uint tmp_1 = c.S1;
  uint tmp_2 = c.V0;
  c.V0 = tmp_1 + tmp_2;
  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_1, tmp_2);
  uint tmp_3 = c.S1;
  c.A0 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 30, c.A0, tmp_3);
  c.V1 = b.ReadU8(c.V0 + highOffset);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
  c.V0 = b.ReadU8(c.V0 + lowOffset);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  uint tmp_4 = c.V1;
  c.V1 = c.V1 + 128;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 128, c.V1, tmp_4);
  uint tmp_5 = c.V1;
  c.V1 = c.V1 << 16;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, tmp_5);
  uint tmp_6 = c.A0;
  uint tmp_7 = c.V1;
  c.A0 = tmp_6 | tmp_7;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 3, c.A0, tmp_6, tmp_7);
  uint tmp_8 = c.V0;
  c.V0 = c.V0 + 128;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 128, c.V0, tmp_8);
  uint tmp_9 = c.V0;
  c.V0 = c.V0 << 8;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp_9);
  FinishPairValue(c);
}

/// <summary>
/// Expects V0 to hold an axis byte, V1 a flag value and A0 = S1 &lt;&lt; 30. The byte goes into
/// bits 8–15 without the 128 offset. For example, byte 0x40 with flag 0x1000000 and S1 = 0 gives
/// 0x01004001.
/// </summary>
private static void ShiftAxisValue(CpuContext c)
{
  uint tmp_0 = c.V0;
  c.V0 = c.V0 << 8;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp_0);
  uint tmp_1 = c.V0;
  uint tmp_2 = c.V1;
  c.V0 = tmp_1 | tmp_2;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_1, tmp_2);
  FinishPairValue(c);
}

/// <summary>
/// Shared tail for the pair paths: merges V0 into the prefix in A0 and sets bit 0.
/// </summary>
private static void FinishPairValue(CpuContext c)
{
  uint tmp_0 = c.A0;
  uint tmp_1 = c.V0;
  c.A0 = tmp_0 | tmp_1;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, tmp_0, tmp_1);
  uint tmp_2 = c.A0;
  c.V0 = c.A0 | 1;
  if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, 1, c.V0, tmp_2);
}

/// <summary>
/// Dispatches on S0 being exactly 0x400, 0x4000, 0x8000, 0x200000 or 0x800000, and any other value
/// goes to MakeDigitalPadValue. 0x8000 and 0x4000 read a single axis byte (847 or 845), and
/// 0x200000 and 0x800000 read bytes 843 and 841.
/// </summary>
private static void ReadNegconPadValue(CpuContext c, PSMemory b)
{
  uint tmp_0 = 0;
  c.V0 = 0x8000;
  if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, tmp_0);
  if (c.S0 == c.V0) {
  uint tmp_1 = c.S1;
  c.A0 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 30, c.A0, tmp_1);
  c.V0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  uint tmp_2 = c.V0;
  c.V0 = c.V0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, tmp_2);
  uint tmp_3 = c.S1;
  uint tmp_4 = c.V0;
  c.V0 = tmp_3 + tmp_4;
  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_3, tmp_4);
  c.V0 = b.ReadU8(c.V0 + 847);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  c.V1 = 0x2000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  ShiftAxisValue(c);
  return;
  }
  uint tmp_5 = c.S1;
  c.A0 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 30, c.A0, tmp_5);
  uint tmp_6 = c.V0;
  uint tmp_7 = c.S0;
  // The signed compare sends S0 values below 0x8000, as well as negative ones, to the 0x400 and
  // 0x4000 checks.
  c.V0 = (int)tmp_6 < (int)tmp_7 ? 1u : 0u;
  if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, tmp_6, tmp_7);
  if (c.V0 == 0) {
  c.V0 = 0x200000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = 0x400;
  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  if (c.S0 == c.V0) {
  // The 0x400 case reads no memory and returns the fixed value 0x030A0000 | 0xFF01 = 0x030AFF01,
  // combined with S1 << 30.
  c.V1 = 0x30A0000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  uint tmp_8 = c.V1;
  c.V1 = c.V1 | 65281;
  if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65281, c.V1, tmp_8);
  uint tmp_9 = c.S1;
  c.V0 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 30, c.V0, tmp_9);
  uint tmp_10 = c.V0;
  uint tmp_11 = c.V1;
  c.V0 = tmp_10 | tmp_11;
  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmp_10, tmp_11);
  return;
  }
  c.V1 = 0x30A0000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  c.V0 = 0x4000;
  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  if (c.S0 == c.V0) {
  c.V0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  uint tmp_12 = c.V0;
  c.V0 = c.V0 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, tmp_12);
  uint tmp_13 = c.S1;
  uint tmp_14 = c.V0;
  c.V0 = tmp_13 + tmp_14;
  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_13, tmp_14);
  c.V0 = b.ReadU8(c.V0 + 845);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  uint tmp_15 = c.S1;
  c.A0 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 30, c.A0, tmp_15);
  c.V1 = 0x1000000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  ShiftAxisValue(c);
  return;
  }
  c.V0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  MakeDigitalPadValue(c);
  return;
  }
  c.V0 = 0x200000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  if (c.S0 == c.V0) {
  c.V0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  CombineCenteredPair(c, b, 843, 841);
  return;
  }
  c.V0 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = 0x800000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  // Only 0x800000 continues past this point, to the inverted 843/841 pair.
  if (c.S0 != c.V0) {
  uint tmp_16 = c.S1;
  c.A1 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 30, c.A1, tmp_16);
  MakeDigitalPadValue(c);
  return;
  }
  uint tmp_17 = c.S1;
  c.A1 = c.S1 << 30;
  if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 30, c.A1, tmp_17);
  c.V1 = 0x80110000;
  if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  uint tmp_18 = c.V1;
  c.V1 = c.V1 + 22712;
  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 22712, c.V1, tmp_18);
  uint tmp_19 = c.S1;
  uint tmp_20 = c.V1;
  c.V1 = tmp_19 + tmp_20;
  if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, tmp_19, tmp_20);
  c.A0 = 0x7F;
  if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
  c.V0 = b.ReadU8(c.V1 + 843);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
  c.V1 = b.ReadU8(c.V1 + 841);
  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
  CombineInvertedPair(c);
}
}
}
