/*
 * Updates one camera record from the state of the object it points to, working on an emulated CPU
 * register context and emulated memory. The record sits at 0x80120570 plus 272 times the first
 * argument; its first word points to an object whose position words at +0xA0..+0xA8 and block at
 * +0xF0 drive the result. A local offset vector is loaded from a table, its third component is
 * reduced by a distance-derived amount and its second component is increased by half the
 * difference between two entries of a shared array, then it is passed through transform with the
 * object's +0xF0 block. A per-index flag picks one of two outputs: either two record points are
 * written directly from two transform results, or the record's stored offset at +0x14 is blended
 * toward the new result with fixedmult, length-capped with Math_VectorLength and rdiv, and added
 * to the object position. Global words checked near the start can skip the whole update, leaving
 * the record untouched.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		//====================[Camera_UpdateHeliCam(int,int)]====================
		//Stack Frame Size: 96
		//Calls function: Camera_TunnelLimit
		//Calls function: fixedmult
		//Calls function: Math_VectorLength
		//Calls function: rdiv
		//Calls function: transform
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Camera_UpdateHeliCam__Fii_Orig(CpuContext c, IMemory m)
		{
			// Every load and store below goes through b; the cast throws if the memory passed in
			// is not a PSMemory.
			PSMemory b = (PSMemory)m;
			// old, lhs and rhs keep operand values from before a register is overwritten, so the
			// PGXP calls can be given both the inputs and the result; product holds the full
			// 64-bit signed multiply that is split into HI and LO.
			uint old;
			uint lhs;
			uint rhs;
			long product;
			// proceed carries the outcome of the two-flag gate below into a single test.
			bool proceed;

			// Opens a 96-byte frame: S0 to S5 and RA are saved at SP+64..88, SP+16..24 holds the
			// working offset vector, SP+32..40 receives transform output and SP+48..56 keeps the
			// record's previous offset in the blended path.
			old = c.SP;
			c.SP = c.SP - 96u;
			// Each PgxpCpu call repeats the operation just performed, with register numbers,
			// immediates and values, and runs only when CpuTracking is on; when editing the
			// arithmetic, keep each call in step with the line it follows.
			if (CpuTracking) PgxpCpu.Addi(29, 29, -0x60, c.SP, old);
			b.WriteU32(c.SP + 76u, c.S3);
			if (CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
			// S3 keeps the first argument, the record index, and S4 the second, a mode compared
			// against 0, 1 and 2; they sit in saved registers because A registers are reused for
			// every call below.
			c.S3 = c.A0;
			if (CpuTracking) PgxpCpu.Move(19, 4, c.S3);
			b.WriteU32(c.SP + 80u, c.S4);
			if (CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
			c.S4 = c.A1;
			if (CpuTracking) PgxpCpu.Move(20, 5, c.S4);
			// A2 starts as 0x1999, the upper clamp for the distance-derived blend factor, and only
			// mode 2 lowers it to 0xCCC. S0 also starts at 0x1999 and stays that way for mode 0.
			c.A2 = 0x1999u;
			if (CpuTracking) PgxpCpu.Const(6, c.A2);
			b.WriteU32(c.SP + 64u, c.S0);
			if (CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
			c.S0 = c.A2;
			if (CpuTracking) PgxpCpu.Move(16, 6, c.S0);
			b.WriteU32(c.SP + 84u, c.S5);
			if (CpuTracking) PgxpCpu.Sw(21, c.SP + 84u, c.S5);
			// V1 becomes the record address, S3*17*16 + 0x80120570, a stride of 272 bytes.
			// Example: index 2 gives 0x80120570 + 544 = 0x80120790.
			c.V0 = 0x80120000u;
			if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			old = c.V0;
			c.V0 = c.V0 + 0x570u;
			if (CpuTracking) PgxpCpu.Addi(2, 2, 0x570, c.V0, old);
			old = c.S3;
			c.V1 = c.S3 << 4;
			if (CpuTracking) PgxpCpu.Sll(3, 19, 4, c.V1, old);
			lhs = c.V1;
			rhs = c.S3;
			c.V1 = lhs + rhs;
			if (CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
			old = c.V1;
			c.V1 = c.V1 << 4;
			if (CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, old);
			lhs = c.V1;
			rhs = c.V0;
			c.V1 = lhs + rhs;
			if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
			c.A0 = 0x80120000u;
			if (CpuTracking) PgxpCpu.Lui(4, c.A0);
			// RA is saved because each call below loads RA with its own return address first.
			b.WriteU32(c.SP + 88u, c.RA);
			if (CpuTracking) PgxpCpu.Sw(31, c.SP + 88u, c.RA);
			b.WriteU32(c.SP + 72u, c.S2);
			if (CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
			b.WriteU32(c.SP + 68u, c.S1);
			if (CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
			// The signed halfword at record+0x70 selects a 16-byte entry of the table at
			// 0x80120814, and that entry's first three words are copied to SP+16..24 as the
			// starting offset vector. Example: a value of 3 reads from 0x80120844.
			c.V0 = (uint)(short)b.ReadU16((c.V1 + 0x70));
			if (CpuTracking) PgxpCpu.Lh(2, c.V1 + 112u, c.V0);
			old = c.A0;
			c.A0 = c.A0 + 0x814;
			if (CpuTracking) PgxpCpu.Addi(4, 4, 0x814, c.A0, old);
			old = c.V0;
			c.V0 = c.V0 << 4;
			if (CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
			lhs = c.V0;
			rhs = c.A0;
			c.V0 = lhs + rhs;
			if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
			c.A3 = b.ReadU32((c.V0));
			if (CpuTracking) PgxpCpu.Lw(7, c.V0, c.A3);
			c.T0 = b.ReadU32((c.V0 + 4));
			if (CpuTracking) PgxpCpu.Lw(8, c.V0 + 4u, c.T0);
			c.T1 = b.ReadU32((c.V0 + 8));
			if (CpuTracking) PgxpCpu.Lw(9, c.V0 + 8u, c.T1);
			b.WriteU32(c.SP + 16u, c.A3);
			if (CpuTracking) PgxpCpu.Sw(7, c.SP + 16u, c.A3);
			b.WriteU32(c.SP + 20u, c.T0);
			if (CpuTracking) PgxpCpu.Sw(8, c.SP + 20u, c.T0);
			b.WriteU32(c.SP + 24u, c.T1);
			if (CpuTracking) PgxpCpu.Sw(9, c.SP + 24u, c.T1);
			// S2 is the object pointer from the record's first word; its +0x3F0, +0x418 and +0x420
			// words are read below.
			c.S2 = b.ReadU32((c.V1));
			if (CpuTracking) PgxpCpu.Lw(18, c.V1, c.S2);
			c.V0 = 0x80120000u;
			if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = b.ReadU32((c.S2 + 0x3F0));
			if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 1008u, c.V1);
			c.V0 = b.ReadU32((c.V0 + 0x44D4));
			if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620u, c.V0);
			// S1 becomes the signed step of 3 or -3 used later to reach a neighbouring array
			// entry. With the object's +0x3F0 word positive, S1 is 3 unless the global word at
			// 0x801244D4 equals 1; otherwise S1 is 3 unless that word is 0. Either branch sets S5
			// to 0xCCC, the default factor for blending the second component.
			if ((int)c.V1 > 0)
			{
				c.S5 = 0xccc;
				if (CpuTracking) PgxpCpu.Const(21, c.S5);
				old = c.V0;
				// XOR with 1 turns the test 'word != 0' into 'word != 1', so the sign choice is
				// reversed relative to the other branch.
				c.V0 = c.V0 ^ 1;
				if (CpuTracking) PgxpCpu.Ori(2, 2, 0x1, c.V0, old);
				if (c.V0 != 0)
				{
					c.S1 = 3;
					if (CpuTracking) PgxpCpu.Const(17, c.S1);
				}
				else
				{
					c.S1 = 3;
					if (CpuTracking) PgxpCpu.Const(17, c.S1);
					// The earlier 3 is overwritten, so this arm yields -3 (0xFFFFFFFD).
					c.S1 = 0xfffffffd;
					if (CpuTracking) PgxpCpu.Const(17, c.S1);
				}
			}
			else
			{
				c.S5 = 0xccc;
				if (CpuTracking) PgxpCpu.Const(21, c.S5);
				if (c.V0 != 0)
				{
					c.S1 = 3;
					if (CpuTracking) PgxpCpu.Const(17, c.S1);
				}
				else
				{
					c.S1 = 3;
					if (CpuTracking) PgxpCpu.Const(17, c.S1);
					c.S1 = 0xfffffffd;
					if (CpuTracking) PgxpCpu.Const(17, c.S1);
				}
			}
			// The update runs when the word at 0x80130000-0xC74 is zero, or when it is nonzero and
			// the word at 0x80130000-0x7D04 is also nonzero; otherwise control goes straight to
			// the epilogue.
			c.V0 = 0x80130000u;
			if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V0 = b.ReadU32((c.V0 - 0xc74));
			if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 3188u, c.V0);
			proceed = true;
			if (c.V0 == 0)
			{
				c.V0 = 0x80130000u;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
			}
			else
			{
				c.V0 = 0x80130000u;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = b.ReadU32((c.V0 - 0x7d04));
				if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 32004u, c.V0);
				proceed = c.V0 != 0;
			}
			if (proceed)
			{
				// A nonzero word at 0x80140000-0x1910 also skips every update; the body below runs
				// only when it is zero.
				c.V0 = 0x80140000u;
				if (CpuTracking) PgxpCpu.Lui(2, c.V0);
				c.V0 = b.ReadU32((c.V0 - 0x1910));
				if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 6416u, c.V0);
				if (c.V0 != 0)
				{
					c.V0 = 1;
					if (CpuTracking) PgxpCpu.Const(2, c.V0);
				}
				else
				{
					c.V0 = 1;
					if (CpuTracking) PgxpCpu.Const(2, c.V0);
					// Chooses the clamp limit in A2 from the mode: 1 keeps 0x1999, 2 gives 0xCCC,
					// and every other value keeps 0x1999. Mode 0 instead writes 0x1999 to S0
					// directly.
					if (c.S4 == c.V0)
					{
						old = c.S4;
						c.V0 = (uint)((int)c.S4 < 2 ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slti(2, 20, 0x2, c.V0, old);
						c.A2 = 0x1999;
						if (CpuTracking) PgxpCpu.Const(6, c.A2);
					}
					else
					{
						old = c.S4;
						c.V0 = (uint)((int)c.S4 < 2 ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slti(2, 20, 0x2, c.V0, old);
						if (c.V0 != 0)
						{
							// Mode 0 sets S0 to 0x1999, the value it already held since the
							// prologue, and the distance-based factor below is skipped for it.
							if (c.S4 == 0)
							{
								c.S0 = 0x1999;
								if (CpuTracking) PgxpCpu.Const(16, c.S0);
							}
						}
						else
						{
							c.V0 = 2;
							if (CpuTracking) PgxpCpu.Const(2, c.V0);
							if (c.S4 == c.V0)
							{
								c.A2 = 0xccc;
								if (CpuTracking) PgxpCpu.Const(6, c.A2);
							}
						}
					}
					// Every nonzero mode, negative ones included, rebuilds S0 from the object's
					// +0x418 and +0x420 words.
					if (c.S4 != 0)
					{
						// Absolute values of the two words feed an approximate length: the larger
						// plus a quarter of the smaller. Example: 3000 and -4000 give 4000 + 750 =
						// 4750, where the true length is 5000.
						c.V0 = b.ReadU32((c.S2 + 0x418));
						if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 1048u, c.V0);
						c.V1 = b.ReadU32((c.S2 + 0x420));
						if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 1056u, c.V1);
						if ((int)c.V0 < 0)
						{
							c.A1 = c.V0;
							if (CpuTracking) PgxpCpu.Move(5, 2, c.A1);
							lhs = 0;
							rhs = c.A1;
							c.A1 = lhs - rhs;
							if (CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, lhs, rhs);
						}
						else
						{
							c.A1 = c.V0;
							if (CpuTracking) PgxpCpu.Move(5, 2, c.A1);
						}
						if ((int)c.V1 < 0)
						{
							lhs = 0;
							rhs = c.V1;
							c.V1 = lhs - rhs;
							if (CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
						}
						lhs = c.V1;
						rhs = c.A1;
						// If |second| < |first| the sum is |first| + |second|/4, otherwise
						// |second| + |first|/4; the quarters come from arithmetic shifts by 2.
						c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, lhs, rhs);
						if (c.V0 != 0)
						{
							old = c.V1;
							c.V0 = (uint)((int)c.V1 >> 2);
							if (CpuTracking) PgxpCpu.Sra(2, 3, 0x2, c.V0, old);
							lhs = c.A1;
							rhs = c.V0;
							c.S0 = lhs + rhs;
							if (CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, lhs, rhs);
						}
						else
						{
							old = c.A1;
							c.V0 = (uint)((int)c.A1 >> 2);
							if (CpuTracking) PgxpCpu.Sra(2, 5, 0x2, c.V0, old);
							lhs = c.V1;
							rhs = c.V0;
							c.S0 = lhs + rhs;
							if (CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
						}
						// Multiply-high by 0x91A2B3C5, add the dividend back, shift right by 9 and
						// subtract the sign bit: a signed division by 900 that truncates toward
						// zero. Example: 4750 gives 5 and 1,800,000 gives 2000.
						c.V0 = 0x91a20000u;
						if (CpuTracking) PgxpCpu.Lui(2, c.V0);
						old = c.V0;
						c.V0 = c.V0 | 0xb3c5;
						if (CpuTracking) PgxpCpu.Ori(2, 2, 0xb3c5, c.V0, old);
						lhs = c.S0;
						rhs = c.V0;
						product = ((long)((int)lhs) * (long)((int)rhs));
						c.LO = (uint)product;
						c.HI = (uint)(product >> 32);
						if (CpuTracking) PgxpCpu.Mult(16, 2, c.HI, c.LO, lhs, rhs, true);
						old = c.S0;
						c.V1 = (uint)((int)c.S0 >> 31);
						if (CpuTracking) PgxpCpu.Sra(3, 16, 0x1f, c.V1, old);
						c.A3 = c.HI;
						if (CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
						lhs = c.A3;
						rhs = c.S0;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 7, 16, c.V0, lhs, rhs);
						old = c.V0;
						c.V0 = (uint)((int)c.V0 >> 9);
						if (CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, old);
						lhs = c.V0;
						rhs = c.V1;
						c.S0 = lhs - rhs;
						if (CpuTracking) PgxpCpu.Sub(16, 2, 3, c.S0, lhs, rhs);
						// V1 = (A2 < S0) and V0 = min(S0, A2); V1 is kept so the next block can
						// make the same choice again.
						lhs = c.A2;
						rhs = c.S0;
						c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slt(3, 6, 16, c.V1, lhs, rhs);
						if (c.V1 == 0)
						{
							c.V0 = c.S0;
							if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
						}
						else
						{
							c.V0 = c.S0;
							if (CpuTracking) PgxpCpu.Move(2, 16, c.V0);
							c.V0 = c.A2;
							if (CpuTracking) PgxpCpu.Move(2, 6, c.V0);
						}
						// Applies a lower limit of 0x51E: below it A1 is 0x51E, otherwise A1
						// repeats the min against A2. Example in mode 1: 2000 stays 2000, 5
						// becomes 0x51E and 9000 becomes 0x1999.
						old = c.V0;
						c.V0 = (uint)((int)c.V0 < 0x51e ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slti(2, 2, 0x51e, c.V0, old);
						if (c.V0 == 0)
						{
							c.A1 = 0x51e;
							if (CpuTracking) PgxpCpu.Const(5, c.A1);
							if (c.V1 == 0)
							{
								c.A1 = c.S0;
								if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
							}
							else
							{
								c.A1 = c.S0;
								if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
								c.A1 = c.A2;
								if (CpuTracking) PgxpCpu.Move(5, 6, c.A1);
							}
						}
						else
						{
							c.A1 = 0x51e;
							if (CpuTracking) PgxpCpu.Const(5, c.A1);
						}
						c.S0 = c.A1;
						if (CpuTracking) PgxpCpu.Move(16, 5, c.S0);
					}
					c.V0 = 0x80140000u;
					if (CpuTracking) PgxpCpu.Lui(2, c.V0);
					// When the word at 0x80140000-0x1928 is 2 or more, S0 is forced to 0x28F,
					// replacing whatever the mode and distance produced; both arms compute S3*4
					// for the lookup that follows.
					c.V0 = b.ReadU32((c.V0 - 0x1928));
					if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 6440u, c.V0);
					old = c.V0;
					c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
					if (CpuTracking) PgxpCpu.Slti(2, 2, 0x2, c.V0, old);
					if (c.V0 != 0)
					{
						old = c.S3;
						c.V0 = c.S3 << 2;
						if (CpuTracking) PgxpCpu.Sll(2, 19, 0x2, c.V0, old);
					}
					else
					{
						old = c.S3;
						c.V0 = c.S3 << 2;
						if (CpuTracking) PgxpCpu.Sll(2, 19, 0x2, c.V0, old);
						c.S0 = 0x28f;
						if (CpuTracking) PgxpCpu.Const(16, c.S0);
					}
					// The per-index word at 0x80140000-0x1AF8 + 4*S3 selects the path. When it is
					// nonzero, transform runs here on the unadjusted offset vector with A0 =
					// SP+16, A1 = object+0xF0 and A2 = record+0x14, and two record points are
					// written directly later. When it is zero, this call is skipped and the record
					// offset is blended later.
					c.V1 = 0x80140000u;
					if (CpuTracking) PgxpCpu.Lui(3, c.V1);
					old = c.V1;
					c.V1 = c.V1 - 0x1af8;
					if (CpuTracking) PgxpCpu.Addi(3, 3, -0x1af8, c.V1, old);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					c.V0 = b.ReadU32((c.V0));
					if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
					if (c.V0 == 0)
					{
						old = c.SP;
						c.A0 = c.SP + 0x10;
						if (CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, old);
					}
					else
					{
						old = c.SP;
						c.A0 = c.SP + 0x10;
						if (CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, old);
						// A2 is built as S3*272 + 0x80120570 + 0x14, which is record+0x14, while
						// V0 is the record start whose first word supplies the object pointer.
						c.V1 = 0x80120000u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						old = c.V1;
						c.V1 = c.V1 + 0x570u;
						if (CpuTracking) PgxpCpu.Addi(3, 3, 0x570, c.V1, old);
						old = c.S3;
						c.A2 = c.S3 << 4;
						if (CpuTracking) PgxpCpu.Sll(6, 19, 0x4, c.A2, old);
						lhs = c.A2;
						rhs = c.S3;
						c.A2 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(6, 6, 19, c.A2, lhs, rhs);
						old = c.A2;
						c.A2 = c.A2 << 4;
						if (CpuTracking) PgxpCpu.Sll(6, 6, 4, c.A2, old);
						lhs = c.A2;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 6, 3, c.V0, lhs, rhs);
						c.A1 = b.ReadU32((c.V0));
						if (CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
						old = c.V1;
						c.V1 = c.V1 + 0x14;
						if (CpuTracking) PgxpCpu.Addi(3, 3, 0x14, c.V1, old);
						lhs = c.A2;
						rhs = c.V1;
						c.A2 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, lhs, rhs);
						old = c.A1;
						c.A1 = c.A1 + 0xf0;
						if (CpuTracking) PgxpCpu.Addi(5, 5, 0xf0, c.A1, old);
						// RA receives the emulated return address of this call site before each
						// callee runs.
						c.RA = 0x80082014u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						transform(c, m);
					}
					// The +0x418 and +0x420 words are read again after the call and measured with
					// the same larger-plus-quarter rule; only the arms' intermediate shifts
					// differ.
					c.V0 = b.ReadU32((c.S2 + 0x418));
					if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 1048u, c.V0);
					c.V1 = b.ReadU32((c.S2 + 0x420));
					if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 1056u, c.V1);
					if ((int)c.V0 < 0)
					{
						c.A0 = c.V0;
						if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
						lhs = 0;
						rhs = c.A0;
						c.A0 = lhs - rhs;
						if (CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, lhs, rhs);
					}
					else
					{
						c.A0 = c.V0;
						if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
					}
					if ((int)c.V1 < 0)
					{
						lhs = 0;
						rhs = c.V1;
						c.V1 = lhs - rhs;
						if (CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
					}
					lhs = c.V1;
					rhs = c.A0;
					c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
					if (c.V0 != 0)
					{
						old = c.V1;
						c.V0 = (uint)((int)c.V1 >> 2);
						if (CpuTracking) PgxpCpu.Sra(2, 3, 0x2, c.V0, old);
						lhs = c.A0;
						rhs = c.V0;
						c.A0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
					}
					else
					{
						old = c.V1;
						c.V0 = (uint)((int)c.V1 >> 2);
						if (CpuTracking) PgxpCpu.Sra(2, 3, 0x2, c.V0, old);
						old = c.A0;
						c.V0 = (uint)((int)c.A0 >> 2);
						if (CpuTracking) PgxpCpu.Sra(2, 4, 0x2, c.V0, old);
						lhs = c.V1;
						rhs = c.V0;
						c.A0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, lhs, rhs);
					}
					// Multiply-high by 0x66666667, shift right by 3 and subtract the sign bit: a
					// signed division by 20 that truncates toward zero. Example: length 100,000
					// gives 5000.
					c.V0 = 0x66660000u;
					if (CpuTracking) PgxpCpu.Lui(2, c.V0);
					old = c.V0;
					c.V0 = c.V0 | 0x6667;
					if (CpuTracking) PgxpCpu.Ori(2, 2, 0x6667, c.V0, old);
					lhs = c.A0;
					rhs = c.V0;
					product = ((long)((int)lhs) * (long)((int)rhs));
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					if (CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
					old = c.A0;
					c.V0 = (uint)((int)c.A0 >> 0x1f);
					if (CpuTracking) PgxpCpu.Sra(2, 4, 0x1f, c.V0, old);
					c.A3 = c.HI;
					if (CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
					old = c.A3;
					c.V1 = (uint)((int)c.A3 >> 3);
					if (CpuTracking) PgxpCpu.Sra(3, 7, 0x3, c.V1, old);
					lhs = c.V1;
					rhs = c.V0;
					c.A0 = lhs - rhs;
					if (CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, lhs, rhs);
					// The quotient is capped at 0x20000. Example: 4,000,000 / 20 = 200,000, which
					// is capped to 131,072.
					c.V0 = 0x20000u;
					if (CpuTracking) PgxpCpu.Lui(2, c.V0);
					lhs = c.V0;
					rhs = c.A0;
					c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
					if (CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
					if (c.V0 == 0)
					{
						c.V1 = 0x80120000u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
					}
					else
					{
						c.V1 = 0x80120000u;
						if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						c.A0 = 0x20000u;
						if (CpuTracking) PgxpCpu.Lui(4, c.A0);
					}
					// The third component of the offset vector at SP+24 is reduced by that amount,
					// so a larger distance moves it further, up to the 0x20000 cap.
					c.V0 = b.ReadU32((c.SP + 0x18));
					if (CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
					old = c.V1;
					c.V1 = c.V1 + 0x570u;
					if (CpuTracking) PgxpCpu.Addi(3, 3, 0x570, c.V1, old);
					lhs = c.V0;
					rhs = c.A0;
					c.V0 = lhs - rhs;
					if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
					b.WriteU32((c.SP + 0x18), c.V0);
					if (CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
					old = c.S3;
					c.V0 = c.S3 << 4;
					if (CpuTracking) PgxpCpu.Sll(2, 19, 4, c.V0, old);
					lhs = c.V0;
					rhs = c.S3;
					c.V0 = lhs + rhs;
					if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
					old = c.V0;
					c.V0 = c.V0 << 4;
					if (CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					// The signed halfword at object+8 is the object's index into a shared array.
					// The array's base is the word at 0x80140000-0x254C, its count is the word at
					// 0x80140000-0x2544, and its entries are 32 bytes apart.
					c.V0 = b.ReadU32((c.V0));
					if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
					c.V1 = (uint)(short)b.ReadU16((c.V0 + 0x8));
					if (CpuTracking) PgxpCpu.Lh(3, c.V0 + 8u, c.V1);
					// Adds the step S1 and wraps once into the range 0 to count-1: with step +3 a
					// sum at or past count has count subtracted, and with -3 a negative sum has
					// count added. One correction is enough only while count exceeds 3. Example:
					// count 100, index 98, step 3 gives 1.
					if ((int)c.S1 >= 0)
					{
						c.A0 = 0x80140000u;
						if (CpuTracking) PgxpCpu.Lui(4, c.A0);
						c.A0 = b.ReadU32((c.A0 - 0x2544));
						if (CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540u, c.A0);
						lhs = c.V1;
						rhs = c.S1;
						c.V1 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
						lhs = c.V1;
						rhs = c.A0;
						c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
						if (c.V0 == 0)
						{
							lhs = c.V1;
							rhs = c.A0;
							c.V1 = lhs - rhs;
							if (CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
						}
					}
					else
					{
						lhs = c.V1;
						rhs = c.S1;
						c.V1 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
						if ((int)c.V1 < 0)
						{
							c.V0 = 0x80140000u;
							if (CpuTracking) PgxpCpu.Lui(2, c.V0);
							c.V0 = b.ReadU32((c.V0 - 0x2544));
							if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
							lhs = c.V1;
							rhs = c.V0;
							c.V1 = lhs + rhs;
							if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
						}
					}
					// A0 takes the +4 word of the entry at index plus step.
					c.A2 = 0x80140000u;
					if (CpuTracking) PgxpCpu.Lui(6, c.A2);
					c.A2 = b.ReadU32((c.A2 - 0x254c));
					if (CpuTracking) PgxpCpu.Lw(6, c.A2 - 9548u, c.A2);
					old = c.V1;
					c.V0 = c.V1 << 5;
					if (CpuTracking) PgxpCpu.Sll(2, 3, 0x5, c.V0, old);
					lhs = c.V0;
					rhs = c.A2;
					c.V0 = lhs + rhs;
					if (CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs, rhs);
					c.A0 = b.ReadU32((c.V0 + 0x4));
					if (CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x4u, c.A0);
					// Undoes the step with the same single wrap to return to the starting index
					// and its byte offset. Example: 1 - 3 = -2, plus 100 gives 98, at offset 98*32
					// = 3136.
					if ((int)c.S1 <= 0)
					{
						c.A1 = 0x80140000u;
						if (CpuTracking) PgxpCpu.Lui(5, c.A1);
						c.A1 = b.ReadU32((c.A1 - 0x2544));
						if (CpuTracking) PgxpCpu.Lw(5, c.A1 - 9540u, c.A1);
						lhs = c.V1;
						rhs = c.S1;
						c.V1 = lhs - rhs;
						if (CpuTracking) PgxpCpu.Sub(3, 3, 17, c.V1, lhs, rhs);
						lhs = c.V1;
						rhs = c.A1;
						c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, lhs, rhs);
						if (c.V0 != 0)
						{
							old = c.V1;
							c.V0 = c.V1 << 5;
							if (CpuTracking) PgxpCpu.Sll(2, 3, 0x5, c.V0, old);
						}
						else
						{
							old = c.V1;
							c.V0 = c.V1 << 5;
							if (CpuTracking) PgxpCpu.Sll(2, 3, 0x5, c.V0, old);
							lhs = c.V1;
							rhs = c.A1;
							c.V0 = lhs - rhs;
							if (CpuTracking) PgxpCpu.Sub(2, 3, 5, c.V0, lhs, rhs);
							old = c.V0;
							c.V0 = c.V0 << 5;
							if (CpuTracking) PgxpCpu.Sll(2, 2, 0x5, c.V0, old);
						}
					}
					else
					{
						lhs = c.V1;
						rhs = c.S1;
						c.V1 = lhs - rhs;
						if (CpuTracking) PgxpCpu.Sub(3, 3, 17, c.V1, lhs, rhs);
						if ((int)c.V1 >= 0)
						{
							old = c.V1;
							c.V0 = c.V1 << 5;
							if (CpuTracking) PgxpCpu.Sll(2, 3, 0x5, c.V0, old);
						}
						else
						{
							old = c.V1;
							c.V0 = c.V1 << 5;
							if (CpuTracking) PgxpCpu.Sll(2, 3, 0x5, c.V0, old);
							c.V0 = 0x80140000u;
							if (CpuTracking) PgxpCpu.Lui(2, c.V0);
							c.V0 = b.ReadU32((c.V0 - 0x2544));
							if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
							lhs = c.V1;
							rhs = c.V0;
							c.V0 = lhs + rhs;
							if (CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
							old = c.V0;
							c.V0 = c.V0 << 5;
							if (CpuTracking) PgxpCpu.Sll(2, 2, 0x5, c.V0, old);
						}
					}
					// A0 = (+4 word at index plus step) minus (+4 word at index). It is then
					// halved, rounding toward zero, because the sign bit is added before the
					// arithmetic shift: -7 gives -3 rather than -4.
					lhs = c.A2;
					rhs = c.V0;
					c.V0 = lhs + rhs;
					if (CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, lhs, rhs);
					c.V0 = b.ReadU32((c.V0 + 0x4));
					if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4u, c.V0);
					lhs = c.A0;
					rhs = c.V0;
					c.A0 = lhs - rhs;
					if (CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
					old = c.A0;
					c.V0 = c.A0 >> 0x1f;
					if (CpuTracking) PgxpCpu.Srl(2, 4, 0x1f, c.V0, old);
					lhs = c.A0;
					rhs = c.V0;
					c.V0 = lhs + rhs;
					if (CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
					old = c.V0;
					c.A0 = (uint)((int)c.V0 >> 1);
					if (CpuTracking) PgxpCpu.Sra(4, 2, 0x1, c.A0, old);
					c.V0 = 1;
					if (CpuTracking) PgxpCpu.Const(2, c.V0);
					// Mode 1 clamps the half-difference to [0x4000, 0x14000], mode 2 to [-0xC000,
					// 0x30000], mode 0 replaces it with 0, and any other mode leaves it unchanged.
					// Example in mode 1: 0x20000 becomes 0x14000 and -500 becomes 0x4000.
					if (c.S4 == c.V0)
					{
						old = c.S4;
						c.V0 = (uint)((int)c.S4 < 2 ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slti(2, 20, 0x2, c.V0, old);
						c.V0 = 0x10000u;
						if (CpuTracking) PgxpCpu.Lui(2, c.V0);
						old = c.V0;
						c.V0 = c.V0 | 0x4000;
						if (CpuTracking) PgxpCpu.Ori(2, 2, 0x4000, c.V0, old);
						lhs = c.V0;
						rhs = c.A0;
						// A1 = (0x14000 < A0) records whether the upper limit was exceeded and V1
						// = min(A0, 0x14000); after the lower limit of 0x4000 is checked, A1
						// chooses between the cap and A0.
						c.A1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slt(5, 2, 4, c.A1, lhs, rhs);
						if (c.A1 == 0)
						{
							c.V1 = c.A0;
							if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
						}
						else
						{
							c.V1 = c.A0;
							if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
							c.V1 = 0x10000u;
							if (CpuTracking) PgxpCpu.Lui(3, c.V1);
							old = c.V1;
							c.V1 = c.V1 | 0x4000;
							if (CpuTracking) PgxpCpu.Ori(3, 3, 0x4000, c.V1, old);
						}
						old = c.V1;
						c.V0 = (uint)((int)c.V1 < 0x4000 ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slti(2, 3, 0x4000, c.V0, old);
						if (c.V0 != 0)
						{
							c.V0 = 0x10000u;
							if (CpuTracking) PgxpCpu.Lui(2, c.V0);
							c.V0 = 0x4000;
							if (CpuTracking) PgxpCpu.Const(2, c.V0);
						}
						else
						{
							c.V0 = 0x10000u;
							if (CpuTracking) PgxpCpu.Lui(2, c.V0);
							old = c.V0;
							c.V0 = c.V0 | 0x4000;
							if (CpuTracking) PgxpCpu.Ori(2, 2, 0x4000, c.V0, old);
							if (c.A1 == 0)
							{
								c.V0 = c.A0;
								if (CpuTracking) PgxpCpu.Move(2, 4, c.V0);
							}
						}
						c.A0 = c.V0;
						if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
					}
					else
					{
						old = c.S4;
						c.V0 = (uint)((int)c.S4 < 2 ? 1 : 0);
						if (CpuTracking) PgxpCpu.Slti(2, 20, 0x2, c.V0, old);
						if (c.V0 == 0)
						{
							c.V0 = 2;
							if (CpuTracking) PgxpCpu.Const(2, c.V0);
							if (c.S4 == c.V0)
							{
								c.V0 = 0x30000u;
								if (CpuTracking) PgxpCpu.Lui(2, c.V0);
								lhs = c.V0;
								rhs = c.A0;
								c.A1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
								if (CpuTracking) PgxpCpu.Slt(5, 2, 4, c.A1, lhs, rhs);
								if (c.A1 == 0)
								{
									c.V1 = c.A0;
									if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
								}
								else
								{
									c.V1 = c.A0;
									if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
									c.V1 = c.V0;
									if (CpuTracking) PgxpCpu.Move(3, 2, c.V1);
								}
								// 0xFFFF4000 is -0xC000 as a signed value. A value below it is
								// pinned there; otherwise A1 chooses between 0x30000 and A0.
								c.V0 = 0xffff0000u;
								if (CpuTracking) PgxpCpu.Lui(2, c.V0);
								old = c.V0;
								c.V0 = c.V0 | 0x4000;
								if (CpuTracking) PgxpCpu.Ori(2, 2, 0x4000, c.V0, old);
								lhs = c.V1;
								rhs = c.V0;
								c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
								if (CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
								if (c.V0 != 0)
								{
									c.V0 = 0xffff0000u;
									if (CpuTracking) PgxpCpu.Lui(2, c.V0);
									old = c.V0;
									c.V0 = c.V0 | 0x4000;
									if (CpuTracking) PgxpCpu.Ori(2, 2, 0x4000, c.V0, old);
								}
								else
								{
									c.V0 = 0xffff0000u;
									if (CpuTracking) PgxpCpu.Lui(2, c.V0);
									c.V0 = 0x30000u;
									if (CpuTracking) PgxpCpu.Lui(2, c.V0);
									if (c.A1 == 0)
									{
										c.V0 = c.A0;
										if (CpuTracking) PgxpCpu.Move(2, 4, c.V0);
									}
								}
								c.A0 = c.V0;
								if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
							}
							else
							{
								// Modes above 2 keep the half-difference unclamped.
								c.V0 = 0x30000u;
								if (CpuTracking) PgxpCpu.Lui(2, c.V0);
							}
						}
						else
						{
							c.V0 = 2;
							if (CpuTracking) PgxpCpu.Const(2, c.V0);
							// Mode 0 zeroes the adjustment; negative modes keep A0 as computed.
							if (c.S4 == 0)
							{
								c.A0 = 0;
								if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
							}
						}
					}
					// Adds the adjusted half-difference to the second component at SP+20. The
					// per-index word at 0x80140000-0x1AF8 + 4*S3 is then read again to choose how
					// the result is stored.
					c.V0 = b.ReadU32((c.SP + 0x14));
					if (CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
					c.V1 = 0x80140000u;
					if (CpuTracking) PgxpCpu.Lui(3, c.V1);
					old = c.V1;
					c.V1 = c.V1 - 0x1af8;
					if (CpuTracking) PgxpCpu.Addi(3, 3, -0x1af8, c.V1, old);
					lhs = c.V0;
					rhs = c.A0;
					c.V0 = lhs + rhs;
					if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
					b.WriteU32((c.SP + 0x14), c.V0);
					if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
					old = c.S3;
					c.V0 = c.S3 << 2;
					if (CpuTracking) PgxpCpu.Sll(2, 19, 0x2, c.V0, old);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					c.V0 = b.ReadU32((c.V0));
					if (CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
					// Direct path: the adjusted vector is transformed with object+0xF0 into
					// SP+32..40, the object position (+0xA0..+0xA8) plus that result is stored in
					// record+0x20..0x28, then the vector's third component is negated and
					// transformed again.
					if (c.V0 != 0)
					{
						old = c.SP;
						c.A0 = c.SP + 0x10;
						if (CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, old);
						c.V0 = 0x80120000u;
						if (CpuTracking) PgxpCpu.Lui(2, c.V0);
						old = c.V0;
						c.V0 = c.V0 + 0x570u;
						if (CpuTracking) PgxpCpu.Addi(2, 2, 0x570, c.V0, old);
						old = c.S3;
						c.S0 = c.S3 << 4;
						if (CpuTracking) PgxpCpu.Sll(16, 19, 0x4, c.S0, old);
						lhs = c.S0;
						rhs = c.S3;
						c.S0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, lhs, rhs);
						old = c.S0;
						c.S0 = c.S0 << 4;
						if (CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, old);
						lhs = c.S0;
						rhs = c.V0;
						c.S0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
						old = c.SP;
						c.S1 = c.SP + 0x20;
						if (CpuTracking) PgxpCpu.Addi(17, 29, 0x20, c.S1, old);
						c.A1 = b.ReadU32((c.S0));
						if (CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
						c.A2 = c.S1;
						if (CpuTracking) PgxpCpu.Move(6, 17, c.A2);
						old = c.A1;
						c.A1 = c.A1 + 0xf0;
						if (CpuTracking) PgxpCpu.Addi(5, 5, 0xf0, c.A1, old);
						c.RA = 0x80082274u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						// SP+32..40 is read after this call without being written in this
						// function, so transform delivers its result through A2.
						transform(c, m);
						c.V0 = b.ReadU32((c.S0));
						if (CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
						c.V1 = b.ReadU32((c.SP + 0x20));
						if (CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
						c.V0 = b.ReadU32((c.V0 + 0xa0));
						if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 160u, c.V0);
						c.A0 = b.ReadU32((c.S0));
						if (CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
						b.WriteU32((c.S0 + 0x20), c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
						c.V0 = b.ReadU32((c.A0 + 0xa4));
						if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 164u, c.V0);
						c.V1 = b.ReadU32((c.SP + 0x24));
						if (CpuTracking) PgxpCpu.Lw(3, c.SP + 36u, c.V1);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
						b.WriteU32((c.S0 + 0x24), c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
						c.V0 = b.ReadU32((c.A0 + 0xa8));
						if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 168u, c.V0);
						c.V1 = b.ReadU32((c.SP + 0x28));
						if (CpuTracking) PgxpCpu.Lw(3, c.SP + 40u, c.V1);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
						b.WriteU32((c.S0 + 0x28), c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
						// Negating SP+24 flips the third component of the offset. The second
						// transform result becomes record+0x08..0x10 once Camera_TunnelLimit has
						// had its middle word.
						c.V0 = b.ReadU32((c.SP + 0x18));
						if (CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
						c.A2 = c.S1;
						if (CpuTracking) PgxpCpu.Move(6, 17, c.A2);
						lhs = 0;
						rhs = c.V0;
						c.V0 = lhs - rhs;
						if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs);
						b.WriteU32((c.SP + 0x18), c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
						c.A1 = b.ReadU32((c.S0));
						if (CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
						old = c.SP;
						c.A0 = c.SP + 0x10;
						if (CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, old);
						old = c.A1;
						c.A1 = c.A1 + 0xf0;
						if (CpuTracking) PgxpCpu.Addi(5, 5, 0xf0, c.A1, old);
						c.RA = 0x800822D4u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						transform(c, m);
						// Camera_TunnelLimit receives the record index and the address SP+36, so
						// any change it makes to the second component is in place before that
						// value is added below.
						c.A0 = c.S3;
						if (CpuTracking) PgxpCpu.Move(4, 19, c.A0);
						old = c.SP;
						c.A1 = c.SP + 0x24;
						if (CpuTracking) PgxpCpu.Addi(5, 29, 0x24, c.A1, old);
						c.RA = 0x800822E0u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						Camera_TunnelLimit__FiPi(c, m);
						// The object pointer is reloaded from the record after the calls, and
						// record+0x08..0x10 becomes the object position plus the second transform
						// result.
						c.V0 = b.ReadU32((c.S0));
						if (CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
						c.V1 = b.ReadU32((c.SP + 0x20));
						if (CpuTracking) PgxpCpu.Lw(3, c.SP + 32u, c.V1);
						c.V0 = b.ReadU32((c.V0 + 0xa0));
						if (CpuTracking) PgxpCpu.Lw(2, c.V0 + 160u, c.V0);
						c.A0 = b.ReadU32((c.S0));
						if (CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
						b.WriteU32((c.S0 + 0x8), c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
						c.V0 = b.ReadU32((c.A0 + 0xa4));
						if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 164u, c.V0);
						c.V1 = b.ReadU32((c.SP + 0x24));
						if (CpuTracking) PgxpCpu.Lw(3, c.SP + 36u, c.V1);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
						b.WriteU32((c.S0 + 0xc), c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
						c.V0 = b.ReadU32((c.A0 + 0xa8));
						if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 168u, c.V0);
						c.V1 = b.ReadU32((c.SP + 0x28));
						if (CpuTracking) PgxpCpu.Lw(3, c.SP + 40u, c.V1);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
						b.WriteU32((c.S0 + 0x10), c.V0);
						if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
					}
					else
					{
						// Blended path: S4 now holds 0x80120570 and S2 holds S3*272 (the mode is
						// not read again), so S1 is the record address and S4+0x14+S2 can rebuild
						// record+0x14 for Math_VectorLength.
						old = c.SP;
						c.A0 = c.SP + 0x10;
						if (CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, old);
						c.V0 = 0x80120000u;
						if (CpuTracking) PgxpCpu.Lui(2, c.V0);
						old = c.V0;
						c.S4 = c.V0 + 0x570u;
						if (CpuTracking) PgxpCpu.Addi(20, 2, 0x570, c.S4, old);
						old = c.S3;
						c.V0 = c.S3 << 4;
						if (CpuTracking) PgxpCpu.Sll(2, 19, 0x4, c.V0, old);
						lhs = c.V0;
						rhs = c.S3;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
						old = c.V0;
						c.S2 = c.V0 << 4;
						if (CpuTracking) PgxpCpu.Sll(18, 2, 4, c.S2, old);
						lhs = c.S2;
						rhs = c.S4;
						c.S1 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(17, 18, 20, c.S1, lhs, rhs);
						c.A1 = b.ReadU32((c.S1));
						if (CpuTracking) PgxpCpu.Lw(5, c.S1, c.A1);
						old = c.SP;
						c.A2 = c.SP + 0x20;
						if (CpuTracking) PgxpCpu.Addi(6, 29, 0x20, c.A2, old);
						old = c.A1;
						c.A1 = c.A1 + 0xf0;
						if (CpuTracking) PgxpCpu.Addi(5, 5, 0xf0, c.A1, old);
						c.RA = 0x8008234Cu;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						// transform writes the new target offset into SP+32..40, and
						// Camera_TunnelLimit then gets the index and SP+36 as in the direct path.
						transform(c, m);
						c.A0 = c.S3;
						if (CpuTracking) PgxpCpu.Move(4, 19, c.A0);
						old = c.SP;
						c.A1 = c.SP + 0x24;
						if (CpuTracking) PgxpCpu.Addi(5, 29, 0x24, c.A1, old);
						c.RA = 0x80082358u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						Camera_TunnelLimit__FiPi(c, m);
						c.T0 = b.ReadU32((c.S1 + 0x14));
						if (CpuTracking) PgxpCpu.Lw(8, c.S1 + 20u, c.T0);
						c.T1 = b.ReadU32((c.S1 + 0x18));
						if (CpuTracking) PgxpCpu.Lw(9, c.S1 + 24u, c.T1);
						c.T2 = b.ReadU32((c.S1 + 0x1c));
						if (CpuTracking) PgxpCpu.Lw(10, c.S1 + 28u, c.T2);
						// The previous offset at record+0x14..0x1C is kept at SP+48..56 so each
						// step below can work on target minus old and then add the old value back.
						b.WriteU32((c.SP + 0x30), c.T0);
						if (CpuTracking) PgxpCpu.Sw(8, c.SP + 48u, c.T0);
						b.WriteU32((c.SP + 0x34), c.T1);
						if (CpuTracking) PgxpCpu.Sw(9, c.SP + 52u, c.T1);
						b.WriteU32((c.SP + 0x38), c.T2);
						if (CpuTracking) PgxpCpu.Sw(10, c.SP + 56u, c.T2);
						// The byte at record+0x75 is a countdown. When it is nonzero it is
						// decremented and stored, and both blend factors become 0x1999; when it is
						// zero nothing is written and the factors remain S0 (clamped distance
						// factor or 0x28F) and S5 = 0xCCC.
						c.V0 = b.ReadU8((c.S1 + 0x75));
						if (CpuTracking) PgxpCpu.Invalidate(2);
						if (c.V0 == 0)
						{
							old = c.V0;
							c.V0 = c.V0 - 0x1;
							if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, old);
						}
						else
						{
							old = c.V0;
							c.V0 = c.V0 - 0x1;
							if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, old);
							b.WriteU8((c.S1 + 0x75), (byte)c.V0);
							if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 117u, c.V0);
							c.S5 = 0x1999;
							if (CpuTracking) PgxpCpu.Const(21, c.S5);
							c.S0 = c.S5;
							if (CpuTracking) PgxpCpu.Move(16, 21, c.S0);
						}
						// Each component moves from its old value by fixedmult(target - old,
						// factor): the first and third use S0, the second uses S5. Example: old
						// 1000, target 3000 and factor 0x1999 store 1000 + fixedmult(2000, 0x1999)
						// at record+0x14.
						c.V0 = b.ReadU32((c.SP + 0x20));
						if (CpuTracking) PgxpCpu.Lw(2, c.SP + 32u, c.V0);
						c.A0 = b.ReadU32((c.SP + 0x30));
						if (CpuTracking) PgxpCpu.Lw(4, c.SP + 48u, c.A0);
						c.A1 = c.S0;
						if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
						lhs = c.V0;
						rhs = c.A0;
						c.A0 = lhs - rhs;
						if (CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
						c.RA = 0x800823A0u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						fixedmult(c, m);
						c.V1 = b.ReadU32((c.SP + 0x30));
						if (CpuTracking) PgxpCpu.Lw(3, c.SP + 48u, c.V1);
						lhs = c.V1;
						rhs = c.V0;
						c.V1 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
						b.WriteU32((c.S1 + 0x14), c.V1);
						if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 20u, c.V1);
						c.V0 = b.ReadU32((c.SP + 0x24));
						if (CpuTracking) PgxpCpu.Lw(2, c.SP + 36u, c.V0);
						c.A0 = b.ReadU32((c.SP + 0x34));
						if (CpuTracking) PgxpCpu.Lw(4, c.SP + 52u, c.A0);
						c.A1 = c.S5;
						if (CpuTracking) PgxpCpu.Move(5, 21, c.A1);
						lhs = c.V0;
						rhs = c.A0;
						c.A0 = lhs - rhs;
						if (CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
						c.RA = 0x800823C4u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						fixedmult(c, m);
						c.V1 = b.ReadU32((c.SP + 0x34));
						if (CpuTracking) PgxpCpu.Lw(3, c.SP + 52u, c.V1);
						lhs = c.V1;
						rhs = c.V0;
						c.V1 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
						b.WriteU32((c.S1 + 0x18), c.V1);
						if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 24u, c.V1);
						c.V0 = b.ReadU32((c.SP + 0x28));
						if (CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
						c.A0 = b.ReadU32((c.SP + 0x38));
						if (CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);
						c.A1 = c.S0;
						if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
						lhs = c.V0;
						rhs = c.A0;
						c.A0 = lhs - rhs;
						if (CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, lhs, rhs);
						c.RA = 0x800823E8u;
						if (CpuTracking) PgxpCpu.Const(31, c.RA);
						fixedmult(c, m);
						c.V1 = b.ReadU32((c.SP + 0x38));
						if (CpuTracking) PgxpCpu.Lw(3, c.SP + 56u, c.V1);
						// The countdown byte is read again after any decrement. The length cap
						// below runs only when it is now zero, that is when it was 0 or 1 on
						// entry; a larger count skips the cap this time.
						c.A0 = b.ReadU8((c.S1 + 0x75));
						if (CpuTracking) PgxpCpu.Invalidate(4);
						lhs = c.V1;
						rhs = c.V0;
						c.V1 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
						if (c.A0 != 0)
						{
							// The third blended component is stored in both arms before the length
							// check reads the whole vector.
							b.WriteU32((c.S1 + 0x1c), c.V1);
							if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 28u, c.V1);
							c.V1 = 0x80120000u;
							if (CpuTracking) PgxpCpu.Lui(3, c.V1);
						}
						else
						{
							b.WriteU32((c.S1 + 0x1c), c.V1);
							if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 28u, c.V1);
							old = c.S4;
							c.A0 = c.S4 + 0x14;
							if (CpuTracking) PgxpCpu.Addi(4, 20, 0x14, c.A0, old);
							lhs = c.S2;
							rhs = c.A0;
							c.A0 = lhs + rhs;
							if (CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, lhs, rhs);
							c.RA = 0x80082408u;
							if (CpuTracking) PgxpCpu.Const(31, c.RA);
							// Math_VectorLength measures record+0x14..0x1C. A length at or below
							// 0x651EA leaves the offset as it is; above it, rdiv(0x651EB, length)
							// gives a ratio in S0, and each stored component is replaced by
							// fixedmult(ratio, component).
							Math_VectorLength__FP8coorddef(c, m);
							c.V1 = 0x60000u;
							if (CpuTracking) PgxpCpu.Lui(3, c.V1);
							old = c.V1;
							c.V1 = c.V1 | 0x51ea;
							if (CpuTracking) PgxpCpu.Ori(3, 3, 0x51ea, c.V1, old);
							lhs = c.V1;
							rhs = c.V0;
							c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
							if (CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
							if (c.V1 != 0)
							{
								c.V1 = 0x80120000u;
								if (CpuTracking) PgxpCpu.Lui(3, c.V1);
							}
							else
							{
								c.V1 = 0x80120000u;
								if (CpuTracking) PgxpCpu.Lui(3, c.V1);
								// 0x651EB is one more than the threshold 0x651EA tested just
								// above.
								c.A0 = 0x60000u;
								if (CpuTracking) PgxpCpu.Lui(4, c.A0);
								old = c.A0;
								c.A0 = c.A0 | 0x51eb;
								if (CpuTracking) PgxpCpu.Ori(4, 4, 0x51eb, c.A0, old);
								c.A1 = c.V0;
								if (CpuTracking) PgxpCpu.Move(5, 2, c.A1);
								c.RA = 0x8008242Cu;
								if (CpuTracking) PgxpCpu.Const(31, c.RA);
								rdiv(c, m);
								// Each fixedmult result is stored only after the next component
								// has been loaded, so the three writes land in record+0x14, +0x18
								// and +0x1C in that order.
								c.S0 = c.V0;
								if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
								c.A1 = b.ReadU32((c.S1 + 0x14));
								if (CpuTracking) PgxpCpu.Lw(5, c.S1 + 20u, c.A1);
								c.A0 = c.S0;
								if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
								c.RA = 0x8008243Cu;
								if (CpuTracking) PgxpCpu.Const(31, c.RA);
								fixedmult(c, m);
								c.A1 = b.ReadU32((c.S1 + 0x18));
								if (CpuTracking) PgxpCpu.Lw(5, c.S1 + 24u, c.A1);
								c.A0 = c.S0;
								if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
								b.WriteU32((c.S1 + 0x14), c.V0);
								if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 20u, c.V0);
								c.RA = 0x8008244Cu;
								if (CpuTracking) PgxpCpu.Const(31, c.RA);
								fixedmult(c, m);
								c.A1 = b.ReadU32((c.S1 + 0x1c));
								if (CpuTracking) PgxpCpu.Lw(5, c.S1 + 28u, c.A1);
								c.A0 = c.S0;
								if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
								b.WriteU32((c.S1 + 0x18), c.V0);
								if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 24u, c.V0);
								c.RA = 0x8008245Cu;
								if (CpuTracking) PgxpCpu.Const(31, c.RA);
								fixedmult(c, m);
								b.WriteU32((c.S1 + 0x1c), c.V0);
								if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 28u, c.V0);
								c.V1 = 0x80120000u;
								if (CpuTracking) PgxpCpu.Lui(3, c.V1);
							}
						}
						// Both countdown outcomes meet here with V1 = 0x80120000.
						// record+0x08..0x10 is set to the object position (+0xA0..+0xA8) plus the
						// blended offset at record+0x14..0x1C.
						old = c.V1;
						c.V1 = c.V1 + 0x570u;
						if (CpuTracking) PgxpCpu.Addi(3, 3, 0x570, c.V1, old);
						old = c.S3;
						c.V0 = c.S3 << 4;
						if (CpuTracking) PgxpCpu.Sll(2, 19, 0x4, c.V0, old);
						lhs = c.V0;
						rhs = c.S3;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, lhs, rhs);
						old = c.V0;
						c.V0 = c.V0 << 4;
						if (CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
						lhs = c.V0;
						rhs = c.V1;
						c.V0 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
						c.V1 = b.ReadU32((c.V0));
						if (CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
						c.A0 = b.ReadU32((c.V0 + 0x14));
						if (CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x14u, c.A0);
						c.V1 = b.ReadU32((c.V1 + 0xa0));
						if (CpuTracking) PgxpCpu.Lw(3, c.V1 + 160u, c.V1);
						c.A1 = b.ReadU32((c.V0));
						if (CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
						lhs = c.V1;
						rhs = c.A0;
						c.V1 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
						b.WriteU32((c.V0 + 0x8), c.V1);
						if (CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
						c.V1 = b.ReadU32((c.A1 + 0xa4));
						if (CpuTracking) PgxpCpu.Lw(3, c.A1 + 164u, c.V1);
						c.A0 = b.ReadU32((c.V0 + 0x18));
						if (CpuTracking) PgxpCpu.Lw(4, c.V0 + 24u, c.A0);
						lhs = c.V1;
						rhs = c.A0;
						c.V1 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
						b.WriteU32((c.V0 + 0xc), c.V1);
						if (CpuTracking) PgxpCpu.Sw(3, c.V0 + 12u, c.V1);
						c.V1 = b.ReadU32((c.A1 + 0xa8));
						if (CpuTracking) PgxpCpu.Lw(3, c.A1 + 168u, c.V1);
						c.A0 = b.ReadU32((c.V0 + 0x1c));
						if (CpuTracking) PgxpCpu.Lw(4, c.V0 + 28u, c.A0);
						lhs = c.V1;
						rhs = c.A0;
						c.V1 = lhs + rhs;
						if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
						b.WriteU32((c.V0 + 0x10), c.V1);
						if (CpuTracking) PgxpCpu.Sw(3, c.V0 + 16u, c.V1);
					}
				}
			}
			// Epilogue: restores RA and S0 to S5 from the frame and releases the 96 bytes. Every
			// path, including those the gates skip, exits through here.
			c.RA = b.ReadU32((c.SP + 0x58));
			if (CpuTracking) PgxpCpu.Lw(31, c.SP + 88u, c.RA);
			c.S5 = b.ReadU32((c.SP + 0x54));
			if (CpuTracking) PgxpCpu.Lw(21, c.SP + 84u, c.S5);
			c.S4 = b.ReadU32((c.SP + 0x50));
			if (CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
			c.S3 = b.ReadU32((c.SP + 0x4c));
			if (CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
			c.S2 = b.ReadU32((c.SP + 0x48));
			if (CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
			c.S1 = b.ReadU32((c.SP + 0x44));
			if (CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
			c.S0 = b.ReadU32((c.SP + 0x40));
			if (CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
			old = c.SP;
			c.SP = c.SP + 0x60;
			if (CpuTracking) PgxpCpu.Addi(29, 29, 0x60, c.SP, old);
		}
	}
}
