/*
 * Draws a menu panel for the object whose address arrives in A0, using emulated CPU registers and
 * emulated memory, with an optional width and height animation. It counts the enabled items and
 * sizes the panel at count*18 by 320, scaling both by elapsed ticks over 32 while the flag word at
 * +112 is set. Once that flag is clear, it draws the heading text and each item through its own
 * indirect draw call. It then draws a solid square, four translucent squares and a final mode
 * call. Saved registers S0–S6 and RA are restored and SP is put back by 56 before returning, and
 * every Pgxp call mirrors the step before it into the tracker only while tracking is on.
 */
#nullable enable
#pragma warning disable CS8603, CSH0001, CSH0002, CSH0005

using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text.Json;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static unsafe partial class nfs4_front {

	// Functions

	// Draw__12tMenuOptions

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Draw__12tMenuOptions_Orig(CpuContext c, IMemory m) {
		// The typed memory view gives the 8-, 16- and 32-bit reads and writes used below; the
		// untyped m is still what gets passed on to callees.
		var mem = (PSMemory)m;
		uint t4, t3;
		// Cleared by either negative-flag exit; when false, every drawing step is skipped and only
		// the register restore runs.
		var drawPanel = true;
		var _sp_init = c.SP;
		// A 56-byte frame: the words at SP+16 and SP+20 are the fifth and sixth call arguments,
		// and SP+24..+52 hold the saved registers.
		c.SP = c.SP - 56;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, _sp_init);
		mem.WriteU32(c.SP + 32, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
		// S2 keeps the object pointer for the rest of the function, since A0 is reused for every
		// call.
		c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
		mem.WriteU32(c.SP + 52, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 52, c.RA);
		mem.WriteU32(c.SP + 48, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48, c.S6);
		mem.WriteU32(c.SP + 44, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44, c.S5);
		mem.WriteU32(c.SP + 40, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
		mem.WriteU32(c.SP + 36, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
		mem.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
		mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
		c.RA = 0x8001BC78; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// The enabled-item count comes back in V0 and is saved in S0 before the indirect call can
		// overwrite V0.
		GetNumberEnabledItems__5tMenu(c, m);
		c.S6 = 0x140; if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
		c.V1 = mem.ReadU32(c.S2 + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 104, c.V1);
		c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
		// The object's word at +104 points to a record whose signed halfword at +56 is added to
		// the object pointer to form A0, and whose word at +60 is the call target.
		c.A0 = (uint)(short)mem.ReadU16(c.V1 + 56); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 56, c.A0);
		c.V1 = mem.ReadU32(c.V1 + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 60, c.V1);
		t4 = c.S2; t3 = c.A0; c.A0 = t4 + t3; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, t4, t3);
		c.RA = 0x8001BC98;
		Dispatcher.Call(c, m, c.V1);
		t4 = c.S0;
		// Sign-extends the count to 16 bits, then V0 = count*8 + count = count*9.
		c.S0 = c.S0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, t4);
		t4 = c.S0;
		c.S0 = unchecked((uint)(((int)c.S0) >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, t4);
		t4 = c.S0;
		c.V0 = c.S0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 3, c.V0, t4);
		t4 = c.V0; t3 = c.S0; c.V0 = t4 + t3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t4, t3);
		// A non-zero word at +112 selects the animated path; zero means the panel is drawn at full
		// size.
		c.V1 = mem.ReadU32(c.S2 + 112); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 112, c.V1);
		if (c.V1 == 0) {
			t4 = c.V0;
			// Height S5 = count*18, e.g. 4 items give 72, while width S6 stays 320.
			c.S5 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 2, 1, c.S5, t4);
			c.V0 = (uint)(sbyte)mem.ReadU8(c.S2 + 118); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			// A negative signed byte at +118 hides the panel entirely when no animation is
			// running.
			if ((int)c.V0 < 0) {
				drawPanel = false;
			}
		}
		else {
			t4 = c.V0;
			c.S5 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 2, 1, c.S5, t4);
			c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// Elapsed ticks are the global word at 0x8013EF8C minus the start value at +124.
			c.V1 = mem.ReadU32(c.V0 - 0x1074); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 0x1074, c.V1);
			c.V0 = mem.ReadU32(c.S2 + 124); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 124, c.V0);
			t4 = c.V1; t3 = c.V0;
			c.V1 = t4 - t3; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t4, t3);
			t3 = c.V1;
			// The unsigned compare also treats a negative difference (global below start) as 33 or
			// more, so it counts as finished.
			c.V0 = c.V1 < 0x21 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 0x21, c.V0, t3);
			if (c.V0 == 0) {
				c.V0 = (uint)(sbyte)mem.ReadU8(c.S2 + 118); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				c.V1 = 0x20;
				if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
				// At 33 or more ticks the tick count is clamped to 32 and the animation flag is
				// cleared, so the next call takes the full-size path.
				mem.WriteU32(c.S2 + 112, 0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 112, 0);
				// A negative byte at +118 with a finished animation means the shrink has
				// completed, so nothing is drawn.
				if ((int)c.V0 < 0) {
					drawPanel = false;
				}
			}
			if (drawPanel) {
				c.V0 = (uint)(sbyte)mem.ReadU8(c.S2 + 118); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				t4 = c.V1; var t7 = c.S6;
				// T1 = ticks*320 and, next, LO = height*ticks; both are divided by 32 below, e.g.
				// 8 ticks give width 2560>>5 = 80.
				var t3_i64 = (long)(int)t4 * (long)(int)t7; c.LO = unchecked((uint)t3_i64); c.HI = unchecked((uint)(t3_i64 >> 32));
				if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 22, c.HI, c.LO, t4, t7, true);
				c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
				t4 = c.S5; t7 = c.V1;
				t3_i64 = (long)(int)t4 * (long)(int)t7; c.LO = unchecked((uint)t3_i64); c.HI = unchecked((uint)(t3_i64 >> 32));
				if (Pgxp.CpuTracking) PgxpCpu.Mult(21, 3, c.HI, c.LO, t4, t7, true);
				// A negative byte at +118 shrinks the panel: with 8 ticks and height 72, width
				// becomes 320-80 = 240 and height 72-18 = 54.
				if ((int)c.V0 < 0) {
					t4 = c.T1;
					c.V0 = c.T1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 9, 5, c.V0, t4);
					t4 = c.S6; t3 = c.V0;
					c.S6 = t4 - t3; if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 22, 2, c.S6, t4, t3);
					c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
					t3 = c.V1;
					c.V0 = c.V1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 5, c.V0, t3);
					t4 = c.S5; t3 = c.V0;
					c.S5 = t4 - t3; if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 21, 2, c.S5, t4, t3);
				}
				else {
					t4 = c.T1;
					// Otherwise the panel grows: with 8 ticks and height 72, width is 80 and
					// height 18; at the clamped 32 ticks both reach full size.
					c.S6 = c.T1 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(22, 9, 5, c.S6, t4);
					c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
					t4 = c.V0;
					c.S5 = c.V0 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(21, 2, 5, c.S5, t4);
				}
			}
		}
		if (drawPanel) {
			t4 = c.S5;
			// Adds 18 to the height, e.g. 72 becomes 90.
			c.S5 = c.S5 + 18; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 18, c.S5, t4);
			c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			c.V1 = 0xF0; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			t4 = c.V1; t3 = c.S5;
			c.V1 = t4 - t3; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 21, c.V1, t4, t3);
			t3 = c.V1;
			// Top y S3 = (240 - height) >> 1, e.g. (240-90)>>1 = 75.
			c.S3 = unchecked((uint)(((int)c.V1) >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 3, 1, c.S3, t3);
			c.V0 = mem.ReadU32(c.V0 - 0x1098); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x1098, c.V0);
			c.A0 = (uint)(short)mem.ReadU16(c.S2 + 128); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 128, c.A0);
			t4 = c.V0; t3 = c.S6;
			// Left x S4 is half of the global word at 0x8013EF68 minus the width.
			c.V0 = t4 - t3; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 22, c.V0, t4, t3);
			// The signed halfword at +128 shifts the top by a quarter of the spare height (150>>2
			// = 37 here): value 0 moves it up to 38 and value 1 moves it down to 112.
			if (c.A0 != 0) {
				t4 = c.V0;
				c.S4 = unchecked((uint)(((int)c.V0) >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 1, c.S4, t4);
				c.V0 = 1;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (c.A0 != c.V0) {
					t4 = c.V1;
					// For any other value the quarter is computed but S3 is left centred.
					c.V0 = unchecked((uint)(((int)c.V1) >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, t4);
				}
				else {
					t4 = c.V1;
					c.V0 = unchecked((uint)(((int)c.V1) >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, t4);
					t4 = c.S3; t3 = c.V0;
					c.S3 = t4 + t3; if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, t4, t3);
				}
			}
			else {
				t4 = c.V0;
				c.S4 = unchecked((uint)(((int)c.V0) >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 1, c.S4, t4);
				t4 = c.V1;
				c.V0 = unchecked((uint)(((int)c.V1) >> 2)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, t4);
				t4 = c.S3; t3 = c.V0;
				c.S3 = t4 - t3; if (Pgxp.CpuTracking) PgxpCpu.Sub(19, 19, 2, c.S3, t4, t3);
			}
			c.V0 = mem.ReadU32(c.S2 + 112); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 112, c.V0);
			// While the animation flag is still set, heading and items are skipped and only the
			// panel squares are drawn.
			if (c.V0 != 0) {
				c.A0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			}
			else {
				c.A0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
				c.A0 = (uint)(short)mem.ReadU16(c.S2 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 4, c.A0);
				// A negative signed halfword at +4 skips the heading, but the item loop still
				// runs.
				if ((int)c.A0 < 0) {
					t4 = c.S6;
					c.A1 = unchecked((uint)(((int)c.S6) >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 22, 1, c.A1, t4);
				}
				else {
					t4 = c.S6;
					c.A1 = unchecked((uint)(((int)c.S6) >> 1)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 22, 1, c.A1, t4);
					t4 = c.S4; var t5 = c.A1;
					// The heading x is the panel's horizontal centre (left + width/2) and its y is
					// top+2, each cut to 16 bits; A3 and the two stack arguments pass 2, 2 and 9.
					c.A1 = t4 + t5; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 20, 5, c.A1, t4, t5);
					t4 = c.A1;
					c.A1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, t4);
					t4 = c.A1;
					c.A1 = unchecked((uint)(((int)c.A1) >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, t4);
					t4 = c.S3;
					c.A2 = c.S3 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 19, 2, c.A2, t4);
					t4 = c.A2;
					c.A2 = c.A2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t4);
					t4 = c.A2;
					c.A2 = unchecked((uint)(((int)c.A2) >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, t4);
					c.A3 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
					c.V0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
					mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
					c.V0 = 9; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
					c.RA = 0x8001BDE4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
				}
				t4 = c.S3;
				// The first item row starts 18 below the top, and S0 is the item index.
				c.S1 = c.S3 + 18; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, 18, c.S1, t4);
				c.S0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
				while (true) {
					// Polls emulated interrupts once per iteration, before any item is read.
					Interrupts.Poll(c, m);
					t4 = c.S0;
					c.V0 = c.S0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, t4);
					t4 = c.V0;
					c.A0 = unchecked((uint)(((int)c.V0) >> 16)); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, t4);
					t4 = c.A0;
					c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t4);
					t4 = c.S2; var t2 = c.V0;
					c.V0 = t4 + t2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, t4, t2);
					// Item pointers sit as words from +16 of the object, indexed by i*4 with i cut
					// to 16 bits.
					c.V1 = mem.ReadU32(c.V0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 16, c.V1);
					// A null pointer ends the list, so the array must be terminated by a zero
					// word.
					if (c.V1 == 0) {
						break;
					}
					c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
					t4 = c.V0;
					c.V0 = c.V0 ^ 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t4);
					t4 = c.V0;
					// The result is 1 only when bit 0 of the item's first word is clear; items
					// with that bit set are neither drawn nor given a row.
					c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t4);
					if (c.V0 == 0) {
						t4 = c.S4;
						c.A1 = c.S4 + 10; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, 10, c.A1, t4);
					}
					else {
						t4 = c.S4;
						c.A1 = c.S4 + 10; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, 10, c.A1, t4);
						c.A2 = c.S1;
						if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
						t4 = c.S1;
						// Each drawn item takes the current row y and moves the next row down 18.
						c.S1 = c.S1 + 18; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 18, c.S1, t4);
						c.A3 = mem.ReadU32(c.S2 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 8, c.A3);
						c.V0 = mem.ReadU32(c.V1 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24, c.V0);
						t4 = c.A0; var t1 = c.A3;
						c.A3 = t4 ^ t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 4, 7, c.A3, t4, t1);
						t1 = c.A3;
						// The fourth argument is 1 when the index equals the word at +8 of the
						// object, and 0 otherwise.
						c.A3 = c.A3 < 1 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(7, 7, 1, c.A3, t1);
						c.A0 = (uint)(short)mem.ReadU16(c.V0 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 40, c.A0);
						c.V0 = mem.ReadU32(c.V0 + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 44, c.V0);
						t4 = c.V1; var t6 = c.A0;
						// As with the earlier indirect call, the item's record at +24 supplies a
						// halfword added to the item pointer as A0 and a call target at +44.
						c.A0 = t4 + t6; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, t4, t6);
						c.RA = 0x8001BE50;
						Dispatcher.Call(c, m, c.V0);
					}
					t4 = c.S0;
					c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t4);
				}
				c.A0 = 0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			}
			c.A1 = c.S4;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
			c.A2 = c.S3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
			// A solid square at left, top, width, with 12 passed as the fifth argument.
			c.A3 = c.S6;
			if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
			c.V0 = 12; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
			c.RA = 0x8001BE74; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			PSXDrawSquare__Fiiiii(c, m);
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.A1 = c.S4;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
			t4 = c.S3; var t0 = c.S5;
			// A translucent square at left and the bottom y (top+height), full width, with -2 and
			// 1 as the last two arguments.
			c.A2 = t4 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 19, 21, c.A2, t4, t0);
			c.A3 = c.S6;
			if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
			c.V0 = 0xFFFFFFFE; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			c.S0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
			mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
			mem.WriteU32(c.SP + 20, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20, c.S0);
			c.RA = 0x8001BE98; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			PSXDrawTransSquare__Fiiiiis(c, m);
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.A1 = c.S4;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
			t4 = c.S3;
			c.S2 = c.S3 + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 19, 12, c.S2, t4);
			c.A2 = c.S2;
			if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
			c.A3 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
			t4 = c.S5;
			// A translucent square 12 below the top at the left edge, width 4 and height minus 14.
			c.S1 = c.S5 - 14; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 21, -14, c.S1, t4);
			mem.WriteU32(c.SP + 16, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
			mem.WriteU32(c.SP + 20, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20, c.S0);
			c.RA = 0x8001BEBC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			PSXDrawTransSquare__Fiiiiis(c, m);
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			t4 = c.S4; t0 = c.S6;
			// The matching square at the right edge (left+width) with width -4, so it extends
			// leftward.
			c.A1 = t4 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 20, 22, c.A1, t4, t0);
			c.A2 = c.S2;
			if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
			c.A3 = 0xFFFFFFFC; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
			mem.WriteU32(c.SP + 16, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
			mem.WriteU32(c.SP + 20, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20, c.S0);
			c.RA = 0x8001BED8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			PSXDrawTransSquare__Fiiiiis(c, m);
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.A1 = c.S4;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
			c.A2 = c.S3;
			if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
			c.A3 = c.S6;
			if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
			// A translucent square covering the whole panel: left, top, width, height.
			mem.WriteU32(c.SP + 16, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 16, c.S5);
			mem.WriteU32(c.SP + 20, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 20, c.S0);
			c.RA = 0x8001BEF4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			PSXDrawTransSquare__Fiiiiis(c, m);
			c.A0 = 0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			c.RA = 0x8001BEFC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// Called with 0 once all squares are drawn.
			FeDraw_SetABRMode__Fi(c, m);
		}
		// Restores RA and S0–S6 from the frame so the caller sees its registers unchanged.
		c.RA = mem.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 52, c.RA);
		c.S6 = mem.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48, c.S6);
		c.S5 = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
		c.S4 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
		c.S3 = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
		c.S2 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
		c.S1 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
		c.S0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
		var _sp = c.SP;
		// Releases the 56-byte frame, balancing the entry adjustment.
		c.SP = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, _sp);
	}
}
