/*
 * Tests whether a point lies close enough to an object along two directions stored in the object,
 * leaving 1 in V0 when it does and 0 when it does not. Each public method is a dispatcher: it runs
 * a replacement registered in its hook slot, or else its _Orig body. The _Orig body works on an
 * emulated CPU context and memory. Arguments arrive in A0 (object address), A1 (point address) and
 * A2 (an extra radius), and callee-saved registers are kept in a 56-byte stack frame. The point's
 * offset from the object, with its middle component forced to zero, is combined through fixedmult
 * with the vector at object offsets 240..248. The absolute value of that sum is checked against
 * the radius at 308 plus the extra radius. Only when that check passes is the same test repeated
 * with the vector at 264..272 and the radius at 316.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Modding;
namespace Recompiled;


public static unsafe partial class nfs4_nfs4 {
	/// <summary>
	/// A non-null delegate in __HookSlots[721] replaces the whole body, so the _Orig code does not
	/// run. Such a hook must itself set V0 and leave SP and the saved registers as the caller
	/// expects.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(721)]
	public static void Collide_CheckAccuratePointRadiusCollision__FP13BO_tNewtonObjP8coorddefi(CpuContext c, IMemory m) {
		Action<CpuContext, IMemory> __hook = __HookSlots[721];
		if (__hook is not null) {
			__hook(c, m);
			return;
		}
		Collide_CheckAccuratePointRadiusCollision__FP13BO_tNewtonObjP8coorddefi_Orig(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Collide_CheckAccuratePointRadiusCollision__FP13BO_tNewtonObjP8coorddefi_Orig(CpuContext c, IMemory m) {
		// The cast on the next line throws if m is not a PSMemory, even in builds where the assert
		// is compiled out.
		Debug.Assert(m is PSMemory, "m must be a PSMemory");
		PSMemory mm = (PSMemory)m;
		
		// Prologue
		uint _start_sp = c.SP;
		// The frame holds S0 to S3 and RA at SP+32..48, and scratch values at SP+16, +20 and +24.
		// The same 56 bytes must be released at the end, or every later stack access by the caller
		// shifts.
		c.SP = c.SP - 56;
		// Every CpuTracking line mirrors the register or memory step just before it. If a step is
		// changed, its tracking call must be changed to match.
		if (CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, _start_sp);
		
		mm.WriteU32(c.SP + 40, c.S2);
		if (CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
		// The object pointer moves to S2 because A0 is reused as a fixedmult argument. Every later
		// field read goes through S2.
		c.S2 = c.A0;
		if (CpuTracking) PgxpCpu.Move(18, 4, c.S2);
		
		mm.WriteU32(c.SP + 48, c.RA);
		if (CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
		mm.WriteU32(c.SP + 44, c.S3);
		if (CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
		mm.WriteU32(c.SP + 36, c.S1);
		if (CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
		mm.WriteU32(c.SP + 32, c.S0);
		if (CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
		
		// The X offset is the word at point+0 minus the word at object+160. The subtraction wraps
		// in uint.
		c.A0 = mm.ReadU32(c.A1);
		if (CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
		c.V0 = mm.ReadU32(c.S2 + 160);
		if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 160, c.V0);
		uint pointX = c.A0;
		uint objX = c.V0;
		c.A0 = pointX - objX;
		if (CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, pointX, objX);
		mm.WriteU32(c.SP + 16, c.A0);
		if (CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
		
		c.V0 = mm.ReadU32(c.A1 + 8);
		if (CpuTracking) PgxpCpu.Lw(2, c.A1 + 8, c.V0);
		c.V1 = mm.ReadU32(c.S2 + 168);
		if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 168, c.V1);
		
		// The middle scratch slot is written as 0, so the word at point+4 is never read. Each
		// product with the middle vector component still goes through fixedmult, with zero as its
		// input.
		mm.WriteU32(c.SP + 20, 0);
		if (CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
		uint pointZ = c.V0;
		uint objZ = c.V1;
		c.V0 = pointZ - objZ;
		if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, pointZ, objZ);
		mm.WriteU32(c.SP + 24, c.V0);
		if (CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
		
		// For the first call, A0 still holds the X offset from the subtraction above, and A1 gets
		// the vector's first component.
		c.A1 = mm.ReadU32(c.S2 + 240);
		if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 240, c.A1);
		// S3 keeps the extra radius from A2 so both radius checks can add it after the calls.
		c.S3 = c.A2;
		if (CpuTracking) PgxpCpu.Move(19, 6, c.S3);
		// RA is loaded with the return-site constant before each fixedmult call, and fixedmult
		// leaves its product in V0.
		c.RA = 0x80092214;
		if (CpuTracking) PgxpCpu.Const(31, c.RA);
		fixedmult(c, mm);
		c.A0 = mm.ReadU32(c.SP + 20);
		if (CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
		c.A1 = mm.ReadU32(c.S2 + 244);
		if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 244, c.A1);
		// S0 and S1 collect the first two products across the later calls, and the third product
		// is added straight from V0.
		c.S0 = c.V0;
		if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
		c.RA = 0x80092224;
		if (CpuTracking) PgxpCpu.Const(31, c.RA);
		fixedmult(c, mm);
		c.A0 = mm.ReadU32(c.SP + 24);
		if (CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
		c.A1 = mm.ReadU32(c.S2 + 248);
		if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 248, c.A1);
		c.S1 = c.V0;
		if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
		c.RA = 0x80092234;
		if (CpuTracking) PgxpCpu.Const(31, c.RA);
		fixedmult(c, mm);
		uint dotX = c.S0;
		uint dotY = c.S1;
		c.S0 = dotX + dotY;
		if (CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, dotX, dotY);
		uint dotXY = c.S0;
		uint dotZ = c.V0;
		c.S0 = dotXY + dotZ;
		if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, dotXY, dotZ);
		// The signed sign test builds an absolute value. The positive branch recomputes the same
		// three products, so the sum is unchanged. The other branch recomputes them and negates.
		// For example, a sum of -30 becomes 30.
		if ((int)c.S0 > 0) {
			c.A0 = mm.ReadU32(c.SP + 16);
			if (CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
			c.A1 = mm.ReadU32(c.S2 + 240);
			if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 240, c.A1);
			c.RA = 0x80092254;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, mm);
			c.A0 = mm.ReadU32(c.SP + 20);
			if (CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
			c.A1 = mm.ReadU32(c.S2 + 244);
			if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 244, c.A1);
			c.S0 = c.V0;
			if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			c.RA = 0x80092264;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, mm);
			c.A0 = mm.ReadU32(c.SP + 24);
			if (CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
			c.A1 = mm.ReadU32(c.S2 + 248);
			if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 248, c.A1);
			c.S1 = c.V0;
			if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
			c.RA = 0x80092274;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, mm);
			uint distX = c.S0;
			uint distY = c.S1;
			c.S0 = distX + distY;
			if (CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, distX, distY);
			uint distXY = c.S0;
			uint distZ = c.V0;
			c.S0 = distXY + distZ;
			if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, distXY, distZ);
		} else {
			c.A0 = mm.ReadU32(c.SP + 16);
			if (CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
			c.A1 = mm.ReadU32(c.S2 + 240);
			if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 240, c.A1);
			c.RA = 0x80092290;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, mm);
			c.A0 = mm.ReadU32(c.SP + 20);
			if (CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
			c.A1 = mm.ReadU32(c.S2 + 244);
			if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 244, c.A1);
			c.S0 = c.V0;
			if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			c.RA = 0x800922A0;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, mm);
			c.A0 = mm.ReadU32(c.SP + 24);
			if (CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
			c.A1 = mm.ReadU32(c.S2 + 248);
			if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 248, c.A1);
			c.S1 = c.V0;
			if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
			c.RA = 0x800922B0;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, mm);
			uint distX = c.S0;
			uint distY = c.S1;
			c.S0 = distX + distY;
			if (CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, distX, distY);
			uint distXY = c.S0;
			uint distZ = c.V0;
			c.S0 = distXY + distZ;
			if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, distXY, distZ);
			// The negation is uint subtraction. A sum of exactly 0x80000000 stays the same and
			// still reads as negative in the signed comparison below.
			uint zero = 0;
			uint dist = c.S0;
			c.S0 = zero - dist;
			if (CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, zero, dist);
		}
		// Worked example: radius 20 plus extra radius 5 gives a limit of 25. A distance of 30
		// makes 25 < 30 true, so the method returns 0. A distance of 25 passes on to the second
		// test.
		c.V0 = mm.ReadU32(c.S2 + 308);
		if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 308, c.V0);
		uint radius = c.V0;
		uint extraRadius = c.S3;
		c.V0 = radius + extraRadius;
		if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, radius, extraRadius);
		uint limit = c.V0;
		uint distance = c.S0;
		c.V0 = (uint)((int)limit < (int)distance ? 1 : 0);
		if (CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, limit, distance);
		// A point outside the first band returns 0 straight away, and the second vector is never
		// read.
		if (c.V0 != 0) {
			c.V0 = 0;
			if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		} else {
			// V0 is cleared here but is always overwritten by the second test's result.
			c.V0 = 0;
			if (CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			c.A0 = mm.ReadU32(c.SP + 16);
			if (CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
			// The same scratch offsets (X, 0, Z) are reused, now against the vector at object
			// offsets 264..272.
			c.A1 = mm.ReadU32(c.S2 + 264);
			if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 264, c.A1);
			c.RA = 0x800922E4;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, mm);
			c.A0 = mm.ReadU32(c.SP + 20);
			if (CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
			c.A1 = mm.ReadU32(c.S2 + 268);
			if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 268, c.A1);
			c.S0 = c.V0;
			if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
			c.RA = 0x800922F4;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, mm);
			c.A0 = mm.ReadU32(c.SP + 24);
			if (CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
			c.A1 = mm.ReadU32(c.S2 + 272);
			if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 272, c.A1);
			c.S1 = c.V0;
			if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
			c.RA = 0x80092304;
			if (CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, mm);
			uint sideDotX = c.S0;
			uint sideDotY = c.S1;
			c.S0 = sideDotX + sideDotY;
			if (CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, sideDotX, sideDotY);
			uint sideDotXY = c.S0;
			uint sideDotZ = c.V0;
			c.S0 = sideDotXY + sideDotZ;
			if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, sideDotXY, sideDotZ);
			// This is the same absolute-value pattern as the first test: the positive branch keeps
			// the sum, and the other branch negates it.
			if ((int)c.S0 > 0) {
				c.A0 = mm.ReadU32(c.SP + 16);
				if (CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
				c.A1 = mm.ReadU32(c.S2 + 264);
				if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 264, c.A1);
				c.RA = 0x80092324;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				fixedmult(c, mm);
				c.A0 = mm.ReadU32(c.SP + 20);
				if (CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
				c.A1 = mm.ReadU32(c.S2 + 268);
				if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 268, c.A1);
				c.S0 = c.V0;
				if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
				c.RA = 0x80092334;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				fixedmult(c, mm);
				c.A0 = mm.ReadU32(c.SP + 24);
				if (CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
				c.A1 = mm.ReadU32(c.S2 + 272);
				if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 272, c.A1);
				c.S1 = c.V0;
				if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
				c.RA = 0x80092344;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				fixedmult(c, mm);
				uint sideX = c.S0;
				uint sideY = c.S1;
				c.S0 = sideX + sideY;
				if (CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, sideX, sideY);
				uint sideXY = c.S0;
				uint sideZ = c.V0;
				c.S0 = sideXY + sideZ;
				if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, sideXY, sideZ);
			} else {
				c.A0 = mm.ReadU32(c.SP + 16);
				if (CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
				c.A1 = mm.ReadU32(c.S2 + 264);
				if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 264, c.A1);
				c.RA = 0x80092360;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				fixedmult(c, mm);
				c.A0 = mm.ReadU32(c.SP + 20);
				if (CpuTracking) PgxpCpu.Lw(4, c.SP + 20, c.A0);
				c.A1 = mm.ReadU32(c.S2 + 268);
				if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 268, c.A1);
				c.S0 = c.V0;
				if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
				c.RA = 0x80092370;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				fixedmult(c, mm);
				c.A0 = mm.ReadU32(c.SP + 24);
				if (CpuTracking) PgxpCpu.Lw(4, c.SP + 24, c.A0);
				c.A1 = mm.ReadU32(c.S2 + 272);
				if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 272, c.A1);
				c.S1 = c.V0;
				if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
				c.RA = 0x80092380;
				if (CpuTracking) PgxpCpu.Const(31, c.RA);
				fixedmult(c, mm);
				uint sideX = c.S0;
				uint sideY = c.S1;
				c.S0 = sideX + sideY;
				if (CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, sideX, sideY);
				uint sideXY = c.S0;
				uint sideZ = c.V0;
				c.S0 = sideXY + sideZ;
				if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, sideXY, sideZ);
				uint sideZero = 0;
				uint sideDist = c.S0;
				c.S0 = sideZero - sideDist;
				if (CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, sideZero, sideDist);
			}
			// The second limit is the word at object+316 plus the same extra radius kept in S3.
			c.V0 = mm.ReadU32(c.S2 + 316);
			if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 316, c.V0);
			uint sideRadius = c.V0;
			uint sideExtraRadius = c.S3;
			c.V0 = sideRadius + sideExtraRadius;
			if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, sideRadius, sideExtraRadius);
			uint sideLimit = c.V0;
			uint sideDistance = c.S0;
			c.V0 = (uint)((int)sideLimit < (int)sideDistance ? 1 : 0);
			if (CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, sideLimit, sideDistance);
			uint outside = c.V0;
			// XOR with 1 turns the "beyond limit" flag into the result. V0 becomes 1 when the
			// signed distance is at most the limit, and 0 otherwise.
			c.V0 = c.V0 ^ 1;
			if (CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, outside);
		}
		// Saved registers are read back through the current SP, so SP is released only after all
		// the reads.
		c.RA = mm.ReadU32(c.SP + 48);
		if (CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
		c.S3 = mm.ReadU32(c.SP + 44);
		if (CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
		c.S2 = mm.ReadU32(c.SP + 40);
		if (CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
		c.S1 = mm.ReadU32(c.SP + 36);
		if (CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
		c.S0 = mm.ReadU32(c.SP + 32);
		if (CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
		
		uint _end_sp = c.SP;
		c.SP = c.SP + 56;
		if (CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, _end_sp);
		return;
	}
	
	/// <summary>
	/// This dispatcher follows the same pattern for slot 722. A registered delegate runs instead of
	/// the _Orig body.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(722)]
	public static void Collide_CheckMeForCollisions__FP13BO_tNewtonObj(CpuContext c, IMemory m) {
		Action<CpuContext, IMemory> __hook = __HookSlots[722];
		if (__hook is not null) {
			__hook(c, m);
			return;
		}
		Collide_CheckMeForCollisions__FP13BO_tNewtonObj_Orig(c, m);
	}
}
