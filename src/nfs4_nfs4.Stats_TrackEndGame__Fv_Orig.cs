/*
 * Runs a per-car stats pass and then a completion check, all through globals and the car objects
 * reached from two pointer tables. When the count at 2148794368-9492 is at least 2 and the counter
 * at 2148663296-3224 is positive and one more than a multiple of 64, each car gets its position
 * from Stats_GetPosition. It also gets the position of a target car, normally the one a place
 * ahead. The car then receives a clamped gap at +920 and a scaled ratio at +916 with a flag at
 * +924. Afterwards, unless the flag at 2148663296-3200 is set, cars passing a margin test on +852
 * are counted, and if all qualify the flag is set and func_800B92D8 is called with 2.
 */
using System; using System.Runtime.CompilerServices; using RecompOne.Runtime; using RecompOne.Runtime.Context; using RecompOne.Runtime.Memory; using RecompOne.Runtime.Pgxp; namespace Recompiled { public static partial class nfs4_nfs4 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void Stats_TrackEndGame__Fv_Orig(CpuContext c, IMemory m){var mem = (PSMemory)m;
// Reads the count at 2148794368-9492. It gates the per-car pass below and later bounds the inner
// position search.
c.V0 = 2148794368u;
// Every Pgxp line mirrors the CPU operation just before it into PGXP tracking state, and only
// while Pgxp.CpuTracking is on.
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = mem.ReadU32(c.V0 - 9492u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9492u, c.V0);
  uint t0_28 = c.SP;
  // Reserves a 72-byte frame. SP+32..SP+68 hold RA, FP and S7..S0, restored from the same slots at
  // the end. SP+16..SP+28 are locals.
  c.SP = c.SP + 4294967224u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(4294967224u)), c.SP, t0_28);
  mem.WriteU32(c.SP + 68u, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68u, c.RA);
  mem.WriteU32(c.SP + 64u, c.FP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64u, c.FP);
  mem.WriteU32(c.SP + 60u, c.S7);
