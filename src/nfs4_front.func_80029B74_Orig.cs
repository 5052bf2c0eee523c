/*
 * Writes a run of tagged three-word records into the output buffer passed in A0, one block of 48
 * words for each table entry of the structure passed in A1, and returns in V0 the address just
 * past the last word written. For each entry it finds a 20-byte record at offset 420 of that
 * structure and calls func_80016374 with a fixed address and a halfword from that record. The V0
 * that call leaves behind then serves as a base address for several of the values written. Each
 * triple holds a constant tag, the current halfword at structure offset 4, and a value; that
 * halfword is incremented once per entry. When CPU tracking is on, every register operation is
 * also reported to PGXP, and interrupts are polled once per entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80029B74_Orig(CpuContext c, IMemory m) {
		// The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
		// here.
		var ps = (PSMemory)m;
		// sp_old exists only so PGXP can be told the stack pointer value before the adjustment.
		uint sp_old = c.SP;
		c.SP = c.SP - 40;
		// PgxpCpu calls take MIPS register numbers: 29 is SP, 16 to 19 are S0 to S3, 31 is RA, 2
		// and 3 are V0 and V1, 4 and 5 are A0 and A1.
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, sp_old); }
		ps.WriteU32(c.SP + 20, c.S1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
		// S1 becomes the write cursor. It advances by 4 before every store after the first, so
		// each store lands on the next word.
		c.S1 = c.A0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
		ps.WriteU32(c.SP + 24, c.S2);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
		// S2 holds the structure base for the whole call, because A0, A1 and V0 are reused and
		// also change across the call below.
		c.S2 = c.A1;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
		ps.WriteU32(c.SP + 32, c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
		ps.WriteU32(c.SP + 28, c.S3);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
		ps.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
		// The entry count is a signed halfword at offset 416. Values 0x8000 and above read as
		// negative and, like zero, skip the loop entirely.
		c.V0 = (uint)(short)ps.ReadU16(c.S2 + 416);
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 416, c.V0); }
		// With no entries nothing is written, and V0 returns A0 unchanged.
		if ((int)(c.V0) <= 0) {
			c.S3 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
		} else {
			c.S3 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
			// S3 is the entry index i. The body always runs at least once, because the count was
			// found positive above.
			while (true) {
				// Polling once per entry gives the runtime a chance to deliver pending interrupts
				// during long runs.
				Interrupts.Poll(c, m);
				var varC19 = c.S3;
				// Shifting left and then arithmetically right by 16 sign-extends the low half of
				// i, so the index acts as a 16-bit signed value.
				c.V0 = c.S3 << 16;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, varC19); }
				var var2B8 = c.V0;
				c.V0 = (uint)((int)(c.V0) >> 16);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, var2B8); }
				// The signed halfword at offset 6 is added to i as a starting offset into the
				// record table.
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 6);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 6, c.V1); }
				c.A0 = 0x80110000;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
				var var2BC = c.V0;
				var var2C0 = c.V1;
				c.V0 = var2BC + var2C0;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, var2BC, var2C0); }
				var var2C4 = c.V0;
				// The next steps compute S0 = S2 + 420 + 20 * (i + offset). Shifting by 2 and
				// adding gives 5x, and a second shift by 2 gives 20x. For example, i = 2 and
				// offset 3 give index 5 and S0 = S2 + 520.
				c.S0 = c.V0 << 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 2, 2, c.S0, var2C4); }
				var var2CC = c.S0;
				var var2D4 = c.V0;
				c.S0 = var2CC + var2D4;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, var2CC, var2D4); }
				var var2D8 = c.S0;
				c.S0 = c.S0 << 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, var2D8); }
				var varD3052C = c.S0;
				c.S0 = c.S0 + 420;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)420, c.S0, varD3052C); }
				var varD30538 = c.S2;
				var varD30540 = c.S0;
				c.S0 = varD30538 + varD30540;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 18, 16, c.S0, varD30538, varD30540); }
				// The call's second argument is the signed halfword at record offset 12. The first
				// argument, built in A0 below, is a fixed address.
				c.A1 = (uint)(short)ps.ReadU16(c.S0 + 12);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 12, c.A1); }
				var varD30548 = c.A0;
				// A0 becomes 0x80110000 + 0x552C, built in two steps like a lui/addi pair.
				c.A0 = c.A0 + 0x552c;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)21804, c.A0, varD30548); }
				// RA is loaded with the return address the callee would see on hardware.
				c.RA = 0x80029BD8;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
				// The value the callee leaves in V0 is used below as a base address for reads at
				// offsets 1, 68, 70, 132 and 148. This method relies on S0 to S3 keeping their
				// values across the call.
				func_80016374(c, m);
				c.V1 = 0x00000119;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				// Each output record is three words: a constant tag, the halfword at structure
				// offset 4, and a value. This first record's value is the sign-extended byte at
				// record offset 8.
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				// The halfword at offset 4 is re-read before every triple. It is written only at
				// the end of the entry, so all 16 triples of one entry carry the same value.
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD30564 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30564); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				// After byte loads, PGXP receives Invalidate for the destination register instead
				// of a load record.
				c.V1 = (uint)(sbyte)ps.ReadU8(c.S0 + 8);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
				var varD3056C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3056C); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD30570 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30570); }
				c.V1 = 0x00000104;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD30580 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30580); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				// This is the unsigned byte at offset 1 from the V0 returned by the callee.
				c.V1 = ps.ReadU8(c.V0 + 1);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
				var varD30588 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30588); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD30590 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30590); }
				c.V1 = 0x00000106;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD3059C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3059C); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD305A4 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305A4); }
				// Tags 0x106 and 0x105 carry the fixed values 1 and 2 rather than data read from
				// memory.
				c.V1 = 0x00000001;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD305AC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305AC); }
				c.V1 = 0x00000105;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD305B4 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305B4); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD305BC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305BC); }
				c.V1 = 0x00000002;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD305C4 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305C4); }
				c.V1 = 0x00000114;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD305CC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305CC); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				// Tags 0x114 and 0x118 both emit the same full word from record offset 4.
				c.V1 = ps.ReadU32(c.S0 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 4, c.V1); }
				var varD305DC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305DC); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD305E4 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305E4); }
				c.V1 = 0x00000118;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD305F4 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305F4); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = ps.ReadU32(c.S0 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 4, c.V1); }
				var varD305FC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD305FC); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD30604 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30604); }
				c.V1 = 0x0000010A;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD30614 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30614); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				// This is the unsigned byte at record offset 16. The same byte is used again below
				// as an index into tables based at the callee's result.
				c.V1 = ps.ReadU8(c.S0 + 16);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
				var varD3061C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3061C); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD30624 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30624); }
				c.V1 = 0x0000010B;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD30634 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30634); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD3063C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3063C); }
				// Tags 0x10B, 0x10C and 0x125 always carry zero as their value.
				ps.WriteU32(c.S1, 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1, 0); }
				var varD30644 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30644); }
				c.V1 = 0x00000110;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD30654 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30654); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				// Record byte 17 is split into single bits: bit 2 goes with tag 0x110, bit 1 with
				// 0x112 and bit 0 with 0x10D. For byte 0x05 they emit 1, 0 and 1.
				c.V1 = ps.ReadU8(c.S0 + 17);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
				var varD3065C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3065C); }
				var varD30660 = c.V1;
				c.V1 = c.V1 >> 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, varD30660); }
				var varD30668 = c.V1;
				c.V1 = c.V1 & 0x00000001;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)1, c.V1, varD30668); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD30674 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30674); }
				c.V1 = 0x00000112;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD3067C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3067C); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = ps.ReadU8(c.S0 + 17);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
				var varD30684 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30684); }
				var varD30688 = c.V1;
				c.V1 = c.V1 >> 1;
				if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, varD30688); }
				var varD30690 = c.V1;
				c.V1 = c.V1 & 0x00000001;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)1, c.V1, varD30690); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD3069C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3069C); }
				c.V1 = 0x0000010D;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD306A4 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD306A4); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = ps.ReadU8(c.S0 + 17);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
				var varD306AC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD306AC); }
				var varD306B0 = c.V1;
				c.V1 = c.V1 & 0x00000001;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)1, c.V1, varD306B0); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD306BC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD306BC); }
				c.V1 = 0x0000010C;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD306CC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD306CC); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD306D4 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD306D4); }
				ps.WriteU32(c.S1, 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1, 0); }
				var varD306DC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD306DC); }
				c.V1 = 0x00000125;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD306EC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD306EC); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD306F4 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD306F4); }
				ps.WriteU32(c.S1, 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1, 0); }
				var varD306FC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD306FC); }
				c.V1 = 0x00000122;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD3070C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3070C); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				// Record byte 16 times 4, added to the callee's V0, selects a word from a
				// 4-byte-stride table at offset 68.
				c.A0 = ps.ReadU8(c.S0 + 16);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
				var varD30714 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30714); }
				var varD30718 = c.A0;
				c.A0 = c.A0 << 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, varD30718); }
				var varD30720 = c.V0;
				var varD30728 = c.A0;
				c.A0 = varD30720 + varD30728;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, varD30720, varD30728); }
				c.V1 = ps.ReadU32(c.A0 + 68);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 68, c.V1); }
				// The byte at offset 70 is read separately from the word at offset 68 and becomes
				// the low byte of the result.
				c.A1 = ps.ReadU8(c.A0 + 70);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
				var varD30734 = c.V1;
				// The result keeps bits 8 to 15 of the word, moves its low byte to bits 16 to 23
				// and clears bits 24 to 31. In little-endian PlayStation memory, offset 70 is the
				// word's bits 16 to 23, so word 0x44332211 becomes 0x112233.
				c.A0 = c.V1 & 0x0000FF00;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 3, (ushort)65280, c.A0, varD30734); }
				var varD3073C = c.A1;
				var varD30744 = c.A0;
				c.A1 = varD3073C | varD30744;
				if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 5, 4, c.A1, varD3073C, varD30744); }
				var varD30748 = c.V1;
				c.V1 = c.V1 & 0x000000FF;
				if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)255, c.V1, varD30748); }
				var varD3074C = c.V1;
				c.V1 = c.V1 << 16;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, varD3074C); }
				var varD30758 = c.A1;
				var varD30760 = c.V1;
				c.A1 = varD30758 | varD30760;
				if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 5, 3, c.A1, varD30758, varD30760); }
				ps.WriteU32(c.S1, c.A1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S1, c.A1); }
				var varD3076C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3076C); }
				c.V1 = 0x00000123;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD3077C = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD3077C); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				// Structure byte 707 times 4 selects a word from a table at offset 148 of the
				// callee's result, used as the value for tag 0x123.
				c.V1 = ps.ReadU8(c.S2 + 707);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
				var varD307E0 = c.V1;
				c.V1 = c.V1 << 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, varD307E0); }
				var varD307E4 = c.V0;
				var varD307E8 = c.V1;
				c.V1 = varD307E4 + varD307E8;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 3, c.V1, varD307E4, varD307E8); }
				c.V1 = ps.ReadU32(c.V1 + 148);
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 148, c.V1); }
				var varD30784 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30784); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD307EC = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD307EC); }
				c.V1 = 0x00000124;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				c.V1 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4, c.V1); }
				var varD307F0 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD307F0); }
				ps.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
				var varD3078C = c.S3;
				// The incremented index is computed here, before the last store, and kept in V1
				// for the loop test.
				c.V1 = c.S3 + 1;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 19, (short)1, c.V1, varD3078C); }
				c.S3 = c.V1;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 3, c.S3); }
				// The value for tag 0x124 is a byte from a table at offset 132 of the callee's
				// result. It is indexed by record byte 16 with stride 1, unlike the 4-byte stride
				// used at offset 68.
				c.A0 = ps.ReadU8(c.S0 + 16);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
				var varD30794 = c.S1;
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD30794); }
				var varD30798 = c.V0;
				var varD307A0 = c.A0;
				c.V0 = varD30798 + varD307A0;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, varD30798, varD307A0); }
				c.V0 = ps.ReadU8(c.V0 + 132);
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
				var varD307A8 = c.V1;
				// V1 is shifted left here and arithmetically back below, so the new index is
				// compared as a signed 16-bit value, matching the sign extension at the top of the
				// loop.
				c.V1 = c.V1 << 16;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, varD307A8); }
				ps.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
				c.V0 = (uint)(short)ps.ReadU16(c.S2 + 4);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 4, c.V0); }
				var varD307B4 = c.V1;
				c.V1 = (uint)((int)(c.V1) >> 16);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, varD307B4); }
				var varD307B8 = c.V0;
				c.V0 = c.V0 + 1;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, varD307B8); }
				// The halfword at offset 4 is incremented once per entry and stored back as 16
				// bits. So 0x7FFF becomes 0x8000, which the next signed load reads as -32768.
				ps.WriteU16(c.S2 + 4, (ushort)c.V0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 4, c.V0); }
				// The count is re-read on every pass, so a change to offset 416 made during the
				// entry moves the loop bound.
				c.V0 = (uint)(short)ps.ReadU16(c.S2 + 416);
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 416, c.V0); }
				var varD307C0 = c.V1;
				var varD307C8 = c.V0;
				// The loop continues while (short)(i + 1) < count. For example, count 2 runs i = 0
				// and i = 1, then exits when 2 < 2 fails.
				c.V1 = (int)varD307C0 < (int)varD307C8 ? 1U : 0;
				if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, varD307C0, varD307C8); }
				if (c.V1 == 0) { break; }
				var varD307D4 = c.S1;
				// Advancing here, before the next entry's first tag store, keeps the triples
				// contiguous from one entry to the next.
				c.S1 = c.S1 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD307D4); }
			}
			var varD307D0 = c.S1;
			// On exit the same 4-byte advance moves the cursor past the last value written, so
			// each entry takes exactly 48 words. With a steady count n, the returned address is A0
			// + 192 * n, for example A0 + 384 when n is 2.
			c.S1 = c.S1 + 4;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)4, c.S1, varD307D0); }
		}
		// V0 returns the end cursor: the address after the last written word, or A0 itself when
		// the count was not positive.
		c.V0 = c.S1;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
		// Saved registers are reloaded from the same frame slots used on entry, and then the
		// 40-byte frame is released.
		c.RA = ps.ReadU32(c.SP + 32);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
		c.S3 = ps.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
		c.S2 = ps.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
		c.S1 = ps.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
		c.S0 = ps.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
		var varD307DC = c.SP;
		c.SP = c.SP + 40;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, varD307DC); }
	}
}
