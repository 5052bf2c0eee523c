/*
 * Maps single character bytes to two-byte codes and back, using lookup tables in emulated
 * PlayStation RAM. Both routines follow MIPS register conventions: the argument arrives in A0 and
 * the result is left in V0. ascii2sjis_Orig sorts the byte into one of several ranges, then either
 * adds an offset taken from a per-range table or reads a halfword directly, and finally swaps and
 * sign-extends the two bytes. sjis2ascii_Orig handles only codes whose low byte is 0x81 or 0x82
 * and returns 0 for any other code. Each step is mirrored to PgxpCpu when Pgxp.CpuTracking is on,
 * using MIPS register numbers (2 is V0, 3 is V1, 4 to 6 are A0 to A2).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;
public static partial class nfs4_front {

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ascii2sjis_Orig(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
		uint prev;
		// V1 picks a 4-byte entry of the table at 0x80052F08 (0 digits, 1 uppercase, 2 lowercase)
		// and A1 stays 0 for those ranges; a nonzero A1 instead selects the direct halfword table
		// at 0x80052F14.
		c.V1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
		c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
		// Subtracting, masking to 8 bits and comparing unsigned tests a whole range at once:
		// (c-32)&255 < 16 holds only for 32..47, because bytes below 32 wrap to 224 or more.
		prev = c.A0; c.V0 = c.A0 - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -32, c.V0, prev);
		prev = c.V0; c.V0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
		prev = c.V0; c.V0 = c.V0 < 16u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 16, c.V0, prev);
		c.A2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
		if (c.V0 != 0u) {
			c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
		} else {
			prev = c.A0; c.V0 = c.A0 - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -48, c.V0, prev);
			prev = c.V0; c.V0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
			prev = c.V0; c.V0 = c.V0 < 10u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, prev);
			if (c.V0 != 0u) {
				// Digits keep V1 = 0 and A1 = 0; the value computed here is overwritten before it
				// is used.
				prev = c.A0; c.V0 = c.A0 - 58u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -58, c.V0, prev);
			} else {
				prev = c.A0; c.V0 = c.A0 - 58u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -58, c.V0, prev);
				prev = c.V0; c.V0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
				prev = c.V0; c.V0 = c.V0 < 7u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 7, c.V0, prev);
				if (c.V0 != 0u) {
					prev = c.A0; c.V0 = c.A0 - 65u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -65, c.V0, prev);
					// 11+31 = 42, so ':' (58) lands at index 16, right after the punctuation
					// entries 0..15.
					c.A1 = 11; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				} else {
					prev = c.A0; c.V0 = c.A0 - 65u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -65, c.V0, prev);
					prev = c.V0; c.V0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
					prev = c.V0; c.V0 = c.V0 < 26u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 26, c.V0, prev);
					if (c.V0 != 0u) {
						prev = c.A0; c.V0 = c.A0 - 91u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -91, c.V0, prev);
						c.V1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
					} else {
						prev = c.A0; c.V0 = c.A0 - 91u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -91, c.V0, prev);
						prev = c.V0; c.V0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
						prev = c.V0; c.V0 = c.V0 < 6u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 6, c.V0, prev);
						if (c.V0 != 0u) {
							prev = c.A0; c.V0 = c.A0 - 97u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -97, c.V0, prev);
							// 37+31 = 68, so '[' (91) maps to index 23, following entries 16..22
							// for codes 58..64.
							c.A1 = 37; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
						} else {
							prev = c.A0; c.V0 = c.A0 - 97u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -97, c.V0, prev);
							prev = c.V0; c.V0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
							prev = c.V0; c.V0 = c.V0 < 26u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 26, c.V0, prev);
							if (c.V0 != 0u) {
								prev = c.A0; c.V0 = c.A0 - 123u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -123, c.V0, prev);
								c.V1 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
							} else {
								prev = c.A0; c.V0 = c.A0 - 123u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -123, c.V0, prev);
								prev = c.V0; c.V0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
								prev = c.V0; c.V0 = c.V0 < 4u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 4, c.V0, prev);
								// 63+31 = 94 puts 123..126 at indices 29..32, so the direct table
								// is 33 consecutive halfwords. A1 is set before the test so it is
								// ready if the range matches.
								c.A1 = 63; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
								if (c.V0 == 0u) {
									// Any byte outside every range, such as control codes and 127
									// and above, returns 0.
									c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
									return;
								}
							}
						}
					}
				}
			}
		}
		prev = c.A1; c.A0 = c.A1 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 5, 255, c.A0, prev);
		if (c.A0 == 0u) {
			prev = c.A0; c.A0 += 31u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, prev);
			c.V0 = 2147811328; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			prev = c.V0; c.V0 += 12040u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12040, c.V0, prev);
			// Entries are 4 bytes (two halfwords), so V1 is scaled by 4. The result is x = first
			// halfword + byte - second halfword. For example, 'B' (66) reads the entry at
			// 0x80052F0C and gives h0 + 66 - h1.
			prev = c.V1; c.V1 <<= 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
			prev = c.V1; c.V1 = prev + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
			prev = c.A2; c.A0 = c.A2 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 6, 255, c.A0, prev);
			c.V0 = mem.ReadU16(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
			prev = c.V1; c.V1 = mem.ReadU16(prev + 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, prev + 2u, c.V1);
			prev = c.V0; c.V0 = prev + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
			prev = c.V1; c.V1 = c.V0 - prev; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 3, c.V1, c.V0, prev);
			prev = c.V1; c.V0 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 8, c.V0, prev);
		} else {
			prev = c.A0; c.A0 += 31u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, prev);
			c.V0 = 2147811328; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			prev = c.V0; c.V0 += 12052u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12052, c.V0, prev);
			// The index is the byte minus (A1+31), doubled for the halfword stride. For example,
			// '!' (33) with A1 = 1 reads 0x80052F16.
			prev = c.A2; c.V1 = c.A2 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 6, 255, c.V1, prev);
			prev = c.V1; c.V1 = prev - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, prev, c.A0);
			prev = c.V1; c.V1 <<= 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
			prev = c.V1; c.V1 = prev + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
			prev = c.V1; c.V1 = mem.ReadU16(prev); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, prev, c.V1);
			prev = c.V1; c.V0 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 8, c.V0, prev);
		}
		// This common tail ORs (v<<8) with ((v&0xFFFF)>>8), then shifts left and arithmetically
		// right by 16 to keep the low 16 bits sign-extended. A table value of 0x1234 returns
		// 0x3412, and a swapped value with bit 15 set returns with the upper 16 bits all ones.
		prev = c.V1; c.V1 &= 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, prev);
		prev = c.V1; c.V1 >>= 8; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, prev);
		prev = c.V0; c.V0 = prev | c.V1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1);
		prev = c.V0; c.V0 <<= 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
		prev = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
	}

	[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(912)]
	public static void sjis2ascii(CpuContext c, IMemory m) {
		// The slot is read on every call, so installing or clearing a hook takes effect at once; a
		// null slot runs the original.
		var fn = __HookSlots[912];
		if (fn != null) { fn(c, m); } else { sjis2ascii_Orig(c, m); }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void sjis2ascii_Orig(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
		uint prev;
		c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
		prev = c.A0; c.V0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, prev);
		prev = c.V0; c.V1 = (uint)((int)c.V0 >> 24); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 24, c.V1, prev);
		prev = c.A0; c.A0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 255, c.A0, prev);
		c.V0 = 129; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		bool isFirstRow = c.A0 == c.V0;
		c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
		if (isFirstRow) {
			// For low byte 0x81, the result is the byte at 0x80052F60 + second byte - 64. For
			// example, second byte 64 reads 0x80052F60 itself.
			c.V1 = 2147811328; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			prev = c.V1; c.V1 += 12128u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 12128, c.V1, prev);
			prev = c.A2; c.V0 = c.A2 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 6, 255, c.V0, prev);
			prev = c.V0; c.V0 = prev + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
			c.V0 = mem.ReadU8(c.V0 - 64u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			return;
		}
		c.V0 = 130; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		// Any low byte other than 0x81 or 0x82 returns 0; the subtraction on the next line is
		// discarded.
		if (c.A0 != c.V0) {
			prev = c.V1; c.V0 = c.V1 - 79u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -79, c.V0, prev);
			c.V0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			return;
		}
		// For low byte 0x82, second bytes 79..88 use entry 0, 96..121 use entry 1, and 129..154
		// use entry 2. (V1+127)&255 is 0 for byte 129 because V1 is -127 there.
		prev = c.V1; c.V0 = c.V1 - 79u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -79, c.V0, prev);
		prev = c.V0; c.V0 = c.V0 < 10u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, prev);
		bool baseLoaded = false;
		if (c.V0 == 0u) {
			prev = c.V1; c.V0 = c.V1 - 96u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -96, c.V0, prev);
			prev = c.V0; c.V0 = c.V0 < 26u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 26, c.V0, prev);
			if (c.V0 != 0u) {
				c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
			} else {
				prev = c.V1; c.V0 = c.V1 + 127u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 127, c.V0, prev);
				prev = c.V0; c.V0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
				prev = c.V0; c.V0 = c.V0 < 26u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 26, c.V0, prev);
				c.V1 = 2147811328; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				if (c.V0 != 0u) {
					c.A1 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				} else {
					baseLoaded = true;
				}
			}
		}
		if (!baseLoaded) {
			c.V1 = 2147811328; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		}
		// Entries at 0x80052F58 are byte pairs, and the result is (entry[1] + second byte -
		// entry[0]) & 255. For example, second byte 80 gives (b1 + 80 - b0) & 255.
		prev = c.V1; c.V1 += 12120u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 12120, c.V1, prev);
		prev = c.A1; c.V0 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, prev);
		prev = c.V0; c.V0 = prev + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
		c.V1 = mem.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		c.V0 = mem.ReadU8(c.V0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		prev = c.V1; c.V1 = c.A2 - prev; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 6, 3, c.V1, c.A2, prev);
		prev = c.V0; c.V0 = prev + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
		prev = c.V0; c.V0 &= 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prev);
	}

	[MethodImpl(MethodImplOptions.NoInlining)][HookSlot(913)]
	public static void initmdec(CpuContext c, IMemory m) {
		// Same dispatch as sjis2ascii, using slot 913.
		var fn = __HookSlots[913];
		if (fn != null) { fn(c, m); } else { initmdec_Orig(c, m); }
	}

}
