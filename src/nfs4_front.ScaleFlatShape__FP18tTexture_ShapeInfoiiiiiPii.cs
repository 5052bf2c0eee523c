/*
 * Implements two shape-scaling routines on an emulated register file that follows MIPS
 * conventions. Each public entry checks its hook slot and otherwise runs the _Orig body, which
 * takes arguments from A0–A3 and the caller's stack, saves what it must, and calls other routines
 * through the same CpuContext and memory. ScaleShapeExtended builds a base pointer from flag bits
 * and the first argument. It then lets AdjustShapeDrawing rewrite three spilled arguments through
 * pointers, and hands off to ScaleFlatShape or ScaleGouraudShape based on the updated flags.
 * ScaleFlatShape fills three words of a caller block from its first word and forwards to
 * ScaleGouraudShape. Register and memory steps are mirrored to PgxpCpu whenever Pgxp.CpuTracking
 * is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// A non-null delegate in __HookSlots[882] replaces the body entirely; the _Orig method runs
    /// from here only when no hook is registered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(882)]
public static void ScaleFlatShape__FP18tTexture_ShapeInfoiiiiiPii(CpuContext c, IMemory m)
{
  Action<CpuContext, IMemory>? h = __HookSlots[882];
  if (h != null)
  {
    h(c, m);
    return;
  }
  ScaleFlatShape__FP18tTexture_ShapeInfoiiiiiPii_Orig(c, m);
}

    [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ScaleFlatShape__FP18tTexture_ShapeInfoiiiiiPii_Orig(CpuContext c, IMemory m)
    {
                    // The cast requires the IMemory passed in to be a PSMemory, otherwise it
                    // throws InvalidCastException.
                    var mem = (PSMemory)m;
      
          // Reserves a 40-byte frame, so offsets 56 to 68 below reach the caller's fifth to eighth
          // arguments at its SP+16 to SP+28.
          uint oldSp = c.SP;
        c.SP = c.SP - 40u & 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
      
          c.V1 = mem.ReadU32((uint)(c.SP + 64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.SP + 64u, c.V1);
      
          c.T0 = mem.ReadU32((uint)(c.SP + 56u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)c.SP + 56u, c.T0);
      
          c.T1 = mem.ReadU32((uint)(c.SP + 60u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)c.SP + 60u, c.T1);
      
          c.T2 = mem.ReadU32((uint)(c.SP + 68u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)c.SP + 68u, c.T2);
      
          // RA is saved because setting it for the call below overwrites it; it is reloaded after
          // the call returns.
          mem.WriteU32((uint)(c.SP + 32u), c.RA);  if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)c.SP + 32u, c.RA);
      
          // Copies the first word of the block pointed to by the seventh argument into its next
          // three words, so the block holds four equal words before ScaleGouraudShape reads it.
          c.V0 = mem.ReadU32(c.V1 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0u, c.V0);
      
          mem.WriteU32((uint)(c.V1 + 12u), c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1 + 12u, c.V0);
      
          mem.WriteU32((uint)(c.V1 + 8u), c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1 + 8u, c.V0);
      
          mem.WriteU32((uint)(c.V1 + 4u), c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.V1 + 4u, c.V0);
      
          // The fifth to eighth arguments are re-stored at this frame's SP+16 to SP+28, where the
          // callee looks for its stack arguments; A0–A3 pass through untouched.
          mem.WriteU32((uint)(c.SP + 16u), c.T0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)c.SP + 16u, c.T0);
      
          mem.WriteU32((uint)(c.SP + 20u), c.T1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)c.SP + 20u, c.T1);
      
          mem.WriteU32((uint)(c.SP + 24u), c.V1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)c.SP + 24u, c.V1);
      
          mem.WriteU32((uint)(c.SP + 28u), c.T2);  if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)c.SP + 28u, c.T2);
      
          // RA gets a fixed return address, as a jump-and-link would set it, before the direct
          // call.
          c.RA = 0x8004EF60;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ScaleGouraudShape__FP18tTexture_ShapeInfoiiiiiPii(c, m);
      
          c.RA = mem.ReadU32((uint)(c.SP + 32u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)c.SP + 32u, c.RA);
      
          // SP must return to its entry value because the caller addresses its own frame from it.
          uint _emuOldSp = c.SP;
        c.SP = c.SP + 40u & 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _emuOldSp);
        }
/// <summary>
/// Hook dispatch for slot 883, same pattern as slot 882.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(883)]
public static void ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(CpuContext c, IMemory m)
{
  Action<CpuContext, IMemory>? h = __HookSlots[883];
  if (h != null)
  {
    h(c, m);
    return;
  }
  ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended_Orig(c, m);
}

    [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended_Orig(CpuContext c, IMemory m)
    {
                    var mem = (PSMemory)m;
      
          uint oldSp = c.SP;
        // A 72-byte frame: SP+48 to SP+68 hold saved S0–S4 and RA, SP+76 to SP+84 are the caller's
        // home slots for A1–A3, and SP+88 to SP+96 are the fifth to seventh arguments.
        c.SP = c.SP - 72u & 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, oldSp);
      
          mem.WriteU32((uint)(c.SP + 64u), c.S4);  if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)c.SP + 64u, c.S4);
      
          // S4 keeps the sixth argument across the calls; it becomes the last stack argument to
          // the final scaling routine.
          c.S4 = mem.ReadU32((uint)(c.SP + 92u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)c.SP + 92u, c.S4);
      
          c.T2 = mem.ReadU32((uint)(c.SP + 96u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)c.SP + 96u, c.T2);
      
          // T1 keeps the first argument, used below as an index scaled by 32.
          c.T1 = c.A0;  if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
      
          mem.WriteU32((uint)(c.SP + 56u), c.S2);  if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)c.SP + 56u, c.S2);
      
          c.S2 = 0x00020000;  if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
      
          mem.WriteU32((uint)(c.SP + 60u), c.S3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)c.SP + 60u, c.S3);
      
          c.S3 = 0x00010000;  if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
      
          // A1, A2 and A3 are spilled to memory so that AdjustShapeDrawing can modify them through
          // pointers.
          mem.WriteU32((uint)(c.SP + 76u), c.A1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (uint)c.SP + 76u, c.A1);
      
          uint _emuOldA1 = c.A1;
          // Bit 0x8 of the second argument only chooses which of two fixed global words serves as
          // the base pointer; the two branches are otherwise the same.
          c.A1 = c.A1 & 0x8;  if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 0x8, c.A1, _emuOldA1);
      
          mem.WriteU32((uint)(c.SP + 68u), c.RA);  if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)c.SP + 68u, c.RA);
      
          mem.WriteU32((uint)(c.SP + 52u), c.S1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)c.SP + 52u, c.S1);
      
          mem.WriteU32((uint)(c.SP + 48u), c.S0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)c.SP + 48u, c.S0);
      
          mem.WriteU32((uint)(c.SP + 80u), c.A2);  if (Pgxp.CpuTracking) PgxpCpu.Sw(6, (uint)c.SP + 80u, c.A2);
        if (c.A1 == 0)
        {
      
            mem.WriteU32((uint)(c.SP + 84u), c.A3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)c.SP + 84u, c.A3);
      
            c.V0 = 0x80050000;  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      
            c.V1 = mem.ReadU32((uint)(c.V0 + 7252u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.V0 + 7252u, c.V1);
          uint _emuVal8 = unchecked(c.T1);
          uint _emuResult8 = unchecked(c.T1 << 5);
          c.V0 = _emuResult8;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 5, _emuResult8, _emuVal8);
          }
        else
        {
      
            mem.WriteU32((uint)(c.SP + 84u), c.A3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)c.SP + 84u, c.A3);
      
            c.V0 = 0x80050000;  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      
            c.V1 = mem.ReadU32((uint)(c.V0 + 12020u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.V0 + 12020u, c.V1);
          uint _emuVal7 = unchecked(c.T1);
          uint _emuResult7 = unchecked(c.T1 << 5);
          c.V0 = _emuResult7;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 5, _emuResult7, _emuVal7);
        }
         // S0 = base + first argument * 32; for example, argument 3 with base 0x1000 gives 0x1060.
         uint _emuRs8 = c.V1;
         uint _emuRt8 = c.V0;
         c.S0 = unchecked(_emuRs8 + _emuRt8);
         if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, _emuRs8, _emuRt8);
      
          // T0 is 0x80 minus the fifth argument in both branches below; a fifth argument of 0x30
          // gives 0x50.
          c.V0 = 0x80;  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      
          c.A0 = mem.ReadU32((uint)(c.SP + 88u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)c.SP + 88u, c.A0);
      
          c.V1 = mem.ReadU32((uint)(c.SP + 76u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.SP + 76u, c.V1);
      
          uint _emuOldV1 = c.V1;
          // If bit 0x200 of the second argument is set, S0 is recomputed from the word at offset
          // 20 of the seventh argument's block instead of the global base, still indexed by the
          // first argument times 32.
          c.V1 = c.V1 & 0x200;  if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0x200, c.V1, _emuOldV1);
        if (c.V1 == 0)
        {
            uint _emuRs9 = c.V0;
            uint _emuRt9 = c.A0;
            c.T0 = unchecked(_emuRs9 - _emuRt9);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 4, c.T0, _emuRs9, _emuRt9);
          }
        else
        {
            uint _emuRs10 = c.V0;
            uint _emuRt10 = c.A0;
            c.T0 = unchecked(_emuRs10 - _emuRt10);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 4, c.T0, _emuRs10, _emuRt10);
          
              c.V1 = mem.ReadU32((uint)(c.T2 + 20u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)c.T2 + 20u, c.V1);
          uint _emuVal11 = unchecked(c.T1);
          uint _emuResult11 = unchecked(c.T1 << 5);
          c.V0 = _emuResult11;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 5, _emuResult11, _emuVal11);
           uint _emuRs11 = c.V1;
           uint _emuRt11 = c.V0;
           c.S0 = unchecked(_emuRs11 + _emuRt11);
           if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, _emuRs11, _emuRt11);
        }
      
          // AdjustShapeDrawing receives S0 and pointers to the spilled A2, A3 and A1 slots, in
          // that order. Its stack arguments are the sign-extended T0, a pointer to the local word
          // at SP+32, and the seventh argument.
          c.A0 = c.S0;  if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
      
          c.A1 = unchecked(c.SP + 80u);  if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 80, (uint)c.A1, c.SP);
      
          c.A2 = unchecked(c.SP + 84u);  if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 84, (uint)c.A2, c.SP);
      
          c.A3 = unchecked(c.SP + 76u);  if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 76, (uint)c.A3, c.SP);
          // Shifting left then arithmetic-right by 16 sign-extends the low 16 bits: 0xFFFFFFF0
          // stays -16, while 0x00018000 becomes 0xFFFF8000.
          uint _emuVal12 = unchecked(c.T0);
          uint _emuResult12 = unchecked(c.T0 << 16);
          c.V0 = _emuResult12;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, _emuResult12, _emuVal12);
          uint _emuVal13 = unchecked(c.V0);
          uint _emuResult13 = unchecked((uint)((int)c.V0 >> 16));
          c.V0 = _emuResult13;
          if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, _emuResult13, _emuVal13);
      
          // S1 points at a local word that both AdjustShapeDrawing and the later scaling call
          // receive.
          c.S1 = unchecked(c.SP + 32u);  if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 32, (uint)c.S1, c.SP);
      
          mem.WriteU32((uint)(c.SP + 16u), c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)c.SP + 16u, c.V0);
      
          mem.WriteU32((uint)(c.SP + 20u), c.S1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)c.SP + 20u, c.S1);
      
          mem.WriteU32((uint)(c.SP + 24u), c.T2);  if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)c.SP + 24u, c.T2);
      
          c.RA = 0x8004F028;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AdjustShapeDrawing__FP18tTexture_ShapeInfoRiN21iPiP18tDrawShapeExtended(c, m);
      
          // The flags are reloaded from memory because AdjustShapeDrawing was handed a pointer to
          // them. If bits 0xC0 are clear, ScaleFlatShape is chosen; otherwise ScaleGouraudShape.
          c.A1 = mem.ReadU32((uint)(c.SP + 76u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)c.SP + 76u, c.A1);
      
          c.V0 = c.A1 & 0xC0;  if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 0xC0, c.V0, c.A1);
        if (c.V0 == 0)
        {
      
            // Both branches pass identical arguments: S0, the reloaded flags in A1, and the
            // possibly updated A2 and A3 values. Stack arguments five to eight are S2, S3, the
            // local-word pointer and the sixth argument.
            c.A0 = c.S0;  if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
      
            c.A2 = mem.ReadU32((uint)(c.SP + 80u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)c.SP + 80u, c.A2);
      
            c.A3 = mem.ReadU32((uint)(c.SP + 84u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)c.SP + 84u, c.A3);
      
            mem.WriteU32((uint)(c.SP + 16u), c.S2);  if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)c.SP + 16u, c.S2);
      
            mem.WriteU32((uint)(c.SP + 20u), c.S3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)c.SP + 20u, c.S3);
      
            mem.WriteU32((uint)(c.SP + 24u), c.S1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)c.SP + 24u, c.S1);
      
            mem.WriteU32((uint)(c.SP + 28u), c.S4);  if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)c.SP + 28u, c.S4);
      
            c.RA = 0x8004F07C;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          ScaleFlatShape__FP18tTexture_ShapeInfoiiiiiPii(c, m);
          }
        else
        {
      
            c.A0 = c.S0;  if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        
            c.A2 = mem.ReadU32((uint)(c.SP + 80u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (uint)c.SP + 80u, c.A2);
        
            c.A3 = mem.ReadU32((uint)(c.SP + 84u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)c.SP + 84u, c.A3);
        
            mem.WriteU32((uint)(c.SP + 16u), c.S2);  if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)c.SP + 16u, c.S2);
        
            mem.WriteU32((uint)(c.SP + 20u), c.S3);  if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)c.SP + 20u, c.S3);
        
            mem.WriteU32((uint)(c.SP + 24u), c.S1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)c.SP + 24u, c.S1);
        
            mem.WriteU32((uint)(c.SP + 28u), c.S4);  if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)c.SP + 28u, c.S4);
        
            c.RA = 0x8004F058;  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          ScaleGouraudShape__FP18tTexture_ShapeInfoiiiiiPii(c, m);
          }
      
          // RA and S0–S4 are restored from the slots saved on entry, since callers rely on S
          // registers surviving the call.
          c.RA = mem.ReadU32((uint)(c.SP + 68u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)c.SP + 68u, c.RA);
      
          c.S4 = mem.ReadU32((uint)(c.SP + 64u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)c.SP + 64u, c.S4);
      
          c.S3 = mem.ReadU32((uint)(c.SP + 60u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)c.SP + 60u, c.S3);
      
          c.S2 = mem.ReadU32((uint)(c.SP + 56u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)c.SP + 56u, c.S2);
      
          c.S1 = mem.ReadU32((uint)(c.SP + 52u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)c.SP + 52u, c.S1);
      
          c.S0 = mem.ReadU32((uint)(c.SP + 48u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)c.SP + 48u, c.S0);
      
          uint _emuOldSp = c.SP;
        c.SP = c.SP + 72u & 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _emuOldSp);
        }
/// <summary>
/// Hook dispatch for slot 884, same pattern as the other entries.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(884)]
public static void LoadAllHelpShapes__Fv(CpuContext c, IMemory m)
{
  Action<CpuContext, IMemory>? h = __HookSlots[884];
  if (h != null)
  {
    h(c, m);
    return;
  }
  LoadAllHelpShapes__Fv_Orig(c, m);
}

}
