/*
 * Runs a guest camera-update routine on the recompiled CPU state. It takes a camera index in A0
 * and finds that camera's record in a table at 0x80110570 with a stride of 0x110. The word at
 * record offset 128 picks a path: 1 or 2 copies entries from a word table at 0x80110CA0 into the
 * record's first two words and then calls one of two further camera updaters. After that, on every
 * path, it stores a widescreen-dependent constant at GP+660, writes to record offset 136, and
 * changes flag bits at offset 116. The second method sends Camera_Update__Fv to a registered hook
 * when one is set, and otherwise to its own body.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS0108, CS8981
namespace Recompiled
{
public static partial class nfs4_nfs4
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void Camera_UpdateBTCopCam__Fi_Orig( CpuContext c,  IMemory m)
  {
    var mem = (PSMemory)m;

    // Prologue
    var __sp = c.SP;
    // Reserves a 0x18-byte frame: S0 is saved at SP+0x10 and RA at SP+0x14, and both are restored
    // from there before the frame is released.
    c.SP -= 0x18;
    // Each PgxpCpu call repeats the operation just performed, using MIPS register numbers (29 is
    // SP, 16 is S0, 4 is A0, 2 is V0), so precision tracking follows the guest registers.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x18)), c.SP, __sp);
    mem.WriteU32(c.SP + 0x10, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);

    // The camera index is kept in S0 so it survives the calls below and can be used to rebuild the
    // record address afterwards.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    
    // lui         $v0, 32785
    c.V0 = 0x80110000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    // addiu       $v0, $v0, 1392
    var __v0 = c.V0;
    c.V0 += 0x570;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x570)), c.V0, __v0);
    // Record address = 0x80110570 + index*0x110: (index<<4)+index is index*17, and the next <<4
    // makes it index*272; for example, index 2 gives 0x80110570+0x220 = 0x80110790.
    c.V1 = c.S0 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, c.S0);
    
    // addu        $v1, $v1, $s0
    var __v1 = c.V1;
    var __s0 = c.S0;
    c.V1 = __v1 + __s0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, __v1, __s0);
    __v1 = c.V1;
    c.V1 = c.V1 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, __v1);
    // A1 holds the record address through both mode branches.
    c.A1 = c.V1 + c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, c.V1, c.V0);
    mem.WriteU32(c.SP + 0x14, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
    // The word at record offset 128 selects the path: 1 leads to the circle camera, 2 to the
    // second cop camera, and any other value skips both and goes to the shared tail.
    c.V1 = mem.ReadU32(c.A1 + 128);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 128, c.V1);
    c.V0 = unchecked((uint)(0x1));
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

    if (c.V1 == c.V0)
    {
      c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(0x2)), c.V0, c.V1);

      // lui         $v1, 32785
      c.V1 = 0x80110000;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

      // lb          $v0, 132($a1)
      c.V0 = unchecked((uint)(((sbyte)(mem.ReadU8(c.A1 + 132)))));
      // For a sign-extended byte load, PGXP tracking for register 2 is invalidated rather than
      // recorded as a load.
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

      // addiu       $v1, $v1, 3232
      __v1 = c.V1;
      c.V1 += 0xCA0;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0xCA0)), c.V1, __v1);

      // sll         $v0, $v0, 2
      __v0 = c.V0;
      c.V0 = __v0 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __v0);

      // addu        $v0, $v0, $v1
      __v0 = c.V0;
      __v1 = c.V1;
      c.V0 = __v0 + __v1;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0, __v1);

      // lw          $a0, 0($v0)
      c.A0 = mem.ReadU32(c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);

      // lb          $v0, 132($a1)
      c.V0 = unchecked((uint)(((sbyte)(mem.ReadU8(c.A1 + 132)))));
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

      // sll         $v0, $v0, 2
      __v0 = c.V0;
      c.V0 = __v0 << 2;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __v0);

      // addu        $v0, $v0, $v1
      __v0 = c.V0;
      __v1 = c.V1;
      c.V0 = __v0 + __v1;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0, __v1);
      // Offset 0 gets the table entry. The same entry is read again after this store and written
      // to offset 4, so on this path both words come from one index.
      mem.WriteU32(c.A1, c.A0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
      __v0 = c.V0;
      c.V0 = mem.ReadU32(__v0);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, __v0, c.V0);
      c.A0 = c.S0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
      mem.WriteU32(c.A1 + 4, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4, c.V0);

      // jal         Camera_UpdateCircleCam__Fi
      c.RA = 0x80083D98;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // The callee gets the camera index in A0 and may change A1 and the V registers, which is why
      // the record address is rebuilt from S0 afterwards.
      Camera_UpdateCircleCam__Fi(c, m);
    }
    else
    {
      c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);
      if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(0x2)), c.V0, c.V1);

      // Only modes 2 and above go on from here; 0 and negative values go straight to the shared
      // tail.
      if (c.V0 == 0)
      {
        c.V0 = unchecked(((uint)(Nfs4Port.Enhancements.Widescreen ? 0xAA : 0xBE)));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // addiu       $v0, $zero, 2
        c.V0 = unchecked((uint)(0x2));
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Modes above 2 only reload V1 and make no call; mode 2 takes the other branch.
        if (c.V1 != c.V0)
        {
          // lui         $v1, 32785
          c.V1 = 0x80110000;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        else
        {
          // lui         $v1, 32785
          c.V1 = 0x80110000;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

          // addiu       $v1, $v1, 3232
          __v1 = c.V1;
          c.V1 += 0xCA0;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0xCA0)), c.V1, __v1);

          // sllv        $v0, $s0, $v0
          __v0 = c.V0;
          __s0 = c.S0;
          // V0 is 2 here, so this computes index<<2. Offset 0 gets the table entry for the camera
          // index itself, while offset 4 below gets the entry for the byte at 132. For example,
          // index 3 reads 0x80110CAC.
          c.V0 = __s0 << ((int)(__v0) & 31);
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, (int)(__v0) & 31, c.V0, __s0);

          // addu        $v0, $v0, $v1
          __v0 = c.V0;
          __v1 = c.V1;
          c.V0 = __v0 + __v1;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0, __v1);

          // lw          $a0, 0($v0)
          c.A0 = mem.ReadU32(c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);

          // lb          $v0, 132($a1)
          c.V0 = unchecked((uint)(((sbyte)(mem.ReadU8(c.A1 + 132)))));
          if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

          // sll         $v0, $v0, 2
          __v0 = c.V0;
          c.V0 = c.V0 << 2;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __v0);

          // addu        $v0, $v0, $v1
          __v0 = c.V0;
          __v1 = c.V1;
          c.V0 = __v0 + __v1;
          if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0, __v1);
          mem.WriteU32(c.A1, c.A0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1, c.A0);
          __v0 = c.V0;
          c.V0 = mem.ReadU32(__v0);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, __v0, c.V0);
          c.A0 = c.S0;
          if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
          mem.WriteU32(c.A1 + 4, c.V0);
          if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4, c.V0);

          // jal         Camera_UpdateCopCam2__Fi
          c.RA = 0x80083D54;
          if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          Camera_UpdateCopCam2__Fi(c, m);
        }
      }
    }

    // v0 = 0xAA / 0xBE depending on widescreen mode.
    c.V0 = unchecked(((uint)(Nfs4Port.Enhancements.Widescreen ? 0xAA : 0xBE)));
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    
    // lui         $v1, 32785
    c.V1 = 0x80110000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

    // addiu       $v1, $v1, 1392
    __v1 = c.V1;
    c.V1 += 0x570;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x570)), c.V1, __v1);
    // Rebuilds the same record address as at the start, because A1 may have been changed by the
    // callee.
    c.A0 = c.S0 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 4, c.A0, c.S0);
    
    // addu        $a0, $a0, $s0
    var __a0 = c.A0;
    __s0 = c.S0;
    c.A0 = __a0 + __s0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, __a0, __s0);
    __a0 = c.A0;
    c.A0 = c.A0 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, __a0);
    // The widescreen choice, 0xAA or 0xBE, is stored at GP+660 whichever path ran above.
    mem.WriteU32(c.GP + 660, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 660, c.V0);
    c.V0 = 0x80120000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui
    
    // lw          $v0, -3224($v0)
    __v0 = c.V0;
    // 0x80120000 - 3224 is 0x8011F368; the word read there, plus 0x140 (320), is stored at record
    // offset 136.
    c.V0 = mem.ReadU32(__v0 - 3224);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, __v0 - 3224, c.V0);
    __a0 = c.A0;
    c.A0 += c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, __a0, c.V1);
    __v0 = c.V0;
    c.V0 += 0x140;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x140)), c.V0, __v0);
    mem.WriteU32(c.A0 + 136, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 136, c.V0);
    // Flag word at offset 116: the masks below clear bits 1, 2 and 6 and set bits 3 to 5. For
    // example, 0x46 becomes 0x44, then 0x40, then 0x78, then 0x38.
    c.V0 = mem.ReadU32(c.A0 + 116);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
    
    // addiu       $v1, $zero, -3
    c.V1 = unchecked((uint)(-0x3));
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    
    // and         $v0, $v0, $v1
    __v0 = c.V0;
    c.V0 = __v0 & c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __v0, c.V1); // and
    
    // addiu       $v1, $zero, -5
    c.V1 = unchecked((uint)(-0x5));
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    
    // and         $v0, $v0, $v1
    __v0 = c.V0;
    c.V0 = __v0 & c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __v0, c.V1); // and
    
    // ori         $v0, $v0, 56
    __v0 = c.V0;
    c.V0 = __v0 | 56;
    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)56, c.V0, __v0);
    
    // addiu       $v1, $zero, -65
    c.V1 = unchecked((uint)(-0x41));
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    
    // and         $v0, $v0, $v1
    __v0 = c.V0;
    c.V0 = __v0 & c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __v0, c.V1); // and
    mem.WriteU32(c.A0 + 116, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
    // Restores RA and S0 from the frame before releasing it, so the caller's S0 is unchanged on
    // return.
    c.RA = mem.ReadU32(c.SP + 0x14);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
    c.S0 = mem.ReadU32(c.SP + 0x10);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
    
    // jr          $ra
    __sp = c.SP;
    c.SP += 0x18;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x18)), c.SP, __sp);
    
    // Return
    return;
  }
  [MethodImpl(MethodImplOptions.NoInlining)]
  [HookSlot(653)]
  public static void Camera_Update__Fv( CpuContext c,  IMemory m)
  {
    // Slot 653 of __HookSlots holds an optional replacement. When it is set, it runs instead and
    // Camera_Update__Fv_Orig is not called; otherwise the original body runs with the same context
    // and memory.
    var slot = 653;
    var fn = __HookSlots[slot];
    if (fn != null)
    {
      fn(c, m);
      return;
    }
    Camera_Update__Fv_Orig(c, m);
  }
}

}
#pragma warning restore CS0108, CS8981
