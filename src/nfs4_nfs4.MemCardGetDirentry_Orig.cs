/*
 * Exposes memory-card library routines and a few related helpers as hookable entry points. They
 * work on emulated CPU registers in a CpuContext and on emulated RAM through IMemory. Each public
 * method with a HookSlot number looks up its slot in __HookSlots and, when a replacement is
 * installed, runs it instead of the _Orig body. Some _Orig bodies forward straight to Sdk.LibMcrd.
 * Others are instruction-by-instruction translations that take arguments in A0 to A3 and return in
 * V0. When Pgxp.CpuTracking is on, they report each change to PgxpCpu using MIPS register numbers
 * (2 is V0, 3 is V1, 4 is A0, 29 is SP, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Dispatch = RecompOne.Runtime.Dispatch;
using Pgxp = RecompOne.Runtime.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;
using Sdk = RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class nfs4_nfs4
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardGetDirentry_Orig(CpuContext c, IMemory m)
  {
    // Delegates to Sdk.LibMcrd with the same context and memory, so arguments and results pass
    // through the registers without any handling here.
    Sdk.LibMcrd.MemCardGetDirentry(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2210)]
  public static void MemCardCallback(CpuContext c, IMemory m)
  {
    // A non-null slot fully replaces the original body, so the hook must set any return registers
    // itself, because MemCardCallback_Orig is not called.
    var hook = __HookSlots[2210];
    if (hook is not null) { hook(c, m); return; }
    MemCardCallback_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardCallback_Orig(CpuContext c, IMemory m)
  {
    Sdk.LibMcrd.MemCardCallback(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2211)]
  public static void MemCardSync(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[2211];
    if (hook is not null) { hook(c, m); return; }
    MemCardSync_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardSync_Orig(CpuContext c, IMemory m)
  {
    Sdk.LibMcrd.MemCardSync(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2212)]
  public static void MemCardCreateFile(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[2212];
    if (hook is not null) { hook(c, m); return; }
    MemCardCreateFile_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardCreateFile_Orig(CpuContext c, IMemory m)
  {
    Sdk.LibMcrd.MemCardCreateFile(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2213)]
  public static void MemCardDeleteFile(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[2213];
    if (hook is not null) { hook(c, m); return; }
    MemCardDeleteFile_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardDeleteFile_Orig(CpuContext c, IMemory m)
  {
    Sdk.LibMcrd.MemCardDeleteFile(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2214)]
  public static void MemCardFormat(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[2214];
    if (hook is not null) { hook(c, m); return; }
    MemCardFormat_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardFormat_Orig(CpuContext c, IMemory m)
  {
    Sdk.LibMcrd.MemCardFormat(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2215)]
  public static void MemCardUnformat(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[2215];
    if (hook is not null) { hook(c, m); return; }
    MemCardUnformat_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardUnformat_Orig(CpuContext c, IMemory m)
  {
    Sdk.LibMcrd.MemCardUnformat(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2216)]
  public static void MemCardEventToRslt(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[2216];
    if (hook is not null) { hook(c, m); return; }
    MemCardEventToRslt_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardEventToRslt_Orig(CpuContext c, IMemory m)
  {
// Maps an event code in A0 to a result code in V0 through a decision chain that builds the answer
// in V1. The mapping is 0 to 0, 1 to 2, 2 to 1 and 4 to 3, and any other value returns A0 with bit
// 0x8000 set, so A0 = 5 returns 0x8005.
c.V0 = 1;
if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.A0 == c.V0)
{
  c.V1 = 0;
  if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
  c.V1 = 2;
  if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
}
else
{
  c.V1 = 0;
  if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
  {
    var __a0 = c.A0;
    // This is a signed test, and code 1 has already been handled, so only 0 and negative codes
    // reach the inner check.
    c.V0 = (uint)((int)c.A0 < (int)2 ? 1 : 0);
  if (Pgxp.Pgxp.CpuTracking)
    PgxpCpu.Slti(2, 4, (short)2, c.V0, __a0);
  }
  if (c.V0 != 0)
  {
if (c.A0 == 0)
    {
    }
else
    {
var __a0 = c.A0;
// Negative codes keep their upper bits, so A0 = -1 yields 0xFFFFFFFF.
c.V1 = c.A0 | 0x8000;
      if (Pgxp.Pgxp.CpuTracking)
        PgxpCpu.Ori(3, 4, (ushort)0x8000, c.V1, __a0);
    }
  }
  else
  {
    c.V0 = 2;
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.A0 == c.V0)
    {
      c.V1 = 1;
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    }
    else
    {
      c.V1 = 1;
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      c.V0 = 4;
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
if (c.A0 != c.V0)
      {
var __a0 = c.A0;
c.V1 = c.A0 | 0x8000;
        if (Pgxp.Pgxp.CpuTracking)
          PgxpCpu.Ori(3, 4, (ushort)0x8000, c.V1, __a0);
      }
else
      {
var __a0 = c.A0;
        c.V1 = c.A0 | 0x8000;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(3, 4, (ushort)0x8000, c.V1, __a0);
        // For code 4 the OR result is overwritten at once, leaving 3.
        c.V1 = 3;
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
      }
    }
  }
} 
// V1 holds the chosen result on every path, and copying it to V0 makes it the return value.
c.V0 = c.V1;
if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2217)]
  public static void MemCardStart_cb(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[2217];
    if (hook is not null) { hook(c, m); return; }
    MemCardStart_cb_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardStart_cb_Orig(CpuContext c, IMemory m)
  {
var ram = (PSMemory)m;
var __spEntry = c.SP;
// Opens a 24-byte stack frame in emulated RAM and saves the caller's return address at SP+16,
// because the calls below overwrite c.RA.
c.SP = c.SP - 24
    ;
  if (Pgxp.Pgxp.CpuTracking)
  PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __spEntry);
ram.WriteU32((uint)(int)c.SP + 16, c.RA);
  if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
// Before each call, RA is set to the return address the translated code would have used, so
// callees that read or save RA see the expected value.
c.RA = 0x800FCB2C
    ;
if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
  UserFuncComplete(c, m);
// A nonzero first UserFuncComplete result is returned unchanged in V0, and nothing else runs.
if (c.V0 == 0)
  {
c.RA = 0x800FCB3C
    ;
if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // Otherwise UserFuncExecute runs and UserFuncComplete is polled again. A zero second result
    // just returns 1.
    UserFuncExecute(c, m);
c.RA = 0x800FCB44
    ;
if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    UserFuncComplete(c, m);
if (c.V0 == 0)
    {
c.V0 = 1;
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    else
    {
c.V0 = 1;
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      // V1 is built from a high half plus a signed low offset as the base of a fixed block. The
      // second block, used through A1, lies 72 bytes after it, because its offset is -30564
      // against -30636.
      c.V1 = 2148859904;
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
var __v1 = c.V1;
c.V1 = (uint)((int)c.V1 - 30636);
      if (Pgxp.Pgxp.CpuTracking)
      PgxpCpu.Addi(3, 3, (short)(-30636), c.V1, __v1);
// Stores 1 at offset 8 of the first block before its other fields are moved out.
ram.WriteU32((uint)(int)c.V1 + 8, c.V0);
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8, c.V0);
      c.V0 = ram.ReadU32((uint)(int)c.V1);
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
      c.A1 = 2148859904;
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
var __a1 = c.A1;
c.A1 = (uint)((int)c.A1 - 30564);
      if (Pgxp.Pgxp.CpuTracking)
      PgxpCpu.Addi(5, 5, (short)(-30564), c.A1, __a1);
// The words at offsets 0 and 4 are copied into the second block and then zeroed in the first, so
// they are consumed once. The word at offset 64 is read before the clear.
ram.WriteU32((uint)(int)c.A1, c.V0);
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
      c.V0 = ram.ReadU32((uint)(int)c.V1 + 4);
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
      c.A2 = ram.ReadU32((uint)(int)c.V1 + 64);
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 64, c.A2);
ram.WriteU32((uint)(int)c.A1 + 4, c.V0);
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4, c.V0);
ram.WriteU32((uint)(int)c.V1, 0);
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0);
// Offset 64 holds a code address. When it is zero no callback runs. Otherwise it is called through
// the dispatcher, with the two copied words loaded as A0 and A1.
if (c.A2 == 0)
      {
ram.WriteU32((uint)(int)c.V1 + 4, 0);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 4, 0);
      }
else
      {
ram.WriteU32((uint)(int)c.V1 + 4, 0);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 4, 0);
        c.A0 = ram.ReadU32((uint)(int)c.A1);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
        c.A1 = ram.ReadU32((uint)(int)c.A1 + 4);
        if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 + 4, c.A1);
        c.RA = 0x800FCB90;
        Dispatch.Dispatcher.Call(c, m, c.A2);
      }
    }
  }
// Restores the saved RA and pops the 24-byte frame, mirroring the prologue, so the caller's return
// address survives the nested calls.
c.RA = ram.ReadU32((uint)(int)c.SP + 16);
if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
var __spExit = c.SP;
c.SP = c.SP + 24;
  if (Pgxp.Pgxp.CpuTracking)
  PgxpCpu.Addi(29, 29, (short)24, c.SP, __spExit);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2218)]
  public static void MemCardMakeDevname(CpuContext c, IMemory m)
  {
    var hook = __HookSlots[2218];
    if (hook is not null) { hook(c, m); return; }
    MemCardMakeDevname_Orig(c, m);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void MemCardMakeDevname_Orig(CpuContext c, IMemory m)
  {
var ram = (PSMemory)m;
// A0 is the number to encode and A1 the destination buffer. Both are moved to A2 and A3 because A0
// and A1 are reused as scratch below.
c.A2 = c.A0;
if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
    c.A3 = c.A1;
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
    c.A1 = 0x80050000;
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
    var __a1 = c.A1;
    c.A1 = (uint)((int)c.A1 + 31920);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)31920, c.A1, __a1);
    // The left/right word reads load four bytes from the fixed template at A1 whatever their
    // alignment. Together with the two byte loads below, they fetch the template's first six
    // bytes.
    c.V0 = ram.ReadWordLeft((uint)(int)c.V0, c.A1 + 3);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.V0 = ram.ReadWordRight((uint)(int)c.V0, c.A1);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.V1 = (uint)(sbyte)ram.ReadU8(c.A1 + 4);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.A0 = (uint)(sbyte)ram.ReadU8(c.A1 + 5);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
// Writes those six bytes to the destination with alignment-independent stores. Bytes 2 and 3 are
// replaced further down.
ram.WriteWordLeft(c.A3 + 3, c.V0);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 3, c.V0);
ram.WriteWordRight(c.A3, c.V0);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3, c.V0);
ram.WriteU8(c.A3 + 4, (byte)c.V1);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 4, c.V1);
ram.WriteU8(c.A3 + 5, (byte)c.A0);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 5, c.A0);
// Divides the number by 16, rounding toward zero. Negative values get 15 added before the
// arithmetic shift, so -1 gives a quotient of 0 rather than -1.
if ((int)c.A2 >= 0)
    {
c.V0 = c.A2;
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
    }
    else
    {
c.V0 = c.A2;
      if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
var __a2 = c.A2;
c.V0 = c.A2 + 15;
      if (Pgxp.Pgxp.CpuTracking)
        PgxpCpu.Addi(2, 6, (short)15, c.V0, __a2);
    }
    var __sraIn = c.V0;
    c.V0 = (uint)((int)c.V0 >> 4);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, __sraIn);
    var __addIn = c.V0;
    // The quotient plus 48, which is ASCII '0', becomes the first character.
    c.V1 = c.V0 + 48;
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)48, c.V1, __addIn);
    var __sllIn = c.V0;
    c.V0 = c.V0 << 4;
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __sllIn);
var __lhs = c.A2;
    var __rhs = c.V0;
    // The remainder is the number minus the quotient times 16, turned into a character the same
    // way. For 18 (0x12) the quotient is 1 and the remainder 2, giving '1' and '2'.
    c.V0 = __lhs - __rhs;
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 2, c.V0, __lhs, __rhs);
var __diff = c.V0;
    c.V0 = c.V0 + 48;
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)48, c.V0, __diff);
// The quotient character goes to byte 2 and the remainder character to byte 3 of the buffer,
// replacing the template bytes copied there.
ram.WriteU8(c.A3 + 2, (byte)c.V1);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 2, c.V1);
ram.WriteU8(c.A3 + 3, (byte)c.V0);
    if (Pgxp.Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A3 + 3, c.V0);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(2219)]
  public static void cluttype(CpuContext c, IMemory m)
  {
    // Uses the same hook-or-original dispatch as the memory-card wrappers above.
    var hook = __HookSlots[2219];
    if (hook is not null) { hook(c, m); return; }
    cluttype_Orig(c, m);
  }
}
