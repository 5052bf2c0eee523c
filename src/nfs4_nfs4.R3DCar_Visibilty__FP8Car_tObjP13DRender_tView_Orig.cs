/*
 * Decides whether a car object (A0) is shown in a render view (A1) and at which level, storing the
 * level as a halfword at car+2242 and returning a value in V0. Registers live in the CpuContext
 * and memory goes through PSMemory; each step is mirrored to PgxpCpu when Pgxp.CpuTracking is on,
 * so tracked values follow the same order as the real ones. A special path runs for the car named
 * in the view's table entry: it calls Camera_GetMode__Fi and may reject the car or set S5 to force
 * level 3. For other cars, and for that car when it is not rejected, its offset from the view
 * position is put through two rows of the view's matrix. A result out of range or outside the
 * tested region stores 0xFFFF and returns 2147483648. Otherwise the level is 0, 1, 2 or 3 and the
 * second transformed value is returned.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
	public static partial class nfs4_nfs4 {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void R3DCar_Visibilty__FP8Car_tObjP13DRender_tView_Orig(CpuContext c, IMemory m) {
			var p = (PSMemory)m;
			uint lClobberTempU;
			long lClobberTempKK;
			// The frame is 112 bytes. Slots 80–104 hold the saved registers; slots 16–72 are
			// scratch for the offsets and corner values computed below.
			lClobberTempU = c.SP; c.SP = c.SP - 112;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -112, c.SP, lClobberTempU); }
			p.WriteU32(c.SP + 84, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 84, c.S1); }
			// S1 keeps the car pointer and S3 the view pointer for the whole method. Saved
			// registers survive the Camera_GetMode__Fi calls, which is why these values are moved
			// out of A0 and A1.
			c.S1 = c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
			p.WriteU32(c.SP + 92, c.S3);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 92, c.S3); }
			c.S3 = c.A1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
			c.V0 = 2148597760;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			p.WriteU32(c.SP + 80, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 80, c.S0); }
			// S0 is the base of a table of entries indexed by the word at view+4. Once the entry
			// has been read, S0 is reused as the first distance threshold.
			lClobberTempU = c.V0; c.S0 = unchecked(c.V0 + 1392);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 1392, c.S0, lClobberTempU); }
			p.WriteU32(c.SP + 104, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 104, c.RA); }
			p.WriteU32(c.SP + 100, c.S5);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 100, c.S5); }
			p.WriteU32(c.SP + 96, c.S4);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 96, c.S4); }
			p.WriteU32(c.SP + 88, c.S2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 88, c.S2); }
			c.A0 = p.ReadU32(c.S3 + 4);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 4, c.A0); }
			// S5 stays 0 unless the camera-mode path sets it; at L3 a nonzero S5 forces level 3.
			c.S5 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
			// The entry address is base + index*272: shifting left by 4 gives 16i, adding i gives
			// 17i, and shifting again gives 272i. For example, index 2 gives base + 544.
			lClobberTempU = c.A0; c.V0 = unchecked(c.A0 << 4);
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 4, c.V0, lClobberTempU); }
			lClobberTempU = c.V0; uint lClobberTempM = c.A0; c.V0 = unchecked(lClobberTempU + lClobberTempM);
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lClobberTempU, lClobberTempM); }
			lClobberTempU = c.V0; c.V0 = unchecked(c.V0 << 4);
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, lClobberTempU); }
			lClobberTempU = c.V0; uint lClobberTempK = c.S0; c.V0 = unchecked(lClobberTempU + lClobberTempK);
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, lClobberTempU, lClobberTempK); }
			// A1 is the flags word at entry+116. V0 is the entry's first word, which is compared
			// with the car pointer.
			c.A1 = p.ReadU32(c.V0 + 116);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 116, c.A1); }
			c.V0 = p.ReadU32(c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
			// S2 = (flags >> 25) & 3, which is bits 25–26 (range 0–3). Both branches compute it,
			// and it later multiplies the distance thresholds.
			lClobberTempU = c.A1; c.V1 = c.A1 >> 25;
			if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 5, 25, c.V1, lClobberTempU); }
			// The camera-mode checks run only when the entry's first word equals this car's
			// pointer. Every other car goes straight to the byte test at car+145.
			if (c.V0 != c.S1) {
				lClobberTempU = c.V1; c.S2 = c.V1 & 3;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 3, 3, c.S2, lClobberTempU); }
			} else {
				lClobberTempU = c.V1; c.S2 = c.V1 & 3;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 3, 3, c.S2, lClobberTempU); }
				c.V0 = p.ReadU32(c.S1 + 608);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 608, c.V0); }
				// Bit value 4 of the word at car+608 must be set, and flag bit 27 of the entry,
				// before the camera mode is queried.
				lClobberTempU = c.V0; c.V0 = c.V0 & 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 4, c.V0, lClobberTempU); }
				if (c.V0 == 0) {
					lClobberTempU = c.A1; c.V0 = c.A1 >> 27;
					if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 5, 27, c.V0, lClobberTempU); }
				} else {
					lClobberTempU = c.A1; c.V0 = c.A1 >> 27;
					if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 5, 27, c.V0, lClobberTempU); }
					lClobberTempU = c.V0; c.V0 = c.V0 & 1;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, lClobberTempU); }
					if (c.V0 != 0) {
						c.RA = 2148205672;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
						// A0 still holds the index read from view+4, so the mode is asked for that
						// view. Mode 0 rejects the car: V0 becomes -1 and L2 stores 0xFFFF at
						// car+2242 and returns 2147483648.
						Camera_GetMode__Fi(c, m);
						if (c.V0 == 0) {
							c.V0 = 4294967295;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							goto L2;
						}
						c.V0 = 4294967295;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						// The index and flags are read again because A and V registers are not
						// kept across a call under the MIPS calling convention.
						c.A0 = p.ReadU32(c.S3 + 4);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 4, c.A0); }
						lClobberTempU = c.A0; c.V0 = unchecked(c.A0 << 4);
						if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 4, c.V0, lClobberTempU); }
						lClobberTempU = c.V0; lClobberTempM = c.A0; c.V0 = unchecked(lClobberTempU + lClobberTempM);
						if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lClobberTempU, lClobberTempM); }
						lClobberTempU = c.V0; c.V0 = unchecked(c.V0 << 4);
						if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, lClobberTempU); }
						lClobberTempU = c.V0; lClobberTempK = c.S0; c.V0 = unchecked(lClobberTempU + lClobberTempK);
						if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, lClobberTempU, lClobberTempK); }
						c.V0 = p.ReadU32(c.V0 + 116);
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 116, c.V0); }
						lClobberTempU = c.V0; c.V0 = c.V0 >> 27;
						if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 27, c.V0, lClobberTempU); }
						lClobberTempU = c.V0; c.V0 = c.V0 & 1;
						if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, lClobberTempU); }
						if (c.V0 != 0) {
							c.RA = 2148205736;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
							// On a second query, mode 1 tests bit 0 of the halfword at car+2240.
							// If the bit is clear, S5 is set and the car is rejected through L1.
							// If it is set, S5 is also set and the visibility test goes on, so a
							// car that passes ends at level 3.
							Camera_GetMode__Fi(c, m);
							c.V1 = 1;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
							if (c.V0 == c.V1) {
								c.V0 = p.ReadU16(c.S1 + 2240);
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 2240, c.V0); }
								lClobberTempU = c.V0; lClobberTempM = c.V1; c.V0 = lClobberTempU & lClobberTempM;
								if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, lClobberTempU, lClobberTempM); }
								if (c.V0 == 0) {
									c.S5 = 1;
									if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
									goto L1;
								}
								c.S5 = 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
							}
						}
					}
				}
			}
			// A zero byte at car+145 sets only S0 and skips the whole else block. Control then
			// falls to L1, rejecting the car with 0xFFFF and 2147483648.
			c.V0 = p.ReadU8(c.S1 + 145);
			// The byte load is not tracked, so the value tracked for V0 is marked unknown.
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
			if (c.V0 == 0) {
				c.S0 = 786432;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
			} else {
				c.S0 = 786432;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
				// Default thresholds are S0 = 786432 for level 1 and S4 = 3932160 for level 2.
				c.S4 = 3932160;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(20, c.S4); }
				c.V1 = 2148794368;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
				// A global word equal to 2 selects the larger thresholds directly. Otherwise
				// camera mode 14 selects them, and any other mode jumps to L0 with the defaults.
				// Both branches first reset the level at car+2242 to 0.
				c.V1 = p.ReadU32(c.V1 - 6440);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 6440, c.V1); }
				c.V0 = 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
				if (c.V1 == c.V0) {
					p.WriteU16(c.S1 + 2242, 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S1 + 2242, 0); }
				} else {
					p.WriteU16(c.S1 + 2242, 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S1 + 2242, 0); }
					c.A0 = p.ReadU32(c.S3 + 4);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 4, c.A0); }
					c.RA = 2148205820;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
					Camera_GetMode__Fi(c, m);
					c.V1 = 14;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
					if (c.V0 != c.V1) {
						goto L0;
					}
				}
				// The larger thresholds are three times (2359296) and two times (7864320) the
				// defaults.
				c.S0 = 2359296;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
				c.S4 = 7864320;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(20, c.S4); }
				L0:
				if (c.S2 == 0) {
					lClobberTempU = c.S0; lClobberTempM = c.S2; lClobberTempKK = unchecked((long)(int)lClobberTempU * (int)lClobberTempM); c.LO = (uint)(lClobberTempKK); c.HI = (uint)(lClobberTempKK >> 32);
					if (Pgxp.CpuTracking) { PgxpCpu.Mult(16, 18, c.HI, c.LO, lClobberTempU, lClobberTempM, true); }
				} else {
					lClobberTempU = c.S0; lClobberTempM = c.S2; lClobberTempKK = unchecked((long)(int)lClobberTempU * (int)lClobberTempM); c.LO = (uint)(lClobberTempKK); c.HI = (uint)(lClobberTempKK >> 32);
					if (Pgxp.CpuTracking) { PgxpCpu.Mult(16, 18, c.HI, c.LO, lClobberTempU, lClobberTempM, true); }
					c.S0 = c.LO;
					if (Pgxp.CpuTracking) { PgxpCpu.Mflo(16, c.S0, c.LO); }
					lClobberTempU = c.S4; lClobberTempM = c.S2; lClobberTempKK = unchecked((long)(int)lClobberTempU * (int)lClobberTempM); c.LO = (uint)(lClobberTempKK); c.HI = (uint)(lClobberTempKK >> 32);
					if (Pgxp.CpuTracking) { PgxpCpu.Mult(20, 18, c.HI, c.LO, lClobberTempU, lClobberTempM, true); }
					lClobberTempU = c.S0; c.V0 = unchecked(c.S0 << 1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, lClobberTempU); }
					lClobberTempU = c.S0; lClobberTempM = c.V0; c.S0 = unchecked(lClobberTempU + lClobberTempM);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, lClobberTempU, lClobberTempM); }
					c.S4 = c.LO;
					if (Pgxp.CpuTracking) { PgxpCpu.Mflo(20, c.S4, c.LO); }
					lClobberTempU = c.S4; c.S4 = unchecked(c.S4 << 1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sll(20, 20, 1, c.S4, lClobberTempU); }
				}
				// The offsets dx, dy and dz are the words at car+160/164/168 minus those at
				// view+8/12/16. They are saved at SP+64/68/72, and dz is read back from SP+72 for
				// the second row.
				c.V1 = p.ReadU32(c.S1 + 160);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 160, c.V1); }
				c.V0 = p.ReadU32(c.S3 + 8);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 8, c.V0); }
				lClobberTempU = c.V1; lClobberTempM = c.V0; c.A1 = unchecked(lClobberTempU - lClobberTempM);
				if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 3, 2, c.A1, lClobberTempU, lClobberTempM); }
				p.WriteU32(c.SP + 64, c.A1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 64, c.A1); }
				c.V1 = p.ReadU32(c.S1 + 164);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 164, c.V1); }
				c.V0 = p.ReadU32(c.S3 + 12);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 12, c.V0); }
				lClobberTempU = c.V1; lClobberTempM = c.V0; c.A2 = unchecked(lClobberTempU - lClobberTempM);
				if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 3, 2, c.A2, lClobberTempU, lClobberTempM); }
				p.WriteU32(c.SP + 68, c.A2);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 68, c.A2); }
				c.V1 = p.ReadU32(c.S1 + 168);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 168, c.V1); }
				c.V0 = p.ReadU32(c.S3 + 16);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 16, c.V0); }
				c.A0 = c.A1;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }
				lClobberTempU = c.V1; lClobberTempM = c.V0; c.V1 = unchecked(lClobberTempU - lClobberTempM);
				if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lClobberTempU, lClobberTempM); }
				// Signed division by 256 rounds toward zero: a negative value gets +255 before the
				// arithmetic shift by 8. For example, -300 becomes -45 and then -1, where a plain
				// shift would give -2. The same pattern is used for every offset and matrix entry
				// below.
				if ((int) (uint)(c.A1) >= 0) {
					p.WriteU32(c.SP + 72, c.V1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 72, c.V1); }
				} else {
					p.WriteU32(c.SP + 72, c.V1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 72, c.V1); }
					lClobberTempU = c.A1; c.A0 = unchecked(c.A1 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 5, 255, c.A0, lClobberTempU); }
				}
				// View words at +20, +24 and +28 form the first matrix row, and each is divided by
				// 256. T1 = dx/256 and T0 = dy/256 are kept for reuse with the second row.
				c.V0 = p.ReadU32(c.S3 + 20);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 20, c.V0); }
				if ((int) (uint)(c.V0) >= 0) {
					lClobberTempU = c.A0; c.T1 = unchecked((uint)((int) (uint)(c.A0) >> 8));
					if (Pgxp.CpuTracking) { PgxpCpu.Sra(9, 4, 8, c.T1, lClobberTempU); }
				} else {
					lClobberTempU = c.A0; c.T1 = unchecked((uint)((int) (uint)(c.A0) >> 8));
					if (Pgxp.CpuTracking) { PgxpCpu.Sra(9, 4, 8, c.T1, lClobberTempU); }
					lClobberTempU = c.V0; c.V0 = unchecked(c.V0 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, lClobberTempU); }
				}
				lClobberTempU = c.V0; c.V0 = unchecked((uint)((int) (uint)(c.V0) >> 8));
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, lClobberTempU); }
				// Each product is a signed 32×32 multiply into HI:LO, and only LO is used, so the
				// sums wrap at 32 bits.
				lClobberTempU = c.T1; lClobberTempM = c.V0; lClobberTempKK = unchecked((long)(int)lClobberTempU * (int)lClobberTempM); c.LO = (uint)(lClobberTempKK); c.HI = (uint)(lClobberTempKK >> 32);
				if (Pgxp.CpuTracking) { PgxpCpu.Mult(9, 2, c.HI, c.LO, lClobberTempU, lClobberTempM, true); }
				c.A3 = c.LO;
				if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
				if ((int) (uint)(c.A2) >= 0) {
					c.A0 = c.A2;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
				} else {
					c.A0 = c.A2;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
					lClobberTempU = c.A2; c.A0 = unchecked(c.A2 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, 255, c.A0, lClobberTempU); }
				}
				c.V0 = p.ReadU32(c.S3 + 24);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 24, c.V0); }
				if ((int) (uint)(c.V0) >= 0) {
					lClobberTempU = c.A0; c.T0 = unchecked((uint)((int) (uint)(c.A0) >> 8));
					if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 4, 8, c.T0, lClobberTempU); }
				} else {
					lClobberTempU = c.A0; c.T0 = unchecked((uint)((int) (uint)(c.A0) >> 8));
					if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 4, 8, c.T0, lClobberTempU); }
					lClobberTempU = c.V0; c.V0 = unchecked(c.V0 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, lClobberTempU); }
				}
				lClobberTempU = c.V0; c.V0 = unchecked((uint)((int) (uint)(c.V0) >> 8));
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, lClobberTempU); }
				lClobberTempU = c.T0; lClobberTempM = c.V0; lClobberTempKK = unchecked((long)(int)lClobberTempU * (int)lClobberTempM); c.LO = (uint)(lClobberTempKK); c.HI = (uint)(lClobberTempKK >> 32);
				if (Pgxp.CpuTracking) { PgxpCpu.Mult(8, 2, c.HI, c.LO, lClobberTempU, lClobberTempM, true); }
				c.T2 = c.LO;
				if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
				if ((int) (uint)(c.V1) >= 0) {
					lClobberTempU = c.A3; lClobberTempM = c.T2; c.A0 = unchecked(lClobberTempU + lClobberTempM);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 7, 10, c.A0, lClobberTempU, lClobberTempM); }
				} else {
					lClobberTempU = c.A3; lClobberTempM = c.T2; c.A0 = unchecked(lClobberTempU + lClobberTempM);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 7, 10, c.A0, lClobberTempU, lClobberTempM); }
					lClobberTempU = c.V1; c.V1 = unchecked(c.V1 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 255, c.V1, lClobberTempU); }
				}
				c.V0 = p.ReadU32(c.S3 + 28);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 28, c.V0); }
				if ((int) (uint)(c.V0) >= 0) {
					lClobberTempU = c.V1; c.V1 = unchecked((uint)((int) (uint)(c.V1) >> 8));
					if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, lClobberTempU); }
				} else {
					lClobberTempU = c.V1; c.V1 = unchecked((uint)((int) (uint)(c.V1) >> 8));
					if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, lClobberTempU); }
					lClobberTempU = c.V0; c.V0 = unchecked(c.V0 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, lClobberTempU); }
				}
				lClobberTempU = c.V0; c.V0 = unchecked((uint)((int) (uint)(c.V0) >> 8));
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, lClobberTempU); }
				lClobberTempU = c.V1; lClobberTempM = c.V0; lClobberTempKK = unchecked((long)(int)lClobberTempU * (int)lClobberTempM); c.LO = (uint)(lClobberTempKK); c.HI = (uint)(lClobberTempKK >> 32);
				if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, lClobberTempU, lClobberTempM, true); }
				c.T2 = c.LO;
				if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
				lClobberTempU = c.A0; lClobberTempM = c.T2; c.V0 = unchecked(lClobberTempU + lClobberTempM);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 10, c.V0, lClobberTempU, lClobberTempM); }
				// The first result x = (dx/256)(m20/256) + (dy/256)(m24/256) + (dz/256)(m28/256)
				// is stored at SP+16.
				p.WriteU32(c.SP + 16, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
				// The second row, at view+44/48/52, gives y by the same method. y is the value
				// checked for range and thresholds and is also the method's result.
				c.V0 = p.ReadU32(c.S3 + 44);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 44, c.V0); }
				if ((int) (uint)(c.V0) < 0) {
					lClobberTempU = c.V0; c.V0 = unchecked(c.V0 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, lClobberTempU); }
				}
				lClobberTempU = c.V0; c.V0 = unchecked((uint)((int) (uint)(c.V0) >> 8));
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, lClobberTempU); }
				lClobberTempU = c.T1; lClobberTempM = c.V0; lClobberTempKK = unchecked((long)(int)lClobberTempU * (int)lClobberTempM); c.LO = (uint)(lClobberTempKK); c.HI = (uint)(lClobberTempKK >> 32);
				if (Pgxp.CpuTracking) { PgxpCpu.Mult(9, 2, c.HI, c.LO, lClobberTempU, lClobberTempM, true); }
				c.V1 = c.LO;
				if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
				c.V0 = p.ReadU32(c.S3 + 48);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 48, c.V0); }
				if ((int) (uint)(c.V0) < 0) {
					lClobberTempU = c.V0; c.V0 = unchecked(c.V0 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, lClobberTempU); }
				}
				lClobberTempU = c.V0; c.V0 = unchecked((uint)((int) (uint)(c.V0) >> 8));
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, lClobberTempU); }
				lClobberTempU = c.T0; lClobberTempM = c.V0; lClobberTempKK = unchecked((long)(int)lClobberTempU * (int)lClobberTempM); c.LO = (uint)(lClobberTempKK); c.HI = (uint)(lClobberTempKK >> 32);
				if (Pgxp.CpuTracking) { PgxpCpu.Mult(8, 2, c.HI, c.LO, lClobberTempU, lClobberTempM, true); }
				c.A0 = p.ReadU32(c.SP + 72);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 72, c.A0); }
				c.T2 = c.LO;
				if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
				if ((int) (uint)(c.A0) >= 0) {
					lClobberTempU = c.V1; lClobberTempM = c.T2; c.V1 = unchecked(lClobberTempU + lClobberTempM);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 10, c.V1, lClobberTempU, lClobberTempM); }
				} else {
					lClobberTempU = c.V1; lClobberTempM = c.T2; c.V1 = unchecked(lClobberTempU + lClobberTempM);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 10, c.V1, lClobberTempU, lClobberTempM); }
					lClobberTempU = c.A0; c.A0 = unchecked(c.A0 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 255, c.A0, lClobberTempU); }
				}
				c.V0 = p.ReadU32(c.S3 + 52);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 52, c.V0); }
				if ((int) (uint)(c.V0) >= 0) {
					lClobberTempU = c.A0; c.A0 = unchecked((uint)((int) (uint)(c.A0) >> 8));
					if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, lClobberTempU); }
				} else {
					lClobberTempU = c.A0; c.A0 = unchecked((uint)((int) (uint)(c.A0) >> 8));
					if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, lClobberTempU); }
					lClobberTempU = c.V0; c.V0 = unchecked(c.V0 + 255);
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, lClobberTempU); }
				}
				lClobberTempU = c.V0; c.V0 = unchecked((uint)((int) (uint)(c.V0) >> 8));
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, lClobberTempU); }
				lClobberTempU = c.A0; lClobberTempM = c.V0; lClobberTempKK = unchecked((long)(int)lClobberTempU * (int)lClobberTempM); c.LO = (uint)(lClobberTempKK); c.HI = (uint)(lClobberTempKK >> 32);
				if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, lClobberTempU, lClobberTempM, true); }
				// Adding 196608 and comparing unsigned against 13303808 accepts only y from
				// -196608 to 13107200 inclusive. For example, y = -200000 gives -3392, which as an
				// unsigned value is about 4.29e9, so the car is rejected through L1.
				c.V0 = 13303808;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
				c.T2 = c.LO;
				if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
				lClobberTempU = c.V1; lClobberTempM = c.T2; c.A0 = unchecked(lClobberTempU + lClobberTempM);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 10, c.A0, lClobberTempU, lClobberTempM); }
				c.V1 = 196608;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
				lClobberTempU = c.A0; lClobberTempM = c.V1; c.V1 = unchecked(lClobberTempU + lClobberTempM);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 4, 3, c.V1, lClobberTempU, lClobberTempM); }
				lClobberTempU = c.V0; lClobberTempM = c.V1; c.V0 = (uint) (int) (uint)(lClobberTempU < lClobberTempM ? 1 : 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, lClobberTempU, lClobberTempM); }
				if (c.V0 != 0) {
					p.WriteU32(c.SP + 24, c.A0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 24, c.A0); }
				} else {
					p.WriteU32(c.SP + 24, c.A0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 24, c.A0); }
					// T0 keeps y so that L3 can return it.
					c.T0 = c.A0;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
					// The level becomes 1 if S0 < y, and then 2 if S4 < y; each write replaces the
					// 0 stored earlier. For example, with the defaults, y = 1000000 passes 786432
					// but not 3932160, so the level stays 1.
					lClobberTempU = c.S0; lClobberTempM = c.T0; c.V0 = (uint) (int) (uint)((int) lClobberTempU < (int) lClobberTempM ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 8, c.V0, lClobberTempU, lClobberTempM); }
					if (c.V0 == 0) {
						c.V0 = 1;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					} else {
						c.V0 = 1;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						p.WriteU16(c.S1 + 2242, (ushort) c.V0);
						if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 2242, c.V0); }
					}
					c.V0 = p.ReadU32(c.SP + 24);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 24, c.V0); }
					lClobberTempU = c.S4; lClobberTempM = c.V0; c.V0 = (uint) (int) (uint)((int) lClobberTempU < (int) lClobberTempM ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 20, 2, c.V0, lClobberTempU, lClobberTempM); }
					if (c.V0 == 0) {
						c.V0 = 2;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					} else {
						c.V0 = 2;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						p.WriteU16(c.S1 + 2242, (ushort) c.V0);
						if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 2242, c.V0); }
					}
					// x and y are copied into three slot pairs each. These are then rewritten as
					// four corners using half-extents a = car+308 and b = car+316: (SP+16,24) =
					// (x−a, y+b), (28,36) = (x+a, y+b), (40,48) = (x−a, y−b) and (52,60) = (x+a,
					// y−b).
					c.V0 = p.ReadU32(c.SP + 16);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16, c.V0); }
					c.V1 = p.ReadU32(c.SP + 24);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 24, c.V1); }
					p.WriteU32(c.SP + 52, c.V0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 52, c.V0); }
					p.WriteU32(c.SP + 40, c.V0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 40, c.V0); }
					p.WriteU32(c.SP + 28, c.V0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28, c.V0); }
					p.WriteU32(c.SP + 60, c.V1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 60, c.V1); }
					p.WriteU32(c.SP + 48, c.V1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 48, c.V1); }
					p.WriteU32(c.SP + 36, c.V1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 36, c.V1); }
					c.A1 = p.ReadU32(c.S1 + 308);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 308, c.A1); }
					c.A2 = p.ReadU32(c.S1 + 316);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 316, c.A2); }
					lClobberTempU = c.V0; lClobberTempM = c.A1; c.A0 = unchecked(lClobberTempU - lClobberTempM);
					if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 5, c.A0, lClobberTempU, lClobberTempM); }
					lClobberTempU = c.V1; lClobberTempM = c.A2; c.A3 = unchecked(lClobberTempU + lClobberTempM);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 3, 6, c.A3, lClobberTempU, lClobberTempM); }
					lClobberTempU = c.V0; lClobberTempM = c.A1; c.A1 = unchecked(lClobberTempU + lClobberTempM);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 2, 5, c.A1, lClobberTempU, lClobberTempM); }
					lClobberTempU = c.V1; lClobberTempM = c.A2; c.V1 = unchecked(lClobberTempU - lClobberTempM);
					if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 6, c.V1, lClobberTempU, lClobberTempM); }
					p.WriteU32(c.SP + 16, c.A0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 16, c.A0); }
					p.WriteU32(c.SP + 40, c.A0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 40, c.A0); }
					// Negating a negative value gives |x−a|; the stored corner keeps its sign.
					if ((int) c.A0 < 0) {
						lClobberTempU = 0; lClobberTempM = c.A0; c.A0 = unchecked(lClobberTempU - lClobberTempM);
						if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 4, c.A0, lClobberTempU, lClobberTempM); }
					}
					// The car is accepted at L3 as soon as one corner has a second value at least
					// equal to the magnitude of its first value. The checks run in order: y+b
					// against |x−a|, y+b against |x+a|, y−b against |x−a|, then y−b against |x+a|.
					// Comparison results computed just before a jump to L3 are not read there.
					lClobberTempU = c.A3; lClobberTempM = c.A0; c.V0 = (uint) (int) (uint)((int) lClobberTempU < (int) lClobberTempM ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 4, c.V0, lClobberTempU, lClobberTempM); }
					p.WriteU32(c.SP + 24, c.A3);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 24, c.A3); }
					p.WriteU32(c.SP + 28, c.A1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 28, c.A1); }
					p.WriteU32(c.SP + 36, c.A3);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 36, c.A3); }
					p.WriteU32(c.SP + 48, c.V1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 48, c.V1); }
					p.WriteU32(c.SP + 52, c.A1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 52, c.A1); }
					if (c.V0 == 0) {
						p.WriteU32(c.SP + 60, c.V1);
						if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 60, c.V1); }
						goto L3;
					}
					p.WriteU32(c.SP + 60, c.V1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 60, c.V1); }
					// Same negation for x+a before it is used in the second and fourth checks.
					if ((int) c.A1 < 0) {
						lClobberTempU = 0; lClobberTempM = c.A1; c.A1 = unchecked(lClobberTempU - lClobberTempM);
						if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 0, 5, c.A1, lClobberTempU, lClobberTempM); }
					}
					lClobberTempU = c.A3; lClobberTempM = c.A1; c.V0 = (uint) (int) (uint)((int) lClobberTempU < (int) lClobberTempM ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 7, 5, c.V0, lClobberTempU, lClobberTempM); }
					if (c.V0 == 0) {
						lClobberTempU = c.V1; lClobberTempM = c.A0; c.V0 = (uint) (int) (uint)((int) lClobberTempU < (int) lClobberTempM ? 1 : 0);
						if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, lClobberTempU, lClobberTempM); }
						goto L3;
					}
					lClobberTempU = c.V1; lClobberTempM = c.A0; c.V0 = (uint) (int) (uint)((int) lClobberTempU < (int) lClobberTempM ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, lClobberTempU, lClobberTempM); }
					if (c.V0 == 0) {
						lClobberTempU = c.V1; lClobberTempM = c.A1; c.V0 = (uint) (int) (uint)((int) lClobberTempU < (int) lClobberTempM ? 1 : 0);
						if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, lClobberTempU, lClobberTempM); }
						goto L3;
					}
					lClobberTempU = c.V1; lClobberTempM = c.A1; c.V0 = (uint) (int) (uint)((int) lClobberTempU < (int) lClobberTempM ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 5, c.V0, lClobberTempU, lClobberTempM); }
					// If all four checks fail, control leaves both blocks and reaches L1, so the
					// car is rejected.
					if (c.V0 == 0) {
						goto L3;
					}
				}
			}
			// Rejection stores the low 16 bits of -1 (0xFFFF) at car+2242. L2 also receives the
			// camera mode 0 case with V0 already set to -1.
			L1:
			c.V0 = 4294967295;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
			L2:
			p.WriteU16(c.S1 + 2242, (ushort) c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 2242, c.V0); }
			// Every rejected car returns 2147483648 instead of a y value.
			c.V0 = 2147483648;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			goto L4;
			L3:
			if (c.S5 == 0) {
				c.V0 = 3;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
			} else {
				c.V0 = 3;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
				p.WriteU16(c.S1 + 2242, (ushort) c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 2242, c.V0); }
			}
			// Accepted cars return y, the second transformed value.
			c.V0 = c.T0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 8, c.V0); }
			L4:
			c.RA = p.ReadU32(c.SP + 104);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 104, c.RA); }
			c.S5 = p.ReadU32(c.SP + 100);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 100, c.S5); }
			c.S4 = p.ReadU32(c.SP + 96);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 96, c.S4); }
			c.S3 = p.ReadU32(c.SP + 92);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 92, c.S3); }
			c.S2 = p.ReadU32(c.SP + 88);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 88, c.S2); }
			c.S1 = p.ReadU32(c.SP + 84);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 84, c.S1); }
			c.S0 = p.ReadU32(c.SP + 80);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 80, c.S0); }
			lClobberTempU = c.SP; c.SP = unchecked(c.SP + 112);
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 112, c.SP, lClobberTempU); }
		}
	}
}