if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60u, c.S7);
  mem.WriteU32(c.SP + 56u, c.S6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56u, c.S6);
  mem.WriteU32(c.SP + 52u, c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52u, c.S5);
  mem.WriteU32(c.SP + 48u, c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
  mem.WriteU32(c.SP + 44u, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
  mem.WriteU32(c.SP + 40u, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
  mem.WriteU32(c.SP + 36u, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
  mem.WriteU32(c.SP + 32u, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
  uint t0_26 = c.V0;
  // A signed count under 2 skips to the flag read at 2148663296-3200, with V0 already holding that
  // base.
  c.V0 = ((int)(c.V0) < 2 ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(2u)), c.V0, t0_26);
  if (c.V0 != 0)
  {
    // SP+16 is the qualifying-car counter for the final check. It is zeroed on both paths because
    // that check can run either way.
    mem.WriteU32(c.SP + 16u, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
  c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  }else
  {
    mem.WriteU32(c.SP + 16u, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
  c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V1 = mem.ReadU32(c.V0 - 3224u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 3224u, c.V1);
  // Adding 63 before the arithmetic shift makes x>>6<<6 truncate toward zero for negative x, so V0
  // becomes x truncated to a multiple of 64.
  if (((int)(c.V1) >= 0 ) )
  {
    c.V0 = c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
  }else
  {
    c.V0 = c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
  
    uint t0_24 = c.V1;
    c.V0 = c.V1 + 63u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(63u)), c.V0, t0_24);
  }
  uint t0_23 = c.V0;
  c.V0 = (uint)((int)(c.V0) >> (int)6u);
if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, t0_23);
  uint t0_22 = c.V0;
  c.V0 = c.V0 << 6;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, t0_22);
  uint t0_21 = c.V1;
  c.V1 = c.V1 - 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(4294967295u)), c.V1, t0_21);
  // The per-car pass runs only when the truncated value equals x-1, that is, when x is positive
  // and x mod 64 is 1. For x=129, 128 equals 128 and it runs. For x=130, 128 differs from 129 and
  // it skips. Negative x never matches, since truncation lands above x.
  if (c.V0 != c.V1)
  {
    c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  }else
  {
    c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  // A1 is the low 32 bits of the signed product of the words at 2148597760+17576 and
  // 2148794368-9540. It caps every +848 value compared below and is computed once, not per car.
  c.A0 = mem.ReadU32(c.V0 + 17576u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 17576u, c.A0);
  c.V0 = 2148794368u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = mem.ReadU32(c.V0 - 9540u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
  var s8_1 = (long)((int)(c.A0)) * (long)((int)(c.V0));
  c.LO = (uint)(s8_1 ); c.HI = (uint)(s8_1 >> 32);
if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
  c.A2 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
  c.V1 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  uint t0_19 = c.V1;
  // S3 walks the car pointer table at 2148597760+3340, 4 bytes per entry, in step with the index
  // A2.
  c.S3 = c.V1 + 3340u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 3, unchecked((short)(3340u)), c.S3, t0_19);
  c.A1 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
  while (true)
  {
// Interrupts are polled once per pass of each loop.
Interrupts.Poll(c, m);
  c.V0 = 2148794368u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  // The bound at 2148794368-9484 is re-read each pass. On exit V0 is left at 2148663296 for the
  // flag read after the loop.
  c.V0 = mem.ReadU32(c.V0 - 9484u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9484u, c.V0);
  uint t0_16 = c.A2;
  uint t1_12 = c.V0;
  c.V0 = ((int)(t0_16) < (int)(t1_12) ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, t0_16, t1_12);
  if (c.V0 == 0)
  {
    c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    break;
  }
    c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.A0 = mem.ReadU32(c.S3 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
  c.V1 = mem.ReadU32(c.A0 + 848u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 848u, c.V1);
  uint t0_15 = c.A1;
  uint t1_11 = c.V1;
  c.V0 = ((int)(t0_15) < (int)(t1_11) ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, t0_15, t1_11);
  // SP+20 becomes the signed min(A1, own +848): the A1 store stands when A1 is smaller, otherwise
  // it is overwritten.
  if (c.V0 != 0)
  {
    mem.WriteU32(c.SP + 20u, c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 20u, c.A1);
  }else
  {
    mem.WriteU32(c.SP + 20u, c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 20u, c.A1);
  mem.WriteU32(c.SP + 20u, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20u, c.V1);
  }
  // A1 and A2 are spilled to SP+24/28 around each call and reloaded after it, since the callee may
  // change argument registers.
  mem.WriteU32(c.SP + 24u, c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24u, c.A1);
  mem.WriteU32(c.SP + 28u, c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
  c.RA = 2148244312u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
  // A0 still holds the own car pointer, so S5 receives this car's position.
  Stats_GetPosition__FP8Car_tObj(c, m);
  c.S7 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
  c.S5 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
  c.T5 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
  c.A1 = mem.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
  c.A2 = mem.ReadU32(c.SP + 28u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 28u, c.A2);
  // S2 picks the target position: 2 when this car is at 1, otherwise position-1. The exception is
  // when the word at 2148597760+17760 equals 1, which makes the target always 1. For example,
  // position 4 targets 3, or 1 under that word. S4 and S7 start at 0 and stay 0 if no car matches.
  if (c.S5 != c.T5)
  {
    c.S4 = c.S7;
if (Pgxp.CpuTracking) PgxpCpu.Move(20, 23, c.S4);
  c.V0 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = mem.ReadU32(c.V0 + 17760u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17760u, c.V0);
  c.S2 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
  if (c.V0 == c.S2)
  {
    c.S1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
  }else
  {
    c.S1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
  
    uint t0_9 = c.S5;
    c.S2 = c.S5 + 4294967295u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 21, unchecked((short)(4294967295u)), c.S2, t0_9);
  c.S1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
  }
  }else
  {
    c.S4 = c.S7;
if (Pgxp.CpuTracking) PgxpCpu.Move(20, 23, c.S4);
  c.S2 = 2u;
if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
  c.S1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
  }
  c.FP = c.S3;
if (Pgxp.CpuTracking) PgxpCpu.Move(30, 19, c.FP);
  // S0 walks a second pointer table at 2148597760+3268, with S1 as its index, bounded by the count
  // read at entry.
  c.S0 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
  uint t0_10 = c.S0;
  c.S0 = c.S0 + 3268u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(3268u)), c.S0, t0_10);
  bool readSpeed = false;
  while (true)
  {
Interrupts.Poll(c, m);
  c.V0 = 2148794368u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = mem.ReadU32(c.V0 - 9492u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9492u, c.V0);
  uint t0_7 = c.S1;
  uint t1_5 = c.V0;
  c.V0 = ((int)(t0_7) < (int)(t1_5) ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, t0_7, t1_5);
  if (c.V0 == 0)
  {
    uint t0_6 = c.S1;
    c.S6 = c.S1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 17, 2, c.S6, t0_6);
    break;
  }
    uint t0_5 = c.S1;
    c.S6 = c.S1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(22, 17, 2, c.S6, t0_5);
  c.A0 = mem.ReadU32(c.S0 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
  mem.WriteU32(c.SP + 24u, c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24u, c.A1);
  mem.WriteU32(c.SP + 28u, c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
  c.RA = 2148244472u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
  Stats_GetPosition__FP8Car_tObj(c, m);
  c.A1 = mem.ReadU32(c.SP + 24u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
  c.A2 = mem.ReadU32(c.SP + 28u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 28u, c.A2);
  // On the first car whose position equals S2, S7 becomes min(A1, that car's +848) and the search
  // stops.
  if (c.V0 == c.S2)
  {
    c.V0 = mem.ReadU32(c.S0 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
  c.V1 = mem.ReadU32(c.V0 + 848u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 848u, c.V1);
  uint t0_4 = c.A1;
  uint t1_3 = c.V1;
  c.V0 = ((int)(t0_4) < (int)(t1_3) ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, t0_4, t1_3);
  if (c.V0 != 0)
  {
    c.S7 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
  }else
  {
    c.S7 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
  c.S7 = c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(23, 3, c.S7);
  }
  c.T5 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
  // For a car in position 1, S4 comes from the matched car's +1056 word after the loop. For other
  // cars it is the signed halfword at the own car's +1058.
  if (c.S5 == c.T5)
  {
    c.T5 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
    readSpeed = true;
    break;
  }
    c.T5 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
  c.V0 = mem.ReadU32(c.FP + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.FP, c.V0);
  c.S4 = (uint)(short)mem.ReadU16(c.V0 + 1058u);
if (Pgxp.CpuTracking) PgxpCpu.Lh(20, c.V0 + 1058u, c.S4);
    break;
  }
    uint t0_3 = c.S0;
    c.S0 = c.S0 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(4u)), c.S0, t0_3);
  uint t0_2 = c.S1;
  c.S1 = c.S1 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(1u)), c.S1, t0_2);
  }
  if (readSpeed)
  {
// The matched entry is reloaded as table base plus S1*4. The absolute value of its +1056 word is
// taken and shifted right 16, so 2424832 gives 37.
Interrupts.Poll(c, m);
  uint t0_14 = c.T5;
  c.T5 = c.T5 + 3268u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)(3268u)), c.T5, t0_14);
  uint t0_13 = c.S6;
  uint t1_9 = c.T5;
  c.V0 = t0_13 + t1_9;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 13, c.V0, t0_13, t1_9);
  c.V0 = mem.ReadU32(c.V0 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
  c.V0 = mem.ReadU32(c.V0 + 1056u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1056u, c.V0);
  if ((int)(c.V0) < 0)
  {
    uint t0_12 = 0u;
    uint t1_8 = c.V0;
    c.V0 = t0_12 - t1_8;
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t0_12, t1_8);
  }
  uint t0_11 = c.V0;
  c.S4 = (uint)((int)(c.V0) >> (int)16u);
