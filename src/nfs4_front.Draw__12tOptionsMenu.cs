/*
 * Draws an options menu for a recompiled MIPS routine. The menu pointer arrives in A0 and stays in
 * S0, while the stack frame holds the saved S0, S1 and RA. After CalcPulsateYellow, the selection
 * index at offset 8 is moved off any entry whose first word has bit 0 set: first forward, then
 * backward. Next, an optional shape is drawn from offsets 120 and 124. Then each entry in the
 * null-terminated pointer table at offset 16 is drawn through a call target read from its own
 * data, and the selected entry is flagged unless offset 108 is nonzero. Each public entry point
 * runs the delegate in its __HookSlots slot in place of the _Orig body whenever one is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
	public static partial class nfs4_front {
		/// <summary>
		/// Slot 185 of __HookSlots is checked on every call; a non-null delegate replaces the whole
		/// body, which otherwise runs through Draw__12tOptionsMenu_Orig.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(185)]
        public static void Draw__12tOptionsMenu(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __h = __HookSlots[185]; if (__h != null) { __h(c, m); return; } Draw__12tOptionsMenu_Orig(c, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__12tOptionsMenu_Orig(CpuContext c, IMemory m) {
			// All guest memory access goes through PSMemory, so the IMemory passed in must be that
			// type or this cast throws InvalidCastException.
			PSMemory b = (PSMemory)m;
			uint pc, local_var, @prev_0;
			// pc keeps the stack pointer from before the adjustment so the PGXP tracker can record
			// the source value of the addi.
			pc = c.SP;
			// Reserves a 72-byte frame: 16, 20 and 24 hold outgoing stack arguments, 32 onward a
			// block passed by address to DrawShapeExtended, and 56, 60 and 64 the saved S0, S1 and
			// RA.
			c.SP = c.SP - (uint)(short)(72);
			// Each Pgxp.CpuTracking block mirrors the operation just performed into the PGXP
			// tracker and runs only while tracking is on.
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, (short)(-72), c.SP, pc);
			}
			b.WriteU32(c.SP + (uint)(short)(56), c.S0);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(16, c.SP + (uint)(short)(56), c.S0);
			}
			// S0 keeps the menu pointer across the calls below, because under the MIPS convention
			// callees preserve S0, while A0 is reused for arguments.
			c.S0 = c.A0;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Move(16, 4, c.S0);
			}
			b.WriteU32(c.SP + (uint)(short)(64), c.RA);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(31, c.SP + (uint)(short)(64), c.RA);
			}
			b.WriteU32(c.SP + (uint)(short)(60), c.S1);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sw(17, c.SP + (uint)(short)(60), c.S1);
			}
			// RA is set to the guest return address before each call so callees see the value a
			// jal would leave; the caller's RA is reloaded from the frame at the end.
			c.RA = 0x8001CC7C;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Const(31, c.RA);
			}
            CalcPulsateYellow__Fv(c, b);
            // Offset 8 holds the selection index; the entry pointer for index i is read from
            // offset 16 + i*4, so index 3 reads offset 28.
            c.V0 = b.ReadU32(c.S0 + 8);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S0 + 8, c.V0);
			}
			local_var = c.V0;
			c.V0 = c.V0 << (int)((uint)2);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Sll(2, 2, 2, c.V0, local_var);
			}
			@prev_0 = c.S0;
			local_var = c.V0;
			c.V0 = @prev_0 + local_var;
			if (Pgxp.CpuTracking) {
				PgxpCpu.Add(2, 16, 2, c.V0, @prev_0, local_var);
			}
			c.V0 = b.ReadU32(c.V0 + 16);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.V0 + 16, c.V0);
			}
			// The selection resets to 0 when its entry pointer is null or when that entry's first
			// word has bit 0 set.
			bool resetSelection = true;
			if (c.V0 != 0) {
				c.V0 = b.ReadU32(c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0, c.V0);
				}
				@prev_0 = c.V0;
				c.V0 = c.V0 & (uint)(1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(2, 2, (ushort)1, c.V0, @prev_0);
				}
				resetSelection = c.V0 != 0;
			}
			if (resetSelection) {
				b.WriteU32(c.S0 + 8, 0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sw(0, c.S0 + 8, 0);
				}
			}
			// Forward scan: while the selected entry has bit 0 set, the index moves to the next
			// entry. The new index is stored only if that next pointer is non-null, so a flagged
			// entry just before the terminator keeps the index where it was.
			while (true) {
				// Polled at the top of every loop pass so guest interrupts are still serviced
				// while the loop runs.
				Interrupts.Poll(c, b);
				c.V1 = b.ReadU32(c.S0 + 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.S0 + 8, c.V1);
				}
				local_var = c.V1;
				c.V0 = c.V1 << (int)((uint)2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(2, 3, 2, c.V0, local_var);
				}
				@prev_0 = c.S0;
				local_var = c.V0;
				c.V0 = @prev_0 + local_var;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(2, 16, 2, c.V0, @prev_0, local_var);
				}
				c.V0 = b.ReadU32(c.V0 + 16);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 + 16, c.V0);
				}
				c.V0 = b.ReadU32(c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0, c.V0);
				}
				@prev_0 = c.V0;
				c.V0 = c.V0 & (uint)(1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(2, 2, (ushort)1, c.V0, @prev_0);
				}
				if ((c.V0 & (uint)(1)) != 0) {
					local_var = c.V1;
					c.V1 = local_var + (uint)(1);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(3, 3, (short)(1), c.V1, local_var);
					}
					local_var = c.V1;
					c.V0 = c.V1 << (int)((uint)2);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 3, 2, c.V0, local_var);
					}
					@prev_0 = c.S0;
					local_var = c.V0;
					c.V0 = @prev_0 + local_var;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(2, 16, 2, c.V0, @prev_0, local_var);
					}
					c.V0 = b.ReadU32(c.V0 + 16);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.V0 + 16, c.V0);
					}
					if (c.V0 == 0) {
						break;
					}
					b.WriteU32(c.S0 + 8, c.V1);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(3, c.S0 + 8, c.V1);
					}
				} else {
					local_var = c.V1;
					c.V1 = local_var + (uint)(1);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(3, 3, (short)(1), c.V1, local_var);
					}
					break;
				}
			}
			// Backward scan: if the selected entry still has bit 0 set, the index steps down by
			// one per pass and is written back. It stops at the first unflagged entry or at index
			// 0. For example, with entries 1 and 2 flagged and a null at 3, a selection of 1 goes
			// forward to 2 and then back to 0.
			while (true) {
				Interrupts.Poll(c, b);
				c.V1 = b.ReadU32(c.S0 + 8);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(3, c.S0 + 8, c.V1);
				}
				local_var = c.V1;
				c.V0 = c.V1 << (int)((uint)2);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Sll(2, 3, 2, c.V0, local_var);
				}
				@prev_0 = c.S0;
				local_var = c.V0;
				c.V0 = @prev_0 + local_var;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Add(2, 16, 2, c.V0, @prev_0, local_var);
				}
				c.V0 = b.ReadU32(c.V0 + 16);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0 + 16, c.V0);
				}
				c.V0 = b.ReadU32(c.V0);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.V0, c.V0);
				}
				@prev_0 = c.V0;
				c.V0 = c.V0 & (uint)(1);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Andi(2, 2, (ushort)1, c.V0, @prev_0);
				}
				if ((c.V0 & (uint)(1)) == 0) {
					break;
				}
				// The signed test stops at index 0 without storing -1, so index 0 is kept even
				// when it is flagged.
				if ((int)c.V1 <= 0) {
					local_var = c.V1;
					c.V0 = local_var - (uint)(1);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(2, 3, (short)(-1), c.V0, local_var);
					}
					break;
				} else {
					local_var = c.V1;
					c.V0 = local_var - (uint)(1);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(2, 3, (short)(-1), c.V0, local_var);
					}
					b.WriteU32(c.S0 + 8, c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(2, c.S0 + 8, c.V0);
					}
				}
			}
			// A negative value at offset 120 skips the shape drawing, and so does a value at
			// offset 124 that is zero or negative.
			c.V0 = b.ReadU32(c.S0 + 120);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S0 + 120, c.V0);
			}
			if ((int)c.V0 >= 0) {
				c.V0 = b.ReadU32(c.S0 + 124);
				if (Pgxp.CpuTracking) {
					PgxpCpu.Lw(2, c.S0 + 124, c.V0);
				}
				if ((int)c.V0 <= 0) {
					c.V0 = 0xCE0000;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, c.V0);
					}
				} else {
					c.V0 = 0xCE0000;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, c.V0);
					}
					@prev_0 = c.V0;
					// The word 0xCEC844 is written to SP+36, inside the block at SP+32 whose
					// address becomes the seventh argument.
					c.V0 = c.V0 | (uint)(0xC844);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Ori(2, 2, unchecked((ushort)0xC844u), c.V0, @prev_0);
					}
					b.WriteU32(c.SP + (uint)(short)(36), c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(2, c.SP + (uint)(short)(36), c.V0);
					}
					c.V0 = 0x80140000;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lui(2, c.V0);
					}
					// Reads the global word at 0x80140000 - 4212 (0x8013EF8C). The arithmetic
					// shift by 4 divides it by 16 before the remainder is taken.
					c.V0 = b.ReadU32(c.V0 - 4212);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
					}
					c.V1 = b.ReadU32(c.S0 + 124);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(3, c.S0 + 124, c.V1);
					}
					@prev_0 = c.V0;
					c.V0 = (uint)((int)c.V0 >> 4);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 2, 4, c.V0, @prev_0);
					}
					@prev_0 = c.V0;
                    // Models MIPS div: a zero divisor leaves LO and HI unchanged, and INT_MIN / -1
                    // yields LO = 0x80000000 and HI = 0 instead of raising C#'s OverflowException.
                    if (c.V1 != 0) {
                        if (@prev_0 == 0x80000000 && c.V1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; } else { c.LO = (uint)((int)@prev_0 / (int)c.V1); c.HI = (uint)((int)@prev_0 % (int)c.V1); }
                    }
                    if (Pgxp.CpuTracking) {
						PgxpCpu.Div(2, 3, c.HI, c.LO, @prev_0, c.V1, true);
					}
					// These checks replay the break instructions the guest places after div for a
					// zero divisor and for INT_MIN / -1, and hand the trap to Bios.Break.
					if (c.V1 == 0) {
                        Bios.Break(c, b);
                    }
                    c.At = 0xFFFFFFFF;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(1, c.At);
					}
					if (c.V1 == c.At) {
						c.At = 0x80000000;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lui(1, c.At);
						}
						if (c.V0 == c.At) {
                            Bios.Break(c, b);
                        }
                    } else {
						c.At = 0x80000000;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lui(1, c.At);
						}
					}
                    // HI is the remainder, which cycles through 0..count-1 for a non-negative
                    // global. For example, a global of 0x50 gives 5; with a count of 3 the
                    // remainder is 2, so A0 becomes the offset-120 value + 2.
                    c.V1 = c.HI;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Mfhi(3, c.V1, c.HI);
					}
					// DrawShapeExtended receives A0 as above, A1 = 0x410, A2 = A3 = 0x10, zeros at
					// SP+16 and SP+20, and the address SP+32 at SP+24.
					c.A1 = 0x410;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(5, c.A1);
					}
					c.A2 = 0x10;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(6, c.A2);
					}
					c.A0 = b.ReadU32(c.S0 + 120);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(4, c.S0 + 120, c.A0);
					}
					c.A3 = c.A2;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(7, 6, c.A3);
					}
					b.WriteU32(c.SP + (uint)(short)(16), 0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(0, c.SP + (uint)(short)(16), 0);
					}
					b.WriteU32(c.SP + (uint)(short)(20), 0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(0, c.SP + (uint)(short)(20), 0);
					}
					local_var = c.SP;
					c.V0 = c.SP + (uint)(short)(32);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(2, 29, (short)(32), c.V0, local_var);
					}
					b.WriteU32(c.SP + (uint)(short)(24), c.V0);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sw(2, c.SP + (uint)(short)(24), c.V0);
					}
					local_var = c.A0;
					@prev_0 = c.V1;
					c.A0 = local_var + @prev_0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(4, 4, 3, c.A0, local_var, @prev_0);
					}
					c.RA = 0x8001CDC8;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Const(31, c.RA);
					}
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, b);
				}
			}
			// Item pass: each non-null pointer in the table at offset 16 is processed in order
			// from index 0. If the first pointer is null, the loop is skipped and S1 is left at 0.
			c.V0 = b.ReadU32(c.S0 + 16);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(2, c.S0 + 16, c.V0);
			}
			if (c.V0 == 0) {
				c.S1 = 0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(17, 0, c.S1);
				}
			} else {
				c.S1 = 0;
				if (Pgxp.CpuTracking) {
					PgxpCpu.Move(17, 0, c.S1);
				}
				while (true) {
					Interrupts.Poll(c, b);
					local_var = c.S1;
					// Shifting left 16 and arithmetically right 16 keeps the index as a signed
					// 16-bit value, so 0x8000 would become -32768.
					c.V0 = c.S1 << (int)((uint)16);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 17, 16, c.V0, local_var);
					}
					@prev_0 = c.V0;
					c.A1 = (uint)((int)c.V0 >> 16);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(5, 2, 16, c.A1, @prev_0);
					}
					@prev_0 = c.A1;
					c.V0 = c.A1 << (int)((uint)2);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 5, 2, c.V0, @prev_0);
					}
					@prev_0 = c.S0;
					local_var = c.V0;
					c.V0 = @prev_0 + local_var;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(2, 16, 2, c.V0, @prev_0, local_var);
					}
					c.A0 = b.ReadU32(c.V0 + 16);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(4, c.V0 + 16, c.A0);
					}
					// Word 24 of the entry points to data whose signed halfword at +40 is added to
					// the entry pointer to form the call's A0, and whose word at +44 is the call
					// target.
					c.V0 = b.ReadU32(c.A0 + 24);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.A0 + 24, c.V0);
					}
					c.A3 = 0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(7, 0, c.A3);
					}
					local_var = c.V0;
					c.T0 = c.V0 + (uint)(short)(40);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(8, 2, (short)(40), c.T0, local_var);
					}
					c.V0 = (uint)(short)b.ReadU16(c.V0 + (uint)(short)(40));
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lh(2, c.V0 + (uint)(short)(40), c.V0);
					}
					c.V1 = b.ReadU32(c.S0 + 108);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(3, c.S0 + 108, c.V1);
					}
					// When offset 108 is nonzero, A3 stays 0 for every entry. Otherwise the
					// XOR-and-sltiu pair sets A3 to 1 only for the entry whose index equals the
					// selection at offset 8.
					if (c.V1 != 0) {
						@prev_0 = c.A0;
						local_var = c.V0;
						c.A0 = @prev_0 + local_var;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Add(4, 4, 2, c.A0, @prev_0, local_var);
						}
					} else {
						@prev_0 = c.A0;
						local_var = c.V0;
						c.A0 = @prev_0 + local_var;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Add(4, 4, 2, c.A0, @prev_0, local_var);
						}
						c.V0 = b.ReadU32(c.S0 + 8);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Lw(2, c.S0 + 8, c.V0);
						}
						@prev_0 = c.A1;
						local_var = c.V0;
						c.V0 = @prev_0 ^ local_var;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Bitwise(2, 5, 2, c.V0, @prev_0, local_var);
						}
						@prev_0 = c.V0;
						c.A3 = (uint)(c.V0 < ((uint)(1) + 0) ? 1 : 0);
						if (Pgxp.CpuTracking) {
							PgxpCpu.Sltiu(7, 2, (ushort)1, c.A3, @prev_0);
						}
					}
					c.A1 = 0;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(5, 0, c.A1);
					}
					c.V0 = b.ReadU32(c.T0 + 4);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.T0 + 4, c.V0);
					}
					c.A2 = c.A1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(6, 5, c.A2);
					}
					c.RA = 0x8001CE34;
					// Runs the guest function at the address in V0 with A1 = A2 = 0; S0 and S1
					// carry the menu pointer and the index across the call.
					Dispatcher.Call(c, b, c.V0);
					local_var = c.S1;
					c.V1 = local_var + (uint)(1);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Addi(3, 17, (short)(1), c.V1, local_var);
					}
					@prev_0 = c.V1;
					// (i+1) << 16 >> 14 yields the signed 16-bit next index times 4, the byte
					// offset of the next table pointer. The loop ends at the first null pointer
					// and leaves the entry count in S1.
					c.V0 = @prev_0 << (int)((uint)16);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sll(2, 3, 16, c.V0, @prev_0);
					}
					@prev_0 = c.V0;
					c.V0 = (uint)((int)c.V0 >> 14);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Sra(2, 2, 14, c.V0, @prev_0);
					}
					@prev_0 = c.S0;
					local_var = c.V0;
					c.V0 = @prev_0 + local_var;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Add(2, 16, 2, c.V0, @prev_0, local_var);
					}
					c.V0 = b.ReadU32(c.V0 + 16);
					if (Pgxp.CpuTracking) {
						PgxpCpu.Lw(2, c.V0 + 16, c.V0);
					}
					if (c.V0 == 0) {
						c.S1 = c.V1;
						if (Pgxp.CpuTracking) {
							PgxpCpu.Move(17, 3, c.S1);
						}
						break;
					}
					c.S1 = c.V1;
					if (Pgxp.CpuTracking) {
						PgxpCpu.Move(17, 3, c.S1);
					}
				}
			}
			// The epilogue restores RA, S1 and S0 from the frame and releases the 72 bytes, so the
			// caller gets its callee-saved registers back.
			c.RA = b.ReadU32(c.SP + (uint)(short)(64));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(31, c.SP + (uint)(short)(64), c.RA);
			}
			c.S1 = b.ReadU32(c.SP + (uint)(short)(60));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(17, c.SP + (uint)(short)(60), c.S1);
			}
			c.S0 = b.ReadU32(c.SP + (uint)(short)(56));
			if (Pgxp.CpuTracking) {
				PgxpCpu.Lw(16, c.SP + (uint)(short)(56), c.S0);
			}
			local_var = c.SP;
			c.SP = c.SP + (uint)(short)(72);
			if (Pgxp.CpuTracking) {
				PgxpCpu.Addi(29, 29, (short)(72), c.SP, local_var);
			}
		}
		/// <summary>
		/// Slot 186 works like slot 185: a registered delegate replaces
		/// ProcessInput__12tOptionsMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig entirely.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(186)]
        public static void ProcessInput__12tOptionsMenu7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) { Action<CpuContext, IMemory> __h = __HookSlots[186]; if (__h != null) { __h(c, m); return; } ProcessInput__12tOptionsMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m); }
    }
}
