/*
 * Lays out a byte string as a row of HUD glyph sprites, left to right. Each byte is mapped to a
 * sprite index, and unless the sixth argument is nonzero, each sprite goes to
 * Hud_FBuildSprite__FiiiUli at the running x. Hud_GoTpage__Fi is called with 1 before the
 * character loop and with 0 after it, so every sprite call falls between the two. Each glyph moves
 * x by a signed halfword width from a table of 20-byte entries at 0x80110000+8028, plus a small
 * gap. V0 returns how far x moved, so with drawing switched off the call only measures the string.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	/// <summary>
	/// Arguments follow MIPS o32. A0 is the string pointer, A1 is the starting x, and A2 and A3 are
	/// passed unchanged to every sprite call. The fifth and sixth arguments are read from the
	/// caller's stack, which is SP+96 and SP+100 once this 80-byte frame exists. Each PgxpCpu call
	/// mirrors the register operation next to it and runs only while Pgxp.CpuTracking is set.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void Hud_BuildString__FPciiiib_Orig(CpuContext c, IMemory m)
	{
		var b = (PSMemory) m;
		var ___s_new_sp = c.SP;
		// Frame layout: SP+16 is the outgoing fifth-argument slot, SP+24 holds the loop counter,
		// SP+28 the starting x, SP+32 the string length, and SP+40..76 the saved S0–S7, FP and RA.
		c.SP -= 80;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, ___s_new_sp);
		b.WriteU32(c.SP + 40, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
		// The fifth argument is a record index; it is scaled by 32 into FP below.
		c.S0 = b.ReadU32(c.SP + 96);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96, c.S0);
		b.WriteU32(c.SP + 48, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
		// S2 walks the string one byte per iteration.
		c.S2 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
		b.WriteU32(c.SP + 44, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
		// S1 is the running x, and every glyph advance is added to it.
		c.S1 = c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
		b.WriteU32(c.SP + 64, c.S6);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 64, c.S6);
		c.S6 = c.A2;
		if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
		b.WriteU32(c.SP + 68, c.S7);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 68, c.S7);
		c.S7 = c.A3;
		if (Pgxp.CpuTracking) PgxpCpu.Move(23, 7, c.S7);
		b.WriteU32(c.SP + 60, c.S5);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 60, c.S5);
		// A nonzero sixth argument skips every sprite call but still advances x, so the result is
		// the width the string would take.
		c.S5 = b.ReadU32(c.SP + 100);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100, c.S5);
		c.A0 = 1;
		if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
		b.WriteU32(c.SP + 76, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA);
		b.WriteU32(c.SP + 72, c.FP);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 72, c.FP);
		b.WriteU32(c.SP + 56, c.S4);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
		b.WriteU32(c.SP + 52, c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
		// Before each call, RA is set to the guest address after that call, as a jal would set it.
		c.RA = 0x800D4EE8;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		Hud_GoTpage__Fi(c, m);
		c.A0 = c.S2;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
		// The starting x is kept so the epilogue can subtract it from the final x.
		b.WriteU32(c.SP + 28, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
		c.RA = 0x800D4EF4;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// strlen takes the pointer in A0 and returns the length in V0, which is stored at SP+32 as
		// the loop bound.
		strlen(c, m);
		// S3 stays 35 and is compared with byte 5 of the 32-byte records to choose between sprite
		// variants.
		c.S3 = 35;
		if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
		b.WriteU32(c.SP + 32, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
		c.V0 = 0x80140000;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		var ___addi_sp = c.V0;
		// S4 = 0x80140000 - 1116 = 0x8013FBA4, the base of 32-byte records; S4+5 is byte 5 of
		// record 0.
		c.S4 = c.V0 - 1116;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, -1116, c.S4, ___addi_sp);
		b.WriteU32(c.SP + 24, 0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
		var ___curr_li_t0_bytesLitHex = c.S0;
		// FP = S4 + index*32. For example, index 1 gives S4+32, so FP+5 is then the same byte as
		// S4+37.
		c.S0 <<= 5;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 5, c.S0, ___curr_li_t0_bytesLitHex);
		var ___ssa_46 = c.S0;
		var ___ssa_49 = c.S4;
		c.FP = ___ssa_46 + ___ssa_49;
		if (Pgxp.CpuTracking) PgxpCpu.Add(30, 16, 20, c.FP, ___ssa_46, ___ssa_49);
		while (true)
		{
			// Interrupts are polled once per character.
			Interrupts.Poll(c, m);
			c.T0 = b.ReadU32(c.SP + 24);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 24, c.T0);
			c.T1 = b.ReadU32(c.SP + 32);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 32, c.T1);
			var ___lessthan_lhs_0_t0 = c.T0;
			var ___lessthan_rhs_1_t1 = c.T1;
			// The compare is signed, so an empty string exits at once and the function returns 0.
			c.V0 = ((int)___lessthan_lhs_0_t0 < (int)___lessthan_rhs_1_t1) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 9, c.V0, ___lessthan_lhs_0_t0, ___lessthan_rhs_1_t1);
			if (c.V0 == 0)
			{
				c.V0 = 32;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				break;
			}
			c.V0 = 32;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// The byte is zero-extended, so V1 holds 0..255.
			c.A0 = b.ReadU8(c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
			var ___valid_andi_t1_src = c.A0;
			c.V1 = c.A0 & 255;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 4, 255, c.V1, ___valid_andi_t1_src);
			// A space (32) draws nothing and moves x by 3.
			if (c.V1 == c.V0)
			{
				c.V0 = 42;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				var ___curr_S1 = c.S1;
				c.S1 += 3;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 3, c.S1, ___curr_S1);
			}
			else
			{
				c.V0 = 42;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				// An asterisk (42) draws one or two marker sprites. x first moves by 2, then the
				// byte at S4+5 compared with 35 picks sprite 173 or 170.
				if (c.V1 == c.V0)
				{
					c.V0 = 94;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					c.V0 = b.ReadU8(c.S4 + 5);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
					var ___curr_S1_2 = c.S1;
					c.S1 += 2;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 2, c.S1, ___curr_S1_2);
					if (c.V0 == c.S3)
					{
						c.T0 = 0x80110000;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
						if (c.S5 == 0)
						{
							b.WriteU32(c.SP + 16, 0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
							c.A0 = 173;
							if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
							c.A1 = c.S1;
							if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
							c.A2 = c.S6;
							if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
							c.A3 = c.S7;
							if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
							c.RA = 0x800D4F7C;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							Hud_FBuildSprite__FiiiUli(c, m);
							// The constant is reloaded after the call because the callee may
							// overwrite T0.
							c.T0 = 0x80110000;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
						}
						var ___addi_T0 = c.T0;
						// 11488 = 8028 + 173*20, so this is sprite 173's entry in the width table
						// used at the end of the loop, with its width at offset 16.
						c.T0 += 11488;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 11488, c.T0, ___addi_T0);
						c.V1 = unchecked((uint)(short)b.ReadU16(c.T0 + 16));
						if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 16, c.V1);
						var ___curr_S1_0 = c.S1;
						c.V0 = c.S1 + 3u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 3, c.V0, ___curr_S1_0);
					}
					else
					{
						c.T1 = 0x80110000;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
						if (c.S5 == 0)
						{
							b.WriteU32(c.SP + 16, 0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
							c.A0 = 170;
							if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
							c.A1 = c.S1;
							if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
							c.A2 = c.S6;
							if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
							c.A3 = c.S7;
							if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
							c.RA = 0x800D4FB0;
							if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
							Hud_FBuildSprite__FiiiUli(c, m);
							c.T1 = 0x80110000;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
						}
						var ___addi_T0_1 = c.T1;
						// 11428 = 8028 + 170*20, which is sprite 170's entry in the same width
						// table.
						c.T1 += 11428;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 11428, c.T1, ___addi_T0_1);
						c.V1 = unchecked((uint)(short)b.ReadU16(c.T1 + 16));
						if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T1 + 16, c.V1);
						var ___curr_S1_3 = c.S1;
						c.V0 = c.S1 + 3u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 3, c.V0, ___curr_S1_3);
					}
					var ___addu_lhs_0_V0_7 = c.V0;
					var ___rhs_V1 = c.V1;
					c.S1 = ___addu_lhs_0_V0_7 + ___rhs_V1;
					if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, ___addu_lhs_0_V0_7, ___rhs_V1);
					c.V0 = 0x80110000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					// When the word at 0x80110000+17584 equals 1, record 1 (byte S4+37 = S4+32+5)
					// may add a second marker.
					c.V1 = b.ReadU32(c.V0 + 17584);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584, c.V1);
					c.V0 = 1;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					if (c.V1 == c.V0)
					{
						c.V0 = b.ReadU8(c.S4 + 37);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						var ___second_marked = c.V0 == c.S3;
						c.V0 = b.ReadU8(c.S4 + 5);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						// The second marker is drawn only when the two records' byte-5 tests
						// disagree. If both match 35 or neither does, the asterisk gives one
						// marker.
						if ((c.V0 == c.S3) != ___second_marked)
						{
							c.V0 = b.ReadU8(c.S4 + 37);
							if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
							if (c.V0 == c.S3)
							{
								c.T0 = 0x80110000;
								if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
								if (c.S5 == 0)
								{
									b.WriteU32(c.SP + 16, 0);
									if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
									c.A0 = 173;
									if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
									c.A1 = c.S1;
									if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
									c.A2 = c.S6;
									if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
									c.A3 = c.S7;
									if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
									c.RA = 0x800D5040;
									if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
									Hud_FBuildSprite__FiiiUli(c, m);
									c.T0 = 0x80110000;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
								}
								var ___addi_T0_2 = c.T0;
								c.T0 += 11488;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 11488, c.T0, ___addi_T0_2);
								c.V1 = unchecked((uint)(short)b.ReadU16(c.T0 + 16));
								if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 16, c.V1);
								var ___curr_S1_4 = c.S1;
								c.V0 = c.S1 + 3u;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 3, c.V0, ___curr_S1_4);
							}
							else
							{
								c.T1 = 0x80110000;
								if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
								if (c.S5 == 0)
								{
									b.WriteU32(c.SP + 16, 0);
									if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
									c.A0 = 170;
									if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
									c.A1 = c.S1;
									if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
									c.A2 = c.S6;
									if (Pgxp.CpuTracking) PgxpCpu.Move(6, 22, c.A2);
									c.A3 = c.S7;
									if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
									c.RA = 0x800D5074;
									if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
									Hud_FBuildSprite__FiiiUli(c, m);
									c.T1 = 0x80110000;
									if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
								}
								var ___addi_T0_3 = c.T1;
								c.T1 += 11428;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 11428, c.T1, ___addi_T0_3);
								c.V1 = unchecked((uint)(short)b.ReadU16(c.T1 + 16));
								if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T1 + 16, c.V1);
								var ___curr_S1_5 = c.S1;
								c.V0 = c.S1 + 3u;
								if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 3, c.V0, ___curr_S1_5);
							}
							var ___second_lhs_V0 = c.V0;
							var ___second_rhs_V1 = c.V1;
							c.S1 = ___second_lhs_V0 + ___second_rhs_V1;
							if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, ___second_lhs_V0, ___second_rhs_V1);
						}
					}
				}
				else
				{
					c.V0 = 94;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					// A2 is the vertical offset added to S6 for the glyph. It is 0 for most bytes
					// and -1 (0xFFFFFFFF) for the two ranges handled below.
					c.A2 = 0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
					if (c.V1 == c.V0)
					{
						// A caret (94) uses sprite 170, or 173 when byte 5 of the FP record equals
						// 35. These are the same ids as the asterisk marker, but they are chosen
						// from FP rather than from record 0.
						c.V0 = b.ReadU8(c.FP + 5);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
						c.S0 = 170;
						if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
						if (c.V0 == c.S3)
						{
							c.S0 = 173;
							if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
						}
					}
					else
					{
						c.V0 = 40;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						// The other bracketed bytes follow the same pattern: '(' gives 169 or 171,
						// ')' gives 168 or 172, and '&' always gives 174.
						if (c.V1 == c.V0)
						{
							c.V0 = 41;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							c.V0 = b.ReadU8(c.FP + 5);
							if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
							c.S0 = 169;
							if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
							if (c.V0 == c.S3)
							{
								c.S0 = 171;
								if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
							}
						}
						else
						{
							c.V0 = 41;
							if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
							if (c.V1 == c.V0)
							{
								c.V0 = 38;
								if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
								c.V0 = b.ReadU8(c.FP + 5);
								if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
								c.S0 = 168;
								if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
								if (c.V0 == c.S3)
								{
									c.S0 = 172;
									if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
								}
							}
							else
							{
								c.V0 = 38;
								if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
								if (c.V1 == c.V0)
								{
									var ___curr_A0 = c.A0;
									c.V0 = c.A0 - 48u;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -48, c.V0, ___curr_A0);
									c.S0 = 174;
									if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
								}
								else
								{
									var ___curr_A0_0 = c.A0;
									c.V0 = c.A0 - 48u;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -48, c.V0, ___curr_A0_0);
									var ___andi_rt_V0_7 = c.V0;
									c.V0 &= 255;
									if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, ___andi_rt_V0_7);
									var ___sltiu_lhs_2_V0_7 = c.V0;
									// (ch-48)&255 < 10 holds only for '0'..'9'. S0 = ch+110 is
									// computed ahead of the test, so '0' (48) maps to 158 and '9'
									// (57) maps to 167; every non-digit path overwrites it.
									c.V0 = (___sltiu_lhs_2_V0_7 < 10) ? 1u : 0u;
									if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 10, c.V0, ___sltiu_lhs_2_V0_7);
									var ___curr_A0_1 = c.A0;
									c.S0 = c.A0 + 110u;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 4, 110, c.S0, ___curr_A0_1);
									if (c.V0 == 0)
									{
										c.V0 = 45;
										if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
										// '-' maps to 72 and ':' maps to 73.
										if (c.V1 == c.V0)
										{
											c.V0 = 58;
											if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
											c.S0 = 72;
											if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
										}
										else
										{
											c.V0 = 58;
											if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
											if (c.V1 == c.V0)
											{
												var ___curr_A0_2 = c.A0;
												c.V0 = c.A0 + 64u;
												if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 64, c.V0, ___curr_A0_2);
												c.S0 = 73;
												if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
											}
											else
											{
												var ___curr_A0_4 = c.A0;
												c.V0 = c.A0 + 64u;
												if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 64, c.V0, ___curr_A0_4);
												var ___andi_rt_V0_1 = c.V0;
												c.V0 &= 255;
												if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, ___andi_rt_V0_1);
												var ___sltiu_lhs_2_V0_1 = c.V0;
												// (ch+64)&255 < 29 holds only for bytes 192..220.
												// These map to ch-118, so 192 gives 74 and 220 gives
												// 102, drawn one unit higher.
												c.V0 = (___sltiu_lhs_2_V0_1 < 29u) ? 1u : 0u;
												if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 29, c.V0, ___sltiu_lhs_2_V0_1);
												var ___curr_A0_3 = c.A0;
												c.S0 = c.A0 - 118u;
												if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 4, -118, c.S0, ___curr_A0_3);
												if (c.V0 != 0)
												{
													c.A2 = 0xFFFFFFFF;
													if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
												}
												else
												{
													c.V1 = b.ReadU8(c.S2);
													if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
													c.V0 = 229;
													if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
													var ___curr_V1 = c.V1;
													c.S0 = c.V1 + 67u;
													if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, 67, c.S0, ___curr_V1);
													if (c.V1 == c.V0)
													{
														c.S0 = 103;
														if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
														c.A2 = 0xFFFFFFFF;
														if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
													}
												}
											}
										}
									}
								}
							}
						}
					}
					var ___andi_S0 = c.S0;
					// The 8-bit sprite index is also the row used for the width lookup after
					// drawing.
					c.A0 = c.S0 & 255;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 16, 255, c.A0, ___andi_S0);
					if (c.S5 == 0)
					{
						// The fifth-argument slot is zeroed before each Hud_FBuildSprite__FiiiUli
						// call.
						b.WriteU32(c.SP + 16, 0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
						c.A1 = c.S1;
						if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
						var ___glyph_y = c.S6;
						var ___glyph_dy = c.A2;
						// The y passed is S6 + offset, so A2 = -1 draws the glyph one unit above
						// S6.
						c.A2 = ___glyph_y + ___glyph_dy;
						if (Pgxp.CpuTracking) PgxpCpu.Add(6, 22, 6, c.A2, ___glyph_y, ___glyph_dy);
						c.A3 = c.S7;
						if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
						c.RA = 0x800D517C;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						Hud_FBuildSprite__FiiiUli(c, m);
						var ___andi_S0_1 = c.S0;
						// A0 is recomputed because the sprite call may clobber it, and the width
						// lookup below needs it.
						c.A0 = c.S0 & 255;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 16, 255, c.A0, ___andi_S0_1);
					}
					c.V1 = 0x80110000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
					var ___addi_V1 = c.V1;
					c.V1 += 8028;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8028, c.V1, ___addi_V1);
					var ___sll_A0 = c.A0;
					// The offset is (A0*4 + A0)*4 = A0*20. For example, 170 gives 3400, and 8028 +
					// 3400 = 11428, the same entry the marker path reads.
					c.V0 = c.A0 << 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, ___sll_A0);
					var ___add_lhs_V0 = c.V0;
					var ___add_rhs_A0 = c.A0;
					c.V0 = ___add_lhs_V0 + ___add_rhs_A0;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, ___add_lhs_V0, ___add_rhs_A0);
					var ___sll_V0 = c.V0;
					c.V0 <<= 2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ___sll_V0);
					var ___add_lhs_V0_1 = c.V0;
					var ___add_rhs_V1 = c.V1;
					c.V0 = ___add_lhs_V0_1 + ___add_rhs_V1;
					if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ___add_lhs_V0_1, ___add_rhs_V1);
					c.V1 = unchecked((uint)(short)b.ReadU16(c.V0 + 16));
					if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 16, c.V1);
					var ___curr_S1_6 = c.S1;
					// Ordinary glyphs advance x by width + 1, while markers advance by width + 3
					// (plus 2 beforehand).
					c.V0 = c.S1 + 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, c.V0, ___curr_S1_6);
					var ___glyph_lhs_V0 = c.V0;
					var ___glyph_rhs_V1 = c.V1;
					c.S1 = ___glyph_lhs_V0 + ___glyph_rhs_V1;
					if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, ___glyph_lhs_V0, ___glyph_rhs_V1);
				}
				// The counter is reloaded because sprite calls may clobber T0. On the space path,
				// T0 still holds the value loaded at the top of the loop.
				c.T0 = b.ReadU32(c.SP + 24);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 24, c.T0);
			}
			var ___lhs_S2 = c.S2;
			// The pointer and the counter advance together, and the counter goes back to SP+24 for
			// the next bound test.
			c.S2 += 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, ___lhs_S2);
			var ___lhs_T0_0 = c.T0;
			c.T0 += 1;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, ___lhs_T0_0);
			b.WriteU32(c.SP + 24, c.T0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 24, c.T0);
		}

		c.A0 = 0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
		c.RA = 0x800D51C0;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		// Hud_GoTpage__Fi(0) closes the pair opened with 1 before the loop.
		Hud_GoTpage__Fi(c, m);
		c.T1 = b.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 28, c.T1);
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
		c.S0 = b.ReadU32(c.SP + 40);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
		var ___s_final_result = c.S1;
		var ___rhsm_t1_t1 = c.T1;
		// The result is final x minus starting x. For example, a single space drawn from x = 100
		// ends at 103, so V0 = 3.
		c.V0 = ___s_final_result - ___rhsm_t1_t1;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 9, c.V0, ___s_final_result, ___rhsm_t1_t1);
		// S1 is restored only after the result has been taken from it; reversing these steps would
		// return a wrong width.
		c.S1 = b.ReadU32(c.SP + 44);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
		var ___s_old_sp = c.SP;
		c.SP += 80;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, ___s_old_sp);
	}
}
