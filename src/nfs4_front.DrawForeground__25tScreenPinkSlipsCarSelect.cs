/*
 * Runs screen routines on an emulated CPU context and memory. Each public entry first checks its
 * hook slot and otherwise runs its _Orig body. The bodies take the object pointer in A0, keep it
 * in S0 across nested calls, and build a 24-byte stack frame that saves RA (and S0 when used) and
 * restores it before returning. func_8003F5E8 and Cleanup write opposite values to the same
 * places: offset 1096 of the object gets 0 or 1, and two global words at a fixed base plus 9412
 * get 0 or 7. When Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu
 * with its register number.
 */
namespace Recompiled;

using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[HookSlot(685)]
	public static void /* DrawForeground */ DrawForeground__25tScreenPinkSlipsCarSelect(CpuContext c, IMemory m)
	{
		// A non-null delegate in slot 685 replaces the body completely, so the _Orig method is not
		// called at all in that case.
		Action<CpuContext, IMemory> hook = __HookSlots[685];
		if (hook != null) { hook(c, m); return; }
		DrawForeground__25tScreenPinkSlipsCarSelect_Orig(c, m);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void /* DrawForeground_Orig */ DrawForeground__25tScreenPinkSlipsCarSelect_Orig(CpuContext c, IMemory m)
	{
		// The cast throws InvalidCastException if the memory object is not a PSMemory.
		var mem = (PSMemory)m;
		uint __pick_387 = c.SP;
		// The frame grows downward by 24 bytes: with SP at 4096 it becomes 4072, and RA is saved
		// at 4088.
		c.SP = c.SP - 24;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __pick_387); }

		mem.WriteU32(c.SP + 16u, c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }

		// RA gets a fixed constant before the nested call. The value saved at SP+16 is what the
		// caller gets back.
		c.RA = 2147743192u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

		// A0 is not touched here, so the two-player routine receives the same object pointer this
		// method was given.
		DrawForeground__25tScreenCarSelectTwoPlayer(c, m);

		// RA is reloaded after the call because the nested routine may have overwritten it.
		c.RA = mem.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }

		uint __pick_388 = c.SP; c.SP = c.SP + 24;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pick_388); }
		return;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[HookSlot(686)]
	public static void /* func_8003F5E8 */ func_8003F5E8(CpuContext c, IMemory m)
	{
		Action<CpuContext, IMemory> hook = __HookSlots[686];
		if (hook != null) { hook(c, m); return; }
		func_8003F5E8_Orig(c, m);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void /* func_8003F5E8_Orig */ func_8003F5E8_Orig(CpuContext c, IMemory m)
	{
		var mem = (PSMemory)m;
		uint __pick_389 = c.SP;
		c.SP = c.SP - 24;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __pick_389); }

		// S0 is saved first because the next step overwrites it with the object pointer for the
		// rest of the body.
		mem.WriteU32(c.SP + 16u, c.S0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }

		c.S0 = c.A0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }

		c.A0 = 1u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }

		// V0 gets a fixed base address. The zero writes below land at base+9412 and, after the
		// add, at base+9416.
		c.V0 = 2147811328u;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

		mem.WriteU32(c.SP + 20u, c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }

		// Three object fields at 1080, 1088 and 1092 are cleared. 1084 is skipped here and filled
		// from MCRD_getcard below.
		mem.WriteU32(c.S0 + 1080u, 0u);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 1080u, 0u); }

		mem.WriteU32(c.S0 + 1088u, 0u);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 1088u, 0u); }

		mem.WriteU32(c.S0 + 1092u, 0u);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 1092u, 0u); }

		mem.WriteU32(c.V0 + 9412u, 0u);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 9412u, 0u); }

		uint __pick_390 = c.V0;
		c.V0 = c.V0 + 9412;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)9412), c.V0, __pick_390); }

		mem.WriteU32(c.V0 + 4u, 0u);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 4u, 0u); }

		c.RA = 2147743260u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

		// A0 still holds 1 from the earlier assignment, so MCRD_getcard is called with argument 1.
		MCRD_getcard(c, m);

		c.A0 = 1u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }

		c.A1 = c.A0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }

		// The V0 result of MCRD_getcard is stored at S0+1084 before the next call can overwrite
		// V0.
		mem.WriteU32(c.S0 + 1084u, c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 1084u, c.V0); }

		c.RA = 2147743276u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

		func_800347D4(c, m);

		c.A0 = c.S0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }

		// Offset 1096 is set to 0 here. Cleanup sets the same field to 1.
		mem.WriteU32(c.S0 + 1096u, 0u);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 1096u, 0u); }

		c.RA = 2147743288u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

		func_8003F140(c, m);

		c.V0 = mem.ReadU16(c.S0 + 58u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 58u, c.V0); }

		uint __pick_391 = c.V0;
		// Clearing bit 0 keeps the other 15 bits of the halfword: a stored value of 7 becomes 6,
		// and 6 stays 6.
		c.V0 = c.V0 & 65534u;
		if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)65534), c.V0, __pick_391); }

		mem.WriteU16(c.S0 + 58u, (ushort)(c.V0));
		if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 58u, c.V0); }

		// RA and S0 are restored from the frame so the caller gets its own S0 back.
		c.RA = mem.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }

		c.S0 = mem.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }

		uint __pick_392 = c.SP; c.SP = c.SP + 24;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pick_392); }
		return;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[HookSlot(687)]
	public static void /* Cleanup */ Cleanup__25tScreenPinkSlipsCarSelect(CpuContext c, IMemory m)
	{
		Action<CpuContext, IMemory> hook = __HookSlots[687];
		if (hook != null) { hook(c, m); return; }
		Cleanup__25tScreenPinkSlipsCarSelect_Orig(c, m);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void /* Cleanup_Orig */ Cleanup__25tScreenPinkSlipsCarSelect_Orig(CpuContext c, IMemory m)
	{
		var mem = (PSMemory)m;
		uint __pick_565 = c.SP;
		c.SP = c.SP - 24;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __pick_565); }

		mem.WriteU32(c.SP + 16u, c.S0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }

		c.S0 = c.A0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }

		uint __pick_566 = c.S0;
		// A0 is set to the address 928 bytes into the object, which Hide__11tDialogBase receives
		// as its argument.
		c.A0 = c.S0 + 928;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)928), c.A0, __pick_566); }

		c.V0 = 1u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

		mem.WriteU32(c.SP + 20u, c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }

		// The 1 written at offset 1096 is the opposite of the 0 that func_8003F5E8 stores there.
		mem.WriteU32(c.S0 + 1096u, c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 1096u, c.V0); }

		c.V0 = 2147811328u;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

		c.V1 = 7u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }

		// Both global words that func_8003F5E8 zeroes, at base+9412 and base+9416, are set to 7.
		mem.WriteU32(c.V0 + 9412u, c.V1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 9412u, c.V1); }

		uint __pick_567 = c.V0;
		c.V0 = c.V0 + 9412;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)9412), c.V0, __pick_567); }

		mem.WriteU32(c.V0 + 4u, c.V1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 4u, c.V1); }

		c.RA = 2147743372u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

		Hide__11tDialogBase(c, m);

		c.RA = 2147743380u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

		func_80034938(c, m);

		// A0 is reloaded from S0 because the earlier calls may have changed it. This way the
		// two-player cleanup gets the screen object itself.
		c.A0 = c.S0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }

		c.RA = 2147743388u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

		Cleanup__25tScreenCarSelectTwoPlayer(c, m);

		c.RA = mem.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }

		c.S0 = mem.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }

		uint __pick_568 = c.SP; c.SP = c.SP + 24;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __pick_568); }
		return;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[HookSlot(688)]
	public static void /* SetDialog */ SetDialog__25tScreenPinkSlipsCarSelect(CpuContext c, IMemory m)
	{
		// Slot 688 works like the other hook slots: a non-null delegate runs instead of
		// SetDialog__25tScreenPinkSlipsCarSelect_Orig.
		Action<CpuContext, IMemory> hook = __HookSlots[688];
		if (hook != null) { hook(c, m); return; }
		SetDialog__25tScreenPinkSlipsCarSelect_Orig(c, m);
	}
}
