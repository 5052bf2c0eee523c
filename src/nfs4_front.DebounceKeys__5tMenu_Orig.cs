/*
 * Recompiled routines for a menu object and a screen object, each working on the emulated CPU
 * registers in CpuContext and on emulated memory cast to PSMemory. Each routine builds its own
 * stack frame by lowering SP and saving RA and any callee-saved registers, then restores them
 * before returning. Every register or memory step is mirrored to the Pgxp CPU tracker whenever
 * Pgxp.CpuTracking is on. Each entry point tagged with HookSlot first looks up a replacement
 * delegate in __HookSlots and runs it instead of the _Orig body when one is installed. The
 * loading-text routine draws two frames of text and a square, clearing two bytes in a 200-byte
 * record and writing one saved byte back into both afterwards.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using System;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {

public static partial class nfs4_front {

	/// <summary>
	/// Makes an indirect call through a table reached from the object in A0. The word at A0+8 is an
	/// index, so the object pointer is read from A0+16+index*4; an index of 2 reads A0+24. That
	/// object's word at +24 points to an entry: its signed halfword at +16 is added to the object
	/// pointer to form the new A0, and its word at +20 is the target address handed to
	/// Dispatcher.Call.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void DebounceKeys__5tMenu_Orig(CpuContext c, IMemory m) {
		var mem = (PSMemory)m;
		uint prev;
		// Reserves a 24-byte frame in which only SP+16 is used, to keep RA across the dispatched
		// call, which overwrites RA.
		c.SP -= 24u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, c.SP + unchecked((uint)24));
		mem.WriteU32(c.SP + 16u, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
		c.V0 = mem.ReadU32(c.A0 + 8u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
		prev = c.V0;
		c.V0 <<= 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
		prev = c.A0;
		c.A0 += c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, prev, c.V0);
		c.V1 = mem.ReadU32(c.A0 + 16u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16u, c.V1);
		c.V0 = mem.ReadU32(c.V1 + 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24u, c.V0);
		// The halfword is sign-extended, so the adjustment can move the object pointer backwards
		// as well as forwards.
		c.A0 = unchecked((uint)unchecked((short)mem.ReadU16(c.V0 + 16u)));
		if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
		c.V0 = mem.ReadU32(c.V0 + 20u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
		prev = c.A0;
		c.A0 = c.V1 + prev;
		if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, c.V1, prev);
		// RA is set to the address after the call site so the callee sees the return address it
		// expects.
		c.RA = 0x80025AB8;
		Dispatcher.Call(c, m, c.V0);
		c.RA = mem.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
		c.SP += 24u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - unchecked((uint)24));
	}

	/// <summary>
	/// Slot 380: a delegate installed in __HookSlots[380] replaces the original entirely, and the
	/// _Orig body runs only when no delegate is set.
	/// </summary>
	[HookSlot(380)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80025AC8(CpuContext c, IMemory m) {
		Action<CpuContext, IMemory>? f0 = __HookSlots[380];
		if (f0 != null) { f0(c, m); return; }
		func_80025AC8_Orig(c, m);
	}

	/// <summary>
	/// Has an empty body, so without a hook the call changes no register or memory.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80025AC8_Orig(CpuContext c, IMemory m) {
	}

	/// <summary>
	/// Slot 381, dispatched the same way as slot 380; its _Orig body is also empty.
	/// </summary>
	[HookSlot(381)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80025AD0(CpuContext c, IMemory m) {
		Action<CpuContext, IMemory>? f0 = __HookSlots[381];
		if (f0 != null) { f0(c, m); return; }
		func_80025AD0_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80025AD0_Orig(CpuContext c, IMemory m) {
	}

	/// <summary>
	/// Slot 382: an installed delegate runs instead of the original loading-text routine.
	/// </summary>
	[HookSlot(382)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void DisplayLoadingText__7tScreen(CpuContext c, IMemory m) {
		Action<CpuContext, IMemory>? f0 = __HookSlots[382];
		if (f0 != null) { f0(c, m); return; }
		DisplayLoadingText__7tScreen_Orig(c, m);
	}

	/// <summary>
	/// When the flag word at 0x80021C50 is non-zero, the routine only clears it and draws nothing,
	/// so a set flag suppresses exactly one call. Otherwise it selects a 200-byte record by the
	/// index word at 0x8013E6B0, saves that record's byte at +32, and zeroes the bytes at +32 and
	/// +124. It then renders two frames and writes the saved byte into both +32 and +124.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void DisplayLoadingText__7tScreen_Orig(CpuContext c, IMemory m) {
		var mem = (PSMemory)m;
		uint prev;
		c.V1 = 0x80020000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		c.V0 = mem.ReadU32(c.V1 + 7248u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 7248u, c.V0);
		// The 40-byte frame keeps RA and S0–S2 at SP+0x18..0x24, and uses SP+0x10 and SP+0x14 for
		// the fifth and sixth arguments of the drawing calls.
		c.SP -= 0x28u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x28), c.SP, c.SP + unchecked((uint)0x28));
		mem.WriteU32(c.SP + 0x24u, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24u, c.RA);
		mem.WriteU32(c.SP + 0x20u, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20u, c.S2);
		mem.WriteU32(c.SP + 0x1Cu, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1Cu, c.S1);
		mem.WriteU32(c.SP + 0x18u, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
		if (c.V0 != 0u) {
			mem.WriteU32(c.V1 + 7248u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 7248u, 0u);
		} else {
			c.S0 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
			c.A0 = 0x80120000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			c.A1 = 0x80140000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
			c.V1 = mem.ReadU32(c.A1 - 0x1950u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 0x1950u, c.V1);
			c.A0 -= 0xBCu;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-0xBC), c.A0, c.A0 + unchecked((uint)0xBC));
			// Multiplies the index by 200 using only shifts and adds: 2x+x = 3x, then 24x, 25x and
			// finally 200x. An index of 1 gives 0x8011FF44 + 200 = 0x8012000C.
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
			prev = c.V0;
			c.V0 += c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
			prev = c.V0;
			c.V0 <<= 3;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
			prev = c.V0;
			c.V0 += c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
			prev = c.V0;
			c.V0 <<= 3;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
			prev = c.V0;
			c.V0 += c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
			// S2 holds the record's byte at +32 across the loop so it can be written back once
			// drawing ends.
			c.S2 = mem.ReadU8(c.V0 + 32u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
			// S1 keeps 0x80140000 so the index at 0x8013E6B0 can be reread on every frame.
			c.S1 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
			mem.WriteU8(c.V0 + 124u, (byte)0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 124u, 0u);
			mem.WriteU8(c.V0 + 32u, (byte)0);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 32u, 0u);
			// Each pass renders one frame, and S0 counts the passes.
			while (true) {
				Interrupts.Poll(c, m);
				c.RA = 0x80025B44;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				nfs4_nfs4.Draw_StartFrameRender__Fv(c, m);
				c.A0 = mem.ReadU32(c.S1 - 0x1950u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 - 0x1950u, c.A0);
				c.RA = 0x80025B50;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				// The index at 0x8013E6B0 is reread as the argument here, and the same word is
				// later passed to Draw_StopRenderingView.
				nfs4_nfs4.func_800BEDAC(c, m);
				// Passes 638, 480, 220 and 1 in A0–A3, plus 1 and 4 as stack arguments at SP+0x10
				// and SP+0x14.
				c.A0 = unchecked((uint)(ushort)638);
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.A1 = unchecked((uint)(ushort)480);
				if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				c.A2 = unchecked((uint)(ushort)220);
				if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
				c.A3 = 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
				c.V0 = c.A3;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
				mem.WriteU32(c.SP + 0x10u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
				c.V0 = 4u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				mem.WriteU32(c.SP + 0x14u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0);
				c.RA = 0x80025B74;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
				// The same value 638 goes to TextSys_Word, and its result is passed to textpixels,
				// whose return value sizes the square drawn below.
				c.A0 = unchecked((uint)(ushort)638);
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 0x80025B7C;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				nfs4_nfs4.TextSys_Word__Fi(c, m);
				c.A0 = c.V0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
				c.RA = 0x80025B84;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				nfs4_nfs4.textpixels(c, m);
				c.A0 = 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				c.A1 = unchecked((uint)(ushort)480);
				if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				c.A2 = unchecked((uint)(ushort)220);
				if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
				prev = c.V0;
				// The fourth square argument is the negated textpixels result minus 5; a result of
				// 100 gives -105. A fifth argument of 7 goes on the stack.
				c.V0 = 0u - c.V0;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
				c.A3 = c.V0 - 5u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, unchecked((short)-5), c.A3, c.V0);
				c.V0 = 7u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				mem.WriteU32(c.SP + 0x10u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
				c.RA = 0x80025BA4;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				PSXDrawSquare__Fiiiii(c, m);
				c.A0 = mem.ReadU32(c.S1 - 0x1950u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 - 0x1950u, c.A0);
				c.RA = 0x80025BB0;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				nfs4_nfs4.Draw_StopRenderingView__Fi(c, m);
				c.RA = 0x80025BB8;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				nfs4_nfs4.Draw_StopFrameRender__Fv(c, m);
				// The incremented counter is sign-extended from 16 bits before the compare, so the
				// loop runs with S0 = 0 and 1 and stops when it reaches 2.
				c.V0 = c.S0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 1, c.V0, c.S0);
				c.S0 = c.V0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
				prev = c.V0;
				c.V0 <<= 16;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
				prev = c.V0;
				c.V0 = unchecked((uint)((int)c.V0 >> 16));
				if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
				prev = c.V0;
				c.V0 = unchecked((uint)(((int)c.V0) < 2 ? 1 : 0));
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)2), c.V0, prev);
				if (c.V0 == 0u) break;
				c.V0 = 0x80140000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
			// The record address is recomputed from the index word instead of being reused, so it
			// follows whatever index is current after the drawing calls.
			c.V0 = 0x80140000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.A0 = 0x80120000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			c.V1 = mem.ReadU32(c.V0 - 0x1950u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x1950u, c.V1);
			c.A0 -= 0xBCu;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-0xBC), c.A0, c.A0 + unchecked((uint)0xBC));
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
			prev = c.V0;
			c.V0 += c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
			prev = c.V0;
			c.V0 <<= 3;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
			prev = c.V0;
			c.V0 += c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
			prev = c.V0;
			c.V0 <<= 3;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
			prev = c.V0;
			c.V0 += c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
			// Both bytes receive the byte saved from +32, so the earlier +124 value is not put
			// back.
			mem.WriteU8(c.V0 + 124u, (byte)c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 124u, c.S2);
			mem.WriteU8(c.V0 + 32u, (byte)c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 32u, c.S2);
		}
		// RA and S0–S2 are restored on both paths, including the early flag-clearing one.
		c.RA = mem.ReadU32(c.SP + 0x24u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24u, c.RA);
		c.S2 = mem.ReadU32(c.SP + 0x20u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20u, c.S2);
		c.S1 = mem.ReadU32(c.SP + 0x1Cu);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1Cu, c.S1);
		c.S0 = mem.ReadU32(c.SP + 0x18u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
		c.SP += 0x28u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x28, c.SP, c.SP - unchecked((uint)0x28));
	}

	/// <summary>
	/// Slot 383: an installed delegate replaces GoNonInterlaced__7tScreen_Orig.
	/// </summary>
	[HookSlot(383)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void GoNonInterlaced__7tScreen(CpuContext c, IMemory m) {
		Action<CpuContext, IMemory>? f0 = __HookSlots[383];
		if (f0 != null) { f0(c, m); return; }
		GoNonInterlaced__7tScreen_Orig(c, m);
	}

}
}
