/*
 * Clamps the width and height halfwords at offsets 4 and 6 of the structure passed in A0 to the
 * range 0 to one less than the halfword limits at 0x801D6994 and 0x801D6996, and writes the
 * clamped values back. It then builds a linked chain of words in a fixed buffer at 0x801D6C20 and
 * passes that buffer's address to func_801D3684. When the halfword at offset 0 and the clamped
 * width both have their low six bits clear, it writes one six-word block that ends with copies of
 * the structure's two words. Otherwise it writes a nine-word block linked to a four-word block at
 * 0x801D6C48, and the last three words of that second block combine results of func_801D36CC. The
 * second argument in A1 supplies a 24-bit value and, through its sign bit, bit 10 of one word.
 * When Pgxp.CpuTracking is on, each register operation is mirrored to PgxpCpu using MIPS register
 * numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D2F20_Orig(CpuContext c, IMemory m)
        {
			// Every load and store below goes through PSMemory; the cast throws
			// InvalidCastException if m is any other IMemory.
			PSMemory b = (PSMemory) m;
			uint old_sp = c.SP;
			// Reserves a 32-byte frame whose top four words hold RA, S2, S1 and S0; they are
			// reloaded from the same slots before the frame is released.
			c.SP = c.SP - 32;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, (short) -32, c.SP, old_sp);
			};
			// T0 keeps the structure pointer because A0 is reused as scratch and as the argument
			// of later calls.
			c.T0 = c.A0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(8, 4, c.T0);
			};
			b.WriteU32(c.SP + 28, c.RA);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(31, c.SP + 28, c.RA);
			};
			b.WriteU32(c.SP + 24, c.S2);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(18, c.SP + 24, c.S2);
			};
			b.WriteU32(c.SP + 20, c.S1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(17, c.SP + 20, c.S1);
			};
			b.WriteU32(c.SP + 16, c.S0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(16, c.SP + 16, c.S0);
			};
			// V1 gets the width sign-extended for the signed tests, while A0 gets the same bits
			// zero-extended; only 16 bits are stored back, so both give the same stored value.
			c.V1 = (uint)(short) b.ReadU16(c.T0 + 4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(3, c.T0 + 4, c.V1);
			};
			c.A0 = b.ReadU16(c.T0 + 4);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(4, c.T0 + 4, c.A0);
			};
			// A negative width clamps to 0. Both arms copy the second argument to T1 because A1 is
			// overwritten later.
			if ((int) c.V1 < 0) {
				c.T1 = c.A1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(9, 5, c.T1);
				};
				c.V0 = 0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(2, 0, c.V0);
				};
			} else {
				c.T1 = c.A1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(9, 5, c.T1);
				};
				c.V0 = 0x801D0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				};
				// The limit is read signed and reduced by one, and V0 becomes 1 when the width
				// exceeds it. Example: limit 1024 and width 2000 give 1023 < 2000, so V0 = 1.
				c.V0 = (uint)(short) b.ReadU16(c.V0 + 27028);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(2, c.V0 + 27028, c.V0);
				};
				uint old_v0 = c.V0;
				c.V0 = c.V0 - 1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, -1, c.V0, old_v0);
				};
				uint slt_lhs = c.V0;
				uint slt_rhs = c.V1;
				c.V0 = (uint)(((int) slt_lhs < (int) slt_rhs) ? 1 : 0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slt(2, 2, 3, c.V0, slt_lhs, slt_rhs);
				};
				c.V1 = 0x801D0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				};
				c.V1 = b.ReadU16(c.V1 + 27028);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(3, c.V1 + 27028, c.V1);
				};
				// A width above the maximum becomes limit minus one (1023 in the example);
				// otherwise the width is kept, so width 500 stays 500.
				if (c.V0 != 0) {
					old_v0 = c.V1;
					c.V0 = c.V1 - 1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(2, 3, -1, c.V0, old_v0);
					};
				} else {
					old_v0 = c.V1;
					c.V0 = c.V1 - 1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(2, 3, -1, c.V0, old_v0);
					};
					c.V0 = c.A0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(2, 4, c.V0);
					};
				}
			}
			// The height at offset 6 goes through the same clamp with the limit at 0x801D6996, and
			// its result ends in V1 while V0 still holds the clamped width.
			c.V1 = (uint)(short) b.ReadU16(c.T0 + 6);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(3, c.T0 + 6, c.V1);
			};
			c.A0 = b.ReadU16(c.T0 + 6);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(4, c.T0 + 6, c.A0);
			};
			if ((int) c.V1 < 0) {
				// The clamped width is stored before the height is finished, so later reads of
				// offset 4 see the clamped value.
				b.WriteU16(c.T0 + 4, (ushort) c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sh(2, c.T0 + 4, c.V0);
				};
				c.V1 = 0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(3, 0, c.V1);
				};
			} else {
				b.WriteU16(c.T0 + 4, (ushort) c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sh(2, c.T0 + 4, c.V0);
				};
				c.V0 = 0x801D0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				};
				c.V0 = (uint)(short) b.ReadU16(c.V0 + 27030);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(2, c.V0 + 27030, c.V0);
				};
				uint old_v0 = c.V0;
				c.V0 = c.V0 - 1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(2, 2, -1, c.V0, old_v0);
				};
				uint slt_lhs = c.V0;
				uint slt_rhs = c.V1;
				c.V0 = (uint)(((int) slt_lhs < (int) slt_rhs) ? 1 : 0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Slt(2, 2, 3, c.V0, slt_lhs, slt_rhs);
				};
				c.V1 = 0x801D0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				};
				c.V1 = b.ReadU16(c.V1 + 27030);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(3, c.V1 + 27030, c.V1);
				};
				uint old_v1 = c.V1;
				c.V1 = c.V1 - 1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(3, 3, -1, c.V1, old_v1);
				};
				// V0 is 0 when the height is not above limit minus one, so the original height
				// replaces the maximum already in V1.
				if (c.V0 == 0) {
					c.V1 = c.A0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(3, 4, c.V1);
					};
				}
			}
			// Only the low six bits of the halfword at offset 0 are tested; the halfword at offset
			// 2 plays no part in choosing the block.
			c.V0 = b.ReadU16(c.T0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lh(2, c.T0, c.V0);
			};
			uint old_v0_2 = c.V0;
			c.V0 = c.V0 & 0x3F;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Andi(2, 2, (ushort) 0x3F, c.V0, old_v0_2);
			};
			// Stays false when the offset-0 halfword is not a multiple of 64, which selects the
			// long block.
			bool short_packet = false;
			if (c.V0 != 0) {
				b.WriteU16(c.T0 + 6, (ushort) c.V1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sh(3, c.T0 + 6, c.V1);
				};
			} else {
				b.WriteU16(c.T0 + 6, (ushort) c.V1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sh(3, c.T0 + 6, c.V1);
				};
				c.V0 = b.ReadU16(c.T0 + 4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lh(2, c.T0 + 4, c.V0);
				};
				uint old_v0_3 = c.V0;
				c.V0 = c.V0 & 0x3F;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(2, 2, (ushort) 0x3F, c.V0, old_v0_3);
				};
				// The short block also needs the clamped width to be a multiple of 64. For
				// example, offset-0 value 128 with width 256 selects it, but width 250 does not.
				// V0 gets 0x05FF0000 either way, but only the short block uses it.
				short_packet = c.V0 == 0;
				c.V0 = 0x5FF0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				};
			}
			if (short_packet) {
				uint old_v0 = c.V0;
				// Header 0x05FFFFFF has a top byte of 5, which matches the five words written at
				// offsets 4 to 20, and its low 24 bits are all ones because no block follows.
				c.V0 = c.V0 | 0xFFFF;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Ori(2, 2, 65535, c.V0, old_v0);
				};
				c.V1 = 0xFF0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				};
				uint old_v1 = c.V1;
				c.V1 = c.V1 | 0xFFFF;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Ori(3, 3, 65535, c.V1, old_v1);
				};
				c.A2 = 0x801D0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(6, c.A2);
				};
				uint old_a2 = c.A2;
				c.A2 = c.A2 + 27680;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(6, 6, 27680, c.A2, old_a2);
				};
				b.WriteU32(c.A2, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.A2, c.V0);
				};
				c.V0 = 0xE6000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				};
				// The low 24 bits of the second argument go under top byte 0x02 into the word at
				// offset 12.
				uint old_t1 = c.T1;
				old_v1 = c.V1;
				c.V1 = old_t1 & old_v1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(3, 9, 3, c.V1, old_t1, old_v1);
				};
				c.A1 = 0x2000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(5, c.A1);
				};
				b.WriteU32(c.A2 + 4, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.A2 + 4, c.V0);
				};
				c.V0 = 0x801D0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				};
				// 0x801D6A98 holds a pointer, and the word it points to supplies the low 11 bits
				// of the offset-8 word under top byte 0xE1.
				c.V0 = b.ReadU32(c.V0 + 27288);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 + 27288, c.V0);
				};
				old_v1 = c.V1;
				uint old_a1 = c.A1;
				c.V1 = old_v1 | old_a1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(3, 3, 5, c.V1, old_v1, old_a1);
				};
				c.A0 = b.ReadU32(c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(4, c.V0, c.A0);
				};
				old_t1 = c.T1;
				// Moves the sign bit of A1 to bit 10, so A1 = 0x80000000 contributes 0x400 and any
				// non-negative A1 contributes 0.
				c.V0 = c.T1 >> 31;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Srl(2, 9, 31, c.V0, old_t1);
				};
				old_v0 = c.V0;
				c.V0 = c.V0 << 10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(2, 2, 10, c.V0, old_v0);
				};
				b.WriteU32(c.A2 + 12, c.V1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(3, c.A2 + 12, c.V1);
				};
				c.V1 = 0xE1000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				};
				old_v0 = c.V0;
				old_v1 = c.V1;
				c.V0 = old_v0 | old_v1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(2, 2, 3, c.V0, old_v0, old_v1);
				};
				uint old_a0 = c.A0;
				c.A0 = c.A0 & 0x7FF;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(4, 4, (ushort) 0x7FF, c.A0, old_a0);
				};
				old_a0 = c.A0;
				old_v0 = c.V0;
				c.A0 = old_a0 | old_v0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(4, 4, 2, c.A0, old_a0, old_v0);
				};
				b.WriteU32(c.A2 + 8, c.A0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(4, c.A2 + 8, c.A0);
				};
				// Offsets 16 and 20 copy the structure's first two words: the halfwords at 0 and
				// 2, then the clamped width and height.
				c.V0 = b.ReadU32(c.T0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.T0, c.V0);
				};
				b.WriteU32(c.A2 + 16, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.A2 + 16, c.V0);
				};
				c.V0 = b.ReadU32(c.T0 + 4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.T0 + 4, c.V0);
				};
				b.WriteU32(c.A2 + 20, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.A2 + 20, c.V0);
				};
			} else {
				// The long block has nine words at 0x801D6C20, and its header links to a four-word
				// block at 0x801D6C48.
				c.A2 = 0xFF0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(6, c.A2);
				};
				uint old_a2 = c.A2;
				c.A2 = c.A2 | 0xFFFF;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Ori(6, 6, 65535, c.A2, old_a2);
				};
				c.A0 = 0xE4FF0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(4, c.A0);
				};
				uint old_a0 = c.A0;
				c.A0 = c.A0 | 0xFFFF;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Ori(4, 4, 65535, c.A0, old_a0);
				};
				c.A3 = 0x3FF0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(7, c.A3);
				};
				c.A1 = 0x801D0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(5, c.A1);
				};
				uint old_a1 = c.A1;
				c.A1 = c.A1 + 27680;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(5, 5, 27680, c.A1, old_a1);
				};
				c.S0 = 0x801D0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(16, c.S0);
				};
				uint old_s0 = c.S0;
				c.S0 = c.S0 + 27720;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Addi(16, 16, 27720, c.S0, old_s0);
				};
				old_s0 = c.S0;
				old_a2 = c.A2;
				// Header 0x081D6C48 has a top byte of 8, which matches the eight words at offsets
				// 4 to 32; its low 24 bits are those of the second block's address.
				c.V0 = old_s0 & old_a2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(2, 16, 6, c.V0, old_s0, old_a2);
				};
				c.V1 = 0x8000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				};
				uint old_v0 = c.V0;
				uint old_v1 = c.V1;
				c.V0 = old_v0 | old_v1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(2, 2, 3, c.V0, old_v0, old_v1);
				};
				// S1 and S2 keep the 0xE3 and 0xE5 top bytes in callee-saved registers because
				// they are needed again after the calls to func_801D36CC.
				c.S1 = 0xE3000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(17, c.S1);
				};
				c.S2 = 0xE5000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(18, c.S2);
				};
				b.WriteU32(c.A1, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.A1, c.V0);
				};
				c.V0 = 0xE6000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				};
				uint old_t1 = c.T1;
				old_a2 = c.A2;
				// The offset-24 word carries the low 24 bits of the second argument under top byte
				// 0x60.
				c.A2 = old_t1 & old_a2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(6, 9, 6, c.A2, old_t1, old_a2);
				};
				c.V1 = 0x60000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				};
				old_a2 = c.A2;
				old_v1 = c.V1;
				c.A2 = old_a2 | old_v1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(6, 6, 3, c.A2, old_a2, old_v1);
				};
				b.WriteU32(c.A1 + 16, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.A1 + 16, c.V0);
				};
				c.V0 = 0x801D0000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(2, c.V0);
				};
				c.V0 = b.ReadU32(c.V0 + 27288);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 + 27288, c.V0);
				};
				c.V1 = 0xE1000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				};
				// Offsets 4, 8 and 12 take the fixed words 0xE3000000, 0xE4FFFFFF and 0xE5000000.
				b.WriteU32(c.A1 + 4, c.S1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(17, c.A1 + 4, c.S1);
				};
				b.WriteU32(c.A1 + 8, c.A0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(4, c.A1 + 8, c.A0);
				};
				b.WriteU32(c.A1 + 12, c.S2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(18, c.A1 + 12, c.S2);
				};
				// As in the short block, the offset-20 word joins the low 11 bits read through
				// 0x801D6A98, bit 10 from the sign of A1 and top byte 0xE1.
				c.A0 = b.ReadU32(c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(4, c.V0, c.A0);
				};
				old_t1 = c.T1;
				c.V0 = c.T1 >> 31;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Srl(2, 9, 31, c.V0, old_t1);
				};
				old_v0 = c.V0;
				c.V0 = c.V0 << 10;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(2, 2, 10, c.V0, old_v0);
				};
				old_v0 = c.V0;
				old_v1 = c.V1;
				c.V0 = old_v0 | old_v1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(2, 2, 3, c.V0, old_v0, old_v1);
				};
				b.WriteU32(c.A1 + 24, c.A2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(6, c.A1 + 24, c.A2);
				};
				old_a0 = c.A0;
				c.A0 = c.A0 & 0x7FF;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(4, 4, (ushort) 0x7FF, c.A0, old_a0);
				};
				old_a0 = c.A0;
				old_v0 = c.V0;
				c.A0 = old_a0 | old_v0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(4, 4, 2, c.A0, old_a0, old_v0);
				};
				b.WriteU32(c.A1 + 20, c.A0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(4, c.A1 + 20, c.A0);
				};
				c.V0 = b.ReadU32(c.T0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.T0, c.V0);
				};
				// This completes 0x03FFFFFF as the second block's header: top byte 3 counts its
				// three following words, and the link field is all ones.
				uint old_a3 = c.A3;
				c.A3 = c.A3 | 0xFFFF;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Ori(7, 7, 65535, c.A3, old_a3);
				};
				b.WriteU32(c.A1 + 28, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.A1 + 28, c.V0);
				};
				c.V0 = b.ReadU32(c.T0 + 4);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.T0 + 4, c.V0);
				};
				// A0 = 3 is the argument of the first func_801D36CC call; the second header and
				// the first block's last word are stored before that call.
				c.A0 = 3;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(4, c.A0);
				};
				b.WriteU32(c.S0, c.A3);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(7, c.S0, c.A3);
				};
				b.WriteU32(c.A1 + 32, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.A1 + 32, c.V0);
				};
				// RA is given a return address before each call; the caller's RA saved at SP+28 is
				// restored at the end.
				c.RA = 0x801D3088;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				};
				func_801D36CC(c, m);
				c.A0 = 4;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(4, c.A0);
				};
				// Whatever func_801D36CC leaves in V0 is ORed with the 0xE3000000 held in S1 and
				// stored at 0x801D6C4C.
				old_v0 = c.V0;
				uint old_s1 = c.S1;
				c.V0 = old_v0 | old_s1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(2, 2, 17, c.V0, old_v0, old_s1);
				};
				b.WriteU32(c.S0 + 4, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.S0 + 4, c.V0);
				};
				c.RA = 0x801D3098;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				};
				func_801D36CC(c, m);
				// The calls with 4 and 5 fill 0x801D6C50 and 0x801D6C54 the same way under top
				// bytes 0xE4 and 0xE5, with A0 set before each call.
				c.A0 = 5;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(4, c.A0);
				};
				c.V1 = 0xE4000000;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lui(3, c.V1);
				};
				old_v0 = c.V0;
				old_v1 = c.V1;
				c.V0 = old_v0 | old_v1;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(2, 2, 3, c.V0, old_v0, old_v1);
				};
				b.WriteU32(c.S0 + 8, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.S0 + 8, c.V0);
				};
				c.RA = 0x801D30AC;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Const(31, c.RA);
				};
				func_801D36CC(c, m);
				old_v0 = c.V0;
				uint old_s2 = c.S2;
				c.V0 = old_v0 | old_s2;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Bitwise(2, 2, 18, c.V0, old_v0, old_s2);
				};
				b.WriteU32(c.S0 + 12, c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(2, c.S0 + 12, c.V0);
				};
			}
			// Both paths start at 0x801D6C20, so func_801D3684 gets the first block's address
			// whichever block was built.
			c.A0 = 0x801D0000;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lui(4, c.A0);
			};
			uint old_a0_3 = c.A0;
			c.A0 = c.A0 + 27680;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(4, 4, 27680, c.A0, old_a0_3);
			};
			c.RA = 0x801D3134;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			};
			func_801D3684(c, m);
			// The function always returns 0 in V0.
			c.V0 = 0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(2, 0, c.V0);
			};
			// Restores the registers saved on entry from their slots, then releases the 32-byte
			// frame.
			c.RA = b.ReadU32(c.SP + 28);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(31, c.SP + 28, c.RA);
			};
			c.S2 = b.ReadU32(c.SP + 24);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(18, c.SP + 24, c.S2);
			};
			c.S1 = b.ReadU32(c.SP + 20);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(17, c.SP + 20, c.S1);
			};
			c.S0 = b.ReadU32(c.SP + 16);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(16, c.SP + 16, c.S0);
			};
			old_sp = c.SP;
			c.SP = c.SP + 32;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, 32, c.SP, old_sp);
			};
		}
    }
}
