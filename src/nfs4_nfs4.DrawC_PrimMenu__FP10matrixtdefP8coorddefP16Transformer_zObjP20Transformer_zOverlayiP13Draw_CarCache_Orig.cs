/*
 * Builds linked output records for one triangle mesh using the GTE. When flag bit 0 is set, it
 * first projects each vertex through a matrix held at a fixed address and keeps two bytes of each
 * result. It then loads a matrix and translation built from the first two arguments, copies the
 * vertices into 8-byte scratch records, and walks the faces from last to first. A face is dropped
 * when the output cursor has reached its limit, when its projected area is not positive, or when
 * its biased depth falls outside 0 to a limit. Each surviving face gets one 32-byte record, plus
 * two 12-byte blocks when flag bit 0 is set, each pushed onto the head of a per-depth list. All
 * shared state lives in the work block S1, including the cursor and limit, the matrix, the vertex
 * records, depth values and template words.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	/// <summary>
	/// Arguments: A0 points at nine matrix words, A1 at three translation words, and A2 at the
	/// object record S3. A3 is a per-face offset table kept in S5. Two more arguments sit on the
	/// caller's stack: a flag word and the work block base. Nothing is returned; every saved
	/// register is reloaded before exit.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void DrawC_PrimMenu__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig(CpuContext c, IMemory m)
	{
		// b is the same memory viewed as PSMemory, which provides the typed reads and writes and
		// the left-word accesses used when linking records.
		PSMemory b = (PSMemory)m;
		uint prev;
		uint lhs;
		uint rhs;
		uint word;
		// finished becomes true only when the face counter runs out inside the inner loop; visible
		// is set for a face that passes every test.
		bool finished = false;
		bool visible;
		// Reserves a 48-byte frame. S0–S6 and RA are saved at offsets 16–44 and reloaded at the
		// end, and there is only that one exit path.
		uint sp = c.SP;
		c.SP -= 48;
		// Each block guarded by Pgxp.CpuTracking reports the step just done to PGXP tracking and
		// is skipped entirely when tracking is off. The values in c and memory always come from
		// the lines before it.
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PgxpCpu.Reg.SP, PgxpCpu.Reg.SP, -48, c.SP, sp);
		}

		b.WriteU32(c.SP + 32, c.S4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.S4, c.SP + 32, c.S4);
		}

		// Under the MIPS calling convention the caller's SP+16 holds the fifth argument, which is
		// SP+64 after the 48-byte drop. S4 is used only as flag bits 0 and 1.
		c.S4 = b.ReadU32(c.SP + 64);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.S4, c.SP + 64, c.S4);
		}

		b.WriteU32(c.SP + 20, c.S1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.S1, c.SP + 20, c.S1);
		}

		// The sixth argument, at the caller's SP+20, is the base of the work block S1 that every
		// later step reads and writes.
		c.S1 = b.ReadU32(c.SP + 68);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.S1, c.SP + 68, c.S1);
		}

		b.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.S0, c.SP + 16, c.S0);
		}

		// S0 keeps the first argument: nine words of a 3x3 matrix read at offsets 0 to 32. S0 is
		// reused later, inside the face loop, once these reads are done.
		c.S0 = c.A0;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(PgxpCpu.Reg.S0, PgxpCpu.Reg.A0, c.S0);
		}

		b.WriteU32(c.SP + 24, c.S2);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.S2, c.SP + 24, c.S2);
		}

		// S2 keeps the second argument, whose three words at 0, 4 and 8 become the translation; S2
		// is repointed at a table after that.
		c.S2 = c.A1;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(PgxpCpu.Reg.S2, PgxpCpu.Reg.A1, c.S2);
		}

		b.WriteU32(c.SP + 28, c.S3);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.S3, c.SP + 28, c.S3);
		}

		// S3 is the object record: halfword counts at +0 (vertices) and +2 (faces), and pointers
		// at +16, +20 and +24.
		c.S3 = c.A2;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Move(PgxpCpu.Reg.S3, PgxpCpu.Reg.A2, c.S3);
		}

		b.WriteU32(c.SP + 36, c.S5);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.S5, c.SP + 36, c.S5);
		}

		b.WriteU32(c.SP + 44, c.RA);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.RA, c.SP + 44, c.RA);
		}

		b.WriteU32(c.SP + 40, c.S6);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.S6, c.SP + 40, c.S6);
		}

		// V1 is the pointer at S3+20, used as the vertex array for the first pass only.
		c.V1 = b.ReadU32(c.S3 + 20);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S3 + 20, c.V1);
		}

		prev = c.S4;
		c.V0 = c.S4 & 1u;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.S4, 1, c.V0, prev);
		}

		// Bit 0 of the flags selects the per-vertex pass here and the two extra 12-byte blocks per
		// face later. S5 gets the fourth argument on both branches because the face loop indexes
		// it either way.
		if (c.V0 == 0U)
		{
			c.S5 = c.A3;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(PgxpCpu.Reg.S5, PgxpCpu.Reg.A3, c.S5);
			}
		}
		else
		{
			c.S5 = c.A3;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(PgxpCpu.Reg.S5, PgxpCpu.Reg.A3, c.S5);
			}

			c.A3 = c.V1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(PgxpCpu.Reg.A3, PgxpCpu.Reg.V1, c.A3);
			}

			// Loads eight words from a fixed address into GTE control registers 0–7, the rotation
			// matrix and translation vector that the matrix-vector operation below uses.
			c.S6 = 2148663296;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(PgxpCpu.Reg.S6, c.S6);
			}

			prev = c.S6;
			c.S6 += 2008;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.S6, PgxpCpu.Reg.S6, 2008, c.S6, prev);
			}

			c.T4 = b.ReadU32(c.S6);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PgxpCpu.Reg.T4, c.S6, c.T4);
			}

			c.T5 = b.ReadU32(c.S6 + 4);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S6 + 4, c.T5);
			}

			Gte.WriteControl(0, c.T4);

			Gte.WriteControl(1, c.T5);

			c.T4 = b.ReadU32(c.S6 + 8);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PgxpCpu.Reg.T4, c.S6 + 8, c.T4);
			}

			c.T5 = b.ReadU32(c.S6 + 12);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S6 + 12, c.T5);
			}

			c.T6 = b.ReadU32(c.S6 + 16);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PgxpCpu.Reg.T6, c.S6 + 16, c.T6);
			}

			Gte.WriteControl(2, c.T4);

			Gte.WriteControl(3, c.T5);

			Gte.WriteControl(4, c.T6);

			c.S6 = 2148663296;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(PgxpCpu.Reg.S6, c.S6);
			}

			prev = c.S6;
			c.S6 += 2008;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.S6, PgxpCpu.Reg.S6, 2008, c.S6, prev);
			}

			c.T4 = b.ReadU32(c.S6 + 20);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PgxpCpu.Reg.T4, c.S6 + 20, c.T4);
			}

			c.T5 = b.ReadU32(c.S6 + 24);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S6 + 24, c.T5);
			}

			Gte.WriteControl(5, c.T4);

			c.T6 = b.ReadU32(c.S6 + 28);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(PgxpCpu.Reg.T6, c.S6 + 28, c.T6);
			}

			Gte.WriteControl(6, c.T5);

			Gte.WriteControl(7, c.T6);

			// T8 is the vertex count, read zero-extended. The loop stops when the decrement
			// reaches 0xFFFFFFFF (T2), so a count of N runs exactly N passes and 0 runs none.
			c.T8 = b.ReadU16(c.S3);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(PgxpCpu.Reg.T8, c.S3, c.T8);
			}

			c.T2 = 4294967295;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Const(PgxpCpu.Reg.T2, c.T2);
			}

			// T1 points at a three-halfword staging vector at S1+172, and T0 at the three result
			// words at S1+156. A2 starts at S1+215, byte 7 of vertex record 0; records are 8 bytes
			// each from S1+208.
			prev = c.S1;
			c.T1 = c.S1 + 172;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.T1, PgxpCpu.Reg.S1, 172, c.T1, prev);
			}

			prev = c.S1;
			c.T0 = c.S1 + 156;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.T0, PgxpCpu.Reg.S1, 156, c.T0, prev);
			}

			prev = c.S1;
			c.A2 = c.S1 + 215;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.A2, PgxpCpu.Reg.S1, 215, c.A2, prev);
			}

			prev = c.A3;
			c.A1 = c.A3 + 4;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.A1, PgxpCpu.Reg.A3, 4, c.A1, prev);
			}

			// Each pass transforms one 6-byte vertex and stores two bytes of the result into bytes
			// 6 and 7 of that vertex's 8-byte record. The second pass fills bytes 0–5 of the same
			// records.
			while (true)
			{
				// Interrupts.Poll runs at the top of every loop pass, here and in each later loop.
				Interrupts.Poll(c, m);

				prev = c.T8;
				c.T8 -= 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, -1, c.T8, prev);
				}

				if (c.T8 == c.T2)
				{
					break;
				}

				c.V0 = b.ReadU16(c.A3);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.V0, c.A3, c.V0);
				}

				// A1 runs 4 bytes ahead of A3, so A1-2 and A1 are the y and z halfwords of the
				// vertex at A3; both pointers step by 6.
				c.V1 = b.ReadU16(c.A1 - 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.V1, c.A1 - 2, c.V1);
				}

				c.A0 = b.ReadU16(c.A1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.A0, c.A1, c.A0);
				}

				// The vertex is staged in memory so the GTE can take it as two words: x and y in
				// VXY0, z in VZ0.
				b.WriteU16(c.S1 + 172, (ushort)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(PgxpCpu.Reg.V0, c.S1 + 172, c.V0);
				}

				b.WriteU16(c.S1 + 174, (ushort)c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(PgxpCpu.Reg.V1, c.S1 + 174, c.V1);
				}

				b.WriteU16(c.S1 + 176, (ushort)c.A0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(PgxpCpu.Reg.A0, c.S1 + 176, c.A0);
				}

				word = b.ReadU32(c.T1);
				Gte.Write(0, word);
				PgxpCpu.Lwc2(0, c.T1, word);

				word = b.ReadU32(c.T1 + 4);
				Gte.Write(1, word);
				PgxpCpu.Lwc2(1, c.T1 + 4, word);

				// Multiplies the loaded vector by the loaded matrix. Data registers 25–27
				// (MAC1–MAC3) hold the x, y and z results, which are stored at S1+156, S1+160 and
				// S1+164.
				Gte.MvmvaOp(12, false, 0, 0, 0);

				word = Gte.Read(25);
				b.WriteU32(c.T0, word);
				PgxpCpu.Swc2(25, c.T0, word);

				word = Gte.Read(26);
				b.WriteU32(c.T0 + 4, word);
				PgxpCpu.Swc2(26, c.T0 + 4, word);

				word = Gte.Read(27);
				b.WriteU32(c.T0 + 8, word);
				PgxpCpu.Swc2(27, c.T0 + 8, word);

				c.V0 = b.ReadU32(c.S1 + 164);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 164, c.V0);
				}

				c.V1 = b.ReadU32(c.S1 + 156);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 156, c.V1);
				}

				// The z result is made non-negative before its low byte is kept. Example: MAC3 =
				// -300 becomes 300 (0x12C), and the stored byte is 44.
				if ((int)c.V0 < 0)
				{
					lhs = 0U;
					rhs = c.V0;
					c.V0 = lhs - rhs;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sub(PgxpCpu.Reg.V0, PgxpCpu.Reg.Zero, PgxpCpu.Reg.V0, c.V0, lhs, rhs);
					}
				}

				prev = c.A1;
				c.A1 += 6;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.A1, PgxpCpu.Reg.A1, 6, c.A1, prev);
				}

				prev = c.A3;
				c.A3 += 6;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.A3, PgxpCpu.Reg.A3, 6, c.A3, prev);
				}

				// Byte 6 of record i (S1+214+8i) takes the low byte of the x result, and byte 7
				// takes the low byte of |z|. When flag bit 0 is clear these bytes are not written,
				// and they are only read later under the same flag.
				b.WriteU8(c.A2 - 1, (byte)c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A2 - 1, c.V1);
				}

				b.WriteU8(c.A2, (byte)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A2, c.V0);
				}

				prev = c.A2;
				c.A2 += 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.A2, PgxpCpu.Reg.A2, 8, c.A2, prev);
				}
			}
		}

		// Calls func_800E2538 with A0 = 8; RA holds the fixed return address the callee sees. The
		// arguments were moved into S registers first because those are callee-saved under the
		// calling convention.
		c.A0 = 8;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(PgxpCpu.Reg.A0, c.A0);
		}

		c.RA = 2148286816;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(PgxpCpu.Reg.RA, c.RA);
		}

		func_800E2538(c, m);

		// Builds nine matrix halfwords at S1+20. The entry at row r, column c (S1+20+2*(3r+c)) is
		// the first argument's word 3c+r shifted right by 4. The result is the transpose scaled by
		// 1/16.
		c.V0 = b.ReadU32(c.S0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S0, c.V0);
		}

		c.V1 = b.ReadU32(c.S0 + 12);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S0 + 12, c.V1);
		}

		c.A0 = b.ReadU32(c.S0 + 24);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.A0, c.S0 + 24, c.A0);
		}

		prev = c.V0;
		// The shift is arithmetic, so the sign is kept. Example: 4096 becomes 256 and -4096
		// becomes -256.
		c.V0 = (uint)((int)c.V0 >> 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, 4, c.V0, prev);
		}

		prev = c.V1;
		c.V1 = (uint)((int)c.V1 >> 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, 4, c.V1, prev);
		}

		prev = c.A0;
		c.A0 = (uint)((int)c.A0 >> 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.A0, PgxpCpu.Reg.A0, 4, c.A0, prev);
		}

		b.WriteU16(c.S1 + 20, (ushort)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.V0, c.S1 + 20, c.V0);
		}

		b.WriteU16(c.S1 + 22, (ushort)c.V1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.V1, c.S1 + 22, c.V1);
		}

		b.WriteU16(c.S1 + 24, (ushort)c.A0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.A0, c.S1 + 24, c.A0);
		}

		c.V0 = b.ReadU32(c.S0 + 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S0 + 4, c.V0);
		}

		c.V1 = b.ReadU32(c.S0 + 16);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S0 + 16, c.V1);
		}

		c.A0 = b.ReadU32(c.S0 + 28);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.A0, c.S0 + 28, c.A0);
		}

		prev = c.V0;
		c.V0 = (uint)((int)c.V0 >> 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, 4, c.V0, prev);
		}

		prev = c.V1;
		c.V1 = (uint)((int)c.V1 >> 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, 4, c.V1, prev);
		}

		prev = c.A0;
		c.A0 = (uint)((int)c.A0 >> 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.A0, PgxpCpu.Reg.A0, 4, c.A0, prev);
		}

		b.WriteU16(c.S1 + 26, (ushort)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.V0, c.S1 + 26, c.V0);
		}

		b.WriteU16(c.S1 + 28, (ushort)c.V1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.V1, c.S1 + 28, c.V1);
		}

		b.WriteU16(c.S1 + 30, (ushort)c.A0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.A0, c.S1 + 30, c.A0);
		}

		c.V1 = b.ReadU32(c.S0 + 8);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S0 + 8, c.V1);
		}

		c.A0 = b.ReadU32(c.S0 + 20);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.A0, c.S0 + 20, c.A0);
		}

		c.A1 = b.ReadU32(c.S0 + 32);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.A1, c.S0 + 32, c.A1);
		}

		// The middle row is negated. S1+26 becomes -(word 1 >> 4), overwriting the unnegated value
		// stored there just before.
		lhs = 0U;
		rhs = c.V0;
		c.V0 = lhs - rhs;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sub(PgxpCpu.Reg.V0, PgxpCpu.Reg.Zero, PgxpCpu.Reg.V0, c.V0, lhs, rhs);
		}

		b.WriteU16(c.S1 + 26, (ushort)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.V0, c.S1 + 26, c.V0);
		}

		// Reads back S1+28 (word 4 >> 4) to negate it. The read is zero-extended, but only the low
		// 16 bits are stored again, so the negated halfword is still exact.
		c.V0 = b.ReadU16(c.S1 + 28);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lh(PgxpCpu.Reg.V0, c.S1 + 28, c.V0);
		}

		prev = c.V1;
		c.V1 = (uint)((int)c.V1 >> 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, 4, c.V1, prev);
		}

		prev = c.A0;
		c.A0 = (uint)((int)c.A0 >> 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.A0, PgxpCpu.Reg.A0, 4, c.A0, prev);
		}

		prev = c.A1;
		c.A1 = (uint)((int)c.A1 >> 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.A1, PgxpCpu.Reg.A1, 4, c.A1, prev);
		}

		b.WriteU16(c.S1 + 32, (ushort)c.V1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.V1, c.S1 + 32, c.V1);
		}

		// S1+30 is read back the same way so the third entry of the middle row can be negated at
		// the end.
		c.V1 = b.ReadU16(c.S1 + 30);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lh(PgxpCpu.Reg.V1, c.S1 + 30, c.V1);
		}

		lhs = 0U;
		rhs = c.V0;
		c.V0 = lhs - rhs;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sub(PgxpCpu.Reg.V0, PgxpCpu.Reg.Zero, PgxpCpu.Reg.V0, c.V0, lhs, rhs);
		}

		b.WriteU16(c.S1 + 34, (ushort)c.A0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.A0, c.S1 + 34, c.A0);
		}

		b.WriteU16(c.S1 + 36, (ushort)c.A1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.A1, c.S1 + 36, c.A1);
		}

		b.WriteU16(c.S1 + 28, (ushort)c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.V0, c.S1 + 28, c.V0);
		}

		lhs = 0U;
		rhs = c.V1;
		c.V1 = lhs - rhs;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sub(PgxpCpu.Reg.V1, PgxpCpu.Reg.Zero, PgxpCpu.Reg.V1, c.V1, lhs, rhs);
		}

		b.WriteU16(c.S1 + 30, (ushort)c.V1);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sh(PgxpCpu.Reg.V1, c.S1 + 30, c.V1);
		}

		// Translation words at S1+40, 44 and 48 are the second argument's three words, each
		// shifted right (arithmetic) by the low five bits of a global word. The middle word is
		// negated to match the negated matrix row. Example: shift 4 with 800, 320, -160 gives 50,
		// -20, -10.
		c.V0 = b.ReadU32(c.S2);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S2, c.V0);
		}

		c.V1 = 2148794368;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lui(PgxpCpu.Reg.V1, c.V1);
		}

		c.V1 = b.ReadU32(c.V1 - 4484);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V1, c.V1 - 4484, c.V1);
		}

		lhs = c.V1;
		rhs = c.V0;
		c.V0 = (uint)((int)rhs >> ((int)lhs & 31));
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, (int)lhs & 31, c.V0, rhs);
		}

		b.WriteU32(c.S1 + 40, c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.V0, c.S1 + 40, c.V0);
		}

		c.V0 = b.ReadU32(c.S2 + 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S2 + 4, c.V0);
		}

		lhs = c.V1;
		rhs = c.V0;
		c.V0 = (uint)((int)rhs >> ((int)lhs & 31));
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, (int)lhs & 31, c.V0, rhs);
		}

		lhs = 0U;
		rhs = c.V0;
		c.V0 = lhs - rhs;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sub(PgxpCpu.Reg.V0, PgxpCpu.Reg.Zero, PgxpCpu.Reg.V0, c.V0, lhs, rhs);
		}

		b.WriteU32(c.S1 + 44, c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.V0, c.S1 + 44, c.V0);
		}

		c.V0 = b.ReadU32(c.S2 + 8);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S2 + 8, c.V0);
		}

		lhs = c.V1;
		rhs = c.V0;
		c.V0 = (uint)((int)rhs >> ((int)lhs & 31));
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sra(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, (int)lhs & 31, c.V0, rhs);
		}

		b.WriteU32(c.S1 + 48, c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sw(PgxpCpu.Reg.V0, c.S1 + 48, c.V0);
		}

		c.RA = 2148287020;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(PgxpCpu.Reg.RA, c.RA);
		}

		// Called after the matrix and translation are written and before they are loaded into the
		// GTE below.
		TrsProj_ResetTransPrecision__Fv(c, m);

		prev = c.S1;
		c.V0 = c.S1 + 20;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PgxpCpu.Reg.V0, PgxpCpu.Reg.S1, 20, c.V0, prev);
		}

		// Loads the eight words S1+20 to S1+48 into GTE control registers 0–7. Five words carry
		// the nine matrix halfwords, whose tenth halfword at S1+38 this method never writes; three
		// carry the translation.
		c.T4 = b.ReadU32(c.V0);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.T4, c.V0, c.T4);
		}

		c.T5 = b.ReadU32(c.V0 + 4);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.T5, c.V0 + 4, c.T5);
		}

		Gte.WriteControl(0, c.T4);

		Gte.WriteControl(1, c.T5);

		c.T4 = b.ReadU32(c.V0 + 8);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.T4, c.V0 + 8, c.T4);
		}

		c.T5 = b.ReadU32(c.V0 + 12);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.T5, c.V0 + 12, c.T5);
		}

		c.T6 = b.ReadU32(c.V0 + 16);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.T6, c.V0 + 16, c.T6);
		}

		Gte.WriteControl(2, c.T4);

		Gte.WriteControl(3, c.T5);

		Gte.WriteControl(4, c.T6);

		c.T4 = b.ReadU32(c.V0 + 20);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.T4, c.V0 + 20, c.T4);
		}

		c.T5 = b.ReadU32(c.V0 + 24);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.T5, c.V0 + 24, c.T5);
		}

		Gte.WriteControl(5, c.T4);

		c.T6 = b.ReadU32(c.V0 + 28);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.T6, c.V0 + 28, c.T6);
		}

		Gte.WriteControl(6, c.T5);

		Gte.WriteControl(7, c.T6);

		prev = c.S1;
		// Second pass: copies each vertex's x, y and z halfwords from the array at S3+16 into
		// bytes 0–5 of its record at S1+208+8i. It uses the same count at S3+0 and the same
		// count-down test.
		c.T0 = c.S1 + 208;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PgxpCpu.Reg.T0, PgxpCpu.Reg.S1, 208, c.T0, prev);
		}

		c.T1 = 4294967295;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Const(PgxpCpu.Reg.T1, c.T1);
		}

		prev = c.S1;
		c.A2 = c.S1 + 212;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PgxpCpu.Reg.A2, PgxpCpu.Reg.S1, 212, c.A2, prev);
		}

		c.A3 = b.ReadU32(c.S3 + 16);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.A3, c.S3 + 16, c.A3);
		}

		c.T8 = b.ReadU16(c.S3);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lh(PgxpCpu.Reg.T8, c.S3, c.T8);
		}

		prev = c.A3;
		c.A1 = c.A3 + 4;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PgxpCpu.Reg.A1, PgxpCpu.Reg.A3, 4, c.A1, prev);
		}

		while (true)
		{
			Interrupts.Poll(c, m);

			prev = c.T8;
			c.T8 -= 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, -1, c.T8, prev);
			}

			if (c.T8 == c.T1)
			{
				// V0 must hold this base after the loop. Both exits set it, so a zero vertex count
				// still leaves it correct for S2 below.
				c.V0 = 2148663296;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lui(PgxpCpu.Reg.V0, c.V0);
				}
				break;
			}

			c.V0 = 2148663296;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lui(PgxpCpu.Reg.V0, c.V0);
			}

			c.V0 = b.ReadU16(c.A1 - 2);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(PgxpCpu.Reg.V0, c.A1 - 2, c.V0);
			}

			c.A0 = b.ReadU16(c.A1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(PgxpCpu.Reg.A0, c.A1, c.A0);
			}

			prev = c.A1;
			c.A1 += 6;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.A1, PgxpCpu.Reg.A1, 6, c.A1, prev);
			}

			c.V1 = b.ReadU16(c.A3);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(PgxpCpu.Reg.V1, c.A3, c.V1);
			}

			prev = c.A3;
			c.A3 += 6;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.A3, PgxpCpu.Reg.A3, 6, c.A3, prev);
			}

			b.WriteU16(c.T0, (ushort)c.V1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sh(PgxpCpu.Reg.V1, c.T0, c.V1);
			}

			b.WriteU16(c.A2 - 2, (ushort)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sh(PgxpCpu.Reg.V0, c.A2 - 2, c.V0);
			}

			b.WriteU16(c.A2, (ushort)c.A0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sh(PgxpCpu.Reg.A0, c.A2, c.A0);
			}

			prev = c.A2;
			c.A2 += 8;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.A2, PgxpCpu.Reg.A2, 8, c.A2, prev);
			}

			prev = c.T0;
			c.T0 += 8;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.T0, PgxpCpu.Reg.T0, 8, c.T0, prev);
			}
		}

		// T8 is the face count from S3+2, and T9 = count*3*4 is the byte offset just past the last
		// 12-byte face record. Faces are visited from last to first as T9 drops by 12.
		c.T8 = b.ReadU16(c.S3 + 2);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lh(PgxpCpu.Reg.T8, c.S3 + 2, c.T8);
		}

		prev = c.V0;
		// S2 now points at a fixed table of halfwords indexed by byte 2 of each face; the second
		// argument is no longer needed.
		c.S2 = c.V0 + 2040;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PgxpCpu.Reg.S2, PgxpCpu.Reg.V0, 2040, c.S2, prev);
		}

		prev = c.T8;
		c.V0 = c.T8 << 1;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sll(PgxpCpu.Reg.V0, PgxpCpu.Reg.T8, 1, c.V0, prev);
		}

		lhs = c.V0;
		rhs = c.T8;
		c.V0 = lhs + rhs;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Add(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.T8, c.V0, lhs, rhs);
		}

		prev = c.V0;
		c.T9 = c.V0 << 2;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Sll(PgxpCpu.Reg.T9, PgxpCpu.Reg.V0, 2, c.T9, prev);
		}

		// The outer loop decrements T8 once per face. The inner loop either breaks with visible
		// set, breaks with finished set when T8 reaches -1, or drops the face by decrementing T8
		// itself and moving on. Either way each face costs exactly one decrement.
		while (true)
		{
			Interrupts.Poll(c, m);

			prev = c.T8;
			c.T8 -= 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, -1, c.T8, prev);
			}

			visible = false;
			while (true)
			{
				Interrupts.Poll(c, m);

				c.V0 = 4294967295;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(PgxpCpu.Reg.V0, c.V0);
				}

				if (c.T8 == c.V0)
				{
					prev = c.T9;
					c.T9 -= 12;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(PgxpCpu.Reg.T9, PgxpCpu.Reg.T9, -12, c.T9, prev);
					}
					finished = true;
					break;
				}

				prev = c.T9;
				c.T9 -= 12;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T9, PgxpCpu.Reg.T9, -12, c.T9, prev);
				}

				// T0 is the face record. The halfword at 0 holds flag bits, byte 2 is a table
				// index, bytes 3–5 are the three vertex indices, and offsets 6–11 hold per-vertex
				// values.
				c.V0 = b.ReadU32(c.S3 + 24);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S3 + 24, c.V0);
				}

				c.V1 = b.ReadU32(c.S1 + 8);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 8, c.V1);
				}

				lhs = c.V0;
				rhs = c.T9;
				c.T0 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T0, PgxpCpu.Reg.V0, PgxpCpu.Reg.T9, c.T0, lhs, rhs);
				}

				c.T2 = b.ReadU8(c.T0 + 3);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T2);
				}

				c.T1 = b.ReadU8(c.T0 + 4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T1);
				}

				c.V0 = b.ReadU32(c.S1 + 4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 4, c.V0);
				}

				c.A2 = b.ReadU8(c.T0 + 5);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.A2);
				}

				// Faces are handled only while the output cursor at S1+4 is below the limit at
				// S1+8 (unsigned compare). Once it is not, each remaining face is dropped until
				// the count runs out.
				lhs = c.V0;
				rhs = c.V1;
				c.V0 = (uint)(lhs < rhs ? 1 : 0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sltu(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.V1, c.V0, lhs, rhs);
				}

				if (c.V0 == 0U)
				{
					prev = c.T8;
					c.T8 -= 1;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, -1, c.T8, prev);
					}
					continue;
				}

				prev = c.T8;
				c.T8 -= 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, -1, c.T8, prev);
				}

				prev = c.T8;
				c.T8 += 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, 1, c.T8, prev);
				}

				prev = c.T2;
				// Vertex indices become record addresses S1 + 8*index. Records are read at +208 (x
				// and y) and +212, where only the low halfword is z and the high half holds the
				// first pass's two bytes.
				c.T2 = c.T2 << 3;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T2, PgxpCpu.Reg.T2, 3, c.T2, prev);
				}

				lhs = c.T2;
				rhs = c.S1;
				c.T2 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T2, PgxpCpu.Reg.T2, PgxpCpu.Reg.S1, c.T2, lhs, rhs);
				}

				prev = c.T1;
				c.T1 = c.T1 << 3;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T1, PgxpCpu.Reg.T1, 3, c.T1, prev);
				}

				lhs = c.T1;
				rhs = c.S1;
				c.T1 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T1, PgxpCpu.Reg.T1, PgxpCpu.Reg.S1, c.T1, lhs, rhs);
				}

				prev = c.A2;
				c.A2 = c.A2 << 3;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.A2, PgxpCpu.Reg.A2, 3, c.A2, prev);
				}

				lhs = c.A2;
				rhs = c.S1;
				c.A2 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.A2, PgxpCpu.Reg.A2, PgxpCpu.Reg.S1, c.A2, lhs, rhs);
				}

				word = b.ReadU32(c.T2 + 208);
				Gte.Write(0, word);
				PgxpCpu.Lwc2(0, c.T2 + 208, word);

				word = b.ReadU32(c.T2 + 212);
				Gte.Write(1, word);
				PgxpCpu.Lwc2(1, c.T2 + 212, word);

				word = b.ReadU32(c.T1 + 208);
				Gte.Write(2, word);
				PgxpCpu.Lwc2(2, c.T1 + 208, word);

				word = b.ReadU32(c.T1 + 212);
				Gte.Write(3, word);
				PgxpCpu.Lwc2(3, c.T1 + 212, word);

				word = b.ReadU32(c.A2 + 208);
				Gte.Write(4, word);
				PgxpCpu.Lwc2(4, c.A2 + 208, word);

				word = b.ReadU32(c.A2 + 212);
				Gte.Write(5, word);
				PgxpCpu.Lwc2(5, c.A2 + 212, word);

				// RTPT projects the three vertices. NCLIP then leaves the signed area of the
				// projected triangle in MAC0 (data register 24), which is stored at S1+68.
				Gte.Rtpt(12, false);

				Gte.Nclip();

				word = Gte.Read(24);
				b.WriteU32(c.S1 + 68, word);
				PgxpCpu.Swc2(24, c.S1 + 68, word);

				c.V0 = b.ReadU32(c.S1 + 12);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 12, c.V0);
				}

				c.V1 = b.ReadU32(c.S1 + 68);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 68, c.V1);
				}

				// A nonzero word at S1+12 reverses the winding test by negating the area. Faces
				// whose resulting area is zero or negative are dropped. Example: area -50 with
				// S1+12 set becomes 50 and the face is kept.
				if (c.V0 != 0U)
				{
					lhs = 0U;
					rhs = c.V1;
					c.V1 = lhs - rhs;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sub(PgxpCpu.Reg.V1, PgxpCpu.Reg.Zero, PgxpCpu.Reg.V1, c.V1, lhs, rhs);
					}
				}

				if ((int)c.V1 <= 0)
				{
					prev = c.T8;
					c.T8 -= 1;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, -1, c.T8, prev);
					}
					continue;
				}

				prev = c.T8;
				c.T8 -= 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, -1, c.T8, prev);
				}

				prev = c.T8;
				c.T8 += 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, 1, c.T8, prev);
				}

				// Screen positions SXY0–SXY2 go to S1+196, 200 and 204 for the record writes
				// below.
				word = Gte.Read(12);
				b.WriteU32(c.S1 + 196, word);
				PgxpCpu.Swc2(12, c.S1 + 196, word);

				word = Gte.Read(13);
				b.WriteU32(c.S1 + 200, word);
				PgxpCpu.Swc2(13, c.S1 + 200, word);

				word = Gte.Read(14);
				b.WriteU32(c.S1 + 204, word);
				PgxpCpu.Swc2(14, c.S1 + 204, word);

				// AVSZ3 leaves the averaged depth in OTZ (data register 7). S1+64 is added as a
				// bias, and the sum at S1+60 becomes the list slot index.
				Gte.Avsz3();

				word = Gte.Read(7);
				b.WriteU32(c.S1 + 60, word);
				PgxpCpu.Swc2(7, c.S1 + 60, word);

				c.V1 = b.ReadU32(c.S1 + 60);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 60, c.V1);
				}

				c.V0 = b.ReadU32(c.S1 + 64);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 64, c.V0);
				}

				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, PgxpCpu.Reg.V0, c.V1, lhs, rhs);
				}

				// A negative biased depth is still stored to S1+60, but the face is then dropped
				// through the outer loop's decrement.
				if ((int)c.V1 < 0)
				{
					b.WriteU32(c.S1 + 60, c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PgxpCpu.Reg.V1, c.S1 + 60, c.V1);
					}
					break;
				}

				b.WriteU32(c.S1 + 60, c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.V1, c.S1 + 60, c.V1);
				}

				c.V0 = b.ReadU32(c.S1 + 136);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 136, c.V0);
				}

				// The face is kept only when the biased depth is at most the signed limit at
				// S1+136. Example: depth 120 passes with limit 500 but is dropped with limit 100.
				lhs = c.V0;
				rhs = c.V1;
				c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Slt(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.V1, c.V0, lhs, rhs);
				}

				if (c.V0 == 0U)
				{
					visible = true;
					break;
				}

				prev = c.T8;
				c.T8 -= 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, -1, c.T8, prev);
				}
			}

			if (finished)
			{
				break;
			}

			if (!visible)
			{
				continue;
			}

			prev = c.T8;
			c.T8 -= 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, -1, c.T8, prev);
			}

			prev = c.T8;
			c.T8 += 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(PgxpCpu.Reg.T8, PgxpCpu.Reg.T8, 1, c.T8, prev);
			}

			// Byte 2 indexes the S2 halfword table, and A1 gets the entry sign-extended. T3 keeps
			// the low 12 bits of the face's halfword at offset 0.
			c.V0 = b.ReadU8(c.T0 + 2);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(PgxpCpu.Reg.V0);
			}

			c.A0 = b.ReadU16(c.T0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(PgxpCpu.Reg.A0, c.T0, c.A0);
			}

			prev = c.V0;
			c.V0 = c.V0 << 1;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sll(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, 1, c.V0, prev);
			}

			lhs = c.V0;
			rhs = c.S2;
			c.V0 = lhs + rhs;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.S2, c.V0, lhs, rhs);
			}

			c.V0 = b.ReadU16(c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lh(PgxpCpu.Reg.V0, c.V0, c.V0);
			}

			prev = c.V0;
			c.V1 = c.V0 << 16;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sll(PgxpCpu.Reg.V1, PgxpCpu.Reg.V0, 16, c.V1, prev);
			}

			prev = c.V1;
			c.A1 = (uint)((int)c.V1 >> 16);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sra(PgxpCpu.Reg.A1, PgxpCpu.Reg.V1, 16, c.A1, prev);
			}

			// An entry of 0 leaves A1 at 0. Otherwise, A1 becomes the entry's low 6 bits when bit
			// 15 of the face halfword is clear. When that bit is set, A1 becomes the entry's top
			// byte, sign-extended.
			if (c.A1 == 0U)
			{
				prev = c.A0;
				c.T3 = c.A0 & 4095u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.T3, PgxpCpu.Reg.A0, 4095, c.T3, prev);
				}
			}
			else
			{
				prev = c.A0;
				c.T3 = c.A0 & 4095u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.T3, PgxpCpu.Reg.A0, 4095, c.T3, prev);
				}

				prev = c.A0;
				c.V0 = c.A0 << 16;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.V0, PgxpCpu.Reg.A0, 16, c.V0, prev);
				}

				if ((int)c.V0 >= 0)
				{
					prev = c.A1;
					c.A1 = c.A1 & 63u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Andi(PgxpCpu.Reg.A1, PgxpCpu.Reg.A1, 63, c.A1, prev);
					}
				}
				else
				{
					prev = c.A1;
					c.A1 = c.A1 & 63u;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Andi(PgxpCpu.Reg.A1, PgxpCpu.Reg.A1, 63, c.A1, prev);
					}

					prev = c.V1;
					c.A1 = (uint)((int)c.V1 >> 24);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sra(PgxpCpu.Reg.A1, PgxpCpu.Reg.V1, 24, c.A1, prev);
					}
				}

				prev = c.T3;
				// When bits 4–9 of T3 are nonzero, A1 is masked with T3 >> 4. A nonzero result
				// whose low two bits are zero is then shifted right by 2 until they are not.
				// Example: 48 (binary 110000) goes to 12, then 3.
				c.V0 = c.T3 & 1008u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.T3, 1008, c.V0, prev);
				}

				if (c.V0 == 0U)
				{
					prev = c.T3;
					c.V0 = c.T3 >> 4;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Srl(PgxpCpu.Reg.V0, PgxpCpu.Reg.T3, 4, c.V0, prev);
					}
				}
				else
				{
					prev = c.T3;
					c.V0 = c.T3 >> 4;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Srl(PgxpCpu.Reg.V0, PgxpCpu.Reg.T3, 4, c.V0, prev);
					}

					lhs = c.A1;
					rhs = c.V0;
					c.A1 = lhs & rhs;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Bitwise(PgxpCpu.Reg.A1, PgxpCpu.Reg.A1, PgxpCpu.Reg.V0, c.A1, lhs, rhs);
					}

					if (c.A1 == 0U)
					{
						prev = c.A1;
						c.V0 = c.A1 & 3u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.A1, 3, c.V0, prev);
						}
					}
					else
					{
						prev = c.A1;
						c.V0 = c.A1 & 3u;
						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.A1, 3, c.V0, prev);
						}

						if (c.V0 == 0U)
						{
							prev = c.S4;
							c.V0 = c.S4 & 1u;
							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.S4, 1, c.V0, prev);
							}

							// The loop always ends. A1 here is nonzero and at most 255 after the
							// mask, so its lowest set bit reaches bit 0 or 1 before the value
							// could become zero.
							do
							{
								Interrupts.Poll(c, m);

								prev = c.A1;
								c.A1 = (uint)((int)c.A1 >> 2);
								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Sra(PgxpCpu.Reg.A1, PgxpCpu.Reg.A1, 2, c.A1, prev);
								}

								prev = c.A1;
								c.V0 = c.A1 & 3u;
								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.A1, 3, c.V0, prev);
								}
							} while (c.V0 == 0U);
						}
					}
				}
			}

			// A1's low two bits are the selector. A value of 0 fills the record's fields 14 and 22
			// and its per-vertex bytes from the face and the S1+96 table. Values 1–3 take an
			// adjusting entry from the fourth argument's table.
			prev = c.S4;
			c.V0 = c.S4 & 1u;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.S4, 1, c.V0, prev);
			}

			// With flag bit 0 set, each kept face first gets a 12-byte block copied from
			// S1+84..95, then the 32-byte record, then a 12-byte block copied from S1+72..83. All
			// three are linked into the same depth slot.
			if (c.V0 == 0U)
			{
				prev = c.A1;
				c.V0 = c.A1 & 3u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.A1, 3, c.V0, prev);
				}
			}
			else
			{
				prev = c.A1;
				c.V0 = c.A1 & 3u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.A1, 3, c.V0, prev);
				}

				// T4 is the cursor's current address, and the cursor advances by the block size
				// before linking. The slot address is the word table base at S1+56 plus 4 times
				// the depth.
				c.T4 = b.ReadU32(c.S1 + 4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T4, c.S1 + 4, c.T4);
				}

				c.T5 = b.ReadU32(c.S1 + 60);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S1 + 60, c.T5);
				}

				c.T6 = b.ReadU32(c.S1 + 56);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T6, c.S1 + 56, c.T6);
				}

				prev = c.T4;
				c.T7 = c.T4 + 12;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T7, PgxpCpu.Reg.T4, 12, c.T7, prev);
				}

				prev = c.T5;
				c.T5 = c.T5 << 2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T5, PgxpCpu.Reg.T5, 2, c.T5, prev);
				}

				lhs = c.T6;
				rhs = c.T5;
				c.T6 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.T5, c.T6, lhs, rhs);
				}

				b.WriteU32(c.S1 + 4, c.T7);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T7, c.S1 + 4, c.T7);
				}

				c.T5 = b.ReadU32(c.S1 + 84);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S1 + 84, c.T5);
				}

				c.T7 = b.ReadU32(c.S1 + 88);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T7, c.S1 + 88, c.T7);
				}

				c.S0 = b.ReadU32(c.S1 + 92);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.S0, c.S1 + 92, c.S0);
				}

				b.WriteU32(c.T4, c.T5);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T5, c.T4, c.T5);
				}

				b.WriteU32(c.T4 + 4, c.T7);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T7, c.T4 + 4, c.T7);
				}

				b.WriteU32(c.T4 + 8, c.S0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.S0, c.T4 + 8, c.S0);
				}

				// This inserts the block at the head of the slot's list. The left-word load at
				// slot+2 and store at T4+2 copy the slot's low three bytes into the block's low
				// three bytes. The slot's low three bytes then get the block address, and both top
				// bytes are left unchanged. This needs slot and block word-aligned, which 12- and
				// 32-byte steps preserve.
				c.T5 = b.ReadWordLeft(c.T5, c.T6 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T5);
				}

				prev = c.T4;
				c.T7 = c.T4 << 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T7, PgxpCpu.Reg.T4, 8, c.T7, prev);
				}

				b.WriteWordLeft(c.T4 + 2, c.T5);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.T4 + 2, c.T5);
				}

				b.WriteWordLeft(c.T6 + 2, c.T7);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.T6 + 2, c.T7);
				}

				c.A3 = b.ReadU32(c.S1 + 4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.A3, c.S1 + 4, c.A3);
				}

				c.T4 = b.ReadU32(c.S1 + 60);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T4, c.S1 + 60, c.T4);
				}

				c.T5 = b.ReadU32(c.S1 + 56);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S1 + 56, c.T5);
				}

				prev = c.A3;
				c.T6 = c.A3 + 32;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T6, PgxpCpu.Reg.A3, 32, c.T6, prev);
				}

				prev = c.T4;
				c.T4 = c.T4 << 2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T4, PgxpCpu.Reg.T4, 2, c.T4, prev);
				}

				lhs = c.T5;
				rhs = c.T4;
				c.T5 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T5, PgxpCpu.Reg.T5, PgxpCpu.Reg.T4, c.T5, lhs, rhs);
				}

				b.WriteU32(c.S1 + 4, c.T6);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T6, c.S1 + 4, c.T6);
				}

				// For the 32-byte record the whole first word is rebuilt. It takes the slot's
				// three link bytes shifted down by 8, ORed with the constant in T4, and the slot
				// is then pointed at the record.
				c.T6 = b.ReadWordLeft(c.T6, c.T5 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T6);
				}

				c.T4 = 117440512;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lui(PgxpCpu.Reg.T4, c.T4);
				}

				prev = c.T6;
				c.T6 = c.T6 >> 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Srl(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, 8, c.T6, prev);
				}

				lhs = c.T6;
				rhs = c.T4;
				c.T6 = lhs | rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Bitwise(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.T4, c.T6, lhs, rhs);
				}

				prev = c.A3;
				c.T4 = c.A3 << 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T4, PgxpCpu.Reg.A3, 8, c.T4, prev);
				}

				b.WriteU32(c.A3, c.T6);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T6, c.A3, c.T6);
				}

				b.WriteWordLeft(c.T5 + 2, c.T4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.T5 + 2, c.T4);
				}

				// A3 keeps the 32-byte record's address. The second 12-byte block is linked after
				// it into the same slot, so a walk from the slot meets this block, then the
				// record, then the first block.
				c.T4 = b.ReadU32(c.S1 + 4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T4, c.S1 + 4, c.T4);
				}

				c.T5 = b.ReadU32(c.S1 + 60);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S1 + 60, c.T5);
				}

				c.T6 = b.ReadU32(c.S1 + 56);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T6, c.S1 + 56, c.T6);
				}

				prev = c.T4;
				c.T7 = c.T4 + 12;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T7, PgxpCpu.Reg.T4, 12, c.T7, prev);
				}

				prev = c.T5;
				c.T5 = c.T5 << 2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T5, PgxpCpu.Reg.T5, 2, c.T5, prev);
				}

				lhs = c.T6;
				rhs = c.T5;
				c.T6 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.T5, c.T6, lhs, rhs);
				}

				b.WriteU32(c.S1 + 4, c.T7);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T7, c.S1 + 4, c.T7);
				}

				c.T5 = b.ReadU32(c.S1 + 72);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S1 + 72, c.T5);
				}

				c.T7 = b.ReadU32(c.S1 + 76);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T7, c.S1 + 76, c.T7);
				}

				c.S0 = b.ReadU32(c.S1 + 80);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.S0, c.S1 + 80, c.S0);
				}

				b.WriteU32(c.T4, c.T5);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T5, c.T4, c.T5);
				}

				b.WriteU32(c.T4 + 4, c.T7);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T7, c.T4 + 4, c.T7);
				}

				b.WriteU32(c.T4 + 8, c.S0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.S0, c.T4 + 8, c.S0);
				}

				c.T5 = b.ReadWordLeft(c.T5, c.T6 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T5);
				}

				prev = c.T4;
				c.T7 = c.T4 << 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T7, PgxpCpu.Reg.T4, 8, c.T7, prev);
				}

				b.WriteWordLeft(c.T4 + 2, c.T5);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.T4 + 2, c.T5);
				}

				b.WriteWordLeft(c.T6 + 2, c.T7);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.T6 + 2, c.T7);
				}

				// Screen positions go to record words at 8, 16 and 24. Bit 2 of T3 chooses whether
				// word 4 comes from S1+144 or S1+148, and its top byte (offset 7) is then
				// overwritten with 38.
				c.V0 = b.ReadU32(c.S1 + 196);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 196, c.V0);
				}

				c.V1 = b.ReadU32(c.S1 + 200);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 200, c.V1);
				}

				c.A0 = b.ReadU32(c.S1 + 204);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.A0, c.S1 + 204, c.A0);
				}

				b.WriteU32(c.A3 + 8, c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.V0, c.A3 + 8, c.V0);
				}

				prev = c.T3;
				c.V0 = c.T3 & 4u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.T3, 4, c.V0, prev);
				}

				b.WriteU32(c.A3 + 16, c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.V1, c.A3 + 16, c.V1);
				}

				if (c.V0 == 0U)
				{
					b.WriteU32(c.A3 + 24, c.A0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PgxpCpu.Reg.A0, c.A3 + 24, c.A0);
					}

					c.V0 = b.ReadU32(c.S1 + 144);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 144, c.V0);
					}

					b.WriteU32(c.A3 + 4, c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PgxpCpu.Reg.V0, c.A3 + 4, c.V0);
					}
				}
				else
				{
					b.WriteU32(c.A3 + 24, c.A0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PgxpCpu.Reg.A0, c.A3 + 24, c.A0);
					}

					c.V0 = b.ReadU32(c.S1 + 148);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 148, c.V0);
					}

					b.WriteU32(c.A3 + 4, c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sw(PgxpCpu.Reg.V0, c.A3 + 4, c.V0);
					}
				}

				c.V0 = 38;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(PgxpCpu.Reg.V0, c.V0);
				}

				b.WriteU8(c.A3 + 7, (byte)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A3 + 7, c.V0);
				}

				// Halfwords at record offsets 14 and 22 come from S1+102 and S1+106 on this path.
				c.V0 = b.ReadU16(c.S1 + 102);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.V0, c.S1 + 102, c.V0);
				}

				c.V1 = b.ReadU16(c.S1 + 106);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.V1, c.S1 + 106, c.V1);
				}

				b.WriteU16(c.A3 + 14, (ushort)c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(PgxpCpu.Reg.V0, c.A3 + 14, c.V0);
				}

				b.WriteU16(c.A3 + 22, (ushort)c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(PgxpCpu.Reg.V1, c.A3 + 22, c.V1);
				}

				// Byte pairs at 12/13, 20/21 and 28/29 are each vertex's record bytes 6 and 7 plus
				// S1+100 (+64) and S1+101. Only the low byte is kept: vertex byte 200 with S1+100
				// = 10 gives 274, stored as 18.
				c.T6 = b.ReadU8(c.S1 + 100);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T6);
				}

				c.T7 = b.ReadU8(c.S1 + 101);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T7);
				}

				prev = c.T6;
				c.T6 += 64;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, 64, c.T6, prev);
				}

				c.T4 = b.ReadU8(c.T2 + 214);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T4);
				}

				c.T5 = b.ReadU8(c.T2 + 215);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T5);
				}

				lhs = c.T4;
				rhs = c.T6;
				c.T4 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T4, PgxpCpu.Reg.T4, PgxpCpu.Reg.T6, c.T4, lhs, rhs);
				}

				b.WriteU8(c.A3 + 12, (byte)c.T4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A3 + 12, c.T4);
				}

				lhs = c.T5;
				rhs = c.T7;
				c.T5 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T5, PgxpCpu.Reg.T5, PgxpCpu.Reg.T7, c.T5, lhs, rhs);
				}

				b.WriteU8(c.A3 + 13, (byte)c.T5);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A3 + 13, c.T5);
				}

				c.T4 = b.ReadU8(c.T1 + 214);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T4);
				}

				c.T5 = b.ReadU8(c.T1 + 215);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T5);
				}

				lhs = c.T4;
				rhs = c.T6;
				c.T4 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T4, PgxpCpu.Reg.T4, PgxpCpu.Reg.T6, c.T4, lhs, rhs);
				}

				b.WriteU8(c.A3 + 20, (byte)c.T4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A3 + 20, c.T4);
				}

				lhs = c.T5;
				rhs = c.T7;
				c.T5 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T5, PgxpCpu.Reg.T5, PgxpCpu.Reg.T7, c.T5, lhs, rhs);
				}

				b.WriteU8(c.A3 + 21, (byte)c.T5);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A3 + 21, c.T5);
				}

				c.T4 = b.ReadU8(c.A2 + 214);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T4);
				}

				c.T5 = b.ReadU8(c.A2 + 215);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T5);
				}

				lhs = c.T4;
				rhs = c.T6;
				c.T4 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T4, PgxpCpu.Reg.T4, PgxpCpu.Reg.T6, c.T4, lhs, rhs);
				}

				b.WriteU8(c.A3 + 28, (byte)c.T4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A3 + 28, c.T4);
				}

				lhs = c.T5;
				rhs = c.T7;
				c.T5 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T5, PgxpCpu.Reg.T5, PgxpCpu.Reg.T7, c.T5, lhs, rhs);
				}

				b.WriteU8(c.A3 + 29, (byte)c.T5);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A3 + 29, c.T5);
				}

				// V0 was overwritten by the block writes, so the selector is recomputed here for
				// the branch below.
				prev = c.A1;
				c.V0 = c.A1 & 3u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.A1, 3, c.V0, prev);
				}
			}

			// Selector 0: a 32-byte record is linked the same way, and its fields come from the
			// face and the S1+96 table.
			if (c.V0 == 0U)
			{
				prev = c.V0;
				c.A0 = c.V0 - 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.A0, PgxpCpu.Reg.V0, -1, c.A0, prev);
				}

				c.A3 = b.ReadU32(c.S1 + 4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.A3, c.S1 + 4, c.A3);
				}

				c.T4 = b.ReadU32(c.S1 + 60);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T4, c.S1 + 60, c.T4);
				}

				c.T5 = b.ReadU32(c.S1 + 56);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S1 + 56, c.T5);
				}

				prev = c.A3;
				c.T6 = c.A3 + 32;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T6, PgxpCpu.Reg.A3, 32, c.T6, prev);
				}

				prev = c.T4;
				c.T4 = c.T4 << 2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T4, PgxpCpu.Reg.T4, 2, c.T4, prev);
				}

				lhs = c.T5;
				rhs = c.T4;
				c.T5 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T5, PgxpCpu.Reg.T5, PgxpCpu.Reg.T4, c.T5, lhs, rhs);
				}

				b.WriteU32(c.S1 + 4, c.T6);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T6, c.S1 + 4, c.T6);
				}

				c.T6 = b.ReadWordLeft(c.T6, c.T5 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T6);
				}

				c.T4 = 117440512;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lui(PgxpCpu.Reg.T4, c.T4);
				}

				prev = c.T6;
				c.T6 = c.T6 >> 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Srl(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, 8, c.T6, prev);
				}

				lhs = c.T6;
				rhs = c.T4;
				c.T6 = lhs | rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Bitwise(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.T4, c.T6, lhs, rhs);
				}

				prev = c.A3;
				c.T4 = c.A3 << 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T4, PgxpCpu.Reg.A3, 8, c.T4, prev);
				}

				b.WriteU32(c.A3, c.T6);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T6, c.A3, c.T6);
				}

				b.WriteWordLeft(c.T5 + 2, c.T4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.T5 + 2, c.T4);
				}

				c.V0 = b.ReadU32(c.S1 + 196);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 196, c.V0);
				}

				c.V1 = b.ReadU32(c.S1 + 200);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 200, c.V1);
				}

				c.A0 = b.ReadU32(c.S1 + 204);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.A0, c.S1 + 204, c.A0);
				}

				b.WriteU32(c.A3 + 16, c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.V1, c.A3 + 16, c.V1);
				}

				// Bit 0 of T3 chooses 38 over 36 for byte 7. Word 4 comes from S1+140 and is
				// written first, so byte 7 ends up holding the chosen value.
				prev = c.T3;
				c.V1 = c.T3 & 1u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.V1, PgxpCpu.Reg.T3, 1, c.V1, prev);
				}

				b.WriteU32(c.A3 + 8, c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.V0, c.A3 + 8, c.V0);
				}

				b.WriteU32(c.A3 + 24, c.A0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.A0, c.A3 + 24, c.A0);
				}

				c.V0 = b.ReadU32(c.S1 + 140);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 140, c.V0);
				}

				if (c.V1 == 0U)
				{
					c.A1 = 36;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PgxpCpu.Reg.A1, c.A1);
					}
				}
				else
				{
					c.A1 = 36;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PgxpCpu.Reg.A1, c.A1);
					}

					c.A1 = 38;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PgxpCpu.Reg.A1, c.A1);
					}
				}

				b.WriteU32(c.A3 + 4, c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.V0, c.A3 + 4, c.V0);
				}

				prev = c.S4;
				c.V0 = c.S4 & 2u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.S4, 2, c.V0, prev);
				}

				b.WriteU8(c.A3 + 7, (byte)c.A1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A3 + 7, c.A1);
				}

				// When flag bit 1 is clear or T3 bit 0 is set, fields 14 and 22 come from the
				// 16-byte entry for face byte 2 in the table at S1+96. The face halfwords at 6, 8
				// and 10 are then copied whole to offsets 12, 20 and 28, and the next face starts.
				if (c.V0 == 0U || c.V1 != 0U)
				{
					c.V0 = b.ReadU8(c.T0 + 2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(PgxpCpu.Reg.V0);
					}

					c.V1 = b.ReadU32(c.S1 + 96);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 96, c.V1);
					}

					prev = c.V0;
					// Entries are 16 bytes. Example: face byte 5 reads the halfwords at table+82
					// and table+86.
					c.V0 = c.V0 << 4;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sll(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, 4, c.V0, prev);
					}

					lhs = c.V1;
					rhs = c.V0;
					c.V1 = lhs + rhs;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Add(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, PgxpCpu.Reg.V0, c.V1, lhs, rhs);
					}

					c.V0 = b.ReadU16(c.V1 + 2);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(PgxpCpu.Reg.V0, c.V1 + 2, c.V0);
					}

					c.V1 = b.ReadU16(c.V1 + 6);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(PgxpCpu.Reg.V1, c.V1 + 6, c.V1);
					}

					b.WriteU16(c.A3 + 14, (ushort)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(PgxpCpu.Reg.V0, c.A3 + 14, c.V0);
					}

					b.WriteU16(c.A3 + 22, (ushort)c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(PgxpCpu.Reg.V1, c.A3 + 22, c.V1);
					}

					c.V0 = b.ReadU16(c.T0 + 6);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(PgxpCpu.Reg.V0, c.T0 + 6, c.V0);
					}

					c.V1 = b.ReadU16(c.T0 + 8);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(PgxpCpu.Reg.V1, c.T0 + 8, c.V1);
					}

					c.A0 = b.ReadU16(c.T0 + 10);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Lh(PgxpCpu.Reg.A0, c.T0 + 10, c.A0);
					}

					b.WriteU16(c.A3 + 12, (ushort)c.V0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(PgxpCpu.Reg.V0, c.A3 + 12, c.V0);
					}

					b.WriteU16(c.A3 + 20, (ushort)c.V1);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(PgxpCpu.Reg.V1, c.A3 + 20, c.V1);
					}

					b.WriteU16(c.A3 + 28, (ushort)c.A0);
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Sh(PgxpCpu.Reg.A0, c.A3 + 28, c.A0);
					}
					continue;
				}

				// Otherwise the same entry supplies fields 14 and 22, and the per-vertex byte
				// offsets come from S1+1006 and S1+1007 for the shared tail below.
				c.V0 = b.ReadU8(c.T0 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.V0);
				}

				c.V1 = b.ReadU32(c.S1 + 96);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 96, c.V1);
				}

				c.A1 = b.ReadU8(c.S1 + 1006);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.A1);
				}

				c.A2 = b.ReadU8(c.S1 + 1007);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.A2);
				}

				prev = c.V0;
				c.V0 = c.V0 << 4;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, 4, c.V0, prev);
				}

				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, PgxpCpu.Reg.V0, c.V1, lhs, rhs);
				}

				c.A0 = b.ReadU16(c.V1 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.A0, c.V1 + 2, c.A0);
				}

				c.V0 = b.ReadU16(c.V1 + 6);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.V0, c.V1 + 6, c.V0);
				}

				b.WriteU16(c.A3 + 14, (ushort)c.A0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(PgxpCpu.Reg.A0, c.A3 + 14, c.A0);
				}
			}
			else
			{
				// Selectors 1–3: A0 = selector - 1 picks one of three 4-byte entries per table
				// index in the fourth argument's table. Example: byte 2 = 5 with selector 2 gives
				// (5*3+1)*4 = 64, so S5+64.
				prev = c.V0;
				c.A0 = c.V0 - 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.A0, PgxpCpu.Reg.V0, -1, c.A0, prev);
				}

				c.V1 = b.ReadU8(c.T0 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.V1);
				}

				c.A3 = b.ReadU32(c.S1 + 4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.A3, c.S1 + 4, c.A3);
				}

				prev = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.V0, PgxpCpu.Reg.V1, 1, c.V0, prev);
				}

				lhs = c.V0;
				rhs = c.V1;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.V1, c.V0, lhs, rhs);
				}

				lhs = c.V0;
				rhs = c.A0;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.A0, c.V0, lhs, rhs);
				}

				prev = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, 2, c.V0, prev);
				}

				lhs = c.S5;
				rhs = c.V0;
				c.A2 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.A2, PgxpCpu.Reg.S5, PgxpCpu.Reg.V0, c.A2, lhs, rhs);
				}

				c.T4 = b.ReadU32(c.S1 + 60);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T4, c.S1 + 60, c.T4);
				}

				c.T5 = b.ReadU32(c.S1 + 56);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.T5, c.S1 + 56, c.T5);
				}

				prev = c.A3;
				c.T6 = c.A3 + 32;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(PgxpCpu.Reg.T6, PgxpCpu.Reg.A3, 32, c.T6, prev);
				}

				prev = c.T4;
				c.T4 = c.T4 << 2;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T4, PgxpCpu.Reg.T4, 2, c.T4, prev);
				}

				lhs = c.T5;
				rhs = c.T4;
				c.T5 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.T5, PgxpCpu.Reg.T5, PgxpCpu.Reg.T4, c.T5, lhs, rhs);
				}

				b.WriteU32(c.S1 + 4, c.T6);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T6, c.S1 + 4, c.T6);
				}

				c.T6 = b.ReadWordLeft(c.T6, c.T5 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.T6);
				}

				c.T4 = 117440512;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lui(PgxpCpu.Reg.T4, c.T4);
				}

				prev = c.T6;
				c.T6 = c.T6 >> 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Srl(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, 8, c.T6, prev);
				}

				lhs = c.T6;
				rhs = c.T4;
				c.T6 = lhs | rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Bitwise(PgxpCpu.Reg.T6, PgxpCpu.Reg.T6, PgxpCpu.Reg.T4, c.T6, lhs, rhs);
				}

				prev = c.A3;
				c.T4 = c.A3 << 8;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.T4, PgxpCpu.Reg.A3, 8, c.T4, prev);
				}

				b.WriteU32(c.A3, c.T6);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.T6, c.A3, c.T6);
				}

				b.WriteWordLeft(c.T5 + 2, c.T4);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.T5 + 2, c.T4);
				}

				c.V0 = b.ReadU32(c.S1 + 196);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 196, c.V0);
				}

				c.V1 = b.ReadU32(c.S1 + 200);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 200, c.V1);
				}

				c.A0 = b.ReadU32(c.S1 + 204);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.A0, c.S1 + 204, c.A0);
				}

				b.WriteU32(c.A3 + 8, c.V0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.V0, c.A3 + 8, c.V0);
				}

				prev = c.T3;
				c.V0 = c.T3 & 1u;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Andi(PgxpCpu.Reg.V0, PgxpCpu.Reg.T3, 1, c.V0, prev);
				}

				b.WriteU32(c.A3 + 16, c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.V1, c.A3 + 16, c.V1);
				}

				b.WriteU32(c.A3 + 24, c.A0);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.A0, c.A3 + 24, c.A0);
				}

				c.V1 = b.ReadU32(c.S1 + 140);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V1, c.S1 + 140, c.V1);
				}

				if (c.V0 == 0U)
				{
					c.A1 = 36;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PgxpCpu.Reg.A1, c.A1);
					}
				}
				else
				{
					c.A1 = 36;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PgxpCpu.Reg.A1, c.A1);
					}

					c.A1 = 38;
					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(PgxpCpu.Reg.A1, c.A1);
					}
				}

				b.WriteU32(c.A3 + 4, c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sw(PgxpCpu.Reg.V1, c.A3 + 4, c.V1);
				}

				b.WriteU8(c.A3 + 7, (byte)c.A1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.InvalidateMem(c.A3 + 7, c.A1);
				}

				c.V1 = b.ReadU8(c.T0 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.V1);
				}

				// The entry's signed halfword shifts the face's table index before the 16-byte
				// lookup at S1+96, and its bytes 2 and 3 become the per-vertex byte offsets.
				// Example: index 5 with -2 reads entry 3 at table+48.
				c.V0 = (uint)(short)b.ReadU16(c.A2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.V0, c.A2, c.V0);
				}

				c.A1 = b.ReadU8(c.A2 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.A1);
				}

				c.A2 = b.ReadU8(c.A2 + 3);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Invalidate(PgxpCpu.Reg.A2);
				}

				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, PgxpCpu.Reg.V0, c.V1, lhs, rhs);
				}

				c.V0 = b.ReadU32(c.S1 + 96);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lw(PgxpCpu.Reg.V0, c.S1 + 96, c.V0);
				}

				prev = c.V1;
				c.V1 = c.V1 << 4;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sll(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, 4, c.V1, prev);
				}

				lhs = c.V0;
				rhs = c.V1;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Add(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.V1, c.V0, lhs, rhs);
				}

				c.V1 = b.ReadU16(c.V0 + 2);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.V1, c.V0 + 2, c.V1);
				}

				c.V0 = b.ReadU16(c.V0 + 6);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Lh(PgxpCpu.Reg.V0, c.V0 + 6, c.V0);
				}

				b.WriteU16(c.A3 + 14, (ushort)c.V1);
				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Sh(PgxpCpu.Reg.V1, c.A3 + 14, c.V1);
				}
			}

			// Shared tail for selectors 1–3, and for selector 0 when flag bit 1 is set and T3 bit
			// 0 is clear. Bytes 6/8/10 of the face plus A1 go to offsets 12/20/28, and bytes
			// 7/9/11 plus A2 go to 13/21/29, each truncated to 8 bits.
			b.WriteU16(c.A3 + 22, (ushort)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sh(PgxpCpu.Reg.V0, c.A3 + 22, c.V0);
			}

			c.V0 = b.ReadU8(c.T0 + 6);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(PgxpCpu.Reg.V0);
			}

			c.V1 = b.ReadU8(c.T0 + 8);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(PgxpCpu.Reg.V1);
			}

			c.A0 = b.ReadU8(c.T0 + 10);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(PgxpCpu.Reg.A0);
			}

			lhs = c.V0;
			rhs = c.A1;
			c.V0 = lhs + rhs;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.A1, c.V0, lhs, rhs);
			}

			lhs = c.V1;
			rhs = c.A1;
			c.V1 = lhs + rhs;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, PgxpCpu.Reg.A1, c.V1, lhs, rhs);
			}

			lhs = c.A0;
			rhs = c.A1;
			c.A0 = lhs + rhs;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(PgxpCpu.Reg.A0, PgxpCpu.Reg.A0, PgxpCpu.Reg.A1, c.A0, lhs, rhs);
			}

			b.WriteU8(c.A3 + 12, (byte)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A3 + 12, c.V0);
			}

			b.WriteU8(c.A3 + 20, (byte)c.V1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A3 + 20, c.V1);
			}

			b.WriteU8(c.A3 + 28, (byte)c.A0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A3 + 28, c.A0);
			}

			c.V0 = b.ReadU8(c.T0 + 7);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(PgxpCpu.Reg.V0);
			}

			c.V1 = b.ReadU8(c.T0 + 9);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(PgxpCpu.Reg.V1);
			}

			c.A0 = b.ReadU8(c.T0 + 11);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Invalidate(PgxpCpu.Reg.A0);
			}

			lhs = c.V0;
			rhs = c.A2;
			c.V0 = lhs + rhs;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(PgxpCpu.Reg.V0, PgxpCpu.Reg.V0, PgxpCpu.Reg.A2, c.V0, lhs, rhs);
			}

			lhs = c.V1;
			rhs = c.A2;
			c.V1 = lhs + rhs;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(PgxpCpu.Reg.V1, PgxpCpu.Reg.V1, PgxpCpu.Reg.A2, c.V1, lhs, rhs);
			}

			lhs = c.A0;
			rhs = c.A2;
			c.A0 = lhs + rhs;
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Add(PgxpCpu.Reg.A0, PgxpCpu.Reg.A0, PgxpCpu.Reg.A2, c.A0, lhs, rhs);
			}

			b.WriteU8(c.A3 + 13, (byte)c.V0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A3 + 13, c.V0);
			}

			b.WriteU8(c.A3 + 21, (byte)c.V1);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A3 + 21, c.V1);
			}

			b.WriteU8(c.A3 + 29, (byte)c.A0);
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.InvalidateMem(c.A3 + 29, c.A0);
			}
		}

		// Reached only when the face count runs out: restores the saved registers in reverse order
		// and releases the 48-byte frame.
		c.RA = b.ReadU32(c.SP + 44);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.RA, c.SP + 44, c.RA);
		}

		c.S6 = b.ReadU32(c.SP + 40);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.S6, c.SP + 40, c.S6);
		}

		c.S5 = b.ReadU32(c.SP + 36);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.S5, c.SP + 36, c.S5);
		}

		c.S4 = b.ReadU32(c.SP + 32);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.S4, c.SP + 32, c.S4);
		}

		c.S3 = b.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.S3, c.SP + 28, c.S3);
		}

		c.S2 = b.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.S2, c.SP + 24, c.S2);
		}

		c.S1 = b.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.S1, c.SP + 20, c.S1);
		}

		c.S0 = b.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Lw(PgxpCpu.Reg.S0, c.SP + 16, c.S0);
		}

		prev = c.SP;
		c.SP += 48;
		if (Pgxp.CpuTracking)
		{
			PgxpCpu.Addi(PgxpCpu.Reg.SP, PgxpCpu.Reg.SP, 48, c.SP, prev);
		}
	}
}
