/*
 * Computes a bounding sphere for each group of points and appends the result to an output list.
 * The count at the first argument sets how many groups to visit; group i's record is reached
 * through the pointer table whose base is the word at GP+3968. For each group, the code averages
 * its points to get a centre, then finds the largest scaled squared distance from that centre to
 * any point. The radius is `fixedsqrt` of that distance shifted left by 10, then shifted right by
 * 7. Each result is written as four halfwords (x, y, z, radius) into an 8-byte slot after the
 * output's leading count word, and that count is incremented.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled {
	public static partial class nfs4_nfs4 {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalcObjectBoundingSphere__FP5GroupT0_Orig(CpuContext c, IMemory m) {
		PSMemory b = (PSMemory)m;
		uint old_sp15 = c.SP;
		c.SP = (uint)(c.SP - 64);
		if (CpuTracking) { PgxpCpu.Addi(29, 29, -64, c.SP, old_sp15); }
		b.WriteU32(c.SP + 44, (uint)c.S3);
		if (CpuTracking) { PgxpCpu.Sw(19, c.SP + 44, c.S3); }
		// S3 keeps the output base for the whole call, because its first word is the entry counter
		// incremented after each group.
		c.S3 = (uint)c.A1;
		if (CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
		b.WriteU32(c.SP + 40, (uint)c.S2);
		if (CpuTracking) { PgxpCpu.Sw(18, c.SP + 40, c.S2); }
		uint old_s335 = c.S3;
		// S2 is the x field of the current 8-byte output slot, starting at output+4; S0 below is
		// output+10, the radius field of that slot, so y and z are written at S0-4 and S0-2.
		c.S2 = (uint)(c.S3 + 4);
		if (CpuTracking) { PgxpCpu.Addi(18, 19, 4, c.S2, old_s335); }
		b.WriteU32(c.SP + 36, (uint)c.S1);
		if (CpuTracking) { PgxpCpu.Sw(17, c.SP + 36, c.S1); }
		c.S1 = (uint)(int)0;
		if (CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
		b.WriteU32(c.SP + 48, (uint)c.S4);
		if (CpuTracking) { PgxpCpu.Sw(20, c.SP + 48, c.S4); }
		// S4 holds -1, the value a down-counter reaches after its last step, and serves as the end
		// marker for both per-point loops.
		c.S4 = unchecked((uint)(int)-1);
		if (CpuTracking) { PgxpCpu.Const(20, c.S4); }
		b.WriteU32(c.SP + 32, (uint)c.S0);
		if (CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
		uint old_s348 = c.S3;
		c.S0 = (uint)(c.S3 + 10);
		if (CpuTracking) { PgxpCpu.Addi(16, 19, 10, c.S0, old_s348); }
		b.WriteU32(c.SP + 56, (uint)c.RA);
		if (CpuTracking) { PgxpCpu.Sw(31, c.SP + 56, c.RA); }
		b.WriteU32(c.SP + 52, (uint)c.S5);
		if (CpuTracking) { PgxpCpu.Sw(21, c.SP + 52, c.S5); }
		// The group count is read once at entry, so changes to it during the call do not alter the
		// number of iterations.
		c.S5 = (uint)b.ReadU32(c.A0);
		if (CpuTracking) { PgxpCpu.Lw(21, c.A0, c.S5); }
		while (true) {
		RecompOne.Runtime.Interrupts.Poll(c, m);
		uint old_s1537 = c.S1;
		uint old_s537 = c.S5;
		// A signed comparison, so a count of zero or a negative count produces no output at all.
		bool cond17 = (int)old_s1537 < (int)old_s537;
		c.V0 = (uint)(cond17 ? 1 : 0);
		if (CpuTracking) { PgxpCpu.Slt(2, 17, 21, c.V0, old_s1537, old_s537); }
		bool bcond8 = c.V0 == 0;
		if (bcond8) {
		uint old_s1560 = c.S1;
		c.V0 = (uint)(old_s1560 << 2);
		if (CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, old_s1560); }
		break;
			}
		uint old_s1568 = c.S1;
		c.V0 = (uint)(old_s1568 << 2);
		if (CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, old_s1568); }
		// The table base is reloaded on every iteration and scaled by 4 to index 32-bit pointers;
		// group 3, for example, is read from base+12.
		c.V1 = (uint)b.ReadU32(c.GP + 3968);
		if (CpuTracking) { PgxpCpu.Lw(3, c.GP + 3968, c.V1); }
		uint old_v0 = c.V0;
		uint old_v1 = c.V1;
		c.V0 = (uint)(old_v0 + old_v1);
		if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v0, old_v1); }
		c.A2 = (uint)b.ReadU32(c.V0);
		if (CpuTracking) { PgxpCpu.Lw(6, c.V0, c.A2); }
		// The byte at offset 2 is the group's point count. Points begin at offset 4 and take 8
		// bytes each, with x, y and z as signed halfwords at offsets 4, 6 and 8.
		c.A3 = (uint)b.ReadU8(c.A2 + 2);
		if (CpuTracking) { PgxpCpu.Invalidate(7); }
		uint old_a25 = c.A2;
		c.T0 = (uint)(c.A2 + 4);
		if (CpuTracking) { PgxpCpu.Addi(8, 6, 4, c.T0, old_a25); }
		// The three accumulators are reset for every group. They are 32-bit, so sums of
		// sign-extended 16-bit coordinates wrap only for very large groups.
		b.WriteU32(c.SP + 24, (uint)(int)0);
		if (CpuTracking) { PgxpCpu.Sw(0, c.SP + 24, 0); }
		b.WriteU32(c.SP + 20, (uint)(int)0);
		if (CpuTracking) { PgxpCpu.Sw(0, c.SP + 20, 0); }
		uint old_a3 = c.A3;
		c.A3 = (uint)(c.A3 - 1);
		if (CpuTracking) { PgxpCpu.Addi(7, 7, -1, c.A3, old_a3); }
		// A count of zero decrements to -1 here, which skips the summing loop and leaves all three
		// sums at zero.
		bool bcond9 = c.A3 == c.S4;
		if (bcond9) {
		b.WriteU32(c.SP + 16, (uint)(int)0);
		if (CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
		}
		else
		{
		b.WriteU32(c.SP + 16, (uint)(int)0);
		if (CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
		c.A1 = unchecked((uint)(int)-1);
		if (CpuTracking) { PgxpCpu.Const(5, c.A1); }
		uint old_a28 = c.A2;
		c.A0 = (uint)(c.A2 + 8);
		if (CpuTracking) { PgxpCpu.Addi(4, 6, 8, c.A0, old_a28); }
		// A0 walks the z field and T0 the x field; y is read at A0-2. Both pointers step 8 bytes
		// per point, and A3 counts down once per point.
		while (true) {
		RecompOne.Runtime.Interrupts.Poll(c, m);
		c.V1 = (uint)(short)b.ReadU16(c.T0);
		if (CpuTracking) { PgxpCpu.Lh(3, c.T0, c.V1); }
		c.V0 = (uint)b.ReadU32(c.SP + 16);
		if (CpuTracking) { PgxpCpu.Lw(2, c.SP + 16, c.V0); }
		uint old_t0 = c.T0;
		c.T0 = (uint)(c.T0 + 8);
		if (CpuTracking) { PgxpCpu.Addi(8, 8, 8, c.T0, old_t0); }
		uint old_v056 = c.V0;
		uint old_v157 = c.V1;
		c.V0 = (uint)(old_v056 + old_v157);
		if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v056, old_v157); }
		b.WriteU32(c.SP + 16, (uint)c.V0);
		if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
		c.V1 = (uint)(short)b.ReadU16(c.A0 - 2);
		if (CpuTracking) { PgxpCpu.Lh(3, c.A0 - 2, c.V1); }
		c.V0 = (uint)b.ReadU32(c.SP + 20);
		if (CpuTracking) { PgxpCpu.Lw(2, c.SP + 20, c.V0); }
		uint old_a366 = c.A3;
		c.A3 = (uint)(c.A3 - 1);
		if (CpuTracking) { PgxpCpu.Addi(7, 7, -1, c.A3, old_a366); }
		uint old_v067 = c.V0;
		uint old_v168 = c.V1;
		c.V0 = (uint)(old_v067 + old_v168);
		if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v067, old_v168); }
		b.WriteU32(c.SP + 20, (uint)c.V0);
		if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
		c.V1 = (uint)(short)b.ReadU16(c.A0);
		if (CpuTracking) { PgxpCpu.Lh(3, c.A0, c.V1); }
		c.V0 = (uint)b.ReadU32(c.SP + 24);
		if (CpuTracking) { PgxpCpu.Lw(2, c.SP + 24, c.V0); }
		uint old_a069 = c.A0;
		c.A0 = (uint)(c.A0 + 8);
		if (CpuTracking) { PgxpCpu.Addi(4, 4, 8, c.A0, old_a069); }
		uint old_v070 = c.V0;
		uint old_v171 = c.V1;
		c.V0 = (uint)(old_v070 + old_v171);
		if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, old_v070, old_v171); }
		// On the last point, the loop exits before storing the z sum, so the store after the loop
		// completes the final accumulation.
		bool bcond10 = c.A3 == c.A1;
		if (bcond10) {
		break;
					}
		b.WriteU32(c.SP + 24, (uint)c.V0);
		if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
				}
		b.WriteU32(c.SP + 24, (uint)c.V0);
		if (CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
			}
		// Each sum is divided by the point count with truncation toward zero; for example, x
		// values 10, 20 and 31 sum to 61, and 61/3 gives a centre x of 20.
		c.V0 = (uint)b.ReadU8(c.A2 + 2);
		if (CpuTracking) { PgxpCpu.Invalidate(2); }
		c.A1 = (uint)b.ReadU32(c.SP + 16);
		if (CpuTracking) { PgxpCpu.Lw(5, c.SP + 16, c.A1); }
		uint old_a172 = c.A1;
		uint old_v073 = c.V0;
		if (old_v073 != 0) {
		if (old_a172 == 0x80000000 && old_v073 == 0xffffffff) {
		c.LO = 0x80000000;
		c.HI = 0;
					  } else {
		c.LO = (uint)((int)old_a172 / (int)old_v073);
		c.HI = (uint)((int)old_a172 % (int)old_v073);
					  }
				  }
		if (CpuTracking) { PgxpCpu.Div(5, 2, c.HI, c.LO, old_a172, old_v073, true); }
		// With a zero count the division above is skipped, LO keeps whatever it held before, and
		// `Bios.Break` is raised ahead of its use.
		if (c.V0 == 0) { Bios.Break(c, m); }
		c.At = unchecked((uint)(int)-1);
		if (CpuTracking) { PgxpCpu.Const(1, c.At); }
		if (c.V0 != c.At) {
		c.At = 0x80000000;
		if (CpuTracking) { PgxpCpu.Lui(1, c.At); }
		} else {
		c.At = 0x80000000;
		if (CpuTracking) { PgxpCpu.Lui(1, c.At); }
		if (c.A1 == c.At) { Bios.Break(c, m); }
						  }
		// The averaged centre x replaces the sum at SP+16, and y and z follow the same pattern, so
		// the three stack words now hold the centre.
		c.A1 = (uint)c.LO;
		if (CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
		c.A0 = (uint)b.ReadU32(c.SP + 20);
		if (CpuTracking) { PgxpCpu.Lw(4, c.SP + 20, c.A0); }
		b.WriteU32(c.SP + 16, (uint)c.A1);
		if (CpuTracking) { PgxpCpu.Sw(5, c.SP + 16, c.A1); }
		c.V0 = (uint)b.ReadU8(c.A2 + 2);
		if (CpuTracking) { PgxpCpu.Invalidate(2); }
		uint old_a074 = c.A0;
		uint old_v075 = c.V0;
		if (old_v075 != 0) {
		if (old_a074 == 0x80000000 && old_v075 == 0xffffffff) {
		c.LO = 0x80000000;
		c.HI = 0;
					  } else {
		c.LO = (uint)((int)old_a074 / (int)old_v075);
		c.HI = (uint)((int)old_a074 % (int)old_v075);
					  }
				  }
		if (CpuTracking) { PgxpCpu.Div(4, 2, c.HI, c.LO, old_a074, old_v075, true); }
		if (c.V0 == 0) { Bios.Break(c, m); }
		c.At = unchecked((uint)(int)-1);
		if (CpuTracking) { PgxpCpu.Const(1, c.At); }
		if (c.V0 != c.At) {
		c.At = 0x80000000;
		if (CpuTracking) { PgxpCpu.Lui(1, c.At); }
		} else {
		c.At = 0x80000000;
		if (CpuTracking) { PgxpCpu.Lui(1, c.At); }
		if (c.A0 == c.At) { Bios.Break(c, m); }
						  }
		c.A0 = (uint)c.LO;
		if (CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
		c.V1 = (uint)b.ReadU32(c.SP + 24);
		if (CpuTracking) { PgxpCpu.Lw(3, c.SP + 24, c.V1); }
		b.WriteU32(c.SP + 20, (uint)c.A0);
		if (CpuTracking) { PgxpCpu.Sw(4, c.SP + 20, c.A0); }
		c.V0 = (uint)b.ReadU8(c.A2 + 2);
		if (CpuTracking) { PgxpCpu.Invalidate(2); }
		uint old_v176 = c.V1;
		uint old_v077 = c.V0;
		if (old_v077 != 0) {
		if (old_v176 == 0x80000000 && old_v077 == 0xffffffff) {
		c.LO = 0x80000000;
		c.HI = 0;
					  } else {
		c.LO = (uint)((int)old_v176 / (int)old_v077);
		c.HI = (uint)((int)old_v176 % (int)old_v077);
					  }
				  }
		if (CpuTracking) { PgxpCpu.Div(3, 2, c.HI, c.LO, old_v176, old_v077, true); }
		if (c.V0 == 0) { Bios.Break(c, m); }
		c.At = unchecked((uint)(int)-1);
		if (CpuTracking) { PgxpCpu.Const(1, c.At); }
		if (c.V0 != c.At) {
		c.At = 0x80000000;
		if (CpuTracking) { PgxpCpu.Lui(1, c.At); }
		} else {
		c.At = 0x80000000;
		if (CpuTracking) { PgxpCpu.Lui(1, c.At); }
		if (c.V1 == c.At) { Bios.Break(c, m); }
						  }
		c.V1 = (uint)c.LO;
		if (CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
		// The second pass walks the same points again. T3 tracks the largest squared distance
		// found so far, starting from 0, so an empty group yields a radius input of 0.
		uint old_a278 = c.A2;
		c.T0 = (uint)(c.A2 + 4);
		if (CpuTracking) { PgxpCpu.Addi(8, 6, 4, c.T0, old_a278); }
		c.T3 = (uint)(int)0;
		if (CpuTracking) { PgxpCpu.Move(11, 0, c.T3); }
		uint old_a279 = c.A2;
		c.T1 = (uint)(c.A2 + 8);
		if (CpuTracking) { PgxpCpu.Addi(9, 6, 8, c.T1, old_a279); }
		b.WriteU32(c.SP + 24, (uint)c.V1);
		if (CpuTracking) { PgxpCpu.Sw(3, c.SP + 24, c.V1); }
		// A3 is reset to the full count; the decrement at the top of the loop makes it run exactly
		// that many times.
		c.A3 = (uint)b.ReadU8(c.A2 + 2);
		if (CpuTracking) { PgxpCpu.Invalidate(7); }
		while (true) {
		RecompOne.Runtime.Interrupts.Poll(c, m);
		uint old_a380 = c.A3;
		c.A3 = (uint)(c.A3 - 1);
		if (CpuTracking) { PgxpCpu.Addi(7, 7, -1, c.A3, old_a380); }
		bool bcond11 = c.A3 == c.S4;
		if (bcond11) {
		break;
					}
		c.V0 = (uint)(short)b.ReadU16(c.T0);
		if (CpuTracking) { PgxpCpu.Lh(2, c.T0, c.V0); }
		uint old_a181 = c.A1;
		uint old_v082 = c.V0;
		c.V0 = (uint)(old_a181 - old_v082);
		if (CpuTracking) { PgxpCpu.Sub(2, 5, 2, c.V0, old_a181, old_v082); }
		uint old_v083 = c.V0;
		// Each coordinate difference is arithmetically shifted right by 6 before squaring, which
		// keeps three squares within 32 bits; for example, a difference of 640 becomes 10 and
		// squares to 100.
		c.V0 = (uint)((int)old_v083 >> 6);
		if (CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, old_v083); }
		uint old_v084 = c.V0;
		uint old_v085 = c.V0;
		long tmp_86 = (long)(int)old_v084 * (long)(int)old_v085;
		c.LO = (uint)tmp_86;
		c.HI = (uint)(tmp_86 >> 32);
		if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, old_v084, old_v085, true); }
		c.V0 = (uint)(short)b.ReadU16(c.T1 - 2);
		if (CpuTracking) { PgxpCpu.Lh(2, c.T1 - 2, c.V0); }
		c.T2 = (uint)c.LO;
		if (CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
		uint old_a487 = c.A0;
		uint old_v088 = c.V0;
		c.V0 = (uint)(old_a487 - old_v088);
		if (CpuTracking) { PgxpCpu.Sub(2, 4, 2, c.V0, old_a487, old_v088); }
		uint old_v089 = c.V0;
		c.V0 = (uint)((int)old_v089 >> 6);
		if (CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, old_v089); }
		uint old_v090 = c.V0;
		uint old_v091 = c.V0;
		long tmp_92 = (long)(int)old_v090 * (long)(int)old_v091;
		c.LO = (uint)tmp_92;
		c.HI = (uint)(tmp_92 >> 32);
		if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, old_v090, old_v091, true); }
		c.V0 = (uint)(short)b.ReadU16(c.T1);
		if (CpuTracking) { PgxpCpu.Lh(2, c.T1, c.V0); }
		// A2 is reused as a scratch register here, which is harmless because the loop relies only
		// on T0 and T1 as point pointers from this point on.
		c.A2 = (uint)c.LO;
		if (CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
		uint old_v193 = c.V1;
		uint old_v094 = c.V0;
		c.V0 = (uint)(old_v193 - old_v094);
		if (CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, old_v193, old_v094); }
		uint old_v095 = c.V0;
		c.V0 = (uint)((int)old_v095 >> 6);
		if (CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, old_v095); }
		uint old_v096 = c.V0;
		uint old_v097 = c.V0;
		long tmp_98 = (long)(int)old_v096 * (long)(int)old_v097;
		c.LO = (uint)tmp_98;
		c.HI = (uint)(tmp_98 >> 32);
		if (CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, old_v096, old_v097, true); }
		uint old_t2 = c.T2;
		uint old_a2 = c.A2;
		c.V0 = (uint)(old_t2 + old_a2);
		if (CpuTracking) { PgxpCpu.Add(2, 10, 6, c.V0, old_t2, old_a2); }
		c.T5 = (uint)c.LO;
		if (CpuTracking) { PgxpCpu.Mflo(13, c.T5, c.LO); }
		uint old_v0100 = c.V0;
		uint old_t5 = c.T5;
		// dx² + dy² + dz² in the scaled units; for example, differences of 640, 0 and 0 give 100.
		c.A2 = (uint)(old_v0100 + old_t5);
		if (CpuTracking) { PgxpCpu.Add(6, 2, 13, c.A2, old_v0100, old_t5); }
		uint old_t3 = c.T3;
		uint old_a299 = c.A2;
		// A signed comparison, so only a strictly larger sum replaces the running maximum.
		bool cond102 = (int)old_t3 < (int)old_a299;
		c.V0 = (uint)(cond102 ? 1 : 0);
		if (CpuTracking) { PgxpCpu.Slt(2, 11, 6, c.V0, old_t3, old_a299); }
		bool bcond12 = c.V0 == 0;
		if (!bcond12) {
		c.T3 = (uint)c.A2;
		if (CpuTracking) { PgxpCpu.Move(11, 6, c.T3); }
		}
		uint old_t1 = c.T1;
		c.T1 = (uint)(c.T1 + 8);
		if (CpuTracking) { PgxpCpu.Addi(9, 9, 8, c.T1, old_t1); }
		uint old_t0 = c.T0;
		c.T0 = (uint)(c.T0 + 8);
		if (CpuTracking) { PgxpCpu.Addi(8, 8, 8, c.T0, old_t0); }
			}
		// Only the halfword at the start of each accumulator word is stored, so the centre is
		// truncated to 16 bits in the output slot.
		c.V0 = (uint)b.ReadU16(c.SP + 16);
		if (CpuTracking) { PgxpCpu.Lh(2, c.SP + 16, c.V0); }
		uint old_s1103 = c.S1;
		c.S1 = (uint)(c.S1 + 1);
		if (CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, old_s1103); }
		b.WriteU16(c.S2, (ushort)c.V0);
		if (CpuTracking) { PgxpCpu.Sh(2, c.S2, c.V0); }
		c.V0 = (uint)b.ReadU16(c.SP + 20);
		if (CpuTracking) { PgxpCpu.Lh(2, c.SP + 20, c.V0); }
		uint old_t3105 = c.T3;
		// The maximum is shifted left by 10 and passed to `fixedsqrt` in A0; for example, 100
		// becomes 102400.
		c.A0 = (uint)(c.T3 << 10);
		if (CpuTracking) { PgxpCpu.Sll(4, 11, 10, c.A0, old_t3105); }
		b.WriteU16(c.S0 - 4, (ushort)c.V0);
		if (CpuTracking) { PgxpCpu.Sh(2, c.S0 - 4, c.V0); }
		c.V0 = (uint)b.ReadU16(c.SP + 24);
		if (CpuTracking) { PgxpCpu.Lh(2, c.SP + 24, c.V0); }
		uint old_s2 = c.S2;
		c.S2 = (uint)(c.S2 + 8);
		if (CpuTracking) { PgxpCpu.Addi(18, 18, 8, c.S2, old_s2); }
		b.WriteU16(c.S0 - 2, (ushort)c.V0);
		if (CpuTracking) { PgxpCpu.Sh(2, c.S0 - 2, c.V0); }
		// RA is loaded with the return address the callee expects, matching the emulated call
		// convention.
		c.RA = 0x800BB250;
		if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
		fixedsqrt(c, m);
		uint old_v0111 = c.V0;
		// The square-root result is shifted right by 7 (logically, not arithmetically) before
		// being stored as the radius halfword.
		c.V0 = (uint)(c.V0 >> 7);
		if (CpuTracking) { PgxpCpu.Srl(2, 2, 7, c.V0, old_v0111); }
		b.WriteU16(c.S0, (ushort)c.V0);
		if (CpuTracking) { PgxpCpu.Sh(2, c.S0, c.V0); }
		// The output's leading word counts the written entries; it is incremented in memory after
		// each group rather than set once at the end.
		c.V0 = (uint)b.ReadU32(c.S3);
		if (CpuTracking) { PgxpCpu.Lw(2, c.S3, c.V0); }
		uint old_s0 = c.S0;
		c.S0 = (uint)(c.S0 + 8);
		if (CpuTracking) { PgxpCpu.Addi(16, 16, 8, c.S0, old_s0); }
		uint old_v0112 = c.V0;
		c.V0 = (uint)(c.V0 + 1);
		if (CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, old_v0112); }
		b.WriteU32(c.S3, (uint)c.V0);
		if (CpuTracking) { PgxpCpu.Sw(2, c.S3, c.V0); }
		}
		// The saved registers are restored from the same offsets used on entry, and then the
		// 64-byte frame is released.
		c.RA = (uint)b.ReadU32(c.SP + 56);
		if (CpuTracking) { PgxpCpu.Lw(31, c.SP + 56, c.RA); }
		c.S5 = (uint)b.ReadU32(c.SP + 52);
		if (CpuTracking) { PgxpCpu.Lw(21, c.SP + 52, c.S5); }
		c.S4 = (uint)b.ReadU32(c.SP + 48);
		if (CpuTracking) { PgxpCpu.Lw(20, c.SP + 48, c.S4); }
		c.S3 = (uint)b.ReadU32(c.SP + 44);
		if (CpuTracking) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
		c.S2 = (uint)b.ReadU32(c.SP + 40);
		if (CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
		c.S1 = (uint)b.ReadU32(c.SP + 36);
		if (CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
		c.S0 = (uint)b.ReadU32(c.SP + 32);
		if (CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
		uint old_sp121 = c.SP;
		c.SP = (uint)(c.SP + 64);
		if (CpuTracking) { PgxpCpu.Addi(29, 29, 64, c.SP, old_sp121); }
		return;
		}
}
}
