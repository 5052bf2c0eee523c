/*
 * Holds two recompiled MIPS routines that run against a CpuContext register file and emulated
 * memory. The first routine reads a case value from the low 16 bits of A1 and, in its general
 * path, checks whether the low byte of A0 equals 35. From these it picks one or two shape ids,
 * shifts the x in A2 and the y in A3, and calls DrawShapeExtended__FiiiiiiP18tDrawShapeExtended
 * for each shape with a pointer into its own 72-byte stack frame. It saves S0–S2 and RA on entry
 * and reloads them before returning. When Pgxp.CpuTracking is on, each register or memory step is
 * followed by a matching PgxpCpu call so precision tracking sees the same values. The second
 * routine sends hook slot 412 to a registered replacement or, if none is registered, to its
 * original body.
 */
using System;
using RecompOne.Runtime.Context;      // CpuContext
using RecompOne.Runtime.Memory;       // IMemory, PSMemory
using RecompOne.Runtime.Modding;      // HookSlotAttribute
using RecompOne.Runtime.Pgxp;         // Pgxp, PgxpCpu
using System.Runtime.CompilerServices; // MethodImpl

namespace Recompiled
{
	public static partial class nfs4_front
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800269D0_Orig(CpuContext c, IMemory m)
		{
			// The cast throws InvalidCastException if m is an IMemory that is not a PSMemory.
			PSMemory mem = (PSMemory)m;

			// spTemp keeps the pre-adjust SP so Pgxp can record the source operand of the addi.
			uint spTemp = c.SP;
			c.SP = c.SP - 72u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-72), c.SP, spTemp); }
			// S2, S1, S0 and RA are saved at SP+64, +60, +56 and +68, and the epilogue restores
			// them from there.
			mem.WriteU32(c.SP + 64u, c.S2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 64u, c.S2); }
			// x is kept in a callee-saved register so it survives the first draw call in the
			// two-shape paths.
			c.S2 = c.A2;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
			// Zero is the default shape id in the general path, and any case value that no branch
			// matches keeps it.
			c.T0 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 0, c.T0); }
			uint oriTemp = 0u;
			// This word lands at SP+36, inside the block whose address SP+32 is passed as the last
			// argument.
			c.V0 = 48830u;
			if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)48830, c.V0, oriTemp); }
			mem.WriteU32(c.SP + 60u, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 60u, c.S1); }
			uint addTemp = c.A3;
			// S1 starts at y+1, and each branch subtracts from it. For y=100, S1 is 101.
			c.S1 = c.A3 + 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 7, (short)1, c.S1, addTemp); }
			uint andTemp = c.A1;
			// A1 is masked to its low 16 bits, so 0x10050 compares as 80.
			c.A2 = c.A1 & 65535u;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 5, (ushort)65535, c.A2, andTemp); }
			mem.WriteU32(c.SP + 36u, c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 36u, c.V0); }
			c.V0 = 80u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
			mem.WriteU32(c.SP + 68u, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 68u, c.RA); }
			mem.WriteU32(c.SP + 56u, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56u, c.S0); }

			// For case 80, shape 26 is drawn at (x+3, y-1), then shape 27 at (x+4, y+5) by the
			// shared call at the end. With x=50 and y=100 that is (53,99) then (54,105).
			if (c.A2 == c.V0)
			{
				// shapes 26 and 27
				c.A0 = 26u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
				c.A1 = 24u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
				uint xTemp = c.S2;
				c.A2 = c.S2 + 3u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 18, (short)3, c.A2, xTemp); }
				uint yTemp = c.S1;
				c.A3 = c.S1 - 2u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 17, (short)(-2), c.A3, yTemp); }
				uint frameTemp = c.SP;
				// S0 keeps the block pointer across the first call so it can be passed again to
				// the second.
				c.S0 = c.SP + 32u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)32, c.S0, frameTemp); }
				// SP+16 and SP+20 are the fifth and sixth arguments, both zero, and SP+24 holds
				// the pointer, above the 16-byte register home area.
				mem.WriteU32(c.SP + 16u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
				mem.WriteU32(c.SP + 20u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
				mem.WriteU32(c.SP + 24u, c.S0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
				// RA is loaded the way a jal would set it. The call itself returns through C#, so
				// the value matters only to code that reads RA.
				c.RA = 2147641916u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
				DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
				c.A0 = 27u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
				c.A1 = 24u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
				uint x2Temp = c.S2;
				c.A2 = c.S2 + 4u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 18, (short)4, c.A2, x2Temp); }
				uint y2Temp = c.S1;
				c.A3 = c.S1 + 4u;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 17, (short)4, c.A3, y2Temp); }
				// The stack arguments are written again because the callee may change its incoming
				// argument slots.
				mem.WriteU32(c.SP + 16u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
				mem.WriteU32(c.SP + 20u, 0u);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
				mem.WriteU32(c.SP + 24u, c.S0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
			}
			else
			{
				c.V0 = 160u;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
				bool isWide = c.A2 == c.V0;
				uint modeTemp = c.A0;
				// The low byte of A0 is kept in V1 for the later compare with 35.
				c.V1 = c.A0 & 255u;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 4, (ushort)255, c.V1, modeTemp); }

				// For case 160, shape 28 is drawn at (x, y) and shape 29 at (x+10, y), because S1
				// drops back from y+1 to y. With x=50 and y=100 that is (50,100) and (60,100).
				if (isWide)
				{
					// shapes 28 and 29
					c.A0 = 28u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
					c.A1 = 24u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
					c.A2 = c.S2;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
					uint rowTemp = c.S1;
					c.S1 = c.S1 - 1u;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)(-1), c.S1, rowTemp); }
					c.A3 = c.S1;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 17, c.A3); }
					uint frameTemp = c.SP;
					c.S0 = c.SP + 32u;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)32, c.S0, frameTemp); }
					mem.WriteU32(c.SP + 16u, 0u);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
					mem.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
					mem.WriteU32(c.SP + 24u, c.S0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
					c.RA = 2147641988u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
					DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
					c.A0 = 29u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
					c.A1 = 24u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
					uint xTemp = c.S2;
					c.A2 = c.S2 + 10u;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 18, (short)10, c.A2, xTemp); }
					c.A3 = c.S1;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 17, c.A3); }
					mem.WriteU32(c.SP + 16u, 0u);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
					mem.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
					mem.WriteU32(c.SP + 24u, c.S0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
				}
				else
				{
					c.V0 = 35u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					// This flag picks between the two shape ids in every sub-case below.
					bool isMode35 = c.V1 == c.V0;
					c.V0 = 4096u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
					uint flagTemp = c.A1;
					c.A1 = c.A1 & 65535u;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, flagTemp); }
					bool isLarge = c.A1 == c.V0;
					uint cmpTemp = c.A1;
					// A1 is at most 65535 after masking, so this signed compare against 4097 acts
					// like an unsigned one.
					c.V0 = (int)c.A1 < 4097 ? 1u : 0u;
					if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)4097, c.V0, cmpTemp); }

					if (isLarge)
					{
						// For case 4096, shape 18 (mode 35) or shape 15 is drawn at y-2, because
						// S1 becomes y+1-3.
						c.T0 = isMode35 ? 18u : 15u;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
						uint rowTemp = c.S1;
						c.S1 = c.S1 - 3u;
						if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)(-3), c.S1, rowTemp); }
					}
					else
					{
						// Below 4097, only the value 8 selects a shape, and every other value
						// draws with T0 still zero.
						bool isSmall = c.V0 != 0u;
						c.V0 = 8u;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						if (isSmall)
						{
							if (c.A1 == c.V0)
							{
								c.A0 = c.T0;
								if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 8, c.A0); }
								// For case 8, shape 21 is drawn at (x, y) in mode 35, and
								// otherwise shape 16 at (x+2, y).
								c.T0 = isMode35 ? 21u : 16u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
								if (!isMode35)
								{
									uint colTemp = c.S2;
									c.S2 = c.S2 + 2u;
									if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)2, c.S2, colTemp); }
								}
								uint rowTemp = c.S1;
								c.S1 = c.S1 - 1u;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)(-1), c.S1, rowTemp); }
							}
						}
						else
						{
							c.V0 = 16384u;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							bool isMid = c.A1 == c.V0;
							uint highTemp = 0u;
							c.V0 = 32768u;
							if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, highTemp); }
							if (isMid)
							{
								// For case 16384, shape 19 is drawn at y-3 in mode 35, and
								// otherwise shape 12 at y-2.
								c.T0 = isMode35 ? 19u : 12u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
								uint rowStep = isMode35 ? 4u : 3u;
								uint rowTemp = c.S1;
								c.S1 = c.S1 - rowStep;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)(-(int)rowStep), c.S1, rowTemp); }
							}
							else if (c.A1 == c.V0)
							{
								c.A0 = c.T0;
								if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 8, c.A0); }
								// For case 32768, shape 20 is drawn at y-1 in mode 35, and
								// otherwise shape 14 at y-2.
								c.T0 = isMode35 ? 20u : 14u;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
								uint rowStep = isMode35 ? 2u : 3u;
								uint rowTemp = c.S1;
								c.S1 = c.S1 - rowStep;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)(-(int)rowStep), c.S1, rowTemp); }
							}
						}
					}

					// The general path makes a single draw, so the block pointer goes through V0
					// here instead of the callee-saved S0.
					c.A0 = c.T0;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 8, c.A0); }
					c.A1 = 24u;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
					c.A2 = c.S2;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
					c.A3 = c.S1;
					if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 17, c.A3); }
					uint bufTemp = c.SP;
					c.V0 = c.SP + 32u;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)32, c.V0, bufTemp); }
					mem.WriteU32(c.SP + 16u, 0u);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16u, 0u); }
					mem.WriteU32(c.SP + 20u, 0u);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 20u, 0u); }
					mem.WriteU32(c.SP + 24u, c.V0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
				}
			}

			// This shared call draws the second shape in the 80 and 160 paths and the only shape
			// in every other path.
			c.RA = 2147642288u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
			// The saved registers are reloaded through the still-lowered SP, and SP is released
			// last because every load here is SP-relative.
			c.RA = mem.ReadU32(c.SP + 68u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 68u, c.RA); }
			c.S2 = mem.ReadU32(c.SP + 64u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64u, c.S2); }
			c.S1 = mem.ReadU32(c.SP + 60u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60u, c.S1); }
			c.S0 = mem.ReadU32(c.SP + 56u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56u, c.S0); }
			uint restoreTemp = c.SP;
			c.SP = c.SP + 72u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)72, c.SP, restoreTemp); }
		}

		/// <summary>
		/// The attribute binds this method to slot 412, and the body checks the same index to
		/// decide between a replacement and FeTools_init__Fv_Orig.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(412)]
		public static void FeTools_init__Fv(CpuContext c, IMemory m)
		{
			Action<CpuContext, IMemory> hook = __HookSlots[412];
			if (hook != null)
			{
				hook(c, m);
				// Returning here means the original body does not run when a hook is registered.
				return;
			}
			FeTools_init__Fv_Orig(c, m);
		}
	}
}
