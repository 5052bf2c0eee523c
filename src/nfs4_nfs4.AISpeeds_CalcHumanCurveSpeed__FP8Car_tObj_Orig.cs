/*
 * Passes the scaled maximum of six values from Get__25AIDataRecord_TrackCurve_ti to
 * Get__30AIDataRecord_CurveSpeedTable_ti. The car pointer stays in S2. Its halfword at +8 is the
 * base index and its word at +1364 is the step. Samples fall at the base plus 0, 4, 8, 12, 16 and
 * 20 steps, each wrapped into [0, N), where N is the word at 0x80140000 - 9540. S0 keeps the
 * signed maximum of the samples, which is multiplied by 0x1A666 in 16.16 fixed point and capped at
 * 255.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void AISpeeds_CalcHumanCurveSpeed__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
	{
		// The IMemory is cast to PSMemory for direct reads and writes. Each Pgxp.CpuTracking line
		// below mirrors the step just performed to PgxpCpu when tracking is on.
		var mem = (RecompOne.Runtime.Memory.PSMemory)m;
		{ var __before = c.SP;
		// Opens a 32-byte frame. S0, S1, S2 and RA are saved at +0x10 through +0x1C because this
		// method reuses them across its calls. They are restored from the same slots before
		// returning.
		c.SP = unchecked(c.SP + 0xFFFFFFE0);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, __before); }
		mem.WriteU32(c.SP + 0x00000018, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x00000018, c.S2);
		// S2 holds the car pointer for the whole method, since A0 is overwritten before every
		// call.
		c.S2 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
		mem.WriteU32(c.SP + 0x0000001C, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x0000001C, c.RA);
		mem.WriteU32(c.SP + 0x00000014, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x00000014, c.S1);
		mem.WriteU32(c.SP + 0x00000010, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000010, c.S0);
		// The sign-extended halfword at car+8 is the base index. The word at 0x80140000 - 9540 is
		// the wrap count N that every range check below uses.
		c.A1 = unchecked((uint)(short)mem.ReadU16(c.S2 + 0x00000008));
		if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S2 + 0x00000008, c.A1);
		c.V1 = 0x80140000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		c.V1 = mem.ReadU32(c.V1 - 9540u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
		// Signed compare. A base below N is used as is. Otherwise one subtraction of N brings it
		// into range, so only indices up to 2N-1 end in [0, N); for example, N=100 turns index 130
		// into 30.
		c.V0 = ((int)(uint)c.A1 < (int)(uint)c.V1) ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
		if (c.V0 != 0)
		{
				c.S1 = c.A1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
		}
		else
		{
				// S1 keeps the unwrapped base. Later offsets are added to S1, not to the wrapped
				// A1, and each sum is wrapped again on its own.
				c.S1 = c.A1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
			{ var __t = c.A1; var __r = c.V1; c.A1 = unchecked(c.A1 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __t, __r); }
		}
		// First sample: TrackCurve gets the word at 0x80140000 - 10092 as its first argument and
		// the wrapped index in A1. The V0 it returns seeds the running maximum in S0.
		c.A0 = 0x80140000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		c.A0 = mem.ReadU32(c.A0 - 10092u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10092u, c.A0);
		// RA is set to this call site's return address before the C# call. The caller's RA was
		// saved in the frame and is reloaded at the end.
		c.RA = 0x8006FC64;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Get__25AIDataRecord_TrackCurve_ti(c, m);
		// The word at car+1364 is the step. Shifting it left by 2 gives the first offset of 4
		// steps, and later blocks build 8, 12, 16 and 20 steps the same way.
		c.V1 = mem.ReadU32(c.S2 + 1364u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1364u, c.V1);
		c.S0 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
		c.V0 = c.V1 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
		// A negative offset can only push the index down, so this branch wraps by adding N once. A
		// non-negative offset can only push it up, so the other branch subtracts N once. Example
		// with N=100, base 5, step -3: 5 - 12 = -7, plus 100 gives 93.
		if ((int)(c.V0) < 0)
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			// Adding N once only repairs sums down to -N.
			if ((int)c.A1 < 0)
			{
				c.V0 = 0x80140000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = mem.ReadU32(c.V0 - 9540u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
				{ var __t = c.A1; var __r = c.V0; c.A1 = unchecked(c.A1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __t, __r); }
			}
		}
		else
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			// Example with N=100, base 95, step 3: 95 + 12 = 107, which is not below 100, so index
			// 7 is sampled.
			c.V1 = 0x80140000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 9540u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
			c.V0 = ((int)(uint)c.A1 < (int)(uint)c.V1) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
			// A sum equal to N counts as out of range and is reduced to 0.
			if (c.V0 == 0)
			{
				{ var __t = c.A1; var __r = c.V1; c.A1 = unchecked(c.A1 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __t, __r); }
			}
		}
		c.A0 = 0x80140000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		c.A0 = mem.ReadU32(c.A0 - 10092u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10092u, c.A0);
		// The five later calls repeat the first one's argument setup; only the RA value differs
		// per call site.
		c.RA = 0x8006FCC0;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Get__25AIDataRecord_TrackCurve_ti(c, m);
		c.V1 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
		// Signed compare. S0 takes the new sample only when it is strictly larger, so ties keep
		// the earlier value and S0 ends as the maximum of all six samples.
		c.V0 = ((int)(uint)c.S0 < (int)(uint)c.V1) ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1);
		if (c.V0 != 0)
		{
				c.S0 = c.V1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
		}
		// Second offset: the step shifted left by 3, eight steps.
		c.V0 = mem.ReadU32(c.S2 + 1364u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1364u, c.V0);
		{ var __r = c.V0; c.V0 = c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __r); }
		if ((int)(c.V0) < 0)
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			if ((int)c.A1 < 0)
			{
				c.V0 = 0x80140000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = mem.ReadU32(c.V0 - 9540u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
				{ var __t = c.A1; var __r = c.V0; c.A1 = unchecked(c.A1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __t, __r); }
			}
		}
		else
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			c.V1 = 0x80140000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 9540u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
			c.V0 = ((int)(uint)c.A1 < (int)(uint)c.V1) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
			if (c.V0 == 0)
			{
				{ var __t = c.A1; var __r = c.V1; c.A1 = unchecked(c.A1 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __t, __r); }
			}
		}
		c.A0 = 0x80140000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		c.A0 = mem.ReadU32(c.A0 - 10092u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10092u, c.A0);
		c.RA = 0x8006FD30;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Get__25AIDataRecord_TrackCurve_ti(c, m);
		c.V1 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
		c.V0 = ((int)(uint)c.S0 < (int)(uint)c.V1) ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1);
		if (c.V0 != 0)
		{
				c.S0 = c.V1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
		}
		// Third offset is 12 steps: step*2 + step gives 3*step, which is then shifted left by 2.
		c.V1 = mem.ReadU32(c.S2 + 1364u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1364u, c.V1);
		c.V0 = c.V1 << 1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
		{ var __t = c.V0; var __r = c.V1; c.V0 = unchecked(c.V0 + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t, __r); }
		{ var __r = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __r); }
		if ((int)(c.V0) < 0)
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			if ((int)c.A1 < 0)
			{
				c.V0 = 0x80140000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = mem.ReadU32(c.V0 - 9540u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
				{ var __t = c.A1; var __r = c.V0; c.A1 = unchecked(c.A1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __t, __r); }
			}
		}
		else
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			c.V1 = 0x80140000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 9540u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
			c.V0 = ((int)(uint)c.A1 < (int)(uint)c.V1) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
			if (c.V0 == 0)
			{
				{ var __t = c.A1; var __r = c.V1; c.A1 = unchecked(c.A1 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __t, __r); }
			}
		}
		c.A0 = 0x80140000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		c.A0 = mem.ReadU32(c.A0 - 10092u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10092u, c.A0);
		c.RA = 0x8006FDA8;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Get__25AIDataRecord_TrackCurve_ti(c, m);
		c.V1 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
		c.V0 = ((int)(uint)c.S0 < (int)(uint)c.V1) ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1);
		if (c.V0 != 0)
		{
				c.S0 = c.V1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
		}
		// Fourth offset: the step shifted left by 4, sixteen steps.
		c.V0 = mem.ReadU32(c.S2 + 1364u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 1364u, c.V0);
		{ var __r = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __r); }
		if ((int)(c.V0) < 0)
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			if ((int)c.A1 < 0)
			{
				c.V0 = 0x80140000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = mem.ReadU32(c.V0 - 9540u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
				{ var __t = c.A1; var __r = c.V0; c.A1 = unchecked(c.A1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __t, __r); }
			}
		}
		else
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			c.V1 = 0x80140000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 9540u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
			c.V0 = ((int)(uint)c.A1 < (int)(uint)c.V1) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
			if (c.V0 == 0)
			{
				{ var __t = c.A1; var __r = c.V1; c.A1 = unchecked(c.A1 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __t, __r); }
			}
		}
		c.A0 = 0x80140000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		c.A0 = mem.ReadU32(c.A0 - 10092u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10092u, c.A0);
		c.RA = 0x8006FE18;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Get__25AIDataRecord_TrackCurve_ti(c, m);
		c.V1 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
		c.V0 = ((int)(uint)c.S0 < (int)(uint)c.V1) ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1);
		if (c.V0 != 0)
		{
				c.S0 = c.V1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
		}
		// Fifth offset is 20 steps: step*4 + step gives 5*step, which is then shifted left by 2.
		// With base 10 and step 3, the six indices are 10, 22, 34, 46, 58 and 70 before wrapping.
		c.V1 = mem.ReadU32(c.S2 + 1364u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 1364u, c.V1);
		c.V0 = c.V1 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
		{ var __t = c.V0; var __r = c.V1; c.V0 = unchecked(c.V0 + c.V1); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t, __r); }
		{ var __r = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __r); }
		if ((int)(c.V0) < 0)
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			if ((int)c.A1 < 0)
			{
				c.V0 = 0x80140000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = mem.ReadU32(c.V0 - 9540u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
				{ var __t = c.A1; var __r = c.V0; c.A1 = unchecked(c.A1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __t, __r); }
			}
		}
		else
		{
			{ var __t = c.S1; var __r = c.V0; c.A1 = unchecked(c.S1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 2, c.A1, __t, __r); }
			c.V1 = 0x80140000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1 = mem.ReadU32(c.V1 - 9540u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
			c.V0 = ((int)(uint)c.A1 < (int)(uint)c.V1) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
			if (c.V0 == 0)
			{
				{ var __t = c.A1; var __r = c.V1; c.A1 = unchecked(c.A1 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __t, __r); }
			}
		}
		c.A0 = 0x80140000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
		c.A0 = mem.ReadU32(c.A0 - 10092u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10092u, c.A0);
		c.RA = 0x8006FE90;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Get__25AIDataRecord_TrackCurve_ti(c, m);
		c.V1 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
		c.V0 = ((int)(uint)c.S0 < (int)(uint)c.V1) ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, c.S0, c.V1);
		// The last sample is folded into S0 here as well. Both arms load the upper half of the
		// 16.16 factor 0x1A666 into V0, and the ori below supplies its low half.
		if (c.V0 == 0)
		{
				c.V0 = 0x00010000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		}
		else
		{
				c.V0 = 0x00010000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.S0 = c.V1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
		}
		{ var __r = c.V0; c.V0 = c.V0 | 0x0000A666; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)0xA666), c.V0, __r); }
		{ long __r = (long)(int)(c.S0) * (long)(int)c.V0; c.LO = (uint)__r; c.HI = (uint)(__r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, c.S0, c.V0, true); }
		// Only LO is used, so the product must fit in 32 bits. The shift by 16 below drops the
		// fraction; for example, S0=100 gives 100 * 108134 = 10813400, which shifts down to 164.
		c.A1 = c.LO;
		if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
		if ((int)(c.A1) >= 0)
		{
			{ var __r = c.A1; c.S0 = unchecked((uint)((int)c.A1 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 5, 16, c.S0, __r); }
		}
		else
		{
			{ var __r = c.A1; c.S0 = unchecked((uint)((int)c.A1 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 5, 16, c.S0, __r); }
			// For a negative product, 0xFFFF is added before the arithmetic shift. This makes the
			// result round toward zero like a signed division by 65536, so -65537 gives -1 rather
			// than -2.
			c.V0 = 0xFFFF;
			if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)0xFFFF), c.V0, 0u);
			{ var __t = c.A1; var __r = c.V0; c.A1 = unchecked(c.A1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __t, __r); }
			{ var __r = c.A1; c.S0 = unchecked((uint)((int)c.A1 >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 5, 16, c.S0, __r); }
		}
		// Signed compare against 256. Values of 256 or more are capped to 255, while negative
		// values pass through unchanged.
		c.V0 = (((int)(uint)c.S0 < 256)) ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)0x0100), c.V0, c.S0);
		if (c.V0 == 0)
		{
			c.S0 = 0x000000FF;
			if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
		}
		// The table lookup takes the car's word at +1716 as its first argument and the capped
		// value in A1 as the index.
		c.A0 = mem.ReadU32(c.S2 + 1716u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 1716u, c.A0);
		c.A1 = c.S0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
		c.RA = 0x8006FEE0;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// Nothing after this call writes V0, so the caller sees whatever this lookup returned
		// there.
		Get__30AIDataRecord_CurveSpeedTable_ti(c, m);
		// Restores S0, S1, S2 and RA from the slots written in the prologue, then pops the 32-byte
		// frame.
		c.RA = mem.ReadU32(c.SP + 0x0000001C);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0000001C, c.RA);
		c.S2 = mem.ReadU32(c.SP + 0x00000018);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000018, c.S2);
		c.S1 = mem.ReadU32(c.SP + 0x00000014);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000014, c.S1);
		c.S0 = mem.ReadU32(c.SP + 0x00000010);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000010, c.S0);
		{ var __before = c.SP;
		c.SP = unchecked(c.SP + 0x00000020);
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x0020), c.SP, __before); }
		return;
	}
}
