/*
 * Draws a group of text strings and shapes by working on emulated MIPS registers in CpuContext and
 * on PSMemory. The object pointer arrives in A0. If the pointer at object+4 is nonzero and the
 * halfword at offset 100 behind it is nonzero, the string for text 253 is drawn as a vertical
 * column of single characters at x 14, followed by shapes 53 and 54. Otherwise shapes 53 and 54
 * and text 253 are placed left to right; if a word at offset 92 is set, shapes 55 and 56 and text
 * 254 follow on the same line. Whether each shape is drawn depends on bytes 4, 5, 36 and 37 of a
 * global block, compared with zero and 35. On entry S0–S5 and RA are saved to a 112-byte stack
 * frame, and they are restored before the method returns.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
	public static partial class nfs4_front
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DrawHelpIcons__14tFEApplication_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
		{
			// The cast requires m to be a PSMemory; any other IMemory implementation throws
			// InvalidCastException here.
			var b = (PSMemory)m;
			uint oldSp;
			uint oldS0;
			uint oldS1;
			uint oldS2;
			uint oldS3;
			uint oldS4;
			uint oldS5;
			uint oldA1;
			uint oldA2;
			uint oldV0;
			uint oldV1;
			// These flags stand in for MIPS branch chains. Each one is assigned before it is read,
			// so no flag carries a value from one section into the next.
			bool showEntryText;
			bool drawFirstIcon;
			bool drawSecondIcon;
			bool flagSet;
			// Frame layout: S0–S5 at SP+80..100, RA at SP+104, a text buffer at SP+56, a
			// one-character string at SP+72..73, a block at SP+32 whose word at +36 holds S5, and
			// stack argument slots at SP+16..24.
			oldSp = c.SP;
			c.SP = c.SP - 112u;
			// Each PgxpCpu call repeats the operation just performed, using MIPS register numbers
			// (29 = SP, 31 = RA, 16–21 = S0–S5, 2–7 = V0–A3). This keeps PGXP tracking in step,
			// and it only runs when Pgxp.CpuTracking is true.
			if (Pgxp.CpuTracking == true) PgxpCpu.Addi(29, 29, -112, c.SP, oldSp);
			b.WriteU32(c.SP + 84u, c.S1);
			if (Pgxp.CpuTracking == true) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
			// S1 holds the object pointer in the row layout, which reads S1+4 and S1+8 near the
			// end. The column layout replaces S1 with the address of the stack buffer.
			c.S1 = c.A0;
			if (Pgxp.CpuTracking == true) PgxpCpu.Move(17, 4, c.S1);
			b.WriteU32(c.SP + 100u, c.S5);
			if (Pgxp.CpuTracking == true) PgxpCpu.Sw(21, c.SP + 100u, c.S5);
			// S5 becomes 0x786E14 (0x780000 | 0x6E14). It goes unchanged as the fourth argument to
			// every FETextRender_FullTextRGB call and is stored at SP+36 for the shape calls.
			c.S5 = 7864320u;
			if (Pgxp.CpuTracking == true) PgxpCpu.Lui(21, c.S5);
			c.V0 = 2148794368u;
			if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
			// The global word at 0x80140000 - 4244, minus 25, becomes the starting y in S2.
			c.V0 = b.ReadU32(c.V0 - 4244u);
			if (Pgxp.CpuTracking == true) PgxpCpu.Lw(2, c.V0 - 4244u, c.V0);
			oldS5 = c.S5;
			c.S5 = c.S5 | 28180u;
			if (Pgxp.CpuTracking == true) PgxpCpu.Ori(21, 21, 28180, c.S5, oldS5);
			b.WriteU32(c.SP + 92u, c.S3);
			if (Pgxp.CpuTracking == true) PgxpCpu.Sw(19, c.SP + 92u, c.S3);
			// S3 is the running x position and starts at 14.
			c.S3 = 14u;
			if (Pgxp.CpuTracking == true) PgxpCpu.Const(19, c.S3);
			b.WriteU32(c.SP + 104u, c.RA);
			if (Pgxp.CpuTracking == true) PgxpCpu.Sw(31, c.SP + 104u, c.RA);
			b.WriteU32(c.SP + 96u, c.S4);
			if (Pgxp.CpuTracking == true) PgxpCpu.Sw(20, c.SP + 96u, c.S4);
			b.WriteU32(c.SP + 88u, c.S2);
			if (Pgxp.CpuTracking == true) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
			b.WriteU32(c.SP + 80u, c.S0);
			if (Pgxp.CpuTracking == true) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
			b.WriteU32(c.SP + 36u, c.S5);
			if (Pgxp.CpuTracking == true) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
			// When the word at object+4 is zero, the halfword test is skipped and the row layout
			// is chosen without reading through that pointer.
			c.V1 = b.ReadU32(c.S1 + 4u);
			if (Pgxp.CpuTracking == true) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
			oldV0 = c.V0;
			c.S2 = c.V0 - 25u;
			if (Pgxp.CpuTracking == true) PgxpCpu.Addi(18, 2, -25, c.S2, oldV0);
			showEntryText = false;
			if (c.V1 != 0u)
			{
				// The halfword is sign-extended, but only its zero test is used.
				c.V0 = (uint)(short)b.ReadU16(c.V1 + 100u);
				if (Pgxp.CpuTracking == true) PgxpCpu.Lh(2, c.V1 + 100u, c.V0);
				showEntryText = c.V0 != 0u;
			}
			c.V0 = 2148794368u;
			if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
			if (showEntryText)
			{
				// Zeroing SP+73 turns SP+72 into a one-character string, so each loop pass only
				// has to overwrite SP+72.
				b.WriteU8(c.SP + 73u, 0);
				if (Pgxp.CpuTracking == true) PgxpCpu.InvalidateMem(c.SP + 73u, 0u);
				// TextSys_Word with 253 returns a string pointer in V0. sprintf then receives that
				// pointer as its format, with no further arguments, and writes into the buffer at
				// SP+56.
				c.A0 = 253u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
				// RA is set to the emulated return address before each call, as a MIPS jal would
				// do. A callee that saves RA stores this value.
				c.RA = 2147562756u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
				Recompiled.nfs4_nfs4.TextSys_Word__Fi(c, m);
				oldSp = c.SP;
				// From here on S1 points at the stack buffer; the object pointer is gone, and this
				// layout does not need it again.
				c.S1 = c.SP + 56u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Addi(17, 29, 56, c.S1, oldSp);
				c.A0 = c.S1;
				if (Pgxp.CpuTracking == true) PgxpCpu.Move(4, 17, c.A0);
				c.A1 = c.V0;
				if (Pgxp.CpuTracking == true) PgxpCpu.Move(5, 2, c.A1);
				c.RA = 2147562772u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
				Recompiled.nfs4_nfs4.sprintf(c, m);
				c.A0 = c.S1;
				if (Pgxp.CpuTracking == true) PgxpCpu.Move(4, 17, c.A0);
				c.RA = 2147562780u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
				Recompiled.nfs4_nfs4.strlen(c, m);
				oldV0 = c.V0;
				// S0 = length - 1, the index of the last character. An empty string gives -1,
				// which skips the loop and leaves S2 at the starting y.
				c.S0 = c.V0 - 1u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Addi(16, 2, -1, c.S0, oldV0);
				if ((int)c.S0 < 0)
				{
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
				}
				else
				{
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
					// S4 = 14 << 16, so S4 >> 16 gives x 14 for every character.
					c.S4 = 917504u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(20, c.S4);
					oldSp = c.SP;
					c.A0 = c.SP + 72u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(4, 29, 72, c.A0, oldSp);
					// The loop walks the buffer from its last character to its first. Each
					// character is drawn at y = S2, then S2 moves up by 8. Example: "ABC" with a
					// start y of 100 draws C at 100, B at 92 and A at 84, and leaves S2 at 76.
					while (true)
					{
						// Each pass polls emulated interrupts before drawing.
						Interrupts.Poll(c, m);
						oldS4 = c.S4;
						c.A1 = (uint)((int)c.S4 >> 16);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sra(5, 20, 16, c.A1, oldS4);
						oldS2 = c.S2;
						// Shifting left by 16 and then arithmetically right by 16 sign-extends the
						// low half of S2, so y is passed as a signed 16-bit value; for example,
						// 0xFFF0 becomes -16.
						c.A2 = c.S2 << 16;
						if (Pgxp.CpuTracking == true) PgxpCpu.Sll(6, 18, 16, c.A2, oldS2);
						oldA2 = c.A2;
						c.A2 = (uint)((int)c.A2 >> 16);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sra(6, 6, 16, c.A2, oldA2);
						c.A3 = c.S5;
						if (Pgxp.CpuTracking == true) PgxpCpu.Move(7, 21, c.A3);
						oldS2 = c.S2;
						// S2 drops by 8 only after A2 has copied it, so the current character uses
						// the y from before the decrement.
						c.S2 = c.S2 - 8u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Addi(18, 18, -8, c.S2, oldS2);
						oldS1 = c.S1;
						oldS0 = c.S0;
						c.V0 = oldS1 + oldS0;
						if (Pgxp.CpuTracking == true) PgxpCpu.Add(2, 17, 16, c.V0, oldS1, oldS0);
						c.V0 = b.ReadU8(c.V0);
						if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
						oldS0 = c.S0;
						c.S0 = c.S0 - 1u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Addi(16, 16, -1, c.S0, oldS0);
						// The character read from the buffer is copied into the one-character
						// string at SP+72.
						b.WriteU8(c.SP + 72u, (byte)c.V0);
						if (Pgxp.CpuTracking == true) PgxpCpu.InvalidateMem(c.SP + 72u, c.V0);
						// SP+16 and SP+20 are the fifth and sixth argument slots of the MIPS stack
						// convention; both are passed as 0.
						b.WriteU32(c.SP + 16u, 0u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 16u, 0u);
						b.WriteU32(c.SP + 20u, 0u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 20u, 0u);
						c.RA = 2147562848u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
						FETextRender_FullTextRGB__FPcssics(c, m);
						// The loop stops once the character at index 0 has been drawn and S0 has
						// gone negative.
						if ((int)c.S0 < 0) break;
						oldSp = c.SP;
						c.A0 = c.SP + 72u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Addi(4, 29, 72, c.A0, oldSp);
					}
					oldSp = c.SP;
					c.A0 = c.SP + 72u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(4, 29, 72, c.A0, oldSp);
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
				}
				oldV0 = c.V0;
				// A0 = 0x80140000 - 1116, the base of a global byte block. Offsets 4/5 and 36/37
				// form two pairs that are tested the same way.
				c.A0 = c.V0 - 1116u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Addi(4, 2, -1116, c.A0, oldV0);
				c.V0 = b.ReadU8(c.A0 + 4u);
				if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
				// drawFirstIcon becomes true when either pair has a zero first byte and a second
				// byte other than 35. For example, bytes 4,5 = 0,10 draw the shape; 0,35 does not,
				// and bytes 36,37 then decide.
				drawFirstIcon = false;
				if (c.V0 != 0u)
				{
					oldS2 = c.S2;
					// Both branches add 8 to S2, which undoes the loop's last step, so S2 again
					// holds the y of the first character drawn. The draw branch then subtracts 8,
					// which places shape 53 one row above that character.
					c.S2 = c.S2 + 8u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(18, 18, 8, c.S2, oldS2);
				}
				else
				{
					oldS2 = c.S2;
					c.S2 = c.S2 + 8u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(18, 18, 8, c.S2, oldS2);
					c.V1 = b.ReadU8(c.A0 + 5u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(3);
					c.V0 = 35u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(2, c.V0);
					drawFirstIcon = c.V1 != c.V0;
				}
				if (!drawFirstIcon)
				{
					c.V0 = b.ReadU8(c.A0 + 36u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
					if (c.V0 == 0u)
					{
						c.V0 = 2148794368u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
						c.V1 = b.ReadU8(c.A0 + 37u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(3);
						c.V0 = 35u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(2, c.V0);
						drawFirstIcon = c.V1 != c.V0;
					}
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
				}
				if (drawFirstIcon)
				{
					oldS2 = c.S2;
					c.S2 = c.S2 - 8u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(18, 18, -8, c.S2, oldS2);
					// Arguments to DrawShapeExtended: 53 and 24 in A0/A1, x in A2, y in A3, zeros
					// in the fifth and sixth slots, and the address SP+32 in the seventh slot at
					// SP+24.
					c.A0 = 53u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
					c.A1 = 24u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(5, c.A1);
					c.A2 = c.S3;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(6, 19, c.A2);
					c.A3 = c.S2;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(7, 18, c.A3);
					oldSp = c.SP;
					c.V0 = c.SP + 32u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(2, 29, 32, c.V0, oldSp);
					b.WriteU32(c.SP + 16u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 16u, 0u);
					b.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 20u, 0u);
					b.WriteU32(c.SP + 24u, c.V0);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
					c.RA = 2147562968u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
					DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
				}
				oldV0 = c.V0;
				c.A0 = c.V0 - 1116u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Addi(4, 2, -1116, c.A0, oldV0);
				c.V0 = b.ReadU8(c.A0 + 5u);
				if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
				c.V1 = 35u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(3, c.V1);
				// drawSecondIcon is true when the byte at offset 5 or the byte at offset 37 equals
				// 35.
				drawSecondIcon = true;
				if (c.V0 != c.V1)
				{
					c.V0 = b.ReadU8(c.A0 + 37u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
					drawSecondIcon = c.V0 == c.V1;
				}
				if (drawSecondIcon)
				{
					c.A0 = 54u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
					c.A1 = 24u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(5, c.A1);
					oldS3 = c.S3;
					// In the column layout, shape 54 goes at x 13 and 9 above S2, whatever value
					// the first-shape step left in S2.
					c.A2 = c.S3 - 1u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(6, 19, -1, c.A2, oldS3);
					oldS2 = c.S2;
					c.A3 = c.S2 - 9u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(7, 18, -9, c.A3, oldS2);
					oldSp = c.SP;
					c.V0 = c.SP + 32u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(2, 29, 32, c.V0, oldSp);
					b.WriteU32(c.SP + 16u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 16u, 0u);
					b.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 20u, 0u);
					b.WriteU32(c.SP + 24u, c.V0);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
					c.RA = 2147563044u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
					DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
				}
			}
			else
			{
				// Row layout: S1 still holds the object pointer, S2 holds the starting y, and S3
				// holds x 14.
				oldV0 = c.V0;
				c.A0 = c.V0 - 1116u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Addi(4, 2, -1116, c.A0, oldV0);
				c.V0 = b.ReadU8(c.A0 + 4u);
				if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
				drawFirstIcon = false;
				if (c.V0 != 0u)
				{
					c.V0 = 35u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(2, c.V0);
				}
				else
				{
					c.V0 = 35u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(2, c.V0);
					c.V1 = b.ReadU8(c.A0 + 5u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(3);
					drawFirstIcon = c.V1 != c.V0;
				}
				if (!drawFirstIcon)
				{
					c.V0 = b.ReadU8(c.A0 + 36u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
					if (c.V0 == 0u)
					{
						c.V0 = 2148794368u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
						c.V1 = b.ReadU8(c.A0 + 37u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(3);
						c.V0 = 35u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(2, c.V0);
						drawFirstIcon = c.V1 != c.V0;
					}
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
				}
				if (drawFirstIcon)
				{
					c.A0 = 53u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
					c.A1 = 24u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(5, c.A1);
					c.A2 = c.S3;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(6, 19, c.A2);
					c.A3 = c.S2;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(7, 18, c.A3);
					oldSp = c.SP;
					c.V0 = c.SP + 32u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(2, 29, 32, c.V0, oldSp);
					b.WriteU32(c.SP + 16u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 16u, 0u);
					b.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 20u, 0u);
					b.WriteU32(c.SP + 24u, c.V0);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
					c.RA = 2147563160u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
					DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
					oldS3 = c.S3;
					// After each drawn shape x advances, by 14 after shape 53 and by 15 after
					// shape 54. A skipped shape takes no space.
					c.S3 = c.S3 + 14u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(19, 19, 14, c.S3, oldS3);
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
				}
				oldV0 = c.V0;
				c.A0 = c.V0 - 1116u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Addi(4, 2, -1116, c.A0, oldV0);
				c.V0 = b.ReadU8(c.A0 + 5u);
				if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
				c.V1 = 35u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(3, c.V1);
				drawSecondIcon = true;
				if (c.V0 != c.V1)
				{
					c.V0 = b.ReadU8(c.A0 + 37u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
					drawSecondIcon = c.V0 == c.V1;
				}
				if (drawSecondIcon)
				{
					c.A0 = 54u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
					c.A1 = 24u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(5, c.A1);
					c.A2 = c.S3;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(6, 19, c.A2);
					c.A3 = c.S2;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(7, 18, c.A3);
					oldSp = c.SP;
					c.V0 = c.SP + 32u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(2, 29, 32, c.V0, oldSp);
					b.WriteU32(c.SP + 16u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 16u, 0u);
					b.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 20u, 0u);
					b.WriteU32(c.SP + 24u, c.V0);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
					c.RA = 2147563240u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
					DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
					oldS3 = c.S3;
					c.S3 = c.S3 + 15u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(19, 19, 15, c.S3, oldS3);
				}
				c.A0 = 253u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
				c.RA = 2147563252u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
				Recompiled.nfs4_nfs4.TextSys_Word__Fi(c, m);
				c.A0 = c.V0;
				if (Pgxp.CpuTracking == true) PgxpCpu.Move(4, 2, c.A0);
				oldS3 = c.S3;
				// x and y are sign-extended from their low 16 bits, in the same way as in the
				// column loop.
				c.A1 = c.S3 << 16;
				if (Pgxp.CpuTracking == true) PgxpCpu.Sll(5, 19, 16, c.A1, oldS3);
				oldA1 = c.A1;
				c.A1 = (uint)((int)c.A1 >> 16);
				if (Pgxp.CpuTracking == true) PgxpCpu.Sra(5, 5, 16, c.A1, oldA1);
				oldS2 = c.S2;
				c.A2 = c.S2 << 16;
				if (Pgxp.CpuTracking == true) PgxpCpu.Sll(6, 18, 16, c.A2, oldS2);
				oldA2 = c.A2;
				c.A2 = (uint)((int)c.A2 >> 16);
				if (Pgxp.CpuTracking == true) PgxpCpu.Sra(6, 6, 16, c.A2, oldA2);
				c.A3 = c.S5;
				if (Pgxp.CpuTracking == true) PgxpCpu.Move(7, 21, c.A3);
				b.WriteU32(c.SP + 16u, 0u);
				if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 16u, 0u);
				b.WriteU32(c.SP + 20u, 0u);
				if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 20u, 0u);
				c.RA = 2147563288u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
				// Text 253 is drawn at the current x, after whichever shapes were drawn.
				FETextRender_FullTextRGB__FPcssics(c, m);
				c.A0 = 253u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
				c.RA = 2147563296u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
				Recompiled.nfs4_nfs4.TextSys_Word__Fi(c, m);
				c.A0 = c.V0;
				if (Pgxp.CpuTracking == true) PgxpCpu.Move(4, 2, c.A0);
				c.RA = 2147563304u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
				// textpixels is given the text 253 string, and its result is kept in S0; strlen of
				// the same string comes next.
				Recompiled.nfs4_nfs4.textpixels(c, m);
				c.A0 = 253u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
				c.S0 = c.V0;
				if (Pgxp.CpuTracking == true) PgxpCpu.Move(16, 2, c.S0);
				c.RA = 2147563316u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
				Recompiled.nfs4_nfs4.TextSys_Word__Fi(c, m);
				c.A0 = c.V0;
				if (Pgxp.CpuTracking == true) PgxpCpu.Move(4, 2, c.A0);
				c.RA = 2147563324u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
				Recompiled.nfs4_nfs4.strlen(c, m);
				oldS3 = c.S3;
				c.V1 = c.S3 + 5u;
				if (Pgxp.CpuTracking == true) PgxpCpu.Addi(3, 19, 5, c.V1, oldS3);
				oldS0 = c.S0;
				oldV0 = c.V0;
				// The next x is S3 + 5 + (textpixels - strlen). Example: x 43 after both shapes
				// (14 + 14 + 15), textpixels 60 and strlen 8 give 43 + 5 + 52 = 100.
				c.S0 = oldS0 - oldV0;
				if (Pgxp.CpuTracking == true) PgxpCpu.Sub(16, 16, 2, c.S0, oldS0, oldV0);
				c.V0 = b.ReadU32(c.S1 + 4u);
				if (Pgxp.CpuTracking == true) PgxpCpu.Lw(2, c.S1 + 4u, c.V0);
				oldV1 = c.V1;
				oldS0 = c.S0;
				c.S3 = oldV1 + oldS0;
				if (Pgxp.CpuTracking == true) PgxpCpu.Add(19, 3, 16, c.S3, oldV1, oldS0);
				// This reads the word at +92 of the structure that object+4 points to.
				c.V0 = b.ReadU32(c.V0 + 92u);
				if (Pgxp.CpuTracking == true) PgxpCpu.Lw(2, c.V0 + 92u, c.V0);
				// flagSet is true when that word is nonzero. Otherwise it is true only when the
				// pointer at object+8 is nonzero and the word at +92 behind it is nonzero. V1 then
				// carries the result as 1 or 0.
				flagSet = true;
				if (c.V0 != 0u)
				{
					c.V1 = 0u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(3, 0, c.V1);
				}
				else
				{
					c.V1 = 0u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(3, 0, c.V1);
					c.A0 = b.ReadU32(c.S1 + 8u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Lw(4, c.S1 + 8u, c.A0);
					if (c.A0 == 0u)
					{
						flagSet = false;
					}
					else
					{
						c.V0 = b.ReadU32(c.A0 + 92u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Lw(2, c.A0 + 92u, c.V0);
						flagSet = c.V0 != 0u;
					}
				}
				if (flagSet)
				{
					c.V1 = 1u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(3, c.V1);
				}
				// When V1 is zero, the row ends after text 253.
				if (c.V1 == 0u)
				{
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
				}
				else
				{
					c.V0 = 2148794368u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
					oldV0 = c.V0;
					c.A0 = c.V0 - 1116u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(4, 2, -1116, c.A0, oldV0);
					c.V0 = b.ReadU8(c.A0 + 4u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
					drawFirstIcon = false;
					if (c.V0 != 0u)
					{
						c.V0 = 35u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(2, c.V0);
					}
					else
					{
						c.V0 = 35u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(2, c.V0);
						c.V1 = b.ReadU8(c.A0 + 5u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(3);
						drawFirstIcon = c.V1 != c.V0;
					}
					if (!drawFirstIcon)
					{
						c.V0 = b.ReadU8(c.A0 + 36u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
						if (c.V0 == 0u)
						{
							c.V0 = 2148794368u;
							if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
							c.V1 = b.ReadU8(c.A0 + 37u);
							if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(3);
							c.V0 = 35u;
							if (Pgxp.CpuTracking == true) PgxpCpu.Const(2, c.V0);
							drawFirstIcon = c.V1 != c.V0;
						}
						c.V0 = 2148794368u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
					}
					if (drawFirstIcon)
					{
						// The second group repeats the same byte tests with shapes 55 and 56, and
						// x continues from where text 253 ended.
						c.A0 = 55u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
						c.A1 = 24u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(5, c.A1);
						c.A2 = c.S3;
						if (Pgxp.CpuTracking == true) PgxpCpu.Move(6, 19, c.A2);
						c.A3 = c.S2;
						if (Pgxp.CpuTracking == true) PgxpCpu.Move(7, 18, c.A3);
						oldSp = c.SP;
						c.V0 = c.SP + 32u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Addi(2, 29, 32, c.V0, oldSp);
						b.WriteU32(c.SP + 16u, 0u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 16u, 0u);
						b.WriteU32(c.SP + 20u, 0u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 20u, 0u);
						b.WriteU32(c.SP + 24u, c.V0);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
						c.RA = 2147563504u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
						DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
						oldS3 = c.S3;
						c.S3 = c.S3 + 14u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Addi(19, 19, 14, c.S3, oldS3);
						c.V0 = 2148794368u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Lui(2, c.V0);
					}
					oldV0 = c.V0;
					c.A0 = c.V0 - 1116u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Addi(4, 2, -1116, c.A0, oldV0);
					c.V0 = b.ReadU8(c.A0 + 5u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
					c.V1 = 35u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(3, c.V1);
					drawSecondIcon = true;
					if (c.V0 != c.V1)
					{
						c.V0 = b.ReadU8(c.A0 + 37u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Invalidate(2);
						drawSecondIcon = c.V0 == c.V1;
					}
					if (drawSecondIcon)
					{
						c.A0 = 56u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
						c.A1 = 24u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(5, c.A1);
						c.A2 = c.S3;
						if (Pgxp.CpuTracking == true) PgxpCpu.Move(6, 19, c.A2);
						c.A3 = c.S2;
						if (Pgxp.CpuTracking == true) PgxpCpu.Move(7, 18, c.A3);
						oldSp = c.SP;
						c.V0 = c.SP + 32u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Addi(2, 29, 32, c.V0, oldSp);
						b.WriteU32(c.SP + 16u, 0u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 16u, 0u);
						b.WriteU32(c.SP + 20u, 0u);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 20u, 0u);
						b.WriteU32(c.SP + 24u, c.V0);
						if (Pgxp.CpuTracking == true) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
						c.RA = 2147563584u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
						DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
						oldS3 = c.S3;
						c.S3 = c.S3 + 15u;
						if (Pgxp.CpuTracking == true) PgxpCpu.Addi(19, 19, 15, c.S3, oldS3);
					}
					// Text 254 ends the row at whatever x the shapes before it left.
					c.A0 = 254u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(4, c.A0);
					c.RA = 2147563596u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
					Recompiled.nfs4_nfs4.TextSys_Word__Fi(c, m);
					c.A0 = c.V0;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(4, 2, c.A0);
					oldS3 = c.S3;
					c.A1 = c.S3 << 16;
					if (Pgxp.CpuTracking == true) PgxpCpu.Sll(5, 19, 16, c.A1, oldS3);
					oldA1 = c.A1;
					c.A1 = (uint)((int)c.A1 >> 16);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sra(5, 5, 16, c.A1, oldA1);
					oldS2 = c.S2;
					c.A2 = c.S2 << 16;
					if (Pgxp.CpuTracking == true) PgxpCpu.Sll(6, 18, 16, c.A2, oldS2);
					oldA2 = c.A2;
					c.A2 = (uint)((int)c.A2 >> 16);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sra(6, 6, 16, c.A2, oldA2);
					c.A3 = c.S5;
					if (Pgxp.CpuTracking == true) PgxpCpu.Move(7, 21, c.A3);
					b.WriteU32(c.SP + 16u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 16u, 0u);
					b.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking == true) PgxpCpu.Sw(0, c.SP + 20u, 0u);
					c.RA = 2147563632u;
					if (Pgxp.CpuTracking == true) PgxpCpu.Const(31, c.RA);
					FETextRender_FullTextRGB__FPcssics(c, m);
				}
			}
			// RA and S5 to S0 are restored from the slots written on entry, and the 112-byte frame
			// is released, so the caller gets back its saved registers unchanged.
			c.RA = b.ReadU32(c.SP + 104u);
			if (Pgxp.CpuTracking == true) PgxpCpu.Lw(31, c.SP + 104u, c.RA);
			c.S5 = b.ReadU32(c.SP + 100u);
			if (Pgxp.CpuTracking == true) PgxpCpu.Lw(21, c.SP + 100u, c.S5);
			c.S4 = b.ReadU32(c.SP + 96u);
			if (Pgxp.CpuTracking == true) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
			c.S3 = b.ReadU32(c.SP + 92u);
			if (Pgxp.CpuTracking == true) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
			c.S2 = b.ReadU32(c.SP + 88u);
			if (Pgxp.CpuTracking == true) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
			c.S1 = b.ReadU32(c.SP + 84u);
			if (Pgxp.CpuTracking == true) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
			c.S0 = b.ReadU32(c.SP + 80u);
			if (Pgxp.CpuTracking == true) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
			oldSp = c.SP;
			c.SP = c.SP + 112u;
			if (Pgxp.CpuTracking == true) PgxpCpu.Addi(29, 29, 112, c.SP, oldSp);
			return;
		}
	}
}
