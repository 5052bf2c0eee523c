/*
 * Runs one step of in-control physics for the object whose pointer arrives in A0, emulating every
 * register and memory access through the CpuContext and the PSMemory view. It normalizes a
 * three-word vector copied from the object and dots a rearranged copy with three object words. It
 * then calls a reaction routine, optionally a damage-factor routine, and either an acceleration or
 * a deceleration routine, carrying values between them in the callee-saved registers S0..S7 and FP
 * and in a 112-byte stack frame. Several object words serve as deadlines compared with a global
 * word read through S1 + 4 and S6 + 4. The results land in stores at [S2+1012..1080] and
 * [S2+1156..1160] before the saved registers are restored.
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
	public static partial class nfs4_nfs4 {
		/// <summary>
		/// All inputs come through c and m. A0 carries the object pointer, and SP and GP must be
		/// valid on entry because the frame lives below SP and a word is read at GP+80. Results are
		/// the memory writes made through S2; the registers the method saves are put back before it
		/// returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AIPhysic_InControlPhysics__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
			// The frame is 112 bytes. SP+16..24 hold the normalized vector, SP+32..40 its
			// rearranged copy, SP+48 the weighted dot product, SP+52 [S2+1396] - [S2+1816], SP+56
			// [S2+1364], SP+60 [S2+1372], SP+64 the override flag, and SP+72..108 the saved
			// registers. Each tracking call repeats the operation just above it with the same
			// register numbers and values, so the two must move together.
			var b = (PSMemory)m;
			// t00 keeps the old SP so the tracking call can record both the operand and the result
			// of the 112-byte subtraction. The matching +112 at the very end must release exactly
			// this amount.
			uint t00 = c.SP;
			c.SP = c.SP - 112u;
			// The tracking calls name registers by their MIPS numbers: 29 is SP, 31 RA, 30 FP, 16
			// to 23 are S0 to S7, 2 and 3 are V0 and V1, and 4 to 7 are A0 to A3. Register 0
			// stands for the constant zero.
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, unchecked((short)-112), c.SP, t00);
			}
			// S2 is stored at SP+80 before it is overwritten with A0. The epilogue reads it back
			// from the same slot, so the caller's S2 is preserved.
			b.WriteU32(c.SP + 80u, c.S2);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(18, c.SP + 80u, c.S2);
			}
			// S2 holds the incoming object pointer for the whole method. It is callee-saved, so it
			// survives every call.
			c.S2 = c.A0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(18, 4, c.S2);
			}
			// RA is saved because the method loads it with a new return address before each call.
			// The caller's value comes back from SP+108 in the epilogue.
			b.WriteU32(c.SP + 108u, c.RA);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(31, c.SP + 108u, c.RA);
			}
			b.WriteU32(c.SP + 104u, c.FP);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(30, c.SP + 104u, c.FP);
			}
			// S7 down to S0, together with FP, are all stored because the method uses every one of
			// them to carry values across calls. Each slot must match its reload in the epilogue.
			b.WriteU32(c.SP + 100u, c.S7);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(23, c.SP + 100u, c.S7);
			}
			b.WriteU32(c.SP + 96u, c.S6);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(22, c.SP + 96u, c.S6);
			}
			b.WriteU32(c.SP + 92u, c.S5);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(21, c.SP + 92u, c.S5);
			}
			b.WriteU32(c.SP + 88u, c.S4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(20, c.SP + 88u, c.S4);
			}
			b.WriteU32(c.SP + 84u, c.S3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(19, c.SP + 84u, c.S3);
			}
			b.WriteU32(c.SP + 76u, c.S1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(17, c.SP + 76u, c.S1);
			}
			b.WriteU32(c.SP + 72u, c.S0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(16, c.SP + 72u, c.S0);
			}
			// [S2+1364] is cached at SP+56 because T1 does not survive calls, and the value is
			// needed again in three later multiplies.
			c.T1 = b.ReadU32(c.S2 + 1364u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(9, c.S2 + 1364u, c.T1);
			}
			b.WriteU32(c.SP + 56u, c.T1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(9, c.SP + 56u, c.T1);
			}
			// [S2+1844] is cleared at the start on every path.
			b.WriteU32(c.S2 + 1844u, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.S2 + 1844u, 0u);
			}
			c.T2 = b.ReadU32(c.S2 + 1744u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(10, c.S2 + 1744u, c.T2);
			}
			c.T3 = b.ReadU32(c.S2 + 1748u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(11, c.S2 + 1748u, c.T3);
			}
			c.T4 = b.ReadU32(c.S2 + 1752u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(12, c.S2 + 1752u, c.T4);
			}
			// The three words at S2+1744 are copied to the stack, so the normalization works on
			// the copy and leaves the object's fields as they were.
			b.WriteU32(c.SP + 16u, c.T2);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(10, c.SP + 16u, c.T2);
			}
			b.WriteU32(c.SP + 20u, c.T3);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(11, c.SP + 20u, c.T3);
			}
			b.WriteU32(c.SP + 24u, c.T4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(12, c.SP + 24u, c.T4);
			}
			uint t01 = c.SP;
			// A0 points at the stack copy. The three words are read back from SP+16..24 right
			// after the call, so the routine is expected to leave its result in place there.
			c.A0 = c.SP + 16u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t01);
			}
			// Before each call RA is set to a fixed return address, as the callee would receive
			// it. RA is not read again until the epilogue restores the caller's value from the
			// stack.
			c.RA = 0x8006C328u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			Math_QDNormalizeVector__FP8coorddef(c, m);
			c.A1 = b.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.SP + 24u, c.A1);
			}
			c.V1 = b.ReadU32(c.SP + 20u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.SP + 20u, c.V1);
			}
			c.V0 = b.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.SP + 16u, c.V0);
			}
			// The override flag starts at 0 on every call. Only the bit-512 branch raises it to 1,
			// so unless that branch runs, the A1 replacement near the end does nothing.
			b.WriteU32(c.SP + 64u, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.SP + 64u, 0u);
			}
			// The copy is stored as (z, y, -x) at SP+32..40. For example, (1.0, 0, 0) becomes (0,
			// 0, -1.0).
			uint t02 = 0u;
			uint t03 = c.V0;
			c.V0 = t02 - t03;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(2, 0, 2, c.V0, t02, t03);
			}
			b.WriteU32(c.SP + 32u, c.A1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(5, c.SP + 32u, c.A1);
			}
			b.WriteU32(c.SP + 36u, c.V1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(3, c.SP + 36u, c.V1);
			}
			b.WriteU32(c.SP + 40u, c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(2, c.SP + 40u, c.V0);
			}
			// [S2+172], [S2+176] and [S2+180] are paired in that order with z, y and -x from the
			// copy. Each product goes to fixedmult in A0 and A1, and its result is read from V0.
			c.A0 = b.ReadU32(c.S2 + 172u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.S2 + 172u, c.A0);
			}
			// S4 starts at 0 here. Only the reaction block, which sets 655360, or the A0 >= 51
			// step of the timed-offset branch gives it another value, and a zero at the end
			// selects the fallback.
			c.S4 = 0u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(20, 0, c.S4);
			}
			c.RA = 0x8006C354u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			// The first fixedmult relies on A1 still holding z from the reload after
			// normalization. The three products dotted with S2+172..180 are summed, then
			// multiplied raw by [S2+1364] and kept at SP+48.
			fixedmult(c, m);
			c.A0 = b.ReadU32(c.S2 + 176u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.S2 + 176u, c.A0);
			}
			c.A1 = b.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.SP + 36u, c.A1);
			}
			// The first product moves from V0 to S0 before the next call can overwrite V0, and the
			// second product moves to S1 the same way. Both registers keep their values across
			// calls.
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(16, 2, c.S0);
			}
			c.RA = 0x8006C364u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			fixedmult(c, m);
			c.A0 = b.ReadU32(c.S2 + 180u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.S2 + 180u, c.A0);
			}
			c.A1 = b.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.SP + 40u, c.A1);
			}
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(17, 2, c.S1);
			}
			c.RA = 0x8006C374u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			fixedmult(c, m);
			// The dot product is S0 + S1 + V0, where V0 is the third product straight from
			// fixedmult. The additions wrap in 32 bits with no overflow check.
			uint t04 = c.S0;
			uint t05 = c.S1;
			c.S0 = t04 + t05;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(16, 16, 17, c.S0, t04, t05);
			}
			c.V1 = b.ReadU32(c.S2 + 1364u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.S2 + 1364u, c.V1);
			}
			uint t06 = c.S0;
			uint t07 = c.V0;
			c.S0 = t06 + t07;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(16, 16, 2, c.S0, t06, t07);
			}
			uint t08 = c.S0;
			uint t09 = c.V1;
			// The multiplier here is a fresh read of [S2+1364], not the copy at SP+56. Only LO is
			// moved out later, so for example a sum of 300 and [S2+1364] of -2 leave -600 at
			// SP+48.
			long li = unchecked((long)unchecked((int)t08) * unchecked((int)t09));
			c.LO = unchecked((uint)li);
			c.HI = unchecked((uint)(li >> 32));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mult(16, 3, c.HI, c.LO, t08, t09, true);
			}
			// A1 = 98 pairs with [S2+1056]. One is added to that product (65536) before it is
			// multiplied by [S2+1888]. For example, a first product of 32768 (0.5) makes the
			// second call get 98304 (1.5).
			c.A1 = 98u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(5, c.A1);
			}
			// S7 is loaded before the fixedmult and reaction calls because only a callee-saved
			// register keeps it across them. It later bounds S1 to ±S7.
			c.S7 = b.ReadU32(c.S2 + 1836u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(23, c.S2 + 1836u, c.S7);
			}
			c.A2 = b.ReadU32(c.S2 + 1396u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(6, c.S2 + 1396u, c.A2);
			}
			c.V0 = b.ReadU32(c.S2 + 1816u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S2 + 1816u, c.V0);
			}
			c.A0 = b.ReadU32(c.S2 + 1056u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.S2 + 1056u, c.A0);
			}
			uint t10 = c.A2;
			uint t11 = c.V0;
			c.A2 = t10 - t11;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(6, 6, 2, c.A2, t10, t11);
			}
			// The difference at SP+52 is reloaded only after the reaction and damage steps. It is
			// then divided by 256, multiplied by [S0+20] / 256, negated and clamped to ±[S0+24].
			b.WriteU32(c.SP + 52u, c.A2);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(6, c.SP + 52u, c.A2);
			}
			// LO is read only after the intervening loads and the subtraction. None of those touch
			// LO, so T1 still receives the dot-product result.
			c.T1 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(9, c.T1, c.LO);
			}
			b.WriteU32(c.SP + 48u, c.T1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(9, c.SP + 48u, c.T1);
			}
			c.RA = 0x8006C3ACu;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			fixedmult(c, m);
			c.A0 = 65536u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(4, c.A0);
			}
			c.A1 = b.ReadU32(c.S2 + 1888u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.S2 + 1888u, c.A1);
			}
			uint t12 = c.V0;
			uint t13 = c.A0;
			c.A0 = t12 + t13;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(4, 2, 4, c.A0, t12, t13);
			}
			c.RA = 0x8006C3BCu;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			fixedmult(c, m);
			c.V1 = b.ReadU32(c.S2 + 608u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.S2 + 608u, c.V1);
			}
			// [S2+1864] = counter + 384 is set only when all of these hold: bit 8 of [S2+608] is
			// set, [S2+1860] is below the counter, |[S2+280]| exceeds 1000, and [S2+1384] exceeds
			// 1456355.
			uint t14 = c.V1;
			c.V1 = c.V1 & 8u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Andi(3, 3, unchecked((ushort)8), c.V1, t14);
			}
			// Both sides copy the second fixedmult result into S0, so the earlier dot sum now
			// survives only at SP+48. S0 is later zeroed by the reaction block or rescaled by the
			// bit-512 branch before it feeds the S3 and S5 products.
			if (c.V1 == 0u) {
				c.S0 = c.V0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(16, 2, c.S0);
				}
			} else {
				c.S0 = c.V0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(16, 2, c.S0);
				}
				// 2148663296 is 0x80120000, so V0 - 3224 is 0x8011F368. The word there is compared
				// with [S2+1860] and, when every test passes, offset by 384 into [S2+1864].
				c.V0 = 2148663296u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				c.A0 = b.ReadU32(c.V0 - 3224u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(4, c.V0 - 3224u, c.A0);
				}
				c.V0 = b.ReadU32(c.S2 + 1860u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S2 + 1860u, c.V0);
				}
				uint t15 = c.V0;
				uint t16 = c.A0;
				// The compare is signed, and a [S2+1860] equal to the word fails it. In that case
				// the remaining tests and the store are skipped.
				c.V0 = ((int)t15 < (int)t16 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slt(2, 2, 4, c.V0, t15, t16);
				}
				if (c.V0 != 0u) {
					c.V0 = b.ReadU32(c.S2 + 280u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.S2 + 280u, c.V0);
					}
					// Negating with 0 - V0 gives the absolute value. The one exception is
					// int.MinValue, which stays negative, passes the < 1001 test and so skips the
					// store.
					if ((int)c.V0 < 0) {
						uint t17 = 0u;
						uint t18 = c.V0;
						c.V0 = t17 - t18;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sub(2, 0, 2, c.V0, t17, t18);
						}
					}
					uint t19 = c.V0;
					c.V0 = ((int)t19 < 1001 ? 1u : 0u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Slti(2, 2, unchecked((short)1001), c.V0, t19);
					}
					if (c.V0 != 0u) {
						c.V0 = 1441792u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lui(2, c.V0);
						}
					} else {
						c.V0 = 1441792u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lui(2, c.V0);
						}
						c.V1 = b.ReadU32(c.S2 + 1384u);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lw(3, c.S2 + 1384u, c.V1);
						}
						uint t20 = c.V0;
						// 1441792 is 22 << 16, and OR-ing in 14563 gives 1456355, the bound that
						// [S2+1384] must exceed. The compare is signed.
						c.V0 = c.V0 | 14563u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Ori(2, 2, unchecked((ushort)14563), c.V0, t20);
						}
						uint t21 = c.V0;
						uint t22 = c.V1;
						c.V0 = ((int)t21 < (int)t22 ? 1u : 0u);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Slt(2, 2, 3, c.V0, t21, t22);
						}
						if (c.V0 == 0u) {
							uint t23 = c.A0;
							c.V0 = c.A0 + 384u;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Addi(2, 4, unchecked((short)384), c.V0, t23);
							}
						} else {
							uint t24 = c.A0;
							c.V0 = c.A0 + 384u;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Addi(2, 4, unchecked((short)384), c.V0, t24);
							}
							b.WriteU32(c.S2 + 1864u, c.V0);
							if (Pgxp.CpuTracking) {
								PgxpCpu.Sw(2, c.S2 + 1864u, c.V0);
							}
						}
					}
				}
			}
			// A0 is an address inside the object, not a loaded value. It is the first argument of
			// AIScript_DoReAction, and A1 = 2048 is the second.
			uint t25 = c.S2;
			c.A0 = c.S2 + 1268u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(4, 18, unchecked((short)1268), c.A0, t25);
			}
			c.V0 = 2148663296u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			uint t26 = c.V0;
			// S1 = 0x80120000 - 3228 = 0x8011F364. Because S1 is callee-saved, S1 + 4 still
			// addresses the global word after the reaction call, where it is reloaded.
			c.S1 = c.V0 - 3228u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(17, 2, unchecked((short)-3228), c.S1, t26);
			}
			// S1 + 4 is 0x8012F368, the same word read through V0 - 3224 in the bit-8 branch. S6 +
			// 4 below addresses it again. Its value is compared with, and offset into, the
			// per-object words [S2+1860], [S2+1864] and [S2+1876].
			c.V1 = b.ReadU32(c.S1 + 4u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
			}
			// [S2+440] is read here for S3 and again inside the reset block after the call. A
			// change the call makes to it therefore shows only in the second difference.
			c.V0 = b.ReadU32(c.S2 + 440u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S2 + 440u, c.V0);
			}
			c.A1 = 2048u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(5, c.A1);
			}
			// S3 = counter - [S2+440] is taken before the call and survives it in a callee-saved
			// register. The later tests (< 16, < table[FP]) use this pre-call difference.
			uint t27 = c.V1;
			uint t28 = c.V0;
			c.S3 = t27 - t28;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(19, 3, 2, c.S3, t27, t28);
			}
			c.RA = 0x8006C444u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			AIScript_DoReAction__FP10AIScript_t20AIScript_tAIReaction(c, m);
			// The result of AIScript_DoReAction is in V0. Only the exact value -1 (uint.MaxValue)
			// leads to the [S2+1864] check; any other result runs the reset block.
			c.V1 = uint.MaxValue;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(3, c.V1);
			}
			// skipReset is true only when the call returned -1 and the counter has reached
			// [S2+1864]. Every other case runs the block below. That block zeroes S7, so the value
			// stored to [S2+1016] clamps to 0. It also zeroes S0, which makes S3 and S5 zero
			// unless the bit-512 branch rescales S0.
			bool skipReset = false;
			if (c.V0 == c.V1) {
				// The global word and [S2+1864] are both read again after the call rather than
				// reused, so any write the call made is seen here.
				c.V0 = b.ReadU32(c.S1 + 4u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S1 + 4u, c.V0);
				}
				c.V1 = b.ReadU32(c.S2 + 1864u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.S2 + 1864u, c.V1);
				}
				uint t29 = c.V0;
				uint t30 = c.V1;
				c.V0 = ((int)t29 < (int)t30 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slt(2, 2, 3, c.V0, t29, t30);
				}
				// The compare is signed. For example, a word of 500 with [S2+1864] = 500 skips the
				// reset, while 499 runs it.
				skipReset = c.V0 == 0u;
				// 2148597760 is 0x80110000. Both this path and the end of the reset block leave
				// that value in V0, which the FP load relies on.
				c.V0 = 2148597760u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
			}
			if (!skipReset) {
				// If the second difference, word - [S2+440], is under 64, [S2+1864] is set to the
				// current word. Later calls that return -1 then skip the reset for as long as the
				// word is not below it.
				c.V1 = b.ReadU32(c.S1 + 4u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
				}
				c.V0 = b.ReadU32(c.S2 + 440u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S2 + 440u, c.V0);
				}
				uint t31 = c.V1;
				uint t32 = c.V0;
				c.V0 = t31 - t32;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(2, 3, 2, c.V0, t31, t32);
				}
				uint t33 = c.V0;
				c.V0 = ((int)t33 < 64 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slti(2, 2, unchecked((short)64), c.V0, t33);
				}
				if (c.V0 == 0u) {
					c.S7 = 0u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(23, 0, c.S7);
					}
				} else {
					c.S7 = 0u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(23, 0, c.S7);
					}
					b.WriteU32(c.S2 + 1864u, c.V1);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(3, c.S2 + 1864u, c.V1);
					}
				}
				c.V1 = b.ReadU32(c.S2 + 280u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.S2 + 280u, c.V1);
				}
				if ((int)(c.V1) >= 0) {
					c.S0 = c.S7;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(16, 23, c.S0);
					}
				} else {
					c.S0 = c.S7;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(16, 23, c.S0);
					}
					uint t34 = 0u;
					uint t35 = c.V1;
					c.V1 = t34 - t35;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(3, 0, 3, c.V1, t34, t35);
					}
				}
				// The magnitude of [S2+280] grows by 458 per call, capped at 13107. The sign is
				// written back below, with 0 treated as negative. For example, -1000 becomes
				// -1458, 12900 becomes 13107, and 0 becomes -458.
				uint t36 = c.V1;
				c.V1 = c.V1 + 458u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(3, 3, unchecked((short)458), c.V1, t36);
				}
				uint t37 = c.V1;
				c.V0 = ((int)t37 < 13108 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slti(2, 3, unchecked((short)13108), c.V0, t37);
				}
				if (c.V0 == 0u) {
					c.V1 = 13107u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(3, c.V1);
					}
				}
				// [S2+280] is read again so that the sign test uses the stored value and not the
				// absolute value held in V1.
				c.V0 = b.ReadU32(c.S2 + 280u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S2 + 280u, c.V0);
				}
				if ((int)(c.V0) <= 0) {
					uint t38 = 0u;
					uint t39 = c.V1;
					c.V0 = t38 - t39;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(2, 0, 3, c.V0, t38, t39);
					}
					b.WriteU32(c.S2 + 280u, c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(2, c.S2 + 280u, c.V0);
					}
				} else {
					uint t40 = 0u;
					uint t41 = c.V1;
					c.V0 = t40 - t41;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(2, 0, 3, c.V0, t40, t41);
					}
					b.WriteU32(c.S2 + 280u, c.V1);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(3, c.S2 + 280u, c.V1);
					}
				}
				// S4 = 655360 (10.0 in 16.16). Being nonzero, it suppresses the later fallback
				// that derives S4 from [SP+48], unless the A0 >= 51 branch replaces it.
				c.S4 = 655360u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(20, c.S4);
				}
				c.V0 = 2148597760u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
			}
			// V0 is 0x80120000 on both paths, so FP is the word at 0x801244AC. FP is used
			// unchecked as an index into a byte table at 0x8014D880 and into word tables at
			// 0x8011E8B0 and 0x8011E8C0. It must therefore be a valid index for all three.
			c.FP = b.ReadU32(c.V0 + 17580u);
			// FP is callee-saved, so the index keeps its value across the fixedmult in the bit-512
			// branch and all the later calls, down to the A1 override.
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(30, c.V0 + 17580u, c.FP);
			}
			// While the pre-call difference is under 16, [S2+1860] drops by 20 on every call.
			uint t42 = c.S3;
			// S3 still holds the difference taken before the reaction call. The first scaled
			// product overwrites S3 shortly after, so both this test and the table test must come
			// before that point.
			c.V0 = ((int)t42 < 16 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slti(2, 19, unchecked((short)16), c.V0, t42);
			}
			if (c.V0 != 0u) {
				c.V0 = b.ReadU32(c.S2 + 1860u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S2 + 1860u, c.V0);
				}
				uint t43 = c.V0;
				c.V0 = c.V0 - 20u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, unchecked((short)-20), c.V0, t43);
				}
				b.WriteU32(c.S2 + 1860u, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.S2 + 1860u, c.V0);
				}
			}
			c.V0 = 2148794368u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			uint t44 = c.V0;
			// 2148794368 is 0x80140000, so V0 becomes 0x8013D880. FP is then added as a byte
			// offset, and the byte read is zero-extended to 0..255.
			c.V0 = c.V0 - 10112u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(2, 2, unchecked((short)-10112), c.V0, t44);
			}
			uint t45 = c.FP;
			uint t46 = c.V0;
			c.V0 = t45 + t46;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 30, 2, c.V0, t45, t46);
			}
			c.V0 = b.ReadU8(c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Invalidate(2);
			}
			uint t47 = c.S3;
			uint t48 = c.V0;
			// Because the byte is never negative, a negative difference always passes this test. A
			// table byte of 0 lets no non-negative difference through.
			c.V0 = ((int)t47 < (int)t48 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 19, 2, c.V0, t47, t48);
			}
			// This path applies only when the difference is under table[FP] and the object at
			// [S2+432] is non-null with bit 512 of its +608 word set. A null [S2+432] skips the
			// bit test entirely. When taken, S7 is zeroed, S0 is scaled by word[0x8011E8B0 +
			// FP*4], and the [SP+64] flag is raised for the later override of A1.
			if (c.V0 != 0u) {
				c.V0 = b.ReadU32(c.S2 + 432u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S2 + 432u, c.V0);
				}
				if (c.V0 != 0u) {
					// The tested word is at offset 608 of the object that [S2+432] points to. That
					// is the same offset at which this method tests bit 8 of its own object.
					c.V0 = b.ReadU32(c.V0 + 608u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.V0 + 608u, c.V0);
					}
					uint t49 = c.V0;
					c.V0 = c.V0 & 512u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Andi(2, 2, unchecked((ushort)512), c.V0, t49);
					}
					if (c.V0 == 0u) {
						c.A0 = c.S0;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(4, 16, c.A0);
						}
					} else {
						c.A0 = c.S0;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(4, 16, c.A0);
						}
						c.S7 = 0u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(23, 0, c.S7);
						}
						c.V1 = 2148597760u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lui(3, c.V1);
						}
						uint t50 = c.V1;
						// V1 = 0x80110000 - 5968 = 0x8010E8B0, and FP << 2 indexes it by whole
						// words. For example, FP = 3 reads the word at 0x8010E8BC.
						c.V1 = c.V1 - 5968u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Addi(3, 3, unchecked((short)-5968), c.V1, t50);
						}
						uint t51 = c.FP;
						c.V0 = c.FP << 2;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sll(2, 30, 2, c.V0, t51);
						}
						uint t52 = c.V0;
						uint t53 = c.V1;
						c.V0 = t52 + t53;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Add(2, 2, 3, c.V0, t52, t53);
						}
						c.A1 = b.ReadU32(c.V0);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lw(5, c.V0, c.A1);
						}
						c.T2 = 1u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Const(10, c.T2);
						}
						// The flag is stored to the frame so it survives this fixedmult and the
						// acceleration or deceleration call that follows. It is read back only at
						// the A1 override.
						b.WriteU32(c.SP + 64u, c.T2);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sw(10, c.SP + 64u, c.T2);
						}
						c.RA = 0x8006C55Cu;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Const(31, c.RA);
						}
						// A0 was set to S0 on both sides of the bit test. Here it is multiplied by
						// the table word, and the result replaces S0 before the S3 and S5
						// products.
						fixedmult(c, m);
						c.S0 = c.V0;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(16, 2, c.S0);
						}
					}
				}
			}
			c.V0 = b.ReadU32(c.S2 + 1832u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S2 + 1832u, c.V0);
			}
			// [S2+1832] and S0 are each divided by 256 before the 32-bit multiply, adding 255
			// first when negative so the shift rounds toward zero (-300 gives -1, not -2). Two
			// 16.16 values then give a 16.16 product in LO without overflowing. For example, 1.0 *
			// 1.0 becomes 256 * 256 = 65536. The low 8 bits of each operand are lost.
			if ((int)(c.V0) >= 0) {
				c.V1 = c.S0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 16, c.V1);
				}
			} else {
				c.V1 = c.S0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 16, c.V1);
				}
				uint t54 = c.V0;
				c.V0 = c.V0 + 255u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, t54);
				}
			}
			if ((int)(c.S0) >= 0) {
				uint t55 = c.V0;
				c.A0 = (uint)((int)t55 >> 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(4, 2, 8, c.A0, t55);
				}
			} else {
				uint t56 = c.V0;
				c.A0 = (uint)((int)t56 >> 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(4, 2, 8, c.A0, t56);
				}
				uint t57 = c.S0;
				c.V1 = c.S0 + 255u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(3, 16, unchecked((short)255), c.V1, t57);
				}
			}
			uint t58 = c.V1;
			c.V1 = (uint)((int)t58 >> 8);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(3, 3, 8, c.V1, t58);
			}
			uint t59 = c.A0;
			uint t60 = c.V1;
			long li2 = unchecked((long)unchecked((int)t59) * unchecked((int)t60));
			c.LO = unchecked((uint)li2);
			c.HI = unchecked((uint)(li2 >> 32));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mult(4, 3, c.HI, c.LO, t59, t60, true);
			}
			c.V0 = 2148597760u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			c.V0 = b.ReadU32(c.V0 - 5908u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 - 5908u, c.V0);
			}
			// S3 = ([S2+1832] / 256) * (S0 / 256), keeping LO. For example, 2.0 (131072) and 0.5
			// (32768) give 512 * 128 = 65536 (1.0). S3 later bounds the value stored to [S2+1036].
			c.S3 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(19, c.S3, c.LO);
			}
			// The same scaling is applied to the word at 0x8011E8EC against S0 / 256, which is
			// still in V1, giving S5.
			if ((int)(c.V0) >= 0) {
				uint t61 = c.V0;
				c.A1 = (uint)((int)t61 >> 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(5, 2, 8, c.A1, t61);
				}
			} else {
				uint t62 = c.V0;
				c.A1 = (uint)((int)t62 >> 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(5, 2, 8, c.A1, t62);
				}
				uint t63 = c.V0;
				c.V0 = c.V0 + 255u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, t63);
				}
				uint t64 = c.V0;
				c.A1 = (uint)((int)t64 >> 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(5, 2, 8, c.A1, t64);
				}
			}
			uint t65 = c.A1;
			uint t66 = c.V1;
			long li3 = unchecked((long)unchecked((int)t65) * unchecked((int)t66));
			c.LO = unchecked((uint)li3);
			c.HI = unchecked((uint)(li3 >> 32));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mult(5, 3, c.HI, c.LO, t65, t66, true);
			}
			c.V1 = b.ReadU32(c.S2 + 1840u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.S2 + 1840u, c.V1);
			}
			// S3 and S5 are scaled by [S2+1840] only when it exceeds 1.0 (65536). A0 holds
			// [S2+1840] / 256 for both multiplies.
			c.V0 = 65536u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			uint t67 = c.V0;
			uint t68 = c.V1;
			c.V0 = ((int)t67 < (int)t68 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 2, 3, c.V0, t67, t68);
			}
			// S5 is taken from LO while LO still holds the second product, since only the compare
			// ran in between. S5 is later passed as A1 to fixedmult together with [SP+48].
			c.S5 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(21, c.S5, c.LO);
			}
			// Both sides end with V0 = 0x80120000, the base that S6 is built from below.
			if (c.V0 == 0u) {
				c.V0 = 2148663296u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
			} else {
				c.V0 = 2148663296u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				// A0 = [S2+1840] / 256 is computed once and used for both products. For example,
				// 2.0 (131072) gives A0 = 512, so an S3 of 65536 becomes 512 * 256 = 131072.
				if ((int)(c.V1) >= 0) {
					c.A0 = c.V1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(4, 3, c.A0);
					}
				} else {
					c.A0 = c.V1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(4, 3, c.A0);
					}
					uint t69 = c.V1;
					c.A0 = c.V1 + 255u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(4, 3, unchecked((short)255), c.A0, t69);
					}
				}
				c.V0 = c.S3;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(2, 19, c.V0);
				}
				if ((int)(c.S3) >= 0) {
					uint t70 = c.A0;
					c.A0 = (uint)((int)t70 >> 8);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(4, 4, 8, c.A0, t70);
					}
				} else {
					uint t71 = c.A0;
					c.A0 = (uint)((int)t71 >> 8);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(4, 4, 8, c.A0, t71);
					}
					uint t72 = c.S3;
					c.V0 = c.S3 + 255u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(2, 19, unchecked((short)255), c.V0, t72);
					}
				}
				uint t73 = c.V0;
				c.V0 = (uint)((int)t73 >> 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(2, 2, 8, c.V0, t73);
				}
				uint t74 = c.A0;
				uint t75 = c.V0;
				long li4 = unchecked((long)unchecked((int)t74) * unchecked((int)t75));
				c.LO = unchecked((uint)li4);
				c.HI = unchecked((uint)(li4 >> 32));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mult(4, 2, c.HI, c.LO, t74, t75, true);
				}
				c.S3 = c.LO;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mflo(19, c.S3, c.LO);
				}
				if ((int)(c.S5) >= 0) {
					c.V0 = c.S5;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 21, c.V0);
					}
				} else {
					c.V0 = c.S5;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 21, c.V0);
					}
					uint t76 = c.S5;
					c.V0 = c.S5 + 255u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(2, 21, unchecked((short)255), c.V0, t76);
					}
				}
				uint t77 = c.V0;
				c.V0 = (uint)((int)t77 >> 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(2, 2, 8, c.V0, t77);
				}
				uint t78 = c.A0;
				uint t79 = c.V0;
				long li5 = unchecked((long)unchecked((int)t78) * unchecked((int)t79));
				c.LO = unchecked((uint)li5);
				c.HI = unchecked((uint)(li5 >> 32));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mult(4, 2, c.HI, c.LO, t78, t79, true);
				}
				c.S5 = c.LO;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mflo(21, c.S5, c.LO);
				}
				c.V0 = 2148663296u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
			}
			uint t80 = c.V0;
			// S6 = 0x8011F364, the same base that S1 held before the call. S1 is about to be
			// reused for [S2+1756], so S6 takes over reaching the global word at S6 + 4.
			c.S6 = c.V0 - 3228u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(22, 2, unchecked((short)-3228), c.S6, t80);
			}
			c.A0 = b.ReadU32(c.S2 + 1876u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.S2 + 1876u, c.A0);
			}
			c.V1 = b.ReadU32(c.S6 + 4u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.S6 + 4u, c.V1);
			}
			c.S1 = b.ReadU32(c.S2 + 1756u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(17, c.S2 + 1756u, c.S1);
			}
			// T1 = [S2+1372] is stored to SP+60 on both branches before either of them overwrites
			// T1. It is read back for the acceleration test.
			c.T1 = b.ReadU32(c.S2 + 1372u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(9, c.S2 + 1372u, c.T1);
			}
			// The signed test word < [S2+1876] selects the branch. When the word has reached the
			// deadline, the damage check runs. While the deadline is still ahead, the timed offset
			// runs instead.
			uint t81 = c.V1;
			uint t82 = c.A0;
			c.V0 = ((int)t81 < (int)t82 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 3, 4, c.V0, t81, t82);
			}
			if (c.V0 == 0u) {
				b.WriteU32(c.SP + 60u, c.T1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(9, c.SP + 60u, c.T1);
				}
				// The word at offset 44 of the object [S2+1264] points to is read here and again
				// after GetRearEndDamageFactor. A change the call makes to it affects only the
				// threshold.
				c.V0 = b.ReadU32(c.S2 + 1264u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S2 + 1264u, c.V0);
				}
				c.V0 = b.ReadU32(c.V0 + 44u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 + 44u, c.V0);
				}
				if ((int)(c.S1) >= 0) {
					c.S0 = c.S1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(16, 17, c.S0);
					}
				} else {
					c.S0 = c.S1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(16, 17, c.S0);
					}
					uint t83 = 0u;
					uint t84 = c.S0;
					c.S0 = t83 - t84;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(16, 0, 16, c.S0, t83, t84);
					}
				}
				// S0 now holds |[S2+1756]|. For int.MinValue the negation leaves it negative, so
				// this signed greater-than test fails.
				uint t85 = c.V0;
				uint t86 = c.S0;
				c.V0 = ((int)t85 < (int)t86 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slt(2, 2, 16, c.V0, t85, t86);
				}
				// This step runs only when |[S2+1756]| exceeds the word at [[S2+1264]+44] and
				// [S2+1756] times [S2+1016] is positive. Only LO of that product is tested, so the
				// sign comes from its low 32 bits.
				if (c.V0 != 0u) {
					c.V0 = 2148597760u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, c.V0);
					}
					// [S2+1016] still holds what this method stored at the end of its previous
					// run, unless something else wrote it since.
					c.V0 = b.ReadU32(c.S2 + 1016u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.S2 + 1016u, c.V0);
					}
					uint t87 = c.S1;
					uint t88 = c.V0;
					long li6 = unchecked((long)unchecked((int)t87) * unchecked((int)t88));
					c.LO = unchecked((uint)li6);
					c.HI = unchecked((uint)(li6 >> 32));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mult(17, 2, c.HI, c.LO, t87, t88, true);
					}
					c.T1 = c.LO;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mflo(9, c.T1, c.LO);
					}
					if ((int)(c.T1) <= 0) {
						c.A0 = c.S2;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(4, 18, c.A0);
						}
					} else {
						c.A0 = c.S2;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(4, 18, c.A0);
						}
						uint t89 = c.S0;
						// S0 is shifted to 16.16 before the call. Because it is callee-saved, it
						// keeps that value for the comparison with the threshold.
						c.S0 = c.S0 << 16;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sll(16, 16, 16, c.S0, t89);
						}
						c.RA = 0x8006C740u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Const(31, c.RA);
						}
						AIPhysic_GetRearEndDamageFactor__FP8Car_tObj(c, m);
						c.V1 = 65536u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lui(3, c.V1);
						}
						// The threshold is ((limit - 20) << 16) + 20 * (1.0 - damage factor), in
						// 16.16, and is compared with |[S2+1756]| << 16. For example, limit 100
						// and factor 16384 (0.25) give 5242880 + 983040 = 6225920 (95.0). A value
						// above 95 then sets [S2+1876] to counter + 150.
						uint t90 = c.V1;
						uint t91 = c.V0;
						c.V1 = t90 - t91;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sub(3, 3, 2, c.V1, t90, t91);
						}
						// The factor difference 1.0 - f in V1 is multiplied by 20 without a
						// multiply instruction: V1 << 2, plus V1, all shifted left by 2 again.
						uint t92 = c.V1;
						c.V0 = c.V1 << 2;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sll(2, 3, 2, c.V0, t92);
						}
						c.A0 = b.ReadU32(c.S2 + 1264u);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lw(4, c.S2 + 1264u, c.A0);
						}
						uint t93 = c.V0;
						uint t94 = c.V1;
						c.V0 = t93 + t94;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Add(2, 2, 3, c.V0, t93, t94);
						}
						c.V1 = b.ReadU32(c.A0 + 44u);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lw(3, c.A0 + 44u, c.V1);
						}
						uint t95 = c.V0;
						c.V0 = c.V0 << 2;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sll(2, 2, 2, c.V0, t95);
						}
						uint t96 = c.V1;
						c.V1 = c.V1 - 20u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Addi(3, 3, unchecked((short)-20), c.V1, t96);
						}
						uint t97 = c.V1;
						c.V1 = c.V1 << 16;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sll(3, 3, 16, c.V1, t97);
						}
						uint t98 = c.V0;
						uint t99 = c.V1;
						c.V0 = t98 + t99;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Add(2, 2, 3, c.V0, t98, t99);
						}
						uint t100 = c.V0;
						uint t101 = c.S0;
						c.V0 = ((int)t100 < (int)t101 ? 1u : 0u);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Slt(2, 2, 16, c.V0, t100, t101);
						}
						if (c.V0 != 0u) {
							c.V0 = 2148597760u;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Lui(2, c.V0);
							}
							c.V0 = b.ReadU32(c.S6 + 4u);
							if (Pgxp.CpuTracking) {
								PgxpCpu.Lw(2, c.S6 + 4u, c.V0);
							}
							uint t102 = c.V0;
							c.V0 = c.V0 + 150u;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Addi(2, 2, unchecked((short)150), c.V0, t102);
							}
							b.WriteU32(c.S2 + 1876u, c.V0);
							if (Pgxp.CpuTracking) {
								PgxpCpu.Sw(2, c.S2 + 1876u, c.V0);
							}
						}
					}
				}
			} else {
				b.WriteU32(c.SP + 60u, c.T1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(9, c.SP + 60u, c.T1);
				}
				// Multiplying the counter in V1 by 0x66666667, keeping HI >> 4 and subtracting the
				// sign word divides the counter by 40, rounding toward zero. Only bit 0 of that
				// quotient is kept, so A1 ends up +1 or -1 and flips each time the counter crosses
				// a multiple of 40. For example, 79 gives quotient 1 and A1 = -1, while 80 gives
				// quotient 2 and A1 = +1.
				c.V0 = 1717960704u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				uint t103 = c.V0;
				c.V0 = c.V0 | 26215u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Ori(2, 2, unchecked((ushort)26215), c.V0, t103);
				}
				uint t104 = c.V1;
				uint t105 = c.V0;
				long li7 = unchecked((long)unchecked((int)t104) * unchecked((int)t105));
				c.LO = unchecked((uint)li7);
				c.HI = unchecked((uint)(li7 >> 32));
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mult(3, 2, c.HI, c.LO, t104, t105, true);
				}
				c.A1 = 1u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(5, c.A1);
				}
				// In this branch the counter is below [S2+1876], so A0 = [S2+1876] - counter is
				// positive. It is 150 right after the counter + 150 store in the other branch.
				uint t106 = c.A0;
				uint t107 = c.V1;
				c.A0 = t106 - t107;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(4, 4, 3, c.A0, t106, t107);
				}
				uint t108 = c.V1;
				c.V1 = (uint)((int)t108 >> 31);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(3, 3, 31, c.V1, t108);
				}
				c.T1 = c.HI;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Mfhi(9, c.T1, c.HI);
				}
				uint t109 = c.T1;
				c.V0 = (uint)((int)t109 >> 4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(2, 9, 4, c.V0, t109);
				}
				uint t110 = c.V0;
				uint t111 = c.V1;
				c.V0 = t110 - t111;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(2, 2, 3, c.V0, t110, t111);
				}
				uint t112 = c.V0;
				uint t113 = c.A1;
				c.V0 = t112 & t113;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(2, 2, 5, c.V0, t112, t113);
				}
				// V0 = 150 is loaded on both sides, so V1 = 150 - A0 measures how far the deadline
				// has run down since it was set to word + 150.
				if (c.V0 == 0u) {
					c.V0 = 150u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
				} else {
					c.V0 = 150u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
					c.A1 = uint.MaxValue;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(5, c.A1);
					}
				}
				uint t114 = c.V0;
				uint t115 = c.A0;
				c.V1 = t114 - t115;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(3, 2, 4, c.V1, t114, t115);
				}
				uint t116 = c.V1;
				c.V0 = ((int)t116 < 50 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slti(2, 3, unchecked((short)50), c.V0, t116);
				}
				// The offset has two shapes. While A0 <= 100 (150 - A0 >= 50) it is A1 * (A0 / 7 +
				// 10). Above 100 it is A1 * 30 * (150 - A0) / 50. For example, A0 = 100 gives 24,
				// A0 = 101 gives 29 (1470 / 50 truncated), and A0 = 150 gives 0.
				if (c.V0 == 0u) {
					uint t117 = c.A1;
					c.V0 = c.A1 << 4;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 5, 4, c.V0, t117);
					}
					// Multiply-high by 0x92492493, then adding A0, shifting right by 2 and
					// subtracting the sign word is signed division of A0 by 7, rounding toward
					// zero.
					c.V0 = 2454257664u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, c.V0);
					}
					uint t118 = c.V0;
					c.V0 = c.V0 | 9363u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Ori(2, 2, unchecked((ushort)9363), c.V0, t118);
					}
					uint t119 = c.A0;
					uint t120 = c.V0;
					long li8 = unchecked((long)unchecked((int)t119) * unchecked((int)t120));
					c.LO = unchecked((uint)li8);
					c.HI = unchecked((uint)(li8 >> 32));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mult(4, 2, c.HI, c.LO, t119, t120, true);
					}
					c.V1 = c.HI;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mfhi(3, c.V1, c.HI);
					}
					uint t121 = c.V1;
					uint t122 = c.A0;
					c.V0 = t121 + t122;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(2, 3, 4, c.V0, t121, t122);
					}
					uint t123 = c.V0;
					c.V0 = (uint)((int)t123 >> 2);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 2, 2, c.V0, t123);
					}
					uint t124 = c.A0;
					c.V1 = (uint)((int)t124 >> 31);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(3, 4, 31, c.V1, t124);
					}
					uint t125 = c.V0;
					uint t126 = c.V1;
					c.V0 = t125 - t126;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(2, 2, 3, c.V0, t125, t126);
					}
					uint t127 = c.V0;
					// Adding 10 completes the base offset. For example, A0 = 35 gives 35 / 7 + 10
					// = 15, which is then multiplied by A1 to give +15 or -15.
					c.V0 = c.V0 + 10u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(2, 2, unchecked((short)10), c.V0, t127);
					}
					uint t128 = c.A1;
					uint t129 = c.V0;
					long li9 = unchecked((long)unchecked((int)t128) * unchecked((int)t129));
					c.LO = unchecked((uint)li9);
					c.HI = unchecked((uint)(li9 >> 32));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mult(5, 2, c.HI, c.LO, t128, t129, true);
					}
					c.V1 = c.LO;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mflo(3, c.V1, c.LO);
					}
				} else {
					uint t130 = c.A1;
					c.V0 = c.A1 << 4;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 5, 4, c.V0, t130);
					}
					uint t131 = c.V0;
					uint t132 = c.A1;
					c.V0 = t131 - t132;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(2, 2, 5, c.V0, t131, t132);
					}
					uint t133 = c.V0;
					c.V0 = c.V0 << 1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 2, 1, c.V0, t133);
					}
					uint t134 = c.V0;
					uint t135 = c.V1;
					long li10 = unchecked((long)unchecked((int)t134) * unchecked((int)t135));
					c.LO = unchecked((uint)li10);
					c.HI = unchecked((uint)(li10 >> 32));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mult(2, 3, c.HI, c.LO, t134, t135, true);
					}
					c.V0 = c.LO;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mflo(2, c.V0, c.LO);
					}
					// The product above is 30 * A1 * (150 - A0), built as ((A1 << 4) - A1) << 1.
					// Multiply-high by 0x51EB851F, then >> 4 minus the sign word, divides it by
					// 50, rounding toward zero.
					c.V1 = 1374355456u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(3, c.V1);
					}
					uint t136 = c.V1;
					c.V1 = c.V1 | 34079u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Ori(3, 3, unchecked((ushort)34079), c.V1, t136);
					}
					uint t137 = c.V0;
					uint t138 = c.V1;
					long li11 = unchecked((long)unchecked((int)t137) * unchecked((int)t138));
					c.LO = unchecked((uint)li11);
					c.HI = unchecked((uint)(li11 >> 32));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mult(2, 3, c.HI, c.LO, t137, t138, true);
					}
					uint t139 = c.V0;
					c.V0 = (uint)((int)t139 >> 31);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 2, 31, c.V0, t139);
					}
					c.V1 = c.HI;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mfhi(3, c.V1, c.HI);
					}
					uint t140 = c.V1;
					c.V1 = (uint)((int)t140 >> 4);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(3, 3, 4, c.V1, t140);
					}
					uint t141 = c.V1;
					uint t142 = c.V0;
					c.V1 = t141 - t142;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(3, 3, 2, c.V1, t141, t142);
					}
				}
				uint t143 = c.A0;
				c.V0 = ((int)t143 < 51 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slti(2, 4, unchecked((short)51), c.V0, t143);
				}
				// The offset is added to [S2+1756] whether or not the S4 step below runs.
				uint t144 = c.S1;
				uint t145 = c.V1;
				c.S1 = t144 + t145;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(17, 17, 3, c.S1, t144, t145);
				}
				// S4 is produced only when more than 50 counts remain. It equals (A0 * 5 << 18) /
				// 50, about A0 * 26214.4 truncated. For example, A0 = 100 gives 2621440 (40.0 in
				// 16.16). The shifted product fits in 32 bits only while A0 <= 1638.
				if (c.V0 == 0u) {
					// 1374355456 OR 34079 is 0x51EB851F, the same constant used for the divide by
					// 50 in the offset step. Here it divides A0 * 5 << 18.
					c.V1 = 1374355456u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(3, c.V1);
					}
					uint t146 = c.V1;
					c.V1 = c.V1 | 34079u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Ori(3, 3, unchecked((ushort)34079), c.V1, t146);
					}
					uint t147 = c.A0;
					c.V0 = c.A0 << 2;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 4, 2, c.V0, t147);
					}
					uint t148 = c.V0;
					uint t149 = c.A0;
					c.V0 = t148 + t149;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(2, 2, 4, c.V0, t148, t149);
					}
					uint t150 = c.V0;
					c.V0 = c.V0 << 18;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 2, 18, c.V0, t150);
					}
					uint t151 = c.V0;
					uint t152 = c.V1;
					long li12 = unchecked((long)unchecked((int)t151) * unchecked((int)t152));
					c.LO = unchecked((uint)li12);
					c.HI = unchecked((uint)(li12 >> 32));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mult(2, 3, c.HI, c.LO, t151, t152, true);
					}
					uint t153 = c.V0;
					c.V0 = (uint)((int)t153 >> 31);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 2, 31, c.V0, t153);
					}
					c.T1 = c.HI;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mfhi(9, c.T1, c.HI);
					}
					uint t154 = c.T1;
					c.V1 = (uint)((int)t154 >> 4);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(3, 9, 4, c.V1, t154);
					}
					uint t155 = c.V1;
					uint t156 = c.V0;
					c.S4 = t155 - t156;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(20, 3, 2, c.S4, t155, t156);
					}
				}
			}
			// S0 = 0x8011E8D0, the base of a block of words. Fields +20, +24, +36, +40, +52, +56
			// and +60 are read through S0. The direct addresses 0x80120000 - 5920, -5908 and -5892
			// are S0+16, S0+28 and S0+44 of the same block. The FP tables sit at S0-32 and S0-16.
			c.V0 = 2148597760u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			uint t157 = c.V0;
			c.S0 = c.V0 - 5936u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(16, 2, unchecked((short)-5936), c.S0, t157);
			}
			c.A1 = b.ReadU32(c.S0 + 36u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.S0 + 36u, c.A1);
			}
			c.A0 = 128u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(4, c.A0);
			}
			c.RA = 0x8006C798u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			// V1 = -S1 times fixedmult(128, [S0+36]), keeping LO only, then clamped to the range
			// -[S0+40] to [S0+40]. V1 carries this value through the steps that follow.
			fixedmult(c, m);
			// S1 holds [S2+1756] plus the timed offset when that branch ran. The object word
			// itself is not written back here.
			uint t158 = 0u;
			uint t159 = c.S1;
			c.V1 = t158 - t159;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(3, 0, 17, c.V1, t158, t159);
			}
			uint t160 = c.V1;
			uint t161 = c.V0;
			long li13 = unchecked((long)unchecked((int)t160) * unchecked((int)t161));
			c.LO = unchecked((uint)li13);
			c.HI = unchecked((uint)(li13 >> 32));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mult(3, 2, c.HI, c.LO, t160, t161, true);
			}
			c.A0 = b.ReadU32(c.S0 + 40u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.S0 + 40u, c.A0);
			}
			c.V1 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(3, c.V1, c.LO);
			}
			// The two compares take min(V1, [S0+40]) and then the max of that with -[S0+40]. For
			// example, a bound of 1000 turns 1500 into 1000 and -1500 into -1000.
			uint t162 = c.V1;
			uint t163 = c.A0;
			c.V0 = ((int)t162 < (int)t163 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 3, 4, c.V0, t162, t163);
			}
			if (c.V0 != 0u) {
				c.A0 = c.V1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(4, 3, c.A0);
				}
			}
			c.V0 = b.ReadU32(c.S0 + 40u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S0 + 40u, c.V0);
			}
			c.V1 = c.A0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(3, 4, c.V1);
			}
			uint t164 = 0u;
			uint t165 = c.V0;
			c.A0 = t164 - t165;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(4, 0, 2, c.A0, t164, t165);
			}
			uint t166 = c.A0;
			uint t167 = c.V1;
			c.V0 = ((int)t166 < (int)t167 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 4, 3, c.V0, t166, t167);
			}
			if (c.V0 != 0u) {
				c.A0 = c.V1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(4, 3, c.A0);
				}
			}
			// A2 is [SP+52] / 256, rounded toward zero, times [S0+20] / 256. The product is
			// negated, clamped to ±[S0+24], then clamped again to ±[S2+1384]. The final A2 is used
			// only by the band limit below.
			c.A2 = b.ReadU32(c.SP + 52u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(6, c.SP + 52u, c.A2);
			}
			if ((int)(c.A2) >= 0) {
				c.V1 = c.A0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 4, c.V1);
				}
			} else {
				c.V1 = c.A0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 4, c.V1);
				}
				uint t168 = c.A2;
				c.A2 = c.A2 + 255u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(6, 6, unchecked((short)255), c.A2, t168);
				}
			}
			c.V0 = b.ReadU32(c.S0 + 20u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
			}
			if ((int)(c.V0) >= 0) {
				uint t169 = c.A2;
				c.A2 = (uint)((int)t169 >> 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(6, 6, 8, c.A2, t169);
				}
			} else {
				uint t170 = c.A2;
				c.A2 = (uint)((int)t170 >> 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sra(6, 6, 8, c.A2, t170);
				}
				uint t171 = c.V0;
				c.V0 = c.V0 + 255u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, t171);
				}
			}
			uint t172 = c.V0;
			c.V0 = (uint)((int)t172 >> 8);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(2, 2, 8, c.V0, t172);
			}
			uint t173 = c.A2;
			uint t174 = c.V0;
			long li14 = unchecked((long)unchecked((int)t173) * unchecked((int)t174));
			c.LO = unchecked((uint)li14);
			c.HI = unchecked((uint)(li14 >> 32));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mult(6, 2, c.HI, c.LO, t173, t174, true);
			}
			c.A0 = b.ReadU32(c.S0 + 24u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.S0 + 24u, c.A0);
			}
			c.T1 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(9, c.T1, c.LO);
			}
			uint t175 = 0u;
			uint t176 = c.T1;
			c.A2 = t175 - t176;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(6, 0, 9, c.A2, t175, t176);
			}
			uint t177 = c.A2;
			uint t178 = c.A0;
			c.V0 = ((int)t177 < (int)t178 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 6, 4, c.V0, t177, t178);
			}
			if (c.V0 != 0u) {
				c.A0 = c.A2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(4, 6, c.A0);
				}
			}
			c.V0 = b.ReadU32(c.S0 + 24u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
			}
			c.A2 = c.A0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(6, 4, c.A2);
			}
			uint t179 = 0u;
			uint t180 = c.V0;
			c.A0 = t179 - t180;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(4, 0, 2, c.A0, t179, t180);
			}
			uint t181 = c.A0;
			uint t182 = c.A2;
			c.V0 = ((int)t181 < (int)t182 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 4, 6, c.V0, t181, t182);
			}
			if (c.V0 != 0u) {
				c.A0 = c.A2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(4, 6, c.A0);
				}
			}
			// The clamp is a min with [S2+1384] followed by a max with -[S2+1384]. If [S2+1384] is
			// negative, the lower bound exceeds the upper one and the result is always -[S2+1384].
			c.A1 = b.ReadU32(c.S2 + 1384u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.S2 + 1384u, c.A1);
			}
			c.A2 = c.A0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(6, 4, c.A2);
			}
			uint t183 = c.A2;
			uint t184 = c.A1;
			c.V0 = ((int)t183 < (int)t184 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 6, 5, c.V0, t183, t184);
			}
			if (c.V0 != 0u) {
				c.A1 = c.A2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(5, 6, c.A1);
				}
			}
			c.A3 = b.ReadU32(c.S2 + 1384u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(7, c.S2 + 1384u, c.A3);
			}
			c.A2 = c.A1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(6, 5, c.A2);
			}
			uint t185 = 0u;
			uint t186 = c.A3;
			c.A0 = t185 - t186;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(4, 0, 7, c.A0, t185, t186);
			}
			uint t187 = c.A0;
			uint t188 = c.A2;
			c.V0 = ((int)t187 < (int)t188 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 4, 6, c.V0, t187, t188);
			}
			if (c.V0 != 0u) {
				c.A0 = c.A2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(4, 6, c.A0);
				}
			}
			c.A2 = c.A0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(6, 4, c.A2);
			}
			// An extra limit applies only when [S2+1380] lies strictly between -[S0+52] and
			// [S0+52]. V1 is then clamped to ±|([S2+1384] / 256) * ([S0+60] / 256)|. Outside that
			// band V1 passes through unchanged.
			c.A1 = b.ReadU32(c.S0 + 52u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.S0 + 52u, c.A1);
			}
			c.A0 = b.ReadU32(c.S2 + 1380u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.S2 + 1380u, c.A0);
			}
			uint t189 = 0u;
			uint t190 = c.A1;
			c.V0 = t189 - t190;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(2, 0, 5, c.V0, t189, t190);
			}
			uint t191 = c.V0;
			uint t192 = c.A0;
			c.V0 = ((int)t191 < (int)t192 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 2, 4, c.V0, t191, t192);
			}
			if (c.V0 == 0u) {
				uint t193 = c.A0;
				uint t194 = c.A1;
				c.V0 = ((int)t193 < (int)t194 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slt(2, 4, 5, c.V0, t193, t194);
				}
			} else {
				uint t195 = c.A0;
				uint t196 = c.A1;
				c.V0 = ((int)t195 < (int)t196 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slt(2, 4, 5, c.V0, t195, t196);
				}
				if (c.V0 != 0u) {
					c.V0 = 2148597760u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, c.V0);
					}
					// T0 keeps [S2+1384] / 256, rounded toward zero, so the multiplies that follow
					// can reuse it.
					if ((int)(c.A3) >= 0) {
						c.A0 = c.A3;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(4, 7, c.A0);
						}
					} else {
						c.A0 = c.A3;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(4, 7, c.A0);
						}
						uint t197 = c.A3;
						c.A0 = c.A3 + 255u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Addi(4, 7, unchecked((short)255), c.A0, t197);
						}
					}
					c.V0 = b.ReadU32(c.S0 + 56u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.S0 + 56u, c.V0);
					}
					if ((int)(c.V0) >= 0) {
						uint t198 = c.A0;
						c.T0 = (uint)((int)t198 >> 8);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sra(8, 4, 8, c.T0, t198);
						}
					} else {
						uint t199 = c.A0;
						c.T0 = (uint)((int)t199 >> 8);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sra(8, 4, 8, c.T0, t199);
						}
						uint t200 = c.V0;
						c.V0 = c.V0 + 255u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, t200);
						}
					}
					uint t201 = c.V0;
					c.V0 = (uint)((int)t201 >> 8);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 2, 8, c.V0, t201);
					}
					uint t202 = c.T0;
					uint t203 = c.V0;
					long li15 = unchecked((long)unchecked((int)t202) * unchecked((int)t203));
					c.LO = unchecked((uint)li15);
					c.HI = unchecked((uint)(li15 >> 32));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mult(8, 2, c.HI, c.LO, t202, t203, true);
					}
					c.A0 = c.LO;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mflo(4, c.A0, c.LO);
					}
					if ((int)(c.A0) < 0) {
						uint t204 = 0u;
						uint t205 = c.A0;
						c.A0 = t204 - t205;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sub(4, 0, 4, c.A0, t204, t205);
						}
					}
					uint t206 = c.A2;
					uint t207 = c.A0;
					c.V0 = ((int)t206 < (int)t207 ? 1u : 0u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Slt(2, 6, 4, c.V0, t206, t207);
					}
					if (c.V0 == 0u) {
						c.A1 = c.A0;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(5, 4, c.A1);
						}
					} else {
						c.A1 = c.A0;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(5, 4, c.A1);
						}
						c.A1 = c.A2;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(5, 6, c.A1);
						}
					}
					c.V0 = b.ReadU32(c.S0 + 60u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
					}
					if ((int)(c.V0) < 0) {
						uint t208 = c.V0;
						c.V0 = c.V0 + 255u;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, t208);
						}
					}
					uint t209 = c.V0;
					c.V0 = (uint)((int)t209 >> 8);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 2, 8, c.V0, t209);
					}
					uint t210 = c.T0;
					uint t211 = c.V0;
					long li16 = unchecked((long)unchecked((int)t210) * unchecked((int)t211));
					c.LO = unchecked((uint)li16);
					c.HI = unchecked((uint)(li16 >> 32));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mult(8, 2, c.HI, c.LO, t210, t211, true);
					}
					c.A0 = c.LO;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mflo(4, c.A0, c.LO);
					}
					// The bound is made non-negative here. For example, [S2+1384] = 512000 (2000
					// after dividing by 256) and [S0+60] = 12800 (50) give a bound of 100000.
					if ((int)(c.A0) < 0) {
						uint t212 = 0u;
						uint t213 = c.A0;
						c.A0 = t212 - t213;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sub(4, 0, 4, c.A0, t212, t213);
						}
					}
					uint t214 = c.V1;
					uint t215 = c.A0;
					c.V0 = ((int)t214 < (int)t215 ? 1u : 0u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Slt(2, 3, 4, c.V0, t214, t215);
					}
					if (c.V0 == 0u) {
						c.A1 = c.A0;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(5, 4, c.A1);
						}
					} else {
						c.A1 = c.A0;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(5, 4, c.A1);
						}
						c.A1 = c.V1;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(5, 3, c.A1);
						}
					}
					c.V1 = c.A1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(3, 5, c.V1);
					}
					uint t216 = 0u;
					uint t217 = c.A0;
					c.A0 = t216 - t217;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(4, 0, 4, c.A0, t216, t217);
					}
					uint t218 = c.A0;
					uint t219 = c.V1;
					c.V0 = ((int)t218 < (int)t219 ? 1u : 0u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Slt(2, 4, 3, c.V0, t218, t219);
					}
					if (c.V0 != 0u) {
						c.A0 = c.V1;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(4, 3, c.A0);
						}
					}
					c.V1 = c.A0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(3, 4, c.V1);
					}
				}
			}
			c.V0 = 2148597760u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, c.V0);
			}
			// S1 = -fixedmult([S2+1064] - V1, word at S0+44), clamped to ±S7. S7 is [S2+1836], or
			// 0 when the reaction block or the bit-512 branch zeroed it. With S7 = 0 the
			// min-then-max clamp always yields 0.
			c.A0 = b.ReadU32(c.S2 + 1064u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.S2 + 1064u, c.A0);
			}
			c.A1 = b.ReadU32(c.V0 - 5892u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.V0 - 5892u, c.A1);
			}
			uint t220 = c.A0;
			uint t221 = c.V1;
			c.A0 = t220 - t221;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(4, 4, 3, c.A0, t220, t221);
			}
			c.RA = 0x8006C948u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			fixedmult(c, m);
			uint t222 = 0u;
			uint t223 = c.V0;
			// The result is negated after the call. For example, a fixedmult result of 300 with S7
			// = 200 gives -300, which the clamp raises to -200.
			c.S1 = t222 - t223;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(17, 0, 2, c.S1, t222, t223);
			}
			uint t224 = c.S1;
			uint t225 = c.S7;
			c.V0 = ((int)t224 < (int)t225 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 17, 23, c.V0, t224, t225);
			}
			if (c.V0 == 0u) {
				c.V1 = c.S7;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 23, c.V1);
				}
			} else {
				c.V1 = c.S7;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 23, c.V1);
				}
				c.V1 = c.S1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 17, c.V1);
				}
			}
			c.S1 = c.V1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(17, 3, c.S1);
			}
			uint t226 = 0u;
			uint t227 = c.S7;
			c.V1 = t226 - t227;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(3, 0, 23, c.V1, t226, t227);
			}
			uint t228 = c.V1;
			uint t229 = c.S1;
			c.V0 = ((int)t228 < (int)t229 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 3, 17, c.V0, t228, t229);
			}
			if (c.V0 != 0u) {
				c.V1 = c.S1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 17, c.V1);
				}
			}
			c.S1 = c.V1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(17, 3, c.S1);
			}
			// fixedmult([SP+48], S5) is multiplied by -[S2+1364] (LO only), then clamped to ±S3.
			// The result goes to [S2+1036].
			c.A0 = b.ReadU32(c.SP + 48u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.SP + 48u, c.A0);
			}
			c.A1 = c.S5;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(5, 21, c.A1);
			}
			c.RA = 0x8006C984u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			fixedmult(c, m);
			// [S2+1364] comes from the SP+56 copy made at entry, not from the object. A change
			// made by any of the calls since then is not seen.
			c.T1 = b.ReadU32(c.SP + 56u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(9, c.SP + 56u, c.T1);
			}
			uint t230 = 0u;
			uint t231 = c.T1;
			c.V1 = t230 - t231;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(3, 0, 9, c.V1, t230, t231);
			}
			uint t232 = c.V1;
			uint t233 = c.V0;
			long li17 = unchecked((long)unchecked((int)t232) * unchecked((int)t233));
			c.LO = unchecked((uint)li17);
			c.HI = unchecked((uint)(li17 >> 32));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mult(3, 2, c.HI, c.LO, t232, t233, true);
			}
			c.S0 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(16, c.S0, c.LO);
			}
			uint t234 = c.S0;
			uint t235 = c.S3;
			c.V0 = ((int)t234 < (int)t235 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 16, 19, c.V0, t234, t235);
			}
			// The clamp is again min then max. If S3 is negative, for example after a negative
			// [S2+1832], the result is always -S3.
			if (c.V0 == 0u) {
				c.V1 = c.S3;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 19, c.V1);
				}
			} else {
				c.V1 = c.S3;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 19, c.V1);
				}
				c.V1 = c.S0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 16, c.V1);
				}
			}
			c.S0 = c.V1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(16, 3, c.S0);
			}
			uint t236 = 0u;
			uint t237 = c.S3;
			c.V1 = t236 - t237;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(3, 0, 19, c.V1, t236, t237);
			}
			uint t238 = c.V1;
			uint t239 = c.S0;
			c.V0 = ((int)t238 < (int)t239 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 3, 16, c.V0, t238, t239);
			}
			if (c.V0 != 0u) {
				c.V1 = c.S0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 16, c.V1);
				}
			}
			c.T1 = b.ReadU32(c.SP + 60u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(9, c.SP + 60u, c.T1);
			}
			c.T2 = b.ReadU32(c.SP + 56u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(10, c.SP + 56u, c.T2);
			}
			// Only LO of each product is compared, against the same multiplier [S2+1364]. With a
			// positive multiplier and no wrap, this is [S2+1380] < [S2+1372]; a negative
			// multiplier reverses the comparison.
			uint t240 = c.T1;
			uint t241 = c.T2;
			long li18 = unchecked((long)unchecked((int)t240) * unchecked((int)t241));
			c.LO = unchecked((uint)li18);
			c.HI = unchecked((uint)(li18 >> 32));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mult(9, 10, c.HI, c.LO, t240, t241, true);
			}
			c.V0 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(2, c.V0, c.LO);
			}
			c.A1 = b.ReadU32(c.S2 + 1380u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(5, c.S2 + 1380u, c.A1);
			}
			uint t242 = c.A1;
			uint t243 = c.T2;
			long li19 = unchecked((long)unchecked((int)t242) * unchecked((int)t243));
			c.LO = unchecked((uint)li19);
			c.HI = unchecked((uint)(li19 >> 32));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mult(5, 10, c.HI, c.LO, t242, t243, true);
			}
			c.A2 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(6, c.A2, c.LO);
			}
			uint t244 = c.A2;
			uint t245 = c.V0;
			c.V0 = ((int)t244 < (int)t245 ? 1u : 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 6, 2, c.V0, t244, t245);
			}
			// accelerating becomes true only when [S2+1380] * [S2+1364] < [S2+1372] * [S2+1364],
			// [S2+632] is 0 and [S2+1360] equals [S2+1364]. Every other case takes the
			// deceleration path.
			bool accelerating = false;
			if (c.V0 == 0u) {
				c.S0 = c.V1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(16, 3, c.S0);
				}
			} else {
				c.S0 = c.V1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(16, 3, c.S0);
				}
				c.V0 = b.ReadU32(c.S2 + 632u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S2 + 632u, c.V0);
				}
				if (c.V0 == 0u) {
					c.V1 = b.ReadU32(c.S2 + 1360u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(3, c.S2 + 1360u, c.V1);
					}
					c.V0 = b.ReadU32(c.S2 + 1364u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.S2 + 1364u, c.V0);
					}
					// [S2+1360] is compared with a fresh read of [S2+1364], not with the copy at
					// SP+56.
					if (c.V1 == c.V0) {
						accelerating = true;
						c.A0 = c.S2;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(4, 18, c.A0);
						}
						c.RA = 0x8006CA1Cu;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Const(31, c.RA);
						}
						// A0 = S2, and A1 still holds [S2+1380] from the comparison above. The
						// routine's result stays in V0, becomes A1 just below, and is what
						// [S2+1044] receives unless the override applies.
						AIPhysic_CalcAcceleration__FP8Car_tObji(c, m);
						// Byte loads are reported to the tracker with Invalidate and byte stores
						// with InvalidateMem, not with the Lw and Sw calls used for words.
						c.A0 = b.ReadU8(c.S2 + 1088u);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Invalidate(4);
						}
						// The byte at [S2+1088] is reduced by [GP+80] when that word is below it,
						// otherwise it is cleared to 0. The subtraction reads only the first byte
						// at GP+80. A byte that reaches 0 also clears the byte at [S2+1085].
						c.V1 = b.ReadU32(c.GP + 80u);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lw(3, c.GP + 80u, c.V1);
						}
						// The compare is signed. For example, a byte of 10 and a word of 3 leave
						// 7, while a word of 10 or more clears the byte to 0.
						uint t246 = c.V1;
						uint t247 = c.A0;
						c.V1 = ((int)t246 < (int)t247 ? 1u : 0u);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Slt(3, 3, 4, c.V1, t246, t247);
						}
						if (c.V1 == 0u) {
							c.A1 = c.V0;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Move(5, 2, c.A1);
							}
							b.WriteU8(c.S2 + 1088u, (byte)0);
							if (Pgxp.CpuTracking) {
								PgxpCpu.InvalidateMem(c.S2 + 1088u, 0u);
							}
						} else {
							c.A1 = c.V0;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Move(5, 2, c.A1);
							}
							c.V0 = b.ReadU8(c.GP + 80u);
							if (Pgxp.CpuTracking) {
								PgxpCpu.Invalidate(2);
							}
							uint t248 = c.A0;
							uint t249 = c.V0;
							c.V0 = t248 - t249;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Sub(2, 4, 2, c.V0, t248, t249);
							}
							b.WriteU8(c.S2 + 1088u, (byte)c.V0);
							if (Pgxp.CpuTracking) {
								PgxpCpu.InvalidateMem(c.S2 + 1088u, c.V0);
							}
						}
						c.V0 = b.ReadU8(c.S2 + 1088u);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Invalidate(2);
						}
						if (c.V0 == 0u) {
							b.WriteU8(c.S2 + 1085u, (byte)0);
							if (Pgxp.CpuTracking) {
								PgxpCpu.InvalidateMem(c.S2 + 1085u, 0u);
							}
						}
					}
				}
			}
			if (!accelerating) {
				c.A0 = c.S2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(4, 18, c.A0);
				}
				c.RA = 0x8006CA6Cu;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				}
				AIPhysic_CalcDeceleration__FP8Car_tObj(c, m);
				// A1 is the negated result of CalcDeceleration, so a positive result gives a
				// negative A1. The sign is flipped again below when [S2+1056] is negative.
				uint t250 = 0u;
				uint t251 = c.V0;
				c.A1 = t250 - t251;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(5, 0, 2, c.A1, t250, t251);
				}
				// Decelerating raises the byte at [S2+1088] by 4 * [GP+80], saturating at 255. For
				// example, 250 + 4 * 3 gives 255. At 4 or more, the byte at [S2+1085] is set to 1;
				// this path never clears it.
				c.V0 = b.ReadU32(c.GP + 80u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.GP + 80u, c.V0);
				}
				c.V1 = b.ReadU8(c.S2 + 1088u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(3);
				}
				uint t252 = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(2, 2, 2, c.V0, t252);
				}
				uint t253 = c.V1;
				uint t254 = c.V0;
				c.V1 = t253 + t254;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(3, 3, 2, c.V1, t253, t254);
				}
				uint t255 = c.V1;
				c.V0 = ((int)t255 < 255 ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slti(2, 3, unchecked((short)255), c.V0, t255);
				}
				if (c.V0 == 0u) {
					c.V0 = 255u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
					b.WriteU8(c.S2 + 1088u, (byte)c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.InvalidateMem(c.S2 + 1088u, c.V0);
					}
				} else {
					c.V0 = 255u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
					b.WriteU8(c.S2 + 1088u, (byte)c.V1);
					if (Pgxp.CpuTracking) {
						PgxpCpu.InvalidateMem(c.S2 + 1088u, c.V1);
					}
				}
				c.V0 = b.ReadU8(c.S2 + 1088u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Invalidate(2);
				}
				uint t256 = c.V0;
				c.V0 = (t256 < 4u ? 1u : 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sltiu(2, 2, unchecked((ushort)4), c.V0, t256);
				}
				if (c.V0 != 0u) {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
				} else {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
					b.WriteU8(c.S2 + 1085u, (byte)c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.InvalidateMem(c.S2 + 1085u, c.V0);
					}
				}
				c.V0 = b.ReadU32(c.S2 + 1056u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S2 + 1056u, c.V0);
				}
				// A negative [S2+1056] flips the sign of the deceleration value, so A1 becomes
				// +V0.
				if ((int)(c.V0) < 0) {
					uint t257 = 0u;
					uint t258 = c.A1;
					c.A1 = t257 - t258;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(5, 0, 5, c.A1, t257, t258);
					}
				}
			}
			// The [SP+64] flag from the bit-512 branch replaces whatever A1 holds with
			// -word[0x8011E8C0 + FP*4]. It must stay after both the acceleration and deceleration
			// paths.
			c.T1 = b.ReadU32(c.SP + 64u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(9, c.SP + 64u, c.T1);
			}
			if (c.T1 == 0u) {
				c.V0 = 2148597760u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
			} else {
				c.V0 = 2148597760u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				// 0x80110000 - 5952 is 0x8010E8C0, a word table indexed by the same FP as the
				// 0x8010E8B0 table used to scale S0.
				uint t259 = c.V0;
				c.V0 = c.V0 - 5952u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, unchecked((short)-5952), c.V0, t259);
				}
				uint t260 = c.FP;
				c.V1 = c.FP << 2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(3, 30, 2, c.V1, t260);
				}
				uint t261 = c.V1;
				uint t262 = c.V0;
				c.V1 = t261 + t262;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(3, 3, 2, c.V1, t261, t262);
				}
				c.V0 = b.ReadU32(c.V1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V1, c.V0);
				}
				uint t263 = 0u;
				uint t264 = c.V0;
				c.A1 = t263 - t264;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(5, 0, 2, c.A1, t263, t264);
				}
			}
			// S4 started at 0 and keeps any earlier nonzero value. Only a zero S4 falls back to
			// |[SP+48]| minus the word at S0+16.
			if (c.S4 != 0u) {
				c.V0 = 2148597760u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
			} else {
				c.V0 = 2148597760u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				}
				// For example, [SP+48] = -70000 with 50000 at S0+16 gives S4 = 70000 - 50000 =
				// 20000.
				c.T2 = b.ReadU32(c.SP + 48u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(10, c.SP + 48u, c.T2);
				}
				c.V1 = b.ReadU32(c.V0 - 5920u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.V0 - 5920u, c.V1);
				}
				if ((int)(c.T2) >= 0) {
					c.V0 = c.T2;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 10, c.V0);
					}
				} else {
					c.V0 = c.T2;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 10, c.V0);
					}
					uint t265 = 0u;
					uint t266 = c.V0;
					c.V0 = t265 - t266;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(2, 0, 2, c.V0, t265, t266);
					}
				}
				uint t267 = c.V0;
				uint t268 = c.V1;
				c.S4 = t267 - t268;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sub(20, 2, 3, c.S4, t267, t268);
				}
			}
			// The test is signed, so [S2+1156] and [S2+1160] are never stored negative; a
			// non-positive S4 writes 0 to both.
			if ((int)(c.S4) > 0) {
				b.WriteU32(c.S2 + 1160u, c.S4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(20, c.S2 + 1160u, c.S4);
				}
				b.WriteU32(c.S2 + 1156u, c.S4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(20, c.S2 + 1156u, c.S4);
				}
			} else {
				b.WriteU32(c.S2 + 1160u, 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(0, c.S2 + 1160u, 0u);
				}
				b.WriteU32(c.S2 + 1156u, 0u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(0, c.S2 + 1156u, 0u);
				}
			}
			// [S2+1036], [S2+1044] and [S2+1016] take the computed values. [S2+1012], [S2+1020],
			// [S2+1040] and [S2+1072..1080] are zeroed on every call.
			b.WriteU32(c.S2 + 1036u, c.S0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(16, c.S2 + 1036u, c.S0);
			}
			b.WriteU32(c.S2 + 1040u, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.S2 + 1040u, 0u);
			}
			// A1 comes from CalcAcceleration, from the sign-adjusted negation of CalcDeceleration,
			// or from the table override when the flag is set, whichever of these ran last.
			b.WriteU32(c.S2 + 1044u, c.A1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(5, c.S2 + 1044u, c.A1);
			}
			b.WriteU32(c.S2 + 1072u, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.S2 + 1072u, 0u);
			}
			b.WriteU32(c.S2 + 1076u, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.S2 + 1076u, 0u);
			}
			b.WriteU32(c.S2 + 1080u, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.S2 + 1080u, 0u);
			}
			b.WriteU32(c.S2 + 1012u, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.S2 + 1012u, 0u);
			}
			b.WriteU32(c.S2 + 1016u, c.S1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(17, c.S2 + 1016u, c.S1);
			}
			b.WriteU32(c.S2 + 1020u, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, c.S2 + 1020u, 0u);
			}
			// The saved registers are restored in the prologue's layout. S2 is reloaded only after
			// the last store through it.
			c.RA = b.ReadU32(c.SP + 108u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(31, c.SP + 108u, c.RA);
			}
			c.FP = b.ReadU32(c.SP + 104u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(30, c.SP + 104u, c.FP);
			}
			c.S7 = b.ReadU32(c.SP + 100u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(23, c.SP + 100u, c.S7);
			}
			c.S6 = b.ReadU32(c.SP + 96u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(22, c.SP + 96u, c.S6);
			}
			c.S5 = b.ReadU32(c.SP + 92u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(21, c.SP + 92u, c.S5);
			}
			c.S4 = b.ReadU32(c.SP + 88u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(20, c.SP + 88u, c.S4);
			}
			c.S3 = b.ReadU32(c.SP + 84u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(19, c.SP + 84u, c.S3);
			}
			c.S2 = b.ReadU32(c.SP + 80u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(18, c.SP + 80u, c.S2);
			}
			c.S1 = b.ReadU32(c.SP + 76u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(17, c.SP + 76u, c.S1);
			}
			c.S0 = b.ReadU32(c.SP + 72u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(16, c.SP + 72u, c.S0);
			}
			uint t269 = c.SP;
			// SP returns to its value on entry. Every read from the frame has to come before this
			// point.
			c.SP = c.SP + 112u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, unchecked((short)112), c.SP, t269);
			}
		}
	}
}
