/*
 * Walks a group of 20-byte entries and, for each entry whose position lies within range of a car,
 * submits an obstacle for that car through AI_SubmitObstacle. The car pointer arrives in A0 and is
 * kept in S1. The group pointer arrives in A1 and is kept in S4; its first word is a signed entry
 * count, and the entries start four bytes later. Each entry's position is placed on the track with
 * BWorldSm_FindClosestSlice into a shared position record, and the slice found there feeds
 * AIWorld_ApxSplineDistance. Only entries that pass a range test get a projected distance computed
 * and submitted. When Pgxp.CpuTracking is set, every register step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static void AI_AddCollidableObjects__FP8Car_tObjP5Group_Orig(CpuContext c, IMemory m) {
			PSMemory psm = (PSMemory)m;
			uint t0, t1;
			long x1, x2, prod;
			// The byte at GP acts as a one-shot flag. It is read before the frame is set up, and
			// the code branches on it after the registers are saved.
			c.V0 = psm.ReadU8(c.GP);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			// Opens a 96-byte frame. S0–S4 and RA are saved at SP+72..92, and SP+16 is the
			// outgoing slot for a fifth call argument.
			t0 = c.SP; c.SP = c.SP - 96;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-96, c.SP, t0);
			psm.WriteU32(c.SP + 76, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76, c.S1);
			c.S1 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
			psm.WriteU32(c.SP + 88, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 88, c.S4);
			c.S4 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
			psm.WriteU32(c.SP + 72, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72, c.S0);
			// S0 walks the entries, starting just past the count word.
			t0 = c.S4; c.S0 = c.S4 + 4;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 20, (short)4, c.S0, t0);
			psm.WriteU32(c.SP + 92, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 92, c.RA);
			psm.WriteU32(c.SP + 84, c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 84, c.S3);
			// S2 is saved on both paths, so the frame layout is the same whichever branch runs.
			if (c.V0 == 0) {
				psm.WriteU32(c.SP + 80, c.S2);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80, c.S2);
			} else {
				psm.WriteU32(c.SP + 80, c.S2);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80, c.S2);
				// Clears the flag so the reset below runs only once per setting. BWorldSm_SetSlice
				// is then called with slice 0 and the shared position record.
				psm.WriteU8(c.GP, (byte)0x0);
				if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.GP, (uint)0x0);
				c.A0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				c.A1 = 2148794368;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
				t0 = c.A1; c.A1 = c.A1 - 3608;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-3608, c.A1, t0);
				c.RA = 2147852128;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				BWorldSm_SetSlice__FiP12BWorldSm_Pos(c, m);
			}
			c.S2 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
			// S3 holds the upper half of the global area. S3-3608 is the shared position record
			// used by both BWorldSm calls and read back after the search.
			c.S3 = 2148794368;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
			while (true) {
				// Interrupts are polled once per entry, so a long group does not hold back pending
				// interrupts.
				Interrupts.Poll(c, m);
				c.V0 = psm.ReadU32(c.S4);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S4, c.V0);
				// Signed compare of the index with the count. A zero or negative count exits at
				// once with no calls.
				t0 = c.S2; t1 = c.V0; c.V0 = (int)t0 < (int)t1 ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, t0, t1);
				if (c.V0 == 0) {
					t0 = c.SP; c.A0 = c.SP + 24;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, t0);
					break;
				}
				t0 = c.SP; c.A0 = c.SP + 24;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, t0);
				// Copies the entry's three position words to SP+24..32 so they can be passed by
				// address as A0.
				c.V0 = psm.ReadU32(c.S0);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
				psm.WriteU32(c.SP + 24, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
				c.V0 = psm.ReadU32(c.S0 + 4);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
				psm.WriteU32(c.SP + 28, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
				c.V0 = psm.ReadU32(c.S0 + 8);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
				t0 = c.S3; c.A1 = c.S3 - 3608;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)-3608, c.A1, t0);
				psm.WriteU32(c.SP + 32, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
				c.RA = 2147852196;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos(c, m);
				// The slice found by the search is read back as a signed halfword and passed with
				// the car.
				c.A0 = (uint)(short)psm.ReadU16(c.S3 - 3608);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 - 3608, c.A0);
				c.A1 = c.S1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
				c.RA = 2147852208;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				AIWorld_ApxSplineDistance__FiP8Car_tObj(c, m);
				c.V1 = psm.ReadU32(c.S1 + 1364);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1364, c.V1);
				// Multiplies the spline distance by the car's word at +1364. Only the low 32 bits
				// are used.
				t0 = c.V0; t1 = c.V1; x1 = (int)t0; x2 = (int)t1; prod = (x1 * x2); c.LO = (uint)(prod); c.HI = (uint)(prod >> 32);
				if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t0, t1, true);
				c.V1 = 6488064;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				// The limit is 0x63FFFE.
				t0 = c.V1; c.V1 = c.V1 | (ushort)65534;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65534, c.V1, t0);
				t0 = c.LO; c.T1 = t0;
				if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
				t0 = c.T1; c.V0 = t0 - 1;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 9, (short)-1, c.V0, t0);
				// Because the product minus one is compared unsigned, the block runs only when 1
				// <= product <= 0x63FFFF. A product of 0 wraps to 0xFFFFFFFF and is skipped, and
				// so are negative products.
				t0 = c.V1; t1 = c.V0; c.V1 = t0 < t1 ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, t0, t1);
				if (c.V1 == 0) {
					// The car's halfword at +8 indexes a table of 32-byte records. Its pointer
					// sits at global-9548. The record's first three words are copied to SP+40..48.
					c.V0 = (uint)(short)psm.ReadU16(c.S1 + 8);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 8, c.V0);
					c.V1 = 2148794368;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					c.V1 = psm.ReadU32(c.V1 - 9548);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
					t0 = c.V0; c.V0 = c.V0 << 5;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, t0);
					t0 = c.V0; t1 = c.V1; c.V0 = t0 + t1;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
					c.T2 = psm.ReadU32(c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
					c.T3 = psm.ReadU32(c.V0 + 4);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 4, c.T3);
					c.T4 = psm.ReadU32(c.V0 + 8);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 8, c.T4);
					psm.WriteU32(c.SP + 40, c.T2);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 40, c.T2);
					psm.WriteU32(c.SP + 44, c.T3);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 44, c.T3);
					psm.WriteU32(c.SP + 48, c.T4);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 48, c.T4);
					c.V1 = psm.ReadU32(c.SP + 24);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24, c.V1);
					c.V0 = psm.ReadU32(c.SP + 40);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40, c.V0);
					c.A0 = psm.ReadU32(c.SP + 28);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 28, c.A0);
					c.A1 = psm.ReadU32(c.SP + 32);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
					// The entry position minus the record position gives a difference vector. It
					// is stored at SP+56..64 and also held in A3, A0 and A1.
					t0 = c.V1; t1 = c.V0; c.A3 = t0 - t1;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, c.A3, t0, t1);
					c.V0 = psm.ReadU32(c.SP + 44);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 44, c.V0);
					c.V1 = psm.ReadU32(c.SP + 48);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 48, c.V1);
					psm.WriteU32(c.SP + 56, c.A3);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 56, c.A3);
					t0 = c.A0; t1 = c.V0; c.A0 = t0 - t1;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t0, t1);
					t0 = c.A1; t1 = c.V1; c.A1 = t0 - t1;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, t0, t1);
					psm.WriteU32(c.SP + 60, c.A0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 60, c.A0);
					psm.WriteU32(c.SP + 64, c.A1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 64, c.A1);
					c.A2 = psm.ReadU32(c.S1 + 324);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 324, c.A2);
					// Each factor is divided by 256 toward zero by adding 255 when negative before
					// the arithmetic shift. For example, -300 becomes -45 then -1, not -2.
					// Shifting first keeps the products small.
					if ((int)(c.A2) >= 0) {
						c.V0 = c.A3;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
					} else {
						c.V0 = c.A3;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
						t0 = c.A2; c.A2 = c.A2 + 255;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)255, c.A2, t0);
					}
					if ((int)(c.V0) >= 0) {
						t0 = c.A2; c.A2 = (uint)((int)c.A2 >> 8);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, c.A2, t0);
					} else {
						t0 = c.A2; c.A2 = (uint)((int)c.A2 >> 8);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, c.A2, t0);
						t0 = c.V0; c.V0 = c.V0 + 255;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, t0);
					}
					t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t0);
					// First term: car word +324 times dx, both scaled down by 256.
					t0 = c.A2; t1 = c.V0; x1 = (int)t0; x2 = (int)t1; prod = (x1 * x2); c.LO = (uint)(prod); c.HI = (uint)(prod >> 32);
					if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, t0, t1, true);
					c.V1 = psm.ReadU32(c.S1 + 328);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 328, c.V1);
					t0 = c.LO; c.A2 = t0;
					if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
					if ((int)(c.V1) >= 0) {
						c.V0 = c.A0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
					} else {
						c.V0 = c.A0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
						t0 = c.V1; c.V1 = c.V1 + 255;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, t0);
					}
					if ((int)(c.V0) >= 0) {
						t0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t0);
					} else {
						t0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t0);
						t0 = c.V0; c.V0 = c.V0 + 255;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, t0);
					}
					t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t0);
					// Second term uses car word +328 and dy. It is added to the running sum in A2
					// below.
					t0 = c.V1; t1 = c.V0; x1 = (int)t0; x2 = (int)t1; prod = (x1 * x2); c.LO = (uint)(prod); c.HI = (uint)(prod >> 32);
					if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, t0, t1, true);
					c.V1 = psm.ReadU32(c.S1 + 332);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 332, c.V1);
					t0 = c.LO; c.T1 = t0;
					if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
					// Third term uses car word +332 and dz. Its product lands in LO and is added
					// after the multiply.
					if ((int)(c.V1) >= 0) {
						t0 = c.A2; t1 = c.T1; c.A2 = t0 + t1;
						if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 9, c.A2, t0, t1);
					} else {
						t0 = c.A2; t1 = c.T1; c.A2 = t0 + t1;
						if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 9, c.A2, t0, t1);
						t0 = c.V1; c.V1 = c.V1 + 255;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, t0);
					}
					c.V0 = c.A1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
					if ((int)(c.V0) >= 0) {
						t0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t0);
					} else {
						t0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t0);
						t0 = c.V0; c.V0 = c.V0 + 255;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, t0);
					}
					t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t0);
					t0 = c.V1; t1 = c.V0; x1 = (int)t0; x2 = (int)t1; prod = (x1 * x2); c.LO = (uint)(prod); c.HI = (uint)(prod >> 32);
					if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, t0, t1, true);
					// Default value for the second argument. It changes only when the entry's byte
					// at +19 equals 1.
					c.A1 = 4294115328;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
					c.V1 = psm.ReadU8(c.S0 + 19);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
					c.V0 = 1;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					t0 = c.LO; c.T1 = t0;
					if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
					if (c.V1 != c.V0) {
						// T0 is the dot product of the car vector at +324..332 and the difference
						// vector.
						t0 = c.A2; t1 = c.T1; c.T0 = t0 + t1;
						if (Pgxp.CpuTracking) PgxpCpu.Add(8, 6, 9, c.T0, t0, t1);
					} else {
						t0 = c.A2; t1 = c.T1; c.T0 = t0 + t1;
						if (Pgxp.CpuTracking) PgxpCpu.Add(8, 6, 9, c.T0, t0, t1);
						c.A1 = 4292345856;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
					}
					c.A0 = c.S1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
					// The entry's signed halfword at +12 times 512 gives a half-width. A2 = T0 -
					// width and A3 = T0 + width form the span passed on. With T0 = 1000 and a
					// halfword of 2, the span is -24..2024.
					c.A3 = (uint)(short)psm.ReadU16(c.S0 + 12);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 12, c.A3);
					c.V0 = (uint)(short)psm.ReadU16(c.S3 - 3608);
					if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 - 3608, c.V0);
					t0 = c.A3; c.A3 = c.A3 << 9;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 9, c.A3, t0);
					t0 = c.T0; t1 = c.A3; c.A2 = t0 - t1;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 8, 7, c.A2, t0, t1);
					t0 = c.T0; t1 = c.A3; c.A3 = t0 + t1;
					if (Pgxp.CpuTracking) PgxpCpu.Add(7, 8, 7, c.A3, t0, t1);
					// The slice from the shared record goes in the stack slot at SP+16 as the
					// fifth argument. The car, the chosen constant, and the span bounds go in
					// A0–A3.
					psm.WriteU32(c.SP + 16, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
					c.RA = 2147852524;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					AI_SubmitObstacle__FP8Car_tObjiiii(c, m);
				}
				// Steps to the next 20-byte entry whether or not an obstacle was submitted.
				t0 = c.S0; c.S0 = c.S0 + 20;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)20, c.S0, t0);
				t0 = c.S2; c.S2 = c.S2 + 1;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, t0);
			}
			// Restores RA and S0–S4 from the frame and releases it, so the caller sees its saved
			// registers unchanged.
			c.RA = psm.ReadU32(c.SP + 92);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92, c.RA);
			c.S4 = psm.ReadU32(c.SP + 88);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 88, c.S4);
			c.S3 = psm.ReadU32(c.SP + 84);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84, c.S3);
			c.S2 = psm.ReadU32(c.SP + 80);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80, c.S2);
			c.S1 = psm.ReadU32(c.SP + 76);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1);
			c.S0 = psm.ReadU32(c.SP + 72);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0);
			t0 = c.SP; c.SP = c.SP + 96;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)96, c.SP, t0);
		}
    }
}
