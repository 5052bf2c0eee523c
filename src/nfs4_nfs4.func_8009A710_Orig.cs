/*
 * Sets up and fills fixed buffers in emulated memory, with each MIPS instruction rendered as a
 * statement on the registers in CpuContext. func_8009A710_Orig zeroes two words in each of four
 * 16-byte entries and resets a group of words and halfwords at fixed GP offsets. It then calls
 * func_8009A0D0 on another buffer. func_8009A790_Orig uses the index at GP+2912 to write its four
 * arguments into one 32-byte record of a 64-slot table, then advances that index. The hook
 * wrappers run a registered replacement instead of the _Orig body, if one is set. When
 * Pgxp.CpuTracking is on, each step also reports its effect to PgxpCpu, which names registers by
 * MIPS number (29 is SP, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
	public static partial class nfs4_nfs4 {

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8009A710_Orig(CpuContext c, IMemory m) {
			PSMemory p = (PSMemory)m;
			// Opens a 24-byte stack frame whose only use is saving RA, because the call to
			// func_8009A0D0 below overwrites it.
			c.SP = c.SP-24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, c.SP+24);
			p.WriteU32(c.SP+16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+16, c.RA);
			c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			// V0 becomes the upper half 0x80110000, so V1 points at 0x80113168, the first of the
			// four entries.
			c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = c.V0+12648; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)12648), c.V1, c.V0);
			// A0 counts entries 0 to 3 and V1 steps 16 bytes per entry. Only the words at offsets
			// 4 and 8 are zeroed, so the rest of each entry keeps its value.
			while (true) {
				Interrupts.Poll(c, m);
				p.WriteU32(c.V1+4, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1+4, 0u);
				p.WriteU32(c.V1+8, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1+8, 0u);
				c.A0 = c.A0+1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, c.A0-1);
				c.V0 = (uint)((int)c.A0 < (int)4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)4), c.V0, c.A0);
				// Exits once A0 reaches 4, before V1 moves past the last entry.
				if (c.V0 == 0) break;
				c.V1 = c.V1+16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, c.V1-16);
			}
			c.V1 = c.V1+16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, c.V1-16);
			// GP+2920 gets all ones, while the other index words and halfwords below are zeroed.
			c.V0 = 4294967295u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			p.WriteU32(c.GP+2920, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP+2920, c.V0);
			c.V0 = 32764u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			c.A0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
			p.WriteU32(c.GP+2944, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP+2944, 0u);
			p.WriteU32(c.GP+2912, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP+2912, 0u);
			p.WriteU32(c.GP+2928, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP+2928, 0u);
			p.WriteU32(c.GP+2932, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP+2932, 0u);
			p.WriteU32(c.GP+2916, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP+2916, 0u);
			p.WriteU32(c.GP+2936, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP+2936, 0u);
			p.WriteU16(c.GP+2948, 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.GP+2948, 0);
			p.WriteU16(c.GP+2954, 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.GP+2954, 0);
			p.WriteU16(c.GP+2950, 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.GP+2950, 0);
			p.WriteU32(c.GP+2940, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP+2940, 0u);
			// The halfword at GP+2952 is the only one given a nonzero value, 32764.
			p.WriteU16(c.GP+2952, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.GP+2952, c.V0);
			// A0 = 0x80113168 + 96 = 0x801131C8, the buffer passed to func_8009A0D0.
			c.A0 = c.A0+12744; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)12744), c.A0, c.A0-12744);
			// RA is set to the address just past this call site in the emulated code, so the
			// callee sees the return address it would see on the console.
			c.RA = 2148116352u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_8009A0D0(c, m);
			c.RA = p.ReadU32(c.SP+16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+16, c.RA);
			c.SP = c.SP+24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, c.SP-24);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(898)]
		public static void func_8009A790(CpuContext c, IMemory m) {
			// A hook registered in slot 898 replaces the body completely, so func_8009A790_Orig
			// does not run.
			var h = __HookSlots[898]; if (h != null) { h(c, m); return; } func_8009A790_Orig(c, m);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8009A790_Orig(CpuContext c, IMemory m) {
			PSMemory p = (PSMemory)m;
			c.SP = c.SP-48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, c.SP+48);
			p.WriteU32(c.SP+24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP+24, c.S2);
			// The four arguments are moved into S2 to S5, whose old values are saved first, so
			// they survive the call to func_8009A0D0.
			c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
			c.V0 = p.ReadU32(c.GP+2928); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP+2928, c.V0);
			c.A0 = p.ReadU32(c.GP+2912); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP+2912, c.A0);
			p.WriteU32(c.SP+28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP+28, c.S3);
			c.S3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
			p.WriteU32(c.SP+32, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP+32, c.S4);
			c.S4 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
			p.WriteU32(c.SP+36, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP+36, c.S5);
			c.S5 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
			p.WriteU32(c.SP+40, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+40, c.RA);
			p.WriteU32(c.SP+20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+20, c.S1);
			c.V0 = c.V0-64; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-64), c.V0, c.V0+64);
			// Computes (GP+2912) - (GP+2928) + 64, masked to 0..63. For example, 3 and 60 give 7,
			// and 40 and 5 give 35.
			c.V0 = c.A0-c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, c.A0, c.A0-c.V0);
			uint prev = c.V0;
			c.V0 = c.V0&63; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)63), c.V0, prev);
			prev = c.V0;
			c.V0 = (uint)((int)c.V0 < (int)33 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)33), c.V0, prev);
			// A distance of 33 or more skips the write entirely. S0 is saved on both paths because
			// the epilogue always restores it.
			if (c.V0 == 0) {
				p.WriteU32(c.SP+16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+16, c.S0);
			} else {
				p.WriteU32(c.SP+16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+16, c.S0);
				// Each record is 32 bytes, so slot A0 starts at 0x801131E8 + A0*32.
				c.V0 = c.A0<<5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, c.A0);
				c.V1 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V1 = c.V1+12776; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)12776), c.V1, c.V1-12776);
				c.S0 = c.V0+c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, c.V0, c.V1);
				// The next index is A0+1, which wraps to 0 after slot 63.
				c.V0 = (uint)((int)c.A0 < (int)63 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)63), c.V0, c.A0);
				if (c.V0 == 0) {
					c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
				} else {
					c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
					c.S1 = c.A0+1; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 4, unchecked((short)1), c.S1, c.A0);
				}
				c.V0 = p.ReadU32(c.GP+2916); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP+2916, c.V0);
				// The record is written only if the advanced index would not equal the word at
				// GP+2916.
				if (c.S1 != c.V0) {
					c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
					c.RA = 2148116500u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					func_8009A0D0(c, m);
					// After func_8009A0D0 runs on the record, its fields are filled from the saved
					// arguments. Arg 4 goes at offset 0, arg 2 at 8, arg 3 at 12 and arg 1 at 16,
					// and byte 31 is set to 127.
					c.V0 = 127; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					p.WriteU32(c.S0+16, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0+16, c.S2);
					p.WriteU32(c.S0+8, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0+8, c.S3);
					p.WriteU32(c.S0+12, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0+12, c.S4);
					p.WriteU8(c.S0+31, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+31, c.V0);
					p.WriteU32(c.S0, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0, c.S5);
					// The index is published only after the record is complete.
					p.WriteU32(c.GP+2912, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.GP+2912, c.S1);
				}
			}
			// Restores the registers in reverse of the prologue and releases the 48-byte frame.
			c.RA = p.ReadU32(c.SP+40); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+40, c.RA);
			c.S5 = p.ReadU32(c.SP+36); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP+36, c.S5);
			c.S4 = p.ReadU32(c.SP+32); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP+32, c.S4);
			c.S3 = p.ReadU32(c.SP+28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+28, c.S3);
			c.S2 = p.ReadU32(c.SP+24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+24, c.S2);
			c.S1 = p.ReadU32(c.SP+20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+20, c.S1);
			c.S0 = p.ReadU32(c.SP+16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+16, c.S0);
			c.SP = c.SP+48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, c.SP-48);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(899)]
		public static void func_8009A854(CpuContext c, IMemory m) {
			// Dispatches through hook slot 899 in the same way as slot 898.
			var h = __HookSlots[899]; if (h != null) { h(c, m); return; } func_8009A854_Orig(c, m);
		}
	}
}
