using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
	[MethodImpl(MethodImplOptions.NoInlining)] public static void func_800C47B4_Orig(CpuContext c, IMemory m) {
		// Exit codes of the inner loop: NextFinish leaves both loops, NextRestart goes back to the
		// outer loop's decrement, and the draw codes say how S0 and A0 get the style byte before
		// the call; NextDrawChecked is the only code that is re-routed afterwards, to
		// NextDrawFromColor, NextDrawNow or NextDrawFromFlags.
		const int NextRestart = 0;
		const int NextFinish = 1;
		const int NextDrawChecked = 2;
		const int NextDrawFromFlags = 3;
		const int NextDrawFromColor = 4;
		const int NextDrawNow = 5;
		var b = (PSMemory)m;
		// These locals hold the value an operand had before it was overwritten, so each PgxpCpu
		// call can be given both the old and the new value; they live only in C# and are never
		// written through b.
		uint ___saveRegister_s0;
		uint ___saveRegister_s1;
		uint ___saveRegister_s2;
		uint ___saveRegister_s3;
		uint ___saveRegister_s4;
		uint ___saveRegister_s5;
		int temp;
		// Opens a 72-byte frame: S0 to S7, FP and RA are saved at SP+32 to SP+68 and restored from
		// the same slots at the end, and SP+16 to SP+24 serve as the outgoing stack arguments of
		// the Flare_CarShapedHalo calls.
		___saveRegister_s0 = c.SP;
		c.SP -= 72;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, ___saveRegister_s0);
		b.WriteU32(c.SP + 32, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
		c.S0 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
		b.WriteU32(c.SP + 36, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
		c.S1 = c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
		b.WriteU32(c.SP + 40, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
		// After the 72-byte drop, SP+96 is the caller's SP+24, so S2 is the seventh argument: the
		// work block that holds the matrix, translation, staged vertices and depth values for the
		// whole run.
		c.S2 = b.ReadU32(c.SP + 96);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96, c.S2);
		b.WriteU32(c.SP + 68, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
		b.WriteU32(c.SP + 64, c.FP);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64, c.FP);
		b.WriteU32(c.SP + 60, c.S7);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
		b.WriteU32(c.SP + 56, c.S6);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
		b.WriteU32(c.SP + 52, c.S5);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
		b.WriteU32(c.SP + 48, c.S4);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
		b.WriteU32(c.SP + 44, c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
		// The third and fourth arguments are parked in the caller's slots at SP+80 and SP+84
		// because A2 and A3 are overwritten by vertex arithmetic and call arguments; the loop
		// rereads them from there, and reads the fifth and sixth arguments from SP+88 and SP+92
		// the same way.
		b.WriteU32(c.SP + 80, c.A2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 80, c.A2);
		b.WriteU32(c.SP + 84, c.A3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 84, c.A3);
		// FP is the vertex table of the mesh, read from offset 16 of the third argument; each
		// vertex is three halfwords, six bytes apart.
		c.FP = b.ReadU32(c.A2 + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.A2 + 16, c.FP);
		// func_800E2538 is called with A0 = 8 before any input is read; A0 is reloaded right after
		// it, so nothing below depends on A0 surviving the call.
		c.A0 = 8;
		if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		c.RA = 2148288512;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_800E2538(c, m);
		// Words 0, 12 and 24 of the first argument become halfwords 20, 22 and 24 of the work
		// block, and the next groups follow the same pattern, so the 16-bit matrix is the
		// transpose of the 3x3 word matrix read row by row.
		c.V0 = b.ReadU32(c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
		c.V1 = b.ReadU32(c.S0 + 12);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12, c.V1);
		c.A0 = b.ReadU32(c.S0 + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24, c.A0);
		___saveRegister_s0 = c.V0;
		// The arithmetic shift by 4 divides by 16 and keeps the sign: 4096 becomes 256 and -4096
		// becomes -256; only the low 16 bits are stored.
		c.V0 = (uint)(((int)c.V0) >> 4);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, ___saveRegister_s0);
		___saveRegister_s1 = c.V1;
		c.V1 = (uint)(((int)c.V1) >> 4);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, ___saveRegister_s1);
		___saveRegister_s2 = c.A0;
		c.A0 = (uint)(((int)c.A0) >> 4);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, ___saveRegister_s2);
		b.WriteU16(c.S2 + 20, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 20, c.V0);
		b.WriteU16(c.S2 + 22, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 22, c.V1);
		b.WriteU16(c.S2 + 24, (ushort)c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S2 + 24, c.A0);
		c.V0 = b.ReadU32(c.S0 + 4);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4, c.V0);
		c.V1 = b.ReadU32(c.S0 + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16, c.V1);
		c.A0 = b.ReadU32(c.S0 + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 28, c.A0);
		___saveRegister_s3 = c.V0;
		c.V0 = (uint)(((int)c.V0) >> 4);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, ___saveRegister_s3);
		___saveRegister_s4 = c.V1;
		c.V1 = (uint)(((int)c.V1) >> 4);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, ___saveRegister_s4);
		___saveRegister_s5 = c.A0;
		c.A0 = (uint)(((int)c.A0) >> 4);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, ___saveRegister_s5);
		b.WriteU16(c.S2 + 26, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 26, c.V0);
		b.WriteU16(c.S2 + 28, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 28, c.V1);
		b.WriteU16(c.S2 + 30, (ushort)c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S2 + 30, c.A0);
		c.V1 = b.ReadU32(c.S0 + 8);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8, c.V1);
		c.A0 = b.ReadU32(c.S0 + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 20, c.A0);
		c.A1 = b.ReadU32(c.S0 + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 32, c.A1);
		// V0 still holds the value just stored at offset 26, so this negates it in place; offsets
		// 28 and 30 are read back and negated the same way, flipping the sign of the whole second
		// row. ReadU16 zero-extends, but the low 16 bits of the negation are the same either way.
		___saveRegister_s0 = c.V0;
		c.V0 = 0u - c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, ___saveRegister_s0);
		b.WriteU16(c.S2 + 26, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 26, c.V0);
		c.V0 = b.ReadU16(c.S2 + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 28, c.V0);
		___saveRegister_s1 = c.V1;
		c.V1 = (uint)(((int)c.V1) >> 4);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, ___saveRegister_s1);
		___saveRegister_s2 = c.A0;
		c.A0 = (uint)(((int)c.A0) >> 4);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, ___saveRegister_s2);
		___saveRegister_s3 = c.A1;
		c.A1 = (uint)(((int)c.A1) >> 4);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 4, c.A1, ___saveRegister_s3);
		b.WriteU16(c.S2 + 32, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 32, c.V1);
		c.V1 = b.ReadU16(c.S2 + 30);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 30, c.V1);
		___saveRegister_s4 = c.V0;
		c.V0 = 0u - c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, ___saveRegister_s4);
		b.WriteU16(c.S2 + 34, (ushort)c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S2 + 34, c.A0);
		b.WriteU16(c.S2 + 36, (ushort)c.A1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S2 + 36, c.A1);
		b.WriteU16(c.S2 + 28, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 28, c.V0);
		___saveRegister_s5 = c.V1;
		c.V1 = 0u - c.V1;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, ___saveRegister_s5);
		b.WriteU16(c.S2 + 30, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 30, c.V1);
		// The translation comes from the three words of the second argument, each shifted right
		// arithmetically by a count read from a fixed word in memory and masked to 0-31; with a
		// count of 4, 1600 becomes 100.
		c.V0 = b.ReadU32(c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
		c.V1 = 2148794368;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		c.V1 = b.ReadU32((uint)(c.V1 - 4484));
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4484, c.V1);
		___saveRegister_s0 = c.V1;
		___saveRegister_s1 = c.V0;
		c.V0 = (uint)(((int)___saveRegister_s1) >> ((int)___saveRegister_s0 & 31));
		if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)___saveRegister_s0 & 31, c.V0, ___saveRegister_s1);
		b.WriteU32(c.S2 + 40, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 40, c.V0);
		c.V0 = b.ReadU32(c.S1 + 4);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
		___saveRegister_s0 = c.V1;
		___saveRegister_s1 = c.V0;
		c.V0 = (uint)(((int)___saveRegister_s1) >> ((int)___saveRegister_s0 & 31));
		if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)___saveRegister_s0 & 31, c.V0, ___saveRegister_s1);
		// The Y term is subtracted from zero, so the translation is flipped in the same axis as
		// the negated second row.
		___saveRegister_s0 = 0;
		___saveRegister_s1 = c.V0;
		c.V0 = ___saveRegister_s0 - ___saveRegister_s1;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, ___saveRegister_s0, ___saveRegister_s1);
		b.WriteU32(c.S2 + 44, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 44, c.V0);
		c.V0 = b.ReadU32(c.S1 + 8);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8, c.V0);
		___saveRegister_s0 = c.V1;
		___saveRegister_s1 = c.V0;
		c.V0 = (uint)(((int)___saveRegister_s1) >> ((int)___saveRegister_s0 & 31));
		if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)___saveRegister_s0 & 31, c.V0, ___saveRegister_s1);
		b.WriteU32(c.S2 + 48, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 48, c.V0);
		c.RA = 2148288716;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// Called once, after the matrix and translation are in the work block and before the loop;
		// the shift count is not read again after this point.
		TrsProj_ResetTransPrecision__Fv(c, m);
		c.T0 = b.ReadU32(c.SP + 80);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 80, c.T0);
		// S5 is the face count from halfword 2 of the third argument, zero-extended, and S7 =
		// count*12 (count*2 + count, then times 4) is the byte offset just past the last 12-byte
		// face record, so faces are visited from last to first.
		c.S5 = b.ReadU16(c.T0 + 2);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(21, c.T0 + 2, c.S5);
		___saveRegister_s0 = c.S2;
		c.S6 = c.S2 + 20;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 18, 20, c.S6, ___saveRegister_s0);
		___saveRegister_s1 = c.S5;
		c.V0 = c.S5 << 1;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 1, c.V0, ___saveRegister_s1);
		___saveRegister_s0 = c.V0;
		___saveRegister_s1 = c.S5;
		c.V0 = ___saveRegister_s0 + ___saveRegister_s1;
		if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, ___saveRegister_s0, ___saveRegister_s1);
		___saveRegister_s0 = c.V0;
		c.S7 = c.V0 << 2;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 2, 2, c.S7, ___saveRegister_s0);
		// Each pass of the outer loop decrements S5 once before entering the inner loop; every
		// path that skips a face inside the inner loop does its own decrement before continuing,
		// so S5 drops by exactly one per face visited.
		while (true) {
			// Interrupts are polled at the head of both loops so that a long face list does not
			// hold off pending interrupts.
			RecompOne.Runtime.Interrupts.Poll(c, m);
			___saveRegister_s0 = c.S5;
			c.S5 = c.S5 - 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, -1, c.S5, ___saveRegister_s0);
			int next;
			while (true) {
				RecompOne.Runtime.Interrupts.Poll(c, m);
				c.V0 = 4294967295;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				// S5 reaching -1 means every face has been visited. With a count of 3, the records
				// at S7 = 24, 12 and 0 are handled with S5 = 2, 1 and 0; a count of 0 makes the
				// first check finish without touching any record.
				if (c.S5 == c.V0) {
					if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S7;
					c.S7 = (uint)(c.S7 - 12);
					if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, -12, c.S7, ___saveRegister_s0);
					next = NextFinish;
					break;
				}
				if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S7;
				c.S7 = (uint)(c.S7 - 12);
				if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, -12, c.S7, ___saveRegister_s0);
				// S3 is the current face record: the face table pointer at offset 24 of the third
				// argument plus S7, reread from the parked argument each time.
				c.T0 = b.ReadU32(c.SP + 80);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 80, c.T0);
				c.V0 = b.ReadU32(c.T0 + 24);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 24, c.V0);
				___saveRegister_s0 = c.V0;
				___saveRegister_s1 = c.S7;
				c.S3 = ___saveRegister_s0 + ___saveRegister_s1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(19, 2, 23, c.S3, ___saveRegister_s0, ___saveRegister_s1);
				// Bytes 3, 4 and 5 of the record are the three vertex indices, so a face can only
				// reach the first 256 vertices; byte loads invalidate PGXP tracking for the
				// destination register instead of passing a tracked value.
				c.V1 = b.ReadU8(c.S3 + 3);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
				c.A1 = b.ReadU8(c.S3 + 4);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
				c.A2 = b.ReadU8(c.S3 + 5);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
				c.T4 = b.ReadU32(c.S6);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S6, c.T4);
				c.T5 = b.ReadU32(c.S6 + 4);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S6 + 4, c.T5);
				// The eight words from offset 20 of the work block go into GTE control registers 0
				// to 7 (rotation in 0-4, translation in 5-7) for every face, so the projection
				// never depends on what the previous face's calls left in those registers.
				RecompOne.Runtime.Gte.WriteControl(0, c.T4);
				RecompOne.Runtime.Gte.WriteControl(1, c.T5);
				c.T4 = b.ReadU32(c.S6 + 8);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S6 + 8, c.T4);
				c.T5 = b.ReadU32(c.S6 + 12);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S6 + 12, c.T5);
				c.T6 = b.ReadU32(c.S6 + 16);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S6 + 16, c.T6);
				RecompOne.Runtime.Gte.WriteControl(2, c.T4);
				RecompOne.Runtime.Gte.WriteControl(3, c.T5);
				RecompOne.Runtime.Gte.WriteControl(4, c.T6);
				c.T4 = b.ReadU32(c.S6 + 20);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S6 + 20, c.T4);
				c.T5 = b.ReadU32(c.S6 + 24);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S6 + 24, c.T5);
				RecompOne.Runtime.Gte.WriteControl(5, c.T4);
				c.T6 = b.ReadU32(c.S6 + 28);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S6 + 28, c.T6);
				RecompOne.Runtime.Gte.WriteControl(6, c.T5);
				RecompOne.Runtime.Gte.WriteControl(7, c.T6);
				// Vertex address = FP + index*6, computed as (index*2 + index)*2; index 5 gives FP
				// + 30.
				___saveRegister_s0 = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ___saveRegister_s0);
				___saveRegister_s0 = c.V0;
				___saveRegister_s1 = c.V1;
				c.V0 = ___saveRegister_s0 + ___saveRegister_s1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ___saveRegister_s0, ___saveRegister_s1);
				___saveRegister_s0 = c.V0;
				c.V0 = c.V0 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, ___saveRegister_s0);
				___saveRegister_s0 = c.FP;
				___saveRegister_s1 = c.V0;
				c.V0 = ___saveRegister_s0 + ___saveRegister_s1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 2, c.V0, ___saveRegister_s0, ___saveRegister_s1);
				c.V1 = b.ReadU16(c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
				c.A0 = b.ReadU16(c.V0 + 2);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 2, c.A0);
				c.V0 = b.ReadU16(c.V0 + 4);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4, c.V0);
				// The three vertices are copied into 8-byte slots at offsets 172, 180 and 188 of
				// the work block (x, y, z halfwords; the fourth halfword is left as it was), so
				// they can be loaded into the GTE with word loads and passed by pointer to
				// Flare_CarShapedHalo.
				b.WriteU16(c.S2 + 176, (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 176, c.V0);
				___saveRegister_s0 = c.A1;
				c.V0 = c.A1 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, ___saveRegister_s0);
				___saveRegister_s0 = c.V0;
				___saveRegister_s1 = c.A1;
				c.V0 = ___saveRegister_s0 + ___saveRegister_s1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, ___saveRegister_s0, ___saveRegister_s1);
				___saveRegister_s0 = c.V0;
				c.V0 = c.V0 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, ___saveRegister_s0);
				___saveRegister_s0 = c.FP;
				___saveRegister_s1 = c.V0;
				c.V0 = ___saveRegister_s0 + ___saveRegister_s1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 2, c.V0, ___saveRegister_s0, ___saveRegister_s1);
				b.WriteU16(c.S2 + 172, (ushort)c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 172, c.V1);
				b.WriteU16(c.S2 + 174, (ushort)c.A0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S2 + 174, c.A0);
				c.V1 = b.ReadU16(c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
				c.A0 = b.ReadU16(c.V0 + 2);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 2, c.A0);
				c.V0 = b.ReadU16(c.V0 + 4);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4, c.V0);
				b.WriteU16(c.S2 + 184, (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 184, c.V0);
				___saveRegister_s0 = c.A2;
				c.V0 = c.A2 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, ___saveRegister_s0);
				___saveRegister_s0 = c.V0;
				___saveRegister_s1 = c.A2;
				c.V0 = ___saveRegister_s0 + ___saveRegister_s1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, ___saveRegister_s0, ___saveRegister_s1);
				___saveRegister_s0 = c.V0;
				c.V0 = c.V0 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, ___saveRegister_s0);
				___saveRegister_s0 = c.FP;
				___saveRegister_s1 = c.V0;
				c.V0 = ___saveRegister_s0 + ___saveRegister_s1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 2, c.V0, ___saveRegister_s0, ___saveRegister_s1);
				b.WriteU16(c.S2 + 180, (ushort)c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 180, c.V1);
				b.WriteU16(c.S2 + 182, (ushort)c.A0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S2 + 182, c.A0);
				c.V1 = b.ReadU16(c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
				c.A0 = b.ReadU16(c.V0 + 2);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 2, c.A0);
				c.V0 = b.ReadU16(c.V0 + 4);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4, c.V0);
				b.WriteU16(c.S2 + 190, (ushort)c.A0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S2 + 190, c.A0);
				___saveRegister_s0 = c.S2;
				c.A0 = c.S2 + 172;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 172, c.A0, ___saveRegister_s0);
				b.WriteU16(c.S2 + 188, (ushort)c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 188, c.V1);
				___saveRegister_s0 = c.S2;
				c.V1 = c.S2 + 180;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, 180, c.V1, ___saveRegister_s0);
				b.WriteU16(c.S2 + 192, (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 192, c.V0);
				___saveRegister_s0 = c.S2;
				c.V0 = c.S2 + 188;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 188, c.V0, ___saveRegister_s0);
				// Each slot fills a pair of GTE data registers, the x/y word then the z word, for
				// vertices 0, 1 and 2 in registers 0-5; these Lwc2 mirrors, like the Swc2 below,
				// run whether or not tracking is on.
				___saveRegister_s0 = b.ReadU32(c.A0);
				RecompOne.Runtime.Gte.Write(0, ___saveRegister_s0);
				PgxpCpu.Lwc2(0, c.A0, ___saveRegister_s0);
				___saveRegister_s0 = b.ReadU32(c.A0 + 4);
				RecompOne.Runtime.Gte.Write(1, ___saveRegister_s0);
				PgxpCpu.Lwc2(1, c.A0 + 4, ___saveRegister_s0);
				___saveRegister_s0 = b.ReadU32(c.V1);
				RecompOne.Runtime.Gte.Write(2, ___saveRegister_s0);
				PgxpCpu.Lwc2(2, c.V1, ___saveRegister_s0);
				___saveRegister_s0 = b.ReadU32(c.V1 + 4);
				RecompOne.Runtime.Gte.Write(3, ___saveRegister_s0);
				PgxpCpu.Lwc2(3, c.V1 + 4, ___saveRegister_s0);
				___saveRegister_s0 = b.ReadU32(c.V0);
				RecompOne.Runtime.Gte.Write(4, ___saveRegister_s0);
				PgxpCpu.Lwc2(4, c.V0, ___saveRegister_s0);
				___saveRegister_s0 = b.ReadU32(c.V0 + 4);
				RecompOne.Runtime.Gte.Write(5, ___saveRegister_s0);
				PgxpCpu.Lwc2(5, c.V0 + 4, ___saveRegister_s0);
				// RTPT projects all three vertices with the control registers just loaded, and
				// NCLIP leaves in MAC0 (data register 24) a signed value whose sign gives the
				// winding of the projected triangle; zero means the three screen points are
				// collinear.
				RecompOne.Runtime.Gte.Rtpt(12, false);
				RecompOne.Runtime.Gte.Nclip();
				___saveRegister_s0 = RecompOne.Runtime.Gte.Read(24);
				b.WriteU32(c.S2 + 68, ___saveRegister_s0);
				PgxpCpu.Swc2(24, c.S2 + 68, ___saveRegister_s0);
				// A nonzero word at offset 12 of the work block negates the NCLIP result, so the
				// opposite winding is the one treated as facing.
				c.V0 = b.ReadU32(c.S2 + 12);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 12, c.V0);
				c.V1 = b.ReadU32(c.S2 + 68);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 68, c.V1);
				if (c.V0 != 0) {
					___saveRegister_s0 = 0;
					___saveRegister_s1 = c.V1;
					c.V1 = ___saveRegister_s0 - ___saveRegister_s1;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, ___saveRegister_s0, ___saveRegister_s1);
				}
				temp = (int)c.V1;
				// Faces whose adjusted NCLIP value is zero or negative are skipped; the decrement
				// is done here because continue returns to the inner loop head, not to the outer
				// loop's decrement.
				if (temp <= 0) {
					if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S5;
					c.S5 = (uint)(c.S5 - 1);
					if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, -1, c.S5, ___saveRegister_s0);
					continue;
				}
				if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S5;
				c.S5 = (uint)(c.S5 - 1);
				if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, -1, c.S5, ___saveRegister_s0);
				if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S5;
				c.S5 = c.S5 + 1;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, ___saveRegister_s0);
				// AVSZ3 averages the three projected depths into OTZ (data register 7), which is
				// stored at offset 60 and then offset by the signed word at offset 64 of the work
				// block.
				RecompOne.Runtime.Gte.Avsz3();
				___saveRegister_s0 = RecompOne.Runtime.Gte.Read(7);
				b.WriteU32(c.S2 + 60, ___saveRegister_s0);
				PgxpCpu.Swc2(7, c.S2 + 60, ___saveRegister_s0);
				c.V1 = b.ReadU32(c.S2 + 60);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 60, c.V1);
				c.V0 = b.ReadU32(c.S2 + 64);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 64, c.V0);
				___saveRegister_s0 = c.V1;
				___saveRegister_s1 = c.V0;
				c.V1 = ___saveRegister_s0 + ___saveRegister_s1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ___saveRegister_s0, ___saveRegister_s1);
				temp = (int)c.V1;
				// A negative biased depth drops the face by leaving to the outer loop, whose
				// decrement moves on to the next record; the negative value is still written to
				// offset 60.
				if (temp < 0) {
					b.WriteU32(c.S2 + 60, c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 60, c.V1);
					next = NextRestart;
					break;
				}
				b.WriteU32(c.S2 + 60, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 60, c.V1);
				// Faces whose biased depth is greater than the word at offset 136 are skipped; a
				// depth equal to it is kept, so the accepted range is 0 to that limit inclusive.
				c.V0 = b.ReadU32(c.S2 + 136);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 136, c.V0);
				___saveRegister_s0 = c.V0;
				___saveRegister_s1 = c.V1;
				c.V0 = (int)___saveRegister_s0 < (int)___saveRegister_s1 ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, ___saveRegister_s0, ___saveRegister_s1);
				if (c.V0 != 0) {
					if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S5;
					c.S5 = (uint)(c.S5 - 1);
					if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, -1, c.S5, ___saveRegister_s0);
					continue;
				}
				if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S5;
				c.S5 = (uint)(c.S5 - 1);
				if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, -1, c.S5, ___saveRegister_s0);
				if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S5;
				c.S5 = c.S5 + 1;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, ___saveRegister_s0);
				c.T0 = b.ReadU32(c.SP + 84);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 84, c.T0);
				___saveRegister_s0 = c.T0;
				// S1 is the fourth argument with bit 6 (value 64) cleared and everything above bit
				// 15 dropped; its low byte, or on one path its second byte, becomes the style
				// passed to the call.
				c.S1 = c.T0 & 65471;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 8, (ushort)65471, c.S1, ___saveRegister_s0);
				c.T0 = b.ReadU32(c.SP + 88);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 88, c.T0);
				// A negative fifth argument skips the table test entirely and draws with the low
				// byte of S1.
				temp = (int)c.T0;
				if (temp < 0) {
					___saveRegister_s0 = c.T0;
					c.V0 = c.T0 << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, ___saveRegister_s0);
					next = NextDrawFromFlags;
					break;
				}
				___saveRegister_s0 = c.T0;
				c.V0 = c.T0 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, ___saveRegister_s0);
				// Otherwise the fifth argument indexes a table of halfwords at a fixed address:
				// entry address = base + 2040 + fifth*2, so index 3 reads base + 2046.
				c.T0 = 2148663296;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
				___saveRegister_s0 = c.T0;
				c.T0 = c.T0 + 2040;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2040, c.T0, ___saveRegister_s0);
				___saveRegister_s0 = c.V0;
				___saveRegister_s1 = c.T0;
				c.V0 = ___saveRegister_s0 + ___saveRegister_s1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, ___saveRegister_s0, ___saveRegister_s1);
				c.V0 = b.ReadU16(c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
				___saveRegister_s0 = c.V0;
				c.A0 = c.V0 << 16;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 16, c.A0, ___saveRegister_s0);
				// The signed first halfword of the face record picks one byte of that entry: zero
				// or positive takes the low byte, negative takes the high byte, sign-extended by
				// the shift by 24. For an entry with high byte 129 and low byte 2, a face value of
				// 5 gives 2 and -5 gives -127.
				c.V0 = (uint)((short)(b.ReadU16(c.S3)));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3, c.V0);
				temp = (int)c.V0;
				if (temp >= 0) {
					___saveRegister_s0 = c.A0;
					c.V1 = (uint)(((int)___saveRegister_s0) >> 16);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 16, c.V1, ___saveRegister_s0);
					___saveRegister_s0 = c.V1;
					c.V1 = c.V1 & 255;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)255, c.V1, ___saveRegister_s0);
				} else {
					___saveRegister_s0 = c.A0;
					c.V1 = (uint)(((int)___saveRegister_s0) >> 16);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 16, c.V1, ___saveRegister_s0);
					___saveRegister_s0 = c.A0;
					c.V1 = (uint)(((int)___saveRegister_s0) >> 24);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 24, c.V1, ___saveRegister_s0);
				}
				// When bit 6 of the fourth argument is clear, the chosen byte is only tested
				// against mask 129 (bits 0 and 7). When it is set and the byte lacks bit 6, the
				// byte is chosen again, by the same sign rule, from the fixed entry 48 bytes past
				// the table start (index 24) and that one is tested against 129 instead.
				c.T0 = b.ReadU32(c.SP + 84);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 84, c.T0);
				___saveRegister_s0 = c.T0;
				c.V0 = c.T0 & 64;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, (ushort)64, c.V0, ___saveRegister_s0);
				if (c.V0 == 0) {
					___saveRegister_s0 = c.V1;
					c.V0 = c.V1 & 64;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)64, c.V0, ___saveRegister_s0);
					___saveRegister_s0 = c.V1;
					c.V0 = c.V1 & 129;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)129, c.V0, ___saveRegister_s0);
				} else {
					___saveRegister_s0 = c.V1;
					c.V0 = c.V1 & 64;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)64, c.V0, ___saveRegister_s0);
					if (c.V0 != 0) {
						___saveRegister_s0 = c.V1;
						c.V0 = c.V1 & 129;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)129, c.V0, ___saveRegister_s0);
					} else {
						___saveRegister_s0 = c.V1;
						c.V0 = c.V1 & 129;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)129, c.V0, ___saveRegister_s0);
						c.T0 = 2148663296;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
						___saveRegister_s0 = c.T0;
						c.T0 = c.T0 + 2040;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 2040, c.T0, ___saveRegister_s0);
						c.V0 = b.ReadU16(c.T0 + 48);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + 48, c.V0);
						___saveRegister_s0 = c.V0;
						c.A0 = c.V0 << 16;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 16, c.A0, ___saveRegister_s0);
						c.V0 = (uint)((short)(b.ReadU16(c.S3)));
						if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3, c.V0);
						temp = (int)c.V0;
						if (temp >= 0) {
							___saveRegister_s0 = c.A0;
							c.V1 = (uint)(((int)___saveRegister_s0) >> 16);
							if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 16, c.V1, ___saveRegister_s0);
							___saveRegister_s0 = c.V1;
							c.V1 = c.V1 & 255;
							if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)255, c.V1, ___saveRegister_s0);
						} else {
							___saveRegister_s0 = c.A0;
							c.V1 = (uint)(((int)___saveRegister_s0) >> 16);
							if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 16, c.V1, ___saveRegister_s0);
							___saveRegister_s0 = c.A0;
							c.V1 = (uint)(((int)___saveRegister_s0) >> 24);
							if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 24, c.V1, ___saveRegister_s0);
						}
						___saveRegister_s0 = c.V1;
						c.V0 = c.V1 & 129;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)129, c.V0, ___saveRegister_s0);
					}
				}
				// A nonzero bit 0 or bit 7 accepts the face for drawing; V1 still holds the
				// selected byte for the style choice that follows, and a zero result skips the
				// face.
				if (c.V0 != 0) {
					next = NextDrawChecked;
					break;
				}
				if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S5;
				c.S5 = (uint)(c.S5 - 1);
				if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, -1, c.S5, ___saveRegister_s0);
			}
			// Routes the inner loop's outcome: finish ends the walk, restart moves to the next
			// face, and the draw codes fall through to the style selection below.
			if (next == NextFinish) break;
			if (next == NextRestart) continue;
			// For an accepted face whose selected byte has low two bits equal to 1, the low byte
			// of S1 is the style. Otherwise the low byte is kept only if bits 8-14 of the fourth
			// argument (mask 32512) are all clear; if any is set, S1 is shifted right by 8 and its
			// new low byte, the fourth argument's second byte, is used for both calls.
			if (next == NextDrawChecked) {
				if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S5;
				c.S5 = (uint)(c.S5 - 1);
				if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, -1, c.S5, ___saveRegister_s0);
				if (Pgxp.CpuTracking) ___saveRegister_s0 = (uint)c.S5;
				c.S5 = c.S5 + 1;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, ___saveRegister_s0);
				if (Pgxp.CpuTracking) ___saveRegister_s0 = c.V1;
				c.V1 = c.V1 & 3;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)3, c.V1, ___saveRegister_s0);
				c.V0 = 1;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (c.V1 == c.V0) {
					___saveRegister_s0 = c.S1;
					c.S0 = c.S1 & 255;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 17, (ushort)255, c.S0, ___saveRegister_s0);
					next = NextDrawFromColor;
				} else {
					___saveRegister_s0 = c.S1;
					c.S0 = c.S1 & 255;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 17, (ushort)255, c.S0, ___saveRegister_s0);
					c.T0 = b.ReadU32(c.SP + 84);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 84, c.T0);
					___saveRegister_s0 = c.T0;
					c.V0 = c.T0 & 32512;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, (ushort)32512, c.V0, ___saveRegister_s0);
					if (c.V0 == 0) {
						c.A0 = c.S0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
						next = NextDrawNow;
					} else {
						c.A0 = c.S0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
						___saveRegister_s0 = c.S1;
						c.S1 = (uint)(((int)___saveRegister_s0) >> 8);
						if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 8, c.S1, ___saveRegister_s0);
						next = NextDrawFromFlags;
					}
				}
			}
			// Reached from a negative fifth argument (S1 unshifted, so the low byte) or from the
			// shifted case above (the second byte).
			if (next == NextDrawFromFlags) {
				___saveRegister_s0 = c.S1;
				c.S0 = c.S1 & 255;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 17, (ushort)255, c.S0, ___saveRegister_s0);
			}
			// Every path except NextDrawNow, which already set A0, copies the style from S0 into
			// A0 here; S0 keeps it for the comparisons with 5 after the call.
			if (next != NextDrawNow) {
				c.A0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
			}
			// The word at offset 0 of the work block is held in S4 and replaced by the word at
			// offset 56 while the calls run, then put back after them, so the callee sees the
			// offset-56 value there while the block's own value is kept.
			c.S4 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.S2, c.S4);
			c.V0 = b.ReadU32(c.S2 + 56);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 56, c.V0);
			___saveRegister_s0 = c.S2;
			c.A1 = c.S2 + 172;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 172, c.A1, ___saveRegister_s0);
			b.WriteU32(c.S2, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
			c.V0 = (uint)((short)(b.ReadU16(c.S3)));
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3, c.V0);
			___saveRegister_s0 = c.S2;
			c.A2 = c.S2 + 180;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, 180, c.A2, ___saveRegister_s0);
			// Outgoing stack arguments: SP+16 is the face record's signed first halfword, SP+20
			// the biased depth from offset 60, SP+24 the work block; A1 to A3 point at the three
			// staged vertices.
			b.WriteU32(c.SP + 16, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
			c.V0 = b.ReadU32(c.S2 + 60);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 60, c.V0);
			___saveRegister_s0 = c.S2;
			c.A3 = c.S2 + 188;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 18, 188, c.A3, ___saveRegister_s0);
			b.WriteU32(c.SP + 24, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
			b.WriteU32(c.SP + 20, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
			c.RA = 2148289412;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			Flare_CarShapedHalo__FiP7COORD16N21siP15Draw_FlareCache(c, m);
			bool drawSecond = true;
			// The sixth argument decides whether a second call may follow: any positive value
			// allows it, -1 allows it only when the style in S0 is 5, -2 only when the style is
			// not 5, and 0 or any other negative value never does. In every allowed case A0 is
			// S1's low byte, which equals S0.
			c.T0 = b.ReadU32(c.SP + 92);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 92, c.T0);
			temp = (int)c.T0;
			if (temp > 0) {
				___saveRegister_s0 = c.S1;
				c.A0 = c.S1 & 255;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, (ushort)255, c.A0, ___saveRegister_s0);
			} else {
				___saveRegister_s0 = c.S1;
				c.A0 = c.S1 & 255;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, (ushort)255, c.A0, ___saveRegister_s0);
				c.V0 = 4294967295;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				bool colorMatched = false;
				if (c.T0 != c.V0) {
					c.V0 = 4294967294;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				} else {
					c.V0 = 4294967294;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					c.V0 = 5;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					if (c.S0 == c.V0) {
						c.V0 = 4294967294;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						colorMatched = true;
					} else {
						c.V0 = 4294967294;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					}
				}
				if (!colorMatched) {
					if (c.T0 != c.V0) {
						c.V0 = 5;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						drawSecond = false;
					} else {
						c.V0 = 5;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						if (c.S0 == c.V0) {
							___saveRegister_s0 = c.S1;
							c.A0 = c.S1 & 255;
							if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, (ushort)255, c.A0, ___saveRegister_s0);
							drawSecond = false;
						} else {
							___saveRegister_s0 = c.S1;
							c.A0 = c.S1 & 255;
							if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 17, (ushort)255, c.A0, ___saveRegister_s0);
						}
					}
				}
			}
			// Even when allowed, the second call happens only for styles below 7; it repeats the
			// first call's arguments with bit 8 of the style set, so style 3 becomes 259.
			if (drawSecond) {
				___saveRegister_s0 = c.A0;
				c.V0 = (uint)(((int)c.A0) < 7 ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)7, c.V0, ___saveRegister_s0);
				if (c.V0 != 0) {
					// The GTE control registers are loaded again from offset 20 so the second call
					// starts from the same rotation and translation as the first, whatever the
					// first call left there.
					c.T4 = b.ReadU32(c.S6);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S6, c.T4);
					c.T5 = b.ReadU32(c.S6 + 4);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S6 + 4, c.T5);
					RecompOne.Runtime.Gte.WriteControl(0, c.T4);
					RecompOne.Runtime.Gte.WriteControl(1, c.T5);
					c.T4 = b.ReadU32(c.S6 + 8);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S6 + 8, c.T4);
					c.T5 = b.ReadU32(c.S6 + 12);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S6 + 12, c.T5);
					c.T6 = b.ReadU32(c.S6 + 16);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S6 + 16, c.T6);
					RecompOne.Runtime.Gte.WriteControl(2, c.T4);
					RecompOne.Runtime.Gte.WriteControl(3, c.T5);
					RecompOne.Runtime.Gte.WriteControl(4, c.T6);
					c.T4 = b.ReadU32(c.S6 + 20);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.S6 + 20, c.T4);
					c.T5 = b.ReadU32(c.S6 + 24);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.S6 + 24, c.T5);
					RecompOne.Runtime.Gte.WriteControl(5, c.T4);
					c.T6 = b.ReadU32(c.S6 + 28);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.S6 + 28, c.T6);
					RecompOne.Runtime.Gte.WriteControl(6, c.T5);
					RecompOne.Runtime.Gte.WriteControl(7, c.T6);
					___saveRegister_s0 = c.A0;
					c.A0 = c.A0 | 256;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)256, c.A0, ___saveRegister_s0);
					___saveRegister_s0 = c.S2;
					c.A1 = c.S2 + 172;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 172, c.A1, ___saveRegister_s0);
					// The face halfword and the depth at offset 60 are read back from memory
					// rather than reused, so any change the first call made to them is what the
					// second call receives.
					c.V0 = (uint)((short)(b.ReadU16(c.S3)));
					if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3, c.V0);
					___saveRegister_s0 = c.S2;
					c.A2 = c.S2 + 180;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, 180, c.A2, ___saveRegister_s0);
					b.WriteU32(c.SP + 16, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
					c.V0 = b.ReadU32(c.S2 + 60);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 60, c.V0);
					___saveRegister_s0 = c.S2;
					c.A3 = c.S2 + 188;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 18, 188, c.A3, ___saveRegister_s0);
					b.WriteU32(c.SP + 24, c.S2);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
					b.WriteU32(c.SP + 20, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
					c.RA = 2148289584;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					Flare_CarShapedHalo__FiP7COORD16N21siP15Draw_FlareCache(c, m);
				}
			}
			// Restores the offset-0 word saved in S4 on both the one-call and two-call paths;
			// rejected faces never reach the swap, so it is only in effect across the calls.
			b.WriteU32(c.S2, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S2, c.S4);
		}
		// Reloads RA, FP and S0-S7 from the slots written on entry and releases the 72-byte frame;
		// nothing is returned in registers.
		c.RA = b.ReadU32(c.SP + 68);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
		c.FP = b.ReadU32(c.SP + 64);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64, c.FP);
		c.S7 = b.ReadU32(c.SP + 60);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
		c.S6 = b.ReadU32(c.SP + 56);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
		c.S5 = b.ReadU32(c.SP + 52);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
		c.S4 = b.ReadU32(c.SP + 48);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
		c.S3 = b.ReadU32(c.SP + 44);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
		c.S2 = b.ReadU32(c.SP + 40);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
		c.S1 = b.ReadU32(c.SP + 36);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
		c.S0 = b.ReadU32(c.SP + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
		___saveRegister_s0 = c.SP;
		c.SP = c.SP + 72;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, ___saveRegister_s0);
		return;
	}
}
