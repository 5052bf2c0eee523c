/*
 * Evaluates a table of 32-bit source words once per call and packs the results into per-slot
 * bytes, bit masks, counters and one combined 32-bit mask. It first calls Device_Update__Fv. It
 * then walks the table with S2 as the read cursor. For each nonzero word, the low byte picks a
 * 12-byte record in a handler table, the record's word at +4 is called through Dispatcher, and the
 * word shifted right by 8 is the argument. A result of 65 or more counts as active. Two slots of
 * 76 words (304 bytes) each are handled in the outer loop, then 32 more words, and the combined
 * mask goes into two entries of a 32-word ring.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void Input_Update__Fv_Orig(CpuContext c, IMemory m) {
	// The cast requires m to be a PSMemory; any other IMemory implementation throws
	// InvalidCastException here.
	PSMemory b = (PSMemory)m;
	// t and u keep an operation's source values, so the tracker call that follows can still see
	// the inputs after the destination register has been overwritten.
	uint t, u;
	// clear decides whether a bit is cleared or set after a source has been evaluated; every path
	// that later reads it assigns it first.
	bool clear;
	// Opens a 184-byte frame. Flag bytes sit at SP+16 (32 bytes), SP+48 (17 bytes) and SP+72 (40
	// bytes). Pointers and offsets sit at SP+112..SP+132, a scratch word at SP+136, and the saved
	// registers at SP+144..SP+180.
	t = c.SP;
	c.SP = c.SP - 184;
	// Each Pgxp.CpuTracking block mirrors the operation just done into the PGXP tracker, using
	// register numbers (29 is SP, 31 is RA) and the before and after values. It never changes c or
	// memory, so the behaviour is the same with tracking off.
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)-184, c.SP, t);}

	// RA, FP and S0..S7 are saved because the body reuses every one of them as a counter or
	// pointer. The epilogue reloads them from these same offsets, so the two layouts must stay
	// matched.
	b.WriteU32((uint)(c.SP+180), c.RA);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP+180, c.RA);}
	b.WriteU32((uint)(c.SP+176), c.FP);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(30, c.SP+176, c.FP);}
	b.WriteU32((uint)(c.SP+172), c.S7);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(23, c.SP+172, c.S7);}
	b.WriteU32((uint)(c.SP+168), c.S6);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(22, c.SP+168, c.S6);}
	b.WriteU32((uint)(c.SP+164), c.S5);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(21, c.SP+164, c.S5);}
	b.WriteU32((uint)(c.SP+160), c.S4);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, c.SP+160, c.S4);}
	b.WriteU32((uint)(c.SP+156), c.S3);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(19, c.SP+156, c.S3);}
	b.WriteU32((uint)(c.SP+152), c.S2);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(18, c.SP+152, c.S2);}
	b.WriteU32((uint)(c.SP+148), c.S1);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(17, c.SP+148, c.S1);}
	b.WriteU32((uint)(c.SP+144), c.S0);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP+144, c.S0);}
	// RA gets the address the callee returns to, as a jal would set it, before control passes to
	// Device_Update__Fv.
	c.RA = (uint)(2148126572);
	if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
	// The device update runs before any source word is read, so every handler below sees state
	// from this call's update.
	Device_Update__Fv(c, m);
	// Fills SP+16..SP+47 with 1, writing downward from SP+47 while FP counts from 31. The loop
	// stops when FP goes negative, which is after exactly 32 stores. These flags are set once per
	// call, so flags cleared by either slot carry into the final 32-word pass.
	c.V1 = (uint)(1);
	if (Pgxp.CpuTracking) {PgxpCpu.Const(3, c.V1);}
	c.FP = (uint)(31);
	if (Pgxp.CpuTracking) {PgxpCpu.Const(30, c.FP);}
	t = c.SP;
	c.V0 = c.SP + 47;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 29, (short)47, c.V0, t);}
	do {
		// Every loop head polls pending interrupts, so interrupts are still serviced during these
		// long scans.
		Interrupts.Poll(c, m);
		b.WriteU8(c.V0, (byte)c.V1);
		if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.V0, c.V1);}
		t = c.FP;
		c.FP = c.FP - 1;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(30, 30, (short)-1, c.FP, t);}
		if((int)c.FP < 0) break;
		t = c.V0;
		c.V0 = c.V0 - 1;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)-1, c.V0, t);}
	} while (true);
	t = c.V0;
	c.V0 = c.V0 - 1;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)-1, c.V0, t);}
	// From here on, base P is 2148597760, base Q is 2148794368 and the handler table is 2148663296
	// minus 248. S2 starts at base P plus 20172 and only moves forward, four bytes per word.
	c.V0 = (uint)(2148597760);
	if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
	t = c.V0;
	c.S2 = c.V0 + 20172;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 2, (short)20172, c.S2, t);}
	// SP+112 holds the address of byte 0 of the current slot's 4-byte output record. It starts at
	// base Q minus 6916 and advances by 4 per slot.
	c.T3 = (uint)(2148794368);
	if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
	t = c.T3;
	c.T3 = c.T3 - 6916;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-6916, c.T3, t);}
	c.FP = (uint)(0);
	if (Pgxp.CpuTracking) {PgxpCpu.Move(30, 0, c.FP);}
	// S6 stays 1 for the whole call. It is the fill value for the flag arrays, the 1 shifted to
	// build every single-bit mask, and the value the word at base P plus 18540 is compared
	// against.
	c.S6 = (uint)(1);
	if (Pgxp.CpuTracking) {PgxpCpu.Const(22, c.S6);}
	b.WriteU32((uint)(c.SP+112), c.T3);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+112, c.T3);}
	// SP+120 keeps the address of the 17-byte flag array at SP+48, so later loops can index it
	// after T3 has been reused.
	t = c.SP;
	c.T3 = c.SP + 48;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 29, (short)48, c.T3, t);}
	// SP+124 holds the address of the current slot's 32-bit mask word, starting at base P plus
	// 20908 and moving 4 bytes per slot.
	c.V0 = (uint)(2148597760);
	if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
	t = c.V0;
	c.V0 = c.V0 + 20908;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)20908, c.V0, t);}
	// S4 is base Q minus 6913, which is byte 3 of the record that SP+112 points at. S4-2 and S4-1
	// are bytes 1 and 2 of that record. S4 also advances by 4 per slot.
	c.S4 = (uint)(2148794368);
	if (Pgxp.CpuTracking) {PgxpCpu.Lui(20, c.S4);}
	t = c.S4;
	c.S4 = c.S4 - 6913;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(20, 20, (short)-6913, c.S4, t);}
	// SP+116 accumulates the combined 32-bit mask over both slots and the final pass. It starts at
	// 0 and is written out only at the very end.
	b.WriteU32((uint)(c.SP+116), (uint)(0));
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.SP+116, (uint)0);}
	b.WriteU32((uint)(c.SP+120), c.T3);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+120, c.T3);}
	b.WriteU32((uint)(c.SP+124), c.V0);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP+124, c.V0);}
	// SP+128 is a byte offset, advanced by 4 per slot, into a word array at base Q minus 6896.
	// That array receives the slot's selector result.
	b.WriteU32((uint)(c.SP+128), (uint)(0));
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.SP+128, (uint)0);}
	// SP+132 is a byte offset into the counter array at base P plus 21068, advanced by 68 bytes
	// (17 words) per slot. Each slot therefore owns 17 counters, and they persist between calls.
	b.WriteU32((uint)(c.SP+132), (uint)(0));
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.SP+132, (uint)0);}
	// Outer loop over slots, with FP as the slot index; it runs while FP is below 2. FP can also
	// rise by 2 in a single pass (see the base P plus 18540 test at the bottom), in which case
	// only slot 0 is processed.
	do {
		Interrupts.Poll(c, m);
		t = c.FP;
		c.V0 = (uint)(((int)c.FP < (int)2) ? 1 : 0);
		if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 30, (short)2, c.V0, t);}
		if(c.V0 == 0) {
			c.S7 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(23, 0, c.S7);}
			break;
		}
		// Evaluates the slot's two selector words. S7 ends as the 1-based index of the later word
		// whose handler returned 65 or more, or 0 if neither did. A zero word never qualifies.
		// Example: results 80 then 10 give S7 = 1; both at or above 65 give S7 = 2.
		c.S7 = (uint)(0);
		if (Pgxp.CpuTracking) {PgxpCpu.Move(23, 0, c.S7);}
		c.S0 = c.S7;
		if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 23, c.S0);}
		do {
			Interrupts.Poll(c, m);
			c.A0 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
			// A zero word means no source: no handler is called and the entry counts as inactive.
			if(c.A0 == 0) {
				t = c.A0;
				c.V1 = c.A0 & 255;
				if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
			} else {
				// Handler lookup, repeated throughout: the low byte n selects the record at
				// handler table + 12*n, built as ((n<<1)+n)<<2. The call target is that record's
				// word at +4. Example: word 0x0503 gives n = 3, record offset 36, argument 5.
				t = c.A0;
				c.V1 = c.A0 & 255;
				if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
				t = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
				t = c.V0; u = c.V1;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
				t = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
				c.T3 = (uint)(2148663296);
				if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
				t = c.T3;
				c.T3 = c.T3 - 248;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
				t = c.V0; u = c.T3;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
				c.V0 = b.ReadU32((uint)(c.V0+4));
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
				t = c.A0;
				// The arithmetic shift keeps the sign, so a word with its top bit set passes a
				// negative argument in A0.
				c.A0 = (uint)((int)c.A0 >> 8);
				if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
				c.RA = (uint)(2148126740);
				// Control goes to the address in V0 and the result comes back in V0. The handler
				// may overwrite caller-saved registers such as V1, A0..A3 and T0..T9. That is why
				// values needed after a call are kept in S registers or in the frame.
				Dispatcher.Call(c, m, c.V0);
				t = c.V0;
				// The signed compare means any result of 65 or more is active, and negative
				// results count as inactive.
				c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
				// Records index+1 rather than the index, so 0 can mean no selector matched.
				if(c.V0 == 0) {
					t = c.S0;
					c.S7 = c.S0 + 1;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(23, 16, (short)1, c.S7, t);}
				}
			}
			t = c.S0;
			c.S0 = c.S0 + 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
			t = c.S0;
			c.V0 = (uint)(((int)c.S0 < (int)2) ? 1 : 0);
			if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)2, c.V0, t);}
			if(c.V0 == 0) break;
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
		} while (true);
		// The loop exits before its own advance, so this step moves S2 past the second selector
		// word onto word 0 of the slot's main group.
		t = c.S2;
		c.S2 = c.S2 + 4;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
		// V0 is the slot's entry in the word array at base Q minus 6896. Both branches below store
		// S7 there, so the entry ends as 1, 2 or 0.
		c.T3 = b.ReadU32((uint)(c.SP+128));
		if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+128, c.T3);}
		c.V0 = (uint)(2148794368);
		if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
		t = c.V0;
		c.V0 = c.V0 - 6896;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)-6896, c.V0, t);}
		t = c.T3; u = c.V0;
		c.V0 = t + u;
		if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 11, 2, c.V0, t, u);}
		// A selector matched. S7 picks one of two 17-word blocks at the end of the slot's 76
		// words. Words elsewhere that repeat a word of that block are masked out through flags
		// before they are evaluated.
		if(c.S7 != 0) {
			b.WriteU32((uint)(c.V0), c.S7);
			if (Pgxp.CpuTracking) {PgxpCpu.Sw(23, c.V0, c.S7);}
			// Sets SP+72..SP+111 (40 bytes) to 1. Byte SP+72+k is the enable flag for word k of
			// the 40-word group that starts at S2.
			c.S0 = (uint)(39);
			if (Pgxp.CpuTracking) {PgxpCpu.Const(16, c.S0);}
			t = c.SP;
			c.V0 = c.SP + 111;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 29, (short)111, c.V0, t);}
			do {
				Interrupts.Poll(c, m);
				b.WriteU8(c.V0, (byte)c.S6);
				if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.V0, c.S6);}
				t = c.S0;
				c.S0 = c.S0 - 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)-1, c.S0, t);}
				if((int)c.S0 < 0) break;
				t = c.V0;
				c.V0 = c.V0 - 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)-1, c.V0, t);}
			} while (true);
			t = c.V0;
			c.V0 = c.V0 - 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)-1, c.V0, t);}
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			// T0 = 17*S7, built as (S7<<4)+S7. S2+92 is word 23 of the group, so the compared
			// block starts at word 23+17*S7: word 40 for S7 = 1 and word 57 for S7 = 2. That is
			// the same block processed later.
			t = c.S7;
			c.V0 = c.S7 << 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 23, (int)4, c.V0, t);}
			t = c.V0; u = c.S7;
			c.T0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(8, 2, 23, c.T0, t, u);}
			t = c.SP;
			c.T1 = c.SP + 72;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(9, 29, (short)72, c.T1, t);}
			// A1 walks the 40 group words while A2 walks their flags. S0 is the shared index.
			c.A1 = c.S2;
			if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 18, c.A1);}
			// For each of the 40 words k, compares it with all 17 words of the selected block and
			// clears flag SP+72+k on any match. The block lies past word 39, so a flag is cleared
			// only when a word truly appears in both places.
			do {
				Interrupts.Poll(c, m);
				c.A0 = (uint)(0);
				if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
				c.A3 = c.A1;
				if (Pgxp.CpuTracking) {PgxpCpu.Move(7, 5, c.A3);}
				t = c.T1; u = c.S0;
				c.A2 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(6, 9, 16, c.A2, t, u);}
				t = c.T0; u = c.A0;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 8, 4, c.V0, t, u);}
				do {
					Interrupts.Poll(c, m);
					t = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
					t = c.V0; u = c.S2;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 18, c.V0, t, u);}
					c.V1 = b.ReadU32(c.A3);
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.A3, c.V1);}
					c.V0 = b.ReadU32((uint)(c.V0+92));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+92, c.V0);}
					// Equal words mean the same source is also bound in the selected block, so
					// this word is disabled for the slot.
					if(c.V1 == c.V0) {
						b.WriteU8(c.A2, (byte)(0));
						if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.A2, 0u);}
					}
					t = c.A0;
					c.A0 = c.A0 + 1;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, (short)1, c.A0, t);}
					t = c.A0;
					c.V0 = (uint)(((int)c.A0 < (int)17) ? 1 : 0);
					if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 4, (short)17, c.V0, t);}
					if(c.V0 == 0) break;
					t = c.T0; u = c.A0;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 8, 4, c.V0, t, u);}
				} while (true);
				t = c.T0; u = c.A0;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 8, 4, c.V0, t, u);}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)40) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)40, c.V0, t);}
				if(c.V0 == 0) break;
				t = c.A1;
				c.A1 = c.A1 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)4, c.A1, t);}
			} while (true);
			t = c.A1;
			c.A1 = c.A1 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)4, c.A1, t);}
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			// The second scan compares the 32 words at table start + 608 with the same block and
			// clears the flags at SP+16. Two slots of 304 bytes end exactly at +608, so these are
			// the words read by the final pass.
			c.V0 = (uint)(2148597760);
			if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
			t = c.V0;
			// T2 uses the fixed table start, not S2, so slot 1 scans the same 32 words again and
			// can clear further flags.
			c.T2 = c.V0 + 20172;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(10, 2, (short)20172, c.T2, t);}
			t = c.S7;
			c.V0 = c.S7 << 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 23, (int)4, c.V0, t);}
			t = c.V0; u = c.S7;
			c.T0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(8, 2, 23, c.T0, t, u);}
			t = c.SP;
			c.T1 = c.SP + 16;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(9, 29, (short)16, c.T1, t);}
			// A1 starts at the byte offset 608 and steps by 4, so A3 = T2 + A1 addresses
			// final-pass word S0.
			c.A1 = (uint)(608);
			if (Pgxp.CpuTracking) {PgxpCpu.Const(5, c.A1);}
			do {
				Interrupts.Poll(c, m);
				c.A0 = (uint)(0);
				if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
				t = c.A1; u = c.T2;
				c.A3 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(7, 5, 10, c.A3, t, u);}
				t = c.T1; u = c.S0;
				c.A2 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(6, 9, 16, c.A2, t, u);}
				t = c.T0; u = c.A0;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 8, 4, c.V0, t, u);}
				do {
					Interrupts.Poll(c, m);
					t = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
					t = c.V0; u = c.S2;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 18, c.V0, t, u);}
					c.V1 = b.ReadU32(c.A3);
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.A3, c.V1);}
					c.V0 = b.ReadU32((uint)(c.V0+92));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+92, c.V0);}
					if(c.V1 == c.V0) {
						b.WriteU8(c.A2, (byte)(0));
						if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.A2, 0u);}
					}
					t = c.A0;
					c.A0 = c.A0 + 1;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, (short)1, c.A0, t);}
					t = c.A0;
					c.V0 = (uint)(((int)c.A0 < (int)17) ? 1 : 0);
					if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 4, (short)17, c.V0, t);}
					if(c.V0 == 0) break;
					t = c.T0; u = c.A0;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 8, 4, c.V0, t, u);}
				} while (true);
				t = c.T0; u = c.A0;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 8, 4, c.V0, t, u);}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)32) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)32, c.V0, t);}
				if(c.V0 == 0) break;
				t = c.A1;
				c.A1 = c.A1 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)4, c.A1, t);}
			} while (true);
			t = c.A1;
			c.A1 = c.A1 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)4, c.A1, t);}
			// Words 0 and 1 are always dispatched, whatever their flags. S1 keeps the first result
			// because the second call may overwrite caller-saved registers.
			c.A0 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			c.T3 = (uint)(2148663296);
			if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
			t = c.T3;
			c.T3 = c.T3 - 248;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
			t = c.A0;
			c.V1 = c.A0 & 255;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
			t = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
			t = c.V0; u = c.V1;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
			t = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
			t = c.V0; u = c.T3;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
			c.V0 = b.ReadU32((uint)(c.V0+4));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
			t = c.A0;
			c.A0 = (uint)((int)c.A0 >> 8);
			if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
			c.RA = (uint)(2148128228);
			Dispatcher.Call(c, m, c.V0);
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 2, c.S1);}
			c.A0 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			c.T3 = (uint)(2148663296);
			if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
			t = c.T3;
			c.T3 = c.T3 - 248;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
			t = c.A0;
			c.V1 = c.A0 & 255;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
			t = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
			t = c.V0; u = c.V1;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
			t = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
			t = c.V0; u = c.T3;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
			c.V0 = b.ReadU32((uint)(c.V0+4));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
			t = c.A0;
			c.A0 = (uint)((int)c.A0 >> 8);
			if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
			c.RA = (uint)(2148128284);
			Dispatcher.Call(c, m, c.V0);
			// The difference is stored only when both flag SP+72 and flag SP+73 are still set.
			c.V1 = b.ReadU8((uint)(c.SP+72));
			if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}
			if(c.V1 == 0) {
				c.A0 = c.V0;
				if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 2, c.A0);}
			} else {
				c.A0 = c.V0;
				if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 2, c.A0);}
				c.V0 = b.ReadU8((uint)(c.SP+73));
				if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
				if(c.V0 == 0) {
					t = c.A0; u = c.S1;
					c.V0 = t - u;
					if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 4, 17, c.V0, t, u);}
				} else {
					t = c.A0; u = c.S1;
					c.V0 = t - u;
					if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 4, 17, c.V0, t, u);}
					// Adding the sign bit before the arithmetic shift divides by two with rounding
					// toward zero. Example: first 3 and second 10 give 7, then 3. First 10 and
					// second 3 give -7, -7+1 = -6, then -3. Only the low byte goes to byte 0 of
					// the slot record.
					t = c.V0;
					c.V1 = c.V0 >> 31;
					if (Pgxp.CpuTracking) {PgxpCpu.Srl(3, 2, (int)31, c.V1, t);}
					t = c.V0; u = c.V1;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
					c.T3 = b.ReadU32((uint)(c.SP+112));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+112, c.T3);}
					t = c.V0;
					c.V0 = (uint)((int)c.V0 >> 1);
					if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, (int)1, c.V0, t);}
					b.WriteU8((uint)(c.T3), (byte)(c.V0));
					if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.T3, c.V0);}
				}
			}
			// Word 2 is dispatched only when flag SP+74 is set, and its low byte goes to byte 1 of
			// the record. S2 is not moved here; the next block steps past word 2 on both of its
			// paths.
			c.V0 = b.ReadU8((uint)(c.SP+74));
			if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
			if(c.V0 == 0) {
				c.T3 = (uint)(2148663296);
				if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
			} else {
				c.T3 = (uint)(2148663296);
				if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
				c.A0 = b.ReadU32(c.S2);
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
				t = c.T3;
				c.T3 = c.T3 - 248;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
				t = c.A0;
				c.V1 = c.A0 & 255;
				if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
				t = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
				t = c.V0; u = c.V1;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
				t = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
				t = c.V0; u = c.T3;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
				c.V0 = b.ReadU32((uint)(c.V0+4));
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
				t = c.A0;
				c.A0 = (uint)((int)c.A0 >> 8);
				if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
				c.RA = (uint)(2148128396);
				Dispatcher.Call(c, m, c.V0);
				b.WriteU8((uint)((c.S4-2)), (byte)(c.V0));
				if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4-2, c.V0);}
			}
			// Word 3 follows the same rule with flag SP+75, and its result goes to byte 2 of the
			// record.
			c.V0 = b.ReadU8((uint)(c.SP+75));
			if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
			if(c.V0 == 0) {
				t = c.S2;
				c.S2 = c.S2 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			} else {
				t = c.S2;
				c.S2 = c.S2 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
				c.T3 = (uint)(2148663296);
				if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
				c.A0 = b.ReadU32(c.S2);
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
				t = c.T3;
				c.T3 = c.T3 - 248;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
				t = c.A0;
				c.V1 = c.A0 & 255;
				if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
				t = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
				t = c.V0; u = c.V1;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
				t = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
				t = c.V0; u = c.T3;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
				c.V0 = b.ReadU32((uint)(c.V0+4));
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
				t = c.A0;
				c.A0 = (uint)((int)c.A0 >> 8);
				if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
				c.RA = (uint)(2148128464);
				Dispatcher.Call(c, m, c.V0);
				b.WriteU8((uint)((c.S4-1)), (byte)(c.V0));
				if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4-1, c.V0);}
			}
			// S2 now addresses word 4.
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			// Words 4 and 5 drive bits 0 and 1 of record byte 3. With a set flag, a zero word or
			// an inactive result clears the bit and an active result sets it. A cleared flag
			// leaves the bit as it was.
			do {
				Interrupts.Poll(c, m);
				t = c.S0; u = c.SP;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 16, 29, c.V0, t, u);}
				c.V0 = b.ReadU8((uint)(c.V0+76));
				if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
				if(c.V0 != 0) {
					c.A0 = b.ReadU32(c.S2);
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
					if(c.A0 == 0) {
						t = c.A0;
						c.V1 = c.A0 & 255;
						if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
						clear = true;
					} else {
						t = c.A0;
						c.V1 = c.A0 & 255;
						if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
						t = c.V1;
						c.V0 = c.V1 << 1;
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
						t = c.V0; u = c.V1;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
						t = c.V0;
						c.V0 = c.V0 << 2;
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
						c.T3 = (uint)(2148663296);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						t = c.T3;
						c.T3 = c.T3 - 248;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
						t = c.V0; u = c.T3;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
						c.V0 = b.ReadU32((uint)(c.V0+4));
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
						t = c.A0;
						c.A0 = (uint)((int)c.A0 >> 8);
						if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
						c.RA = (uint)(2148128552);
						Dispatcher.Call(c, m, c.V0);
						t = c.V0;
						c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
						if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
						clear = c.V0 != 0;
					}
					t = c.S0; u = c.S6;
					// The shift amount is masked to 5 bits, as the variable shift does on the
					// emulated CPU, so S0 above 31 would wrap.
					c.V0 = u << ((int)t & 31);
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
					if(clear) {
						c.V1 = b.ReadU8((uint)(c.S4));
						if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}
						t = c.V0;
						c.V0 = ~(0u | t);
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t);}
						t = c.V1; u = c.V0;
						c.V1 = t & u;
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, t, u);}
						b.WriteU8((uint)(c.S4), (byte)(c.V1));
						if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V1);}
					} else {
						c.V0 = b.ReadU8((uint)(c.S4));
						if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
						t = c.S0; u = c.S6;
						c.V1 = u << ((int)t & 31);
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
						t = c.V0; u = c.V1;
						c.V0 = t | u;
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 2, 3, c.V0, t, u);}
						b.WriteU8((uint)(c.S4), (byte)(c.V0));
						if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V0);}
					}
				}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)2) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)2, c.V0, t);}
				if(c.V0 == 0) break;
				t = c.S2;
				c.S2 = c.S2 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			} while (true);
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			// S5 will hold 1 + the index of the last word that newly set a bit in the slot's mask
			// word, or 0 if none did.
			c.S5 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(21, 0, c.S5);}
			c.A0 = (uint)(16);
			if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}
			c.T3 = b.ReadU32((uint)(c.SP+120));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+120, c.T3);}
			// Byte 3 keeps only bits 0..2 here, because bits 3..7 are rewritten with S5 once the
			// scans are done.
			c.V0 = b.ReadU8((uint)(c.S4));
			if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
			t = c.T3; u = c.A0;
			c.V1 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 11, 4, c.V1, t, u);}
			t = c.V0;
			c.V0 = c.V0 & 7;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, (ushort)7, c.V0, t);}
			b.WriteU8((uint)(c.S4), (byte)(c.V0));
			if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V0);}
			// Fills SP+48..SP+64 (17 bytes) with 1, writing downward from SP+64 while A0 counts
			// from 16 to 0.
			do {
				Interrupts.Poll(c, m);
				b.WriteU8(c.V1, (byte)(c.S6));
				if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.V1, c.S6);}
				t = c.A0;
				c.A0 = c.A0 - 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, (short)-1, c.A0, t);}
				if((int)c.A0 < 0) break;
				t = c.V1;
				c.V1 = c.V1 - 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)-1, c.V1, t);}
			} while (true);
			t = c.V1;
			c.V1 = c.V1 - 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)-1, c.V1, t);}
			// T0 and S1 both start at the slot's byte offset into the counter array. S1 advances
			// with the word index, while T0 stays fixed as the base for the copy loop further
			// down. S3 is the slot's mask word.
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			c.T0 = b.ReadU32((uint)(c.SP+132));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(8, c.SP+132, c.T0);}
			c.S3 = b.ReadU32((uint)(c.SP+124));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP+124, c.S3);}
			c.S1 = c.T0;
			if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 8, c.S1);}
			// First 17-word group, words 6..22, with S0 as the index 0..16. The exit test is at
			// the top and S2, S1 and S0 advance together at the bottom, so S2 ends on word 23.
			do {
				Interrupts.Poll(c, m);
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)17) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)17, c.V0, t);}
				if(c.V0 == 0) break;
				c.A0 = b.ReadU32(c.S2);
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
				// A zero word leaves the mask bit, the counter and the flags for this index
				// untouched.
				if(c.A0 == 0) {
					t = c.S0; u = c.SP;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 16, 29, c.V0, t, u);}
				} else {
					t = c.S0; u = c.SP;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 16, 29, c.V0, t, u);}
					c.V0 = b.ReadU8((uint)(c.V0+78));
					if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
					// A cleared enable flag counts as inactive without calling the handler.
					if(c.V0 == 0) {
						t = c.A0;
						c.V1 = c.A0 & 255;
						if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
						clear = true;
					} else {
						t = c.A0;
						c.V1 = c.A0 & 255;
						if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
						t = c.V1;
						c.V0 = c.V1 << 1;
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
						t = c.V0; u = c.V1;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
						t = c.V0;
						c.V0 = c.V0 << 2;
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
						c.T3 = (uint)(2148663296);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						t = c.T3;
						c.T3 = c.T3 - 248;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
						t = c.V0; u = c.T3;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
						c.V0 = b.ReadU32((uint)(c.V0+4));
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
						t = c.A0;
						c.A0 = (uint)((int)c.A0 >> 8);
						if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
						// T0 is caller-saved, so it is kept at SP+136 across the call and reloaded
						// after it.
						b.WriteU32((uint)(c.SP+136), c.T0);
						if (Pgxp.CpuTracking) {PgxpCpu.Sw(8, c.SP+136, c.T0);}
						c.RA = (uint)(2148128764);
						Dispatcher.Call(c, m, c.V0);
						t = c.V0;
						c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
						if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
						c.T0 = b.ReadU32((uint)(c.SP+136));
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(8, c.SP+136, c.T0);}
						clear = c.V0 != 0;
					}
					t = c.S0; u = c.S6;
					c.V0 = u << ((int)t & 31);
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
					// Inactive: clears mask bit S0 and resets this index's counter to 0.
					if(clear) {
						t = c.V0;
						c.V0 = ~(0u | t);
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t);}
						c.T3 = (uint)(2148597760);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						c.V1 = b.ReadU32(c.S3);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S3, c.V1);}
						t = c.T3;
						c.T3 = c.T3 + 21068;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
						t = c.V1; u = c.V0;
						c.V1 = t & u;
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, t, u);}
						t = c.S1; u = c.T3;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 17, 11, c.V0, t, u);}
						b.WriteU32((uint)(c.S3), c.V1);
						if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S3, c.V1);}
						b.WriteU32((uint)(c.V0), (uint)(0));
						if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.V0, (uint)0);}
					} else {
						c.T3 = (uint)(2148597760);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						t = c.T3;
						c.T3 = c.T3 + 21068;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
						t = c.S1; u = c.T3;
						c.V1 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 17, 11, c.V1, t, u);}
						c.V0 = b.ReadU32(c.V1);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V1, c.V0);}
						t = c.V0;
						c.V0 = c.V0 + 1;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)1, c.V0, t);}
						b.WriteU32((uint)(c.V1), c.V0);
						if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1, c.V0);}
						t = c.V0;
						c.V0 = (uint)(((int)c.V0 < (int)6) ? 1 : 0);
						if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)6, c.V0, t);}
						if(c.V0 != 0) {
							c.A0 = (uint)(0);
							if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
						} else {
							c.A0 = (uint)(0);
							if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
							c.A0 = b.ReadU32(c.S3);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S3, c.A0);}
							t = c.S0; u = c.S6;
							c.V1 = u << ((int)t & 31);
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
							t = c.A0; u = c.V1;
							c.V0 = t & u;
							if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							if(c.V0 != 0) {
								t = c.A0; u = c.V1;
								c.V0 = t | u;
								if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							} else {
								t = c.A0; u = c.V1;
								c.V0 = t | u;
								if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
								t = c.S0;
								c.S5 = c.S0 + 1;
								if (Pgxp.CpuTracking) {PgxpCpu.Addi(21, 16, (short)1, c.S5, t);}
								b.WriteU32((uint)(c.S3), c.V0);
								if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S3, c.V0);}
							}
							c.A0 = (uint)(0);
							if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
						}
						// While active, scans the second 17-word group. A3 = S0-17, so S2 +
						// 4*(A0-A3) = S2 + 4*(17+A0-S0), which is word 23+A0 because S2 sits on
						// word 6+S0. Example: S0 = 2 and A0 = 0 give S2 + 60 bytes, which is word
						// 8+15 = word 23.
						t = c.S0;
						c.A3 = c.S0 - 17;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(7, 16, (short)-17, c.A3, t);}
						c.T3 = (uint)(2148597760);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						t = c.T3;
						c.T3 = c.T3 + 21068;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
						t = c.S1; u = c.T3;
						c.A2 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(6, 17, 11, c.A2, t, u);}
						// A1 is counter A0's byte offset, starting at the slot's counter base T0.
						c.A1 = c.T0;
						if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 8, c.A1);}
						do {
							Interrupts.Poll(c, m);
							t = c.A0; u = c.A3;
							c.V0 = t - u;
							if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 4, 7, c.V0, t, u);}
							t = c.V0;
							c.V0 = c.V0 << 2;
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
							t = c.V0; u = c.S2;
							c.V0 = t + u;
							if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 18, c.V0, t, u);}
							c.V1 = b.ReadU32(c.V0);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.V0, c.V1);}
							c.V0 = b.ReadU32(c.S2);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S2, c.V0);}
							// On a match, flag SP+48+A0 is cleared and counter A0 receives this
							// index's current count. The same source in the second group then
							// shares the count and cannot set its bit directly while held.
							if(c.V1 == c.V0) {
								c.T3 = b.ReadU32((uint)(c.SP+120));
								if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+120, c.T3);}
								t = c.T3; u = c.A0;
								c.V0 = t + u;
								if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 11, 4, c.V0, t, u);}
								c.T3 = (uint)(2148597760);
								if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
								t = c.T3;
								c.T3 = c.T3 + 21068;
								if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
								b.WriteU8((uint)(c.V0), (byte)(0));
								if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.V0, 0u);}
								c.V1 = b.ReadU32(c.A2);
								if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.A2, c.V1);}
								t = c.A1; u = c.T3;
								c.V0 = t + u;
								if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 5, 11, c.V0, t, u);}
								b.WriteU32((uint)(c.V0), c.V1);
								if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.V0, c.V1);}
							}
							t = c.A0;
							c.A0 = c.A0 + 1;
							if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, (short)1, c.A0, t);}
							t = c.A0;
							c.V0 = (uint)(((int)c.A0 < (int)17) ? 1 : 0);
							if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 4, (short)17, c.V0, t);}
							if(c.V0 == 0) break;
							t = c.A1;
							c.A1 = c.A1 + 4;
							if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)4, c.A1, t);}
						} while (true);
						t = c.A1;
						c.A1 = c.A1 + 4;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)4, c.A1, t);}
					}
				}
				// S2, S1 and S0 advance together, keeping the word, its counter and its bit index
				// aligned.
				t = c.S2;
				c.S2 = c.S2 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
				t = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(17, 17, (short)4, c.S1, t);}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
			} while (true);
			// Second 17-word group, words 23..39. It uses the same mask word and the same 17
			// counters as the first group.
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			c.S3 = b.ReadU32((uint)(c.SP+124));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP+124, c.S3);}
			do {
				Interrupts.Poll(c, m);
				c.A0 = b.ReadU32(c.S2);
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
				if(c.A0 == 0) {
					t = c.S0; u = c.SP;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 16, 29, c.V0, t, u);}
				} else {
					t = c.S0; u = c.SP;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 16, 29, c.V0, t, u);}
					t = c.V0;
					// S1 addresses flag SP+95+S0, which is the enable flag for group word 23+S0.
					c.S1 = c.V0 + 95;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(17, 2, (short)95, c.S1, t);}
					c.V0 = b.ReadU8((uint)(c.S1));
					if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
					// clear stays true when the flag is cleared, and also for an inactive result
					// whose counter is 0 or below, or 6 or more. In those cases bit S0 is cleared
					// below.
					clear = true;
					if(c.V0 == 0) {
						t = c.A0;
						c.V1 = c.A0 & 255;
						if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
					} else {
						t = c.A0;
						c.V1 = c.A0 & 255;
						if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
						t = c.V1;
						c.V0 = c.V1 << 1;
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
						t = c.V0; u = c.V1;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
						t = c.V0;
						c.V0 = c.V0 << 2;
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
						c.T3 = (uint)(2148663296);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						t = c.T3;
						c.T3 = c.T3 - 248;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
						t = c.V0; u = c.T3;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
						c.V0 = b.ReadU32((uint)(c.V0+4));
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
						t = c.A0;
						c.A0 = (uint)((int)c.A0 >> 8);
						if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
						c.RA = (uint)(2148129100);
						Dispatcher.Call(c, m, c.V0);
						t = c.V0;
						c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
						if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
						// Inactive result with a counter from 1 to 5: bit S0 is set (S5 = S0+1 if
						// newly set) and the counter is zeroed. Example: counter 3 sets the bit
						// and leaves the counter at 0.
						if(c.V0 != 0) {
							t = c.S0; u = c.S6;
							c.V1 = u << ((int)t & 31);
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
							c.V0 = b.ReadU8((uint)(c.S1));
							if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
							if(c.V0 == 0) {
								t = c.S0;
								c.V0 = c.S0 << 2;
								if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 16, (int)2, c.V0, t);}
							} else {
								t = c.S0;
								c.V0 = c.S0 << 2;
								if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 16, (int)2, c.V0, t);}
								c.T3 = b.ReadU32((uint)(c.SP+132));
								if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+132, c.T3);}
								t = c.V0; u = c.T3;
								c.V0 = t + u;
								if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
								c.T3 = (uint)(2148597760);
								if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
								t = c.T3;
								c.T3 = c.T3 + 21068;
								if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
								t = c.V0; u = c.T3;
								c.A1 = t + u;
								if (Pgxp.CpuTracking) {PgxpCpu.Add(5, 2, 11, c.A1, t, u);}
								c.V0 = b.ReadU32(c.A1);
								if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A1, c.V0);}
								if((int)c.V0 <= 0) {
									t = c.V0;
									c.V0 = (uint)(((int)c.V0 < (int)6) ? 1 : 0);
									if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)6, c.V0, t);}
								} else {
									t = c.V0;
									c.V0 = (uint)(((int)c.V0 < (int)6) ? 1 : 0);
									if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)6, c.V0, t);}
									if(c.V0 == 0) {
										t = c.S0; u = c.S6;
										c.V1 = u << ((int)t & 31);
										if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
									} else {
										t = c.S0; u = c.S6;
										c.V1 = u << ((int)t & 31);
										if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
										c.A0 = b.ReadU32(c.S3);
										if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S3, c.A0);}
										t = c.A0; u = c.V1;
										c.V0 = t & u;
										if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
										if(c.V0 != 0) {
											t = c.A0; u = c.V1;
											c.V0 = t | u;
											if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
										} else {
											t = c.A0; u = c.V1;
											c.V0 = t | u;
											if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
											t = c.S0;
											c.S5 = c.S0 + 1;
											if (Pgxp.CpuTracking) {PgxpCpu.Addi(21, 16, (short)1, c.S5, t);}
											b.WriteU32((uint)(c.S3), c.V0);
											if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S3, c.V0);}
										}
										b.WriteU32((uint)(c.A1), (uint)(0));
										if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.A1, (uint)0);}
										clear = false;
									}
								}
							}
						} else {
							// Active result: bit S0 is set only while flag SP+48+S0 is still 1,
							// that is, when no first-group word matched this word during this
							// call. Then S5 becomes S0+1.
							t = c.S0; u = c.S6;
							c.V1 = u << ((int)t & 31);
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
							c.A0 = b.ReadU32(c.S3);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S3, c.A0);}
							t = c.A0; u = c.V1;
							c.V0 = t & u;
							if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							if(c.V0 == 0) {
								c.T3 = b.ReadU32((uint)(c.SP+120));
								if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+120, c.T3);}
								t = c.T3; u = c.S0;
								c.V0 = t + u;
								if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 11, 16, c.V0, t, u);}
								c.V0 = b.ReadU8(c.V0);
								if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
								if(c.V0 == 0) {
									t = c.A0; u = c.V1;
									c.V0 = t | u;
									if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
								} else {
									t = c.A0; u = c.V1;
									c.V0 = t | u;
									if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
									t = c.S0;
									c.S5 = c.S0 + 1;
									if (Pgxp.CpuTracking) {PgxpCpu.Addi(21, 16, (short)1, c.S5, t);}
									b.WriteU32((uint)(c.S3), c.V0);
									if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S3, c.V0);}
								}
							}
							clear = false;
						}
					}
					// Clears bit S0 of the slot mask word.
					if(clear) {
						t = c.S0; u = c.S6;
						c.V0 = u << ((int)t & 31);
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
						c.V1 = b.ReadU32(c.S3);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S3, c.V1);}
						t = c.V0;
						c.V0 = ~(0u | t);
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t);}
						t = c.V1; u = c.V0;
						c.V1 = t & u;
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, t, u);}
						b.WriteU32((uint)(c.S3), c.V1);
						if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S3, c.V1);}
					}
				}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)17) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)17, c.V0, t);}
				if(c.V0 == 0) break;
				t = c.S2;
				c.S2 = c.S2 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			} while (true);
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			// Skips 68*(S7-1) bytes so S2 lands on the selected block: S7 = 1 skips nothing and S7
			// = 2 skips one 17-word block. The product is built as (x<<4)+x, then <<2 for bytes.
			t = c.S7;
			c.V1 = c.S7 - 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 23, (short)-1, c.V1, t);}
			t = c.V1;
			c.V0 = c.V1 << 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)4, c.V0, t);}
			t = c.V0; u = c.V1;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
			t = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
			t = c.S2; u = c.V0;
			c.S2 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(18, 18, 2, c.S2, t, u);}
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			c.S1 = b.ReadU32((uint)(c.SP+124));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP+124, c.S1);}
			// Selected block, 17 words. A zero word leaves bit S0 alone, an inactive result clears
			// it, and an active result sets it, with S5 = S0+1 if the bit was newly set.
			do {
				Interrupts.Poll(c, m);
				c.A0 = b.ReadU32(c.S2);
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
				if(c.A0 == 0) {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
				} else {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
					t = c.V1;
					c.V0 = c.V1 << 1;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
					t = c.V0; u = c.V1;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
					t = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
					c.T3 = (uint)(2148663296);
					if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
					t = c.T3;
					c.T3 = c.T3 - 248;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
					t = c.V0; u = c.T3;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
					c.V0 = b.ReadU32((uint)(c.V0+4));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
					t = c.A0;
					c.A0 = (uint)((int)c.A0 >> 8);
					if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
					c.RA = (uint)(2148129392);
					Dispatcher.Call(c, m, c.V0);
					t = c.V0;
					c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
					if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
					if(c.V0 != 0) {
						t = c.S0; u = c.S6;
						c.V0 = u << ((int)t & 31);
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
						c.V1 = b.ReadU32(c.S1);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S1, c.V1);}
						t = c.V0;
						c.V0 = ~(0u | t);
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t);}
						t = c.V1; u = c.V0;
						c.V1 = t & u;
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, t, u);}
						b.WriteU32((uint)(c.S1), c.V1);
						if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S1, c.V1);}
					} else {
						t = c.S0; u = c.S6;
						c.V0 = u << ((int)t & 31);
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
						c.A0 = b.ReadU32(c.S1);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S1, c.A0);}
						t = c.S0; u = c.S6;
						c.V1 = u << ((int)t & 31);
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
						t = c.A0; u = c.V1;
						c.V0 = t & u;
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
						if(c.V0 != 0) {
							t = c.A0; u = c.V1;
							c.V0 = t | u;
							if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
						} else {
							t = c.A0; u = c.V1;
							c.V0 = t | u;
							if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							t = c.S0;
							c.S5 = c.S0 + 1;
							if (Pgxp.CpuTracking) {PgxpCpu.Addi(21, 16, (short)1, c.S5, t);}
							b.WriteU32((uint)(c.S1), c.V0);
							if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S1, c.V0);}
						}
					}
				}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)17) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)17, c.V0, t);}
				if(c.V0 == 0) break;
				t = c.S2;
				c.S2 = c.S2 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			} while (true);
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			// Skips 68*(2-S7) bytes past the unselected block. S2 therefore moves 136 bytes over
			// both blocks for either S7 and ends 304 bytes past the slot's start.
			c.V1 = (uint)(2);
			if (Pgxp.CpuTracking) {PgxpCpu.Const(3, c.V1);}
			t = c.V1; u = c.S7;
			c.V1 = t - u;
			if (Pgxp.CpuTracking) {PgxpCpu.Sub(3, 3, 23, c.V1, t, u);}
			t = c.V1;
			c.V0 = c.V1 << 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)4, c.V0, t);}
			t = c.V0; u = c.V1;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
			t = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
			t = c.S2; u = c.V0;
			c.S2 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(18, 18, 2, c.S2, t, u);}
		} else {
			b.WriteU32((uint)(c.V0), c.S7);
			if (Pgxp.CpuTracking) {PgxpCpu.Sw(23, c.V0, c.S7);}
			// Words 0 and 1 are dispatched in turn. S1 holds the first result across the second
			// call.
			c.A0 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			c.T3 = (uint)(2148663296);
			if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
			t = c.T3;
			c.T3 = c.T3 - 248;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
			t = c.A0;
			c.V1 = c.A0 & 255;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
			t = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
			t = c.V0; u = c.V1;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
			t = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
			t = c.V0; u = c.T3;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
			c.V0 = b.ReadU32((uint)(c.V0+4));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
			t = c.A0;
			c.A0 = (uint)((int)c.A0 >> 8);
			if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
			c.RA = (uint)(2148126852);
			Dispatcher.Call(c, m, c.V0);
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 2, c.S1);}
			c.A0 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			c.T3 = (uint)(2148663296);
			if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
			t = c.T3;
			c.T3 = c.T3 - 248;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
			t = c.A0;
			c.V1 = c.A0 & 255;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
			t = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
			t = c.V0; u = c.V1;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
			t = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
			t = c.V0; u = c.T3;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
			c.V0 = b.ReadU32((uint)(c.V0+4));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
			t = c.A0;
			c.A0 = (uint)((int)c.A0 >> 8);
			if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
			c.RA = (uint)(2148126908);
			Dispatcher.Call(c, m, c.V0);
			// Same halving as in the gated branch, but stored unconditionally to byte 0 of the
			// record.
			t = c.V0; u = c.S1;
			c.V0 = t - u;
			if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 2, 17, c.V0, t, u);}
			t = c.V0;
			c.V1 = c.V0 >> 31;
			if (Pgxp.CpuTracking) {PgxpCpu.Srl(3, 2, (int)31, c.V1, t);}
			t = c.V0; u = c.V1;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
			c.T3 = b.ReadU32((uint)(c.SP+112));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+112, c.T3);}
			t = c.V0;
			c.V0 = (uint)((int)c.V0 >> 1);
			if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, (int)1, c.V0, t);}
			b.WriteU8((uint)(c.T3), (byte)(c.V0));
			if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.T3, c.V0);}
			c.A0 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			c.T3 = (uint)(2148663296);
			if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
			t = c.T3;
			c.T3 = c.T3 - 248;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
			t = c.A0;
			c.V1 = c.A0 & 255;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
			t = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
			t = c.V0; u = c.V1;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
			t = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
			t = c.V0; u = c.T3;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
			c.V0 = b.ReadU32((uint)(c.V0+4));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
			t = c.A0;
			c.A0 = (uint)((int)c.A0 >> 8);
			if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
			c.RA = (uint)(2148126984);
			Dispatcher.Call(c, m, c.V0);
			// Word 2's result goes to byte 1 and word 3's to byte 2, with no flag checks.
			b.WriteU8((uint)((c.S4-2)), (byte)(c.V0));
			if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4-2, c.V0);}
			c.A0 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			c.T3 = (uint)(2148663296);
			if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
			t = c.T3;
			c.T3 = c.T3 - 248;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
			t = c.A0;
			c.V1 = c.A0 & 255;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
			t = c.V1;
			c.V0 = c.V1 << 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
			t = c.V0; u = c.V1;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
			t = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
			t = c.V0; u = c.T3;
			c.V0 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
			c.V0 = b.ReadU32((uint)(c.V0+4));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
			t = c.A0;
			c.A0 = (uint)((int)c.A0 >> 8);
			if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
			c.RA = (uint)(2148127040);
			Dispatcher.Call(c, m, c.V0);
			b.WriteU8((uint)((c.S4-1)), (byte)(c.V0));
			if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4-1, c.V0);}
			// Words 4 and 5 set or clear bits 0 and 1 of record byte 3. Here a zero word clears
			// its bit.
			do {
				Interrupts.Poll(c, m);
				c.A0 = b.ReadU32(c.S2);
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
				if(c.A0 == 0) {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
					clear = true;
				} else {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
					t = c.V1;
					c.V0 = c.V1 << 1;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
					t = c.V0; u = c.V1;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
					t = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
					c.T3 = (uint)(2148663296);
					if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
					t = c.T3;
					c.T3 = c.T3 - 248;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
					t = c.V0; u = c.T3;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
					c.V0 = b.ReadU32((uint)(c.V0+4));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
					t = c.A0;
					c.A0 = (uint)((int)c.A0 >> 8);
					if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
					c.RA = (uint)(2148127100);
					Dispatcher.Call(c, m, c.V0);
					t = c.V0;
					c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
					if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
					clear = c.V0 != 0;
				}
				t = c.S0; u = c.S6;
				c.V0 = u << ((int)t & 31);
				if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
				if(clear) {
					c.V1 = b.ReadU8((uint)(c.S4));
					if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}
					t = c.V0;
					c.V0 = ~(0u | t);
					if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t);}
					t = c.V1; u = c.V0;
					c.V1 = t & u;
					if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, t, u);}
					b.WriteU8((uint)(c.S4), (byte)(c.V1));
					if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V1);}
				} else {
					c.V0 = b.ReadU8((uint)(c.S4));
					if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
					t = c.S0; u = c.S6;
					c.V1 = u << ((int)t & 31);
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
					t = c.V0; u = c.V1;
					c.V0 = t | u;
					if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 2, 3, c.V0, t, u);}
					b.WriteU8((uint)(c.S4), (byte)(c.V0));
					if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V0);}
				}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)2) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)2, c.V0, t);}
				if(c.V0 == 0) break;
				t = c.S2;
				c.S2 = c.S2 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			} while (true);
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			// S5 is reset, byte 3 is trimmed to bits 0..2 and the 17 flags at SP+48 are refilled,
			// as in the gated branch.
			c.S5 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(21, 0, c.S5);}
			c.A0 = (uint)(16);
			if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}
			c.T3 = b.ReadU32((uint)(c.SP+120));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+120, c.T3);}
			c.V0 = b.ReadU8((uint)(c.S4));
			if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
			t = c.T3; u = c.A0;
			c.V1 = t + u;
			if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 11, 4, c.V1, t, u);}
			t = c.V0;
			c.V0 = c.V0 & 7;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, (ushort)7, c.V0, t);}
			b.WriteU8((uint)(c.S4), (byte)(c.V0));
			if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V0);}
			do {
				Interrupts.Poll(c, m);
				b.WriteU8(c.V1, (byte)(c.S6));
				if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.V1, c.S6);}
				t = c.A0;
				c.A0 = c.A0 - 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, (short)-1, c.A0, t);}
				if((int)c.A0 < 0) break;
				t = c.V1;
				c.V1 = c.V1 - 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)-1, c.V1, t);}
			} while (true);
			t = c.V1;
			c.V1 = c.V1 - 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)-1, c.V1, t);}
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			// S7 is free now that it is known to be 0, so it takes T0's role as the slot's counter
			// base. It survives calls, so it needs no spill to SP+136.
			c.S7 = b.ReadU32((uint)(c.SP+132));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(23, c.SP+132, c.S7);}
			c.S3 = b.ReadU32((uint)(c.SP+124));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP+124, c.S3);}
			c.S1 = c.S7;
			if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 23, c.S1);}
			// First group, words 6..22: every nonzero word is dispatched, with no enable flag to
			// check.
			do {
				Interrupts.Poll(c, m);
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)17) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)17, c.V0, t);}
				if(c.V0 == 0) break;
				c.A0 = b.ReadU32(c.S2);
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
				if(c.A0 == 0) {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
				} else {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
					t = c.V1;
					c.V0 = c.V1 << 1;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
					t = c.V0; u = c.V1;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
					t = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
					c.T3 = (uint)(2148663296);
					if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
					t = c.T3;
					c.T3 = c.T3 - 248;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
					t = c.V0; u = c.T3;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
					c.V0 = b.ReadU32((uint)(c.V0+4));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
					t = c.A0;
					c.A0 = (uint)((int)c.A0 >> 8);
					if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
					c.RA = (uint)(2148127296);
					Dispatcher.Call(c, m, c.V0);
					t = c.V0;
					c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
					if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
					// Inactive: clears bit S0 and zeroes the counter.
					if(c.V0 != 0) {
						t = c.S0; u = c.S6;
						c.V0 = u << ((int)t & 31);
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
						t = c.V0;
						c.V0 = ~(0u | t);
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t);}
						c.T3 = (uint)(2148597760);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						c.V1 = b.ReadU32(c.S3);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S3, c.V1);}
						t = c.T3;
						c.T3 = c.T3 + 21068;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
						t = c.V1; u = c.V0;
						c.V1 = t & u;
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, t, u);}
						t = c.S1; u = c.T3;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 17, 11, c.V0, t, u);}
						b.WriteU32((uint)(c.S3), c.V1);
						if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S3, c.V1);}
						b.WriteU32((uint)(c.V0), (uint)(0));
						if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.V0, (uint)0);}
					} else {
						t = c.S0; u = c.S6;
						c.V0 = u << ((int)t & 31);
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
						c.T3 = (uint)(2148597760);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						t = c.T3;
						c.T3 = c.T3 + 21068;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
						t = c.S1; u = c.T3;
						c.V1 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 17, 11, c.V1, t, u);}
						c.V0 = b.ReadU32(c.V1);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V1, c.V0);}
						t = c.V0;
						c.V0 = c.V0 + 1;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)1, c.V0, t);}
						b.WriteU32((uint)(c.V1), c.V0);
						if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.V1, c.V0);}
						t = c.V0;
						c.V0 = (uint)(((int)c.V0 < (int)6) ? 1 : 0);
						if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)6, c.V0, t);}
						if(c.V0 != 0) {
							c.A0 = (uint)(0);
							if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
						} else {
							c.A0 = (uint)(0);
							if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
							c.A0 = b.ReadU32(c.S3);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S3, c.A0);}
							t = c.S0; u = c.S6;
							c.V1 = u << ((int)t & 31);
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
							t = c.A0; u = c.V1;
							c.V0 = t & u;
							if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							if(c.V0 != 0) {
								t = c.A0; u = c.V1;
								c.V0 = t | u;
								if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							} else {
								t = c.A0; u = c.V1;
								c.V0 = t | u;
								if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
								t = c.S0;
								c.S5 = c.S0 + 1;
								if (Pgxp.CpuTracking) {PgxpCpu.Addi(21, 16, (short)1, c.S5, t);}
								b.WriteU32((uint)(c.S3), c.V0);
								if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S3, c.V0);}
							}
							c.A0 = (uint)(0);
							if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
						}
						// Same scan of words 23..39 as in the gated branch. A match clears flag
						// SP+48+A0 and copies this index's count to counter A0.
						t = c.S0;
						c.A3 = c.S0 - 17;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(7, 16, (short)-17, c.A3, t);}
						c.T3 = (uint)(2148597760);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						t = c.T3;
						c.T3 = c.T3 + 21068;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
						t = c.S1; u = c.T3;
						c.A2 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(6, 17, 11, c.A2, t, u);}
						c.A1 = c.S7;
						if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 23, c.A1);}
						do {
							Interrupts.Poll(c, m);
							t = c.A0; u = c.A3;
							c.V0 = t - u;
							if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 4, 7, c.V0, t, u);}
							t = c.V0;
							c.V0 = c.V0 << 2;
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
							t = c.V0; u = c.S2;
							c.V0 = t + u;
							if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 18, c.V0, t, u);}
							c.V1 = b.ReadU32(c.V0);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.V0, c.V1);}
							c.V0 = b.ReadU32(c.S2);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S2, c.V0);}
							if(c.V1 == c.V0) {
								c.T3 = b.ReadU32((uint)(c.SP+120));
								if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+120, c.T3);}
								t = c.T3; u = c.A0;
								c.V0 = t + u;
								if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 11, 4, c.V0, t, u);}
								c.T3 = (uint)(2148597760);
								if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
								t = c.T3;
								c.T3 = c.T3 + 21068;
								if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
								b.WriteU8((uint)(c.V0), (byte)(0));
								if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.V0, 0u);}
								c.V1 = b.ReadU32(c.A2);
								if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.A2, c.V1);}
								t = c.A1; u = c.T3;
								c.V0 = t + u;
								if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 5, 11, c.V0, t, u);}
								b.WriteU32((uint)(c.V0), c.V1);
								if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.V0, c.V1);}
							}
							t = c.A0;
							c.A0 = c.A0 + 1;
							if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, (short)1, c.A0, t);}
							t = c.A0;
							c.V0 = (uint)(((int)c.A0 < (int)17) ? 1 : 0);
							if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 4, (short)17, c.V0, t);}
							if(c.V0 == 0) break;
							t = c.A1;
							c.A1 = c.A1 + 4;
							if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)4, c.A1, t);}
						} while (true);
						t = c.A1;
						c.A1 = c.A1 + 4;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 5, (short)4, c.A1, t);}
					}
				}
				// Advances the word, counter and index together; the top test ends the loop after
				// 17 words.
				t = c.S2;
				c.S2 = c.S2 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
				t = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(17, 17, (short)4, c.S1, t);}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
			} while (true);
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			c.S1 = b.ReadU32((uint)(c.SP+124));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP+124, c.S1);}
			// Second group, words 23..39, sharing the mask word and counters with the first group.
			do {
				Interrupts.Poll(c, m);
				c.A0 = b.ReadU32(c.S2);
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
				if(c.A0 == 0) {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
				} else {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
					t = c.V1;
					c.V0 = c.V1 << 1;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
					t = c.V0; u = c.V1;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
					t = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
					c.T3 = (uint)(2148663296);
					if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
					t = c.T3;
					c.T3 = c.T3 - 248;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
					t = c.V0; u = c.T3;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
					c.V0 = b.ReadU32((uint)(c.V0+4));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
					t = c.A0;
					c.A0 = (uint)((int)c.A0 >> 8);
					if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
					c.RA = (uint)(2148127604);
					Dispatcher.Call(c, m, c.V0);
					t = c.V0;
					c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
					if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
					if(c.V0 != 0) {
						t = c.S0;
						c.V0 = c.S0 << 2;
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 16, (int)2, c.V0, t);}
						c.T3 = b.ReadU32((uint)(c.SP+132));
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+132, c.T3);}
						t = c.V0; u = c.T3;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
						c.T3 = (uint)(2148597760);
						if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
						t = c.T3;
						c.T3 = c.T3 + 21068;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)21068, c.T3, t);}
						t = c.V0; u = c.T3;
						c.A1 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(5, 2, 11, c.A1, t, u);}
						c.V0 = b.ReadU32(c.A1);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A1, c.V0);}
						t = c.V0;
						c.V0 = c.V0 - 1;
						if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)-1, c.V0, t);}
						t = c.V0;
						// The unsigned test counter-1 < 5 holds only for counters 1..5. A counter
						// of 0 wraps to 0xFFFFFFFF and fails, and so does a negative one.
						c.V0 = (uint)((c.V0 < (uint)5) ? 1 : 0);
						if (Pgxp.CpuTracking) {PgxpCpu.Sltiu(2, 2, (ushort)5, c.V0, t);}
						// A counter outside 1..5 on an inactive result clears bit S0 and leaves
						// the counter unchanged.
						if(c.V0 == 0) {
							t = c.S0; u = c.S6;
							c.V1 = u << ((int)t & 31);
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
							t = c.S0; u = c.S6;
							c.V0 = u << ((int)t & 31);
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
							c.V1 = b.ReadU32(c.S1);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S1, c.V1);}
							t = c.V0;
							c.V0 = ~(0u | t);
							if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t);}
							t = c.V1; u = c.V0;
							c.V1 = t & u;
							if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, t, u);}
							b.WriteU32((uint)(c.S1), c.V1);
							if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S1, c.V1);}
						} else {
							t = c.S0; u = c.S6;
							c.V1 = u << ((int)t & 31);
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
							c.A0 = b.ReadU32(c.S1);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S1, c.A0);}
							t = c.A0; u = c.V1;
							c.V0 = t & u;
							if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							if(c.V0 != 0) {
								t = c.A0; u = c.V1;
								c.V0 = t | u;
								if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							} else {
								t = c.A0; u = c.V1;
								c.V0 = t | u;
								if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
								t = c.S0;
								c.S5 = c.S0 + 1;
								if (Pgxp.CpuTracking) {PgxpCpu.Addi(21, 16, (short)1, c.S5, t);}
								b.WriteU32((uint)(c.S1), c.V0);
								if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S1, c.V0);}
							}
							b.WriteU32((uint)(c.A1), (uint)(0));
							if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.A1, (uint)0);}
						}
					} else {
						// Active: the bit is set only if flag SP+48+S0 is still 1, that is, when
						// no first-group word repeated this one.
						t = c.S0;
						c.V0 = c.S0 << 2;
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 16, (int)2, c.V0, t);}
						c.T3 = b.ReadU32((uint)(c.SP+120));
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+120, c.T3);}
						t = c.T3; u = c.S0;
						c.V0 = t + u;
						if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 11, 16, c.V0, t, u);}
						c.V0 = b.ReadU8(c.V0);
						if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
						if(c.V0 == 0) {
							t = c.S0; u = c.S6;
							c.V1 = u << ((int)t & 31);
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
						} else {
							t = c.S0; u = c.S6;
							c.V1 = u << ((int)t & 31);
							if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 22, (int)t & 31, c.V1, u);}
							c.A0 = b.ReadU32(c.S1);
							if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S1, c.A0);}
							t = c.A0; u = c.V1;
							c.V0 = t & u;
							if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							if(c.V0 != 0) {
								t = c.A0; u = c.V1;
								c.V0 = t | u;
								if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
							} else {
								t = c.A0; u = c.V1;
								c.V0 = t | u;
								if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 4, 3, c.V0, t, u);}
								t = c.S0;
								c.S5 = c.S0 + 1;
								if (Pgxp.CpuTracking) {PgxpCpu.Addi(21, 16, (short)1, c.S5, t);}
								b.WriteU32((uint)(c.S1), c.V0);
								if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S1, c.V0);}
							}
						}
					}
				}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)17) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)17, c.V0, t);}
				if(c.V0 == 0) break;
				t = c.S2;
				c.S2 = c.S2 + 4;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			} while (true);
			t = c.S2;
			c.S2 = c.S2 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
			// Applies both 17-word blocks (words 40..73) to bits 0..16 of the mask word. S3 counts
			// two passes and S0 restarts at 0 between them while S2 keeps advancing, so a nonzero
			// word in the second block decides a bit after the first block. S5 is not changed
			// here.
			c.S3 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(19, 0, c.S3);}
			c.S1 = b.ReadU32((uint)(c.SP+124));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP+124, c.S1);}
			c.S0 = (uint)(0);
			if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
			do {
				Interrupts.Poll(c, m);
				c.A0 = b.ReadU32(c.S2);
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
				if(c.A0 == 0) {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
				} else {
					t = c.A0;
					c.V1 = c.A0 & 255;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
					t = c.V1;
					c.V0 = c.V1 << 1;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
					t = c.V0; u = c.V1;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
					t = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
					c.T3 = (uint)(2148663296);
					if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
					t = c.T3;
					c.T3 = c.T3 - 248;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
					t = c.V0; u = c.T3;
					c.V0 = t + u;
					if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
					c.V0 = b.ReadU32((uint)(c.V0+4));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
					t = c.A0;
					c.A0 = (uint)((int)c.A0 >> 8);
					if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
					c.RA = (uint)(2148127864);
					Dispatcher.Call(c, m, c.V0);
					t = c.V0;
					c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
					if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
					// Inactive clears bit S0 and active sets it. Either way the word is rewritten
					// below.
					if(c.V0 != 0) {
						t = c.S0; u = c.S6;
						c.V0 = u << ((int)t & 31);
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
						c.V1 = b.ReadU32(c.S1);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S1, c.V1);}
						t = c.V0;
						c.V0 = ~(0u | t);
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t);}
						t = c.V1; u = c.V0;
						c.V1 = t & u;
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, t, u);}
					} else {
						t = c.S0; u = c.S6;
						c.V0 = u << ((int)t & 31);
						if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
						c.V1 = b.ReadU32(c.S1);
						if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S1, c.V1);}
						t = c.V1; u = c.V0;
						c.V1 = t | u;
						if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(3, 3, 2, c.V1, t, u);}
					}
					b.WriteU32((uint)(c.S1), c.V1);
					if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S1, c.V1);}
				}
				t = c.S0;
				c.S0 = c.S0 + 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, (short)1, c.S0, t);}
				t = c.S0;
				c.V0 = (uint)(((int)c.S0 < (int)17) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 16, (short)17, c.V0, t);}
				// S2 steps on every word. After the 17th word of a pass, the pass counter S3
				// decides between restarting the index and leaving the loop.
				if(c.V0 != 0) {
					t = c.S2;
					c.S2 = c.S2 + 4;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
				} else {
					t = c.S2;
					c.S2 = c.S2 + 4;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
					t = c.S3;
					c.S3 = c.S3 + 1;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(19, 19, (short)1, c.S3, t);}
					t = c.S3;
					c.V0 = (uint)(((int)c.S3 < (int)2) ? 1 : 0);
					if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 19, (short)2, c.V0, t);}
					if(c.V0 == 0) break;
					c.S0 = (uint)(0);
					if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 0, c.S0);}
				}
			} while (true);
		}
		// Packs S5 into bits 3..7 of record byte 3. S5 is at most 17 and 17<<3 = 136, so it fits
		// in the byte. Reading the byte back and shifting right by 3 yields S5 again.
		c.V0 = b.ReadU8((uint)(c.S4));
		if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
		t = c.S5;
		c.V1 = c.S5 << 3;
		if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 21, (int)3, c.V1, t);}
		t = c.V0; u = c.V1;
		c.V0 = t | u;
		if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(2, 2, 3, c.V0, t, u);}
		b.WriteU8((uint)(c.S4), (byte)(c.V0));
		if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V0);}
		c.A0 = b.ReadU8((uint)(c.S4));
		if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(4);}
		c.V0 = (uint)(16);
		if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
		t = c.A0;
		c.V1 = c.A0 >> 3;
		if (Pgxp.CpuTracking) {PgxpCpu.Srl(3, 4, (int)3, c.V1, t);}
		// S5 = 16 (index 15 newly set): the packed bits are cleared and bit 26+FP of the combined
		// mask is set, so bit 26 for slot 0 and bit 27 for slot 1.
		if(c.V1 == c.V0) {
			t = c.A0;
			c.V0 = c.A0 & 7;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 4, (ushort)7, c.V0, t);}
			b.WriteU8((uint)(c.S4), (byte)(c.V0));
			if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V0);}
			t = c.FP;
			c.V0 = c.FP + 26;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 30, (short)26, c.V0, t);}
			c.T3 = b.ReadU32((uint)(c.SP+116));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+116, c.T3);}
			t = c.V0; u = c.S6;
			c.V0 = u << ((int)t & 31);
			if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
			t = c.T3; u = c.V0;
			c.T3 = t | u;
			if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(11, 11, 2, c.T3, t, u);}
			b.WriteU32((uint)(c.SP+116), c.T3);
			if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+116, c.T3);}
			t = c.S4;
			c.S4 = c.S4 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(20, 20, (short)4, c.S4, t);}
		} else {
			t = c.A0;
			c.V0 = c.A0 & 7;
			if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 4, (ushort)7, c.V0, t);}
			t = c.V1;
			c.V0 = (uint)(((int)c.V1 < (int)17) ? 1 : 0);
			if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 3, (short)17, c.V0, t);}
			// S5 of 17 or more. Only 17 is acted on, since S5 cannot be larger.
			if(c.V0 == 0) {
				c.V0 = (uint)(15);
				if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
				c.V0 = (uint)(17);
				if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
				// S5 = 17 (index 16 newly set): the packed bits are cleared and bit 28+FP is set.
				if(c.V1 == c.V0) {
					t = c.A0;
					c.V0 = c.A0 & 7;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 4, (ushort)7, c.V0, t);}
					b.WriteU8((uint)(c.S4), (byte)(c.V0));
					if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V0);}
					t = c.FP;
					c.V0 = c.FP + 28;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 30, (short)28, c.V0, t);}
					c.T3 = b.ReadU32((uint)(c.SP+116));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+116, c.T3);}
					t = c.V0; u = c.S6;
					c.V0 = u << ((int)t & 31);
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 22, (int)t & 31, c.V0, u);}
					t = c.T3; u = c.V0;
					c.T3 = t | u;
					if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(11, 11, 2, c.T3, t, u);}
					b.WriteU32((uint)(c.SP+116), c.T3);
					if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+116, c.T3);}
					t = c.S4;
					c.S4 = c.S4 + 4;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(20, 20, (short)4, c.S4, t);}
				} else {
					t = c.A0;
					c.V0 = c.A0 & 7;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 4, (ushort)7, c.V0, t);}
					t = c.S4;
					c.S4 = c.S4 + 4;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(20, 20, (short)4, c.S4, t);}
				}
			} else {
				// S5 = 15: the packed bits are cleared and bit 21 (2097152) is set, the same bit
				// for either slot.
				c.V0 = (uint)(15);
				if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
				if(c.V1 == c.V0) {
					t = c.A0;
					c.V0 = c.A0 & 7;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 4, (ushort)7, c.V0, t);}
					b.WriteU8((uint)(c.S4), (byte)(c.V0));
					if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.S4, c.V0);}
					c.T3 = b.ReadU32((uint)(c.SP+116));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+116, c.T3);}
					c.V0 = (uint)(2097152);
					if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
					t = c.T3; u = c.V0;
					c.T3 = t | u;
					if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(11, 11, 2, c.T3, t, u);}
					b.WriteU32((uint)(c.SP+116), c.T3);
					if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+116, c.T3);}
					t = c.S4;
					c.S4 = c.S4 + 4;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(20, 20, (short)4, c.S4, t);}
				} else {
					// Any other S5 stays packed in byte 3. S4 advances to the next record in every
					// outcome.
					t = c.A0;
					c.V0 = c.A0 & 7;
					if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 4, (ushort)7, c.V0, t);}
					t = c.S4;
					c.S4 = c.S4 + 4;
					if (Pgxp.CpuTracking) {PgxpCpu.Addi(20, 20, (short)4, c.S4, t);}
				}
			}
		}
		// The word at base P plus 18540 is compared with 1. When it is equal, the pointers,
		// offsets, S2 and FP all advance a second time, except SP+112, which advances once either
		// way. FP then reaches 2 after slot 0, and S2 still ends 608 bytes past the table start.
		c.V0 = (uint)(2148597760);
		if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
		c.T3 = b.ReadU32((uint)(c.SP+112));
		if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+112, c.T3);}
		c.V0 = b.ReadU32((uint)(c.V0+18540));
		if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+18540, c.V0);}
		t = c.T3;
		c.T3 = c.T3 + 4;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)4, c.T3, t);}
		if(c.V0 != c.S6) {
			b.WriteU32((uint)(c.SP+112), c.T3);
			if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+112, c.T3);}
		} else {
			b.WriteU32((uint)(c.SP+112), c.T3);
			if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+112, c.T3);}
			c.T3 = b.ReadU32((uint)(c.SP+124));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+124, c.T3);}
			t = c.T3;
			c.T3 = c.T3 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)4, c.T3, t);}
			b.WriteU32((uint)(c.SP+124), c.T3);
			if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+124, c.T3);}
			c.T3 = b.ReadU32((uint)(c.SP+128));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+128, c.T3);}
			t = c.S2;
			c.S2 = c.S2 + 304;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)304, c.S2, t);}
			t = c.T3;
			c.T3 = c.T3 + 4;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)4, c.T3, t);}
			b.WriteU32((uint)(c.SP+128), c.T3);
			if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+128, c.T3);}
			c.T3 = b.ReadU32((uint)(c.SP+132));
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+132, c.T3);}
			t = c.FP;
			c.FP = c.FP + 1;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(30, 30, (short)1, c.FP, t);}
			t = c.T3;
			c.T3 = c.T3 + 68;
			if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)68, c.T3, t);}
			b.WriteU32((uint)(c.SP+132), c.T3);
			if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+132, c.T3);}
		}
		// The per-slot advance: next mask word, next selector entry, next 17 counters (+68 bytes)
		// and the next slot index.
		c.T3 = b.ReadU32((uint)(c.SP+124));
		if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+124, c.T3);}
		t = c.T3;
		c.T3 = c.T3 + 4;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)4, c.T3, t);}
		b.WriteU32((uint)(c.SP+124), c.T3);
		if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+124, c.T3);}
		c.T3 = b.ReadU32((uint)(c.SP+128));
		if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+128, c.T3);}
		t = c.T3;
		c.T3 = c.T3 + 4;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)4, c.T3, t);}
		b.WriteU32((uint)(c.SP+128), c.T3);
		if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+128, c.T3);}
		c.T3 = b.ReadU32((uint)(c.SP+132));
		if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+132, c.T3);}
		t = c.FP;
		c.FP = c.FP + 1;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(30, 30, (short)1, c.FP, t);}
		t = c.T3;
		c.T3 = c.T3 + 68;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)68, c.T3, t);}
		b.WriteU32((uint)(c.SP+132), c.T3);
		if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+132, c.T3);}
	} while (true);
	// Final pass over 32 words at S2, with FP as the index 0..31. Flag SP+16+FP gates each word.
	// An active result sets bit FP of the combined mask, while an inactive result, a zero word or
	// a cleared flag leaves it as it was, so bits set earlier stay set.
	c.FP = (uint)(0);
	if (Pgxp.CpuTracking) {PgxpCpu.Move(30, 0, c.FP);}
	t = c.SP;
	c.S0 = c.SP + 16;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 29, (short)16, c.S0, t);}
	c.S1 = (uint)(1);
	if (Pgxp.CpuTracking) {PgxpCpu.Const(17, c.S1);}
	do {
		Interrupts.Poll(c, m);
		t = c.S0; u = c.FP;
		c.V0 = t + u;
		if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 16, 30, c.V0, t, u);}
		c.V0 = b.ReadU8((uint)(c.V0));
		if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
		if(c.V0 != 0) {
			c.A0 = b.ReadU32(c.S2);
			if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2, c.A0);}
			if(c.A0 == 0) {
				t = c.A0;
				c.V1 = c.A0 & 255;
				if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
			} else {
				t = c.A0;
				c.V1 = c.A0 & 255;
				if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 4, (ushort)255, c.V1, t);}
				t = c.V1;
				c.V0 = c.V1 << 1;
				if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, (int)1, c.V0, t);}
				t = c.V0; u = c.V1;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, t, u);}
				t = c.V0;
				c.V0 = c.V0 << 2;
				if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
				c.T3 = (uint)(2148663296);
				if (Pgxp.CpuTracking) {PgxpCpu.Lui(11, c.T3);}
				t = c.T3;
				c.T3 = c.T3 - 248;
				if (Pgxp.CpuTracking) {PgxpCpu.Addi(11, 11, (short)-248, c.T3, t);}
				t = c.V0; u = c.T3;
				c.V0 = t + u;
				if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 11, c.V0, t, u);}
				c.V0 = b.ReadU32((uint)(c.V0+4));
				if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0+4, c.V0);}
				t = c.A0;
				c.A0 = (uint)((int)c.A0 >> 8);
				if (Pgxp.CpuTracking) {PgxpCpu.Sra(4, 4, (int)8, c.A0, t);}
				c.RA = (uint)(2148129844);
				Dispatcher.Call(c, m, c.V0);
				t = c.V0;
				c.V0 = (uint)(((int)c.V0 < 65) ? 1 : 0);
				if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 2, (short)65, c.V0, t);}
				// The shift base here is S1 = 1, not S6, but the mask built is the same.
				if(c.V0 != 0) {
					t = c.FP; u = c.S1;
					c.V0 = u << ((int)t & 31);
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 17, (int)t & 31, c.V0, u);}
				} else {
					t = c.FP; u = c.S1;
					c.V0 = u << ((int)t & 31);
					if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 17, (int)t & 31, c.V0, u);}
					c.T3 = b.ReadU32((uint)(c.SP+116));
					if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+116, c.T3);}
					t = c.T3; u = c.V0;
					c.T3 = t | u;
					if (Pgxp.CpuTracking) {PgxpCpu.Bitwise(11, 11, 2, c.T3, t, u);}
					b.WriteU32((uint)(c.SP+116), c.T3);
					if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.SP+116, c.T3);}
				}
			}
		}
		t = c.FP;
		c.FP = c.FP + 1;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(30, 30, (short)1, c.FP, t);}
		t = c.FP;
		c.V0 = (uint)(((int)c.FP < (int)32) ? 1 : 0);
		if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 30, (short)32, c.V0, t);}
		if(c.V0 == 0) break;
		t = c.S2;
		c.S2 = c.S2 + 4;
		if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
	} while (true);
	t = c.S2;
	c.S2 = c.S2 + 4;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, (short)4, c.S2, t);}
	// Writes the combined mask into a 32-word ring at base P plus 20940. The index word at GP+3260
	// is raised by 2 and stored. The mask goes to entries (old+2)&31 and (old+3)&31. Example: old
	// 30 stores 32 and writes entries 0 and 1, at byte offsets 0 and 4.
	c.A0 = (uint)(2148597760);
	if (Pgxp.CpuTracking) {PgxpCpu.Lui(4, c.A0);}
	t = c.A0;
	c.A0 = c.A0 + 20940;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 4, (short)20940, c.A0, t);}
	c.V0 = b.ReadU32((uint)(c.GP+3260));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.GP+3260, c.V0);}
	c.T3 = b.ReadU32((uint)(c.SP+116));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(11, c.SP+116, c.T3);}
	t = c.V0;
	c.V1 = c.V0 + 2;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 2, (short)2, c.V1, t);}
	b.WriteU32((uint)(c.GP+3260), c.V1);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.GP+3260, c.V1);}
	t = c.V1;
	c.V1 = c.V1 & 31;
	if (Pgxp.CpuTracking) {PgxpCpu.Andi(3, 3, (ushort)31, c.V1, t);}
	t = c.V1;
	c.V1 = c.V1 << 2;
	if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 3, (int)2, c.V1, t);}
	t = c.V1; u = c.A0;
	c.V1 = t + u;
	if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 4, c.V1, t, u);}
	t = c.V0;
	c.V0 = c.V0 + 3;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)3, c.V0, t);}
	t = c.V0;
	c.V0 = c.V0 & 31;
	if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, (ushort)31, c.V0, t);}
	t = c.V0;
	c.V0 = c.V0 << 2;
	if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, (int)2, c.V0, t);}
	t = c.V0; u = c.A0;
	c.V0 = t + u;
	if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 4, c.V0, t, u);}
	b.WriteU32((uint)(c.V1), c.T3);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.V1, c.T3);}
	b.WriteU32((uint)(c.V0), c.T3);
	if (Pgxp.CpuTracking) {PgxpCpu.Sw(11, c.V0, c.T3);}
	// Reloads the saved registers from the offsets used in the prologue and releases the 184-byte
	// frame, so callers get RA, FP and S0..S7 back unchanged.
	c.RA = b.ReadU32((uint)(c.SP+180));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP+180, c.RA);}
	c.FP = b.ReadU32((uint)(c.SP+176));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(30, c.SP+176, c.FP);}
	c.S7 = b.ReadU32((uint)(c.SP+172));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(23, c.SP+172, c.S7);}
	c.S6 = b.ReadU32((uint)(c.SP+168));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(22, c.SP+168, c.S6);}
	c.S5 = b.ReadU32((uint)(c.SP+164));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(21, c.SP+164, c.S5);}
	c.S4 = b.ReadU32((uint)(c.SP+160));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(20, c.SP+160, c.S4);}
	c.S3 = b.ReadU32((uint)(c.SP+156));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP+156, c.S3);}
	c.S2 = b.ReadU32((uint)(c.SP+152));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(18, c.SP+152, c.S2);}
	c.S1 = b.ReadU32((uint)(c.SP+148));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP+148, c.S1);}
	c.S0 = b.ReadU32((uint)(c.SP+144));
	if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP+144, c.S0);}
	t = c.SP;
	c.SP = c.SP + 184;
	if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)184, c.SP, t);}
}
    }
}
