using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class nfs4_nfs4 {
	/// <summary>
	/// A non-null slot replaces the whole routine: the _Orig body does not run, so a hook that
	/// needs the stores or calls below must do them itself. The same pattern holds for every
	/// wrapper here.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(169)]
	public static void func_80061B10(CpuContext c, IMemory m) {
		var handler = __HookSlots[169];
		if (handler != null) { handler(c, m); return; }
		func_80061B10_Orig(c, m);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80061B10_Orig(CpuContext c, IMemory m) {
		// The cast fails with InvalidCastException if the memory passed in is any IMemory other
		// than PSMemory.
		PSMemory mem = (PSMemory)m;
	// Function prologue
	var __prev_sp = c.SP;
	// 24-byte frame with RA saved at SP+16. The matching +24 before return must stay paired with
	// this, or the caller's SP is left shifted.
	c.SP = (UInt32)(c.SP - 24);
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, __prev_sp); }
	    // 80061B10 !!! addiu       $sp, $sp, -0x18
	    // 80061B14 !!! lui         $v0, 0x8005
	    c.V0 = (UInt32)(((UInt32)(2147811328)));
	    // With the add below this builds 0x8005563C (0x80050000 + 0x563C). The low half is
	    // sign-extended, but 0x563C is under 0x8000, so the upper half is not reduced.
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	    // 80061B18 !!! addiu       $v0, $v0, 0x563c
	    { var __prev_v0 = c.V0; c.V0 = (UInt32)(c.V0 + unchecked((UInt32)(((short)(22076))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22076, c.V0, __prev_v0); } }
	/* Spilled: ra */
	    // 80061B1C !!! sw          $ra, 0x10($sp)
	mem.WriteU32((UInt32)(c.SP + 16u), (UInt32)(c.RA));
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
	    // 80061B20 !!! sw          $v0, 0x14($a0)
	mem.WriteU32((UInt32)(c.A0 + 20u), (UInt32)(c.V0));
	// The table address is written to the word at A0+0x14 before the call. ___11AIHigh_Base
	// therefore sees A0 to A3 as this routine received them and V0 already holding 0x8005563C.
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 20u, c.V0); }
	    // 80061B24 !!! jal
	    c.RA = (UInt32)(2147883816);
	// RA is given a fixed constant rather than a computed return address. The value reloaded from
	// SP+16 after the call is what reaches the caller.
	if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	___11AIHigh_Base(c, m);
	    // 80061B2C !!! lw          $ra, 0x10($sp)
	c.RA = (UInt32)(mem.ReadU32((UInt32)(c.SP + 16u)));
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
	    // 80061B30 !!! addiu       $sp, $sp, 0x18
	    { var __prev_sp_end = c.SP; c.SP = (UInt32)(c.SP + unchecked((UInt32)(((short)(24))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, __prev_sp_end); } }
	    /* Function epilogue */
	    // 80061B34 !!! jr          $ra
	    return;
	}
	/// <summary>
	/// Same body as func_80061B10 (0x8005563C into A0+0x14, then ___11AIHigh_Base); only the hook
	/// slot and the RA constant differ.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(170)]
	public static void func_80061B38(CpuContext c, IMemory m) {
		var handler = __HookSlots[170];
		if (handler != null) { handler(c, m); return; }
		func_80061B38_Orig(c, m);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80061B38_Orig(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
	// Function prologue
	var __prev_sp = c.SP;
	c.SP = (UInt32)(c.SP - 24);
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, __prev_sp); }
	    // 80061B38 !!! addiu       $sp, $sp, -0x18
	    // 80061B3C !!! lui         $v0, 0x8005
	    c.V0 = (UInt32)(((UInt32)(2147811328)));
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	    // 80061B40 !!! addiu       $v0, $v0, 0x563c
	    { var __prev_v0 = c.V0; c.V0 = (UInt32)(c.V0 + unchecked((UInt32)(((short)(22076))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22076, c.V0, __prev_v0); } }
	/* Spilled: ra */
	    // 80061B44 !!! sw          $ra, 0x10($sp)
	mem.WriteU32((UInt32)(c.SP + 16u), (UInt32)(c.RA));
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
	    // 80061B48 !!! sw          $v0, 0x14($a0)
	mem.WriteU32((UInt32)(c.A0 + 20u), (UInt32)(c.V0));
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 20u, c.V0); }
	    // 80061B4C !!! jal
	    c.RA = (UInt32)(2147883856);
	if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	___11AIHigh_Base(c, m);
	    // 80061B54 !!! lw          $ra, 0x10($sp)
	c.RA = (UInt32)(mem.ReadU32((UInt32)(c.SP + 16u)));
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
	    // 80061B58 !!! addiu       $sp, $sp, 0x18
	    { var __prev_sp_end = c.SP; c.SP = (UInt32)(c.SP + unchecked((UInt32)(((short)(24))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, __prev_sp_end); } }
	    /* Function epilogue */
	    // 80061B5C !!! jr          $ra
	    return;
	}
	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(171)]
	public static void func_80061B60(CpuContext c, IMemory m) {
		var handler = __HookSlots[171];
		if (handler != null) { handler(c, m); return; }
		func_80061B60_Orig(c, m);
	}
	/// <summary>
	/// Empty body: no register, stack or memory change. The hook on slot 171 is the only way to
	/// give it behaviour.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80061B60_Orig(CpuContext c, IMemory m) {
	    /* Function epilogue */
	    // 80061B60 !!! jr          $ra
	    return;
	}
	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(172)]
	public static void ___17AIState_NonActive_80061378(CpuContext c, IMemory m) {
		var handler = __HookSlots[172];
		if (handler != null) { handler(c, m); return; }
		___17AIState_NonActive_80061378_Orig(c, m);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ___17AIState_NonActive_80061378_Orig(CpuContext c, IMemory m) {
		// Writes state addresses into the object at A0, sets a flag byte in the record A0+0 points
		// to, and calls func_80070330 when bit 0 of A1 is set.
		PSMemory mem = (PSMemory)m;
	// Function prologue
	var __prev_sp = c.SP;
	c.SP = (UInt32)(c.SP - 24);
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, __prev_sp); }
	    // 80061378 !!! addiu       $sp, $sp, -0x18
	    // 8006137C !!! lui         $v0, 0x8005
	    c.V0 = (UInt32)(((UInt32)(2147811328)));
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	    // 80061380 !!! addiu       $v0, $v0, 0x57d0
	    { var __prev_v0 = c.V0; c.V0 = (UInt32)(c.V0 + unchecked((UInt32)(((short)(22480))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22480, c.V0, __prev_v0); } }
	/* Spilled: ra */
	    // 80061384 !!! sw          $ra, 0x10($sp)
	mem.WriteU32((UInt32)(c.SP + 16u), (UInt32)(c.RA));
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
	    // 80061388 !!! sw          $v0, 4($a0)
	mem.WriteU32((UInt32)(c.A0 + 4u), (UInt32)(c.V0));
	// The word at A0+4 ends as 0x800557F0 on both paths below. 0x800557D0 (0x80050000 + 0x57D0)
	// sits there only while the flag byte is written.
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
	    // 8006138C !!! li          $v0, 1
	    c.V0 = (UInt32)(((UInt32)(1)));
	    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
	    // 80061390 !!! lw          $v1, 0($a0)
	    c.V1 = (UInt32)(mem.ReadU32((UInt32)(c.A0 + 0u)));
	    // A0+0 must hold a valid pointer; the byte at that pointer + 0x91 is set.
	    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0u, c.V1); }
	    // 80061394 !!! andi        $a1, $a1, 1
	    { var __prev_a1 = c.A1; c.A1 = (UInt32)(c.A1 & unchecked((UInt32)(((ushort)(1))))); if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, (ushort)1, c.A1, __prev_a1); } }
	    // 80061398 !!! sb          $v0, 0x91($v1)
	mem.WriteU8((UInt32)(c.V1 + 145u), (Byte)(c.V0));
	// A byte store keeps only the low 8 bits of V0, here 1. The tracker drops its shadow for that
	// byte instead of recording a value.
	if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 145u, c.V0); }
	    // 8006139C !!! lui         $v0, 0x8005
	    c.V0 = (UInt32)(((UInt32)(2147811328)));
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	    // 800613A0 !!! addiu       $v0, $v0, 0x57f0
	    { var __prev_v0 = c.V0; c.V0 = (UInt32)(c.V0 + unchecked((UInt32)(((short)(22512))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22512, c.V0, __prev_v0); } }
	    // 800613A4 !!! beqz        $a1
		if (c.A1 == 0u) {
	        // sw          $v0, 4($a0)
	        mem.WriteU32((UInt32)(c.A0 + 4u), (UInt32)(c.V0));
	        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
		} else {
	        // sw          $v0, 4($a0)
	        mem.WriteU32((UInt32)(c.A0 + 4u), (UInt32)(c.V0));
	        // Same store on both paths; only the call depends on the flag. Bit 0 alone decides it:
	        // an A1 of 2 skips the call. func_80070330 sees A0 unchanged, A1 = 1 and V0 =
	        // 0x800557F0.
	        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
	        // jal
	        c.RA = (UInt32)(2147883940);
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	        func_80070330(c, m);
		}
	    // 800613C4 !!! lw          $ra, 0x10($sp)
	c.RA = (UInt32)(mem.ReadU32((UInt32)(c.SP + 16u)));
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
	    // 800613C8 !!! addiu       $sp, $sp, 0x18
	    { var __prev_sp_end = c.SP; c.SP = (UInt32)(c.SP + unchecked((UInt32)(((short)(24))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, __prev_sp_end); } }
	    /* Function epilogue */
	    // 800613CC !!! jr          $ra
	    return;
	}
	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(173)]
	public static void func_80061BB4(CpuContext c, IMemory m) {
		var handler = __HookSlots[173];
		if (handler != null) { handler(c, m); return; }
		func_80061BB4_Orig(c, m);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80061BB4_Orig(CpuContext c, IMemory m) {
	    // 80061BB4 !!! move        $v0, $zero
	c.V0 = 0u;
	// Returns 0 in V0. It uses no frame and leaves RA untouched.
	if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
	    /* Function epilogue */
	    // 80061BB8 !!! jr          $ra
	    return;
	}
	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(174)]
	public static void ___12AIState_Base_800613CC(CpuContext c, IMemory m) {
		var handler = __HookSlots[174];
		if (handler != null) { handler(c, m); return; }
		___12AIState_Base_800613CC_Orig(c, m);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ___12AIState_Base_800613CC_Orig(CpuContext c, IMemory m) {
		// Stores 0x800557F0 into A0+4 on both paths and calls func_80070330 only when bit 0 of A1
		// is set, passing A1 as 1.
		PSMemory mem = (PSMemory)m;
	// Function prologue
	var __prev_sp = c.SP;
	c.SP = (UInt32)(c.SP - 24);
	if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, __prev_sp); }
	    // 800613CC !!! addiu       $sp, $sp, -0x18
	    // 800613D0 !!! lui         $v0, 0x8005
	    c.V0 = (UInt32)(((UInt32)(2147811328)));
	    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
	    // 800613D4 !!! addiu       $v0, $v0, 0x57f0
	    { var __prev_v0 = c.V0; c.V0 = (UInt32)(c.V0 + unchecked((UInt32)(((short)(22512))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)22512, c.V0, __prev_v0); } }
	    // 800613D8 !!! andi        $a1, $a1, 1
	    { var __prev_a1 = c.A1; c.A1 = (UInt32)(c.A1 & unchecked((UInt32)(((ushort)(1))))); if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, (ushort)1, c.A1, __prev_a1); } }
	/* Spilled: ra */
	    // 800613DC !!! sw          $ra, 0x10($sp)
	mem.WriteU32((UInt32)(c.SP + 16u), (UInt32)(c.RA));
	if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
	    // 800613E0 !!! beqz        $a1
		if (c.A1 == 0u) {
	        // sw          $v0, 4($a0)
	        mem.WriteU32((UInt32)(c.A0 + 4u), (UInt32)(c.V0));
	        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
		} else {
	        // sw          $v0, 4($a0)
	        mem.WriteU32((UInt32)(c.A0 + 4u), (UInt32)(c.V0));
	        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4u, c.V0); }
	        // jal
	        c.RA = (UInt32)(2147884000);
	        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
	        func_80070330(c, m);
		}
	    // 800613F8 !!! lw          $ra, 0x10($sp)
	c.RA = (UInt32)(mem.ReadU32((UInt32)(c.SP + 16u)));
	if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
	    // 800613FC !!! addiu       $sp, $sp, 0x18
	    { var __prev_sp_end = c.SP; c.SP = (UInt32)(c.SP + unchecked((UInt32)(((short)(24))))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, __prev_sp_end); } }
	    /* Function epilogue */
	    // 80061400 !!! jr          $ra
	    return;
	}
	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(175)]
	public static void CheckIfABlockadeCanBeSetup__13AIHigh_Player(CpuContext c, IMemory m) {
		var handler = __HookSlots[175];
		if (handler != null) { handler(c, m); return; }
		CheckIfABlockadeCanBeSetup__13AIHigh_Player_Orig(c, m);
	}
}
}
