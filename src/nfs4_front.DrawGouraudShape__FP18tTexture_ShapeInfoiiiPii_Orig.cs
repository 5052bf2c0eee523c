/*
 * Splits a shape into vertical strips and, for each strip, writes a 52-byte four-corner packet and
 * links it into a display list. The packet pointer comes from the word at 528482304+4 and the list
 * head from the word at 528482304. A0 holds the shape record and A1 holds flags: bit 0 changes the
 * code byte, bit 1 swaps the top and bottom y, and bit 2 mirrors the strips right to left. A2 and
 * A3 give the x and y origin. Two stack arguments supply a pointer to four corner words and a mode
 * value whose low two bits go into the halfword at +26. Each step is also reported to PgxpCpu when
 * Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;



namespace Recompiled {
	public static partial class nfs4_front {
		// Frame: 104, RA: 100, S0: 64, S1: 68, S2: 72, S3: 76, S4: 80, S5: 84, S6: 88, S7: 92, FP: 96
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void DrawGouraudShape__FP18tTexture_ShapeInfoiiiPii_Orig(CpuContext c, IMemory m) {
			// Every load and store below goes through the concrete PSMemory, so the IMemory passed
			// in must be one.
			PSMemory b = (PSMemory)m;
			uint src, lhs, rhs, dividend, divisor;
			long product;
			// The 104-byte frame holds the saved S0–S7, FP and RA at offsets 64–100, with scratch
			// slots below them. Those slots keep values alive across the loop and the call.
			src = c.SP;
			c.SP = c.SP - 104u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, (short)(-104), c.SP, src);
			// S4 is saved before it is overwritten with the shape pointer, and it is restored at
			// exit like the other saved registers.
			b.WriteU32(c.SP + 80u, c.S4);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(20, c.SP + 80u, c.S4);
			c.S4 = c.A0;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(20, 4, c.S4);
			c.T6 = c.A1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(14, 5, c.T6);
			c.T2 = c.A2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(10, 6, c.T2);
			b.WriteU32(c.SP + 92u, c.S7);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(23, c.SP + 92u, c.S7);
			b.WriteU32(c.SP + 100u, c.RA);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(31, c.SP + 100u, c.RA);
			b.WriteU32(c.SP + 96u, c.FP);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(30, c.SP + 96u, c.FP);
			b.WriteU32(c.SP + 88u, c.S6);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(22, c.SP + 88u, c.S6);
			b.WriteU32(c.SP + 84u, c.S5);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(21, c.SP + 84u, c.S5);
			b.WriteU32(c.SP + 76u, c.S3);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(19, c.SP + 76u, c.S3);
			b.WriteU32(c.SP + 72u, c.S2);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(18, c.SP + 72u, c.S2);
			b.WriteU32(c.SP + 68u, c.S1);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(17, c.SP + 68u, c.S1);
			b.WriteU32(c.SP + 64u, c.S0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(16, c.SP + 64u, c.S0);
			// The halfword at +18 is the shape's height, and the halfword at +16 is its width,
			// which is copied to SP+16 for the mirrored branch.
			c.V1 = b.ReadU16(c.S4 + 18u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(3, c.S4 + 18u, c.V1);
			// SP+120 is the caller's fifth argument slot once the 104-byte frame is added. It
			// holds the pointer to the four words copied into each packet.
			c.T5 = b.ReadU32(c.SP + 120u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(13, c.SP + 120u, c.T5);
			c.T7 = b.ReadU16(c.S4 + 16u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(15, c.S4 + 16u, c.T7);
			src = c.T6;
			// Flag bit 1 is tested twice, once here for y and once after loading the byte at +26.
			c.A0 = c.T6 & 2u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Andi(4, 14, (ushort)2, c.A0, src);
			b.WriteU16(c.SP + 16u, (ushort)c.T7);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sh(15, c.SP + 16u, c.T7);
			// The byte at +8 becomes S6, the per-column step used in the multiply and both divides
			// of the loop. A zero there reaches Bios.Break.
			c.A1 = b.ReadU8(c.S4 + 8u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(5);
			if (c.A0 == 0u) {
				c.S7 = c.A3;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(23, 7, c.S7);
			} else {
				// With flag bit 1 set, the top y becomes y plus the sign-extended height and the
				// height is negated. The bottom y computed later then lands back on the original
				// y, so top and bottom swap. For example, y=50 and h=20 give a top of 70 and a
				// bottom of 50.
				c.S7 = c.A3;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(23, 7, c.S7);
				src = c.V1;
				c.V0 = c.V1 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(2, 3, 16, c.V0, src);
				src = c.V0;
				c.V0 = (uint)((int)c.V0 >> 16);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sra(2, 2, 16, c.V0, src);
				lhs = c.S7;
				rhs = c.V0;
				c.S7 = lhs + rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(23, 23, 2, c.S7, lhs, rhs);
				lhs = 0u;
				rhs = c.V1;
				c.V1 = lhs - rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
			}
			// Only the low byte of the field at +26 is used here, as the top value written to each
			// packet's +13 and +25. Its bits 8 and 9 are read again inside the loop.
			c.V0 = b.ReadU8(c.S4 + 26u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Invalidate(2);
			c.T8 = b.ReadU16(c.S4 + 18u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lh(24, c.S4 + 18u, c.T8);
			c.T4 = c.V0;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(12, 2, c.T4);
			if (c.A0 == 0u) {
				b.WriteU16(c.SP + 24u, (ushort)c.T8);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sh(24, c.SP + 24u, c.T8);
			} else {
				b.WriteU16(c.SP + 24u, (ushort)c.T8);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sh(24, c.SP + 24u, c.T8);
				src = c.V0;
				// When flag bit 1 is set, the top byte is taken one lower, so with the swapped y
				// the bottom value (top byte plus height) also moves down by one.
				c.T4 = c.V0 - 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(12, 2, (short)(-1), c.T4, src);
			}
			// S1 is the running column offset within the shape, and it grows by each strip's
			// width.
			c.S1 = 0u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(17, 0, c.S1);
			c.S6 = c.A1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(22, 5, c.S6);
			// T3 ends up as 16777215, the low-24-bit mask used to splice packet links while
			// keeping each word's top byte.
			c.T3 = 16711680u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Lui(11, c.T3);
			src = c.T3;
			c.T3 = c.T3 | 65535u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Ori(11, 11, (ushort)65535, c.T3, src);
			// The top byte is kept on the stack because T4 is spilled and reloaded around the
			// call. The bottom value is rebuilt from this copy plus the saved height.
			b.WriteU8(c.SP + 32u, (byte)c.T4);
			if (Pgxp.CpuTracking)
				PgxpCpu.InvalidateMem(c.SP + 32u, c.T4);
			lhs = c.V1;
			rhs = c.S7;
			// FP is the bottom y, equal to top plus height, and with flag bit 1 set it is the
			// original y.
			c.FP = lhs + rhs;
			if (Pgxp.CpuTracking)
				PgxpCpu.Add(30, 3, 23, c.FP, lhs, rhs);

			// Each pass emits exactly one packet. The loop ends when the column offset, as a
			// signed 16-bit value, is no longer below the signed width at +16, so a width of zero
			// or less emits nothing.
			while (true) {
				// Polling on every pass lets pending interrupts run while a wide shape emits many
				// packets.
				RecompOne.Runtime.Interrupts.Poll(c, m);
				src = c.S1;
				c.V0 = c.S1 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(2, 17, 16, c.V0, src);
				c.T0 = (uint)(short)b.ReadU16(c.S4 + 16u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh(8, c.S4 + 16u, c.T0);
				src = c.V0;
				c.A2 = (uint)((int)c.V0 >> 16);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sra(6, 2, 16, c.A2, src);
				lhs = c.A2;
				rhs = c.T0;
				c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Slt(2, 6, 8, c.V0, lhs, rhs);
				if (c.V0 == 0u) {
					lhs = c.A2;
					rhs = c.S6;
					product = (long)(int)lhs * (long)(int)rhs;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					if (Pgxp.CpuTracking)
						PgxpCpu.Mult(6, 22, c.HI, c.LO, lhs, rhs, true);
					break;
				}
				// A2*S6 scaled down by 16 gives how far the current column lies from the field at
				// +24, in the units of that field.
				lhs = c.A2;
				rhs = c.S6;
				product = (long)(int)lhs * (long)(int)rhs;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				if (Pgxp.CpuTracking)
					PgxpCpu.Mult(6, 22, c.HI, c.LO, lhs, rhs, true);
				c.A1 = c.LO;
				if (Pgxp.CpuTracking)
					PgxpCpu.Mflo(5, c.A1, c.LO);
				// Adding 15 to a negative product makes the later shift right by 4 round toward
				// zero like division by 16. For example, -20 becomes -5, which shifts to -1 rather
				// than -2.
				if ((int)c.A1 < 0) {
					src = c.A1;
					c.A1 = c.A1 + 15u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(5, 5, (short)15, c.A1, src);
				}
				// The field at +24 is sign-extended from 16 bits and multiplied by 16 by the shift
				// pair. For example, 100 becomes 1600.
				c.A0 = b.ReadU16(c.S4 + 24u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh(4, c.S4 + 24u, c.A0);
				src = c.A0;
				c.V1 = c.A0 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(3, 4, 16, c.V1, src);
				src = c.V1;
				c.V1 = (uint)((int)c.V1 >> 12);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sra(3, 3, 12, c.V1, src);
				// The first quotient converts the field at +24 back into column units (16*A0/S6).
				// For A0=100 and S6=4 that is 400.
				dividend = c.V1;
				divisor = c.S6;
				if (divisor != 0u) {
					if (dividend == 2147483648u && divisor == uint.MaxValue) {
						c.LO = 2147483648u;
						c.HI = 0u;
					} else {
						c.LO = (uint)((int)dividend / (int)divisor);
						c.HI = (uint)((int)dividend % (int)divisor);
					}
				}
				if (Pgxp.CpuTracking)
					PgxpCpu.Div(3, 22, c.HI, c.LO, dividend, divisor, true);
				// These checks copy the divide's trap behavior: a zero divisor, or a dividend of
				// 2147483648 divided by uint.MaxValue, calls Bios.Break after the quotient
				// registers have been set.
				if (c.S6 == 0u)
					Bios.Break(c, m);
				c.At = uint.MaxValue;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(1, c.At);
				if (c.S6 != c.At) {
					c.At = 2147483648u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(1, c.At);
				} else {
					c.At = 2147483648u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(1, c.At);
					if (c.V1 == c.At)
						Bios.Break(c, m);
				}
				c.V1 = c.LO;
				if (Pgxp.CpuTracking)
					PgxpCpu.Mflo(3, c.V1, c.LO);
				src = c.A1;
				c.V0 = (uint)((int)c.A1 >> 4);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sra(2, 5, 4, c.V0, src);
				lhs = c.A0;
				rhs = c.V0;
				// T1 is the start position of this column, and it is also later used for bits 6–9
				// of the halfword at +26.
				c.T1 = lhs + rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(9, 4, 2, c.T1, lhs, rhs);
				// 4294967232 clears the low six bits, rounding T1 down to a multiple of 64.
				c.V0 = 4294967232u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(2, c.V0);
				lhs = c.T1;
				rhs = c.V0;
				c.V0 = lhs & rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(2, 9, 2, c.V0, lhs, rhs);
				src = c.V0;
				c.V0 = c.V0 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(2, 2, 16, c.V0, src);
				src = c.V0;
				c.V0 = (uint)((int)c.V0 >> 12);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sra(2, 2, 12, c.V0, src);
				// The second quotient converts that 64-aligned base the same way. For T1=100, the
				// base is 64, giving 64*16/4=256.
				dividend = c.V0;
				divisor = c.S6;
				if (divisor != 0u) {
					if (dividend == 2147483648u && divisor == uint.MaxValue) {
						c.LO = 2147483648u;
						c.HI = 0u;
					} else {
						c.LO = (uint)((int)dividend / (int)divisor);
						c.HI = (uint)((int)dividend % (int)divisor);
					}
				}
				if (Pgxp.CpuTracking)
					PgxpCpu.Div(2, 22, c.HI, c.LO, dividend, divisor, true);
				if (c.S6 == 0u)
					Bios.Break(c, m);
				c.At = uint.MaxValue;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(1, c.At);
				if (c.S6 != c.At) {
					c.At = 2147483648u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(1, c.At);
				} else {
					c.At = 2147483648u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Lui(1, c.At);
					if (c.V0 == c.At)
						Bios.Break(c, m);
				}
				c.V0 = c.LO;
				if (Pgxp.CpuTracking)
					PgxpCpu.Mflo(2, c.V0, c.LO);
				lhs = c.S1;
				rhs = c.V1;
				c.V1 = lhs + rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(3, 17, 3, c.V1, lhs, rhs);
				lhs = c.V1;
				rhs = c.V0;
				// S3 is the strip's starting offset from the aligned base. With S1=0, A0=100 and
				// S6=4 it is 400-256=144.
				c.S3 = lhs - rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sub(19, 3, 2, c.S3, lhs, rhs);
				src = c.S3;
				c.V0 = c.S3 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(2, 19, 16, c.V0, src);
				src = c.V0;
				c.V0 = (uint)((int)c.V0 >> 16);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sra(2, 2, 16, c.V0, src);
				// The strip width is the smaller of 255 minus that offset and the columns left in
				// the shape. With 144 and 300 remaining, it is 111.
				c.V1 = 255u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(3, c.V1);
				lhs = c.V1;
				rhs = c.V0;
				c.A3 = lhs - rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sub(7, 3, 2, c.A3, lhs, rhs);
				lhs = c.T0;
				rhs = c.A2;
				c.V1 = lhs - rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sub(3, 8, 6, c.V1, lhs, rhs);
				lhs = c.V1;
				rhs = c.A3;
				c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Slt(2, 3, 7, c.V0, lhs, rhs);
				if (c.V0 == 0u) {
					c.S2 = c.S3;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(18, 19, c.S2);
				} else {
					c.S2 = c.S3;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(18, 19, c.S2);
					c.A3 = c.V1;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(7, 3, c.A3);
				}
				// The word at 528482304+4 is the next free packet address, and the word at
				// 528482304 points at the list head the packet is linked in front of.
				c.A2 = 528482304u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Lui(6, c.A2);
				src = c.A2;
				c.A2 = c.A2 | 4u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Ori(6, 6, (ushort)4, c.A2, src);
				c.A1 = 4278190080u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Lui(5, c.A1);
				c.S0 = b.ReadU32(c.A2);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(16, c.A2, c.S0);
				c.A0 = 528482304u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Lui(4, c.A0);
				c.A0 = b.ReadU32(c.A0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(4, c.A0, c.A0);
				c.V1 = b.ReadU32(c.S0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(3, c.S0, c.V1);
				c.V0 = b.ReadU32(c.A0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(2, c.A0, c.V0);
				// The new packet's link takes the head's low 24 bits and keeps its own top byte.
				// The head is then pointed at the packet, so the packets end up in reverse order
				// of creation.
				lhs = c.V1;
				rhs = c.A1;
				c.V1 = lhs & rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(3, 3, 5, c.V1, lhs, rhs);
				lhs = c.V0;
				rhs = c.T3;
				c.V0 = lhs & rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(2, 2, 11, c.V0, lhs, rhs);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs | rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
				b.WriteU32(c.S0, c.V1);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(3, c.S0, c.V1);
				c.V1 = b.ReadU32(c.A0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(3, c.A0, c.V1);
				src = c.S0;
				// The free pointer moves on by 52 bytes: a 4-byte link word plus 12 words,
				// matching the count 12 written to byte +3.
				c.V0 = c.S0 + 52u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(2, 16, (short)52, c.V0, src);
				b.WriteU32(c.A2, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(2, c.A2, c.V0);
				lhs = c.S0;
				rhs = c.T3;
				c.V0 = lhs & rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(2, 16, 11, c.V0, lhs, rhs);
				lhs = c.V1;
				rhs = c.A1;
				c.V1 = lhs & rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(3, 3, 5, c.V1, lhs, rhs);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs | rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
				b.WriteU32(c.A0, c.V1);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(3, c.A0, c.V1);
				// The four words from the fifth argument go to +4, +16, +28 and +40, so every
				// strip of the shape repeats the same four corner values.
				c.V0 = b.ReadU32(c.T5);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(2, c.T5, c.V0);
				b.WriteU32(c.S0 + 4u, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
				c.V0 = b.ReadU32(c.T5 + 4u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(2, c.T5 + 4u, c.V0);
				b.WriteU32(c.S0 + 16u, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
				c.V0 = b.ReadU32(c.T5 + 8u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(2, c.T5 + 8u, c.V0);
				b.WriteU32(c.S0 + 28u, c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
				// Flag bit 0 raises the code byte at +7 from 60 to 62.
				src = c.T6;
				c.V0 = c.T6 & 1u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(2, 14, (ushort)1, c.V0, src);
				src = c.V0;
				c.V0 = c.V0 << 1;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(2, 2, 1, c.V0, src);
				c.V1 = b.ReadU32(c.T5 + 12u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(3, c.T5 + 12u, c.V1);
				src = c.V0;
				c.V0 = c.V0 + 60u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Addi(2, 2, (short)60, c.V0, src);
				b.WriteU8(c.S0 + 7u, (byte)c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0);
				c.V0 = 12u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(2, c.V0);
				b.WriteU8(c.S0 + 3u, (byte)c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
				b.WriteU32(c.S0 + 40u, c.V1);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(3, c.S0 + 40u, c.V1);
				// The word at +4 is split into its low six bits times 16 and the rest shifted
				// right by 6. These are passed to GetClut_nfs4, whose V0 result is stored at +14.
				c.A1 = b.ReadU32(c.S4 + 4u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(5, c.S4 + 4u, c.A1);
				c.S5 = c.A3;
				if (Pgxp.CpuTracking)
					PgxpCpu.Move(21, 7, c.S5);
				// T1–T6 are spilled because the called routine may overwrite these temporaries. T1
				// is reloaded right after the call and the others after the +26 halfword is built.
				b.WriteU32(c.SP + 40u, c.T1);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(9, c.SP + 40u, c.T1);
				b.WriteU32(c.SP + 44u, c.T2);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(10, c.SP + 44u, c.T2);
				b.WriteU32(c.SP + 48u, c.T3);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(11, c.SP + 48u, c.T3);
				b.WriteU32(c.SP + 52u, c.T4);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(12, c.SP + 52u, c.T4);
				b.WriteU32(c.SP + 56u, c.T5);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(13, c.SP + 56u, c.T5);
				b.WriteU32(c.SP + 60u, c.T6);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sw(14, c.SP + 60u, c.T6);
				src = c.A1;
				c.A0 = c.A1 & 63u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(4, 5, (ushort)63, c.A0, src);
				src = c.A0;
				c.A0 = c.A0 << 4;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(4, 4, 4, c.A0, src);
				src = c.A1;
				c.A1 = (uint)((int)c.A1 >> 6);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sra(5, 5, 6, c.A1, src);
				c.RA = 2147805560u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Const(31, c.RA);
				nfs4_nfs4.GetClut_nfs4(c, m);
				b.WriteU16(c.S0 + 14u, (ushort)c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sh(2, c.S0 + 14u, c.V0);
				// The +26 halfword is built as (byte +9 & 3)<<7, (sixth argument & 3)<<5, bit 8 of
				// field +26 moved to bit 4, bits 6–9 of T1 moved to bits 0–3, and bit 9 of field
				// +26 moved to bit 11. For T1=100, the low part is 1.
				c.V1 = b.ReadU8(c.S4 + 9u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Invalidate(3);
				// SP+124 is the caller's sixth argument slot, read after the call.
				c.T7 = b.ReadU32(c.SP + 124u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(15, c.SP + 124u, c.T7);
				c.A0 = b.ReadU16(c.S4 + 26u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh(4, c.S4 + 26u, c.A0);
				c.T1 = b.ReadU32(c.SP + 40u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(9, c.SP + 40u, c.T1);
				src = c.V1;
				c.V1 = c.V1 & 3u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(3, 3, (ushort)3, c.V1, src);
				src = c.V1;
				c.V1 = c.V1 << 7;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(3, 3, 7, c.V1, src);
				src = c.T7;
				c.V0 = c.T7 & 3u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(2, 15, (ushort)3, c.V0, src);
				src = c.V0;
				c.V0 = c.V0 << 5;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(2, 2, 5, c.V0, src);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs | rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
				src = c.A0;
				c.V0 = c.A0 & 256u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(2, 4, (ushort)256, c.V0, src);
				src = c.V0;
				c.V0 = c.V0 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(2, 2, 16, c.V0, src);
				src = c.V0;
				c.V0 = (uint)((int)c.V0 >> 20);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sra(2, 2, 20, c.V0, src);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs | rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
				src = c.T1;
				c.V0 = c.T1 & 960u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(2, 9, (ushort)960, c.V0, src);
				src = c.V0;
				c.V0 = c.V0 >> 6;
				if (Pgxp.CpuTracking)
					PgxpCpu.Srl(2, 2, 6, c.V0, src);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs | rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
				src = c.A0;
				c.A0 = c.A0 & 512u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(4, 4, (ushort)512, c.A0, src);
				src = c.A0;
				c.A0 = c.A0 << 2;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(4, 4, 2, c.A0, src);
				lhs = c.V1;
				rhs = c.A0;
				c.V1 = lhs | rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
				b.WriteU16(c.S0 + 26u, (ushort)c.V1);
				if (Pgxp.CpuTracking)
					PgxpCpu.Sh(3, c.S0 + 26u, c.V1);
				c.T6 = b.ReadU32(c.SP + 60u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(14, c.SP + 60u, c.T6);
				c.T2 = b.ReadU32(c.SP + 44u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(10, c.SP + 44u, c.T2);
				c.T3 = b.ReadU32(c.SP + 48u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(11, c.SP + 48u, c.T3);
				c.T4 = b.ReadU32(c.SP + 52u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(12, c.SP + 52u, c.T4);
				c.T5 = b.ReadU32(c.SP + 56u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lw(13, c.SP + 56u, c.T5);
				// With flag bit 2 set and a width below 255, the start byte is taken one lower.
				// A2=1 then cancels the -1 applied to the mirrored x positions.
				src = c.T6;
				c.V0 = c.T6 & 4u;
				if (Pgxp.CpuTracking)
					PgxpCpu.Andi(2, 14, (ushort)4, c.V0, src);
				if (c.V0 == 0u) {
					c.A2 = 0u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(6, 0, c.A2);
					c.A1 = c.S5;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(5, 21, c.A1);
				} else {
					c.A2 = 0u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(6, 0, c.A2);
					c.V0 = (uint)(short)b.ReadU16(c.S4 + 16u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lh(2, c.S4 + 16u, c.V0);
					src = c.V0;
					c.V0 = (uint)((int)c.V0 < 255 ? 1 : 0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Slti(2, 2, (short)255, c.V0, src);
					c.A1 = c.S5;
					if (Pgxp.CpuTracking)
						PgxpCpu.Move(5, 21, c.A1);
					if (c.V0 != 0u) {
						src = c.S3;
						c.S2 = c.S3 - 1u;
						if (Pgxp.CpuTracking)
							PgxpCpu.Addi(18, 19, (short)(-1), c.S2, src);
						c.A2 = 1u;
						if (Pgxp.CpuTracking)
							PgxpCpu.Const(6, c.A2);
						c.A1 = c.S5;
						if (Pgxp.CpuTracking)
							PgxpCpu.Move(5, 21, c.A1);
					}
				}
				// The right-edge byte is the start plus the strip width, and it truncates to 8
				// bits when stored.
				lhs = c.S2;
				rhs = c.A1;
				c.V1 = lhs + rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(3, 18, 5, c.V1, lhs, rhs);
				// Bytes +12/+13, +24/+25, +36/+37 and +48/+49 are the four corners' byte pairs.
				// The left corners take S2 and the right corners take S2 plus the width. The first
				// pair takes the top byte, and the last pair takes the top byte plus the height.
				b.WriteU8(c.S0 + 12u, (byte)c.S2);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 12u, c.S2);
				b.WriteU8(c.S0 + 13u, (byte)c.T4);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 13u, c.T4);
				b.WriteU8(c.S0 + 24u, (byte)c.V1);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 24u, c.V1);
				b.WriteU8(c.S0 + 25u, (byte)c.T4);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 25u, c.T4);
				b.WriteU8(c.S0 + 36u, (byte)c.S2);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 36u, c.S2);
				c.T8 = b.ReadU16(c.SP + 24u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Lh(24, c.SP + 24u, c.T8);
				c.T7 = b.ReadU8(c.SP + 32u);
				if (Pgxp.CpuTracking)
					PgxpCpu.Invalidate(15);
				b.WriteU8(c.S0 + 48u, (byte)c.V1);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 48u, c.V1);
				lhs = c.T8;
				rhs = c.T7;
				c.V0 = lhs + rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(2, 24, 15, c.V0, lhs, rhs);
				b.WriteU8(c.S0 + 37u, (byte)c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 37u, c.V0);
				b.WriteU8(c.S0 + 49u, (byte)c.V0);
				if (Pgxp.CpuTracking)
					PgxpCpu.InvalidateMem(c.S0 + 49u, c.V0);
				// A strip width whose low 16 bits are zero or negative is forced to 1, so S1
				// always advances and the loop can end.
				src = c.A1;
				c.V0 = c.A1 << 16;
				if (Pgxp.CpuTracking)
					PgxpCpu.Sll(2, 5, 16, c.V0, src);
				if ((int)c.V0 > 0) {
					src = c.T6;
					c.V0 = c.T6 & 4u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Andi(2, 14, (ushort)4, c.V0, src);
				} else {
					src = c.T6;
					c.V0 = c.T6 & 4u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Andi(2, 14, (ushort)4, c.V0, src);
					c.A1 = 1u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Const(5, c.A1);
				}
				// Without flag bit 2, the strip sits at x = origin + S1 with width A1. The corners
				// at +8 and +20 use the top y in S7, and the corners at +32 and +44 use the bottom
				// y in FP.
				if (c.V0 == 0u) {
					src = c.A2;
					c.V1 = c.A2 - 1u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(3, 6, (short)(-1), c.V1, src);
					lhs = c.S1;
					rhs = c.T2;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(2, 17, 10, c.V0, lhs, rhs);
					lhs = c.A1;
					rhs = c.V0;
					c.V1 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(3, 5, 2, c.V1, lhs, rhs);
					b.WriteU16(c.S0 + 8u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(2, c.S0 + 8u, c.V0);
					b.WriteU16(c.S0 + 10u, (ushort)c.S7);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(23, c.S0 + 10u, c.S7);
					b.WriteU16(c.S0 + 20u, (ushort)c.V1);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(3, c.S0 + 20u, c.V1);
					b.WriteU16(c.S0 + 22u, (ushort)c.S7);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(23, c.S0 + 22u, c.S7);
					b.WriteU16(c.S0 + 32u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(2, c.S0 + 32u, c.V0);
					b.WriteU16(c.S0 + 34u, (ushort)c.FP);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(30, c.S0 + 34u, c.FP);
					b.WriteU16(c.S0 + 44u, (ushort)c.V1);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(3, c.S0 + 44u, c.V1);
					b.WriteU16(c.S0 + 46u, (ushort)c.FP);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(30, c.S0 + 46u, c.FP);
				} else {
					src = c.A2;
					c.V1 = c.A2 - 1u;
					if (Pgxp.CpuTracking)
						PgxpCpu.Addi(3, 6, (short)(-1), c.V1, src);
					// With flag bit 2 set, strips are placed from the right edge: x = width +
					// origin - S1 + (A2-1). For width 300, origin 10, S1 0, strip 111 and A2 0,
					// the corners are x=309 and x=198.
					c.T8 = b.ReadU16(c.SP + 16u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lh(24, c.SP + 16u, c.T8);
					lhs = c.T8;
					rhs = c.T2;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(2, 24, 10, c.V0, lhs, rhs);
					lhs = c.V0;
					rhs = c.S1;
					c.V0 = lhs - rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sub(2, 2, 17, c.V0, lhs, rhs);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					b.WriteU16(c.S0 + 8u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(2, c.S0 + 8u, c.V0);
					b.WriteU16(c.S0 + 10u, (ushort)c.S7);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(23, c.S0 + 10u, c.S7);
					c.V0 = b.ReadU16(c.S4 + 16u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lh(2, c.S4 + 16u, c.V0);
					lhs = c.S1;
					rhs = c.A1;
					c.A0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(4, 17, 5, c.A0, lhs, rhs);
					b.WriteU16(c.S0 + 22u, (ushort)c.S7);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(23, c.S0 + 22u, c.S7);
					lhs = c.V0;
					rhs = c.T2;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
					lhs = c.V0;
					rhs = c.A0;
					c.V0 = lhs - rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					b.WriteU16(c.S0 + 20u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
					c.V0 = b.ReadU16(c.S4 + 16u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lh(2, c.S4 + 16u, c.V0);
					b.WriteU16(c.S0 + 34u, (ushort)c.FP);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(30, c.S0 + 34u, c.FP);
					lhs = c.V0;
					rhs = c.T2;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
					lhs = c.V0;
					rhs = c.S1;
					c.V0 = lhs - rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sub(2, 2, 17, c.V0, lhs, rhs);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					b.WriteU16(c.S0 + 32u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(2, c.S0 + 32u, c.V0);
					c.V0 = b.ReadU16(c.S4 + 16u);
					if (Pgxp.CpuTracking)
						PgxpCpu.Lh(2, c.S4 + 16u, c.V0);
					b.WriteU16(c.S0 + 46u, (ushort)c.FP);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(30, c.S0 + 46u, c.FP);
					lhs = c.V0;
					rhs = c.T2;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(2, 2, 10, c.V0, lhs, rhs);
					lhs = c.V0;
					rhs = c.A0;
					c.V0 = lhs - rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
					lhs = c.V0;
					rhs = c.V1;
					c.V0 = lhs + rhs;
					if (Pgxp.CpuTracking)
						PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
					b.WriteU16(c.S0 + 44u, (ushort)c.V0);
					if (Pgxp.CpuTracking)
						PgxpCpu.Sh(2, c.S0 + 44u, c.V0);
				}
				// Advancing by the strip width, at least 1, moves on to the next strip, which
				// starts on the next 64-aligned band or at the end of the shape.
				lhs = c.S1;
				rhs = c.A1;
				c.S1 = lhs + rhs;
				if (Pgxp.CpuTracking)
					PgxpCpu.Add(17, 17, 5, c.S1, lhs, rhs);
			}
			// The restores mirror the saves in the prologue, so the caller gets back its S0–S7, FP
			// and RA. Temporaries and V0 are left as the loop left them.
			c.RA = b.ReadU32(c.SP + 100u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(31, c.SP + 100u, c.RA);
			c.FP = b.ReadU32(c.SP + 96u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(30, c.SP + 96u, c.FP);
			c.S7 = b.ReadU32(c.SP + 92u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(23, c.SP + 92u, c.S7);
			c.S6 = b.ReadU32(c.SP + 88u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(22, c.SP + 88u, c.S6);
			c.S5 = b.ReadU32(c.SP + 84u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(21, c.SP + 84u, c.S5);
			c.S4 = b.ReadU32(c.SP + 80u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(20, c.SP + 80u, c.S4);
			c.S3 = b.ReadU32(c.SP + 76u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(19, c.SP + 76u, c.S3);
			c.S2 = b.ReadU32(c.SP + 72u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(18, c.SP + 72u, c.S2);
			c.S1 = b.ReadU32(c.SP + 68u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(17, c.SP + 68u, c.S1);
			c.S0 = b.ReadU32(c.SP + 64u);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(16, c.SP + 64u, c.S0);
			// Releasing the 104-byte frame must come last, because the restores above read through
			// the current SP.
			src = c.SP;
			c.SP = c.SP + 104u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Addi(29, 29, (short)104, c.SP, src);
		}
	}
}
