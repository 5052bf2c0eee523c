/*
 * Picks two consecutive 20-byte key records of an animation instance from a time value and passes
 * them to Quatern_Interpolate and then Quatern_QuatToMat, replaying the original MIPS routine step
 * by step on CpuContext registers and PSMemory. The time in A2 is divided by a per-instance step
 * count: the quotient is the key index and the remainder becomes a fraction scaled by 65536. The
 * index wraps modulo the key count minus one. When the 2 bit of A1 is set, an index that reaches
 * the last key makes the routine return 0 instead. Otherwise both records are copied into a
 * 0x60-byte stack frame, the two calls run, and V0 returns 1. A dispatcher at the end routes
 * Anim_GetPos calls through hook slot 466.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
	public static partial class nfs4_nfs4 {

		/// <summary>Direct-recompiled implementation; invoked by the dispatcher when no mod has replaced this hook.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Anim_GetRotPos__FP15Trk_AnimateInstiiP8coorddefP10matrixtdef_Orig(CpuContext c, IMemory m) {
			PSMemory b = (PSMemory)m;
			var var_sp = c.SP;
			// Reserves a 0x60-byte frame. Offsets 0x10..0x1B hold outgoing stack arguments,
			// 0x20..0x57 hold the copied key data and the interpolation result area, and 0x58/0x5C
			// save S0 and RA.
			c.SP = unchecked((uint)(int)c.SP + (uint)-0x60);
			// Each PgxpCpu call mirrors the operation just done into the precision-tracking state
			// and is skipped when Pgxp.CpuTracking is off. Its numeric arguments are MIPS register
			// numbers, with 29 being SP.
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, -0x60, (uint)(int)c.SP, var_sp);
			}
			// The time value moves to T1 because A2 is reused first for the quotient and later as
			// an argument. The A3 pointer is likewise kept in T2 and passed on as the seventh
			// argument.
			c.T1 = c.A2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(9, 6, c.T1);
			}
			// RA and S0 are saved because this routine makes two calls and relies on S0 surviving
			// them.
			b.WriteU32((uint)((int)c.SP + 0x5C), c.RA);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(31, c.SP + 0x5Cu, c.RA);
			}
			b.WriteU32((uint)((int)c.SP + 0x58), c.S0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(16, c.SP + 0x58u, c.S0);
			}
			// The byte at offset 2 selects the base of the key records. Types 3 and 7 end with T0
			// = A0+0xC (set at the second check), and every other type uses A0+0x10.
			c.V1 = (uint)b.ReadU8((uint)((int)c.A0 + 0x2));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(3);
			}
			c.V0 = 0x3;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			if (c.V1 == c.V0) {
				c.T2 = c.A3;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(10, 7, c.T2);
				}
			} else {
				c.T2 = c.A3;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(10, 7, c.T2);
				}
				c.V0 = 0x7;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(2, c.V0);
				}
				if (c.V1 != c.V0) {
					var var_a0 = c.A0;
					c.T0 = unchecked((uint)((int)c.A0 + 0x10));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(8, 4, 0x10, c.T0, var_a0);
					}
				} else {
					var var_a0_2 = c.A0;
					c.T0 = unchecked((uint)((int)c.A0 + 0x10));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(8, 4, 0x10, c.T0, var_a0_2);
					}
				}
			}
			// V0 still holds 3 or 7 here, so this matches exactly when the byte was 3 or 7 and
			// sets the +0xC base.
			if (c.V1 == c.V0) {
				var var_a0_3 = c.A0;
				c.T0 = unchecked((uint)((int)c.A0 + 0xC));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(8, 4, 0xC, c.T0, var_a0_3);
				}
			}
			// The step count at offset 0xA is read zero-extended. The unsigned test V1-1 < 400
			// accepts only 1..400, so 0 (which wraps to 0xFFFFFFFF) and anything above 400 fall
			// back to 6. Either way the divisions by V1 below never see zero or -1.
			c.V1 = (uint)b.ReadU16((uint)((int)c.A0 + 0xA));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(3, c.A0 + 0xAu, c.V1);
			}
			var var_v1 = c.V1;
			c.V0 = unchecked((uint)((int)c.V1 - 0x1));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 3, -0x1, c.V0, var_v1);
			}
			var var_v0 = c.V0;
			c.V0 = (c.V0 < 0x190 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sltiu(2, 2, 0x190, c.V0, var_v0);
			}
			if (c.V0 == 0) {
				var var_v1_2 = c.V1;
				c.V0 = unchecked((uint)(c.V1 << 16));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(2, 3, 16, c.V0, var_v1_2);
				}
				c.V1 = 0x6;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(3, c.V1);
				}
			} else {
				var var_v1_3 = c.V1;
				c.V0 = unchecked((uint)(c.V1 << 16));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(2, 3, 16, c.V0, var_v1_3);
				}
				var var_v0_3 = c.V0;
				// The shift pair sign-extends the low 16 bits, which leaves any accepted value
				// from 1 to 400 unchanged.
				c.V1 = (uint)((int)c.V0 >> 16);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(3, 2, 16, c.V1, var_v0_3);
				}
			}
			var var_a1 = c.A1;
			// Only the 2 bit of the flags argument is kept; it decides whether an index at the
			// last key ends the call early.
			c.A1 = c.A1 & 0x2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Andi(5, 5, 0x2, c.A1, var_a1);
			}
			// Emulates MIPS signed div, with LO getting the quotient and HI the remainder. A zero
			// divisor leaves LO/HI untouched, and int.MinValue / -1 is answered directly because
			// C# would throw OverflowException. The checks that follow then raise Bios.Break as
			// the original trap code does.
			var var_t1 = c.T1;
			var var_v1_4 = c.V1;
			if (var_v1_4 != 0) {
				if (var_t1 == 0x80000000u && var_v1_4 == uint.MaxValue) {
					c.LO = 0x80000000u;
					c.HI = 0;
				}
				else {
					c.LO = unchecked((uint)((int)var_t1 / (int)var_v1_4));
					c.HI = unchecked((uint)((int)var_t1 % (int)var_v1_4));
				}
			}
			if (Pgxp.CpuTracking) {
				PgxpCpu.Div(9, 3, c.HI, c.LO, var_t1, var_v1_4, true);
			}
			if (c.V1 == 0x0) {
				Bios.Break(c, m);
			}
			c.At = uint.MaxValue;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(1, c.At);
			}
			if (c.V1 != c.At) {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(1, c.At);
				}
			} else {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(1, c.At);
				}
				if (c.T1 == c.At) {
					Bios.Break(c, m);
				}
			}
			// A2 = time / step, the raw key index. Example: time 25 with step 10 gives index 2,
			// remainder 5.
			c.A2 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(6, c.A2, c.LO);
			}
			// With the 2 bit set, an index not below count-1 (count being the signed halfword at
			// offset 8) pops the frame and returns 0 without writing any output. Example: count 5,
			// step 10 and time 40 give index 4, which is not below 4, so the call returns 0.
			if (c.A1 != 0x0) {
				c.V0 = (uint)(short)b.ReadU16((uint)((int)c.A0 + 0x8));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(2, c.A0 + 0x8u, c.V0);
				}
				var var_v0_4 = c.V0;
				c.V0 = unchecked((uint)((int)c.V0 - 0x1));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, -0x1, c.V0, var_v0_4);
				}
				var var_a2_3 = c.A2;
				var var_v0_5 = c.V0;
				c.V0 = (int)var_a2_3 < (int)var_v0_5 ? 1u : 0u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slt(2, 6, 2, c.V0, var_a2_3, var_v0_5);
				}
				if (c.V0 == 0) {
					c.V0 = 0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 0, c.V0);
					}
					c.RA = b.ReadU32((uint)((int)c.SP + 0x5C));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(31, c.SP + 0x5Cu, c.RA);
					}
					c.S0 = b.ReadU32((uint)((int)c.SP + 0x58));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(16, c.SP + 0x58u, c.S0);
					}
					var var_sp_8 = c.SP;
					c.SP = unchecked((uint)((int)c.SP + 0x60));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(29, 29, 0x60, c.SP, var_sp_8);
					}
					return;
				} else {
					c.V0 = 0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 0, c.V0);
					}
				}
			}
			// Repeats the same division to take the remainder, time mod step, into A3.
			var var_t1_2 = c.T1;
			var var_v1_6 = c.V1;
			if (var_v1_6 != 0) {
				if (var_t1_2 == 0x80000000u && var_v1_6 == uint.MaxValue) {
					c.LO = 0x80000000u;
					c.HI = 0;
				}
				else {
					c.LO = unchecked((uint)((int)var_t1_2 / (int)var_v1_6));
					c.HI = unchecked((uint)((int)var_t1_2 % (int)var_v1_6));
				}
			}
			if (Pgxp.CpuTracking) {
				PgxpCpu.Div(9, 3, c.HI, c.LO, var_t1_2, var_v1_6, true);
			}
			if (c.V1 == 0x0) {
				Bios.Break(c, m);
			}
			c.At = uint.MaxValue;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(1, c.At);
			}
			if (c.V1 != c.At) {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(1, c.At);
				}
			} else {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(1, c.At);
				}
				if (c.T1 == c.At) {
					Bios.Break(c, m);
				}
			}
			c.A3 = c.HI;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mfhi(7, c.A3, c.HI);
			}
			// Wraps the index modulo count-1 so that index and index+1 both stay within count
			// records. A count of 1 makes this divisor zero and ends in Bios.Break. Example: index
			// 6 with count 5 becomes 6 mod 4 = 2.
			c.V0 = (uint)(short)b.ReadU16((uint)((int)c.A0 + 0x8));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(2, c.A0 + 0x8u, c.V0);
			}
			var var_v0_8 = c.V0;
			c.V0 = unchecked((uint)((int)c.V0 - 0x1));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 2, -0x1, c.V0, var_v0_8);
			}
			var var_a2_5 = c.A2;
			var var_v0_10 = c.V0;
			if (var_v0_10 != 0) {
				if (var_a2_5 == 0x80000000u && var_v0_10 == uint.MaxValue) {
					c.LO = 0x80000000u;
					c.HI = 0;
				}
				else {
					c.LO = unchecked((uint)((int)var_a2_5 / (int)var_v0_10));
					c.HI = unchecked((uint)((int)var_a2_5 % (int)var_v0_10));
				}
			}
			if (Pgxp.CpuTracking) {
				PgxpCpu.Div(6, 2, c.HI, c.LO, var_a2_5, var_v0_10, true);
			}
			if (c.V0 == 0x0) {
				Bios.Break(c, m);
			}
			c.At = uint.MaxValue;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(1, c.At);
			}
			if (c.V0 != c.At) {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(1, c.At);
				}
			} else {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(1, c.At);
				}
				if (c.A2 == c.At) {
					Bios.Break(c, m);
				}
			}
			c.A2 = c.HI;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mfhi(6, c.A2, c.HI);
			}
			var var_a3 = c.A3;
			// Scales the remainder to a fraction: (remainder << 16) / step. Example: remainder 5
			// with step 10 gives 32768, half way between the two keys. The remainder is under 400,
			// so the shift cannot overflow.
			c.A3 = c.A3 << 16;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(7, 7, 16, c.A3, var_a3);
			}
			var var_a3_3 = c.A3;
			var var_v1_8 = c.V1;
			if (var_v1_8 != 0) {
				if (var_a3_3 == 0x80000000u && var_v1_8 == uint.MaxValue) {
					c.LO = 0x80000000u;
					c.HI = 0;
				}
				else {
					c.LO = unchecked((uint)((int)var_a3_3 / (int)var_v1_8));
					c.HI = unchecked((uint)((int)var_a3_3 % (int)var_v1_8));
				}
			}
			if (Pgxp.CpuTracking) {
				PgxpCpu.Div(7, 3, c.HI, c.LO, var_a3_3, var_v1_8, true);
			}
			if (c.V1 == 0x0) {
				Bios.Break(c, m);
			}
			c.At = uint.MaxValue;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(1, c.At);
			}
			if (c.V1 != c.At) {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(1, c.At);
				}
			} else {
				c.At = 0x80000000u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(1, c.At);
				}
				if (c.A3 == c.At) {
					Bios.Break(c, m);
				}
			}
			c.A3 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(7, c.A3, c.LO);
			}
			var var_sp_4 = c.SP;
			// Sets up the pointer arguments. A0 and A1 point at the two 8-byte blocks copied
			// below, and S0 points at the result area at SP+0x40. S0 is callee-saved, so it still
			// points there for Quatern_QuatToMat after the first call.
			c.A0 = unchecked((uint)((int)c.SP + 0x48));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(4, 29, 0x48, c.A0, var_sp_4);
			}
			var var_sp_5 = c.SP;
			c.A1 = unchecked((uint)((int)c.SP + 0x50));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(5, 29, 0x50, c.A1, var_sp_5);
			}
			var var_sp_6 = c.SP;
			c.S0 = unchecked((uint)((int)c.SP + 0x40));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(16, 29, 0x40, c.S0, var_sp_6);
			}
			var var_a2_7 = c.A2;
			// V1 = T0 + index*20, computed as (index*4 + index)*4, which is the address of the
			// current 20-byte record. V0 below is the same for index+1. Example: index 2 gives
			// T0+40 and T0+60.
			c.V1 = unchecked((uint)(c.A2 << 2));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(3, 6, 2, c.V1, var_a2_7);
			}
			var var_v1_11 = c.V1;
			var var_a2_8 = c.A2;
			c.V1 = unchecked(var_v1_11 + var_a2_8);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(3, 3, 6, c.V1, var_v1_11, var_a2_8);
			}
			var var_v1_13 = c.V1;
			c.V1 = unchecked((uint)(c.V1 << 2));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(3, 3, 2, c.V1, var_v1_13);
			}
			var var_v1_14 = c.V1;
			var var_t0 = c.T0;
			c.V1 = var_v1_14 + var_t0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(3, 3, 8, c.V1, var_v1_14, var_t0);
			}
			var var_a2_9 = c.A2;
			c.A2 = unchecked((uint)((int)c.A2 + 0x1));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(6, 6, 0x1, c.A2, var_a2_9);
			}
			var var_a2_10 = c.A2;
			c.V0 = unchecked((uint)(c.A2 << 2));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 6, 2, c.V0, var_a2_10);
			}
			var var_v0_11 = c.V0;
			var var_a2_11 = c.A2;
			c.V0 = unchecked(var_v0_11 + var_a2_11);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 2, 6, c.V0, var_v0_11, var_a2_11);
			}
			var var_v0_13 = c.V0;
			c.V0 = unchecked((uint)(c.V0 << 2));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 2, c.V0, var_v0_13);
			}
			var var_v0_14 = c.V0;
			var var_t0_9 = c.T0;
			c.V0 = unchecked(var_v0_14 + var_t0_9);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 2, 8, c.V0, var_v0_14, var_t0_9);
			}
			var var_sp_7 = c.SP;
			c.A2 = unchecked((uint)((int)c.SP + 0x20));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(6, 29, 0x20, c.A2, var_sp_7);
			}
			// Bytes 0xC..0x13 of each record are moved with left/right word pairs, which read and
			// write a word at any byte alignment. The current record's bytes go to SP+0x48 and the
			// next record's to SP+0x50.
			c.T3 = b.ReadWordLeft(c.T3, (uint)((int)c.V1 + 0x0F));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(11);
			}
			c.T3 = b.ReadWordRight(c.T3, (uint)((int)c.V1 + 0x0C));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(11);
			}
			c.T4 = b.ReadWordLeft(c.T4, (uint)((int)c.V1 + 0x13));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(12);
			}
			c.T4 = b.ReadWordRight(c.T4, (uint)((int)c.V1 + 0x10));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(12);
			}
			b.WriteWordLeft((uint)((int)c.SP + 0x4B), c.T3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 0x4Bu, c.T3);
			}
			b.WriteWordRight((uint)((int)c.SP + 0x48), c.T3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 0x48u, c.T3);
			}
			b.WriteWordLeft((uint)((int)c.SP + 0x4F), c.T4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 0x4Fu, c.T4);
			}
			b.WriteWordRight((uint)((int)c.SP + 0x4C), c.T4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 0x4Cu, c.T4);
			}
			c.T3 = b.ReadWordLeft(c.T3, (uint)((int)c.V0 + 0x0F));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(11);
			}
			c.T3 = b.ReadWordRight(c.T3, (uint)((int)c.V0 + 0x0C));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(11);
			}
			c.T4 = b.ReadWordLeft(c.T4, (uint)((int)c.V0 + 0x13));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(12);
			}
			c.T4 = b.ReadWordRight(c.T4, (uint)((int)c.V0 + 0x10));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(12);
			}
			b.WriteWordLeft((uint)((int)c.SP + 0x53), c.T3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 0x53u, c.T3);
			}
			b.WriteWordRight((uint)((int)c.SP + 0x50), c.T3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 0x50u, c.T3);
			}
			b.WriteWordLeft((uint)((int)c.SP + 0x57), c.T4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 0x57u, c.T4);
			}
			b.WriteWordRight((uint)((int)c.SP + 0x54), c.T4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.InvalidateMem(c.SP + 0x54u, c.T4);
			}
			// Bytes 0..0xB of each record are copied as three aligned words, the current record to
			// SP+0x20 (A2) and the next to SP+0x30.
			c.T3 = b.ReadU32((uint)((int)c.V1 + 0x0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(11, c.V1, c.T3);
			}
			c.T4 = b.ReadU32((uint)((int)c.V1 + 0x4));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(12, c.V1 + 0x4u, c.T4);
			}
			c.T5 = b.ReadU32((uint)((int)c.V1 + 0x8));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(13, c.V1 + 0x8u, c.T5);
			}
			b.WriteU32((uint)((int)c.SP + 0x20), c.T3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(11, c.SP + 0x20u, c.T3);
			}
			b.WriteU32((uint)((int)c.SP + 0x24), c.T4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(12, c.SP + 0x24u, c.T4);
			}
			b.WriteU32((uint)((int)c.SP + 0x28), c.T5);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(13, c.SP + 0x28u, c.T5);
			}
			c.T3 = b.ReadU32((uint)((int)c.V0 + 0x0));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(11, c.V0, c.T3);
			}
			c.T4 = b.ReadU32((uint)((int)c.V0 + 0x4));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(12, c.V0 + 0x4u, c.T4);
			}
			c.T5 = b.ReadU32((uint)((int)c.V0 + 0x8));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(13, c.V0 + 0x8u, c.T5);
			}
			b.WriteU32((uint)((int)c.SP + 0x30), c.T3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(11, c.SP + 0x30u, c.T3);
			}
			b.WriteU32((uint)((int)c.SP + 0x34), c.T4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(12, c.SP + 0x34u, c.T4);
			}
			b.WriteU32((uint)((int)c.SP + 0x38), c.T5);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(13, c.SP + 0x38u, c.T5);
			}
			// Sets stack arguments five to seven. SP+0x10 gets the fraction, SP+0x14 the SP+0x40
			// result area, and SP+0x18 the pointer saved in T2 at entry.
			b.WriteU32((uint)((int)c.SP + 0x14), c.S0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(16, c.SP + 0x14u, c.S0);
			}
			b.WriteU32((uint)((int)c.SP + 0x18), c.T2);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(10, c.SP + 0x18u, c.T2);
			}
			b.WriteU32((uint)((int)c.SP + 0x10), c.A3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(7, c.SP + 0x10u, c.A3);
			}
			var var_sp_2 = c.SP;
			// The fourth register argument is the next record's 12-byte copy.
			c.A3 = unchecked((uint)((int)c.SP + 0x30));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(7, 29, 0x30, c.A3, var_sp_2);
			}
			// RA gets the return address the hardware call would leave before the callee runs
			// directly.
			c.RA = 0x800749EC;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			Quatern_Interpolate__FP5tQuatT0P8coorddefT2iT0T2(c, m);
			// SP+0x70 lies 0x10 above the caller's stack pointer, in the slot of this routine's
			// own fifth argument. That value becomes the destination for Quatern_QuatToMat, whose
			// source is the SP+0x40 area still held in S0.
			c.A1 = b.ReadU32((uint)((int)c.SP + 0x70));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.SP + 0x70u, c.A1);
			}
			c.A0 = c.S0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(4, 16, c.A0);
			}
			c.RA = 0x800749F8;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			Quatern_QuatToMat__FP5tQuatP10matrixtdef(c, m);
			// On this path V0 = 1, and RA, S0 and the stack pointer are restored from the frame.
			c.V0 = 1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			c.RA = b.ReadU32((uint)((int)c.SP + 0x5C));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(31, c.SP + 0x5Cu, c.RA);
			}
			c.S0 = b.ReadU32((uint)((int)c.SP + 0x58));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(16, c.SP + 0x58u, c.S0);
			}
			var var_sp_3 = c.SP;
			c.SP = unchecked((uint)((int)c.SP + 0x60));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, 0x60, c.SP, var_sp_3);
			}
		}

		/// <summary>Dispatcher: invokes the registered hook replacement or falls back to the original recompiled implementation.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(466)]
		public static void Anim_GetPos__FP15Trk_AnimateInstiiP8coorddefPiT4(CpuContext c, IMemory m) {
			// When a replacement is registered, it receives the same context and memory and the
			// recompiled body is skipped entirely.
			var __replacement = __HookSlots[466];
			if (__replacement != null) {
				__replacement(c, m);
				return;
			}
			Anim_GetPos__FP15Trk_AnimateInstiiP8coorddefPiT4_Orig(c, m);
		}
	}
}
