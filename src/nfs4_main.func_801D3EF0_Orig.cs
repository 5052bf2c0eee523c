/*
 * Three routines that work on CpuContext registers and on memory through PSMemory, sharing pointer
 * and counter words at fixed offsets from one base address. func_801D3EF0_Orig calls VSync_main
 * and then either bumps a stall counter and returns 0, or runs a fixed sequence of stores through
 * stored pointers and returns uint.MaxValue. That sequence sits between two SetIntrMask_main
 * calls, and the second call gets back the value the first one returned. func_801D4034 and
 * LoadImage2 run a delegate from __HookSlots when one is registered, and otherwise call their
 * _Orig bodies. func_801D4034_Orig writes a command word through the pointer at base+27288 and
 * returns 0, 1 or 2 depending on a status word.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class nfs4_main
{
  /// <summary>
  /// Runs one poll step and leaves the result in V0: 0 while waiting, uint.MaxValue after the store
  /// sequence. Its 32-byte frame holds the saved RA at SP+24 and a fifth call argument at SP+16.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_801D3EF0_Orig(CpuContext c, IMemory m) {
var memory = (PSMemory)m;
uint var_sp = c.SP;
c.SP = c.SP - 32;
// Each Pgxp.CpuTracking line copies the operation just done into PgxpCpu, with register numbers
// (29 is SP, 31 is RA, 2 is V0) and the new and old values. Removing one breaks that tracking but
// does not change the emulated result.
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, var_sp);
// Each call below overwrites RA, so it is saved here and reloaded at the end before SP is
// restored.
memory.WriteU32(c.SP + 24, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
c.A0 = uint.MaxValue;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
c.RA = 2149400320;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// VSync_main is called with A0 = -1. Its result in V0 is then compared, as a signed value, with
// the word at base+27340.
VSync_main(c, m);
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = memory.ReadU32(c.V1 + 27340);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27340, c.V1);
uint var_v1 = c.V1;
uint var_v0 = c.V0;
// V1 becomes 1 when the stored word is less than the VSync result. For example, a stored 120
// against V0 = 100 gives 0, so the stall counter is checked; a stored 90 gives 1, and the sequence
// runs at once.
c.V1 = (int)var_v1 < (int)var_v0 ? 1u : 0;
if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, var_v1, var_v0);
bool waiting = false;
if (c.V1 == 0)
{
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
uint var_v1_1 = c.V1;
c.V1 = c.V1 + 27344;
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 27344, c.V1, var_v1_1);
// The counter at base+27344 is post-incremented: A0 keeps the old value for the test, and the
// incremented value is written back.
c.V0 = memory.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
uint var_v0_1 = c.V0;
c.V0 = c.V0 + 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, var_v0_1);
memory.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
c.V0 = 983040;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint var_v0_2 = c.V0;
uint var_a0 = c.A0;
// The step waits unless the old counter is signed-greater than 983040. A counter of 983040 still
// waits and returns 0, while 983041 falls through to the sequence.
c.V0 = (int)var_v0_2 < (int)var_a0 ? 1u : 0;
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, var_v0_2, var_a0);
if (c.V0 == 0) waiting = true;
}
if (!waiting)
{
// Builds the arguments for func_801D0E90. A0 is base+656 and A1 is the masked difference of the
// words at base+27320 and base+27324. A2 and A3 are words read through the pointers at base+27288
// and base+27300. The word read through the pointer at base+27292 goes in stack slot SP+16.
c.A2 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
c.A2 = memory.ReadU32(c.A2 + 27288);
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 + 27288, c.A2);
c.A0 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
uint var_a0_1 = c.A0;
c.A0 = c.A0 + 656;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 656, c.A0, var_a0_1);
c.V0 = memory.ReadU32(c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
c.A1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
c.A1 = memory.ReadU32(c.A1 + 27320);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 27320, c.A1);
c.V0 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = memory.ReadU32(c.V0 + 27292);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27292, c.V0);
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = memory.ReadU32(c.V1 + 27324);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27324, c.V1);
c.V0 = memory.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
uint var_a1 = c.A1;
uint var_v1_2 = c.V1;
c.A1 = var_a1 - var_v1_2;
if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, var_a1, var_v1_2);
memory.WriteU32(c.SP + 16, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
c.V0 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = memory.ReadU32(c.V0 + 27300);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27300, c.V0);
c.A2 = memory.ReadU32(c.A2);
if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2, c.A2);
c.A3 = memory.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0, c.A3);
uint var_a1_1 = c.A1;
// The difference wraps modulo 64. For example, 70 - 3 = 67 gives 3, and 2 - 5 wraps as unsigned
// and still gives 61.
c.A1 = c.A1 & 63;
if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 63, c.A1, var_a1_1);
c.RA = 2149400468;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_801D0E90(c, m);
// SetIntrMask_main is called with 0 before the stores. The V0 it returns is kept at base+27336 and
// passed back in the second call, so all the stores happen between the two calls.
c.A0 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
c.RA = 2149400476;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
SetIntrMask_main(c, m);
c.At = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
// Clears base+27324 and then reads that 0 back into base+27320, so both words hold 0 and the next
// masked difference starts from 0.
memory.WriteU32(c.At + 27324, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 27324, 0);
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = memory.ReadU32(c.V1 + 27324);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27324, c.V1);
c.At = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
memory.WriteU32(c.At + 27336, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 27336, c.V0);
c.At = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
memory.WriteU32(c.At + 27320, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At + 27320, c.V1);
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = memory.ReadU32(c.V1 + 27300);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27300, c.V1);
// These stores go through the pointers held at base+27300, base+27316 and base+27288. The store
// through base+27316 reads the word and only sets bit 2048; the others write whole constants.
c.V0 = 1025;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
memory.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = memory.ReadU32(c.V1 + 27316);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27316, c.V1);
c.V0 = memory.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
uint var_v0_3 = c.V0;
c.V0 = c.V0 | 2048;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2048, c.V0, var_v0_3);
memory.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = memory.ReadU32(c.V1 + 27288);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27288, c.V1);
// Two different values are written one after the other through the same pointer at base+27288, and
// the order is kept as written.
c.V0 = 33554432;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
memory.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = memory.ReadU32(c.V1 + 27288);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27288, c.V1);
c.V0 = 16777216;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
memory.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
c.A0 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A0 = memory.ReadU32(c.A0 + 27336);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 27336, c.A0);
c.RA = 2149400600;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
SetIntrMask_main(c, m);
// uint.MaxValue in V0 marks that the sequence ran; the else branch returns 0 for the waiting case.
c.V0 = uint.MaxValue;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
}
else
{
c.V0 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
}
// Reloads the RA saved at entry and releases the 32-byte frame.
c.RA = memory.ReadU32(c.SP + 24);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
uint var_sp_1 = c.SP;
c.SP = c.SP + 32;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, var_sp_1);
  }
  /// <summary>
  /// Dispatches through hook slot 104: a registered delegate replaces the routine entirely, and
  /// otherwise func_801D4034_Orig runs.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(104)]
  public static void func_801D4034(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[104];
    if (hook != null)
    {
      hook(c, m);
      return;
    }
    func_801D4034_Orig(c, m);
  }

  /// <summary>
  /// Writes 268435456 | 7 through the pointer at base+27288, then reads a status word through the
  /// pointer at base+27284. It makes no calls and uses no stack frame.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void func_801D4034_Orig(CpuContext c, IMemory m) {
var memory = (PSMemory)m;
c.V1 = 268435456;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = memory.ReadU32(c.V0 + 27288);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288, c.V0);
uint var_v1 = c.V1;
c.V1 = c.V1 | 7;
if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 7, c.V1, var_v1);
memory.WriteU32(c.V0, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
c.A1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
c.A1 = memory.ReadU32(c.A1 + 27284);
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 27284, c.A1);
c.V1 = 16711680;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = memory.ReadU32(c.A1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
uint var_v1_1 = c.V1;
// 16711680 | 65535 keeps the low 24 bits of the status word, and these must equal exactly 2 to
// reach the test on A0.
c.V1 = c.V1 | 65535;
if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, var_v1_1);
uint var_v0 = c.V0;
uint var_v1_2 = c.V1;
c.V0 = var_v0 & var_v1_2;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, var_v0, var_v1_2);
c.V1 = 2;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
if (c.V0 == c.V1)
{
c.V1 = 3774873600;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
}
else
{
// When the status is not 2, the word read through the base+27288 pointer is cut to its low 14
// bits. It is combined with 3774873600 | 4096, written through the base+27284 pointer, and V0 = 0
// is returned.
c.V1 = 3774873600;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V0 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V0 = memory.ReadU32(c.V0 + 27288);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 27288, c.V0);
c.V0 = memory.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
uint var_v1_3 = c.V1;
c.V1 = c.V1 | 4096;
if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 4096, c.V1, var_v1_3);
uint var_v0_1 = c.V0;
c.V0 = c.V0 & 16383;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16383, c.V0, var_v0_1);
uint var_v0_2 = c.V0;
uint var_v1_4 = c.V1;
c.V0 = var_v0_2 | var_v1_4;
if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, var_v0_2, var_v1_4);
memory.WriteU32(c.A1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = memory.ReadU32(c.V1 + 27284);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27284, c.V1);
c.V0 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
c.V1 = memory.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
return;
}
uint var_a0 = c.A0;
// Only bit 3 (value 8) of the caller's A0 matters here. A0 = 12 writes 150994945 through the
// base+27288 pointer and returns 2, while A0 = 4 writes nothing and returns 1.
c.V0 = c.A0 & 8;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 8, c.V0, var_a0);
if (c.V0 == 0)
{
c.A0 = 150994944;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
}
else
{
c.A0 = 150994944;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
uint var_a0_1 = c.A0;
c.A0 = c.A0 | 1;
if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 1, c.A0, var_a0_1);
c.V1 = 2149384192;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = memory.ReadU32(c.V1 + 27288);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 27288, c.V1);
c.V0 = 2;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
memory.WriteU32(c.V1, c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1, c.A0);
return;
}
c.V0 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
  }

  /// <summary>
  /// Dispatches through hook slot 105 in the same way, falling back to LoadImage2_Orig.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(105)]
  public static void LoadImage2(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[105];
    if (hook != null)
    {
      hook(c, m);
      return;
    }
    LoadImage2_Orig(c, m);
  }

}
