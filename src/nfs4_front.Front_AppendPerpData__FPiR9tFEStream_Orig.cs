/*
 * Fills a buffer of 32-bit words at A0 from the record whose address is in A1, and leaves in V0
 * the address just past the last word written. A header of two tag/value pairs (tags 0x25 and
 * 0x26) comes from a block pointed to by the word at record offset 0x258, or is all zeros when
 * that word is zero. Then, for each index below the signed 16-bit count at offset 0x252, it calls
 * func_80016374 and appends eleven three-word entries, each holding a tag, the 16-bit counter at
 * record offset 4, and a value; the counter goes up by one per index. A closing 0x25 pair carries
 * the signed value at offset 0x254. Register and memory steps are mirrored into PGXP tracking when
 * Pgxp.CpuTracking is set, while byte loads invalidate the tracked V0 instead.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
	/// <summary>
	/// Works on the shared CpuContext in guest style. Arguments arrive in A0 (output cursor) and A1
	/// (record address). S0 to S4 and RA serve as scratch and are restored before the end. The
	/// result is left in V0 rather than returned from the C# method.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Front_AppendPerpData__FPiR9tFEStream_Orig(CpuContext c, IMemory m) {
		// The cast requires the concrete PSMemory, so any other IMemory implementation throws
		// InvalidCastException here.
		var memory = (PSMemory)m;
		var temp_sp = c.SP;
		// Opens a 0x28-byte frame. Offsets 0x10 through 0x24 hold S0 to S4 and RA, and those same
		// slots are reloaded at the end so the caller sees those registers unchanged.
		c.SP = c.SP - 0x28u;
		// Each PGXP line passes MIPS register numbers (29 is SP, 17 is S1, 18 is S2 and so on)
		// together with the new and old values, so the precision tracker follows the same
		// arithmetic as the register update just before it.
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x28), c.SP, temp_sp);
		memory.WriteU32(c.SP + 0x18u, c.S2);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18u, c.S2);
		// S2 keeps the record address for the whole function because A1 is reused later as the
		// argument to func_80016374.
		c.S2 = c.A1;
		// addiu        $s2, $a1, 0x0
		if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
		memory.WriteU32(c.SP + 0x24u, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x24u, c.RA);
		memory.WriteU32(c.SP + 0x20u, c.S4);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x20u, c.S4);
		memory.WriteU32(c.SP + 0x1Cu, c.S3);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1Cu, c.S3);
		memory.WriteU32(c.SP + 0x14u, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14u, c.S1);
		memory.WriteU32(c.SP + 0x10u, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
		// The word at offset 0x258 is used as an address; a zero value selects the all-zero header
		// in the else branch.
		c.V0 = memory.ReadU32(c.S2 + 0x258u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x258u, c.V0);
		if (c.V0 != 0) {
			// S1 is the output cursor. Each write lands at S1 and only then does S1 step by 4, so
			// after a group S1 points at the last word written, not past it.
			c.S1 = c.A0;
			// addiu        $s1, $a0, 0x0
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
			c.V0 = 0x25u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// Tag 0x25 goes into the very first word at A0.
			memory.WriteU32(c.S1, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
			c.V0 = memory.ReadU32(c.S2 + 0x258u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x258u, c.V0);
			// The zero-extended byte at offset 0xA of the pointed-to block becomes the value
			// paired with tag 0x25.
			c.V0 = memory.ReadU8(c.V0 + 0xAu);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			var temp_s1 = c.S1;
			c.S1 = c.S1 + 0x4u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1);
			memory.WriteU32(c.S1, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
			var temp_s1_2 = c.S1;
			c.S1 = c.S1 + 0x4u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_2);
			c.V0 = 0x26u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU32(c.S1, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
			// The pointer is reloaded rather than kept in a register. The 16-bit value at offset 8
			// of the block is written zero-extended as the value for tag 0x26.
			c.V0 = memory.ReadU32(c.S2 + 0x258u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x258u, c.V0);
			c.V0 = memory.ReadU16(c.V0 + 0x8u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 0x8u, c.V0);
			var temp_s1_3 = c.S1;
			c.S1 = c.S1 + 0x4u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_3);
			memory.WriteU32(c.S1, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
		} else {
			// With no block, the same two tags are written, each paired with 0, so the header is
			// four words on both paths.
			c.S1 = c.A0;
			// addiu        $s1, $a0, 0x0
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
			c.V0 = 0x25u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU32(c.S1, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
			uint temp_s1_4;
			temp_s1_4 = c.S1;
			c.S1 = c.S1 + 0x4u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_4);
			memory.WriteU32(c.S1, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
			uint temp_s1_5;
			temp_s1_5 = c.S1;
			c.S1 = c.S1 + 0x4u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_5);
			c.V0 = 0x26u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			memory.WriteU32(c.S1, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
			uint temp_s1_6;
			temp_s1_6 = c.S1;
			c.S1 = c.S1 + 0x4u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_6);
			memory.WriteU32(c.S1, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
		}
		var temp_s1_7 = c.S1;
		// Steps the cursor past the last header word, so entries start at A0 + 16.
		c.S1 = c.S1 + 0x4u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_7);
		// The index count is sign-extended; zero or a negative value writes no entries and goes
		// straight to the closing pair.
		c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x252u));
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x252u, c.V0);
		if ((int)c.V0 > 0) {
			// S3 is the loop index starting at 0, and S4 holds the constant 1 that two of the
			// entries use as their value.
			c.S3 = 0u;
			// addu         $s3, $zero, $zero
			if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
			c.S4 = 0x1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
			// The body runs once before the first test, which is sound only because the count was
			// already checked to be positive.
			while (true) {
				// Gives the runtime a chance to handle pending interrupts once per index.
				Interrupts.Poll(c, m);
				// A0 becomes 0x80110000 + 0x552C = 0x8011552C, the first argument to
				// func_80016374.
				c.A0 = 0x80110000u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				var temp_s3 = c.S3;
				// Shifting the index left 16 and then arithmetically right 13 sign-extends its low
				// 16 bits and multiplies by 8, selecting an 8-byte slot. For index 3, S0 = S2 +
				// 24, so the loads read record offsets 0x278 and 0x27C.
				c.S0 = c.S3 << 0x10;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 16, c.S0, temp_s3);
				var temp_s0 = c.S0;
				c.S0 = unchecked((uint)((int)c.S0 >> 0xD));
				if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 13, c.S0, temp_s0);
				var temp_s2 = c.S2;
				var temp_s0_2 = c.S0;
				c.S0 = temp_s2 + temp_s0_2;
				if (Pgxp.CpuTracking) PgxpCpu.Add(16, 18, 16, c.S0, temp_s2, temp_s0_2);
				c.A1 = unchecked((uint)(short)memory.ReadU16(c.S0 + 0x260u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 0x260u, c.A1);
				var temp_a0 = c.A0;
				c.A0 = c.A0 + 0x552Cu;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0x552C), c.A0, temp_a0);
				// RA receives the guest return address that a jal would store. func_80016374 is
				// then called directly with A0 and with A1 set to the signed halfword from the
				// index's slot at offset 0x260.
				c.RA = 0x8002A1C4u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				func_80016374(c, m);
				c.V1 = 0x104u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
				// The entries start here: eleven triples of tag, counter and value, 33 words per
				// index.
				memory.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
				var temp_s1_8 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_8);
				var temp_s3_2 = c.S3;
				// The next index is built in A0 and kept shifted left by 16 until the loop test,
				// where shifting it back sign-extends it for a signed comparison.
				c.A0 = c.S3 + 0x1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, unchecked((short)0x1), c.A0, temp_s3_2);
				c.S3 = c.A0;
				// addiu        $s3, $a0, 0x0
				if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
				c.V1 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x4u, c.V1);
				var temp_a0_2 = c.A0;
				c.A0 = c.A0 << 0x10;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, temp_a0_2);
				memory.WriteU32(c.S1, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
				// V0 here is whatever func_80016374 left in V0. The byte one past that address
				// becomes the value of the first entry.
				c.V0 = memory.ReadU8(c.V0 + 0x1u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				var temp_s1_10 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_10);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_11 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_11);
				c.V0 = 0x106u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_12 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_12);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_13 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_13);
				// This value is the constant 1 held in S4.
				memory.WriteU32(c.S1, c.S4);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1, c.S4);
				var temp_s1_14 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_14);
				c.V0 = 0x10Au;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_15 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_15);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				// The byte in the index's slot (offset 0x264 + index × 8) becomes the value of the
				// third entry.
				c.V0 = memory.ReadU8(c.S0 + 0x264u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				var temp_s1_16 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_16);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_17 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_17);
				c.V0 = 0x10Bu;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_18 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_18);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_19 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_19);
				memory.WriteU32(c.S1, 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
				var temp_s1_20 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_20);
				c.V0 = 0x105u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_21 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_21);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_22 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_22);
				// This entry's value is the constant 2.
				c.V0 = 0x2u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_23 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_23);
				c.V0 = 0x118u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_24 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_24);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_25 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_25);
				memory.WriteU32(c.S1, 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
				var temp_s1_26 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_26);
				c.V0 = 0x10Cu;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_27 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_27);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_28 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_28);
				memory.WriteU32(c.S1, c.S4);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1, c.S4);
				var temp_s1_29 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_29);
				c.V0 = 0x125u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_30 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_30);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_31 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_31);
				memory.WriteU32(c.S1, 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
				var temp_s1_32 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_32);
				c.V0 = 0x110u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_33 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_33);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_34 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_34);
				memory.WriteU32(c.S1, 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
				var temp_s1_35 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_35);
				c.V0 = 0x112u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_36 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_36);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_37 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_37);
				memory.WriteU32(c.S1, 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
				var temp_s1_38 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_38);
				c.V0 = 0x10Du;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x4u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_s1_39 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_39);
				memory.WriteU32(c.S1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
				var temp_s1_40 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_40);
				memory.WriteU32(c.S1, 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
				// All eleven entries of this index share the same counter. Only now is it read
				// unsigned, bumped by one and stored back as 16 bits, so 0xFFFF wraps to 0. For
				// example, a counter of 5 with two indices stamps 5 and then 6, and leaves 7.
				c.V0 = memory.ReadU16(c.S2 + 0x4u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x4u, c.V0);
				var temp_a0_3 = c.A0;
				c.A0 = unchecked((uint)((int)c.A0 >> 0x10));
				if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, temp_a0_3);
				var temp_v0 = c.V0;
				c.V0 = c.V0 + 0x1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, temp_v0);
				memory.WriteU16(c.S2 + 0x4u, (ushort)c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 0x4u, c.V0);
				// The count is reloaded on every pass instead of being cached, so the bound is
				// whatever offset 0x252 holds at that moment.
				c.V0 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x252u));
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0x252u, c.V0);
				var temp_a0_4 = c.A0;
				var temp_v0_2 = c.V0;
				c.A0 = (uint)((int)temp_a0_4 < (int)temp_v0_2 ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 4, 2, c.A0, temp_a0_4, temp_v0_2);
				// The cursor advances by 4 inside the loop only when another pass follows. On
				// exit, the step after the loop does it instead, so both paths leave S1 just past
				// the last entry.
				if (c.A0 == 0) break;
				var temp_s1_41 = c.S1;
				c.S1 = c.S1 + 0x4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_41);
			}
			var temp_s1_42 = c.S1;
			c.S1 = c.S1 + 0x4u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_42);
		} else {
			c.S3 = 0u;
			// addu         $s3, $zero, $zero
			if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
		}
		// Closing pair: tag 0x25 followed by the sign-extended value at offset 0x254.
		c.V0 = 0x25u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		memory.WriteU32(c.S1, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
		var temp_s1_43 = c.S1;
		c.S1 = c.S1 + 0x4u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, temp_s1_43);
		c.V1 = unchecked((uint)(short)memory.ReadU16(c.S2 + 0x254u));
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0x254u, c.V1);
		var temp_s1_44 = c.S1;
		// V0 is the address just past the final word. With a count of 2 that is 4 header words, 66
		// entry words and 2 closing words, 72 words in all, so V0 = A0 + 288. With a count of 0 it
		// is A0 + 24.
		c.V0 = c.S1 + 0x4u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, unchecked((short)0x4), c.V0, temp_s1_44);
		memory.WriteU32(c.S1, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
		// Restores RA and S0 to S4 from the frame and then pops it, leaving V0 untouched as the
		// result.
		c.RA = memory.ReadU32(c.SP + 0x24u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x24u, c.RA);
		c.S4 = memory.ReadU32(c.SP + 0x20u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x20u, c.S4);
		c.S3 = memory.ReadU32(c.SP + 0x1Cu);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1Cu, c.S3);
		c.S2 = memory.ReadU32(c.SP + 0x18u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18u, c.S2);
		c.S1 = memory.ReadU32(c.SP + 0x14u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14u, c.S1);
		c.S0 = memory.ReadU32(c.SP + 0x10u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
		var temp_sp_2 = c.SP;
		c.SP = c.SP + 0x28u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, temp_sp_2);
	}
	
}
