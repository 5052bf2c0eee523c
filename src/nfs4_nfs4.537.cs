/*
 * Projects one vertex through TrsProj_TransformProjectVertex and, unless bit 0x80 of the word at
 * GP+3532 is set, builds four more points from it and projects those with a second call. With the
 * bit clear, it copies a three-word triple from S1+308, multiplies its first and third words by
 * two three-word vectors in the S1 structure, and forms a front and a back centre by moving the
 * point at S1+160 along one product vector. Around each centre it writes a pair of 12-byte points
 * into S1+488..535. Each register and memory step is mirrored to PgxpCpu when CpuTracking is on.
 * Both paths end by restoring saved registers and RA from a 368-byte frame that must already be on
 * the stack, then popping it.
 */
using RecompOne;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // void func_800B2B68 ()
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800B2B68_Orig(CpuContext c, IMemory m)
    {
		// The cast throws InvalidCastException unless m is a PSMemory. All reads and writes below
		// go through b.
		PSMemory b = (PSMemory)m;
		// prev, lhs and rhs keep operand values from before a register is overwritten, so the
		// PgxpCpu call that follows gets the inputs as well as the result.
		uint prev, lhs, rhs;

		// SP does not change until the final ADDIU, so these addresses stay valid throughout.
		// Slots 200..288 are scratch space; 328..364 hold the saved registers read back at the
		// end.
		var SP_16 = c.SP + 16;
		var SP_200 = c.SP + 200;
		var SP_204 = c.SP + 204;
		var SP_208 = c.SP + 208;
		var SP_216 = c.SP + 216;
		var SP_220 = c.SP + 220;
		var SP_224 = c.SP + 224;
		var SP_232 = c.SP + 232;
		var SP_236 = c.SP + 236;
		var SP_240 = c.SP + 240;
		var SP_248 = c.SP + 248;
		var SP_252 = c.SP + 252;
		var SP_256 = c.SP + 256;
		var SP_264 = c.SP + 264;
		var SP_268 = c.SP + 268;
		var SP_272 = c.SP + 272;
		var SP_280 = c.SP + 280;
		var SP_284 = c.SP + 284;
		var SP_288 = c.SP + 288;
		var SP_328 = c.SP + 328;
		var SP_332 = c.SP + 332;
		var SP_336 = c.SP + 336;
		var SP_340 = c.SP + 340;
		var SP_344 = c.SP + 344;
		var SP_348 = c.SP + 348;
		var SP_352 = c.SP + 352;
		var SP_356 = c.SP + 356;
		var SP_360 = c.SP + 360;
		var SP_364 = c.SP + 364;

		// First projection call: A0 and A1 point into the S7 structure, A2 is 1 and A3 points at
		// the three words at S1+160. The later call passes the same A0 and A1 with A2 = 4 and A3 =
		// S1+488, where four 12-byte points are written.
		c.A0 = c.S7 + 68; // 
		// The numbers passed are MIPS register numbers (4 = a0, 23 = s7), so the tracker follows
		// the same value flow as the arithmetic on c.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, 68, c.A0, c.S7);
		c.A1 = c.S7 + 56; // 
		if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, 56, c.A1, c.S7);
		c.A2 = 0x00000001; // 
		if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
		c.A3 = c.S1 + 160; // 
		if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 160, c.A3, c.S1);
		// V0 is built in two steps, an upper half and then a signed add, and stored at SP+16. That
		// is the stack slot the MIPS calling convention uses for a fifth argument.
		c.V0 = 0x80140000; // 
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		prev = c.V0;
		c.V0 -= 0x198C; // 
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6540, c.V0, prev);
		b.WriteU32(SP_16, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
		// RA is loaded with the address after the call site, as the callee would see it. The C#
		// call itself returns normally.
		c.RA = 0x800B2B88; // /*BAL*/
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
	TrsProj_TransformProjectVertex__FP10matrixtdefP8coorddefiT1P12Draw_tVertex(c, m);
		// Only bit 0x80 of the word at GP+3532 is tested. When it is set, execution goes straight
		// to the epilogue and only the first vertex is projected.
		c.V0 = b.ReadU32(c.GP + 3532); // /*LW v0,3532(gp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3532, c.V0);
		prev = c.V0;
		c.V0 &= 0x00000080; // 
		if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, prev);
		if (c.V0 == 0x00000000)
		{ {
			// Copies the triple at S1+308..316 to SP+280..288; call its words w0, w1, w2. w1 is
			// never read afterwards.
			c.T7 = b.ReadU32(c.S1 + 308); // /*LW t7,308(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.S1 + 308, c.T7);
			c.T8 = b.ReadU32(c.S1 + 312); // /*LW t8,312(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S1 + 312, c.T8);
			c.T5 = b.ReadU32(c.S1 + 316); // /*LW t5,316(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S1 + 316, c.T5);
			b.WriteU32(SP_280, c.T7); // /*SW t7,280(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.SP + 280, c.T7);
			b.WriteU32(SP_284, c.T8); // /*SW t8,284(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 284, c.T8);
			b.WriteU32(SP_288, c.T5); // /*SW t5,288(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 288, c.T5);
			// Six fixedmult calls follow, each result returned in V0. w2 times the words at
			// S1+264, 268 and 272 go to SP+200..208 (vector A). w0 times S1+240, 244 and 248 go to
			// SP+216..224 (vector B). A0 is reloaded from the stack before each call rather than
			// trusted to survive it.
			c.A0 = b.ReadU32(SP_288); // /*LW a0,288(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 288, c.A0);
			c.A1 = b.ReadU32(c.S1 + 264); // /*LW a1,264(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 264, c.A1);
			c.RA = 0x800B2BC4; // /*BAL*/
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		fixedmult(c, m);
			c.A0 = b.ReadU32(SP_288); // /*LW a0,288(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 288, c.A0);
			b.WriteU32(SP_200, c.V0); // /*SW v0,200(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 200, c.V0);
			c.A1 = b.ReadU32(c.S1 + 268); // /*LW a1,268(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 268, c.A1);
			c.RA = 0x800B2BD8; // /*BAL*/
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		fixedmult(c, m);
			c.A0 = b.ReadU32(SP_288); // /*LW a0,288(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 288, c.A0);
			b.WriteU32(SP_204, c.V0); // /*SW v0,204(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 204, c.V0);
			c.A1 = b.ReadU32(c.S1 + 272); // /*LW a1,272(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 272, c.A1);
			c.RA = 0x800B2BEC; // /*BAL*/
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		fixedmult(c, m);
			c.A0 = b.ReadU32(SP_280); // /*LW a0,280(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 280, c.A0);
			b.WriteU32(SP_208, c.V0); // /*SW v0,208(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 208, c.V0);
			c.A1 = b.ReadU32(c.S1 + 240); // /*LW a1,240(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 240, c.A1);
			c.RA = 0x800B2C00; // /*BAL*/
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		fixedmult(c, m);
			c.A0 = b.ReadU32(SP_280); // /*LW a0,280(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 280, c.A0);
			b.WriteU32(SP_216, c.V0); // /*SW v0,216(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 216, c.V0);
			c.A1 = b.ReadU32(c.S1 + 244); // /*LW a1,244(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 244, c.A1);
			c.RA = 0x800B2C14; // /*BAL*/
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		fixedmult(c, m);
			c.A0 = b.ReadU32(SP_280); // /*LW a0,280(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 280, c.A0);
			b.WriteU32(SP_220, c.V0); // /*SW v0,220(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 220, c.V0);
			c.A1 = b.ReadU32(c.S1 + 248); // /*LW a1,248(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 248, c.A1);
			c.RA = 0x800B2C28; // /*BAL*/
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		fixedmult(c, m);
			// A0 keeps the last product, B's third word, so the else branch can store it at SP+240
			// without another load.
			c.A0 = c.V0; // /*MOVE a0,v0*/
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
			b.WriteU32(SP_224, c.V0); // /*SW v0,224(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 224, c.V0);
			// LH sign-extends the halfword at S1+2236. Only the value 20 selects the scaled path.
			c.V1 = (uint)(short)b.ReadU16(c.S1 + 2236); // /*LH v1,2236(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 2236, c.V1);
			c.V0 = 0x00000014; // 
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			if (c.V1 == c.V0)
			{ {
				c.V0 = b.ReadU32(SP_280); // /*LW v0,280(sp)*/
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 280, c.V0);
				c.A1 = b.ReadU32(c.S1 + 240); // /*LW a1,240(s1)*/
				if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 240, c.A1);
				// S0 = (w0*3 << 6) >> 8 with an arithmetic shift, i.e. 3*w0/4 rounded toward
				// negative infinity, while 3*w0 fits in 26 signed bits. Example: w0 = 4096 gives
				// 12288, then 786432, then 3072.
				c.S0 = c.V0 << 1; // /*SLL s0,v0,0x1*/
				if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, c.V0);
				lhs = c.S0;
				rhs = c.V0;
				c.S0 = lhs + rhs; // /*ADD s0,s0,v0*/
				if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
				prev = c.S0;
				c.S0 = c.S0 << 6; // /*SLL s0,s0,0x6*/
				if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 6, c.S0, prev);
				prev = c.S0;
				c.S0 = (uint)((int)c.S0 >> 8); // /*SRA s0,s0,0x8*/
				if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 8, c.S0, prev);
				c.A0 = c.S0; // /*MOVE a0,s0*/
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
				c.RA = 0x800B2C60; // /*BAL*/
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// The three products S0 times S1+240, 244 and 248 go to SP+232..240 (vector C). S0
			// serves as A0 for every call, which relies on it keeping its value across fixedmult.
			fixedmult(c, m);
				b.WriteU32(SP_232, c.V0); // /*SW v0,232(sp)*/
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 232, c.V0);
				c.A1 = b.ReadU32(c.S1 + 244); // /*LW a1,244(s1)*/
				if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 244, c.A1);
				c.A0 = c.S0; // /*MOVE a0,s0*/
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
				c.RA = 0x800B2C70; // /*BAL*/
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, m);
				b.WriteU32(SP_236, c.V0); // /*SW v0,236(sp)*/
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 236, c.V0);
				c.A1 = b.ReadU32(c.S1 + 248); // /*LW a1,248(s1)*/
				if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 248, c.A1);
				c.A0 = c.S0; // /*MOVE a0,s0*/
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
				c.RA = 0x800B2C80; // /*BAL*/
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			fixedmult(c, m);
				b.WriteU32(SP_240, c.V0); // /*SW v0,240(sp)*/
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 240, c.V0);
			} }
			else /*Branch*/
			{ {
				// Without the scaling, C is simply a copy of B, so the code after the branch can
				// read SP+232..240 the same way on both paths.
				c.V0 = b.ReadU32(SP_216); // /*LW v0,216(sp)*/
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 216, c.V0);
				c.V1 = b.ReadU32(SP_220); // /*LW v1,220(sp)*/
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 220, c.V1);
				b.WriteU32(SP_240, c.A0); // /*SW a0,240(sp)*/
				if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 240, c.A0);
				b.WriteU32(SP_232, c.V0); // /*SW v0,232(sp)*/
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 232, c.V0);
				b.WriteU32(SP_236, c.V1); // /*SW v1,236(sp)*/
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 236, c.V1);
			} }
			// Copies the point at S1+160..168, the vertex passed to the first call, to SP+248..256
			// as p0, p1, p2.
			c.T7 = b.ReadU32(c.S1 + 160); // /*LW t7,160(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.S1 + 160, c.T7);
			c.T8 = b.ReadU32(c.S1 + 164); // /*LW t8,164(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.S1 + 164, c.T8);
			c.T5 = b.ReadU32(c.S1 + 168); // /*LW t5,168(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S1 + 168, c.T5);
			b.WriteU32(SP_248, c.T7); // /*SW t7,248(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.SP + 248, c.T7);
			b.WriteU32(SP_252, c.T8); // /*SW t8,252(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(24, c.SP + 252, c.T8);
			b.WriteU32(SP_256, c.T5); // /*SW t5,256(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 256, c.T5);
			// Front centre F goes to SP+264..272: F = (p0 + A0, A1, p2 + A2). SP+252 is zeroed
			// here, so p1 never contributes and the middle word is A's alone.
			c.V1 = b.ReadU32(SP_248); // /*LW v1,248(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 248, c.V1);
			c.V0 = b.ReadU32(SP_200); // /*LW v0,200(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 200, c.V0);
			c.A0 = b.ReadU32(SP_204); // /*LW a0,204(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 204, c.A0);
			c.A1 = b.ReadU32(SP_232); // /*LW a1,232(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 232, c.A1);
			lhs = c.V1;
			rhs = c.V0;
			// ADDU and SUBU on uint wrap modulo 2^32, which gives the same bits as 32-bit
			// two's-complement arithmetic on signed values.
			c.V1 = lhs + rhs; // /*ADDU v1,v1,v0*/
			if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
			c.V0 = b.ReadU32(SP_256); // /*LW v0,256(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 256, c.V0);
			b.WriteU32(SP_268, c.A0); // /*SW a0,268(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 268, c.A0);
			c.A0 = b.ReadU32(SP_208); // /*LW a0,208(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 208, c.A0);
			b.WriteU32(SP_252, 0); // /*SW zero,252(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 252, 0);
			b.WriteU32(SP_264, c.V1); // /*SW v1,264(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 264, c.V1);
			lhs = c.V1;
			rhs = c.A1;
			c.V1 = lhs - rhs; // /*SUBU v1,v1,a1*/
			if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, lhs, rhs);
			lhs = c.V0;
			rhs = c.A0;
			c.V0 = lhs + rhs; // /*ADDU v0,v0,a0*/
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
			b.WriteU32(SP_272, c.V0); // /*SW v0,272(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 272, c.V0);
			// S1+488..496 receive F - C and S1+500..508 receive F + C. Example: F = (100, 50,
			// 200), C = (10, 0, -4) gives (90, 50, 204) then (110, 50, 196).
			b.WriteU32(c.S1 + 488, c.V1); // /*SW v1,488(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 488, c.V1);
			c.V0 = b.ReadU32(SP_268); // /*LW v0,268(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 268, c.V0);
			c.V1 = b.ReadU32(SP_236); // /*LW v1,236(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 236, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs; // /*SUBU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 492, c.V0); // /*SW v0,492(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 492, c.V0);
			c.V0 = b.ReadU32(SP_272); // /*LW v0,272(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 272, c.V0);
			c.V1 = b.ReadU32(SP_240); // /*LW v1,240(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 240, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs; // /*SUBU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 496, c.V0); // /*SW v0,496(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 496, c.V0);
			c.V0 = b.ReadU32(SP_264); // /*LW v0,264(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 264, c.V0);
			c.V1 = b.ReadU32(SP_232); // /*LW v1,232(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 232, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs + rhs; // /*ADDU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 500, c.V0); // /*SW v0,500(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 500, c.V0);
			c.V0 = b.ReadU32(SP_268); // /*LW v0,268(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 268, c.V0);
			c.V1 = b.ReadU32(SP_236); // /*LW v1,236(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 236, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs + rhs; // /*ADDU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 504, c.V0); // /*SW v0,504(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 504, c.V0);
			c.V0 = b.ReadU32(SP_272); // /*LW v0,272(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 272, c.V0);
			c.V1 = b.ReadU32(SP_240); // /*LW v1,240(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 240, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs + rhs; // /*ADDU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 508, c.V0); // /*SW v0,508(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 508, c.V0);
			// Back centre R goes to SP+264..272: R = (p0 - A0, 0 - A1, p2 - A2), the zero coming
			// from SP+252. It overwrites F, which is no longer needed.
			c.V1 = b.ReadU32(SP_248); // /*LW v1,248(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 248, c.V1);
			c.A0 = b.ReadU32(SP_200); // /*LW a0,200(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 200, c.A0);
			c.V0 = b.ReadU32(SP_252); // /*LW v0,252(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 252, c.V0);
			c.A1 = b.ReadU32(SP_204); // /*LW a1,204(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 204, c.A1);
			lhs = c.V1;
			rhs = c.A0;
			c.V1 = lhs - rhs; // /*SUBU v1,v1,a0*/
			if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
			lhs = c.V0;
			rhs = c.A1;
			c.V0 = lhs - rhs; // /*SUBU v0,v0,a1*/
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, lhs, rhs);
			b.WriteU32(SP_264, c.V1); // /*SW v1,264(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 264, c.V1);
			b.WriteU32(SP_268, c.V0); // /*SW v0,268(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 268, c.V0);
			c.V0 = b.ReadU32(SP_256); // /*LW v0,256(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 256, c.V0);
			c.A0 = b.ReadU32(SP_208); // /*LW a0,208(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 208, c.A0);
			c.A1 = b.ReadU32(SP_216); // /*LW a1,216(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 216, c.A1);
			lhs = c.V0;
			rhs = c.A0;
			c.V0 = lhs - rhs; // /*SUBU v0,v0,a0*/
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
			lhs = c.V1;
			rhs = c.A1;
			c.V1 = lhs - rhs; // /*SUBU v1,v1,a1*/
			if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, lhs, rhs);
			b.WriteU32(SP_272, c.V0); // /*SW v0,272(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 272, c.V0);
			// S1+512..520 receive R - B and S1+524..532 receive R + B. The back pair always uses
			// the unscaled B, so when the S1+2236 test matched, only the front pair is narrowed to
			// three quarters.
			b.WriteU32(c.S1 + 512, c.V1); // /*SW v1,512(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 512, c.V1);
			c.V0 = b.ReadU32(SP_268); // /*LW v0,268(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 268, c.V0);
			c.V1 = b.ReadU32(SP_220); // /*LW v1,220(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 220, c.V1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs; // /*SUBU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 516, c.V0); // /*SW v0,516(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 516, c.V0);
			c.V0 = b.ReadU32(SP_272); // /*LW v0,272(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 272, c.V0);
			c.V1 = b.ReadU32(SP_224); // /*LW v1,224(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 224, c.V1);
			// Arguments for the second projection are set up between the stores: A2 = 4 and A3 =
			// S1+488, the first of the four points just written.
			c.A2 = 0x00000004; // 
			if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs - rhs; // /*SUBU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 520, c.V0); // /*SW v0,520(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 520, c.V0);
			c.V0 = b.ReadU32(SP_264); // /*LW v0,264(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 264, c.V0);
			c.V1 = b.ReadU32(SP_216); // /*LW v1,216(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 216, c.V1);
			c.A3 = c.S1 + 488; // 
			if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 488, c.A3, c.S1);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs + rhs; // /*ADDU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 524, c.V0); // /*SW v0,524(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 524, c.V0);
			c.V0 = b.ReadU32(SP_268); // /*LW v0,268(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 268, c.V0);
			c.V1 = b.ReadU32(SP_220); // /*LW v1,220(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 220, c.V1);
			// A0 and A1 get the same S7 addresses as in the first call; the S7 register has not
			// been changed in between.
			c.A0 = c.S7 + 68; // 
			if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 23, 68, c.A0, c.S7);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs + rhs; // /*ADDU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 528, c.V0); // /*SW v0,528(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 528, c.V0);
			c.V0 = b.ReadU32(SP_272); // /*LW v0,272(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 272, c.V0);
			c.V1 = b.ReadU32(SP_224); // /*LW v1,224(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 224, c.V1);
			c.A1 = c.S7 + 56; // 
			if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 23, 56, c.A1, c.S7);
			lhs = c.V0;
			rhs = c.V1;
			c.V0 = lhs + rhs; // /*ADDU v0,v0,v1*/
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
			b.WriteU32(c.S1 + 532, c.V0); // /*SW v0,532(s1)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 532, c.V0);
			// A new fifth-argument value replaces the one stored at SP+16 before the first call.
			c.V0 = 0x80110000; // 
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			prev = c.V0;
			c.V0 += 0x7BA0; // 
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31648, c.V0, prev);
			b.WriteU32(SP_16, c.V0); // /*SW v0,16(sp)*/
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
			c.RA = 0x800B2E00; // /*BAL*/
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		TrsProj_TransformProjectVertex__FP10matrixtdefP8coorddefiT1P12Draw_tVertex(c, m);
		} }
		// Epilogue, reached from both outcomes of the flag test. It reads RA, FP and S0..S7 back
		// from SP+328..364, in the slots the frame owner used to save them.
		c.RA = b.ReadU32(SP_364); // /*LW ra,364(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 364, c.RA);
		c.FP = b.ReadU32(SP_360); // /*LW fp,360(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 360, c.FP);
		c.S7 = b.ReadU32(SP_356); // /*LW s7,356(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 356, c.S7);
		c.S6 = b.ReadU32(SP_352); // /*LW s6,352(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 352, c.S6);
		c.S5 = b.ReadU32(SP_348); // /*LW s5,348(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 348, c.S5);
		c.S4 = b.ReadU32(SP_344); // /*LW s4,344(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 344, c.S4);
		c.S3 = b.ReadU32(SP_340); // /*LW s3,340(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 340, c.S3);
		c.S2 = b.ReadU32(SP_336); // /*LW s2,336(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 336, c.S2);
		c.S1 = b.ReadU32(SP_332); // /*LW s1,332(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 332, c.S1);
		c.S0 = b.ReadU32(SP_328); // /*LW s0,328(sp)*/
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 328, c.S0);
		prev = c.SP;
		// Adding 368 releases the frame, so the caller sees its own SP again. Nothing in this
		// frame is valid after this point.
		c.SP += 368; // /*ADDIU sp,sp,368*/
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 368, c.SP, prev);
		return;
	}
}
