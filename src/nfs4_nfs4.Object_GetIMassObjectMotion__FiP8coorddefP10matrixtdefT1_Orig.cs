/*
 * Computes a per-record motion vector for a table of 32-byte records whose base pointer is read
 * from GP+3448. It gets an animation time and a rotation/position for the record, then divides the
 * change in position since the last call by the elapsed time. Afterwards it stores the new
 * position (record offsets 16–24) and time (offset 28), so each call measures motion against the
 * previous call for the same index. Two further entry points go through hook slots 1028 and 1029
 * and run a registered hook instead of the original body when one is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
	/// <summary>
	/// Register arguments: A0 is the record index and A1 points at three position words. A1 is
	/// passed to Anim_GetRotPos and then read. A2 is a matrix pointer handed on to that call, and
	/// A3 points at three words that receive the motion vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Object_GetIMassObjectMotion__FiP8coorddefP10matrixtdefT1_Orig(CpuContext c, IMemory m) {
		var mem = (PSMemory) m;
		c.V0 = mem.ReadU32(c.GP + 3448u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3448u, c.V0);
		uint oldSp = c.SP;
		// The 48-byte frame saves S0–S4 at 24..40 and RA at 44; SP+16 is the outgoing
		// fifth-argument slot used for Anim_GetRotPos.
		c.SP = c.SP - 48u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, oldSp);
		mem.WriteU32(c.SP + 40u, c.S4);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
		c.S4 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
		mem.WriteU32(c.SP + 36u, c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
		c.S3 = c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
		mem.WriteU32(c.SP + 28u, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
		c.S1 = c.A2;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
		mem.WriteU32(c.SP + 24u, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
		uint shiftSrc = c.S4;
		// The index times 32 is the byte offset of the record. For example, index 3 gives offset
		// 96 from the table base.
		c.S0 = c.S4 << 5;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 20, 5, c.S0, shiftSrc);
		mem.WriteU32(c.SP + 44u, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
		mem.WriteU32(c.SP + 32u, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
		uint lhs = c.S0;
		uint rhs = c.V0;
		c.V0 = lhs + rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
		// The record's first word is the argument to DrawW_GetAnimationTime, whose V0 result is
		// kept in S1 as the current time.
		c.A0 = mem.ReadU32(c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
		c.S2 = c.A3;
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
		c.RA = 0x800A6BF4u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		DrawW_GetAnimationTime__FP15Trk_AnimateInst(c, m);
		// The matrix pointer goes into the stack argument slot because only four arguments travel
		// in A0–A3.
		mem.WriteU32(c.SP + 16u, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
		c.S1 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
		c.A1 = 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		// The table base is read again because V0 now holds the returned time and V1 is not
		// preserved across calls.
		c.V1 = mem.ReadU32(c.GP + 3448u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3448u, c.V1);
		c.A2 = c.S1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
		lhs = c.S0;
		rhs = c.V1;
		c.V1 = lhs + rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, lhs, rhs);
		c.A0 = mem.ReadU32(c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
		c.A3 = c.S3;
		if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
		c.RA = 0x800A6C18u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Anim_GetRotPos__FP15Trk_AnimateInstiiP8coorddefP10matrixtdef(c, m);
		c.V0 = mem.ReadU32(c.GP + 3448u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3448u, c.V0);
		lhs = c.S0;
		rhs = c.V0;
		c.S0 = lhs + rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
		// Offset 28 holds the time stored by the previous call, so A0 becomes the signed elapsed
		// time.
		c.V0 = mem.ReadU32(c.S0 + 28u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 28u, c.V0);
		lhs = c.S1;
		rhs = c.V0;
		c.A0 = lhs - rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 17, 2, c.A0, lhs, rhs);
		// Division happens only for a strictly positive elapsed time. A zero or negative delta
		// takes the else branch and writes a zero vector.
		if ((int)c.A0 > 0) {
			c.V0 = mem.ReadU32(c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
			c.V1 = mem.ReadU32(c.S0 + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			{
				// MIPS DIV semantics: a zero divisor leaves LO/HI unchanged, and INT_MIN / -1 is
				// set explicitly so the .NET division cannot throw.
				uint num = c.V0, den = c.A0;
				if (den != 0u) {
					if (num == 0x80000000u && den == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; }
					else { c.LO = (uint)((int)num / (int)den); c.HI = (uint)((int)num % (int)den); }
				}
				if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, num, den, true);
			}
			// Raises a break for a zero divisor and, below, for INT_MIN divided by -1, after the
			// quotient has already been placed in LO.
			if (c.A0 == 0u) {
				Bios.Break(c, m);
			}
			c.At = uint.MaxValue;
			if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
			if (c.A0 != c.At) {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			} else {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
				if (c.V0 == c.At) {
					Bios.Break(c, m);
				}
			}
			// The quotient is scaled by 64. For example, x 1000 against a stored 400 over 10 time
			// units gives 600/10 = 60, and 60 << 6 = 3840 is written to out[0].
			c.V0 = c.LO;
			if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
			shiftSrc = c.V0;
			c.V0 = c.V0 << 6;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, shiftSrc);
			mem.WriteU32(c.S2, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
			// The same computation for y uses stored offset 20 and writes out[1].
			c.V0 = mem.ReadU32(c.S3 + 4u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4u, c.V0);
			c.V1 = mem.ReadU32(c.S0 + 20u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20u, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			{
				uint num = c.V0, den = c.A0;
				if (den != 0u) {
					if (num == 0x80000000u && den == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; }
					else { c.LO = (uint)((int)num / (int)den); c.HI = (uint)((int)num % (int)den); }
				}
				if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, num, den, true);
			}
			if (c.A0 == 0u) {
				Bios.Break(c, m);
			}
			c.At = uint.MaxValue;
			if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
			if (c.A0 != c.At) {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			} else {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
				if (c.V0 == c.At) {
					Bios.Break(c, m);
				}
			}
			c.V0 = c.LO;
			if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
			shiftSrc = c.V0;
			c.V0 = c.V0 << 6;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, shiftSrc);
			mem.WriteU32(c.S2 + 4u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4u, c.V0);
			// The same computation for z uses stored offset 24 and writes out[2].
			c.V0 = mem.ReadU32(c.S3 + 8u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8u, c.V0);
			c.V1 = mem.ReadU32(c.S0 + 24u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24u, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			{
				uint num = c.V0, den = c.A0;
				if (den != 0u) {
					if (num == 0x80000000u && den == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; }
					else { c.LO = (uint)((int)num / (int)den); c.HI = (uint)((int)num % (int)den); }
				}
				if (Pgxp.CpuTracking) PgxpCpu.Div(2, 4, c.HI, c.LO, num, den, true);
			}
			if (c.A0 == 0u) {
				Bios.Break(c, m);
			}
			c.At = uint.MaxValue;
			if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
			if (c.A0 != c.At) {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
			} else {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
				if (c.V0 == c.At) {
					Bios.Break(c, m);
				}
			}
			c.V0 = c.LO;
			if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
			shiftSrc = c.V0;
			c.V0 = c.V0 << 6;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, shiftSrc);
			mem.WriteU32(c.S2 + 8u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 8u, c.V0);
		} else {
			// With no forward time step, all three output words are cleared rather than left
			// stale.
			mem.WriteU32(c.S2, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2, 0u);
			mem.WriteU32(c.S2 + 4u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 4u, 0u);
			mem.WriteU32(c.S2 + 8u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 8u, 0u);
		}
		// V0 and V1 both end up holding the same record address; V0 is used for the position and
		// V1 for the time.
		c.V0 = mem.ReadU32(c.GP + 3448u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3448u, c.V0);
		shiftSrc = c.S4;
		c.V1 = c.S4 << 5;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 20, 5, c.V1, shiftSrc);
		c.A0 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
		lhs = c.V1;
		rhs = c.V0;
		c.V0 = lhs + rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
		lhs = c.V1;
		rhs = c.A0;
		c.V1 = lhs + rhs;
		if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
		// The current position is copied into the record so the next call's delta is measured from
		// here.
		c.T0 = mem.ReadU32(c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S3, c.T0);
		c.T1 = mem.ReadU32(c.S3 + 4u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S3 + 4u, c.T1);
		c.T2 = mem.ReadU32(c.S3 + 8u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S3 + 8u, c.T2);
		mem.WriteU32(c.V0 + 16u, c.T0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 + 16u, c.T0);
		mem.WriteU32(c.V0 + 20u, c.T1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 20u, c.T1);
		mem.WriteU32(c.V0 + 24u, c.T2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 + 24u, c.T2);
		// The current time is stored at offset 28 as the reference for the next elapsed-time
		// check.
		mem.WriteU32(c.V1 + 28u, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V1 + 28u, c.S1);
		// The saved registers are restored from the same frame offsets they were written to, and
		// then the frame is released.
		c.RA = mem.ReadU32(c.SP + 44u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
		c.S4 = mem.ReadU32(c.SP + 40u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
		c.S3 = mem.ReadU32(c.SP + 36u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
		c.S2 = mem.ReadU32(c.SP + 32u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
		c.S1 = mem.ReadU32(c.SP + 28u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
		c.S0 = mem.ReadU32(c.SP + 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
		oldSp = c.SP;
		c.SP = c.SP + 48u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, oldSp);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1028)]
	public static void func_800A6D70(CpuContext c, IMemory m) {
		// When a hook is registered in slot 1028 it replaces the original body entirely, and the
		// original is not called.
		Action<CpuContext, IMemory> tmpHook = __HookSlots[1028];
		if(tmpHook != null) {
			tmpHook(c, m);
			return;
		}
		func_800A6D70_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800A6D70_Orig(CpuContext c, IMemory m) {
		// The original body only sets the return value V0 to 2.
		c.V0 = 2u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1029)]
	public static void __15ObjectMultiAnimP8coorddefP7AnimDefP19Trk_CollideBoomInstP13Trk_ObjectDefP13Trk_SimObjectP23ObjectFinishedMultiAnim(CpuContext c, IMemory m) {
		// Same dispatch as above, using slot 1029: a registered hook replaces the _Orig body,
		// which is otherwise called with the unchanged context.
		Action<CpuContext, IMemory> tmpHook = __HookSlots[1029];
		if(tmpHook != null) {
			tmpHook(c, m);
			return;
		}
		__15ObjectMultiAnimP8coorddefP7AnimDefP19Trk_CollideBoomInstP13Trk_ObjectDefP13Trk_SimObjectP23ObjectFinishedMultiAnim_Orig(c, m);
	}
}
