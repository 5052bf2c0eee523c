/*
 * Runs translated game routines against a shared CPU register context `c` and memory `m`. Every
 * public method first looks up its own entry in `__HookSlots`: a registered delegate replaces the
 * whole routine, otherwise the matching `_Orig` body runs. The `_Orig` bodies follow the guest
 * calling convention: reserve a stack frame, save RA and any S registers used, set RA to a guest
 * return address, call other translated routines, then restore in reverse order. Each register or
 * memory step is followed by a PGXP call that mirrors it, but only while `Pgxp.CpuTracking` is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	[HookSlot(142)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005FDB4(CpuContext c, IMemory m)
	{
		// A non-null delegate in slot 142 runs instead of the whole body, including its frame
		// setup, and the `return` keeps `_Orig` from running as well.
		var __hook = __HookSlots[142];
		if (__hook != null) { __hook(c, m); return; }
		func_8005FDB4_Orig(c, m);
	}
		[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005FDB4_Orig(CpuContext c, IMemory m)
	{
		// An explicit cast, so any `IMemory` that is not a `PSMemory` throws
		// `InvalidCastException` here.
		var ram = (PSMemory)m;
		uint _old_sp = c.SP;
		// The 24-byte frame exists only to hold RA at SP+16, because setting RA for the call below
		// overwrites the caller's value.
		c.SP -= 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _old_sp);
		ram.WriteU32(c.SP + 16, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
		// RA gets the guest address this call would return to, so code that reads RA sees the same
		// value as on the original machine.
		c.RA = 0x8005FDC4u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		___11AIHigh_Base(c, m);
		// RA must be reloaded before SP is raised, because its save slot lies inside the frame
		// being released.
		c.RA = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
		uint _old_sp_41 = c.SP;
		c.SP += 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp_41);
	}

	[HookSlot(143)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005FDD4(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[143];
		if (__hook != null) { __hook(c, m); return; }
		func_8005FDD4_Orig(c, m);
	}
		[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005FDD4_Orig(CpuContext c, IMemory m)
	{
		var ram = (PSMemory)m;
		uint _old_sp = c.SP;
		c.SP -= 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _old_sp);
		ram.WriteU32(c.SP + 16, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
		// Same wrapper shape as the routine above, with a different guest return address.
		c.RA = 0x8005FDE4u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		___11AIHigh_Base(c, m);
		c.RA = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
		uint _old_sp_41 = c.SP;
		c.SP += 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp_41);
	}

	[HookSlot(144)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005FDF4(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[144];
		if (__hook != null) { __hook(c, m); return; }
		func_8005FDF4_Orig(c, m);
	}
		[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005FDF4_Orig(CpuContext c, IMemory m)
	{
		var ram = (PSMemory)m;
		uint _old_sp = c.SP;
		c.SP -= 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _old_sp);
		ram.WriteU32(c.SP + 16, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
		// Same wrapper shape again, forwarding all registers unchanged to `___11AIHigh_Base`.
		c.RA = 0x8005FE04u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		___11AIHigh_Base(c, m);
		c.RA = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
		uint _old_sp_41 = c.SP;
		c.SP += 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp_41);
	}

	[HookSlot(145)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005FE14(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[145];
		if (__hook != null) { __hook(c, m); return; }
		func_8005FE14_Orig(c, m);
	}
		/// <summary>
		/// The body is empty, so registers and memory are left as they were unless slot 145
		/// supplies a hook.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005FE14_Orig(CpuContext c, IMemory m)
	{
	}

	[HookSlot(146)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ___17AIState_NonActive(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[146];
		if (__hook != null) { __hook(c, m); return; }
		___17AIState_NonActive_Orig(c, m);
	}
		[MethodImpl(MethodImplOptions.NoInlining)]
public static void ___17AIState_NonActive_Orig(CpuContext c, IMemory m)
	{
		// A0 points to a state object whose first word points to another object. The byte at
		// offset 0x91 of that second object is a flag that `ReleaseCops__15AIHigh_BTC_Perp` checks
		// later.
		var ram = (PSMemory)m;
		uint _old_sp = c.SP;
		c.SP -= 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _old_sp);
		c.V0 = 0x80050000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		uint _old_002 = c.V0;
		// 0x80050000 + 0x56F4 = 0x800556F4, a value stored into the word at A0+4.
		c.V0 += 0x56F4u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x56F4, c.V0, _old_002);
		ram.WriteU32(c.SP + 16, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
		// Both branches below overwrite this word with 0x80055714, so 0x800556F4 is only held for
		// the short span between the two stores.
		ram.WriteU32(c.A0 + 4, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
		c.V0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		c.V1 = ram.ReadU32(c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
		uint _old_005 = c.A1;
		// Only bit 0 of A1 chooses the branch. For example, A1=2 becomes 0 and skips the call,
		// while A1=3 becomes 1 and calls `func_80070330` with A0 unchanged and A1=1.
		c.A1 &= 1;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)0x1, c.A1, _old_005);
		// Writes 1 as a byte; the PGXP step invalidates the tracked memory at that address instead
		// of recording a value.
		ram.WriteU8(c.V1 + 0x91, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x91, c.V0);
		c.V0 = 0x80050000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		uint _old_008 = c.V0;
		c.V0 += 0x5714u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5714, c.V0, _old_008);
		if (c.A1 == 0)
		{
			ram.WriteU32(c.A0 + 4, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
		}
		else
		{
			ram.WriteU32(c.A0 + 4, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
			c.RA = 0x8005FE58u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80070330(c, m);
		}
		c.RA = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
		uint _old_sp_41 = c.SP;
		c.SP += 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp_41);
	}

	[HookSlot(147)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005FE68(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[147];
		if (__hook != null) { __hook(c, m); return; }
		func_8005FE68_Orig(c, m);
	}
		[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005FE68_Orig(CpuContext c, IMemory m)
	{
		// Puts 0 in V0, the return-value register. No frame is built because nothing is called.
		c.V0 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
	}

	[HookSlot(148)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ___12AIState_Base_8005F680(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[148];
		if (__hook != null) { __hook(c, m); return; }
		___12AIState_Base_8005F680_Orig(c, m);
	}
		[MethodImpl(MethodImplOptions.NoInlining)]
public static void ___12AIState_Base_8005F680_Orig(CpuContext c, IMemory m)
	{
		var ram = (PSMemory)m;
		uint _old_sp = c.SP;
		c.SP -= 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _old_sp);
		c.V0 = 0x80050000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		uint _old_002 = c.V0;
		// 0x80050000 + 0x5714 = 0x80055714, the same value that `___17AIState_NonActive` leaves at
		// A0+4. This routine skips that routine's intermediate store and its 0x91 flag write.
		c.V0 += 0x5714u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5714, c.V0, _old_002);
		uint _old_004 = c.A1;
		// Bit 0 of A1 decides whether `func_80070330` runs, as in `___17AIState_NonActive`.
		c.A1 &= 1;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)0x1, c.A1, _old_004);
		ram.WriteU32(c.SP + 16, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
		if (c.A1 == 0)
		{
			ram.WriteU32(c.A0 + 4, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
		}
		else
		{
			ram.WriteU32(c.A0 + 4, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4, c.V0);
			c.RA = 0x8005FE94u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_80070330(c, m);
		}
		c.RA = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
		uint _old_sp_41 = c.SP;
		c.SP += 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp_41);
	}

	[HookSlot(149)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ReleaseCops__15AIHigh_BTC_Perp(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[149];
		if (__hook != null) { __hook(c, m); return; }
		ReleaseCops__15AIHigh_BTC_Perp_Orig(c, m);
	}
		[MethodImpl(MethodImplOptions.NoInlining)]
public static void ReleaseCops__15AIHigh_BTC_Perp_Orig(CpuContext c, IMemory m)
	{
		var ram = (PSMemory)m;
		uint _old_sp = c.SP;
		// The 40-byte frame holds S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA at +32. These
		// registers carry the loop state across the call inside the loop.
		c.SP -= 40;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, _old_sp);
		ram.WriteU32(c.SP + 24, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
		c.S2 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
		ram.WriteU32(c.SP + 20, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
		c.S1 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
		c.V0 = 0x80110000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		ram.WriteU32(c.SP + 28, c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
		uint _old_004 = c.V0;
		// S3 = 0x80110000 − 9836 = 0x8010D994, the base of a word table indexed by a value read
		// from each entry.
		c.S3 = c.V0 - 9836;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)-9836, c.S3, _old_004);
		c.V0 = 0x80110000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		ram.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		uint _old_008 = c.V0;
		// S0 = 0x80110000 + 3232 = 0x80110CA0, a pointer array walked 4 bytes per pass, while S1
		// counts the entries visited from 0.
		c.S0 = c.V0 + 3232;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)3232, c.S0, _old_008);
		ram.WriteU32(c.SP + 32, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
		for (; ;)
		{
			// Interrupts are polled on every pass, so pending interrupt work can run while the
			// loop is still going.
			Interrupts.Poll(c, m);
			c.V0 = 0x80140000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// The count is reloaded from 0x80140000 − 9496 = 0x8013DAE8 on every pass, so a change
			// made during the call is seen at the next check.
			c.V0 = ram.ReadU32(c.V0 - 9496u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9496u, c.V0);
			uint _cmp_do = c.S1;
			uint _cmp_if = c.V0;
			// The comparison is signed: a count of 0 or less means the loop body never runs, but
			// the word at +0x75C is still cleared afterwards.
			c.V0 = ((int)_cmp_do < (int)_cmp_if) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, _cmp_do, _cmp_if);
			if (c.V0 == 0)
			{
				break;
			}
			c.V1 = ram.ReadU32(c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
			c.V0 = ram.ReadU32(c.V1 + 0x260);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x260, c.V0);
			uint _old_815 = c.V0;
			c.V0 &= 512;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x200, c.V0, _old_815);
			// An entry is handled only if bit 0x200 of its word at +0x260 is set and its byte at
			// +0x91 is nonzero.
			if (c.V0 != 0)
			{
				c.V0 = ram.ReadU8(c.V1 + 0x91);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				if (c.V0 != 0)
				{
					c.V0 = ram.ReadU32(c.V1 + 0x254);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x254, c.V0);
					uint _old_824 = c.V0;
					c.V0 <<= 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _old_824);
					uint _old_826 = c.V0;
					// Scales the entry's word at +0x254 to a byte offset into the table at S3. For
					// example, an index of 3 gives 0x8010D994 + 12 = 0x8010D9A0.
					c.V0 += c.S3;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, _old_826, c.S3);
					c.A0 = ram.ReadU32(c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
					// A1 passes the perp object that arrived in A0; S2 has kept it since entry
					// because A0 is reused inside the loop.
					c.A1 = c.S2;
					if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
					c.RA = 0x8005FF34u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					ReleaseAndStartChase__19AIHigh_BTC_HumanCopP15AIHigh_BTC_Perp(c, m);
				}
			}
			uint _old_832 = c.S0;
			c.S0 += 4;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, _old_832);
			uint _old_834 = c.S1;
			c.S1 += 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, _old_834);
		}
		// After every entry has been visited, the word at offset 0x75C of the object that the
		// perp's first word points to is set to 0.
		c.V0 = ram.ReadU32(c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
		ram.WriteU32(c.V0 + 0x75C, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x75C, 0);
		c.RA = ram.ReadU32(c.SP + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
		// The saved registers are reloaded from the frame before SP is raised, so the caller gets
		// its S0–S3 and RA back.
		c.S3 = ram.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
		c.S2 = ram.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
		c.S1 = ram.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
		c.S0 = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		uint _old_sp_41 = c.SP;
		c.SP += 40;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, _old_sp_41);
	}

	[HookSlot(150)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005FF68(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[150];
		if (__hook != null) { __hook(c, m); return; }
		func_8005FF68_Orig(c, m);
	}
		[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8005FF68_Orig(CpuContext c, IMemory m)
	{
		var ram = (PSMemory)m;
		uint _old_sp = c.SP;
		c.SP -= 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _old_sp);
		ram.WriteU32(c.SP + 16, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
		c.RA = 0x8005FF78u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// Forwards all argument registers unchanged; the frame only protects RA across the call.
		HandlePullOver__15AIHigh_BTC_Perp(c, m);
		c.RA = ram.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
		uint _old_sp_41 = c.SP;
		c.SP += 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _old_sp_41);
	}

	[HookSlot(151)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void IsFalseArrest__15AIHigh_BTC_Perp(CpuContext c, IMemory m)
	{
		// Slot 151 follows the same dispatch as the routines above: a registered hook replaces
		// `IsFalseArrest__15AIHigh_BTC_Perp_Orig`.
		var __hook = __HookSlots[151];
		if (__hook != null) { __hook(c, m); return; }
		IsFalseArrest__15AIHigh_BTC_Perp_Orig(c, m);
	}
}
