/*
 * Computes a top speed for a traffic car on an emulated CPU whose registers live in CpuContext and
 * whose memory is reached through PSMemory, with A0 carrying the car pointer in and V0 the result
 * out. A legal speed from a lookup table is passed through fixedmult. It may be replaced by the
 * result of AISpeeds_CalculateOncomingCarSpeed, may be randomized and rescaled by a per-car
 * factor, is raised to a floor, and is finally multiplied by a signed per-car word. GetLegalSpeed
 * and RandomizeTrafficSpeed are reached through wrappers that run a delegate from __HookSlots when
 * one is set, and the _Orig body otherwise. While Pgxp.CpuTracking is on, each register or memory
 * change is also reported to PgxpCpu with register numbers such as 29 for SP, 31 for RA and 16/17
 * for S0/S1.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static Recompiled.nfs4_nfs4;

namespace Recompiled {
	public static partial class nfs4_nfs4 {
		/// <summary>
		/// Expects the car pointer in A0 and returns the speed in V0. S0 holds the working speed
		/// across the calls and S1 keeps the car pointer, so both are saved in the 32-byte frame
		/// along with RA and restored before returning.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AISpeeds_CalcTrafficTopSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
			PSMemory pmem = (PSMemory)m;
			uint old_sp;
			old_sp = c.SP;
			c.SP = c.SP - 32U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, old_sp);
			}
			pmem.WriteU32(c.SP + 20U, c.S1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(17, c.SP + 20U, c.S1);
			}
			// S1 keeps the car pointer because A0 is reused as the argument register for every
			// call below.
			c.S1 = c.A0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(17, 4, c.S1);
			}
			pmem.WriteU32(c.SP + 24U, c.RA);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(31, c.SP + 24U, c.RA);
			}
			pmem.WriteU32(c.SP + 16U, c.S0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(16, c.SP + 16U, c.S0);
			}
			// The halfword at car+8 is sign-extended and passed as GetLegalSpeed's lookup key in
			// A0.
			c.A0 = (uint)(short)pmem.ReadU16(c.S1 + 8U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(4, c.S1 + 8U, c.A0);
			}
			c.RA = 2147939212U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			AISpeeds_GetLegalSpeed__Fi(c, m);
			c.A0 = c.V0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(4, 2, c.A0);
			}
			var oldRT = 0U;
			// The legal speed goes to fixedmult as its first argument with 49152 as the second,
			// and the result becomes the working speed in S0.
			c.A1 = 49152U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Ori(5, 0, 49152, c.A1, oldRT);
			}
			c.RA = 2147939224U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			fixedmult(c, m);
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(16, 2, c.S0);
			}
			c.V0 = 2148597760U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, 2148597760U);
			}
			// The word at base+17572 selects the path: values 1 and 5 go on to the pointer checks
			// at base+3340, and any other value jumps to L0. V0 is left holding the base
			// 2148597760 on every route into L0, since L0 reads at V0+17620.
			c.V1 = pmem.ReadU32(c.V0 + 17572U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V0 + 17572U, c.V1);
			}
			c.V0 = 1U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(2, c.V0);
			}
			if (c.V1 == c.V0) {
				{
					c.V0 = 5U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
				}
			} else {
				{
					c.V0 = 5U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
					if (c.V1 != c.V0) {
						{
							c.V0 = 2148597760U;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Lui(2, 2148597760U);
							}
							goto L0;
						}
					}
					c.V0 = 2148597760U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, 2148597760U);
					}
				}
			}
			c.V1 = 2148597760U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, 2148597760U);
			}
			c.A0 = pmem.ReadU32(c.V1 + 3340U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(4, c.V1 + 3340U, c.A0);
			}
			// If bit 512 is set in the word at offset 608 of the object pointed to from base+3340,
			// the comparison at offset 1364 runs directly. Otherwise it runs only when the word at
			// 2148794368-9484 equals 2 and the second pointer at base+3344 also has bit 512 set;
			// every other case falls back to L0.
			c.V0 = pmem.ReadU32(c.A0 + 608U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.A0 + 608U, c.V0);
			}
			var oldRT1 = c.V0;
			c.V0 = c.V0 & 512U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Andi(2, 2, 512, c.V0, oldRT1);
			}
			uint old_v1;
			if (c.V0 != 0U) {
				{
					old_v1 = c.V1;
					c.A1 = c.V1 + 3340U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(5, 3, 3340, c.A1, old_v1);
					}
				}
			} else {
				{
					old_v1 = c.V1;
					c.A1 = c.V1 + 3340U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(5, 3, 3340, c.A1, old_v1);
					}
					c.V1 = 2148794368U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(3, 2148794368U);
					}
					c.V1 = pmem.ReadU32(c.V1 - 9484U);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(3, c.V1 - 9484U, c.V1);
					}
					c.V0 = 2U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(2, c.V0);
					}
					if (c.V1 != c.V0) {
						{
							c.V0 = 2148597760U;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Lui(2, 2148597760U);
							}
							goto L0;
						}
					}
					c.V0 = 2148597760U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, 2148597760U);
					}
					c.V0 = pmem.ReadU32(c.A1 + 4U);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.A1 + 4U, c.V0);
					}
					c.V0 = pmem.ReadU32(c.V0 + 608U);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.V0 + 608U, c.V0);
					}
					var oldRT2 = c.V0;
					c.V0 = c.V0 & 512U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Andi(2, 2, 512, c.V0, oldRT2);
					}
					if (c.V0 == 0U) {
						{
							c.V0 = 2148597760U;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Lui(2, 2148597760U);
							}
							goto L0;
						}
					}
					c.V0 = 2148597760U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, 2148597760U);
					}
				}
			}
			// A0 still holds the first pointer from base+3340, even when the second pointer was
			// the one tested. Equal words at offset 1364 skip straight to L3 with S0 unchanged.
			c.V1 = pmem.ReadU32(c.S1 + 1364U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.S1 + 1364U, c.V1);
			}
			c.V0 = pmem.ReadU32(c.A0 + 1364U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.A0 + 1364U, c.V0);
			}
			if (c.V1 == c.V0) {
				goto L3;
			}
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(4, 17, c.A0);
			}
			c.RA = 2147939364U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			// If S0 is below the returned value, S0 stays. If not, control goes to L1, which calls
			// AISpeeds_CalculateOncomingCarSpeed a second time and takes that result as S0.
			AISpeeds_CalculateOncomingCarSpeed__FP8Car_tObj(c, m);
			var oldrs = c.S0;
			var oldrt = c.V0;
			c.V0 = (uint)((int)oldrs < (int)oldrt ? 1 : 0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 16, 2, c.V0, oldrs, oldrt);
			}
			if (c.V0 == 0U) {
				{
					c.V0 = c.S0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 16, c.V0);
					}
					goto L1;
				}
			}
			c.V0 = c.S0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(2, 16, c.V0);
			}
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(16, 2, c.S0);
			}
			goto L3;
		L0: ;
			// The word at base+17620 picks which value of car+1364 bypasses the oncoming-speed
			// step.
			c.V0 = pmem.ReadU32(c.V0 + 17620U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 17620U, c.V0);
			}
			c.V1 = pmem.ReadU32(c.S1 + 1364U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.S1 + 1364U, c.V1);
			}
			var oldRS = 0U;
			var oldRT3 = c.V1;
			// With that word nonzero, V0 becomes ~V1, which is zero only when V1 is 0xFFFFFFFF.
			// With it zero, V0 ends as V1 ^ 1, which is zero only when V1 is 1.
			if (c.V0 != 0U) {
				{
					c.V0 = ~(oldRS | oldRT3);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Bitwise(2, 0, 3, c.V0, oldRS, oldRT3);
					}
				}
			} else {
				{
					var oldRS1 = 0U;
					var oldRT4 = c.V1;
					c.V0 = ~(oldRS1 | oldRT4);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Bitwise(2, 0, 3, c.V0, oldRS1, oldRT4);
					}
					var oldRT5 = c.V1;
					c.V0 = c.V1 ^ 1U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Ori(2, 3, 1, c.V0, oldRT5);
					}
				}
			}
			var oldrs1 = 0U;
			var oldrt1 = c.V0;
			// The unsigned 0 < V0 test turns any nonzero V0 into 1. For example, V1 = 1 with the
			// word zero gives 1 ^ 1 = 0, which skips to L3.
			c.V0 = (uint)(oldrs1 < oldrt1 ? 1 : 0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sltu(2, 0, 2, c.V0, oldrs1, oldrt1);
			}
			if (c.V0 == 0U) {
				goto L3;
			}
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(4, 17, c.A0);
			}
			c.RA = 2147939424U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			// Same choice as the earlier call with the branch inverted: a lower S0 goes through L2
			// and keeps its value, otherwise control falls into L1, which calls again and adopts
			// the new result.
			AISpeeds_CalculateOncomingCarSpeed__FP8Car_tObj(c, m);
			var oldrs2 = c.S0;
			var oldrt2 = c.V0;
			c.V0 = (uint)((int)oldrs2 < (int)oldrt2 ? 1 : 0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 16, 2, c.V0, oldrs2, oldrt2);
			}
			if (c.V0 != 0U) {
				{
					c.V0 = c.S0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 16, c.V0);
					}
					goto L2;
				}
			}
			c.V0 = c.S0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(2, 16, c.V0);
			}
		// L1 is reached only when S0 was not below the first oncoming-speed result.
		L1: ;
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(4, 17, c.A0);
			}
			c.RA = 2147939444U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			AISpeeds_CalculateOncomingCarSpeed__FP8Car_tObj(c, m);
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(16, 2, c.S0);
			}
			goto L3;
		// V0 holds S0 here, so this copy leaves S0 unchanged.
		L2: ;
			c.S0 = c.V0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(16, 2, c.S0);
			}
		L3: ;
			// Bit 16 of the car's word at offset 608 enables randomizing and rescaling; when it is
			// clear, S0 goes to the floor check as it is.
			c.V0 = pmem.ReadU32(c.S1 + 608U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S1 + 608U, c.V0);
			}
			var oldRT6 = c.V0;
			c.V0 = c.V0 & 16U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Andi(2, 2, 16, c.V0, oldRT6);
			}
			if (c.V0 == 0U) {
				{
					c.A0 = c.S1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(4, 17, c.A0);
					}
				}
			} else {
				{
					c.A0 = c.S1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(4, 17, c.A0);
					}
					c.A1 = c.S0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(5, 16, c.A1);
					}
					c.RA = 2147939484U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(31, c.RA);
					}
					// RandomizeTrafficSpeed receives the car in A0 and the current speed in A1.
					AISpeeds_RandomizeTrafficSpeed__FP8Car_tObji(c, m);
					c.S0 = c.V0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(16, 2, c.S0);
					}
					var oldrs3 = c.S0;
					// Adding 255 to a negative value before the arithmetic shift by 8 makes the
					// division by 256 round toward zero. For example, -300 becomes -45 and shifts
					// to -1, whereas -300 >> 8 alone gives -2.
					if ((int)oldrs3 >= 0) {
						{
							c.V1 = c.S0;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Move(3, 16, c.V1);
							}
						}
					} else {
						{
							c.V1 = c.S0;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Move(3, 16, c.V1);
							}
							var oldrs4 = c.S0;
							c.V1 = c.S0 + 255U;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Addi(3, 16, 255, c.V1, oldrs4);
							}
						}
					}
					// The word at car+1724 is divided by 256 the same way, and the product of the
					// two quotients is the new speed. For S0 = 196608 and a factor of 32768, this
					// gives 768 * 128 = 98304.
					c.V0 = pmem.ReadU32(c.S1 + 1724U);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.S1 + 1724U, c.V0);
					}
					var oldrs5 = c.V0;
					if ((int)oldrs5 >= 0) {
						{
							var oldrs12 = c.V1;
							c.A1 = (uint)((int)c.V1 >> 8);
							if (Pgxp.CpuTracking) {
								PgxpCpu.Sra(5, 3, 8, c.A1, oldrs12);
							}
						}
					} else {
						{
							var oldrs6 = c.V1;
							c.A1 = (uint)((int)c.V1 >> 8);
							if (Pgxp.CpuTracking) {
								PgxpCpu.Sra(5, 3, 8, c.A1, oldrs6);
							}
							var oldrs7 = c.V0;
							c.V0 = c.V0 + 255U;
							if (Pgxp.CpuTracking) {
								PgxpCpu.Addi(2, 2, 255, c.V0, oldrs7);
							}
						}
					}
					var oldrs8 = c.V0;
					c.V0 = (uint)((int)c.V0 >> 8);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 2, 8, c.V0, oldrs8);
					}
					var oldrs9 = c.A1;
					var oldrt3 = c.V0;
					long long2 = (long)(int)oldrs9 * (int)oldrt3;
					// Only the low 32 bits of the 64-bit product are kept in S0, so a product
					// outside the int range wraps.
					c.LO = (uint)long2;
					c.HI = (uint)(long2 >> 32);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mult(5, 2, c.HI, c.LO, oldrs9, oldrt3, true);
					}
					c.S0 = c.LO;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mflo(16, c.S0, c.LO);
					}
				}
			}
			// S0 is raised to at least 524288 | 58254 = 582542; any smaller value, including a
			// negative one, is replaced by that floor.
			c.V0 = 524288U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, 524288U);
			}
			var oldRT7 = c.V0;
			c.V0 = c.V0 | 58254U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Ori(2, 2, 58254, c.V0, oldRT7);
			}
			var oldrs10 = c.S0;
			var oldrt4 = c.V0;
			c.V0 = (uint)((int)oldrs10 < (int)oldrt4 ? 1 : 0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slt(2, 16, 2, c.V0, oldrs10, oldrt4);
			}
			if (c.V0 != 0U) {
				{
					c.S0 = 524288U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(16, 524288U);
					}
					var oldRT8 = c.S0;
					c.S0 = c.S0 | 58254U;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Ori(16, 16, 58254, c.S0, oldRT8);
					}
				}
			}
			c.V0 = pmem.ReadU32(c.S1 + 1364U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S1 + 1364U, c.V0);
			}
			var oldrs11 = c.S0;
			var oldrt5 = c.V0;
			// The return value is the low word of S0 times the signed word at car+1364. For
			// example, a field of 1 returns S0 and a field of -1 returns -S0.
			long long1 = (long)(int)oldrs11 * (int)oldrt5;
			c.LO = (uint)long1;
			c.HI = (uint)(long1 >> 32);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mult(16, 2, c.HI, c.LO, oldrs11, oldrt5, true);
			}
			// These loads leave HI and LO untouched, so the product is still in LO when V0 is read
			// from it afterwards.
			c.RA = pmem.ReadU32(c.SP + 24U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(31, c.SP + 24U, c.RA);
			}
			c.S1 = pmem.ReadU32(c.SP + 20U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(17, c.SP + 20U, c.S1);
			}
			c.S0 = pmem.ReadU32(c.SP + 16U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(16, c.SP + 16U, c.S0);
			}
			c.V0 = c.LO;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Mflo(2, c.V0, c.LO);
			}
			var old_sp1 = c.SP;
			c.SP = c.SP + 32U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, 32, c.SP, old_sp1);
			}
		}
		/// <summary>
		/// Dispatches through hook slot 343: a delegate registered there replaces the _Orig body
		/// entirely and receives the same context and memory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(343)]
		public static void AISpeeds_GetLegalSpeed__Fi(CpuContext c, IMemory m) {
			System.Action<CpuContext, IMemory> __hook;
			if ((__hook = __HookSlots[343]) != null) {
				__hook(c, m);
			} else {
				AISpeeds_GetLegalSpeed__Fi_Orig(c, m);
			}
		}
		/// <summary>
		/// Returns the legal speed for the key in A0. The index at base+17632, times 4, selects a
		/// pointer in the table at base-5676. That pointer walks 4-byte entries whose first
		/// halfword is compared with the key and whose second halfword supplies the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AISpeeds_GetLegalSpeed__Fi_Orig(CpuContext c, IMemory m) {
			PSMemory pmem = (PSMemory)m;
			c.V1 = 2148597760U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, 2148597760U);
			}
			c.V0 = 2148597760U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(2, 2148597760U);
			}
			c.V0 = pmem.ReadU32(c.V0 + 17632U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 17632U, c.V0);
			}
			var old_v1 = c.V1;
			c.V1 = c.V1 - 5676U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(3, 3, unchecked((short)(-5676)), c.V1, old_v1);
			}
			var old_v01 = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 2, c.V0, old_v01);
			}
			var oldrs = c.V0;
			var oldrt = c.V1;
			c.V0 = oldrs + oldrt;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 2, 3, c.V0, oldrs, oldrt);
			}
			c.V1 = pmem.ReadU32(c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(3, c.V0, c.V1);
			}
			// Advances one 4-byte entry per pass and stops only at the first entry whose first
			// halfword is not below A0; interrupts are polled on each pass.
			while (true) {
				RecompOne.Runtime.Interrupts.Poll(c, m);
				c.V0 = pmem.ReadU16(c.V1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(2, c.V1, c.V0);
				}
				var oldrs1 = c.V0;
				var oldrt1 = c.A0;
				c.V0 = (uint)((int)oldrs1 < (int)oldrt1 ? 1 : 0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slt(2, 2, 4, c.V0, oldrs1, oldrt1);
				}
				if (c.V0 == 0U) {
					break;
				}
				var old_v11 = c.V1;
				c.V1 = c.V1 + 4U;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(3, 3, 4, c.V1, old_v11);
				}
			}
			// The +4 followed by -4 leaves V1 on the entry that ended the loop.
			var old_v12 = c.V1;
			c.V1 = c.V1 + 4U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(3, 3, 4, c.V1, old_v12);
			}
			var old_v13 = c.V1;
			c.V1 = c.V1 - 4U;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(3, 3, unchecked((short)(-4)), c.V1, old_v13);
			}
			// The second halfword is shifted left by 8, so a stored 60 returns 15360.
			c.V0 = pmem.ReadU16(c.V1 + 2U);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(2, c.V1 + 2U, c.V0);
			}
			var old_v02 = c.V0;
			c.V0 = c.V0 << 8;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 8, c.V0, old_v02);
			}
		}
		/// <summary>
		/// Dispatches through hook slot 344 the same way, falling back to
		/// AISpeeds_RandomizeTrafficSpeed__FP8Car_tObji_Orig when no delegate is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(344)]
		public static void AISpeeds_RandomizeTrafficSpeed__FP8Car_tObji(CpuContext c, IMemory m) {
			System.Action<CpuContext, IMemory> __hook;
			if ((__hook = __HookSlots[344]) != null) {
				__hook(c, m);
			} else {
				AISpeeds_RandomizeTrafficSpeed__FP8Car_tObji_Orig(c, m);
			}
		}
	}
}
