/*
 * Updates one object's vertical state on each call. After a gate on byte +145 and
 * Sched_ExecuteCheck, it probes the ground, subtracts a gravity term from +176, and then takes the
 * contact, landing or airborne route, chosen by +392's entry value and the counter at +380. Object
 * fields go through S2, while the 128-byte frame holds callee arguments, the probe vector and the
 * words Sched_ExecuteCheck leaves at SP+80 and SP+84. Values carried between calls stay in the
 * object: height at +384, S3 at +388, the smoothed value at +372 and the counter at +380.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
public static partial class nfs4_nfs4
{
	/// <summary>
	/// <para>Newton_ApplyTheLawOfGravity__FP13BO_tNewtonObj</para>
	/// <para>BO_tNewtonObj</para>
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Newton_ApplyTheLawOfGravity__FP13BO_tNewtonObj_Orig(CpuContext c, IMemory m)
	{
		// Runs once per object per call, with S2 holding the object pointer (passed in A0)
		// throughout. If byte +145 is zero, or Sched_ExecuteCheck returns zero, nothing is touched
		// except the saved and restored registers. Otherwise byte +144 selects either the full
		// ground probe (values 0 and 1) or the fast probe (2 and up). Every route ends at the
		// shared epilogue, which restores RA and S0–S5 from SP+96..120 and releases the 128-byte
		// frame.
		PSMemory b = (PSMemory)m;
		// Each of these locals keeps an operand's value from before its register is overwritten.
		// The PgxpCpu calls need the old inputs next to the new result, for example entrySp for
		// the frame allocation and newElevation and prevElevation for the height delta.
		uint spFor80, spFor84, spFor88, stateByte, spForFastProbe, fastElevation, heightOffset, spForProbe, mulA, mulB;
		long product1;
		uint newElevation, prevElevation, elevDelta, scaleFactor;
		long product2;
		uint velY1, gravity1, spForNormal, sumA, sumB, sumC, sumD, zeroA, negX, zeroB, negZ, prevSmooth, times8, once, accelNow, accelPrev, smoothA, smoothB, spForProbeA, spForProbeB, roundUp8, beforeShift3, bounce1, mulC, mulD;
		long product3;
		uint airTime, airStep, velY2, gravity2, flags608, accel, velY3, zeroC, limitA, load1, spForPlane, planeY, limitB, impact1, limitCBase, limitC, impact2, load2, loopIndex, sumWheels, wheelLoad, loopNext, wheelPtr, wheelPtrAfter, sumDouble1, sumDouble2, doubled, single, roundUp4a, beforeShift2a, accelB, quarter, impactBase, posY1, bounce2, limitD, impact3, bounce3, bounce4, posY2, bounce5, flags608b, zeroD, limitE, load3, limitFBase, limitF, accelC, limitG, accelD, zeroE, zeroF, zeroG, limitHBase, limitH, dist1, roundUp4b, beforeShift2b, limitIBase, limitI, dist2, signSourceA, signSourceB, halfBase, signBit, beforeShift1, objBase, posY3, groundY, limitJ, heightAbove, zeroH, velYa, zeroI, velYb, exitSp;
		// Frame layout for the 128 bytes: SP+16..28 holds the fifth to eighth arguments for
		// Sched_ExecuteCheck. SP+32..40 is the probe output and SP+48..56 a copy of it. SP+64..72
		// is the plane for the collision test, SP+80..88 the check's output words, and SP+96..120
		// the saved RA and S0–S5.
		uint entrySp = c.SP;
		c.SP = c.SP - 128;
		// Whenever Pgxp.CpuTracking is on, each register or memory step below is followed by a
		// matching PgxpCpu call with the same register numbers, result and prior operands. With
		// tracking off, only the register and memory effects happen.
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi(Registers.SP, Registers.SP, -128, c.SP, entrySp);
		// S2 must be saved before the next step overwrites it with the object pointer. The
		// epilogue reloads it from this slot.
		b.WriteU32(c.SP + 104, c.S2);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(Registers.S2, c.SP + 104, c.S2);
		// From here on S2 is the object pointer. Every callee that needs the object gets it as a
		// fresh copy in A0, because A0 is reused for other arguments between calls.
		c.S2 = c.A0;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move(Registers.S2, Registers.A0, c.S2);
		// RA has to be saved because each call below loads RA with its own fixed value first. The
		// epilogue restores the caller's RA from this slot.
		b.WriteU32(c.SP + 120, c.RA);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(Registers.RA, c.SP + 120, c.RA);
		b.WriteU32(c.SP + 116, c.S5);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(Registers.S5, c.SP + 116, c.S5);
		b.WriteU32(c.SP + 112, c.S4);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(Registers.S4, c.SP + 112, c.S4);
		b.WriteU32(c.SP + 108, c.S3);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(Registers.S3, c.SP + 108, c.S3);
		b.WriteU32(c.SP + 100, c.S1);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(Registers.S1, c.SP + 100, c.S1);
		b.WriteU32(c.SP + 96, c.S0);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(Registers.S0, c.SP + 96, c.S0);
		// The byte is read unsigned, so any non-zero value at +145 lets the object through to the
		// scheduling check.
		c.V0 = b.ReadU8(c.S2 + 145);
		if (Pgxp.CpuTracking)
			PgxpCpu.Invalidate(Registers.V0);
		// S5 is set to 18432 on both paths. Only the non-zero path uses it, as the multiplier for
		// the word at SP+84.
		if (c.V0 == 0)
		{
			c.S5 = 18432;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(Registers.S5, c.S5);
		}
		else
		{
			c.S5 = 18432;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(Registers.S5, c.S5);
			// SP+80, SP+84 and SP+88 are handed to Sched_ExecuteCheck as the fifth to seventh
			// arguments, and the word at +1884 as the eighth. This method never writes SP+80 or
			// SP+84 itself, so the values read from them later are whatever that call left there.
			spFor80 = c.SP;
			c.V0 = c.SP + 80;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(Registers.V0, Registers.SP, 80, c.V0, spFor80);
			b.WriteU32(c.SP + 16, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(Registers.V0, c.SP + 16, c.V0);
			spFor84 = c.SP;
			c.V0 = c.SP + 84;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(Registers.V0, Registers.SP, 84, c.V0, spFor84);
			b.WriteU32(c.SP + 20, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(Registers.V0, c.SP + 20, c.V0);
			spFor88 = c.SP;
			c.V0 = c.SP + 88;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(Registers.V0, Registers.SP, 88, c.V0, spFor88);
			b.WriteU32(c.SP + 24, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(Registers.V0, c.SP + 24, c.V0);
			c.V0 = b.ReadU32(c.S2 + 1884);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Registers.V0, c.S2 + 1884, c.V0);
			// Sched_ExecuteCheck gets A0 = 1 and A1 = 3 as constants, A2 = the word at +140, and
			// A3 = the first word of the object itself. The stack slots set above carry the
			// remaining arguments.
			c.A0 = 1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(Registers.A0, c.A0);
			b.WriteU32(c.SP + 28, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(Registers.V0, c.SP + 28, c.V0);
			c.A2 = b.ReadU32(c.S2 + 140);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Registers.A2, c.S2 + 140, c.A2);
			c.A3 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(Registers.A3, c.S2, c.A3);
			c.A1 = 3;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(Registers.A1, c.A1);
			c.RA = 2148155968u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(Registers.RA, c.RA);
			Sched_ExecuteCheck__FiiiiPiN24i(c, m);
			// A zero result skips all ground, gravity and landing work for this object on this
			// call.
			if (c.V0 != 0)
			{
				c.V0 = b.ReadU8(c.S2 + 144);
				if (Pgxp.CpuTracking)
					PgxpCpu.Invalidate(Registers.V0);
				stateByte = c.V0;
				// Unsigned compare, so only state bytes 0 and 1 take the full probe; every larger
				// value takes the fast branch.
				c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sltiu(Registers.V0, Registers.V0, 2, c.V0, stateByte);
				if (c.V0 != 0)
				{
					// The full probe gets the object in A0 and the SP+32 output buffer in A1.
					c.A0 = c.S2;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
					spForProbe = c.SP;
					c.A1 = c.SP + 32;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Registers.A1, Registers.SP, 32, c.A1, spForProbe);
					c.RA = 2148156040u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(Registers.RA, c.RA);
					// Returns a height in V0 and fills three words at SP+32..40, which are read
					// below as the probe's vector.
					Newton_FindGroundElevationAndNormal__FP13BO_tNewtonObjP8coorddef(c, m);
					// This starts the gravity term: the low word of [SP+84] × 18432 becomes
					// fixedmult's first argument, with the word at +148 as its second. For
					// example, [SP+84] = 2 gives 36864. The product is taken from LO before the
					// height delta's multiply overwrites LO and HI.
					c.A0 = b.ReadU32(c.SP + 84);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A0, c.SP + 84, c.A0);
					mulA = c.A0;
					mulB = c.S5;
					product1 = (long)(int)mulA * (long)(int)mulB;
					c.LO = (uint)product1;
					c.HI = (uint)(product1 >> 32);
					if (Pgxp.CpuTracking)
						PgxpCpu.Mult(Registers.A0, Registers.S5, c.HI, c.LO, mulA, mulB, true);
					c.T0 = b.ReadU32(c.SP + 32);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.T0, c.SP + 32, c.T0);
					c.T1 = b.ReadU32(c.SP + 36);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.T1, c.SP + 36, c.T1);
					c.T2 = b.ReadU32(c.SP + 40);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.T2, c.SP + 40, c.T2);
					// SP+48..56 keeps a copy of the probe vector for the shadow-matrix call. SP+32
					// is reused later as an argument to the plane test.
					b.WriteU32(c.SP + 48, c.T0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.T0, c.SP + 48, c.T0);
					b.WriteU32(c.SP + 52, c.T1);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.T1, c.SP + 52, c.T1);
					b.WriteU32(c.SP + 56, c.T2);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.T2, c.SP + 56, c.T2);
					// The old height at +384 is read before the new one is stored, so the delta
					// below is this call's height minus the previous call's.
					c.A2 = b.ReadU32(c.S2 + 384);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A2, c.S2 + 384, c.A2);
					b.WriteU32(c.S2 + 384, c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.V0, c.S2 + 384, c.V0);
					// A0 has to be copied out of LO now, because the height-delta multiply that
					// follows replaces LO and HI.
					c.A0 = c.LO;
					if (Pgxp.CpuTracking)
						PgxpCpu.Mflo(Registers.A0, c.A0, c.LO);
					// [SP+80] comes from Sched_ExecuteCheck and scales the height delta.
					c.V1 = b.ReadU32(c.SP + 80);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.V1, c.SP + 80, c.V1);
					newElevation = c.V0;
					prevElevation = c.A2;
					// The subtraction wraps as unsigned, but the multiply below treats both
					// operands as signed. For example, a drop from 50 to 30 gives -20.
					c.V0 = newElevation - prevElevation;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sub(Registers.V0, Registers.V0, Registers.A2, c.V0, newElevation, prevElevation);
					elevDelta = c.V0;
					// For example, a delta of −20 with [SP+80] = 3 leaves −60 in LO, which becomes
					// S3.
					scaleFactor = c.V1;
					product2 = (long)(int)elevDelta * (long)(int)scaleFactor;
					c.LO = (uint)product2;
					c.HI = (uint)(product2 >> 32);
					if (Pgxp.CpuTracking)
						PgxpCpu.Mult(Registers.V0, Registers.V1, c.HI, c.LO, elevDelta, scaleFactor, true);
					// S4 holds the value at +392 as it was on entry. Its thresholds below (13107,
					// then 2621) pick contact or airborne handling and whether the settle step
					// runs. Some branches rewrite +392 without updating S4.
					c.S4 = b.ReadU32(c.S2 + 392);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.S4, c.S2 + 392, c.S4);
					c.A1 = b.ReadU32(c.S2 + 148);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A1, c.S2 + 148, c.A1);
					// S3 is the low word of delta × [SP+80]. The rest of the method uses it as the
					// vertical value written into +176, +388 and +372.
					c.S3 = c.LO;
					if (Pgxp.CpuTracking)
						PgxpCpu.Mflo(Registers.S3, c.S3, c.LO);
					c.RA = 2148156120u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(Registers.RA, c.RA);
					fixedmult(c, m);
					c.V1 = b.ReadU32(c.S2 + 176);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.V1, c.S2 + 176, c.V1);
					// A0 is loaded with +252 before gravity is subtracted, so the following
					// fixedmult multiplies +252 by the probe's first word. In the same way, +256
					// pairs with the second word and +260 with the third.
					c.A0 = b.ReadU32(c.S2 + 252);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A0, c.S2 + 252, c.A0);
					// Gravity is subtracted from +176 on every full-probe call. The airborne
					// branch subtracts it a second time with the same inputs.
					velY1 = c.V1;
					gravity1 = c.V0;
					c.V1 = velY1 - gravity1;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sub(Registers.V1, Registers.V1, Registers.V0, c.V1, velY1, gravity1);
					// From here, +176 holds the old value minus this call's gravity. The landing
					// math and the airborne branch both read it in that state.
					b.WriteU32(c.S2 + 176, c.V1);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.V1, c.S2 + 176, c.V1);
					c.A1 = b.ReadU32(c.SP + 32);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A1, c.SP + 32, c.A1);
					c.RA = 2148156148u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(Registers.RA, c.RA);
					fixedmult(c, m);
					c.A0 = b.ReadU32(c.S2 + 256);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A0, c.S2 + 256, c.A0);
					c.A1 = b.ReadU32(c.SP + 36);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A1, c.SP + 36, c.A1);
					c.S0 = c.V0;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(Registers.S0, Registers.V0, c.S0);
					c.RA = 2148156164u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(Registers.RA, c.RA);
					fixedmult(c, m);
					c.A0 = b.ReadU32(c.S2 + 260);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A0, c.S2 + 260, c.A0);
					c.A1 = b.ReadU32(c.SP + 40);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A1, c.SP + 40, c.A1);
					c.S1 = c.V0;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(Registers.S1, Registers.V0, c.S1);
					c.RA = 2148156180u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(Registers.RA, c.RA);
					fixedmult(c, m);
					// Shadow-matrix arguments: A0 is the object, A1 is SP+48 (the saved probe
					// vector) and A2 is the dot-product sum also stored at +300.
					c.A0 = c.S2;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
					spForNormal = c.SP;
					c.A1 = c.SP + 48;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Registers.A1, Registers.SP, 48, c.A1, spForNormal);
					// S0 + S1 + V0 is the dot product of the three words at +252..260 with the
					// probe vector. It is stored at +300 and read again as a load value against
					// 45875, 13107 and 58982.
					sumA = c.S0;
					sumB = c.S1;
					c.S0 = sumA + sumB;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(Registers.S0, Registers.S0, Registers.S1, c.S0, sumA, sumB);
					sumC = c.S0;
					sumD = c.V0;
					c.S0 = sumC + sumD;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(Registers.S0, Registers.S0, Registers.V0, c.S0, sumC, sumD);
					c.A2 = c.S0;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(Registers.A2, Registers.S0, c.A2);
					b.WriteU32(c.S2 + 300, c.A2);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.A2, c.S2 + 300, c.A2);
					c.RA = 2148156208u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(Registers.RA, c.RA);
					Newton_CalculateGroundShadowMatrix__FP13BO_tNewtonObjP8coorddefi(c, m);
					// The two words at +172 and +180 give the distance stored at +192. The S3
					// split near the end of the contact route reads that distance.
					c.A0 = b.ReadU32(c.S2 + 172);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A0, c.S2 + 172, c.A0);
					c.A1 = b.ReadU32(c.S2 + 180);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A1, c.S2 + 180, c.A1);
					// Absolute values for the distance call. 0x80000000 stays negative after
					// negation.
					if ((int)c.A0 < 0)
					{
						zeroA = 0;
						negX = c.A0;
						c.A0 = zeroA - negX;
						if (Pgxp.CpuTracking)
							PgxpCpu.Sub(Registers.A0, Registers.Zero, Registers.A0, c.A0, zeroA, negX);
					}
					if ((int)c.A1 < 0)
					{
						zeroB = 0;
						negZ = c.A1;
						c.A1 = zeroB - negZ;
						if (Pgxp.CpuTracking)
							PgxpCpu.Sub(Registers.A1, Registers.Zero, Registers.A1, c.A1, zeroB, negZ);
					}
					c.RA = 2148156248u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(Registers.RA, c.RA);
					Math_BetterDist__Fii(c, m);
					// +372 and +388 are read before either is rewritten, so the smoothing uses
					// last call's smoothed value and last call's S3.
					c.A0 = b.ReadU32(c.S2 + 372);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.A0, c.S2 + 372, c.A0);
					b.WriteU32(c.S2 + 192, c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.V0, c.S2 + 192, c.V0);
					c.V0 = b.ReadU32(c.S2 + 388);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.V0, c.S2 + 388, c.V0);
					// New +372 = (7 × old + (S3 − old +388)) / 8, truncated toward zero. For
					// example, old 80 and a difference of 16 give (560 + 16) / 8 = 72.
					prevSmooth = c.A0;
					c.V1 = c.A0 << 3;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sll(Registers.V1, Registers.A0, 3, c.V1, prevSmooth);
					times8 = c.V1;
					once = c.A0;
					c.V1 = times8 - once;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sub(Registers.V1, Registers.V1, Registers.A0, c.V1, times8, once);
					accelNow = c.S3;
					accelPrev = c.V0;
					c.V0 = accelNow - accelPrev;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sub(Registers.V0, Registers.S3, Registers.V0, c.V0, accelNow, accelPrev);
					smoothA = c.V1;
					smoothB = c.V0;
					c.V0 = smoothA + smoothB;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(Registers.V0, Registers.V1, Registers.V0, c.V0, smoothA, smoothB);
					// S0 is repointed to SP+32 on both paths. The plane test below takes it as its
					// second argument.
					if ((int)c.V0 >= 0)
					{
						spForProbeA = c.SP;
						c.S0 = c.SP + 32;
						if (Pgxp.CpuTracking)
							PgxpCpu.Addi(Registers.S0, Registers.SP, 32, c.S0, spForProbeA);
					}
					else
					{
						spForProbeB = c.SP;
						c.S0 = c.SP + 32;
						if (Pgxp.CpuTracking)
							PgxpCpu.Addi(Registers.S0, Registers.SP, 32, c.S0, spForProbeB);
						// Adding 7 before the arithmetic shift makes negative sums round toward
						// zero. For example, −9 becomes (−9 + 7) >> 3 = −1, not −2.
						roundUp8 = c.V0;
						c.V0 = c.V0 + 7;
						if (Pgxp.CpuTracking)
							PgxpCpu.Addi(Registers.V0, Registers.V0, 7, c.V0, roundUp8);
					}
					beforeShift3 = c.V0;
					c.V0 = (uint)((int)c.V0 >> 3);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sra(Registers.V0, Registers.V0, 3, c.V0, beforeShift3);
					b.WriteU32(c.S2 + 372, c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.V0, c.S2 + 372, c.V0);
					// The compare is signed, so a negative +392 also counts as below 13107 and
					// takes the contact route.
					bounce1 = c.S4;
					c.V0 = (uint)((int)c.S4 < 13107 ? 1 : 0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Slti(Registers.V0, Registers.S4, 13107, c.V0, bounce1);
					// Both branches store S3 into +388, so the next call's difference uses this
					// call's S3.
					if (c.V0 != 0)
					{
						b.WriteU32(c.S2 + 388, c.S3);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Registers.S3, c.S2 + 388, c.S3);
						c.V0 = b.ReadU16(c.S2 + 380);
						if (Pgxp.CpuTracking)
							PgxpCpu.Lh(Registers.V0, c.S2 + 380, c.V0);
						// A non-zero halfword at +380 means airborne frames were accumulated, so
						// this frame is treated as a landing.
						if (c.V0 != 0)
						{
							// When bit 4 of +608 is set, Physics_FixEngineRpm runs with the object
							// in A0 before the impact is computed. Its result is not read here.
							c.V0 = b.ReadU32(c.S2 + 608);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(Registers.V0, c.S2 + 608, c.V0);
							flags608 = c.V0;
							c.V0 = c.V0 & 4;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Registers.V0, Registers.V0, 4, c.V0, flags608);
							if (c.V0 != 0)
							{
								c.A0 = c.S2;
								if (Pgxp.CpuTracking)
									PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
								c.RA = 2148156416u;
								if (Pgxp.CpuTracking)
									PgxpCpu.Const(Registers.RA, c.RA);
								Physics_FixEngineRpm__FP8Car_tObj(c, m);
							}
							// +176 already includes this call's gravity subtraction, so A2 is S3
							// minus (the old +176 minus gravity).
							c.V0 = b.ReadU32(c.S2 + 176);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(Registers.V0, c.S2 + 176, c.V0);
							c.V1 = b.ReadU32(c.S2 + 300);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(Registers.V1, c.S2 + 300, c.V1);
							accel = c.S3;
							velY3 = c.V0;
							// A2 = S3 minus the current +176. It is doubled into +400 on the
							// wheel-sum route.
							c.A2 = accel - velY3;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Registers.A2, Registers.S3, Registers.V0, c.A2, accel, velY3);
							zeroC = 0;
							c.V0 = 45875;
							if (Pgxp.CpuTracking)
								PgxpCpu.Ori(Registers.V0, Registers.Zero, 45875, c.V0, zeroC);
							limitA = c.V0;
							load1 = c.V1;
							c.V0 = (uint)((int)limitA < (int)load1 ? 1 : 0);
							if (Pgxp.CpuTracking)
								PgxpCpu.Slt(Registers.V0, Registers.V0, Registers.V1, c.V0, limitA, load1);
							// The wheel-sum route runs only when the load at +300 is above 45875.
							// Otherwise the plane-test route runs.
							if (c.V0 != 0)
							{
								// V1 starts the sum at zero, A1 counts the passes and A0 walks the
								// records, starting at the object itself.
								c.V1 = 0;
								if (Pgxp.CpuTracking)
									PgxpCpu.Move(Registers.V1, Registers.Zero, c.V1);
								c.A1 = c.V1;
								if (Pgxp.CpuTracking)
									PgxpCpu.Move(Registers.A1, Registers.V1, c.A1);
								c.A0 = c.S2;
								if (Pgxp.CpuTracking)
									PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
								// Sums the word at offset 680 of four records spaced 48 bytes
								// apart (+680, +728, +776, +824). Interrupts are polled on each
								// pass.
								while (true)
								{
									RecompOne.Runtime.Interrupts.Poll(c, m);
									c.V0 = b.ReadU32(c.A0 + 680);
									if (Pgxp.CpuTracking)
										PgxpCpu.Lw(Registers.V0, c.A0 + 680, c.V0);
									loopIndex = c.A1;
									c.A1 = c.A1 + 1;
									if (Pgxp.CpuTracking)
										PgxpCpu.Addi(Registers.A1, Registers.A1, 1, c.A1, loopIndex);
									sumWheels = c.V1;
									wheelLoad = c.V0;
									c.V1 = sumWheels + wheelLoad;
									if (Pgxp.CpuTracking)
										PgxpCpu.Add(Registers.V1, Registers.V1, Registers.V0, c.V1, sumWheels, wheelLoad);
									loopNext = c.A1;
									// The count is tested after each add and before A0 advances,
									// so the loop reads exactly four words. A1 runs 1, 2, 3, 4 and
									// breaks at 4.
									c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Slti(Registers.V0, Registers.A1, 4, c.V0, loopNext);
									if (c.V0 == 0)
									{
										break;
									}
									wheelPtr = c.A0;
									c.A0 = c.A0 + 48;
									if (Pgxp.CpuTracking)
										PgxpCpu.Addi(Registers.A0, Registers.A0, 48, c.A0, wheelPtr);
								}
								wheelPtrAfter = c.A0;
								c.A0 = c.A0 + 48;
								if (Pgxp.CpuTracking)
									PgxpCpu.Addi(Registers.A0, Registers.A0, 48, c.A0, wheelPtrAfter);
								// A sum of zero or less changes nothing further in this branch.
								if ((int)c.V1 <= 0)
								{
									sumDouble1 = c.V1;
									c.V0 = c.V1 << 1;
									if (Pgxp.CpuTracking)
										PgxpCpu.Sll(Registers.V0, Registers.V1, 1, c.V0, sumDouble1);
								}
								else
								{
									sumDouble2 = c.V1;
									c.V0 = c.V1 << 1;
									if (Pgxp.CpuTracking)
										PgxpCpu.Sll(Registers.V0, Registers.V1, 1, c.V0, sumDouble2);
									doubled = c.V0;
									single = c.V1;
									c.V0 = doubled + single;
									if (Pgxp.CpuTracking)
										PgxpCpu.Add(Registers.V0, Registers.V0, Registers.V1, c.V0, doubled, single);
									// If 3 × sum wraps negative, adding 3 keeps the divide-by-4
									// rounding toward zero. For example, a sum of 100 gives 300 >>
									// 2 = 75, which is added to S3.
									if ((int)c.V0 < 0)
									{
										roundUp4a = c.V0;
										c.V0 = c.V0 + 3;
										if (Pgxp.CpuTracking)
											PgxpCpu.Addi(Registers.V0, Registers.V0, 3, c.V0, roundUp4a);
									}
									beforeShift2a = c.V0;
									c.V0 = (uint)((int)c.V0 >> 2);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sra(Registers.V0, Registers.V0, 2, c.V0, beforeShift2a);
									// The height at +164 is read here, but it is written back only
									// after the old +392 (S4) is subtracted from it.
									c.V1 = b.ReadU32(c.S2 + 164);
									if (Pgxp.CpuTracking)
										PgxpCpu.Lw(Registers.V1, c.S2 + 164, c.V1);
									accelB = c.S3;
									quarter = c.V0;
									c.V0 = accelB + quarter;
									if (Pgxp.CpuTracking)
										PgxpCpu.Add(Registers.V0, Registers.S3, Registers.V0, c.V0, accelB, quarter);
									b.WriteU32(c.S2 + 176, c.V0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sw(Registers.V0, c.S2 + 176, c.V0);
									// The impact stored at +400 is twice A2. For example, S3 = 100
									// with +176 = 40 gives 2 × 60 = 120.
									impactBase = c.A2;
									c.V0 = c.A2 << 1;
									if (Pgxp.CpuTracking)
										PgxpCpu.Sll(Registers.V0, Registers.A2, 1, c.V0, impactBase);
									b.WriteU32(c.S2 + 400, c.V0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sw(Registers.V0, c.S2 + 400, c.V0);
									// Clearing +380 ends the landing, so the next contact frame no
									// longer enters this branch.
									b.WriteU16(c.S2 + 380, 0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sh(Registers.Zero, c.S2 + 380, 0u);
									posY1 = c.V1;
									bounce2 = c.S4;
									c.V1 = posY1 - bounce2;
									if (Pgxp.CpuTracking)
										PgxpCpu.Sub(Registers.V1, Registers.V1, Registers.S4, c.V1, posY1, bounce2);
									// S4 now holds 3276, which is written to +392 on both branches
									// below. Because 3276 is not below 2621, the later settle step
									// does not run after this landing.
									c.S4 = 3276;
									if (Pgxp.CpuTracking)
										PgxpCpu.Const(Registers.S4, c.S4);
									b.WriteU32(c.S2 + 164, c.V1);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sw(Registers.V1, c.S2 + 164, c.V1);
									// V1 takes the impact value just stored at +400, so the
									// damage-zone threshold compares against that impact.
									c.V1 = c.V0;
									if (Pgxp.CpuTracking)
										PgxpCpu.Move(Registers.V1, Registers.V0, c.V1);
									c.V0 = 1310720;
									if (Pgxp.CpuTracking)
										PgxpCpu.Lui(Registers.V0, c.V0);
									limitD = c.V0;
									impact3 = c.V1;
									// Only an impact above 1310720 (20 << 16) records a damage
									// zone. Both branches write 3276 to +392.
									c.V0 = (uint)((int)limitD < (int)impact3 ? 1 : 0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Slt(Registers.V0, Registers.V0, Registers.V1, c.V0, limitD, impact3);
									if (c.V0 == 0)
									{
										b.WriteU32(c.S2 + 392, c.S4);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(Registers.S4, c.S2 + 392, c.S4);
									}
									else
									{
										b.WriteU32(c.S2 + 392, c.S4);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(Registers.S4, c.S2 + 392, c.S4);
										// Damage-zone call: A0 = object, A1 = the impact from
										// +400, A2 = 9, A3 = 0. +408 is set to 65536 and +404 to
										// zero before the call.
										c.A0 = c.S2;
										if (Pgxp.CpuTracking)
											PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
										c.A2 = 9;
										if (Pgxp.CpuTracking)
											PgxpCpu.Const(Registers.A2, c.A2);
										c.V0 = 65536;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(Registers.V0, c.V0);
										b.WriteU32(c.S2 + 408, c.V0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(Registers.V0, c.S2 + 408, c.V0);
										b.WriteU32(c.S2 + 404, 0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(Registers.Zero, c.S2 + 404, 0u);
										c.T0 = b.ReadU32(c.S2 + 160);
										if (Pgxp.CpuTracking)
											PgxpCpu.Lw(Registers.T0, c.S2 + 160, c.T0);
										c.T1 = b.ReadU32(c.S2 + 164);
										if (Pgxp.CpuTracking)
											PgxpCpu.Lw(Registers.T1, c.S2 + 164, c.T1);
										c.T2 = b.ReadU32(c.S2 + 168);
										if (Pgxp.CpuTracking)
											PgxpCpu.Lw(Registers.T2, c.S2 + 168, c.T2);
										// The three words at +160..168 are copied to +416..424
										// before the damage-zone call.
										b.WriteU32(c.S2 + 416, c.T0);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(Registers.T0, c.S2 + 416, c.T0);
										b.WriteU32(c.S2 + 420, c.T1);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(Registers.T1, c.S2 + 420, c.T1);
										b.WriteU32(c.S2 + 424, c.T2);
										if (Pgxp.CpuTracking)
											PgxpCpu.Sw(Registers.T2, c.S2 + 424, c.T2);
										c.A1 = b.ReadU32(c.S2 + 400);
										if (Pgxp.CpuTracking)
											PgxpCpu.Lw(Registers.A1, c.S2 + 400, c.A1);
										c.A3 = 0;
										if (Pgxp.CpuTracking)
											PgxpCpu.Move(Registers.A3, Registers.Zero, c.A3);
										c.RA = 2148156740u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Const(Registers.RA, c.RA);
										Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, m);
									}
									c.A0 = c.S2;
									if (Pgxp.CpuTracking)
										PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
									c.RA = 2148156748u;
									if (Pgxp.CpuTracking)
										PgxpCpu.Const(Registers.RA, c.RA);
									// This point is reached only when the wheel sum was positive.
									// Force_IsForceOn receives the object in A0, and its V0 result
									// decides whether the impact is passed on.
									Force_IsForceOn__FP8Car_tObj(c, m);
									if (c.V0 != 0)
									{
										// Force feedback receives the impact from +400 whether or
										// not a damage zone was added.
										c.A0 = b.ReadU32(c.S2 + 400);
										if (Pgxp.CpuTracking)
											PgxpCpu.Lw(Registers.A0, c.S2 + 400, c.A0);
										c.RA = 2148156768u;
										if (Pgxp.CpuTracking)
											PgxpCpu.Const(Registers.RA, c.RA);
										func_800CBF64(c, m);
									}
								}
							}
							else
							{
								c.V1 = 0;
								if (Pgxp.CpuTracking)
									PgxpCpu.Move(Registers.V1, Registers.Zero, c.V1);
								// Plane-test arguments: A0 = object, A1 = S0 (SP+32, the probe
								// vector) and A2 = SP+64, which holds the copy of +360..368 built
								// below.
								c.A0 = c.S2;
								if (Pgxp.CpuTracking)
									PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
								c.A1 = c.S0;
								if (Pgxp.CpuTracking)
									PgxpCpu.Move(Registers.A1, Registers.S0, c.A1);
								c.T0 = b.ReadU32(c.S2 + 360);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(Registers.T0, c.S2 + 360, c.T0);
								c.T1 = b.ReadU32(c.S2 + 364);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(Registers.T1, c.S2 + 364, c.T1);
								c.T2 = b.ReadU32(c.S2 + 368);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(Registers.T2, c.S2 + 368, c.T2);
								b.WriteU32(c.SP + 64, c.T0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.T0, c.SP + 64, c.T0);
								b.WriteU32(c.SP + 68, c.T1);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.T1, c.SP + 68, c.T1);
								b.WriteU32(c.SP + 72, c.T2);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.T2, c.SP + 72, c.T2);
								c.V0 = b.ReadU32(c.SP + 68);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(Registers.V0, c.SP + 68, c.V0);
								spForPlane = c.SP;
								c.A2 = c.SP + 64;
								if (Pgxp.CpuTracking)
									PgxpCpu.Addi(Registers.A2, Registers.SP, 64, c.A2, spForPlane);
								// The plane passed to the test is the three words at +360..368,
								// with the middle word lowered by 6553.
								planeY = c.V0;
								c.V0 = c.V0 - 6553;
								if (Pgxp.CpuTracking)
									PgxpCpu.Addi(Registers.V0, Registers.V0, -6553, c.V0, planeY);
								b.WriteU32(c.SP + 68, c.V0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.V0, c.SP + 68, c.V0);
								c.RA = 2148156496u;
								if (Pgxp.CpuTracking)
									PgxpCpu.Const(Registers.RA, c.RA);
								Collide_TestWithPlane__FP13BO_tNewtonObjP8coorddefT1(c, m);
								// +400 is reread after the plane test, so the clamp works on
								// whatever value is there after that call.
								c.V1 = b.ReadU32(c.S2 + 400);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(Registers.V1, c.S2 + 400, c.V1);
								c.V0 = 327680;
								if (Pgxp.CpuTracking)
									PgxpCpu.Lui(Registers.V0, c.V0);
								// An impact of 327680 or less is not rewritten. An impact of
								// exactly 1310720 takes the upper branch and is stored back
								// unchanged.
								limitB = c.V0;
								impact1 = c.V1;
								c.V0 = (uint)((int)limitB < (int)impact1 ? 1 : 0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Slt(Registers.V0, Registers.V0, Registers.V1, c.V0, limitB, impact1);
								// After the plane test, an impact in 327681..1310719 is raised to
								// 1310720. Larger values stay as they are. For example, 400000
								// becomes 1310720, while 2000000 stays 2000000.
								if (c.V0 == 0)
								{
									c.V0 = 1245184;
									if (Pgxp.CpuTracking)
										PgxpCpu.Lui(Registers.V0, c.V0);
								}
								else
								{
									c.V0 = 1245184;
									if (Pgxp.CpuTracking)
										PgxpCpu.Lui(Registers.V0, c.V0);
									limitCBase = c.V0;
									c.V0 = c.V0 | 65535;
									if (Pgxp.CpuTracking)
										PgxpCpu.Ori(Registers.V0, Registers.V0, 65535, c.V0, limitCBase);
									limitC = c.V0;
									impact2 = c.V1;
									c.V0 = (uint)((int)limitC < (int)impact2 ? 1 : 0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Slt(Registers.V0, Registers.V0, Registers.V1, c.V0, limitC, impact2);
									if (c.V0 == 0)
									{
										c.A0 = 1310720;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(Registers.A0, c.A0);
									}
									else
									{
										c.A0 = 1310720;
										if (Pgxp.CpuTracking)
											PgxpCpu.Lui(Registers.A0, c.A0);
										c.A0 = c.V1;
										if (Pgxp.CpuTracking)
											PgxpCpu.Move(Registers.A0, Registers.V1, c.A0);
									}
									b.WriteU32(c.S2 + 400, c.A0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sw(Registers.A0, c.S2 + 400, c.A0);
								}
								c.V0 = b.ReadU32(c.S2 + 300);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(Registers.V0, c.S2 + 300, c.V0);
								// The compare is signed, so a negative load also sets +1932.
								load2 = c.V0;
								c.V0 = (uint)((int)c.V0 < 13107 ? 1 : 0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Slti(Registers.V0, Registers.V0, 13107, c.V0, load2);
								// A load below 13107 sets the word at +1932 to 1. This route does
								// not clear +380 itself.
								if (c.V0 == 0)
								{
									c.V0 = 1;
									if (Pgxp.CpuTracking)
										PgxpCpu.Const(Registers.V0, c.V0);
								}
								else
								{
									c.V0 = 1;
									if (Pgxp.CpuTracking)
										PgxpCpu.Const(Registers.V0, c.V0);
									b.WriteU32(c.S2 + 1932, c.V0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sw(Registers.V0, c.S2 + 1932, c.V0);
								}
							}
							// Both landing routes meet here. LimitAngularVelocity runs with the
							// object in A0 before the settle test.
							c.A0 = c.S2;
							if (Pgxp.CpuTracking)
								PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
							c.RA = 2148156776u;
							if (Pgxp.CpuTracking)
								PgxpCpu.Const(Registers.RA, c.RA);
							Newton_LimitAngularVelocity__FP13BO_tNewtonObj(c, m);
							// S4 is still +392's entry value here, unless the wheel-sum route
							// changed it to 3276.
							bounce3 = c.S4;
							c.V0 = (uint)((int)c.S4 < 2621 ? 1 : 0);
							if (Pgxp.CpuTracking)
								PgxpCpu.Slti(Registers.V0, Registers.S4, 2621, c.V0, bounce3);
						}
						else
						{
							// This is the contact route without a landing, taken when the counter
							// at +380 is zero. It runs the spike-belt check with the object in A0
							// and then reaches the same settle test.
							c.A0 = c.S2;
							if (Pgxp.CpuTracking)
								PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
							c.RA = 2148156792u;
							if (Pgxp.CpuTracking)
								PgxpCpu.Const(Registers.RA, c.RA);
							Newton_CheckForSpikeBelts__FP13BO_tNewtonObj(c, m);
							bounce4 = c.S4;
							c.V0 = (uint)((int)c.S4 < 2621 ? 1 : 0);
							if (Pgxp.CpuTracking)
								PgxpCpu.Slti(Registers.V0, Registers.S4, 2621, c.V0, bounce4);
						}
						// V0 gets the same constant on both outcomes. It serves as the base for
						// the word read at V0 − 3224 after the branches.
						if (c.V0 == 0)
						{
							c.V0 = 2148663296;
							if (Pgxp.CpuTracking)
								PgxpCpu.Lui(Registers.V0, c.V0);
						}
						else
						{
							c.V0 = 2148663296;
							if (Pgxp.CpuTracking)
								PgxpCpu.Lui(Registers.V0, c.V0);
							c.V0 = b.ReadU32(c.S2 + 164);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(Registers.V0, c.S2 + 164, c.V0);
							c.V1 = b.ReadU32(c.S2 + 608);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(Registers.V1, c.S2 + 608, c.V1);
							// Settle step: +392 is zeroed and the old +392 (S4) is subtracted from
							// the height at +164.
							b.WriteU32(c.S2 + 392, 0);
							if (Pgxp.CpuTracking)
								PgxpCpu.Sw(Registers.Zero, c.S2 + 392, 0u);
							// For example, +164 = 50000 with S4 = 1000 stores 49000. A negative S4
							// raises the height instead.
							posY2 = c.V0;
							bounce5 = c.S4;
							c.V0 = posY2 - bounce5;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Registers.V0, Registers.V0, Registers.S4, c.V0, posY2, bounce5);
							flags608b = c.V1;
							c.V1 = c.V1 & 1024;
							if (Pgxp.CpuTracking)
								PgxpCpu.Andi(Registers.V1, Registers.V1, 1024, c.V1, flags608b);
							// Flag 1024 at +608 skips the load check that can clear +380.
							if (c.V1 != 0)
							{
								b.WriteU32(c.S2 + 164, c.V0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.V0, c.S2 + 164, c.V0);
								c.V0 = 327680;
								if (Pgxp.CpuTracking)
									PgxpCpu.Lui(Registers.V0, c.V0);
							}
							else
							{
								b.WriteU32(c.S2 + 164, c.V0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.V0, c.S2 + 164, c.V0);
								c.V1 = b.ReadU32(c.S2 + 300);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(Registers.V1, c.S2 + 300, c.V1);
								zeroD = 0;
								c.V0 = 58982;
								if (Pgxp.CpuTracking)
									PgxpCpu.Ori(Registers.V0, Registers.Zero, 58982, c.V0, zeroD);
								// Signed compare: a load of 60000 clears +380, while 58982 or less
								// leaves it alone.
								limitE = c.V0;
								load3 = c.V1;
								c.V0 = (uint)((int)limitE < (int)load3 ? 1 : 0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Slt(Registers.V0, Registers.V0, Registers.V1, c.V0, limitE, load3);
								if (c.V0 == 0)
								{
									c.V0 = 327680;
									if (Pgxp.CpuTracking)
										PgxpCpu.Lui(Registers.V0, c.V0);
								}
								else
								{
									c.V0 = 327680;
									if (Pgxp.CpuTracking)
										PgxpCpu.Lui(Registers.V0, c.V0);
									b.WriteU16(c.S2 + 380, 0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sh(Registers.Zero, c.S2 + 380, 0u);
									c.V0 = 327680;
									if (Pgxp.CpuTracking)
										PgxpCpu.Lui(Registers.V0, c.V0);
								}
							}
							// S3 > 393215 (6 << 16 | 65535) scales the words at +172 and +180 by
							// fixedmult. S3 > 786432 uses 65470 instead of 65503.
							limitFBase = c.V0;
							c.V0 = c.V0 | 65535;
							if (Pgxp.CpuTracking)
								PgxpCpu.Ori(Registers.V0, Registers.V0, 65535, c.V0, limitFBase);
							limitF = c.V0;
							accelC = c.S3;
							c.V0 = (uint)((int)limitF < (int)accelC ? 1 : 0);
							if (Pgxp.CpuTracking)
								PgxpCpu.Slt(Registers.V0, Registers.V0, Registers.S3, c.V0, limitF, accelC);
							if (c.V0 == 0)
							{
								c.V0 = 786432;
								if (Pgxp.CpuTracking)
									PgxpCpu.Lui(Registers.V0, c.V0);
							}
							else
							{
								c.V0 = 786432;
								if (Pgxp.CpuTracking)
									PgxpCpu.Lui(Registers.V0, c.V0);
								limitG = c.V0;
								accelD = c.S3;
								c.V0 = (uint)((int)limitG < (int)accelD ? 1 : 0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Slt(Registers.V0, Registers.V0, Registers.S3, c.V0, limitG, accelD);
								if (c.V0 == 0)
								{
									zeroE = 0;
									// S0 holds the factor for both fixedmult calls. S3 of exactly
									// 786432 keeps 65503, and only larger values switch to 65470.
									c.S0 = 65503;
									if (Pgxp.CpuTracking)
										PgxpCpu.Ori(Registers.S0, Registers.Zero, 65503, c.S0, zeroE);
								}
								else
								{
									zeroF = 0;
									c.S0 = 65503;
									if (Pgxp.CpuTracking)
										PgxpCpu.Ori(Registers.S0, Registers.Zero, 65503, c.S0, zeroF);
									zeroG = 0;
									c.S0 = 65470;
									if (Pgxp.CpuTracking)
										PgxpCpu.Ori(Registers.S0, Registers.Zero, 65470, c.S0, zeroG);
								}
								// +180 is loaded before the scaled +172 is stored. Each word goes
								// through fixedmult with A1 = S0, and its result replaces it in
								// place.
								c.A0 = b.ReadU32(c.S2 + 172);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(Registers.A0, c.S2 + 172, c.A0);
								c.A1 = c.S0;
								if (Pgxp.CpuTracking)
									PgxpCpu.Move(Registers.A1, Registers.S0, c.A1);
								c.RA = 2148156904u;
								if (Pgxp.CpuTracking)
									PgxpCpu.Const(Registers.RA, c.RA);
								fixedmult(c, m);
								c.A0 = b.ReadU32(c.S2 + 180);
								if (Pgxp.CpuTracking)
									PgxpCpu.Lw(Registers.A0, c.S2 + 180, c.A0);
								c.A1 = c.S0;
								if (Pgxp.CpuTracking)
									PgxpCpu.Move(Registers.A1, Registers.S0, c.A1);
								b.WriteU32(c.S2 + 172, c.V0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.V0, c.S2 + 172, c.V0);
								c.RA = 2148156920u;
								if (Pgxp.CpuTracking)
									PgxpCpu.Const(Registers.RA, c.RA);
								fixedmult(c, m);
								b.WriteU32(c.S2 + 180, c.V0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.V0, c.S2 + 180, c.V0);
							}
							// The distance from +192 picks how much of S3 goes into +176. Above
							// 655359 it gets all of S3; from 327680 to 655359 it gets S3/2; at or
							// below 327679 it gets S3/4. All divisions truncate toward zero. For
							// example, S3 = 10 at distance 400000 stores 5.
							c.V0 = 262144;
							if (Pgxp.CpuTracking)
								PgxpCpu.Lui(Registers.V0, c.V0);
							c.V1 = b.ReadU32(c.S2 + 192);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(Registers.V1, c.S2 + 192, c.V1);
							limitHBase = c.V0;
							c.V0 = c.V0 | 65535;
							if (Pgxp.CpuTracking)
								PgxpCpu.Ori(Registers.V0, Registers.V0, 65535, c.V0, limitHBase);
							limitH = c.V0;
							dist1 = c.V1;
							c.V0 = (uint)((int)limitH < (int)dist1 ? 1 : 0);
							if (Pgxp.CpuTracking)
								PgxpCpu.Slt(Registers.V0, Registers.V0, Registers.V1, c.V0, limitH, dist1);
							if (c.V0 != 0)
							{
								c.V0 = 589824;
								if (Pgxp.CpuTracking)
									PgxpCpu.Lui(Registers.V0, c.V0);
								limitIBase = c.V0;
								c.V0 = c.V0 | 65535;
								if (Pgxp.CpuTracking)
									PgxpCpu.Ori(Registers.V0, Registers.V0, 65535, c.V0, limitIBase);
								limitI = c.V0;
								dist2 = c.V1;
								c.V0 = (uint)((int)limitI < (int)dist2 ? 1 : 0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Slt(Registers.V0, Registers.V0, Registers.V1, c.V0, limitI, dist2);
								if (c.V0 != 0)
								{
									signSourceA = c.S3;
									c.V0 = c.S3 >> 31;
									if (Pgxp.CpuTracking)
										PgxpCpu.Srl(Registers.V0, Registers.S3, 31, c.V0, signSourceA);
									b.WriteU32(c.S2 + 176, c.S3);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sw(Registers.S3, c.S2 + 176, c.S3);
								}
								else
								{
									// Adding the sign bit, which is 1 for negative values, before
									// the one-bit arithmetic shift rounds toward zero. For
									// example, S3 = −5 gives (−5 + 1) >> 1 = −2 rather than −3.
									signSourceB = c.S3;
									c.V0 = c.S3 >> 31;
									if (Pgxp.CpuTracking)
										PgxpCpu.Srl(Registers.V0, Registers.S3, 31, c.V0, signSourceB);
									halfBase = c.S3;
									signBit = c.V0;
									c.V0 = halfBase + signBit;
									if (Pgxp.CpuTracking)
										PgxpCpu.Add(Registers.V0, Registers.S3, Registers.V0, c.V0, halfBase, signBit);
									beforeShift1 = c.V0;
									c.V0 = (uint)((int)c.V0 >> 1);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sra(Registers.V0, Registers.V0, 1, c.V0, beforeShift1);
									b.WriteU32(c.S2 + 176, c.V0);
									if (Pgxp.CpuTracking)
										PgxpCpu.Sw(Registers.V0, c.S2 + 176, c.V0);
								}
							}
							else
							{
								c.V0 = 589824;
								if (Pgxp.CpuTracking)
									PgxpCpu.Lui(Registers.V0, c.V0);
								// A non-negative S3 is shifted directly. For example, 10 >> 2
								// stores 2.
								if ((int)c.S3 >= 0)
								{
									c.V0 = c.S3;
									if (Pgxp.CpuTracking)
										PgxpCpu.Move(Registers.V0, Registers.S3, c.V0);
								}
								else
								{
									c.V0 = c.S3;
									if (Pgxp.CpuTracking)
										PgxpCpu.Move(Registers.V0, Registers.S3, c.V0);
									// Adding 3 before the shift makes a negative S3 round toward
									// zero. For example, −7 becomes (−7 + 3) >> 2 = −1.
									roundUp4b = c.S3;
									c.V0 = c.S3 + 3;
									if (Pgxp.CpuTracking)
										PgxpCpu.Addi(Registers.V0, Registers.S3, 3, c.V0, roundUp4b);
								}
								beforeShift2b = c.V0;
								c.V0 = (uint)((int)c.V0 >> 2);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sra(Registers.V0, Registers.V0, 2, c.V0, beforeShift2b);
								b.WriteU32(c.S2 + 176, c.V0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.V0, c.S2 + 176, c.V0);
							}
							c.V0 = 2148663296;
							if (Pgxp.CpuTracking)
								PgxpCpu.Lui(Registers.V0, c.V0);
						}
					}
					else
					{
						b.WriteU32(c.S2 + 388, c.S3);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Registers.S3, c.S2 + 388, c.S3);
						c.A0 = b.ReadU32(c.SP + 84);
						if (Pgxp.CpuTracking)
							PgxpCpu.Lw(Registers.A0, c.SP + 84, c.A0);
						mulC = c.A0;
						mulD = c.S5;
						product3 = (long)(int)mulC * (long)(int)mulD;
						c.LO = (uint)product3;
						c.HI = (uint)(product3 >> 32);
						if (Pgxp.CpuTracking)
							PgxpCpu.Mult(Registers.A0, Registers.S5, c.HI, c.LO, mulC, mulD, true);
						c.A1 = b.ReadU32(c.S2 + 148);
						if (Pgxp.CpuTracking)
							PgxpCpu.Lw(Registers.A1, c.S2 + 148, c.A1);
						c.V0 = b.ReadU16(c.S2 + 380);
						if (Pgxp.CpuTracking)
							PgxpCpu.Lh(Registers.V0, c.S2 + 380, c.V0);
						// The step added to the counter is the halfword at SP+84. For example,
						// +380 = 3 with a step of 2 stores 5.
						c.V1 = b.ReadU16(c.SP + 84);
						if (Pgxp.CpuTracking)
							PgxpCpu.Lh(Registers.V1, c.SP + 84, c.V1);
						// While airborne, +372 is held at zero and +380 counts up.
						b.WriteU32(c.S2 + 372, 0);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Registers.Zero, c.S2 + 372, 0u);
						// The sum is kept in V0 as a full word, but only its low 16 bits reach
						// memory.
						airTime = c.V0;
						airStep = c.V1;
						c.V0 = airTime + airStep;
						if (Pgxp.CpuTracking)
							PgxpCpu.Add(Registers.V0, Registers.V0, Registers.V1, c.V0, airTime, airStep);
						c.A0 = c.LO;
						if (Pgxp.CpuTracking)
							PgxpCpu.Mflo(Registers.A0, c.A0, c.LO);
						// Only the low 16 bits are stored. If the count wraps to exactly 0, the
						// next contact frame is not treated as a landing.
						b.WriteU16(c.S2 + 380, (ushort)c.V0);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sh(Registers.V0, c.S2 + 380, c.V0);
						c.RA = 2148156352u;
						if (Pgxp.CpuTracking)
							PgxpCpu.Const(Registers.RA, c.RA);
						fixedmult(c, m);
						c.V1 = b.ReadU32(c.S2 + 176);
						if (Pgxp.CpuTracking)
							PgxpCpu.Lw(Registers.V1, c.S2 + 176, c.V1);
						velY2 = c.V1;
						gravity2 = c.V0;
						c.V1 = velY2 - gravity2;
						if (Pgxp.CpuTracking)
							PgxpCpu.Sub(Registers.V1, Registers.V1, Registers.V0, c.V1, velY2, gravity2);
						b.WriteU32(c.S2 + 176, c.V1);
						if (Pgxp.CpuTracking)
							PgxpCpu.Sw(Registers.V1, c.S2 + 176, c.V1);
						c.V0 = 2148663296;
						if (Pgxp.CpuTracking)
							PgxpCpu.Lui(Registers.V0, c.V0);
					}
					// The word read here is copied to +156 on every full-probe call, before the
					// tunnel check.
					c.V0 = b.ReadU32(c.V0 - 3224);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.V0, c.V0 - 3224, c.V0);
					objBase = c.S2;
					// The tunnel check takes the address 8 bytes into the object as its only
					// argument.
					c.A0 = c.S2 + 8;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Registers.A0, Registers.S2, 8, c.A0, objBase);
					b.WriteU32(c.S2 + 156, c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.V0, c.S2 + 156, c.V0);
					c.RA = 2148157028u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(Registers.RA, c.RA);
					// In a tunnel, a positive +176 is negated only when the height at +164 exceeds
					// the word at +364 by more than 524288 (8 << 16). Otherwise +176 is left
					// unchanged.
					BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos(c, m);
					if (c.V0 != 0)
					{
						c.A0 = b.ReadU32(c.S2 + 176);
						if (Pgxp.CpuTracking)
							PgxpCpu.Lw(Registers.A0, c.S2 + 176, c.A0);
						// Signed test: a zero or negative +176 is left unchanged by the tunnel
						// handling.
						if ((int)c.A0 > 0)
						{
							c.V0 = b.ReadU32(c.S2 + 164);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(Registers.V0, c.S2 + 164, c.V0);
							c.V1 = b.ReadU32(c.S2 + 364);
							if (Pgxp.CpuTracking)
								PgxpCpu.Lw(Registers.V1, c.S2 + 364, c.V1);
							posY3 = c.V0;
							groundY = c.V1;
							c.V0 = posY3 - groundY;
							if (Pgxp.CpuTracking)
								PgxpCpu.Sub(Registers.V0, Registers.V0, Registers.V1, c.V0, posY3, groundY);
							c.V1 = 524288;
							if (Pgxp.CpuTracking)
								PgxpCpu.Lui(Registers.V1, c.V1);
							limitJ = c.V1;
							heightAbove = c.V0;
							c.V1 = (uint)((int)limitJ < (int)heightAbove ? 1 : 0);
							if (Pgxp.CpuTracking)
								PgxpCpu.Slt(Registers.V1, Registers.V1, Registers.V0, c.V1, limitJ, heightAbove);
							// Both branches compute the negated value, but only the branch where
							// the height difference exceeds 524288 stores it. For example, +176 =
							// 100 with a difference of 600000 stores −100.
							if (c.V1 == 0)
							{
								zeroH = 0;
								velYa = c.A0;
								c.V0 = zeroH - velYa;
								if (Pgxp.CpuTracking)
									PgxpCpu.Sub(Registers.V0, Registers.Zero, Registers.A0, c.V0, zeroH, velYa);
							}
							else
							{
								zeroI = 0;
								velYb = c.A0;
								c.V0 = zeroI - velYb;
								if (Pgxp.CpuTracking)
									PgxpCpu.Sub(Registers.V0, Registers.Zero, Registers.A0, c.V0, zeroI, velYb);
								b.WriteU32(c.S2 + 176, c.V0);
								if (Pgxp.CpuTracking)
									PgxpCpu.Sw(Registers.V0, c.S2 + 176, c.V0);
							}
						}
					}
				}
				else
				{
					c.A0 = c.S2;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(Registers.A0, Registers.S2, c.A0);
					spForFastProbe = c.SP;
					c.A1 = c.SP + 32;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(Registers.A1, Registers.SP, 32, c.A1, spForFastProbe);
					// The fast path zeroes +176 and +380 before probing. Height +164 becomes the
					// probe result plus the word at +312, with no landing, gravity or tunnel
					// handling.
					b.WriteU32(c.S2 + 176, 0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.Zero, c.S2 + 176, 0u);
					b.WriteU16(c.S2 + 380, 0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(Registers.Zero, c.S2 + 380, 0u);
					c.RA = 2148156012u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(Registers.RA, c.RA);
					Newton_FindGroundElevationAndNormalFast__FP13BO_tNewtonObjP8coorddef(c, m);
					// For example, a probe result of 1000 plus an offset of 200 at +312 stores
					// 1200 in +164.
					c.V1 = b.ReadU32(c.S2 + 312);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lw(Registers.V1, c.S2 + 312, c.V1);
					fastElevation = c.V0;
					heightOffset = c.V1;
					c.V0 = fastElevation + heightOffset;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(Registers.V0, Registers.V0, Registers.V1, c.V0, fastElevation, heightOffset);
					b.WriteU32(c.S2 + 164, c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sw(Registers.V0, c.S2 + 164, c.V0);
				}
			}
		}
		// Every route, including the early exits on +145 and the scheduling check, reaches these
		// reloads, so the caller sees its RA and S0–S5 as they were on entry.
		c.RA = b.ReadU32(c.SP + 120);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Registers.RA, c.SP + 120, c.RA);
		c.S5 = b.ReadU32(c.SP + 116);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Registers.S5, c.SP + 116, c.S5);
		c.S4 = b.ReadU32(c.SP + 112);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Registers.S4, c.SP + 112, c.S4);
		c.S3 = b.ReadU32(c.SP + 108);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Registers.S3, c.SP + 108, c.S3);
		c.S2 = b.ReadU32(c.SP + 104);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Registers.S2, c.SP + 104, c.S2);
		c.S1 = b.ReadU32(c.SP + 100);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Registers.S1, c.SP + 100, c.S1);
		c.S0 = b.ReadU32(c.SP + 96);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(Registers.S0, c.SP + 96, c.S0);
		exitSp = c.SP;
		// SP rises by the same 128 it was lowered by at entry, which hands the caller back its own
		// stack pointer.
		c.SP = c.SP + 128;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi(Registers.SP, Registers.SP, 128, c.SP, exitSp);
	}
}
/// <summary>
/// Maps register names to their MIPS register numbers. These constants serve only as the register
/// arguments of the PgxpCpu calls, and the file modifier limits the class to this file.
/// </summary>
file static class Registers { public const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8, T1 = 9, T2 = 10, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, SP = 29, RA = 31; }
