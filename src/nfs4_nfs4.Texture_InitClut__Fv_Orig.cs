/*
 * Builds and hands out 16-bit identifiers. Each identifier packs a column code in its low six bits
 * and a row number above them. Texture_InitClut__Fv_Orig fills two halfword stacks in guest
 * memory. Their base pointers are read from gp+5584 and gp+5592, and it leaves their entry counts
 * at gp+5588 and gp+5596. Texture_GetClutId__FiPiT1_Orig pops the top entry of the stack chosen by
 * a0 and decodes it into an x and a y, written through a1 and a2. Each public entry point runs a
 * registered hook slot instead when one is set. Every loop head polls interrupts, and with PGXP
 * tracking on, each register operation is mirrored.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;

namespace Recompiled {
	public static partial class nfs4_nfs4 {

		/// <summary>
		/// Fills the first stack in two phases (rows 0..119 for 16 columns, then rows 128..159 for
		/// 8 columns) and then the second stack (rows 120..127, column 0). Within each column the
		/// rows are pushed in rising order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Texture_InitClut__Fv_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			// Func: Texture_InitClut
			uint src;

			// T0 holds the first stack's base pointer for phase one; its count at gp+5588 is
			// cleared next, so any earlier entries are discarded.
			c.T0 = mem.ReadU32(c.GP + 5584);
			// !PGXP lw $8, gp+5584 ($8, [gp+5584 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.GP + 5584, c.T0); }

			c.A3 = 0;
			// !PGXP move $7, $0 ($7, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }

			mem.WriteU32(c.GP + 5588, 0);
			// !PGXP sw $0, gp+5588 (0, gp+5588)
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5588, 0); }

			c.A1 = 0;
			// !PGXP move $5, $0 ($5, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }



		// Outer pass per column: A3 steps 0, 16, ..., 240, so (A3 >> 4) & 63 yields column codes
		// 0..15 while A1 counts rows from zero.
		L_4:

			Interrupts.Poll(c, m);

			c.V0 = (uint)((int)(c.A3) >> 4);
			// !PGXP sra $2, $7, 4 ($2, $7, $2, 4)
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, c.A3); }

			c.A2 = c.V0 & 63;
			// !PGXP andi $6, $2, 63 ($6, $2, $2, 63)
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, 63, c.A2, c.V0); }

			// V1 is primed with row 0's field; the inner loop recomputes it from the already
			// incremented A1, so the stored rows run 0..119.
			c.V1 = c.A1 << 6;
			// !PGXP sll $3, $5, 6 ($3, $5, $3, 6)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 6, c.V1, c.A1); }



		// One push per row; the count is reloaded from gp+5588 and written back each pass, so the
		// memory word, not a register, carries the stack height.
		L_14:

			Interrupts.Poll(c, m);

			src = c.A1;
			c.A1 += 1;
			// !PGXP addi $5, $5, 1 ($5, $5, $5, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, src); }

			c.A0 = mem.ReadU32(c.GP + 5588);
			// !PGXP lw $4, gp+5588 ($4, [gp+5588 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 5588, c.A0); }

			src = c.V1;
			// Entry = (row << 6) | column code; e.g. row 5 in the column with A3 = 48 gives 320 |
			// 3 = 323.
			c.V1 = c.V1 | c.A2;
			// !PGXP bitwise $3, $3, $6, or ($3, $3, $3, $6)
			if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 6, c.V1, src, c.A2); }

			c.V0 = c.A0 << 1;
			// !PGXP sll $2, $4, 1 ($2, $4, $2, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, c.A0); }

			src = c.A0;
			c.A0 = c.A0 + 1;
			// !PGXP addi $4, $4, 1 ($4, $4, $4, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, src); }

			src = c.V0;
			c.V0 = c.V0 + c.T0;
			// !PGXP add $2, $2, $8 ($2, $2, $2, $8)
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, src, c.T0); }

			// Halfword array: the entry lands at base + 2 * old count, so count 10 writes at base
			// + 20.
			mem.WriteU16(unchecked((uint)(int)(c.V0)), (ushort)c.V1);
			// !PGXP sh $3, 0 ($2, $3)
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0, c.V1); }

			c.V0 = (uint)((int)(c.A1) < 120 ? 1 : 0);
			// !PGXP slti $2, $5, 120 ($2, $5, $5, 120)
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 120, c.V0, c.A1); }

			mem.WriteU32(c.GP + 5588, c.A0);
			// !PGXP sw $4, gp+5588 ($4, gp+5588)
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 5588, c.A0); }

			if (c.V0 == 0) { goto L_68; }

			c.V1 = c.A1 << 6;
			// !PGXP sll $3, $5, 6 ($3, $5, $3, 6)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 6, c.V1, c.A1); }

			goto L_14;


		L_68:
			c.V1 = c.A1 << 6;
			// !PGXP sll $3, $5, 6 ($3, $5, $3, 6)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 6, c.V1, c.A1); }

			src = c.A3;
			// Sixteen passes of 120 rows leave 1920 entries and a count of 1920.
			c.A3 += 16;
			// !PGXP addi $7, $7, 16 ($7, $7, $7, 16)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 16, c.A3, src); }

			c.V0 = (uint)((int)(c.A3) < 256 ? 1 : 0);
			// !PGXP slti $2, $7, 256 ($2, $7, $7, 256)
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, 256, c.V0, c.A3); }

			if (c.V0 == 0) { goto L_80; }

			c.A1 = 0;
			// !PGXP move $5, $0 ($5, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }

			goto L_4;


		// Phase two appends to the same first stack: the base is reloaded into T1 but the count at
		// gp+5588 is not reset, so writing resumes at index 1920.
		L_80:
			c.A1 = 0;
			// !PGXP move $5, $0 ($5, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }

			c.A3 = 0;
			// !PGXP move $7, $0 ($7, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }

			c.T1 = mem.ReadU32(c.GP + 5584);
			// !PGXP lw $9, gp+5584 ($9, [gp+5584 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.GP + 5584, c.T1); }



		L_90:

			Interrupts.Poll(c, m);

			c.V0 = (uint)((int)(c.A3) >> 4);
			// !PGXP sra $2, $7, 4 ($2, $7, $2, 4)
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, c.A3); }

			c.T0 = c.V0 & 63;
			// !PGXP andi $8, $2, 63 ($8, $2, $2, 63)
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 2, 63, c.T0, c.V0); }

			// 8192 is row 128 already shifted left by 6; adding 64 per entry advances one row, so
			// each column covers rows 128..159.
			c.A2 = 8192;
			// !PGXP const $6, 8192 ($6, 8192)
			if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }



		L_100:

			Interrupts.Poll(c, m);

			c.A0 = c.A2 | c.T0;
			// !PGXP bitwise $4, $6, $8, or ($4, $4, $6, $8)
			if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 6, 8, c.A0, c.A2, c.T0); }

			c.V1 = mem.ReadU32(c.GP + 5588);
			// !PGXP lw $3, gp+5588 ($3, [gp+5588 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 5588, c.V1); }

			src = c.A1;
			c.A1 += 1;
			// !PGXP addi $5, $5, 1 ($5, $5, $5, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, src); }

			c.V0 = c.V1 << 1;
			// !PGXP sll $2, $3, 1 ($2, $3, $2, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }

			src = c.V1;
			c.V1 = c.V1 + 1;
			// !PGXP addi $3, $3, 1 ($3, $3, $3, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, src); }

			src = c.V0;
			c.V0 = c.V0 + c.T1;
			// !PGXP add $2, $2, $9 ($2, $2, $2, $9)
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, src, c.T1); }

			mem.WriteU16(unchecked((uint)(int)(c.V0)), (ushort)c.A0);
			// !PGXP sh $4, 0 ($2, $4)
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V0, c.A0); }

			// Thirty-two rows per column in this phase.
			c.V0 = (uint)((int)(c.A1) < 32 ? 1 : 0);
			// !PGXP slti $2, $5, 32 ($2, $5, $5, 32)
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 32, c.V0, c.A1); }

			mem.WriteU32(c.GP + 5588, c.V1);
			// !PGXP sw $3, gp+5588 ($3, gp+5588)
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 5588, c.V1); }

			if (c.V0 == 0) { goto L_151; }

			src = c.A2;
			c.A2 += 64;
			// !PGXP addi $6, $6, 64 ($6, $6, $6, 64)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 64, c.A2, src); }

			goto L_100;


		L_151:
			src = c.A2;
			c.A2 += 64;
			// !PGXP addi $6, $6, 64 ($6, $6, $6, 64)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 64, c.A2, src); }

			src = c.A3;
			c.A3 += 16;
			// !PGXP addi $7, $7, 16 ($7, $7, $7, 16)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 16, c.A3, src); }

			// Columns A3 = 0..112 give eight passes of 32, adding 256 entries; the first stack
			// ends with count 2176.
			c.V0 = (uint)((int)(c.A3) < 128 ? 1 : 0);
			// !PGXP slti $2, $7, 128 ($2, $7, $7, 128)
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, 128, c.V0, c.A3); }

			if (c.V0 == 0) { goto L_163; }

			c.A1 = 0;
			// !PGXP move $5, $0 ($5, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }

			goto L_90;


		L_163:
			c.A1 = 0;
			// !PGXP move $5, $0 ($5, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }

			// Phase three targets the second stack: base from gp+5592, its own count at gp+5596
			// cleared to zero.
			c.T1 = mem.ReadU32(c.GP + 5592);
			// !PGXP lw $9, gp+5592 ($9, [gp+5592 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.GP + 5592, c.T1); }

			c.A3 = 0;
			// !PGXP move $7, $0 ($7, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }

			mem.WriteU32(c.GP + 5596, 0);
			// !PGXP sw $0, gp+5596 (0, gp+5596)
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5596, 0); }



		L_174:

			Interrupts.Poll(c, m);

			c.V0 = (uint)((int)(c.A3) >> 4);
			// !PGXP sra $2, $7, 4 ($2, $7, $2, 4)
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 7, 4, c.V0, c.A3); }

			c.T0 = c.V0 & 63;
			// !PGXP andi $8, $2, 63 ($8, $2, $2, 63)
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(8, 2, 63, c.T0, c.V0); }

			// 7680 is row 120 shifted left by 6, so this phase writes rows 120..127.
			c.A2 = 7680;
			// !PGXP const $6, 7680 ($6, 7680)
			if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }



		L_184:

			Interrupts.Poll(c, m);

			c.A0 = c.A2 | c.T0;
			// !PGXP bitwise $4, $6, $8, or ($4, $4, $6, $8)
			if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 6, 8, c.A0, c.A2, c.T0); }

			c.V1 = mem.ReadU32(c.GP + 5596);
			// !PGXP lw $3, gp+5596 ($3, [gp+5596 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 5596, c.V1); }

			src = c.A1;
			c.A1 += 1;
			// !PGXP addi $5, $5, 1 ($5, $5, $5, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, src); }

			c.V0 = c.V1 << 1;
			// !PGXP sll $2, $3, 1 ($2, $3, $2, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }

			src = c.V1;
			c.V1 = c.V1 + 1;
			// !PGXP addi $3, $3, 1 ($3, $3, $3, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, src); }

			src = c.V0;
			c.V0 = c.V0 + c.T1;
			// !PGXP add $2, $2, $9 ($2, $2, $2, $9)
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, src, c.T1); }

			mem.WriteU16(unchecked((uint)(int)(c.V0)), (ushort)c.A0);
			// !PGXP sh $4, 0 ($2, $4)
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V0, c.A0); }

			c.V0 = (uint)((int)(c.A1) < 8 ? 1 : 0);
			// !PGXP slti $2, $5, 8 ($2, $5, $5, 8)
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 8, c.V0, c.A1); }

			mem.WriteU32(c.GP + 5596, c.V1);
			// !PGXP sw $3, gp+5596 ($3, gp+5596)
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 5596, c.V1); }

			if (c.V0 == 0) { goto L_229; }

			src = c.A2;
			c.A2 += 64;
			// !PGXP addi $6, $6, 64 ($6, $6, $6, 64)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 64, c.A2, src); }

			goto L_184;


		L_229:
			src = c.A2;
			c.A2 += 64;
			// !PGXP addi $6, $6, 64 ($6, $6, $6, 64)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 64, c.A2, src); }

			src = c.A3;
			// A3 jumps by 256 against a bound of 256, so only the column-0 pass runs: eight
			// entries, and the count at gp+5596 ends at 8.
			c.A3 += 256;
			// !PGXP addi $7, $7, 256 ($7, $7, $7, 256)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 256, c.A3, src); }

			c.V0 = (uint)((int)(c.A3) < 256 ? 1 : 0);
			// !PGXP slti $2, $7, 256 ($2, $7, $7, 256)
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 7, 256, c.V0, c.A3); }

			if (c.V0 == 0) { goto L_241; }

			c.A1 = 0;
			// !PGXP move $5, $0 ($5, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }

			goto L_174;


		L_241:
			c.A1 = 0;
			// !PGXP move $5, $0 ($5, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }

			return;
		}


		/// <summary>
		/// When hook slot 1615 holds a delegate it replaces the routine entirely, receiving the
		/// same register context and memory; otherwise the original body runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1615)]
		public static void Texture_GetClutId__FiPiT1(CpuContext c, IMemory m) {
			var hook = __HookSlots[1615];
			if (hook != null) {
				hook(c, m);
				return;
			}
			Texture_GetClutId__FiPiT1_Orig(c, m);
		}

		/// <summary>
		/// a0 == 0 pops from the first stack, any other value from the second; the decoded x is
		/// stored as a word at a1 and y at a2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Texture_GetClutId__FiPiT1_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			// Func: Texture_GetClutId__FiPiT1
			uint src;

			// V1 starts at zero so that popping an empty stack decodes to x = 0 and y = 0.
			c.V1 = 0;
			// !PGXP move $3, $0 ($3, 0)
			if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }

			if (c.A0 != 0) { goto L_30; }

			c.V0 = mem.ReadU32(c.GP + 5588);
			// !PGXP lw $2, gp+5588 ($2, [gp+5588 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5588, c.V0); }

			// On the empty path V0 becomes -1, but L_88 immediately replaces V0 with V1 & 63, so
			// the stored count is untouched and the outputs are zeros.
			if (c.V0 != 0) { goto L_19; }

			src = c.V0;
			c.V0 = c.V0 - 1;
			// !PGXP addi $2, $2, -1 ($2, $2, $2, -1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); }

			goto L_88;


		// The count is decremented and stored before the read, giving last-in, first-out order.
		// Straight after init, the first a0 = 0 call reads index 2175: row 159, column code 7.
		L_19:
			src = c.V0;
			c.V0 = c.V0 - 1;
			// !PGXP addi $2, $2, -1 ($2, $2, $2, -1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); }

			c.V1 = mem.ReadU32(c.GP + 5584);
			// !PGXP lw $3, gp+5584 ($3, [gp+5584 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 5584, c.V1); }

			mem.WriteU32(c.GP + 5588, c.V0);
			// !PGXP sw $2, gp+5588 ($2, gp+5588)
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5588, c.V0); }

			src = c.V0;
			c.V0 = c.V0 << 1;
			// !PGXP  sll $2, $2, 1 ($2, $2, $2, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, src); }

			goto L_85;


		// The same pop logic applies to the second stack, using count gp+5596 and base gp+5592;
		// after init its first pop yields row 127, column 0.
		L_30:
			c.V0 = mem.ReadU32(c.GP + 5596);
			// !PGXP lw $2, gp+5596 ($2, [gp+5596 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5596, c.V0); }

			if (c.V0 != 0) { goto L_50; }

			src = c.V0;
			c.V0 = c.V0 - 1;
			// !PGXP addi $2, $2, -1 ($2, $2, $2, -1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); }

			goto L_88;


		L_50:
			src = c.V0;
			c.V0 = c.V0 - 1;
			// !PGXP addi $2, $2, -1 ($2, $2, $2, -1)
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, src); }

			c.V1 = mem.ReadU32(c.GP + 5592);
			// !PGXP lw $3, gp+5592 ($3, [gp+5592 (gp_3)])
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 5592, c.V1); }

			mem.WriteU32(c.GP + 5596, c.V0);
			// !PGXP sw $2, gp+5596 ($2, gp+5596)
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5596, c.V0); }

			src = c.V0;
			c.V0 = c.V0 << 1;
			// !PGXP  sll $2, $2, 1 ($2, $2, $2, 1)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, src); }


		// Address = base + 2 * new count, shared by both stacks because V1 holds whichever base
		// was loaded.
		L_85:
			src = c.V0;
			c.V0 = c.V0 + c.V1;
			// !PGXP add $2, $2, $3 ($2, $2, $2, $3)
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, src, c.V1); }

			c.V1 = mem.ReadU16(unchecked((uint)(int)(c.V0)));
			// !PGXP lh $3, 0 ($3, [$2 + 0 ($2, $2)] )
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0, c.V1); }


		// x = column code * 16; code 7 gives 112.
		L_88:
			c.V0 = c.V1 & 63;
			// !PGXP andi $2, $3, 63 ($2, $3, $3, 63)
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 63, c.V0, c.V1); }

			src = c.V0;
			c.V0 = c.V0 << 4;
			// !PGXP  sll $2, $2, 4 ($2, $2, $2, 4)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, src); }

			mem.WriteU32(c.A1, c.V0);
			// !PGXP sw $2, 0 ($5, $2)
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }

			// Shifting left 16 and then arithmetically right 22 extracts bits 6..15 of the
			// halfword as y, with bit 15 acting as the sign. For entry 159 * 64 + 7 = 10183, y =
			// 159.
			c.V0 = c.V1 << 16;
			// !PGXP sll $2, $3, 16 ($2, $3, $2, 16)
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, c.V1); }

			src = c.V0;
			c.V0 = (uint)((int)(c.V0) >> 22);
			// !PGXP sra $2, $2, 22 ($2, $2, $2, 22)
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 22, c.V0, src); }

			mem.WriteU32(c.A2, c.V0);
			// !PGXP sw $2, 0 ($6, $2)
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }

			return;
		}


		/// <summary>
		/// When hook slot 1616 holds a delegate it runs instead of the original routine, with the
		/// same register context and memory; otherwise execution falls through to
		/// Texture_MenuReleaseClutId__Fs_Orig.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1616)]
		public static void Texture_MenuReleaseClutId__Fs(CpuContext c, IMemory m) {
			var hook = __HookSlots[1616];
			if (hook != null) {
				hook(c, m);
				return;
			}
			Texture_MenuReleaseClutId__Fs_Orig(c, m);
		}

	}
}
