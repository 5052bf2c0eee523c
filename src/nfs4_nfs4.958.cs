/*
 * Rotates a 3x3 matrix of signed 16-bit fixed-point entries in place about Z, translated from MIPS
 * code that works on a CpuContext register file and emulated memory, and adds a hook dispatcher
 * for isqrt. RotMatrixZ_Orig takes the angle in A0 and the matrix address in A1. It reads a 32-bit
 * word from a table indexed by the angle's low 12 bits and splits it into two signed halfwords. It
 * then rewrites the first two matrix rows (byte offsets 0 to 10) with products shifted right by
 * 12, leaving the third row alone. When Pgxp.CpuTracking is set, each step also passes its MIPS
 * register numbers and values to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4 {
	// Original: RotMatrixZ
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void RotMatrixZ_Orig(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
		// T7 (MIPS register 15) holds the angle; the numbers passed to PgxpCpu are MIPS register
		// indices, so 15 is t7 and 4 is a0.
		c.T7 = c.A0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(15, 4, c.T7);
		}
		// V0 receives the matrix address, so the caller gets the same pointer back as the return
		// value.
		c.V0 = c.A1;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(2, 5, c.V0);
		}
		uint angleSrc, negAngleSrc, zeroA, negateSrc, absAngleSrcA, absAngleSrcB, indexSrc, tableBase, tableOffset, sinCosWord, sinShifted, zeroB, sinValue, cosWord;
		// The sign of the angle picks the path: a negative angle is negated and looked up as its
		// magnitude, and the first halfword term is negated afterwards.
		if ((int) c.T7 >= 0) {
			angleSrc = c.T7;
			// Masking wraps the angle into 0..4095, so 4097 uses index 1.
			c.T9 = c.T7 & 4095;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Andi(25, 15, 4095, c.T9, angleSrc);
			}
			uint indexSrcPos = c.T9;
			c.T8 = c.T9 << 2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(24, 25, 2, c.T8, indexSrcPos);
			}
			c.T9 = 2148794368;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(25, c.T9);
			}
			uint tableBasePos = c.T9;
			uint tableOffsetPos = c.T8;
			c.T9 = tableBasePos + tableOffsetPos;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(25, 25, 24, c.T9, tableBasePos, tableOffsetPos);
			}
			// Each index selects one 32-bit entry at 2148794368 + index*4 - 28656.
			c.T9 = mem.ReadU32(c.T9 - 28656);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(25, tableBasePos + tableOffsetPos - 28656, c.T9);
			}
			uint sinCosWordPos = c.T9;
			c.T8 = c.T9 << 16;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(24, 25, 16, c.T8, sinCosWordPos);
			}
			uint sinShiftedPos = c.T8;
			// Shifting left 16 and then arithmetic right 16 sign-extends the low halfword into T1.
			c.T1 = (uint) ((int) c.T8 >> 16);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(9, 24, 16, c.T1, sinShiftedPos);
			}
			uint cosWordPos = c.T9;
			// An arithmetic shift of the whole word sign-extends the high halfword into T0.
			c.T0 = (uint) ((int) c.T9 >> 16);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(8, 25, 16, c.T0, cosWordPos);
			}
		} else {
			negAngleSrc = c.T7;
			c.T9 = c.T7 & 4095;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Andi(25, 15, 4095, c.T9, negAngleSrc);
			}
			zeroA = 0;
			negateSrc = c.T7;
			// For int.MinValue the negation stays negative, and the mask below still yields index
			// 0.
			c.T7 = zeroA - negateSrc;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(15, 0, 15, c.T7, zeroA, negateSrc);
			}
			// Both arms apply the same mask, so the index comes out the same whichever arm runs.
			if ((int) c.T7 >= 0) {
				absAngleSrcA = c.T7;
				c.T7 = c.T7 & 4095;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(15, 15, 4095, c.T7, absAngleSrcA);
				}
			} else {
				absAngleSrcB = c.T7;
				c.T7 = c.T7 & 4095;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(15, 15, 4095, c.T7, absAngleSrcB);
				}
			}
			indexSrc = c.T7;
			c.T8 = c.T7 << 2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(24, 15, 2, c.T8, indexSrc);
			}
			c.T9 = 2148794368;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(25, c.T9);
			}
			tableBase = c.T9;
			tableOffset = c.T8;
			c.T9 = tableBase + tableOffset;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(25, 25, 24, c.T9, tableBase, tableOffset);
			}
			c.T9 = mem.ReadU32(c.T9 - 28656);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(25, tableBase + tableOffset - 28656, c.T9);
			}
			sinCosWord = c.T9;
			c.T6 = c.T9 << 16;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(14, 25, 16, c.T6, sinCosWord);
			}
			sinShifted = c.T6;
			c.T6 = (uint) ((int) c.T6 >> 16);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(14, 14, 16, c.T6, sinShifted);
			}
			zeroB = 0;
			sinValue = c.T6;
			// T1 is the negated low halfword of the entry for |angle|, while T0 is the high
			// halfword unchanged. For angle -1 the index is 1, and T1 = -(low halfword of entry
			// 1).
			c.T1 = zeroB - sinValue;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sub(9, 0, 14, c.T1, zeroB, sinValue);
			}
			cosWord = c.T9;
			c.T0 = (uint) ((int) c.T9 >> 16);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sra(8, 25, 16, c.T0, cosWord);
			}
		}
		// All six halfwords of the first two rows are loaded into T2 to T7 before the first store,
		// so writing the results back into the same matrix does not corrupt inputs still needed.
		c.T2 = (uint) (short) mem.ReadU16(c.A1);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lh(10, c.A1, c.T2);
		}
		c.T5 = (uint) (short) mem.ReadU16(c.A1 + 6);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lh(13, c.A1 + 6, c.T5);
		}
		uint mul0Lhs = c.T0;
		uint mul0Rhs = c.T2;
		// The product is formed unsigned in 64 bits but only LO is read, and the low 32 bits match
		// a signed multiply of the same values.
		ulong mul0Product = (ulong) mul0Lhs * (ulong) mul0Rhs;
		c.LO = (uint) mul0Product;
		c.HI = (uint) (mul0Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(8, 10, c.HI, c.LO, mul0Lhs, mul0Rhs, false);
		}
		c.T3 = (uint) (short) mem.ReadU16(c.A1 + 2);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lh(11, c.A1 + 2, c.T3);
		}
		c.T6 = (uint) (short) mem.ReadU16(c.A1 + 8);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lh(14, c.A1 + 8, c.T6);
		}
		c.T8 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(24, c.T8, c.LO);
		}
		c.T4 = (uint) (short) mem.ReadU16(c.A1 + 4);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lh(12, c.A1 + 4, c.T4);
		}
		c.T7 = (uint) (short) mem.ReadU16(c.A1 + 10);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lh(15, c.A1 + 10, c.T7);
		}
		uint mul1Lhs = c.T1;
		uint mul1Rhs = c.T5;
		ulong mul1Product = (ulong) mul1Lhs * (ulong) mul1Rhs;
		c.LO = (uint) mul1Product;
		c.HI = (uint) (mul1Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(9, 13, c.HI, c.LO, mul1Lhs, mul1Rhs, false);
		}
		c.T9 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(25, c.T9, c.LO);
		}
		uint sum0Lhs = c.T8;
		uint sum0Rhs = c.T9;
		// New element 0 is (T0*m[0] - T1*m[3]) >> 12. With T0=4096, T1=0 and m[0]=4096, that gives
		// 16777216 >> 12 = 4096, so the element is kept.
		c.T9 = sum0Lhs - sum0Rhs;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sub(25, 24, 25, c.T9, sum0Lhs, sum0Rhs);
		}
		uint shift0Src = c.T9;
		c.T8 = (uint) ((int) c.T9 >> 12);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sra(24, 25, 12, c.T8, shift0Src);
		}
		uint mul2Lhs = c.T0;
		uint mul2Rhs = c.T3;
		ulong mul2Product = (ulong) mul2Lhs * (ulong) mul2Rhs;
		c.LO = (uint) mul2Product;
		c.HI = (uint) (mul2Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(8, 11, c.HI, c.LO, mul2Lhs, mul2Rhs, false);
		}
		// The store keeps only the low 16 bits, so results outside -32768..32767 wrap.
		mem.WriteU16(c.A1, (ushort) c.T8);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sh(24, c.A1, c.T8);
		}
		c.T8 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(24, c.T8, c.LO);
		}
		uint mul3Lhs = c.T1;
		uint mul3Rhs = c.T6;
		ulong mul3Product = (ulong) mul3Lhs * (ulong) mul3Rhs;
		c.LO = (uint) mul3Product;
		c.HI = (uint) (mul3Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(9, 14, c.HI, c.LO, mul3Lhs, mul3Rhs, false);
		}
		c.T9 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(25, c.T9, c.LO);
		}
		uint sum1Lhs = c.T8;
		uint sum1Rhs = c.T9;
		// Same pattern for column 1: (T0*m[1] - T1*m[4]) >> 12, written to offset 2.
		c.T9 = sum1Lhs - sum1Rhs;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sub(25, 24, 25, c.T9, sum1Lhs, sum1Rhs);
		}
		uint shift1Src = c.T9;
		c.T8 = (uint) ((int) c.T9 >> 12);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sra(24, 25, 12, c.T8, shift1Src);
		}
		uint mul4Lhs = c.T0;
		uint mul4Rhs = c.T4;
		ulong mul4Product = (ulong) mul4Lhs * (ulong) mul4Rhs;
		c.LO = (uint) mul4Product;
		c.HI = (uint) (mul4Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(8, 12, c.HI, c.LO, mul4Lhs, mul4Rhs, false);
		}
		mem.WriteU16(c.A1 + 2, (ushort) c.T8);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sh(24, c.A1 + 2, c.T8);
		}
		c.T8 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(24, c.T8, c.LO);
		}
		uint mul5Lhs = c.T1;
		uint mul5Rhs = c.T7;
		ulong mul5Product = (ulong) mul5Lhs * (ulong) mul5Rhs;
		c.LO = (uint) mul5Product;
		c.HI = (uint) (mul5Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(9, 15, c.HI, c.LO, mul5Lhs, mul5Rhs, false);
		}
		c.T9 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(25, c.T9, c.LO);
		}
		uint sum2Lhs = c.T8;
		uint sum2Rhs = c.T9;
		// Column 2 of the first row: (T0*m[2] - T1*m[5]) >> 12, written to offset 4.
		c.T9 = sum2Lhs - sum2Rhs;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sub(25, 24, 25, c.T9, sum2Lhs, sum2Rhs);
		}
		uint shift2Src = c.T9;
		c.T8 = (uint) ((int) c.T9 >> 12);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sra(24, 25, 12, c.T8, shift2Src);
		}
		uint mul6Lhs = c.T1;
		uint mul6Rhs = c.T2;
		ulong mul6Product = (ulong) mul6Lhs * (ulong) mul6Rhs;
		c.LO = (uint) mul6Product;
		c.HI = (uint) (mul6Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(9, 10, c.HI, c.LO, mul6Lhs, mul6Rhs, false);
		}
		mem.WriteU16(c.A1 + 4, (ushort) c.T8);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sh(24, c.A1 + 4, c.T8);
		}
		c.T8 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(24, c.T8, c.LO);
		}
		uint mul7Lhs = c.T0;
		uint mul7Rhs = c.T5;
		ulong mul7Product = (ulong) mul7Lhs * (ulong) mul7Rhs;
		c.LO = (uint) mul7Product;
		c.HI = (uint) (mul7Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(8, 13, c.HI, c.LO, mul7Lhs, mul7Rhs, false);
		}
		c.T9 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(25, c.T9, c.LO);
		}
		uint sum3Lhs = c.T8;
		uint sum3Rhs = c.T9;
		// The second row uses addition: (T1*m[0] + T0*m[3]) >> 12, written to offset 6.
		c.T9 = sum3Lhs + sum3Rhs;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Add(25, 24, 25, c.T9, sum3Lhs, sum3Rhs);
		}
		uint shift3Src = c.T9;
		c.T8 = (uint) ((int) c.T9 >> 12);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sra(24, 25, 12, c.T8, shift3Src);
		}
		uint mul8Lhs = c.T1;
		uint mul8Rhs = c.T3;
		ulong mul8Product = (ulong) mul8Lhs * (ulong) mul8Rhs;
		c.LO = (uint) mul8Product;
		c.HI = (uint) (mul8Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(9, 11, c.HI, c.LO, mul8Lhs, mul8Rhs, false);
		}
		mem.WriteU16(c.A1 + 6, (ushort) c.T8);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sh(24, c.A1 + 6, c.T8);
		}
		c.T8 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(24, c.T8, c.LO);
		}
		uint mul9Lhs = c.T0;
		uint mul9Rhs = c.T6;
		ulong mul9Product = (ulong) mul9Lhs * (ulong) mul9Rhs;
		c.LO = (uint) mul9Product;
		c.HI = (uint) (mul9Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(8, 14, c.HI, c.LO, mul9Lhs, mul9Rhs, false);
		}
		c.T9 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(25, c.T9, c.LO);
		}
		uint sum4Lhs = c.T8;
		uint sum4Rhs = c.T9;
		// (T1*m[1] + T0*m[4]) >> 12, written to offset 8.
		c.T9 = sum4Lhs + sum4Rhs;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Add(25, 24, 25, c.T9, sum4Lhs, sum4Rhs);
		}
		uint shift4Src = c.T9;
		c.T8 = (uint) ((int) c.T9 >> 12);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sra(24, 25, 12, c.T8, shift4Src);
		}
		uint mul10Lhs = c.T1;
		uint mul10Rhs = c.T4;
		ulong mul10Product = (ulong) mul10Lhs * (ulong) mul10Rhs;
		c.LO = (uint) mul10Product;
		c.HI = (uint) (mul10Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(9, 12, c.HI, c.LO, mul10Lhs, mul10Rhs, false);
		}
		mem.WriteU16(c.A1 + 8, (ushort) c.T8);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sh(24, c.A1 + 8, c.T8);
		}
		c.T8 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(24, c.T8, c.LO);
		}
		uint mul11Lhs = c.T0;
		uint mul11Rhs = c.T7;
		ulong mul11Product = (ulong) mul11Lhs * (ulong) mul11Rhs;
		c.LO = (uint) mul11Product;
		c.HI = (uint) (mul11Product >> 32);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mult(8, 15, c.HI, c.LO, mul11Lhs, mul11Rhs, false);
		}
		c.T9 = c.LO;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Mflo(25, c.T9, c.LO);
		}
		uint sum5Lhs = c.T8;
		uint sum5Rhs = c.T9;
		// (T1*m[2] + T0*m[5]) >> 12, written to offset 10.
		c.T9 = sum5Lhs + sum5Rhs;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Add(25, 24, 25, c.T9, sum5Lhs, sum5Rhs);
		}
		uint shift5Src = c.T9;
		c.T8 = (uint) ((int) c.T9 >> 12);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sra(24, 25, 12, c.T8, shift5Src);
		}
		// This is the last store. Offsets 12 to 17, the third row, are never read or written.
		mem.WriteU16(c.A1 + 10, (ushort) c.T8);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sh(24, c.A1 + 10, c.T8);
		}
	}

	/// <summary>
	/// Dispatches through hook slot 2068: a registered delegate runs in place of isqrt_Orig and
	/// receives the same context and memory, and with no hook the original body runs.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(2068)]
	public static void isqrt(CpuContext c, IMemory m) {
		var h = __HookSlots[2068];
		if (h != null) { h(c, m); return; }
		isqrt_Orig(c, m);
	}
}
