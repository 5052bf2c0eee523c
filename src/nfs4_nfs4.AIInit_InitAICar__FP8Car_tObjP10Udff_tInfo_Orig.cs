/*
 * Fills in one car's AI settings, with A0 holding the car record (kept in S2) and A1 the Udff info
 * handle (kept in S4), by reading ints and buffers through the Udff helpers and storing them at
 * fixed offsets from the car base. A seven-word table read into offset 1432 is turned into seven
 * rdiv results at offset 1460, one per entry or per gap between neighbouring entries. A 224-byte
 * block at offset 1488 then goes to an AccTable builder, together with a value that stays 65536
 * unless the mask-8 bit of the word at offset 608 is set; the builder's result lands at offset
 * 1712. A CurveSpeedTable result is built only when IsNonStandardCarFile returns nonzero. A
 * hook-slot wrapper for the matching de-init routine closes the file.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
namespace Recompiled {
public static partial class nfs4_nfs4 {
// ---- nfs4 ----
[MethodImpl(MethodImplOptions.NoInlining)]
public static void AIInit_InitAICar__FP8Car_tObjP10Udff_tInfo_Orig(CpuContext c, IMemory m) {
            // The temporaries below hold an operand's value before a register is overwritten, so
            // the Pgxp call can receive both the old and the new value.
            PSMemory b = (PSMemory)m;
            uint __j; int __si;
            uint __ls, __old;
            uint by;
            uint dir;
            uint emm;
            uint emn;
            uint emo;
            uint emp;
            uint emq;
            uint emr;
            uint ems;
            uint emt;
            uint acc;
            uint add;
            uint and;
            uint cue;
            uint @do;
            uint @is;
            uint @or;

		// Opens a 48-byte frame. The saved registers go at SP+16 to SP+40 and are reloaded from
		// the same slots before SP is raised again at the end, so the frame size and slot offsets
		// must match in both places.
		__old = c.SP;
		c.SP = unchecked(c.SP - 48u);
		// Each Pgxp block runs only when CPU tracking is on, and repeats the step just done for
		// the tracker, passing register numbers, the result and the previous value.
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, ((short)-48), c.SP, __old);
		}
		__j = c.SP + 24u;
		__si = 18;
		__ls = c.S2;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.S2);
		}
		// S2 keeps the car base, the first argument, for the whole routine, because A0 is reused
		// for every call.
		c.S2 = c.A0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(18, 4, c.S2);
		}
		__j = c.SP + 32u;
		__si = 20;
		__ls = c.S4;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.S4);
		}
		c.S4 = c.A1;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(20, 5, c.S4);
		}
		__j = c.SP + 36u;
		__si = 21;
		__ls = c.S5;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.S5);
		}
		// S5 defaults to 65536. Only the mask-8 branch below replaces it, and it is passed to the
		// AccTable builder.
		c.S5 = 65536u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(21, c.S5);
		}
		c.A0 = c.S4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 20, c.A0);
		}
		__j = c.SP + 40u;
		__si = 31;
		__ls = c.RA;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.RA);
		}
		__j = c.SP + 28u;
		__si = 19;
		__ls = c.S3;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.S3);
		}
		__j = c.SP + 20u;
		__si = 17;
		__ls = c.S1;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.S1);
		}
		__j = c.SP + 16u;
		__si = 16;
		__ls = c.S0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.S0);
		}
		// Before each call, RA is loaded with that call's return address in the emulated code.
		c.RA = 2147908424u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		// The Udff reads pass only the info handle, plus a destination and size for buffers, and
		// no field offset. So the order of calls alone decides which value is stored where, and
		// reordering them shifts every later field.
		Udff_GetInt__FP10Udff_tInfo(c, m);
		c.A0 = c.S4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 20, c.A0);
		}
		__si = 18;
		__ls = c.S2;
		// Reads 28 bytes, that is seven 32-bit words, into car+1432 to car+1459. The loop below
		// depends on exactly seven entries.
		c.A1 = c.S2 + 1432u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(5, __si, 1432, c.A1, __ls);
		}
		c.A2 = 28u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(6, c.A2);
		}
		// V0 from GetInt is still intact here, so it can be stored after A0 to A2 are set up for
		// the buffer read.
		__j = c.S2 + 1412u;
		__si = 2;
		__ls = c.V0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.V0);
		}
		c.RA = 2147908444u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		Udff_GetBuffer__FP10Udff_tInfoPci(c, m);
		c.S1 = 0u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(17, 0, c.S1);
		}
		// S1 counts entries 0 to 6 and S0 walks car+4*i. S3 starts at -4, so S2+S3 points one word
		// behind the current entry, and both step by 4 per pass.
		c.S3 = 4294967292u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(19, c.S3);
		}
		c.S0 = c.S2;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(16, 18, c.S0);
		}
		while (true) {
			// Polls pending interrupts once per loop pass.
			RecompOne.Runtime.Interrupts.Poll(c, m);
			// Entry 0 has no predecessor, so it is divided on its own, and rdiv(65536, table[0])
			// is written to car+1460.
			if (c.S1 == 0) {
				c.A1 = b.ReadU32(c.S2 + 1432u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(5, c.S2 + 1432u, c.A1);
				}
				c.A0 = 65536u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(4, c.A0);
				}
				c.RA = 2147908476u;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				}
				rdiv(c, m);
				__j = c.S2 + 1460u;
				__si = 2;
				__ls = c.V0;
				b.WriteU32(__j, __ls);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(__si, __j, c.V0);
				}
			} else {
				// For i of 1 or more, V1 holds table[i]. A zero entry skips the division and
				// writes 0 to the output slot instead.
				c.V1 = b.ReadU32(c.S0 + 1432u);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.S0 + 1432u, c.V1);
				}
				if (c.V1 != 0u) {
					__si = 18;
					__ls = c.S2;
					by = c.S3;
					// S3 is 4*(i-1) here, so V0 is the car base plus the previous entry's offset.
					c.V0 = unchecked(__ls + by);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(2, __si, 19, c.V0, __ls, by);
					}
					c.A1 = b.ReadU32(c.V0 + 1432u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(5, c.V0 + 1432u, c.A1);
					}
					c.A0 = 65536u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(4, c.A0);
					}
					__ls = c.V1;
					@is = c.A1;
					// The divisor is the gap table[i] minus table[i-1], with unsigned wraparound.
					// For example, entries 100 and 250 give rdiv(65536, 150) for slot i.
					c.A1 = unchecked(__ls - @is);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sub(5, 3, 5, c.A1, __ls, @is);
					}
					c.RA = 2147908524u;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(31, c.RA);
					}
					rdiv(c, m);
					// Results go to car+1460+4*i, in parallel with the input table.
					__j = c.S0 + 1460u;
					__si = 2;
					__ls = c.V0;
					b.WriteU32(__j, __ls);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(__si, __j, c.V0);
					}
				} else {
					__si = 18;
					__ls = c.S2;
					@do = c.S3;
					c.V0 = unchecked(__ls + @do);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(2, __si, 19, c.V0, __ls, @do);
					}
					__j = c.S0 + 1460u;
					b.WriteU32(__j, 0u);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(0, __j, 0u);
					}
				}
			}
			// The counters advance before the test, and the loop exits when S1 reaches 7. It
			// therefore runs for i from 0 to 6, and S0 advances only when another pass follows.
			__si = 19;
			@or = c.S3;
			c.S3 = unchecked(c.S3 + 4u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(19, __si, 4, c.S3, @or);
			}
			__si = 17;
			acc = c.S1;
			c.S1 = unchecked(c.S1 + 1u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(17, __si, 1, c.S1, acc);
			}
			__si = 17;
			__ls = c.S1;
			add = c.S1;
			c.V0 = (((int)(__ls)) < 7) ? 1u : 0u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Slti(2, __si, 7, c.V0, add);
			}
			if (c.V0 == 0) {
				break;
			}
			__si = 16;
			and = c.S0;
			c.S0 = unchecked(c.S0 + 4u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(16, __si, 4, c.S0, and);
			}
		}
		__si = 16;
		cue = c.S0;
		c.S0 = unchecked(c.S0 + 4u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(16, __si, 4, c.S0, cue);
		}
		c.A0 = c.S4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 20, c.A0);
		}
		__si = 18;
		dir = c.S2;
		// S0 now becomes car+1488, the destination of the 224-byte read (56 words). It stays live
		// through the AccTable call as that builder's second argument.
		c.S0 = unchecked(c.S2 + 1488u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(16, __si, 1488, c.S0, dir);
		}
		__si = 16;
		c.A1 = c.S0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(5, __si, c.A1);
		}
		c.A2 = 224u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(6, c.A2);
		}
		c.RA = 2147908568u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		Udff_GetBuffer__FP10Udff_tInfoPci(c, m);
		c.A0 = c.S4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 20, c.A0);
		}
		c.RA = 2147908576u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		Udff_GetInt__FP10Udff_tInfo(c, m);
		c.A0 = c.S4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 20, c.A0);
		}
		// The second int goes to car+1404.
		__j = c.S2 + 1404u;
		__si = 2;
		__ls = c.V0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.V0);
		}
		c.RA = 2147908588u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		Udff_GetInt__FP10Udff_tInfo(c, m);
		c.A0 = c.S4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 20, c.A0);
		}
		// The third int goes to car+1832, and fixedmult scales it further down.
		__j = c.S2 + 1832u;
		__si = 2;
		__ls = c.V0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.V0);
		}
		c.RA = 2147908600u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		// The fourth int stays in V0 while the flag is tested and ends up at car+1836 on both
		// paths.
		Udff_GetInt__FP10Udff_tInfo(c, m);
		__si = 3;
		c.V1 = b.ReadU32(c.S2 + 608u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(3, c.S2 + 608u, c.V1);
		}
		emm = c.V1;
		// Tests the mask-8 bit of the word at car+608.
		c.V1 = ((uint)unchecked(c.V1 & 8u));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Andi(3, __si, 8, c.V1, emm);
		}
		if (c.V1 == 0) {
			__j = c.S2 + 1836u;
			__si = 2;
			__ls = c.V0;
			b.WriteU32(__j, __ls);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(__si, __j, c.V0);
			}
		} else {
			__j = c.S2 + 1836u;
			__si = 2;
			__ls = c.V0;
			b.WriteU32(__j, __ls);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(__si, __j, c.V0);
			}
			// When that bit is set, the word at car+648 is a pointer. The word it points to is
			// used as an index into a table of 32-bit words based at 2148597760 minus 3640, and
			// the entry read becomes S5. For example, index 2 reads at base+8.
			c.V0 = b.ReadU32(c.S2 + 648u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S2 + 648u, c.V0);
			}
			c.V1 = 2148597760u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(3, c.V1);
			}
			c.V0 = b.ReadU32(c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0, c.V0);
			}
			__si = 3;
			emn = c.V1;
			c.V1 = unchecked(c.V1 - 3640u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(3, __si, ((short)-3640), c.V1, emn);
			}
			emo = c.V0;
			c.V0 = unchecked(c.V0 << 2);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 2, c.V0, emo);
			}
			emp = c.V0;
			emq = c.V1;
			c.V0 = unchecked(emp + emq);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 2, 3, c.V0, emp, emq);
			}
			c.S5 = b.ReadU32(c.V0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(21, c.V0, c.S5);
			}
		}
		// func_800A48C0 is called with 92, and its V0 result becomes the AccTable builder's first
		// argument.
		c.A0 = 92u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(4, c.A0);
		}
		c.RA = 2147908656u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		func_800A48C0(c, m);
		c.A0 = c.V0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 2, c.A0);
		}
		__si = 16;
		c.A1 = c.S0;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(5, __si, c.A1);
		}
		__si = 21;
		c.A2 = c.S5;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(6, __si, c.A2);
		}
		// The other arguments are car+1488 in A1, S5 in A2 and 3 in A3.
		c.A3 = 3u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(7, c.A3);
		}
		c.RA = 2147908676u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		__23AIDataRecord_AccTable_tPci26AIDataRecord_WhichRecord_t(c, m);
		// The pointer at car+648 is read again, so that the word it points to (the same index word
		// used above) can be passed to IsNonStandardCarFile.
		c.V1 = b.ReadU32(c.S2 + 648u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(3, c.S2 + 648u, c.V1);
		}
		// The AccTable builder's result is stored at car+1712.
		__j = c.S2 + 1712u;
		__si = 2;
		__ls = c.V0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.V0);
		}
		c.A0 = b.ReadU32(c.V1);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(4, c.V1, c.A0);
		}
		c.RA = 2147908696u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		AIInit_IsNonStandardCarFile__Fi(c, m);
		// On a nonzero result, func_800A48C0(88), car+576 and 7 go to the CurveSpeedTable builder,
		// whose result is stored at car+1716. Otherwise car+1716 is written as 0.
		if (c.V0 != 0) {
			c.A0 = 88u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(4, c.A0);
			}
			c.RA = 2147908712u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			func_800A48C0(c, m);
			c.A0 = c.V0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(4, 2, c.A0);
			}
			emr = c.S2;
			c.A1 = c.S2 + 576u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(5, 18, 576, c.A1, emr);
			}
			c.A2 = 7u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(6, c.A2);
			}
			c.RA = 2147908728u;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
			__30AIDataRecord_CurveSpeedTable_tPc26AIDataRecord_WhichRecord_t(c, m);
			__j = c.S2 + 1716u;
			__si = 2;
			__ls = c.V0;
			b.WriteU32(__j, __ls);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(__si, __j, c.V0);
			}
		} else {
			__j = c.S2 + 1716u;
			b.WriteU32(__j, 0u);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(0, __j, 0u);
			}
		}
		c.A1 = 65536u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(5, c.A1);
		}
		c.A0 = b.ReadU32(c.S2 + 1832u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(4, c.S2 + 1832u, c.A0);
		}
		ems = c.A1;
		// A1 becomes 65536 OR 13107, which is 78643, about 1.2 times 65536. fixedmult receives the
		// third int from car+1832 together with this value, and its result overwrites car+1832.
		c.A1 = ((uint)unchecked(c.A1 | 13107u));
		if (Pgxp.CpuTracking) {
			PgxpCpu.Ori(5, 5, 13107, c.A1, ems);
		}
		c.RA = 2147908756u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		fixedmult(c, m);
		c.A0 = c.S4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 20, c.A0);
		}
		__j = c.S2 + 1832u;
		__si = 2;
		__ls = c.V0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.V0);
		}
		c.RA = 2147908768u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		// The fifth int goes to car+1724 and the sixth to car+1848.
		Udff_GetInt__FP10Udff_tInfo(c, m);
		c.A0 = c.S4;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Move(4, 20, c.A0);
		}
		__j = c.S2 + 1724u;
		__si = 2;
		__ls = c.V0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.V0);
		}
		c.RA = 2147908780u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		Udff_GetInt__FP10Udff_tInfo(c, m);
		__j = c.S2 + 1848u;
		__si = 2;
		__ls = c.V0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.V0);
		}
		// Writes 65536 to car+1888 and car+1912, and 0 to car+1916 and car+1920. These values are
		// set directly and are not read from the Udff data.
		c.V0 = 65536u;
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		__j = c.S2 + 1888u;
		__si = 2;
		__ls = c.V0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.V0);
		}
		__j = c.S2 + 1916u;
		b.WriteU32(__j, 0u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(0, __j, 0u);
		}
		__j = c.S2 + 1920u;
		b.WriteU32(__j, 0u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(0, __j, 0u);
		}
		__j = c.S2 + 1912u;
		__si = 2;
		__ls = c.V0;
		b.WriteU32(__j, __ls);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Sw(__si, __j, c.V0);
		}
		// Restores RA and S0 to S5 from the slots saved on entry, then drops the 48-byte frame, so
		// the caller gets its saved registers back unchanged.
		c.RA = b.ReadU32(c.SP + 40u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(31, c.SP + 40u, c.RA);
		}
		c.S5 = b.ReadU32(c.SP + 36u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(21, c.SP + 36u, c.S5);
		}
		c.S4 = b.ReadU32(c.SP + 32u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(20, c.SP + 32u, c.S4);
		}
		c.S3 = b.ReadU32(c.SP + 28u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(19, c.SP + 28u, c.S3);
		}
		c.S2 = b.ReadU32(c.SP + 24u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(18, c.SP + 24u, c.S2);
		}
		c.S1 = b.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(17, c.SP + 20u, c.S1);
		}
		c.S0 = b.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		}
		emt = c.SP;
		c.SP = unchecked(c.SP + 48u);
		if (Pgxp.CpuTracking) {
			PgxpCpu.Addi(29, 29, 48, c.SP, emt);
		}
	}
	    /// <summary>
	    /// Hook entry point for the de-init routine, using slot 227.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [HookSlot(227)]
	    public static void AIInit_DeInitAICar__FP8Car_tObj(CpuContext c, IMemory m) {
	        // A hook registered in slot 227 fully replaces the routine: it runs and returns
	        // without calling _Orig. With no hook registered, _Orig runs directly.
	        Action<CpuContext, IMemory> h = __HookSlots[227];
	        if (h != null) { h(c, m); return; }
	        AIInit_DeInitAICar__FP8Car_tObj_Orig(c, m);
	    }
}
}