if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, t0_11);
  }
  // Own +920 gets S7 - min(A1, own +848). With no match S7 is 0, so the stored gap is the negated
  // own clamp.
  c.T5 = mem.ReadU32(c.SP + 20u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 20u, c.T5);
  c.V0 = mem.ReadU32(c.S3 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
  uint t0_35 = c.S7;
  uint t1_21 = c.T5;
  c.V1 = t0_35 - t1_21;
if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 23, 13, c.V1, t0_35, t1_21);
  mem.WriteU32(c.V0 + 920u, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 920u, c.V1);
  uint t0_34 = c.S4;
  // A divisor S4 under 16, or own +912 equal to 2, zeroes +916 and +924 instead of dividing.
  c.V0 = ((int)(c.S4) < 16 ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, unchecked((short)(16u)), c.V0, t0_34);
  bool ratioWritten = false;
  if (c.V0 != 0)
  {
    c.V0 = 2u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  }else
  {
    c.V0 = 2u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  c.A0 = mem.ReadU32(c.S3 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
  c.V1 = mem.ReadU32(c.A0 + 912u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 912u, c.V1);
  if (c.V1 == c.V0)
  {
    c.T5 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
  }else
  {
    c.T5 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(13, c.T5);
  c.V1 = mem.ReadU32(c.A0 + 920u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 920u, c.V1);
  uint t0_33 = c.V1;
  // V0 becomes gap*384, since gap<<1 plus gap is 3*gap, then <<7 multiplies by 128. For example,
  // gap 100 with S4 32 stores 38400/32 = 1200 in +916 and sets +924 to 1.
  c.V0 = c.V1 << 1;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t0_33);
  uint t0_32 = c.V0;
  uint t1_20 = c.V1;
  c.V0 = t0_32 + t1_20;
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0_32, t1_20);
  uint t0_31 = c.V0;
  c.V0 = c.V0 << 7;
if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, t0_31);
  uint t0_30 = c.V0;
  uint t1_19 = c.S4;
  // The division follows the CPU rules: LO/HI keep their old values for a zero divisor, and
  // INT_MIN/-1 yields INT_MIN. The checks after it raise Bios.Break for those two cases.
  if (t1_19 != 0) {
    if (t0_30 == 0x80000000u && t1_19 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
    else { c.LO = (uint)((int)t0_30 / (int)t1_19); c.HI = (uint)((int)t0_30 % (int)t1_19); }
  }
if (Pgxp.CpuTracking) PgxpCpu.Div(2, 20, c.HI, c.LO, t0_30, t1_19, true);
  if (c.S4 == 0) Bios.Break(c, m);
  c.At = 4294967295u;
if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
  if (c.S4 != c.At)
  {
    c.At = 2147483648u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
  }else
  {
    c.At = 2147483648u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
  if (c.V0 == c.At) Bios.Break(c, m);
  }
  c.V0 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
  mem.WriteU32(c.A0 + 916u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 916u, c.V0);
  c.V0 = mem.ReadU32(c.S3 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
  mem.WriteU32(c.V0 + 924u, c.T5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V0 + 924u, c.T5);
    ratioWritten = true;
  }
  }
  if (!ratioWritten)
  {
  c.V0 = mem.ReadU32(c.S3 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
  mem.WriteU32(c.V0 + 916u, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 916u, 0u);
  c.V0 = mem.ReadU32(c.S3 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
  mem.WriteU32(c.V0 + 924u, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 924u, 0u);
  }
  // Advances S3 to the next car entry and A2 to the next index.
  uint t0_29 = c.S3;
  c.S3 = c.S3 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)(4u)), c.S3, t0_29);
  uint t0_8 = c.A2;
  c.A2 = c.A2 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(1u)), c.A2, t0_8);
  }
  }
  }
  // Reads the flag at 2148663296-3200. A nonzero flag skips both the counting loop and the final
  // check.
  c.V0 = mem.ReadU32(c.V0 - 3200u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3200u, c.V0);
  if (c.V0 == 0)
  {
    c.V1 = 2148794368u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  c.V1 = mem.ReadU32(c.V1 - 9484u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9484u, c.V1);
  if ((int)(c.V1) <= 0)
  {
    c.A2 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
  }else
  {
    c.A2 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
  c.V0 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  uint t0_25 = c.V0;
  // T4+4 addresses the same counter x at 2148663296-3224, reloaded per car. T1, T0 and A3 are the
  // words at 2148794368-7264, -7268 and -7260, and T3 = -1 is compared with A3.
  c.T4 = c.V0 + 4294964068u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, unchecked((short)(4294964068u)), c.T4, t0_25);
  c.T3 = 4294967295u;
if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
  c.T2 = c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(10, 3, c.T2);
  c.V0 = 2148597760u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  uint t0_20 = c.V0;
  c.A1 = c.V0 + 3340u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)(3340u)), c.A1, t0_20);
  c.T1 = 2148794368u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
  c.T1 = mem.ReadU32(c.T1 - 7264u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1 - 7264u, c.T1);
  c.T0 = 2148794368u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
  c.T0 = mem.ReadU32(c.T0 - 7268u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 7268u, c.T0);
  c.A3 = 2148794368u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
  c.A3 = mem.ReadU32(c.A3 - 7260u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A3 - 7260u, c.A3);
  while (true)
  {
Interrupts.Poll(c, m);
  // A1 walks the same car table as S3 did. Cars whose +912 is under 2 are not counted.
  c.V1 = mem.ReadU32(c.A1 + 0u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
  c.V0 = mem.ReadU32(c.V1 + 912u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 912u, c.V0);
  uint t0_17 = c.V0;
  c.V0 = ((int)(c.V0) < 2 ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(2u)), c.V0, t0_17);
  if (c.V0 == 0)
  {
  c.V1 = mem.ReadU32(c.V1 + 852u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 852u, c.V1);
  c.A0 = mem.ReadU32(c.T4 + 4u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T4 + 4u, c.A0);
  uint t0_41 = c.V1;
  c.V0 = c.V1 + 320u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(320u)), c.V0, t0_41);
  uint t0_42 = c.V0;
  uint t1_22 = c.A0;
  c.V0 = ((int)(t0_42) < (int)(t1_22) ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t0_42, t1_22);
  // A car counts when its +852 plus 320 is below x and either T1 equals T0 with A3 equal to -1, or
  // +852 plus 640 is also below x. With x 1000 and +852 of 500, 820 passes but 1140 fails, so that
  // car counts only under the first condition.
  if (c.V0 != 0)
  {
  if (c.T1 != c.T0)
  {
    uint t0_43 = c.V1;
    c.V0 = c.V1 + 640u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(640u)), c.V0, t0_43);
  }else
  {
    uint t0_44 = c.V1;
    c.V0 = c.V1 + 640u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(640u)), c.V0, t0_44);
  }
  bool counted = c.T1 == c.T0 && c.A3 == c.T3;
  if (!counted)
  {
  uint t0_45 = c.V0;
  uint t1_23 = c.A0;
  c.V0 = ((int)(t0_45) < (int)(t1_23) ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t0_45, t1_23);
  counted = c.V0 != 0;
  }
  if (counted)
  {
  c.T5 = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 16u, c.T5);
  uint t0_46 = c.T5;
  c.T5 = c.T5 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, unchecked((short)(1u)), c.T5, t0_46);
  mem.WriteU32(c.SP + 16u, c.T5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 16u, c.T5);
  }
  }
  }
  uint t0_47 = c.A2;
  c.A2 = c.A2 + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(1u)), c.A2, t0_47);
  uint t0_48 = c.A2;
  uint t1_24 = c.T2;
  c.V0 = ((int)(t0_48) < (int)(t1_24) ) ? 1u : 0u;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 10, c.V0, t0_48, t1_24);
  // T2 was copied from the count before the loop. The final check re-reads the count at
  // 2148794368-9484 instead.
  if (c.V0 == 0) break;
  uint t0_49 = c.A1;
  c.A1 = c.A1 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(4u)), c.A1, t0_49);
  }
  uint t0_1 = c.A1;
  c.A1 = c.A1 + 4u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(4u)), c.A1, t0_1);
  }
  c.V0 = 2148794368u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
  c.V0 = mem.ReadU32(c.V0 - 9484u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9484u, c.V0);
  c.T5 = mem.ReadU32(c.SP + 16u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 16u, c.T5);
  // When the counter equals the count, the flag at 2148663296-3200 is set to 1 before
  // func_800B92D8 is called with A0 = 2. A later call then skips the count while the flag stays
  // set. A count of 0 matches the zero counter too.
  if (c.T5 != c.V0)
  {
    c.V1 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  }else
  {
    c.V1 = 2148663296u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
  c.V0 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  mem.WriteU32(c.V1 - 3200u, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 3200u, c.V0);
  c.A0 = 2u;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
  c.RA = 2148244976u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
  func_800B92D8(c, m);
  }
  }
  // Restores RA, FP and S7..S0 from the slots written at entry, then releases the 72-byte frame.
  c.RA = mem.ReadU32(c.SP + 68u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68u, c.RA);
  c.FP = mem.ReadU32(c.SP + 64u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64u, c.FP);
  c.S7 = mem.ReadU32(c.SP + 60u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60u, c.S7);
  c.S6 = mem.ReadU32(c.SP + 56u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56u, c.S6);
  c.S5 = mem.ReadU32(c.SP + 52u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52u, c.S5);
  c.S4 = mem.ReadU32(c.SP + 48u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
  c.S3 = mem.ReadU32(c.SP + 44u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
  c.S2 = mem.ReadU32(c.SP + 40u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
  c.S1 = mem.ReadU32(c.SP + 36u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
  c.S0 = mem.ReadU32(c.SP + 32u);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
  uint t0_39 = c.SP;
  c.SP = c.SP + 72u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(72u)), c.SP, t0_39);
} } }
