/*
 * Three hookable entry points for the front-end menu code, each running a registered delegate from
 * __HookSlots when one is set and otherwise running a body that works on the CpuContext registers
 * and PSMemory. The bodies keep MIPS stack-frame rules: they reserve stack space, save RA and the
 * S registers they use, and restore them before returning. DisplayHelp stores a 16-bit value into
 * a dialog object and shows it. FreeHelpShapeCluts walks a table of 32-byte entries and releases
 * every clut id it finds. Each PgxpCpu call mirrors the step before it, and only when
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Cdrom;

namespace Recompiled;

public static partial class nfs4_front
{

	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(14)]
	public static void DisplayHelp__14tFEApplications(CpuContext c, IMemory m)
	{
		// A hook fully replaces the body, so the _Orig path never runs while a hook is set.
		var __h = __HookSlots[14];
		if (__h != null) { __h(c, m); return; }
		DisplayHelp__14tFEApplications_Orig(c, m);
	}


	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void DisplayHelp__14tFEApplications_Orig(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint ___sp_old__ = c.SP;
		c.SP = c.SP - 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, ___sp_old__);
		var __t1 = c.A0;
		// A0 now points at the sub-object at offset 344. The halfword store below therefore lands
		// at offset 488 of the caller's object, and Display__11tDialogBase receives the
		// sub-object.
		c.A0 = c.A0 + 344;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(344)), c.A0, __t1);
		// RA is saved because the nested call sets RA to a new return address.
		mem.WriteU32(c.SP + 16, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
		mem.WriteU16(c.A0 + 144, (ushort)(c.A1));
		if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 144, c.A1);
		// The return address is loaded as a constant so the callee sees the same RA value a real
		// jump-and-link would leave.
		c.RA = 0x8001405Cu;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8001405Cu);
		Display__11tDialogBase(c, m);
		c.RA = mem.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
		var __tmpSp = c.SP;
		c.SP = c.SP + 24;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, __tmpSp);
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(15)]
	public static void FreeHelpShapeCluts__Fv(CpuContext c, IMemory m)
	{
		var __h = __HookSlots[15];
		if (__h != null) { __h(c, m); return; }
		FreeHelpShapeCluts__Fv_Orig(c, m);
	}


	[MethodImpl(MethodImplOptions.NoInlining)]
	public static unsafe void FreeHelpShapeCluts__Fv_Orig(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		uint ___sp_old__ = c.SP;
		c.SP = c.SP - 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, ___sp_old__);
		mem.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
		// S0 is the entry index, counting from 0 upward.
		c.S0 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
		mem.WriteU32(c.SP + 24, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
		c.S2 = 0x80050000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(18, 0x80050000u);
		mem.WriteU32(c.SP + 28, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
		mem.WriteU32(c.SP + 20, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
		do
		{
			// Interrupts are polled once per pass so long loops still service them.
			Interrupts.Poll(c, m);
			// The table base is read again on each pass, and again after the release call, instead
			// of being kept in a register.
			c.V0 = mem.ReadU32(c.S2 + 12020);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12020, c.V0);
			var __t5 = c.S0;
			// Each entry is 32 bytes. For example, index 3 gives offset 96, so the id word is at
			// base+100.
			c.S1 = c.S0 << 5;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 16, 5, c.S1, __t5);
			var __t6 = c.S1;
			var __t7 = c.V0;
			c.V1 = __t6 + __t7;
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 2, c.V1, __t6, __t7);
			c.V0 = mem.ReadU32(c.V1 + 4);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4, c.V0);
			if (c.V0 != 0)
			{
				// The whole word is tested for zero, but only its low halfword, sign-extended, is
				// passed as the clut id.
				c.A0 = unchecked((uint)(short)(mem.ReadU16(c.V1 + 4)));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 4, c.A0);
				c.RA = 0x800140B0u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800140B0u);
				nfs4_nfs4.Texture_MenuReleaseClutId__Fs(c, m);
				c.V0 = mem.ReadU32(c.S2 + 12020);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12020, c.V0);
				var __t8 = c.S1;
				var __t9 = c.V0;
				c.V0 = __t8 + __t9;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, __t8, __t9);
				// Zeroing the word lets a later call skip entries that are already freed.
				mem.WriteU32(c.V0 + 4, 0x0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 4, 0x0u);
			}
			var __t10 = c.S0;
			c.S0 = c.S0 + 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(1)), c.S0, __t10);
			var __t12 = c.S0;
			// This is a signed compare against 59, so indexes 0 to 58 are visited: 59 entries in
			// all.
			c.V0 = (uint)((int)(c.S0) < 59 ? 1 : 0);
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 59, c.V0, __t12);
		}
		while (c.V0 != 0);
		// Callee-saved registers are restored from the same slots they were written to.
		c.RA = mem.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
		c.S2 = mem.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
		c.S1 = mem.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
		c.S0 = mem.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
		var __tmpSp = c.SP;
		c.SP = c.SP + 32;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, __tmpSp);
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining), HookSlot(16)]
	public static void func_800140E8(CpuContext c, IMemory m)
	{
		var __h = __HookSlots[16];
		if (__h != null) { __h(c, m); return; }
		func_800140E8_Orig(c, m);
	}


}
