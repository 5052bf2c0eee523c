using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
  public static partial class nfs4_front
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(372)]
    public static void GetNumberEnabledItems__5tMenu(CpuContext c, IMemory m)
    {
      // A hook in slot 372 replaces the routine entirely and the original body does not run. The
      // hook then owns every register and memory effect the caller expects, including the count in
      // V0.
      var __fn = __HookSlots[372];
      if (__fn != null) { __fn(c, m); return; }
      GetNumberEnabledItems__5tMenu_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetNumberEnabledItems__5tMenu_Orig(CpuContext c, IMemory m)
    {
      // The memory passed in must be a PSMemory; any other IMemory throws InvalidCastException
      // here.
      var p = (PSMemory)m;
      // 8000C220:	lw $v0, 0xc($a0)
      c.V0 = p.ReadU32((c.A0 + 12u));
      // Each tracking call mirrors the step into the PGXP state using MIPS register numbers (2 is
      // V0, 4 is A0, 5 is A1). It passes the value just written, so it must come after that write.
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 12u, c.V0); }
      // A nonzero word at offset 12 makes the routine return 0 in V0 at once, without scanning the
      // table. The entries are counted only when that word is zero.
      if (c.V0 == 0u)
      {
        // 8000C228:	nop

        // 8000C22C:	move $a1, $zero
        c.A1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
      }
      else
      {
        // 8000C234:	move $a1, $zero
        c.A1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        // 8000C238:	move $v0, $zero
        c.V0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        return;
      }
      // 8000C244:	move $v1, $a1
      c.V1 = c.A1;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
      do
      {
        // Interrupts are polled once per pass, so they are still serviced while the table is
        // walked.
        Interrupts.Poll(c, m);
        // 8000C248:	sll $v0, $v1, 0x10
        c.V0 = c.V1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, c.V1); }
        // 8000C24C:	sra $v0, $v0, 0xe
        uint shiftedIndex = c.V0;
        // Together with the shift left 16 above, this arithmetic shift right 14 makes the
        // sign-extended 16-bit index times 4, the byte offset of its slot. Index 3 gives 12, so
        // the slot is read at offset 28 of the menu.
        c.V0 = (uint)((int)c.V0 >> 14);
        // shiftedIndex keeps V0 as it was before the shift overwrote it, because the tracking call
        // needs the original operand.
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, shiftedIndex); }
        // 8000C250:	addu $v0, $a0, $v0
        uint itemOffset = c.V0;
        c.V0 = c.A0 + c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, c.A0, itemOffset); }
        // 8000C254:	lw $v0, 0x10($v0)
        c.V0 = p.ReadU32((c.V0 + 16u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16u, c.V0); }
        // The entry table at offset 16 ends at the first null pointer. If the first slot is null,
        // the count stays 0.
        if (c.V0 == 0u)
        {
          break;
        }
        // 8000C25C:	lw $v0, 0x0($v0)
        c.V0 = p.ReadU32((c.V0 + 0u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
        // 8000C260:	xor $v0, $v0, 1
        uint itemFlags = c.V0;
        // XOR then AND with 1 gives 1 only when bit 0 of the entry's first word is clear. Flags
        // 0x6 give 1 and the entry is counted; flags 0x7 give 0 and it is skipped.
        c.V0 = c.V0 ^ 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, ((ushort)(1)), c.V0, itemFlags); }
        // 8000C264:	andi $v0, $v0, 1
        uint toggledFlags = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, ((ushort)(1)), c.V0, toggledFlags); }
        if (c.V0 != 0u)
        {
          uint previousCount = c.A1;
          c.A1 = c.A1 + 1u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, ((short)(1)), c.A1, previousCount); }
        }
        // 8000C278:	addiu $v1, $v1, 1
        uint previousIndex = c.V1;
        c.V1 = c.V1 + 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, ((short)(1)), c.V1, previousIndex); }
      } while (true);
      uint count = c.A1;
      // The count comes back in V0 sign-extended from its low 16 bits. A count of 5 stays 5, while
      // 0x8000 would come back as 0xFFFF8000.
      c.V0 = c.A1 << 16;
      if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 16, c.V0, count); }
      uint shiftedCount = c.V0;
      c.V0 = (uint)((int)c.V0 >> 16);
      if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, shiftedCount); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(373)]
    public static void Draw__5tMenu(CpuContext c, IMemory m)
    {
      // A hook in slot 373 runs instead of the original body, so it alone decides whether the
      // title and entries are drawn.
      var __fn = __HookSlots[373];
      if (__fn != null) { __fn(c, m); return; }
      Draw__5tMenu_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__5tMenu_Orig(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      // 800117B4:	addiu $sp, $sp, -0x20
      uint spBefore = c.SP;
      // The 32-byte frame holds the caller's S0, S1 and RA at offsets 16, 20 and 24. This routine
      // keeps the index and menu pointer in S0 and S1 across the entry calls, and the caller's
      // values are reloaded from these slots before returning.
      c.SP = c.SP - 32u;
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, ((short)(-32)), c.SP, spBefore); }
      // 800117B8:	sw $s1, 0x14($sp)
      p.WriteU32((c.SP + 20u), c.S1);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
      // 800117BC:	move $s1, $a0
      c.S1 = c.A0;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
      // 800117C0:	sw $ra, 0x18($sp)
      p.WriteU32((c.SP + 24u), c.RA);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
      // 800117C4:	sw $s0, 0x10($sp)
      p.WriteU32((c.SP + 16u), c.S0);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
      // 800117C8:	lh $a0, 0x4($s1)
      c.A0 = (uint)(short)p.ReadU16((c.S1 + 4u));
      // A negative value in the halfword just loaded skips the title. Otherwise that value is
      // passed in A0 to the title renderer.
      if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S1 + 4u, c.A0); }
      // 800117CC:	bgez $a0, 0x800117dc
      if ((int)c.A0 >= 0)
      {
        // 800117D0:	lui $ra, 0x8000
        c.RA = 2147637576u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // 800117D4:	jal 0x80011bac
        // 800117D8:	nop

        FETextRender_Title__Fs(c, m);
      }
      // 800117DC:	lw $v0, 0x10($s1)
      c.V0 = p.ReadU32((c.S1 + 16u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 16u, c.V0); }
      // 800117E0:	beqz $v0, 0x800118e8
      if (c.V0 == 0u)
      {
        // 800117E4:	move $s0, $zero
        c.S0 = 0u;
        // With an empty table, S0 stays 0 and no entry routine is called.
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
      }
      else
      {
        // 800117E8:	move $s0, $zero
        c.S0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        do
        {
          Interrupts.Poll(c, m);
          // 800117EC:	sll $a1, $s0, 0x10
          uint index = c.S0;
          c.A1 = c.S0 << 16;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 16, 16, c.A1, index); }
          // 800117F0:	sra $a1, $a1, 0x10
          uint shiftedIndex = c.A1;
          c.A1 = (uint)((int)c.A1 >> 16);
          if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, shiftedIndex); }
          // 800117F4:	sll $v0, $a1, 2
          c.V0 = c.A1 << 2;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, c.A1); }
          // 800117F8:	addu $v0, $s1, $v0
          uint itemOffset = c.V0;
          c.V0 = c.S1 + c.V0;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, c.S1, itemOffset); }
          // 800117FC:	lw $v1, 0x10($v0)
          c.V1 = p.ReadU32((c.V0 + 16u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 16u, c.V1); }
          // 80011800:	lw $v0, 0x8($s1)
          c.V0 = p.ReadU32((c.S1 + 8u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8u, c.V0); }
          // 80011804:	xor $a1, $a1, $v0
          uint itemIndex = c.A1;
          // The sign-extended index is compared with the full word at offset 8 of the menu. After
          // the sltiu below, A1 is 1 only for the entry whose index equals that word, and it is
          // passed as the second argument of the entry's routine.
          c.A1 = c.A1 ^ c.V0;
          if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 5, 2, c.A1, itemIndex, c.V0); }
          // 80011808:	lw $a2, 0x18($v1)
          c.A2 = p.ReadU32((c.V1 + 24u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 24u, c.A2); }
          // 8001180C:	sltiu $a1, $a1, 1
          uint selectionDiff = c.A1;
          c.A1 = (uint)(c.A1 < 1u ? 1 : 0);
          if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(5, 5, ((ushort)(1)), c.A1, selectionDiff); }
          // 80011810:	lh $a0, 0x20($a2)
          c.A0 = (uint)(short)p.ReadU16((c.A2 + 32u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A2 + 32u, c.A0); }
          // 80011814:	lw $v0, 0x24($a2)
          c.V0 = p.ReadU32((c.A2 + 36u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 36u, c.V0); }
          // 80011818:	addu $a0, $v1, $a0
          uint thisOffset = c.A0;
          // The entry's word at offset 24 points to a table. The signed halfword at 32 of that
          // table is added to the entry pointer to form A0, and the word at 36, now in V0, is the
          // routine called.
          c.A0 = c.V1 + c.A0;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, c.V1, thisOffset); }
          // 8001181C:	lui $ra, 0x8000
          c.RA = 2147637652u;
          // RA is loaded first, so the called routine sees the return address the guest jal would
          // have left. The call may change A0, A1, A2 and V0, so only S0 and S1 carry the index
          // and the menu pointer past it.
          Dispatcher.Call(c, m, c.V0);
          // 80011820:	addiu $v1, $s0, 1
          uint currentIndex = c.S0;
          // The next slot is looked up only after the call returns. A routine that clears that
          // slot ends the loop there.
          c.V1 = c.S0 + 1u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, ((short)(1)), c.V1, currentIndex); }
          // 80011824:	sll $v0, $v1, 0x10
          c.V0 = c.V1 << 16;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, c.V1); }
          // 80011828:	sra $v0, $v0, 0xe
          uint shiftedNext = c.V0;
          c.V0 = (uint)((int)c.V0 >> 14);
          if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, shiftedNext); }
          // 8001182C:	addu $v0, $s1, $v0
          uint nextOffset = c.V0;
          c.V0 = c.S1 + c.V0;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, c.S1, nextOffset); }
          // 80011830:	lw $v0, 0x10($v0)
          c.V0 = p.ReadU32((c.V0 + 16u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16u, c.V0); }
          // 80011834:	beqz $v0, 0x80011840
          if (c.V0 == 0u)
          {
            // After the loop ends, the last index plus one is copied into S0. S0 is reloaded from
            // the frame right after, so the caller never sees that value.
            break;
          }
          // 80011838:	move $s0, $v1
          c.S0 = c.V1;
          if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
        } while (true);
        // 8001183C:	move $s0, $v1
        c.S0 = c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
      }
      // 80011840:	lw $ra, 0x18($sp)
      c.RA = p.ReadU32((c.SP + 24u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
      // 80011844:	lw $s1, 0x14($sp)
      c.S1 = p.ReadU32((c.SP + 20u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
      // 80011848:	lw $s0, 0x10($sp)
      c.S0 = p.ReadU32((c.SP + 16u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
      // 8001184C:	addiu $sp, $sp, 0x20
      uint spAfter = c.SP;
      // SP is raised only after the three saved registers are reloaded, since they are read
      // relative to it.
      c.SP = c.SP + 32u;
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, ((short)(32)), c.SP, spAfter); }
      return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(374)]
    public static void UpdateTransition__5tMenu(CpuContext c, IMemory m)
    {
      // A hook in slot 374 runs instead of the original body and the entry routines it would call.
      var __fn = __HookSlots[374];
      if (__fn != null) { __fn(c, m); return; }
      UpdateTransition__5tMenu_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateTransition__5tMenu_Orig(CpuContext c, IMemory m)
    {
      var p = (PSMemory)m;
      // 80011850:	addiu $sp, $sp, -0x20
      uint spBefore = c.SP;
      c.SP = c.SP - 32u;
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, ((short)(-32)), c.SP, spBefore); }
      // 80011854:	sw $s1, 0x14($sp)
      p.WriteU32((c.SP + 20u), c.S1);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
      // 80011858:	move $s1, $a0
      c.S1 = c.A0;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
      // 8001185C:	sw $ra, 0x18($sp)
      p.WriteU32((c.SP + 24u), c.RA);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
      // 80011860:	sw $s0, 0x10($sp)
      p.WriteU32((c.SP + 16u), c.S0);
      if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
      // 80011864:	lw $v0, 0x10($s1)
      c.V0 = p.ReadU32((c.S1 + 16u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 16u, c.V0); }
      // 80011868:	beqz $v0, 0x800119ec
      if (c.V0 == 0u)
      {
        // 8001186C:	move $s0, $zero
        c.S0 = 0u;
        // With an empty table, no entry routine is called.
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
      }
      else
      {
        // 80011870:	move $s0, $zero
        c.S0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        do
        {
          Interrupts.Poll(c, m);
          // 80011874:	sll $v1, $s0, 0x10
          uint index = c.S0;
          c.V1 = c.S0 << 16;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 16, c.V1, index); }
          // 80011878:	sra $v1, $v1, 0x10
          uint shiftedIndex = c.V1;
          c.V1 = (uint)((int)c.V1 >> 16);
          if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, shiftedIndex); }
          // 8001187C:	sll $v0, $v1, 2
          c.V0 = c.V1 << 2;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, c.V1); }
          // 80011880:	addu $v0, $s1, $v0
          uint itemOffset = c.V0;
          c.V0 = c.S1 + c.V0;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, c.S1, itemOffset); }
          // 80011884:	lw $v0, 0x10($v0)
          c.V0 = p.ReadU32((c.V0 + 16u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16u, c.V0); }
          // 80011888:	lw $a2, 0x18($v0)
          c.A2 = p.ReadU32((c.V0 + 24u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 24u, c.A2); }
          // 8001188C:	lw $a1, 0x8($s1)
          c.A1 = p.ReadU32((c.S1 + 8u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 8u, c.A1); }
          // 80011890:	lh $a0, 0x50($a2)
          c.A0 = (uint)(short)p.ReadU16((c.A2 + 80u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A2 + 80u, c.A0); }
          // 80011894:	xor $a1, $a1, $v1
          uint selectedIndex = c.A1;
          c.A1 = c.A1 ^ c.V1;
          if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 5, 3, c.A1, selectedIndex, c.V1); }
          // 80011898:	addu $a0, $v0, $a0
          uint thisOffset = c.A0;
          // This follows the same walk as Draw, but here the table's halfword at 80 adjusts the
          // entry pointer and its word at 84 is the routine called. A1 is still 1 only for the
          // index matching the word at offset 8.
          c.A0 = c.V0 + c.A0;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, c.V0, thisOffset); }
          // 8001189C:	lw $v0, 0x54($a2)
          c.V0 = p.ReadU32((c.A2 + 84u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 + 84u, c.V0); }
          // 800118A0:	sltiu $a1, $a1, 1
          uint selectionDiff = c.A1;
          c.A1 = (uint)(c.A1 < 1u ? 1 : 0);
          if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(5, 5, ((ushort)(1)), c.A1, selectionDiff); }
          // 800118A4:	lui $ra, 0x8000
          c.RA = 2147637800u;
          Dispatcher.Call(c, m, c.V0);
          // 800118A8:	addiu $v1, $s0, 1
          uint currentIndex = c.S0;
          c.V1 = c.S0 + 1u;
          if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, ((short)(1)), c.V1, currentIndex); }
          // 800118AC:	sll $v0, $v1, 0x10
          c.V0 = c.V1 << 16;
          if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, c.V1); }
          // 800118B0:	sra $v0, $v0, 0xe
          uint shiftedNext = c.V0;
          c.V0 = (uint)((int)c.V0 >> 14);
          if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, shiftedNext); }
          // 800118B4:	addu $v0, $s1, $v0
          uint nextOffset = c.V0;
          c.V0 = c.S1 + c.V0;
          if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, c.S1, nextOffset); }
          // 800118B8:	lw $v0, 0x10($v0)
          c.V0 = p.ReadU32((c.V0 + 16u));
          if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16u, c.V0); }
          // 800118BC:	beqz $v0, 0x800119d0
          if (c.V0 == 0u)
          {
            break;
          }
          // 800118C0:	move $s0, $v1
          c.S0 = c.V1;
          if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
        } while (true);
        // 800118C4:	move $s0, $v1
        c.S0 = c.V1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
      }
      // 800119D0:	lw $ra, 0x18($sp)
      c.RA = p.ReadU32((c.SP + 24u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
      // 800119D4:	lw $s1, 0x14($sp)
      c.S1 = p.ReadU32((c.SP + 20u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
      // 800119D8:	lw $s0, 0x10($sp)
      c.S0 = p.ReadU32((c.SP + 16u));
      if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
      // 800119DC:	addiu $sp, $sp, 0x20
      uint spAfter = c.SP;
      c.SP = c.SP + 32u;
      if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, ((short)(32)), c.SP, spAfter); }
      return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(375)]
    public static void func_80025A5C(CpuContext c, IMemory m)
    {
      var __fn = __HookSlots[375];
      if (__fn != null) { __fn(c, m); return; }
      func_80025A5C_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025A5C_Orig(CpuContext c, IMemory m)
    {
      // The original body does nothing, so only a hook in slot 375 gives this routine an effect.
      return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(376)]
    public static void func_80025A64(CpuContext c, IMemory m)
    {
      var __fn = __HookSlots[376];
      if (__fn != null) { __fn(c, m); return; }
      func_80025A64_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025A64_Orig(CpuContext c, IMemory m)
    {
      // The original body does nothing, so only a hook in slot 376 gives this routine an effect.
      return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(377)]
    public static void func_80025A6C(CpuContext c, IMemory m)
    {
      var __fn = __HookSlots[377];
      if (__fn != null) { __fn(c, m); return; }
      func_80025A6C_Orig(c, m);
    }
    
    /// <summary>
    /// Without a hook in slot 377, V0 always comes back as 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025A6C_Orig(CpuContext c, IMemory m)
    {
      // 80025A6C:	li $v0, 0x1
      c.V0 = 1u;
      if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
      // 80025A70:	jr $ra
      // 80025A74:	nop

      return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(378)]
    public static void func_80025A74(CpuContext c, IMemory m)
    {
      var __fn = __HookSlots[378];
      if (__fn != null) { __fn(c, m); return; }
      func_80025A74_Orig(c, m);
    }
    
    /// <summary>
    /// Without a hook in slot 378, V0 always comes back as 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80025A74_Orig(CpuContext c, IMemory m)
    {
      // 80025A74:	move $v0, $zero
      c.V0 = 0u;
      if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
      // 80025A78:	jr $ra
      // 80025A7C:	nop

      return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(379)]
    public static void DebounceKeys__5tMenu(CpuContext c, IMemory m)
    {
      // Slot 379 works like the others: a set hook runs in place of the original routine.
      var __fn = __HookSlots[379];
      if (__fn != null) { __fn(c, m); return; }
      DebounceKeys__5tMenu_Orig(c, m);
    }
    
  }
}
