/*
 * Runs one translated routine on the emulated CPU state and memory. For the object passed in A0,
 * it tests record indices at and ahead of the object's current index against three lane masks, and
 * lowers one of three global words whenever a lane is not driveable. The masks come from
 * AIWorld_GetProfileMask for the field at +1732 minus one, itself and plus one;
 * AIWorld_IsDriveableLane_UsingMask tests an index against a mask. Indices live in a ring whose
 * length is the word at 0x8013DABC, so each computed index is wrapped once. A countdown at +1728
 * gates a stepped scan that applies larger deductions, and every register write is mirrored to
 * PgxpCpu when CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
public static partial class nfs4_nfs4
{
	/// <summary>
	/// Takes the object pointer in A0 and returns nothing in V0; every callee-saved register it
	/// uses (S0–S7, FP, RA) is spilled on entry and reloaded before SP is restored.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void AI_CheckForBarriers__FP8Car_tObj_Orig(CpuContext c, IMemory m)
	{
		PSMemory _m = ((PSMemory)m);
		uint org;
		uint src1;
		uint src2;
		// Holds the full signed 64-bit product so LO and HI can be split out exactly as a MIPS
		// mult leaves them.
		long val;
		// Set when either look-ahead record's value at +22 differs from the current record's
		// value; it decides whether the countdown is reloaded.
		bool changed;
		// Builds a 96-byte frame: masks at +16/+20/+24, lane flags at +32/+36/+40, the spilled
		// stride at +48, and saved registers at +56..+92.
		org = c.SP; c.SP = c.SP - 96u; if(CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, org);
		_m.WriteU32(c.SP + 84u, c.S7); if(CpuTracking) PgxpCpu.Sw(23, c.SP + 84u, c.S7);
		// S7 keeps the object pointer for the whole routine, because A0 is reused as the argument
		// of each call.
		c.S7 = c.A0; if(CpuTracking) PgxpCpu.Move(23, 4, c.S7);
		c.V0 = (uint)(((uint)(0x8005)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
		_m.WriteU32(c.SP + 92u, c.RA); if(CpuTracking) PgxpCpu.Sw(31, c.SP + 92u, c.RA);
		_m.WriteU32(c.SP + 88u, c.FP); if(CpuTracking) PgxpCpu.Sw(30, c.SP + 88u, c.FP);
		_m.WriteU32(c.SP + 80u, c.S6); if(CpuTracking) PgxpCpu.Sw(22, c.SP + 80u, c.S6);
		_m.WriteU32(c.SP + 76u, c.S5); if(CpuTracking) PgxpCpu.Sw(21, c.SP + 76u, c.S5);
		_m.WriteU32(c.SP + 72u, c.S4); if(CpuTracking) PgxpCpu.Sw(20, c.SP + 72u, c.S4);
		_m.WriteU32(c.SP + 68u, c.S3); if(CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
		_m.WriteU32(c.SP + 64u, c.S2); if(CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
		_m.WriteU32(c.SP + 60u, c.S1); if(CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
		_m.WriteU32(c.SP + 56u, c.S0); if(CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);
		// Copies three words from 0x80055574 to SP+32..40. The scan loop treats them as per-lane
		// enable flags and clears only this stack copy, so the global block is left unchanged.
		org = c.V0; c.T1 = c.V0 + 21876u; if(CpuTracking) PgxpCpu.Addi(9, 2, 21876, c.T1, org);
		c.A2 = _m.ReadU32(c.T1); if(CpuTracking) PgxpCpu.Lw(6, c.T1, c.A2);
		c.A3 = _m.ReadU32(c.T1 + 4u); if(CpuTracking) PgxpCpu.Lw(7, c.T1 + 4u, c.A3);
		c.T0 = _m.ReadU32(c.T1 + 8u); if(CpuTracking) PgxpCpu.Lw(8, c.T1 + 8u, c.T0);
		_m.WriteU32(c.SP + 32u, c.A2); if(CpuTracking) PgxpCpu.Sw(6, c.SP + 32u, c.A2);
		_m.WriteU32(c.SP + 36u, c.A3); if(CpuTracking) PgxpCpu.Sw(7, c.SP + 36u, c.A3);
		_m.WriteU32(c.SP + 40u, c.T0); if(CpuTracking) PgxpCpu.Sw(8, c.SP + 40u, c.T0);
		c.A0 = _m.ReadU32(c.S7 + 1732u); if(CpuTracking) PgxpCpu.Lw(4, c.S7 + 1732u, c.A0);
		org = c.A0; c.A0 = c.A0 - 1u; if(CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, org);
		c.RA = 0x80058B20u; if(CpuTracking) PgxpCpu.Const(31, c.RA);
		AIWorld_GetProfileMask__Fi(c, m);
		// Each mask is spilled right away, because the next call overwrites V0.
		_m.WriteU32(c.SP + 16u, c.V0); if(CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
		c.A0 = _m.ReadU32(c.S7 + 1732u); if(CpuTracking) PgxpCpu.Lw(4, c.S7 + 1732u, c.A0);
		c.RA = 0x80058B30u; if(CpuTracking) PgxpCpu.Const(31, c.RA);
		AIWorld_GetProfileMask__Fi(c, m);
		_m.WriteU32(c.SP + 20u, c.V0); if(CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
		c.A0 = _m.ReadU32(c.S7 + 1732u); if(CpuTracking) PgxpCpu.Lw(4, c.S7 + 1732u, c.A0);
		org = c.A0; c.A0 = c.A0 + 1u; if(CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, org);
		c.RA = 0x80058B40u; if(CpuTracking) PgxpCpu.Const(31, c.RA);
		AIWorld_GetProfileMask__Fi(c, m);
		_m.WriteU32(c.SP + 24u, c.V0); if(CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
		// The word at +1364 is the index stride. It is spilled to SP+48 and reloaded after calls,
		// because A registers are not preserved across them.
		c.A2 = _m.ReadU32(c.S7 + 1364u); if(CpuTracking) PgxpCpu.Lw(6, c.S7 + 1364u, c.A2);
		c.V1 = _m.ReadU32(c.S7 + 1380u); if(CpuTracking) PgxpCpu.Lw(3, c.S7 + 1380u, c.V1);
		// The current ring index is a signed halfword at +8. It stays in S3, which callees must
		// preserve.
		c.S3 = (uint)(short)_m.ReadU16(c.S7 + 8u); if(CpuTracking) PgxpCpu.Lh(19, c.S7 + 8u, c.S3);
		_m.WriteU32(c.SP + 48u, c.A2); if(CpuTracking) PgxpCpu.Sw(6, c.SP + 48u, c.A2);
		// Adding 65535 before the arithmetic shift makes the >>16 round toward zero. For example,
		// -0x18000 becomes -0x8001, which shifts to -1 rather than -2.
		if ((int)c.V1 < 0)
		{
			org = 0u; c.V0 = 65535u; if(CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, org);
			src1 = c.V1; src2 = c.V0; c.V1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, src1, src2);
		}
		org = c.V1; c.V0 = (uint)((int)c.V1 >> 16); if(CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, org);
		// Takes the absolute value of the whole part, so the look-ahead distance computed below is
		// never negative.
		if ((int)c.V0 < 0)
		{
			src1 = 0u; src2 = c.V0; c.V0 = src1 - src2; if(CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, src1, src2);
		}
		// 0x2AAAAAAB is the reciprocal multiplier for division by 6. Taking HI of
		// (x<<18)*0x2AAAAAAB and shifting it right by 16 gives about 4x/6, so x=9 gives
		// 2359296/6=393216, and 393216>>16=6.
		c.V1 = (uint)(((uint)(0x2AAA)) << 16); if(CpuTracking) PgxpCpu.Lui(3, c.V1);
		org = c.V1; c.V1 = c.V1 | 43691u; if(CpuTracking) PgxpCpu.Ori(3, 3, 43691, c.V1, org);
		org = c.V0; c.V0 = c.V0 << 18; if(CpuTracking) PgxpCpu.Sll(2, 2, 18, c.V0, org);
		src1 = c.V0; src2 = c.V1;
		val = (long)(int)src1 * (long)(int)src2;
		c.LO = (uint)val;
		c.HI = (uint)(val >> 32);
		if(CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, src1, src2, true);
		org = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if(CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, org);
		c.A2 = _m.ReadU32(c.SP + 48u); if(CpuTracking) PgxpCpu.Lw(6, c.SP + 48u, c.A2);
		c.V1 = c.HI; if(CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
		org = c.V1; c.V1 = (uint)((int)c.V1 >> 16); if(CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, org);
		// Subtracting the sign word (0 or -1) makes the quotient truncate toward zero for negative
		// products. S4 is the look-ahead step count, about two thirds of the whole part.
		src1 = c.V1; src2 = c.V0; c.S4 = src1 - src2; if(CpuTracking) PgxpCpu.Sub(20, 3, 2, c.S4, src1, src2);
		src1 = c.S4; src2 = c.A2;
		val = (long)(int)src1 * (long)(int)src2;
		c.LO = (uint)val;
		c.HI = (uint)(val >> 32);
		if(CpuTracking) PgxpCpu.Mult(20, 6, c.HI, c.LO, src1, src2, true);
		// The look-ahead offset is S4 multiplied by the stride. It is added to the current index
		// to form S1.
		c.V0 = c.LO; if(CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
		// When the offset is negative, at most one ring length is added, and only if the sum went
		// below zero. Either way the result lands in [0, N) only while the offset's magnitude is
		// below N.
		if ((int)c.V0 < 0)
		{
			src1 = c.S3; src2 = c.V0; c.S1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(17, 19, 2, c.S1, src1, src2);
			if ((int)c.S1 < 0)
			{
				c.V0 = (uint)(((uint)(0x8014)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = _m.ReadU32(c.V0 - 9540u); if(CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
				src1 = c.S1; src2 = c.V0; c.S1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, src1, src2);
			}
			c.A2 = _m.ReadU32(c.SP + 48u); if(CpuTracking) PgxpCpu.Lw(6, c.SP + 48u, c.A2);
			org = c.S4; c.V0 = c.S4 + 1u; if(CpuTracking) PgxpCpu.Addi(2, 20, 1, c.V0, org);
		}
		else
		{
			// When the offset is non-negative, one ring length is subtracted if the sum reached N.
			// For example, N=200, index 190 and offset 30 give 220, which becomes 20.
			src1 = c.S3; src2 = c.V0; c.S1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(17, 19, 2, c.S1, src1, src2);
			c.V1 = (uint)(((uint)(0x8014)) << 16); if(CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1 = _m.ReadU32(c.V1 - 9540u); if(CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
			src1 = c.S1; src2 = c.V1; c.V0 = (uint)((int)src1 < (int)src2 ? 1 : 0); if(CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, src1, src2);
			if (c.V0 != 0u)
			{
				org = c.S4; c.V0 = c.S4 + 1u; if(CpuTracking) PgxpCpu.Addi(2, 20, 1, c.V0, org);
			}
			else
			{
				org = c.S4; c.V0 = c.S4 + 1u; if(CpuTracking) PgxpCpu.Addi(2, 20, 1, c.V0, org);
				src1 = c.S1; src2 = c.V1; c.S1 = src1 - src2; if(CpuTracking) PgxpCpu.Sub(17, 17, 3, c.S1, src1, src2);
			}
		}
		// Repeats the same wrap for S4+1 steps, giving the second look-ahead index in S0.
		src1 = c.V0; src2 = c.A2;
		val = (long)(int)src1 * (long)(int)src2;
		c.LO = (uint)val;
		c.HI = (uint)(val >> 32);
		if(CpuTracking) PgxpCpu.Mult(2, 6, c.HI, c.LO, src1, src2, true);
		c.V0 = c.LO; if(CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
		if ((int)c.V0 < 0)
		{
			src1 = c.S3; src2 = c.V0; c.S0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(16, 19, 2, c.S0, src1, src2);
			if ((int)c.S0 >= 0)
			{
				org = c.S3; c.V0 = c.S3 << 5; if(CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, org);
			}
			else
			{
				org = c.S3; c.V0 = c.S3 << 5; if(CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, org);
				c.V0 = (uint)(((uint)(0x8014)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = _m.ReadU32(c.V0 - 9540u); if(CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
				src1 = c.S0; src2 = c.V0; c.S0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, src1, src2);
				org = c.S3; c.V0 = c.S3 << 5; if(CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, org);
			}
		}
		else
		{
			src1 = c.S3; src2 = c.V0; c.S0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(16, 19, 2, c.S0, src1, src2);
			c.V1 = (uint)(((uint)(0x8014)) << 16); if(CpuTracking) PgxpCpu.Lui(3, c.V1);
			c.V1 = _m.ReadU32(c.V1 - 9540u); if(CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
			src1 = c.S0; src2 = c.V1; c.V0 = (uint)((int)src1 < (int)src2 ? 1 : 0); if(CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, src1, src2);
			if (c.V0 != 0u)
			{
				org = c.S3; c.V0 = c.S3 << 5; if(CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, org);
			}
			else
			{
				org = c.S3; c.V0 = c.S3 << 5; if(CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, org);
				src1 = c.S0; src2 = c.V1; c.S0 = src1 - src2; if(CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, src1, src2);
			}
		}
		c.V1 = (uint)(((uint)(0x8014)) << 16); if(CpuTracking) PgxpCpu.Lui(3, c.V1);
		c.V1 = _m.ReadU32(c.V1 - 9548u); if(CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
		c.A1 = _m.ReadU32(c.SP + 16u); if(CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
		src1 = c.V0; src2 = c.V1; c.V0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src1, src2);
		c.S2 = (uint)(short)_m.ReadU16(c.V0 + 22u); if(CpuTracking) PgxpCpu.Lh(18, c.V0 + 22u, c.S2);
		c.A0 = c.S3; if(CpuTracking) PgxpCpu.Move(4, 19, c.A0);
		c.RA = 0x80058C4Cu; if(CpuTracking) PgxpCpu.Const(31, c.RA);
		// Tests the current index against the lane-minus-one mask. A zero result means the lane is
		// not driveable, and the first word of the three-word array at 0x8010D940 is lowered.
		AIWorld_IsDriveableLane_UsingMask__Fii(c, m);
		if (c.V0 != 0u)
		{
			c.V0 = (uint)(((uint)(0x8011)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
		}
		else
		{
			c.V0 = (uint)(((uint)(0x8011)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = _m.ReadU32(c.V0 - 9920u); if(CpuTracking) PgxpCpu.Lw(3, c.V0 - 9920u, c.V1);
			// 0xFFF6<<16 equals -655360, so the addition subtracts 10<<16 from the array word.
			c.A0 = (uint)(((uint)(0xFFF6)) << 16); if(CpuTracking) PgxpCpu.Lui(4, c.A0);
			src1 = c.V1; src2 = c.A0; c.V1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, src1, src2);
			_m.WriteU32(c.V0 - 9920u, c.V1); if(CpuTracking) PgxpCpu.Sw(3, c.V0 - 9920u, c.V1);
		}
		// Same test with the middle mask; a failure lowers the second array word at offset +4.
		c.A1 = _m.ReadU32(c.SP + 20u); if(CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
		c.A0 = c.S3; if(CpuTracking) PgxpCpu.Move(4, 19, c.A0);
		c.RA = 0x80058C70u; if(CpuTracking) PgxpCpu.Const(31, c.RA);
		AIWorld_IsDriveableLane_UsingMask__Fii(c, m);
		if (c.V0 != 0u)
		{
			c.V0 = (uint)(((uint)(0x8011)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
		}
		else
		{
			c.V0 = (uint)(((uint)(0x8011)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
			org = c.V0; c.V0 = c.V0 - 9920u; if(CpuTracking) PgxpCpu.Addi(2, 2, -9920, c.V0, org);
			c.V1 = _m.ReadU32(c.V0 + 4u); if(CpuTracking) PgxpCpu.Lw(3, c.V0 + 4u, c.V1);
			c.A0 = (uint)(((uint)(0xFFF6)) << 16); if(CpuTracking) PgxpCpu.Lui(4, c.A0);
			src1 = c.V1; src2 = c.A0; c.V1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, src1, src2);
			_m.WriteU32(c.V0 + 4u, c.V1); if(CpuTracking) PgxpCpu.Sw(3, c.V0 + 4u, c.V1);
		}
		// Same test with the lane-plus-one mask; a failure lowers the third array word at offset
		// +8.
		c.A1 = _m.ReadU32(c.SP + 24u); if(CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
		c.A0 = c.S3; if(CpuTracking) PgxpCpu.Move(4, 19, c.A0);
		c.RA = 0x80058C98u; if(CpuTracking) PgxpCpu.Const(31, c.RA);
		AIWorld_IsDriveableLane_UsingMask__Fii(c, m);
		if (c.V0 != 0u)
		{
			c.V0 = (uint)(((uint)(0x8011)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
		}
		else
		{
			c.V0 = (uint)(((uint)(0x8011)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
			org = c.V0; c.V0 = c.V0 - 9920u; if(CpuTracking) PgxpCpu.Addi(2, 2, -9920, c.V0, org);
			c.V1 = _m.ReadU32(c.V0 + 8u); if(CpuTracking) PgxpCpu.Lw(3, c.V0 + 8u, c.V1);
			c.A0 = (uint)(((uint)(0xFFF6)) << 16); if(CpuTracking) PgxpCpu.Lui(4, c.A0);
			src1 = c.V1; src2 = c.A0; c.V1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, src1, src2);
			_m.WriteU32(c.V0 + 8u, c.V1); if(CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
		}
		c.V1 = (uint)(((uint)(0x8014)) << 16); if(CpuTracking) PgxpCpu.Lui(3, c.V1);
		c.V1 = _m.ReadU32(c.V1 - 9548u); if(CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
		org = c.S1; c.V0 = c.S1 << 5; if(CpuTracking) PgxpCpu.Sll(2, 17, 5, c.V0, org);
		src1 = c.V0; src2 = c.V1; c.V0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src1, src2);
		c.V0 = (uint)(short)_m.ReadU16(c.V0 + 22u); if(CpuTracking) PgxpCpu.Lh(2, c.V0 + 22u, c.V0);
		if (c.S2 != c.V0)
		{
			changed = true;
			c.V0 = 73u; if(CpuTracking) PgxpCpu.Const(2, c.V0);
		}
		else
		{
			c.V0 = 73u; if(CpuTracking) PgxpCpu.Const(2, c.V0);
			org = c.S0; c.V0 = c.S0 << 5; if(CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, org);
			src1 = c.V0; src2 = c.V1; c.V0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src1, src2);
			c.V0 = (uint)(short)_m.ReadU16(c.V0 + 22u); if(CpuTracking) PgxpCpu.Lh(2, c.V0 + 22u, c.V0);
			changed = c.S2 != c.V0;
			c.V0 = 73u; if(CpuTracking) PgxpCpu.Const(2, c.V0);
		}
		if (changed)
		{
			// Reloads the countdown at +1728 with 73. Because it is read back just below, a reload
			// in this call also starts the scan in this same call.
			_m.WriteU32(c.S7 + 1728u, c.V0); if(CpuTracking) PgxpCpu.Sw(2, c.S7 + 1728u, c.V0);
		}
		c.A0 = _m.ReadU32(c.S7 + 1728u); if(CpuTracking) PgxpCpu.Lw(4, c.S7 + 1728u, c.A0);
		// A countdown of zero or less skips the scan, and the routine goes straight to the
		// epilogue.
		if ((int)c.A0 <= 0)
		{
			org = c.S4; c.V0 = c.S4 << 2; if(CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, org);
		}
		else
		{
			// The shift-and-add sequence forms 2621*S4 without a multiply: 4S, 5S, 40S, 41S, 656S,
			// 655S, 2620S, 2621S.
			org = c.S4; c.V0 = c.S4 << 2; if(CpuTracking) PgxpCpu.Sll(2, 20, 2, c.V0, org);
			src1 = c.V0; src2 = c.S4; c.V0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, src1, src2);
			org = c.V0; c.V0 = c.V0 << 3; if(CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, org);
			src1 = c.V0; src2 = c.S4; c.V0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, src1, src2);
			org = c.V0; c.V0 = c.V0 << 4; if(CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, org);
			src1 = c.V0; src2 = c.S4; c.V0 = src1 - src2; if(CpuTracking) PgxpCpu.Sub(2, 2, 20, c.V0, src1, src2);
			org = c.V0; c.V0 = c.V0 << 2; if(CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, org);
			src1 = c.V0; src2 = c.S4; c.V1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(3, 2, 20, c.V1, src1, src2);
			// Taking (2621*S4)>>16, rounded toward zero, gives roughly S4/25 as the scan step. For
			// example, S4=100 gives 262100>>16=3.
			org = c.V1; c.S5 = (uint)((int)c.V1 >> 16); if(CpuTracking) PgxpCpu.Sra(21, 3, 16, c.S5, org);
			if ((int)c.V1 < 0)
			{
				org = 0u; c.V0 = 65535u; if(CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, org);
				src1 = c.V1; src2 = c.V0; c.V1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, src1, src2);
				org = c.V1; c.S5 = (uint)((int)c.V1 >> 16); if(CpuTracking) PgxpCpu.Sra(21, 3, 16, c.S5, org);
			}
			c.S1 = 0u; if(CpuTracking) PgxpCpu.Move(17, 0, c.S1);
			// A zero step would make the loop never advance, so any S4 below 25 is forced to a
			// step of 1.
			if (c.S5 == 0u)
			{
				c.S5 = 1u; if(CpuTracking) PgxpCpu.Const(21, c.S5);
			}
			// S6 holds 0xFFD80000, which is -(40<<16), the deduction used inside the loop. S2 is
			// repointed at the three-word array base.
			c.S6 = (uint)(((uint)(0xFFD8)) << 16); if(CpuTracking) PgxpCpu.Lui(22, c.S6);
			c.FP = (uint)(((uint)(0x8011)) << 16); if(CpuTracking) PgxpCpu.Lui(30, c.FP);
			c.V0 = _m.ReadU32(c.GP + 8u); if(CpuTracking) PgxpCpu.Lw(2, c.GP + 8u, c.V0);
			org = c.FP; c.S2 = c.FP - 9920u; if(CpuTracking) PgxpCpu.Addi(18, 30, -9920, c.S2, org);
			// Each call with a positive countdown lowers it by the word at GP+8, so the scan runs
			// on each call until the countdown is no longer positive.
			src1 = c.A0; src2 = c.V0; c.V0 = src1 - src2; if(CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, src1, src2);
			_m.WriteU32(c.S7 + 1728u, c.V0); if(CpuTracking) PgxpCpu.Sw(2, c.S7 + 1728u, c.V0);
			// S1 walks 0, S5, 2*S5 and so on while it is below S4. Each value is turned into a
			// ring index through the stride.
			while (true)
			{
				// Lets the runtime service pending interrupts on each pass, since the loop can run
				// for many iterations.
				Poll(c, m);
				src1 = c.S1; src2 = c.S4; c.V0 = (uint)((int)src1 < (int)src2 ? 1 : 0); if(CpuTracking) PgxpCpu.Slt(2, 17, 20, c.V0, src1, src2);
				if (c.V0 == 0u)
				{
					break;
				}
				// The stride is reloaded each pass, because the calls below overwrite A2.
				c.A2 = _m.ReadU32(c.SP + 48u); if(CpuTracking) PgxpCpu.Lw(6, c.SP + 48u, c.A2);
				src1 = c.S1; src2 = c.A2;
				val = (long)(int)src1 * (long)(int)src2;
				c.LO = (uint)val;
				c.HI = (uint)(val >> 32);
				if(CpuTracking) PgxpCpu.Mult(17, 6, c.HI, c.LO, src1, src2, true);
				c.V0 = c.LO; if(CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
				// Uses the same single-wrap rule as before. At S1=0 the offset is zero, so the
				// first pass re-tests the current index.
				if ((int)c.V0 < 0)
				{
					src1 = c.S3; src2 = c.V0; c.S0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(16, 19, 2, c.S0, src1, src2);
					if ((int)c.S0 < 0)
					{
						c.V0 = (uint)(((uint)(0x8014)) << 16); if(CpuTracking) PgxpCpu.Lui(2, c.V0);
						c.V0 = _m.ReadU32(c.V0 - 9540u); if(CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
						src1 = c.S0; src2 = c.V0; c.S0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, src1, src2);
					}
				}
				else
				{
					src1 = c.S3; src2 = c.V0; c.S0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(16, 19, 2, c.S0, src1, src2);
					c.V1 = (uint)(((uint)(0x8014)) << 16); if(CpuTracking) PgxpCpu.Lui(3, c.V1);
					c.V1 = _m.ReadU32(c.V1 - 9540u); if(CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540u, c.V1);
					src1 = c.S0; src2 = c.V1; c.V0 = (uint)((int)src1 < (int)src2 ? 1 : 0); if(CpuTracking) PgxpCpu.Slt(2, 16, 3, c.V0, src1, src2);
					if (c.V0 == 0u)
					{
						src1 = c.S0; src2 = c.V1; c.S0 = src1 - src2; if(CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, src1, src2);
					}
				}
				// Only lanes whose flag is still nonzero are tested. A failure clears the flag, so
				// each lane takes at most one -(40<<16) deduction per call.
				c.V0 = _m.ReadU32(c.SP + 32u); if(CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
				if (c.V0 != 0u)
				{
					c.A1 = _m.ReadU32(c.SP + 16u); if(CpuTracking) PgxpCpu.Lw(5, c.SP + 16u, c.A1);
					c.A0 = c.S0; if(CpuTracking) PgxpCpu.Move(4, 16, c.A0);
					c.RA = 0x80058DCCu; if(CpuTracking) PgxpCpu.Const(31, c.RA);
					AIWorld_IsDriveableLane_UsingMask__Fii(c, m);
					if (c.V0 == 0u)
					{
						// FP-9920 is the same first array word that S2 points to; the other two
						// lanes reach theirs through S2+4 and S2+8.
						c.V0 = _m.ReadU32(c.FP - 9920u); if(CpuTracking) PgxpCpu.Lw(2, c.FP - 9920u, c.V0);
						_m.WriteU32(c.SP + 32u, 0u); if(CpuTracking) PgxpCpu.Sw(0, c.SP + 32u, 0u);
						src1 = c.V0; src2 = c.S6; c.V0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, src1, src2);
						_m.WriteU32(c.FP - 9920u, c.V0); if(CpuTracking) PgxpCpu.Sw(2, c.FP - 9920u, c.V0);
					}
				}
				c.V0 = _m.ReadU32(c.SP + 36u); if(CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);
				if (c.V0 != 0u)
				{
					c.A1 = _m.ReadU32(c.SP + 20u); if(CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
					c.A0 = c.S0; if(CpuTracking) PgxpCpu.Move(4, 16, c.A0);
					c.RA = 0x80058E00u; if(CpuTracking) PgxpCpu.Const(31, c.RA);
					AIWorld_IsDriveableLane_UsingMask__Fii(c, m);
					if (c.V0 == 0u)
					{
						c.V0 = _m.ReadU32(c.S2 + 4u); if(CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
						_m.WriteU32(c.SP + 36u, 0u); if(CpuTracking) PgxpCpu.Sw(0, c.SP + 36u, 0u);
						src1 = c.V0; src2 = c.S6; c.V0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, src1, src2);
						_m.WriteU32(c.S2 + 4u, c.V0); if(CpuTracking) PgxpCpu.Sw(2, c.S2 + 4u, c.V0);
					}
				}
				c.V0 = _m.ReadU32(c.SP + 40u); if(CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
				if (c.V0 != 0u)
				{
					c.A1 = _m.ReadU32(c.SP + 24u); if(CpuTracking) PgxpCpu.Lw(5, c.SP + 24u, c.A1);
					c.A0 = c.S0; if(CpuTracking) PgxpCpu.Move(4, 16, c.A0);
					c.RA = 0x80058E34u; if(CpuTracking) PgxpCpu.Const(31, c.RA);
					AIWorld_IsDriveableLane_UsingMask__Fii(c, m);
					if (c.V0 == 0u)
					{
						c.V0 = _m.ReadU32(c.S2 + 8u); if(CpuTracking) PgxpCpu.Lw(2, c.S2 + 8u, c.V0);
						_m.WriteU32(c.SP + 40u, 0u); if(CpuTracking) PgxpCpu.Sw(0, c.SP + 40u, 0u);
						src1 = c.V0; src2 = c.S6; c.V0 = src1 + src2; if(CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, src1, src2);
						_m.WriteU32(c.S2 + 8u, c.V0); if(CpuTracking) PgxpCpu.Sw(2, c.S2 + 8u, c.V0);
					}
				}
				// Moves on by the computed step. Once S1 reaches S4, the Slt at the loop top
				// yields zero and the loop exits.
				src1 = c.S1; src2 = c.S5; c.S1 = src1 + src2; if(CpuTracking) PgxpCpu.Add(17, 17, 21, c.S1, src1, src2);
			}
		}
		// Restores the registers saved in the prologue and releases the 96-byte frame, so the
		// caller sees S0–S7, FP and RA unchanged.
		c.RA = _m.ReadU32(c.SP + 92u); if(CpuTracking) PgxpCpu.Lw(31, c.SP + 92u, c.RA);
		c.FP = _m.ReadU32(c.SP + 88u); if(CpuTracking) PgxpCpu.Lw(30, c.SP + 88u, c.FP);
		c.S7 = _m.ReadU32(c.SP + 84u); if(CpuTracking) PgxpCpu.Lw(23, c.SP + 84u, c.S7);
		c.S6 = _m.ReadU32(c.SP + 80u); if(CpuTracking) PgxpCpu.Lw(22, c.SP + 80u, c.S6);
		c.S5 = _m.ReadU32(c.SP + 76u); if(CpuTracking) PgxpCpu.Lw(21, c.SP + 76u, c.S5);
		c.S4 = _m.ReadU32(c.SP + 72u); if(CpuTracking) PgxpCpu.Lw(20, c.SP + 72u, c.S4);
		c.S3 = _m.ReadU32(c.SP + 68u); if(CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
		c.S2 = _m.ReadU32(c.SP + 64u); if(CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
		c.S1 = _m.ReadU32(c.SP + 60u); if(CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
		c.S0 = _m.ReadU32(c.SP + 56u); if(CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
		org = c.SP; c.SP = c.SP + 96u; if(CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, org);
	}
}
