/*
 * Runs AI physics steps on an object whose address arrives in A0, working on an emulated register
 * file (CpuContext) and emulated memory. Each public method looks up its numbered hook slot first,
 * and a registered delegate there runs in place of the matching _Orig body. The _Orig bodies take
 * their arguments in A0/A1, leave any result in V0, and read or write fields through PSMemory at
 * fixed byte offsets from A0. One calls the script reaction routine and scales its second
 * argument, one scales a value reached through a pointer field, and two update fields in place.
 * Each register change is repeated to PgxpCpu when Pgxp.CpuTracking is on, so any edit to a
 * register step needs the matching Pgxp call kept in step.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
	public static unsafe partial class nfs4_nfs4 {
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(267)]
		public static void AIPhysic_ModifyAccelerationAccordingToScript__FP8Car_tObji(CpuContext c, IMemory m)
		{
			// When slot 267 holds a delegate, that delegate takes the place of the _Orig body
			// entirely and the original is never run, so it must leave V0 and the registers as
			// callers expect.
			var __h = __HookSlots[267];
			if (__h != null) { __h(c, m); return; }
			AIPhysic_ModifyAccelerationAccordingToScript__FP8Car_tObji_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AIPhysic_ModifyAccelerationAccordingToScript__FP8Car_tObji_Orig(CpuContext c, IMemory m)
		{
			var psmem = (PSMemory)m;
			var CspBuf1 = c.SP;
			// Opens a 24-byte frame. S0 is saved at SP+16 because this method reuses it to keep
			// the second argument across the call, and RA at SP+20 because setting up the call
			// overwrites it.
			c.SP = c.SP - 24;
			// Each PgxpCpu call repeats the operation just above it, using MIPS register numbers
			// (29 is SP, 31 is RA, 16 is S0). It runs only while tracking is on.
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, CspBuf1);
			psmem.WriteU32((c.SP + 16), c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
			c.S0 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
			var pgxp_tmp0 = c.A0;
			// The reaction call receives a pointer 1268 bytes into the object in A0 and the
			// constant 4 in A1.
			c.A0 = c.A0 + 1268;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1268, c.A0, pgxp_tmp0);
			psmem.WriteU32((c.SP + 20), c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
			c.A1 = 4;
			if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			// RA is loaded with a fixed address, so the callee sees the same return address it
			// would on the hardware.
			c.RA = 2147918252;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c,m);
			c.V1 = 4294967295u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			// A reaction result of 0xFFFFFFFF (-1) returns the incoming A1 value unchanged in V0.
			if (c.V0 == c.V1)
			{
				c.V0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
			}
			else
			{
				c.V0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
				// Negative values get 255 added before the arithmetic shift, so dividing by 256
				// rounds toward zero: -1000 becomes -745, and -745 >> 8 is -3, which mirrors 1000
				// >> 8 = 3.
				if ((int)c.S0 >= 0)
				{
					c.V1 = c.S0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
				}
				else
				{
					c.V1 = c.S0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
					var pgxp_tmp1 = c.S0;
					c.V1 = c.S0 + 255;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)255, c.V1, pgxp_tmp1);
				}
				var pgxp_tmp2 = c.V1;
				c.V1 = (uint)((int)c.V1 >> 8);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, pgxp_tmp2);
				var pgxp_tmp3 = c.V1;
				// q*2 + q gives 3q, and shifting left by 7 gives 384q, about 1.5 times the input
				// rounded to a multiple of 384. An input of 1000 gives 3*384 = 1152.
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, pgxp_tmp3);
				var pgxp_tmp4 = c.V0;
				var pgxp_tmp5 = c.V1;
				c.V0 = pgxp_tmp4 + pgxp_tmp5;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxp_tmp4, pgxp_tmp5);
				var pgxp_tmp6 = c.V0;
				c.S0 = c.V0 << 7;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 7, c.S0, pgxp_tmp6);
				c.V0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
			}
			// Restores RA and S0 from the frame and releases it. V0 already holds the result.
			c.RA = psmem.ReadU32((c.SP + 20));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
			c.S0 = psmem.ReadU32((c.SP + 16));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
			var CspBuf2 = c.SP;
			c.SP = c.SP + 24;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, CspBuf2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(268)]
		public static void AIPhysic_CalcDeceleration__FP8Car_tObj(CpuContext c, IMemory m)
		{
			var __h = __HookSlots[268];
			if (__h != null) { __h(c, m); return; }
			AIPhysic_CalcDeceleration__FP8Car_tObj_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AIPhysic_CalcDeceleration__FP8Car_tObj_Orig(CpuContext c, IMemory m)
		{
			var psmem = (PSMemory)m;
			// The word at A0+1720 is used as a pointer, and the base value is read from offset 128
			// of what it points to. The factor comes from A0+1840.
			c.V0 = psmem.ReadU32((c.A0 + 1720));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1720, c.V0);
			c.A1 = psmem.ReadU32((c.A0 + 1840));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 1840, c.A1);
			c.V1 = psmem.ReadU32((c.V0 + 128));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 128, c.V1);
			c.V0 = 65536;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var pgxp_tmp0 = c.V0;
			var pgxp_tmp1 = c.A1;
			// The base is scaled only when the factor is greater than 65536 (signed compare). At
			// or below 65536 the raw base is returned.
			c.V0 = ((int)pgxp_tmp0 < (int)pgxp_tmp1) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, pgxp_tmp0, pgxp_tmp1);
			if (c.V0 != 0)
			{
				// Both operands are divided by 256 with rounding toward zero and then multiplied,
				// so the result approximates base*factor/65536. A base of 51200 and a factor of
				// 131072 give 200*512 = 102400.
				if ((int)c.V1 >= 0)
				{
					c.A0 = c.V1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
				}
				else
				{
					c.A0 = c.V1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
					var pgxp_tmp2 = c.V1;
					c.A0 = c.V1 + 255;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)255, c.A0, pgxp_tmp2);
				}
				c.V0 = c.A1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
				if ((int)c.V0 >= 0)
				{
					var pgxp_tmp3 = c.A0;
					c.V1 = (uint)((int)c.A0 >> 8);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, pgxp_tmp3);
				}
				else
				{
					var pgxp_tmp4 = c.A0;
					c.V1 = (uint)((int)c.A0 >> 8);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, pgxp_tmp4);
					var pgxp_tmp5 = c.V0;
					c.V0 = c.V0 + 255;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, pgxp_tmp5);
				}
				var pgxp_tmp6 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 8);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, pgxp_tmp6);
				uint TmpMultLo_0, TmpMultHi_0;
				// The 64-bit signed product is split into LO and HI as the hardware multiplier
				// does. Only LO is used, so a product beyond 32 bits wraps.
				unchecked { long Tmp_0 = (long)(int)c.V1 * (long)(int)((uint)c.V0); TmpMultLo_0 = (uint)Tmp_0; TmpMultHi_0 = (uint)((ulong)Tmp_0 >> 32); }
				c.LO = TmpMultLo_0;
				c.HI = TmpMultHi_0;
				if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
				c.V1 = c.LO;
				if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
			}
			// V0 receives either the scaled product or the unscaled base.
			c.V0 = c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(269)]
		public static void AIPhysic_CheckDesiredDirection__FP8Car_tObj(CpuContext c, IMemory m)
		{
			var __h = __HookSlots[269];
			if (__h != null) { __h(c, m); return; }
			AIPhysic_CheckDesiredDirection__FP8Car_tObj_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AIPhysic_CheckDesiredDirection__FP8Car_tObj_Orig(CpuContext c, IMemory m)
		{
			var psmem = (PSMemory)m;
			// Both branches finish A1 as 524288 | 58254 = 582542, the threshold for the compare
			// further down.
			c.A1 = 524288;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
			c.V0 = psmem.ReadU32((c.A0 + 608));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 608, c.V0);
			var pgxp_tmp0 = c.V0;
			c.V0 = c.V0 & 32;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, pgxp_tmp0);
			// Bit 0x20 of the flags word at A0+608 selects the branch. When it is set, the branch
			// also loads a word from a fixed global address into V1.
			if (c.V0 == 0)
			{
				var pgxp_tmp1 = c.A1;
				c.A1 = c.A1 | 58254;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)58254, c.A1, pgxp_tmp1);
			}
			else
			{
				var pgxp_tmp2 = c.A1;
				c.A1 = c.A1 | 58254;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)58254, c.A1, pgxp_tmp2);
				c.V0 = 2148597760;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V1 = psmem.ReadU32((c.V0 + 17572));
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17572, c.V1);
			}
			c.V0 = psmem.ReadU32((c.A0 + 1384));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1384, c.V0);
			var pgxp_tmp3 = c.V0;
			var pgxp_tmp4 = c.A1;
			// Only when the word at A0+1384 is below 582542 (signed) is the word at A0+1360 copied
			// to A0+1364. Otherwise neither word changes.
			c.V0 = ((int)pgxp_tmp3 < (int)pgxp_tmp4) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, pgxp_tmp3, pgxp_tmp4);
			if (c.V0 != 0)
			{
				c.V0 = psmem.ReadU32((c.A0 + 1360));
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1360, c.V0);
				psmem.WriteU32((c.A0 + 1364), c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1364, c.V0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(270)]
		public static void AIPhysic_HandleSignalling__FP8Car_tObj(CpuContext c, IMemory m)
		{
			var __h = __HookSlots[270];
			if (__h != null) { __h(c, m); return; }
			AIPhysic_HandleSignalling__FP8Car_tObj_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AIPhysic_HandleSignalling__FP8Car_tObj_Orig(CpuContext c, IMemory m)
		{
			var psmem = (PSMemory)m;
			// When bit 0x10 of the flags at A0+608 is clear, the method returns at once with V0 =
			// 0xFFFC0000 (-262144) and both halfwords are left untouched.
			c.V0 = psmem.ReadU32((c.A0 + 608));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 608, c.V0);
			var pgxp_tmp0 = c.V0;
			c.V0 = c.V0 & 16;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, pgxp_tmp0);
			if (c.V0 == 0)
			{
				c.V0 = 4294705152;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				return;
			}
			c.V0 = 4294705152;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// A1 is the reference word at A0+1396 and V1 the compared word at A0+1368. The checks
			// below form a dead band of 262144 on either side of A1, and the additions wrap in 32
			// bits before the signed compare.
			c.A1 = psmem.ReadU32((c.A0 + 1396));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 1396, c.A1);
			c.V1 = psmem.ReadU32((c.A0 + 1368));
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1368, c.V1);
			var pgxp_tmp1 = c.A1;
			var pgxp_tmp2 = c.V0;
			c.V0 = pgxp_tmp1 + pgxp_tmp2;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, pgxp_tmp1, pgxp_tmp2);
			var pgxp_tmp3 = c.V1;
			var pgxp_tmp4 = c.V0;
			c.V0 = ((int)pgxp_tmp3 < (int)pgxp_tmp4) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, pgxp_tmp3, pgxp_tmp4);
			// When V1 < A1 - 262144, bit 0x80 is set in the halfword at A0+2232, keeping its other
			// bits, and A0+2234 is cleared. For example, A1 = 1,000,000 and V1 = 700,000 take this
			// path because 700,000 < 737,856.
			if (c.V0 != 0)
			{
				c.V0 = 262144;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = psmem.ReadU16((c.A0 + 2232));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2232, c.V0);
				psmem.WriteU16((c.A0 + 2234), (ushort)0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 2234, 0);
				var pgxp_tmp5 = c.V0;
				c.V0 = c.V0 | 128;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, pgxp_tmp5);
				psmem.WriteU16((c.A0 + 2232), (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2232, c.V0);
				return;
			}
			c.V0 = 262144;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var pgxp_tmp6 = c.A1;
			var pgxp_tmp7 = c.V0;
			c.V0 = pgxp_tmp6 + pgxp_tmp7;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, pgxp_tmp6, pgxp_tmp7);
			var pgxp_tmp8 = c.V0;
			var pgxp_tmp9 = c.V1;
			c.V0 = ((int)pgxp_tmp8 < (int)pgxp_tmp9) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, pgxp_tmp8, pgxp_tmp9);
			// When V1 > A1 + 262144 the roles swap: bit 0x80 is set at A0+2234 and A0+2232 is
			// cleared. For example, 1,300,000 > 1,262,144.
			if (c.V0 != 0)
			{
				c.V0 = psmem.ReadU16((c.A0 + 2234));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 2234, c.V0);
				psmem.WriteU16((c.A0 + 2232), (ushort)0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 2232, 0);
				var pgxp_tmp10 = c.V0;
				c.V0 = c.V0 | 128;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, pgxp_tmp10);
				psmem.WriteU16((c.A0 + 2234), (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2234, c.V0);
				return;
			}
			// Inside the band, for example V1 = 1,100,000 with A1 = 1,000,000, both halfwords are
			// cleared.
			psmem.WriteU16((c.A0 + 2232), (ushort)0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 2232, 0);
			psmem.WriteU16((c.A0 + 2234), (ushort)0);
			if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 2234, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(271)]
		public static void AIPhysic_HandleWipeoutTimer__FP8Car_tObj(CpuContext c, IMemory m)
		{
			// Same dispatch as the other entries, this time through slot 271.
			var __h = __HookSlots[271];
			if (__h != null) { __h(c, m); return; }
			AIPhysic_HandleWipeoutTimer__FP8Car_tObj_Orig(c, m);
		}
	}
}
