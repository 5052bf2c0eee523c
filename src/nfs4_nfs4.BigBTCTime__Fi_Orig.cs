/*
 * Draws a HUD readout for the integer passed in A0. It works through the CpuContext registers and
 * the PSMemory view of the emulated address space. Unless either of two global flags is set or the
 * value is negative, it records the value and a global counter reading whenever the value changes,
 * and reads a screen position and widths from HUD data. For values of 11 or more, or for values up
 * to 10 once 64 counter ticks have passed since the change, it splits the value into decimal
 * digits, links one or two 52-byte blocks into a linked list, fills them via Hud_BuildGT4, and
 * then draws a box via Hud_BlackThinBox and Hud_FBuildF4. Values up to 10 within 64 ticks of a
 * change get only the box, and a low value past that age triggers AudioCmn_PlayWrongWaySFX once,
 * latched by a global flag. Each step is mirrored to the Pgxp tracker when Pgxp.CpuTracking is on,
 * and callee-saved registers are spilled to an 80-byte frame and restored on every path.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BigBTCTime__Fi_Orig(CpuContext c, IMemory m)
	{
		// The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
		PSMemory b = (PSMemory)m;
		// A nonzero word at GP+6388 skips all drawing, and the method then only saves and restores
		// registers.
		c.V0 = b.ReadU32(c.GP + 6388);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6388, c.V0);
		uint SP80 = c.SP;
		// Opens an 80-byte frame: SP+40..76 hold the saved S0–S7, FP and RA, SP+32 and SP+36 hold
		// locals, and SP+16..28 carry the fifth and later arguments of callees.
		c.SP = c.SP - 80;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, SP80);
		b.WriteU32(c.SP + 52, c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
		// S3 keeps the value from A0 for the whole method, because A0 is reused for call
		// arguments.
		c.S3 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
		b.WriteU32(c.SP + 76, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA);
		b.WriteU32(c.SP + 72, c.FP);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 72, c.FP);
		b.WriteU32(c.SP + 68, c.S7);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 68, c.S7);
		b.WriteU32(c.SP + 64, c.S6);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64, c.S6);
		b.WriteU32(c.SP + 60, c.S5);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60, c.S5);
		b.WriteU32(c.SP + 56, c.S4);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
		b.WriteU32(c.SP + 48, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
		b.WriteU32(c.SP + 44, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
		// S0 is saved on both sides of this test, but only the else path draws anything.
		if (c.V0 != 0) {
			b.WriteU32(c.SP + 40, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
		} else {
			b.WriteU32(c.SP + 40, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
			// A nonzero word at GP+5068, or a negative value under the signed test, also skips
			// drawing. Because S3 is non-negative past this check, the sign correction in the
			// divide below is always zero.
			c.V0 = b.ReadU32(c.GP + 5068);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5068, c.V0);
			if (c.V0 == 0 && (int)c.S3 >= 0) {
				// GP+5060 holds the last value seen and GP+5064 holds the counter word read when
				// it last changed. On a change both are refreshed, so the age test below measures
				// ticks since the value changed.
				c.V0 = b.ReadU32(c.GP + 5060);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5060, c.V0);
				if (c.S3 != c.V0) {
					c.V0 = 2148794368;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = b.ReadU32(c.V0 - 4212);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
					b.WriteU32(c.GP + 5060, c.S3);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.GP + 5060, c.S3);
					b.WriteU32(c.GP + 5064, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5064, c.V0);
				}
				
				// GP+6352 points to a record whose signed halfwords at +60 and +62 give X and Y.
				// FP and S2 start at X + 2, and Y is kept in S7 and at SP+32 so it can be reloaded
				// after calls.
				c.V1 = b.ReadU32(c.GP + 6352);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 6352, c.V1);
				c.V0 = (uint)(short)b.ReadU16(c.V1 + 60);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 60, c.V0);
				c.S7 = (uint)(short)b.ReadU16(c.V1 + 62);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(23, c.V1 + 62, c.S7);
				uint screenX = c.V0;
				c.S2 = c.V0 + 2;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 2, c.S2, screenX);
				c.FP = c.S2;
				if (Pgxp.CpuTracking) PgxpCpu.Move(30, 18, c.FP);
				// V0 becomes the base of a HUD table. Its signed halfword at +896 plus one becomes
				// the width step S6, and its halfword at +916 plus one is saved at SP+36 for the
				// tens-digit offset.
				c.V0 = 2148597760;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
				uint ASor2 = c.V0;
				c.V0 = c.V0 + 8028;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8028, c.V0, ASor2);
				b.WriteU32(c.SP + 32, c.S7);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 32, c.S7);
				c.V1 = (uint)(short)b.ReadU16(c.V0 + 896);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 896, c.V1);
				c.V0 = (uint)(short)b.ReadU16(c.V0 + 916);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 916, c.V0);
				uint prevV0 = c.V0;
				c.V0 = c.V0 + 1;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prevV0);
				b.WriteU32(c.SP + 36, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
				uint Xand3 = c.S3;
				// lowCount is true only for values 0 to 10, because negatives were excluded above.
				c.V0 = (uint)((int)c.S3 < 11 ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 11, c.V0, Xand3);
				bool lowCount = c.V0 != 0;
				if (c.V0 != 0) {
					uint Wand2 = c.V1;
					c.S6 = c.V1 + 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 3, 1, c.S6, Wand2);
				} else {
					// For 11 and above, digits are always drawn with S5 = 51200 and S4 = 25600,
					// and the sound latch at GP+4952 is cleared so that a later low value can play
					// the sound again.
					uint V1 = c.V1;
					c.S6 = c.V1 + 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 3, 1, c.S6, V1);
					uint zero = 0;
					c.S5 = 51200;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 0, 51200, c.S5, zero);
					b.WriteU32(c.GP + 4952, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4952, 0);
					c.S4 = 25600;
					if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
				}
				bool drawTime = true;
				if (lowCount) {
					c.V0 = 2148794368;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					c.V0 = b.ReadU32(c.V0 - 4212);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
					c.V1 = b.ReadU32(c.GP + 5064);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5064, c.V1);
					// The age is the current counter minus the reading stored at the last change,
					// compared signed. For example, stored 1000 and current 1040 give 40 < 64, so
					// only the box is drawn.
					uint C = c.V0;
					uint C0 = c.V1;
					c.V0 = C - C0;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, C, C0);
					uint Cabs2 = c.V0;
					c.V0 = (uint)((int)c.V0 < 64 ? 1 : 0);
					if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, Cabs2);
					if (c.V0 == 0) {
						c.A0 = c.FP;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
					} else {
						c.A0 = c.FP;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
						// The box width is S6 * 2, and 14 is passed as the fourth argument. For
						// example, S6 = 9 gives a width of 18 at (X + 2, Y).
						uint ASsll2 = c.S6;
						c.S0 = c.S6 << 1;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 22, 1, c.S0, ASsll2);
						c.A2 = c.S0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
						c.A1 = b.ReadU32(c.SP + 32);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
						c.A3 = 14;
						if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
						c.RA = 2148371580;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						Hud_BlackThinBox__Fiiii(c, m);
						// Hud_FBuildF4 gets 0, X + 2, Y and S6 * 2 in registers, and 14, 0, 0, 0
						// in the four stack slots at SP+16..28, which must be written before the
						// call.
						c.A0 = 0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
						c.A1 = c.FP;
						if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
						c.A3 = c.S0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
						c.A2 = b.ReadU32(c.SP + 32);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 32, c.A2);
						c.V0 = 14;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						b.WriteU32(c.SP + 16, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
						b.WriteU32(c.SP + 20, 0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
						b.WriteU32(c.SP + 24, 0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
						b.WriteU32(c.SP + 28, 0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0);
						c.RA = 2148371620;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						Hud_FBuildF4__FiiiiiUlcc(c, m);
						// Clearing the latch here lets the sound play again once this value ages
						// past 64 ticks.
						b.WriteU32(c.GP + 4952, 0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 4952, 0);
						drawTime = false;
					}
					if (drawTime) {
						c.V0 = b.ReadU32(c.GP + 4952);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4952, c.V0);
						// The sound plays only when the latch is clear, and the latch then stays 1
						// until a young value or a value of 11 or more clears it. Low values draw
						// with S5 = 200 and S4 = 100.
						if (c.V0 != 0) {
							c.S5 = 200;
							if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
						} else {
							c.S5 = 200;
							if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
							c.RA = 2148371656;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							AudioCmn_PlayWrongWaySFX__Fv(c, m);
							c.V0 = 1;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							b.WriteU32(c.GP + 4952, c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4952, c.V0);
						}
						c.S4 = 100;
						if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
					}
				}
				if (drawTime) {
					// S2 becomes X + 2 + S6, the right-hand digit slot. For example, X = 100 and
					// S6 = 9 give 111, and the ones digit is built at A2 = 110.
					uint Y = c.S2;
					uint Y0 = c.S6;
					c.S2 = Y + Y0;
					if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 22, c.S2, Y, Y0);
					// T3 addresses the word at 528482304 + 4, which holds the next-free block
					// pointer. The word at 528482304, read into A1, points to the list head word.
					// T0 and T1 hold the low 24-bit and top-byte masks.
					c.T3 = 528482304;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
					uint ASor4 = c.T3;
					c.T3 = c.T3 | 4;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 4, c.T3, ASor4);
					c.T0 = 16711680;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
					uint ASor3 = c.T0;
					c.T0 = c.T0 | 65535;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 65535, c.T0, ASor3);
					// T2 is the multiplier for the signed divide by 10 below, whose high word is
					// read later through HI.
					c.T2 = 1717960704;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
					uint ASor5 = c.T2;
					c.T2 = c.T2 | 26215;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 26215, c.T2, ASor5);
					uint Y2 = c.S2;
					c.A2 = c.S2 - 1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 18, -1, c.A2, Y2);
					c.A3 = c.S7;
					if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
					c.T1 = 4278190080;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
					uint Xmult2 = c.S3;
					uint Xmult203 = c.T2;
					// The signed 64-bit product goes to HI and LO, and only HI is used. For
					// example, 37 * 1717986919 = 63565516003, whose high word is 14.
					long product = (long)(int)Xmult2 * (long)(int)Xmult203;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 10, c.HI, c.LO, Xmult2, Xmult203, true);
					c.S1 = b.ReadU32(c.T3);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.T3, c.S1);
					c.A1 = 528482304;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
					c.A1 = b.ReadU32(c.A1);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
					c.A0 = c.S1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
					// Splices the block at S1 into the list. Its first word keeps its top byte and
					// takes the head's low 24 bits, then the allocator advances by 52 bytes, then
					// the head's low 24 bits are set to S1's. The T0 mask is consumed before T0 is
					// reused for S1 & mask.
					c.V1 = b.ReadU32(c.S1);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
					c.V0 = b.ReadU32(c.A1);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
					uint ASand3 = c.V1;
					uint ASand03 = c.T1;
					c.V1 = ASand3 & ASand03;
					if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 9, c.V1, ASand3, ASand03);
					uint ASand6 = c.V0;
					uint ASand04 = c.T0;
					c.V0 = ASand6 & ASand04;
					if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, ASand6, ASand04);
					uint ASor76 = c.V1;
					uint ASor04 = c.V0;
					c.V1 = ASor76 | ASor04;
					if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, ASor76, ASor04);
					b.WriteU32(c.S1, c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
					uint ASaddiu2 = c.S1;
					c.V1 = c.S1 + 52;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, 52, c.V1, ASaddiu2);
					c.V0 = b.ReadU32(c.A1);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
					uint ASand4 = c.S1;
					uint ASand5 = c.T0;
					c.T0 = ASand4 & ASand5;
					if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 17, 8, c.T0, ASand4, ASand5);
					b.WriteU32(c.T3, c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
					uint ASand7 = c.V0;
					uint ASand08 = c.T1;
					c.V0 = ASand7 & ASand08;
					if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, ASand7, ASand08);
					uint ASor6 = c.V0;
					uint ASor05 = c.T0;
					c.V0 = ASor6 | ASor05;
					if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, ASor6, ASor05);
					b.WriteU32(c.A1, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
					// With S3 >= 0 the sign term is 0, so S0 = HI >> 2 equals S3 / 10. For
					// example, 37 gives HI 14 and S0 3, and 10 gives HI 4 and S0 1.
					uint Xsra2 = c.S3;
					c.V0 = (uint)((int)c.S3 >> 31);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 19, 31, c.V0, Xsra2);
					c.A1 = 2148597760;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
					uint ASaddiu5 = c.A1;
					c.A1 = c.A1 + 8908;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8908, c.A1, ASaddiu5);
					// S5 is passed as Hud_BuildGT4's fifth argument at SP+16.
					b.WriteU32(c.SP + 16, c.S5);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 16, c.S5);
					c.T4 = c.HI;
					if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
					uint Xsra5 = c.T4;
					c.S0 = (uint)((int)c.T4 >> 2);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 12, 2, c.S0, Xsra5);
					uint ASsubu3 = c.S0;
					uint ASsubu03 = c.V0;
					c.S0 = ASsubu3 - ASsubu03;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, ASsubu3, ASsubu03);
					uint ASsll5 = c.S0;
					// S0 * 10 is formed as (S0 * 4 + S0) * 2 and subtracted from S3, leaving the
					// ones digit. For example, 37 - 30 = 7.
					c.V0 = c.S0 << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, ASsll5);
					uint ASaddu3 = c.V0;
					uint ASaddu03 = c.S0;
					c.V0 = ASaddu3 + ASaddu03;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, ASaddu3, ASaddu03);
					uint ASsll7 = c.V0;
					c.V0 = c.V0 << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, ASsll7);
					uint ASsubu5 = c.S3;
					uint ASsubu04 = c.V0;
					c.V0 = ASsubu5 - ASsubu04;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 19, 2, c.V0, ASsubu5, ASsubu04);
					uint ASsll05 = c.V0;
					// Shape entries are 20 bytes apart, as (d * 4 + d) * 4, so ones digit 7
					// selects table base + 8908 + 140.
					c.V1 = c.V0 << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, ASsll05);
					uint ASaddu05 = c.V1;
					uint ASaddu06 = c.V0;
					c.V1 = ASaddu05 + ASaddu06;
					if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ASaddu05, ASaddu06);
					uint ASsll6 = c.V1;
					c.V1 = c.V1 << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, ASsll6);
					uint ASaddu09 = c.V1;
					uint ASaddu07 = c.A1;
					c.A1 = ASaddu09 + ASaddu07;
					if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, ASaddu09, ASaddu07);
					c.RA = 2148371844;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(c, m);
					// After building, the words at +40 and +28 of the block are overwritten with
					// S4, which is 100 for low values and 25600 otherwise.
					b.WriteU32(c.S1 + 40, c.S4);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1 + 40, c.S4);
					// A tens digit of 0 draws only one digit. A tens digit of 1 steps left by the
					// SP+36 amount, and any other steps left by S6, for example 111 - 9 = 102.
					if (c.S0 == 0) {
						b.WriteU32(c.S1 + 28, c.S4);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1 + 28, c.S4);
					} else {
						b.WriteU32(c.S1 + 28, c.S4);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1 + 28, c.S4);
						c.V0 = 1;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						if (c.S0 == c.V0) {
							c.T4 = b.ReadU32(c.SP + 36);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 36, c.T4);
							uint Z = c.S2;
							uint Z0 = c.T4;
							c.S2 = Z - Z0;
							if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 12, c.S2, Z, Z0);
						} else {
							uint Z = c.S2;
							uint Z1 = c.S6;
							c.S2 = Z - Z1;
							if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 22, c.S2, Z, Z1);
						}
						// The second block is linked the same way, with T0 holding the list head
						// and T1 and T2 as masks. Its shape is base + 8908 + tens * 20, and its X
						// is passed as S2, without the minus one used for the ones digit.
						c.T3 = 528482304;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
						uint ASor14 = c.T3;
						c.T3 = c.T3 | 4;
						if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, 4, c.T3, ASor14);
						c.T1 = 16711680;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
						uint ASor13 = c.T1;
						c.T1 = c.T1 | 65535;
						if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 65535, c.T1, ASor13);
						uint ASsll16 = c.S0;
						c.V0 = c.S0 << 2;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, ASsll16);
						uint ASaddu0 = c.V0;
						uint ASaddu17 = c.S0;
						c.V0 = ASaddu0 + ASaddu17;
						if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, ASaddu0, ASaddu17);
						uint ASsll3 = c.V0;
						c.V0 = c.V0 << 2;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ASsll3);
						c.A1 = 2148597760;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
						uint ASaddiu13 = c.A1;
						c.A1 = c.A1 + 8908;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8908, c.A1, ASaddiu13);
						uint ASaddu16 = c.V0;
						uint ASaddu08 = c.A1;
						c.A1 = ASaddu16 + ASaddu08;
						if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, ASaddu16, ASaddu08);
						c.A2 = c.S2;
						if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
						c.A3 = c.S7;
						if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
						c.T2 = 4278190080;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
						c.S1 = b.ReadU32(c.T3);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.T3, c.S1);
						c.T0 = 528482304;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
						c.T0 = b.ReadU32(c.T0);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
						c.A0 = c.S1;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
						c.V1 = b.ReadU32(c.S1);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
						c.V0 = b.ReadU32(c.T0);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
						uint ASand13 = c.V1;
						uint ASand07 = c.T2;
						c.V1 = ASand13 & ASand07;
						if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 10, c.V1, ASand13, ASand07);
						uint ASand15 = c.V0;
						uint ASand012 = c.T1;
						c.V0 = ASand15 & ASand012;
						if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, ASand15, ASand012);
						uint ASor77 = c.V1;
						uint ASor011 = c.V0;
						c.V1 = ASor77 | ASor011;
						if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, ASor77, ASor011);
						b.WriteU32(c.S1, c.V1);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
						uint ASaddiu12 = c.S1;
						c.V1 = c.S1 + 52;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, 52, c.V1, ASaddiu12);
						c.V0 = b.ReadU32(c.T0);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
						uint ASand0218 = c.S1;
						uint ASand018 = c.T1;
						c.T1 = ASand0218 & ASand018;
						if (Pgxp.CpuTracking) PgxpCpu.Bitwise(9, 17, 9, c.T1, ASand0218, ASand018);
						b.WriteU32(c.T3, c.V1);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
						uint ASand9 = c.V0;
						uint ASand09 = c.T2;
						c.V0 = ASand9 & ASand09;
						if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 10, c.V0, ASand9, ASand09);
						uint ASor9 = c.V0;
						uint ASor012 = c.T1;
						c.V0 = ASor9 | ASor012;
						if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 9, c.V0, ASor9, ASor012);
						b.WriteU32(c.T0, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
						b.WriteU32(c.SP + 16, c.S5);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 16, c.S5);
						c.RA = 2148372012;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(c, m);
						b.WriteU32(c.S1 + 40, c.S4);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1 + 40, c.S4);
						b.WriteU32(c.S1 + 28, c.S4);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1 + 28, c.S4);
					}
					// The box is drawn after the digits, with the same arguments as on the
					// young-value path.
					c.A0 = c.FP;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
					uint ASsll17 = c.S6;
					c.S0 = c.S6 << 1;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 22, 1, c.S0, ASsll17);
					c.A2 = c.S0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
					c.A1 = b.ReadU32(c.SP + 32);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
					c.A3 = 14;
					if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
					c.RA = 2148372044;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					Hud_BlackThinBox__Fiiii(c, m);
					c.A0 = 0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
					c.A1 = c.FP;
					if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
					c.A3 = c.S0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
					c.A2 = b.ReadU32(c.SP + 32);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 32, c.A2);
					c.V0 = 14;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					b.WriteU32(c.SP + 16, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
					b.WriteU32(c.SP + 20, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
					b.WriteU32(c.SP + 24, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
					b.WriteU32(c.SP + 28, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0);
					c.RA = 2148372084;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					Hud_FBuildF4__FiiiiiUlcc(c, m);
				}
			}
		}
		// The epilogue restores every saved register and releases the 80-byte frame on all paths.
		c.RA = b.ReadU32(c.SP + 76);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
		c.FP = b.ReadU32(c.SP + 72);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 72, c.FP);
		c.S7 = b.ReadU32(c.SP + 68);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 68, c.S7);
		c.S6 = b.ReadU32(c.SP + 64);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64, c.S6);
		c.S5 = b.ReadU32(c.SP + 60);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60, c.S5);
		c.S4 = b.ReadU32(c.SP + 56);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
		c.S3 = b.ReadU32(c.SP + 52);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
		c.S2 = b.ReadU32(c.SP + 48);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
		c.S1 = b.ReadU32(c.SP + 44);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
		c.S0 = b.ReadU32(c.SP + 40);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
		uint SP92 = c.SP;
		c.SP = c.SP + 80;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, SP92);
	}
}
