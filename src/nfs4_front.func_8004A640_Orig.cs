/*
 * Merges values from an array of 160-byte records (base in A0, count in the low 16 bits of A1)
 * into a 360-byte buffer of 20-byte entries that is passed to
 * Stattool_GetRecords__FsP13tRecordBuffer. It reserves four working buffers through reservememadr,
 * builds a slot table that orders the records by their word at offset 60, and picks a window start
 * of entry 1 or 9 from Front_GetLapsForType__Fv. For each record that passes the car and flag
 * tests, it stages a new entry as the window's eighth entry, has func_8004AD40 produce an order
 * over the eight entries, rewrites the window in that order and notes the record's position in a
 * rank array on the stack. If anything was staged, the buffer and a 340-byte slot chosen by the
 * raced track go to blockmove. Records with a rank then get a name check against the window, and
 * all four buffers are handed to purgememadr.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;
public static partial class nfs4_front {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004A640_Orig(CpuContext c, IMemory m) {
		PSMemory psMemory = (PSMemory)m;
		uint __saved_sp = c.SP;
		// Frame layout used below: SP+16 holds eight candidate words, SP+48 eight halfword order
		// values from func_8004AD40, and SP+64..83 one staged 20-byte entry. SP+88 holds two rank
		// words, SP+96 the record count, SP+104 the staged flag, SP+112 the window start and
		// SP+120 the found position. SP+128/132/136 hold buffer pointers, and SP+144..183 the
		// saved registers.
		c.SP -= 184;
		// Every Pgxp.CpuTracking block repeats the operation just performed into PgxpCpu, passing
		// register numbers, the result and the prior operand values; the same pattern follows
		// nearly every line below.
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -184, c.SP, __saved_sp); }
		psMemory.WriteU32(((c.SP + 168) + 0), c.S6);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, ((c.SP + 168) + 0), c.S6); }
		// S6 starts at 0 and is set to 1 only when a record passes the flag test in the main loop.
		// Both staging arms clear it again at once, so it acts as a per-record gate.
		c.S6 = 0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
		psMemory.WriteU32(((c.SP + 176) + 0), c.FP);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, ((c.SP + 176) + 0), c.FP); }
		// FP holds 20, the byte size of one entry in the S7 buffer, and is used as a size and
		// multiplier until the final loop reloads FP with the window start.
		c.FP = 20;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
		psMemory.WriteU32(((c.SP + 148) + 0), c.S1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, ((c.SP + 148) + 0), c.S1); }
		c.S1 = c.S6;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 22, c.S1); }
		uint __saved_sp_1 = c.SP;
		// V1 points at the two rank words at SP+88; the loop below zeroes them, so a rank read at
		// the end is nonzero only if the main loop found the record in the ordered window.
		c.V1 = c.SP + 88;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 88, c.V1, __saved_sp_1); }
		psMemory.WriteU32(((c.SP + 180) + 0), c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, ((c.SP + 180) + 0), c.RA); }
		psMemory.WriteU32(((c.SP + 172) + 0), c.S7);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, ((c.SP + 172) + 0), c.S7); }
		psMemory.WriteU32(((c.SP + 164) + 0), c.S5);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, ((c.SP + 164) + 0), c.S5); }
		psMemory.WriteU32(((c.SP + 160) + 0), c.S4);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, ((c.SP + 160) + 0), c.S4); }
		psMemory.WriteU32(((c.SP + 156) + 0), c.S3);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, ((c.SP + 156) + 0), c.S3); }
		psMemory.WriteU32(((c.SP + 152) + 0), c.S2);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, ((c.SP + 152) + 0), c.S2); }
		psMemory.WriteU32(((c.SP + 144) + 0), c.S0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, ((c.SP + 144) + 0), c.S0); }
		// A0 is spilled to the caller's argument slot at SP+184 so the record base can be reloaded
		// after each call overwrites A0.
		psMemory.WriteU32(((c.SP + 184) + 0), c.A0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, ((c.SP + 184) + 0), c.A0); }
		// Only the low 16 bits of the count are kept, and every later read sign-extends them. A
		// count of 0x8000 or more therefore reads back negative, and the count > 0 tests skip both
		// record loops.
		psMemory.WriteU16(((c.SP + 96) + 0), (ushort)c.A1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, ((c.SP + 96) + 0), c.A1); }
		// The staged flag starts at 0 and becomes 1 once any entry is written into the window; it
		// decides whether blockmove runs after the main loop.
		psMemory.WriteU32(((c.SP + 104) + 0), 0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, ((c.SP + 104) + 0), 0); }
		// The position halfword starts at 0. The scan after func_8004AD40 sets it to one more than
		// the index where value 7 appears, so it keeps its old value when 7 is absent.
		psMemory.WriteU16(((c.SP + 120) + 0), (ushort)0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, ((c.SP + 120) + 0), 0); }
		uint __saved_s1 = c.S1;
		c.V0 = c.S1 << 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1); }

		do {
			Interrupts.Poll(c, m);
			uint __saved_v0_1 = c.V0;
			// Shifting left 16 and then arithmetically right 14 turns the counter into a 16-bit
			// signed value times 4. The <<16 then >>16 or >>15 pairs throughout this method
			// sign-extend loop counters the same way.
			c.V0 = (uint)((int)c.V0 >> 14);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, __saved_v0_1); }
			uint __saved_v1_1 = c.V1;
			uint __saved_v0_2 = c.V0;
			c.V0 = __saved_v1_1 + __saved_v0_2;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, __saved_v1_1, __saved_v0_2); }
			psMemory.WriteU32((c.V0 + 0), 0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, ((c.V0 + 0)), 0); }
			uint __saved_s1_1 = c.S1;
			c.V0 = c.S1 + 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, __saved_s1_1); }
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
			uint __saved_v0_3 = c.V0;
			c.V0 = c.V0 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __saved_v0_3); }
			uint __saved_v0_4 = c.V0;
			c.V0 = (uint)((int)c.V0 >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __saved_v0_4); }
			uint __saved_v0_5 = c.V0;
			// The loop stops once S1 reaches 2, after both rank words at SP+88 and SP+92 are zero.
			c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 2, c.V0, __saved_v0_5); }
			if (c.V0 == 0) {
				break;
			}
			uint __saved_s1_2 = c.S1;
			c.V0 = c.S1 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_2); }
		} while (true);
		uint __saved_s1_3 = c.S1;
		c.V0 = c.S1 << 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_3); }
		// Each reservememadr call below gets an address built from this same upper half plus an
		// offset (9352, 9364, 9376, 9388), a byte size in A1 and 16 in A2; the pointer returned in
		// V0 is kept for later use.
		c.A0 = 2147549184;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
		uint __saved_a0 = c.A0;
		c.A0 = c.A0 + 9352;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 9352, c.A0, __saved_a0); }
		uint __saved_fp = c.FP;
		// S0 = 20 << 3 = 160, then A1 = (160 + 20) << 1 = 360, so the first buffer holds 18
		// entries of 20 bytes. S0 keeps 160 as the size for the fourth reservation.
		c.S0 = c.FP << 3;
		if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 30, 3, c.S0, __saved_fp); }
		uint __saved_s0 = c.S0;
		uint __saved_fp_1 = c.FP;
		c.A1 = (c.S0 + c.FP);
		if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 16, 30, c.A1, __saved_s0, __saved_fp_1); }
		uint __saved_a1 = c.A1;
		c.A1 = c.A1 << 1;
		if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 1, c.A1, __saved_a1); }
		c.A2 = 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
		// RA is loaded with a constant before each call, so the callee sees that return address
		// value; control returns here through the normal C# call.
		c.RA = 2147788500;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		nfs4_nfs4.reservememadr(c, m);
		c.A0 = 2147549184;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
		uint __saved_a0_1 = c.A0;
		c.A0 = c.A0 + 9364;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 9364, c.A0, __saved_a0_1); }
		c.A2 = 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
		c.T0 = psMemory.ReadU16(((c.SP + 96) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, ((c.SP + 96) + 0), c.T0); }
		// The first buffer pointer is taken from V0 only after the call returns and stays in S7
		// for the whole method; all window and entry addresses are computed from it.
		c.S7 = c.V0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 2, c.S7); }
		uint __saved_t0 = c.T0;
		c.V1 = c.T0 << 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 8, 16, c.V1, __saved_t0); }
		uint __saved_v1_2 = c.V1;
		// S2 becomes the sign-extended record count. The second buffer gets count*4 bytes and the
		// third count*2, one halfword per record; for example, a count of 6 gives 24 and 12 bytes.
		c.S2 = (uint)((int)c.V1 >> 16);
		if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 3, 16, c.S2, __saved_v1_2); }
		uint __saved_s2 = c.S2;
		c.A1 = c.S2 << 2;
		if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 18, 2, c.A1, __saved_s2); }
		c.RA = 2147788536;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		nfs4_nfs4.reservememadr(c, m);
		c.A0 = 2147549184;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
		uint __saved_a0_2 = c.A0;
		c.A0 = c.A0 + 9376;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 9376, c.A0, __saved_a0_2); }
		uint __saved_s2_1 = c.S2;
		c.A1 = c.S2 << 1;
		if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 18, 1, c.A1, __saved_s2_1); }
		c.A2 = 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
		// The second buffer's pointer is parked at SP+132; after this it is only read back to be
		// passed to purgememadr at the end.
		psMemory.WriteU32(((c.SP + 132) + 0), c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.SP + 132) + 0), c.V0); }
		c.RA = 2147788560;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		nfs4_nfs4.reservememadr(c, m);
		c.A0 = 2147549184;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
		uint __saved_a0_3 = c.A0;
		c.A0 = c.A0 + 9388;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 9388, c.A0, __saved_a0_3); }
		// The fourth reservation asks for 160 bytes, the size of one eight-entry window, and the
		// main loop uses it as a copy of the window while reordering.
		c.A1 = c.S0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
		c.A2 = 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
		// The third buffer (SP+136) becomes the slot table of halfword record indices that the
		// main loop walks in slot order.
		psMemory.WriteU32(((c.SP + 136) + 0), c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.SP + 136) + 0), c.V0); }
		c.RA = 2147788584;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		nfs4_nfs4.reservememadr(c, m);
		c.S1 = 0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
		// Both arms store the fourth pointer at SP+128; only a positive count fills the slot
		// table, with S1 running from 0 to count-1.
		if ((int)c.S2 <= 0) {
			psMemory.WriteU32(((c.SP + 128) + 0), c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.SP + 128) + 0), c.V0); }
		} else {
			psMemory.WriteU32(((c.SP + 128) + 0), c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.SP + 128) + 0), c.V0); }
			c.A1 = c.S2;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
			uint __saved_s1_4 = c.S1;
			c.V1 = c.S1 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 17, 16, c.V1, __saved_s1_4); }
			do {
				Interrupts.Poll(c, m);
				uint __saved_v1_3 = c.V1;
				c.V1 = (uint)((int)c.V1 >> 16);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, __saved_v1_3); }
				uint __saved_v1_4 = c.V1;
				// The record address is base + S1*160, computed as ((S1<<2)+S1)<<5; for example,
				// S1 = 2 gives base+320. The word at offset 60 of that record is read next.
				c.V0 = c.V1 << 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, __saved_v1_4); }
				uint __saved_v0_6 = c.V0;
				uint __saved_v1_5 = c.V1;
				c.V0 = (c.V0 + c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __saved_v0_6, __saved_v1_5); }
				c.T1 = psMemory.ReadU32(((c.SP + 184) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, ((c.SP + 184) + 0), c.T1); }
				uint __saved_v0_7 = c.V0;
				c.V0 = c.V0 << 5;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, __saved_v0_7); }
				uint __saved_v0_8 = c.V0;
				uint __saved_t1 = c.T1;
				c.V0 = (c.V0 + c.T1);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, __saved_v0_8, __saved_t1); }
				c.V0 = psMemory.ReadU32(((c.V0 + 60) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ((c.V0 + 60) + 0), c.V0); }
				c.T2 = psMemory.ReadU32(((c.SP + 136) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, ((c.SP + 136) + 0), c.T2); }
				uint __saved_v0_9 = c.V0;
				c.V0 = c.V0 << 1;
				// With k the record's word at +60, the halfword at table + 2k - 2, which is slot
				// k-1, receives this record's index. A record whose word is 1 lands in slot 0, so
				// these words decide the order in which the main loop visits records.
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __saved_v0_9); }
				uint __saved_v0_10 = c.V0;
				uint __saved_t2 = c.T2;
				c.V0 = (c.V0 + c.T2);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, __saved_v0_10, __saved_t2); }
				psMemory.WriteU16(((c.V0 - 2) + 0), (ushort)c.S1);
				if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, ((c.V0 - 2) + 0), c.S1); }
				uint __saved_s1_5 = c.S1;
				c.V0 = c.S1 + 1;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, __saved_s1_5); }
				c.S1 = c.V0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
				uint __saved_v0_11 = c.V0;
				c.V0 = c.V0 << 16;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __saved_v0_11); }
				uint __saved_v0_12 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 16);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __saved_v0_12); }
				uint __saved_v0_13 = c.V0;
				uint __saved_a1_1 = c.A1;
				// A1 was loaded with the count before the loop, so the loop ends once S1 reaches
				// the count.
				c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, __saved_v0_13, __saved_a1_1); }
				if (c.V0 == 0) {
					break;
				}
				uint __saved_s1_6 = c.S1;
				c.V1 = c.S1 << 16;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 17, 16, c.V1, __saved_s1_6); }
			} while (true);
			uint __saved_s1_7 = c.S1;
			c.V1 = c.S1 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 17, 16, c.V1, __saved_s1_7); }
		}
		c.RA = 2147788684;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		// The sign-extended result of Front_GetTrackRaced__Fv and the S7 buffer are passed to
		// Stattool_GetRecords__FsP13tRecordBuffer before any window work is done on S7.
		Front_GetTrackRaced__Fv(c, m);
		uint __saved_v0_14 = c.V0;
		c.V0 = c.V0 << 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __saved_v0_14); }
		uint __saved_v0_15 = c.V0;
		c.A0 = (uint)((int)c.V0 >> 16);
		if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, __saved_v0_15); }
		c.A1 = c.S7;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 23, c.A1); }
		c.RA = 2147788700;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		Stattool_GetRecords__FsP13tRecordBuffer(c, m);
		c.RA = 2147788708;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		Front_GetLapsForType__Fv(c, m);
		c.T3 = 9;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(11, c.T3); }
		c.V1 = 2;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
		// The window start halfword at SP+112 is 1 when Front_GetLapsForType__Fv returns 2 and 9
		// otherwise; the 2 case writes 9 and then overwrites it. The window covers entries
		// start..start+7, either 1..8 or 9..16, inside the 18 entries.
		if (c.V0 != c.V1) {
			psMemory.WriteU16(((c.SP + 112) + 0), (ushort)c.T3);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(11, ((c.SP + 112) + 0), c.T3); }
		} else {
			psMemory.WriteU16(((c.SP + 112) + 0), (ushort)c.T3);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(11, ((c.SP + 112) + 0), c.T3); }
			c.T0 = 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
			psMemory.WriteU16(((c.SP + 112) + 0), (ushort)c.T0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, ((c.SP + 112) + 0), c.T0); }
		}
		c.T1 = psMemory.ReadU16(((c.SP + 96) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(9, ((c.SP + 96) + 0), c.T1); }

		uint __saved_t1_1 = c.T1;
		c.V0 = c.T1 << 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 16, c.V0, __saved_t1_1); }
		// The count is tested as a signed 16-bit value, and zero or negative skips the main loop;
		// S3 is 0 on both paths.
		if ((int)c.V0 <= 0) {
			c.S3 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
		} else {
			c.S3 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
			c.T2 = psMemory.ReadU16(((c.SP + 112) + 0));
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, ((c.SP + 112) + 0), c.T2); }
			uint __saved_sp_2 = c.SP;
			// S4 points at the eight order halfwords at SP+48 that func_8004AD40 writes and the
			// scans below read.
			c.S4 = c.SP + 48;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 29, 48, c.S4, __saved_sp_2); }
			c.S2 = c.T2;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 10, c.S2); }
			uint __saved_s2_2 = c.S2;
			c.V0 = c.S2 << 2;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 2, c.V0, __saved_s2_2); }
			uint __saved_v0_16 = c.V0;
			uint __saved_s2_3 = c.S2;
			c.V0 = (c.V0 + c.S2);
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, __saved_v0_16, __saved_s2_3); }
			uint __saved_v0_17 = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __saved_v0_17); }
			uint __saved_v0_18 = c.V0;
			uint __saved_s7 = c.S7;
			// S5 = S7 + start*20, computed as ((start<<2)+start)<<2, which is 180 for start 9 and
			// 20 for start 1. It addresses the window's first entry, and S5+140..159 is entry
			// start+7, where new values are staged.
			c.S5 = (c.V0 + c.S7);
			if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 2, 23, c.S5, __saved_v0_18, __saved_s7); }
			uint __saved_s3 = c.S3;
			c.V0 = c.S3 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, __saved_s3); }
			// The main loop visits slots S3 = 0..count-1. Each pass reads a record index from the
			// slot table and finds that record at base + index*160.
			do {
				Interrupts.Poll(c, m);
				uint __saved_v0_19 = c.V0;
				c.V0 = (uint)((int)c.V0 >> 15);
				if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, __saved_v0_19); }
				c.T3 = psMemory.ReadU32(((c.SP + 136) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, ((c.SP + 136) + 0), c.T3); }
				c.A0 = 2148597760;
				if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
				uint __saved_v0_20 = c.V0;
				uint __saved_t3 = c.T3;
				// S0 keeps the address of this slot's table entry because the index is read from
				// it again in the branches below.
				c.S0 = c.V0 + c.T3;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 11, c.S0, __saved_v0_20, __saved_t3); }
				c.V1 = (uint)(short)psMemory.ReadU16(((c.S0 + 0) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, ((c.S0 + 0) + 0), c.V1); }
				c.T0 = psMemory.ReadU32(((c.SP + 184) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, ((c.SP + 184) + 0), c.T0); }
				uint __saved_v1_6 = c.V1;
				c.V0 = c.V1 << 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, __saved_v1_6); }
				uint __saved_v0_21 = c.V0;
				uint __saved_v1_7 = c.V1;
				c.V0 = (c.V0 + c.V1);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __saved_v0_21, __saved_v1_7); }
				uint __saved_v0_22 = c.V0;
				c.V0 = c.V0 << 5;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, __saved_v0_22); }
				uint __saved_v0_23 = c.V0;
				uint __saved_t0_1 = c.T0;
				c.V0 = (c.V0 + c.T0);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, __saved_v0_23, __saved_t0_1); }
				// The halfword at record+96 and a fixed address with offset 21804 go to
				// GetCarFromSimID__11tCarManagers; the returned pointer is kept in A2 and read at
				// +2 here and at +0 when staging.
				c.A1 = (uint)(short)psMemory.ReadU16(((c.V0 + 96) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, ((c.V0 + 96) + 0), c.A1); }
				uint __saved_a0_4 = c.A0;
				c.A0 = c.A0 + 21804;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 21804, c.A0, __saved_a0_4); }
				c.RA = 2147788836;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
				GetCarFromSimID__11tCarManagers(c, m);
				c.A2 = c.V0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
				c.V0 = psMemory.ReadU8(((c.A2 + 2) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
				uint __saved_v0_24 = c.V0;
				c.V0 = c.V0 - 7;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -7, c.V0, __saved_v0_24); }
				uint __saved_v0_25 = c.V0;
				// (byte - 7) compared unsigned below 2 is true only for bytes 7 and 8, and such
				// records are skipped with V0 = S3+1. A byte of 6 wraps to 0xFFFFFFFF and fails
				// the test.
				c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, __saved_v0_25); }
				if (c.V0 != 0) {
					uint __saved_s3_1 = c.S3;
					c.V0 = c.S3 + 1;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, __saved_s3_1); }
				} else {
					uint __saved_s3_2 = c.S3;
					c.V0 = c.S3 + 1;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, __saved_s3_2); }
					c.V0 = 2148597760;
					if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
					// A global byte at offset 22715 chooses the path. Below 3, every record goes
					// on to the flag test; at 3 or more, a record goes on only if its index equals
					// the global word at offset 17600.
					c.V0 = psMemory.ReadU8(((c.V0 + 22715) + 0));
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
					uint __saved_v0_26 = c.V0;
					c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 3, c.V0, __saved_v0_26); }
					bool checkRecordFlags;
					if (c.V0 == 0) {
						c.V0 = 2148597760;
						if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
						c.V1 = (uint)(short)psMemory.ReadU16(((c.S0 + 0) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, ((c.S0 + 0) + 0), c.V1); }
						c.V0 = psMemory.ReadU32(((c.V0 + 17600) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ((c.V0 + 17600) + 0), c.V0); }
						// On a mismatch, V0 is set to 1 and the flag test is skipped, so S6 stays
						// 0 and the record is not staged.
						if (c.V1 != c.V0) {
							c.V0 = 1;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							checkRecordFlags = false;
						} else {
							c.V0 = 1;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							uint __saved_v1_8 = c.V1;
							c.V0 = c.V1 << 2;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, __saved_v1_8); }
							uint __saved_v0_27 = c.V0;
							uint __saved_v1_9 = c.V1;
							c.V0 = (c.V0 + c.V1);
							if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __saved_v0_27, __saved_v1_9); }
							c.T3 = psMemory.ReadU32(((c.SP + 184) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, ((c.SP + 184) + 0), c.T3); }
							uint __saved_v0_28 = c.V0;
							c.V0 = c.V0 << 5;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, __saved_v0_28); }
							uint __saved_v0_29 = c.V0;
							uint __saved_t3_1 = c.T3;
							c.V1 = (c.V0 + c.T3);
							if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 11, c.V1, __saved_v0_29, __saved_t3_1); }
							checkRecordFlags = true;
						}
					} else {
						// This path and the matching-index path both leave V1 = base + index*160
						// for the flag test.
						c.V0 = 2148597760;
						if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
						c.V0 = (uint)(short)psMemory.ReadU16(((c.S0 + 0) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, ((c.S0 + 0) + 0), c.V0); }
						c.T1 = psMemory.ReadU32(((c.SP + 184) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, ((c.SP + 184) + 0), c.T1); }
						uint __saved_v0_30 = c.V0;
						c.V1 = c.V0 << 2;
						if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, __saved_v0_30); }
						uint __saved_v1_10 = c.V1;
						uint __saved_v0_31 = c.V0;
						c.V1 = (c.V1 + c.V0);
						if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __saved_v1_10, __saved_v0_31); }
						uint __saved_v1_11 = c.V1;
						c.V1 = c.V1 << 5;
						if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 5, c.V1, __saved_v1_11); }
						uint __saved_v1_12 = c.V1;
						uint __saved_t1_2 = c.T1;
						c.V1 = (c.V1 + c.T1);
						if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 9, c.V1, __saved_v1_12, __saved_t1_2); }
						checkRecordFlags = true;
					}
					if (checkRecordFlags) {
						c.V0 = psMemory.ReadU32(((c.V1 + 108) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ((c.V1 + 108) + 0), c.V0); }
						uint __saved_v0_32 = c.V0;
						// A record passes only if bit value 4 of its word at +108 is set and its
						// word at +128 equals 2, which sets S6 to 1. Every path leaves V0 = 1, so
						// the test at 454 amounts to S6 == 1.
						c.V0 = c.V0 & 4;
						if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 4, c.V0, __saved_v0_32); }
						if (c.V0 == 0) {
							c.V0 = 2;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							c.V0 = 1;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
						} else {
							c.V0 = 2;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							c.V1 = psMemory.ReadU32(((c.V1 + 128) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ((c.V1 + 128) + 0), c.V1); }
							if (c.V1 != c.V0) {
								c.V0 = 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							} else {
								c.V0 = 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
								c.S6 = 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
								c.V0 = 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							}
						}
					}
					if (c.S6 != c.V0) {
						uint __saved_s3_3 = c.S3;
						c.V0 = c.S3 + 1;
						if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, __saved_s3_3); }
					} else {
						uint __saved_s3_4 = c.S3;
						c.V0 = c.S3 + 1;
						if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, __saved_s3_4); }
						uint __saved_s3_5 = c.S3;
						c.V0 = c.S3 << 16;
						if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, __saved_s3_5); }
						uint __saved_v0_33 = c.V0;
						c.V0 = (uint)((int)c.V0 >> 15);
						if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, __saved_v0_33); }
						c.T0 = psMemory.ReadU32(((c.SP + 136) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, ((c.SP + 136) + 0), c.T0); }
						c.T1 = psMemory.ReadU32(((c.SP + 184) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, ((c.SP + 184) + 0), c.T1); }
						uint __saved_v0_34 = c.V0;
						uint __saved_t0_2 = c.T0;
						// A1 keeps the slot table address so the record index can be reread during
						// staging.
						c.A1 = (c.V0 + c.T0);
						if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 2, 8, c.A1, __saved_v0_34, __saved_t0_2); }
						c.V1 = (uint)(short)psMemory.ReadU16(((c.A1 + 0) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, ((c.A1 + 0) + 0), c.V1); }
						// A0 is the word at S5+152, which is offset 12 of window entry start+7,
						// and V1 is the record's word at +136.
						c.A0 = psMemory.ReadU32(((c.S5 + 152) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ((c.S5 + 152) + 0), c.A0); }
						uint __saved_v1_13 = c.V1;
						c.V0 = c.V1 << 2;
						if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, __saved_v1_13); }
						uint __saved_v0_35 = c.V0;
						uint __saved_v1_14 = c.V1;
						c.V0 = (c.V0 + c.V1);
						if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __saved_v0_35, __saved_v1_14); }
						uint __saved_v0_36 = c.V0;
						c.V0 = c.V0 << 5;
						if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, __saved_v0_36); }
						uint __saved_v0_37 = c.V0;
						uint __saved_t1_3 = c.T1;
						c.V0 = (c.V0 + c.T1);
						if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, __saved_v0_37, __saved_t1_3); }
						c.V1 = psMemory.ReadU32(((c.V0 + 136) + 0));
						if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ((c.V0 + 136) + 0), c.V1); }
						uint __saved_a0_5 = c.A0;
						uint __saved_v1_15 = c.V1;
						c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0);
						if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 3, c.V0, __saved_a0_5, __saved_v1_15); }
						bool storeRecord = true;
						// The record is staged when A0 >= V1 (signed), or when A0 is 0 and V1 > 0.
						// For example, 5000 against 4800 stages, 0 against 4800 stages, 4000
						// against 4800 does not, and 0 against 0 stages. S6 is cleared on every
						// path so the next record starts from 0.
						if (c.V0 == 0) {
							c.S6 = 0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
						} else {
							c.S6 = 0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
							if (c.A0 != 0) {
								uint __saved_s3_6 = c.S3;
								c.V0 = c.S3 + 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, __saved_s3_6); }
								storeRecord = false;
							} else {
								uint __saved_s3_7 = c.S3;
								c.V0 = c.S3 + 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, __saved_s3_7); }
								if ((int)c.V1 <= 0) {
									storeRecord = false;
								}
							}
						}
						if (storeRecord) {
							// The staging area gets the record's +136 word at +76, the signed byte
							// at the car pointer's offset 0 at +72 and the record's +156 word at
							// +80. Its +64 and +68 words are filled only later by func_800E6714,
							// so this first copy carries whatever the frame holds there.
							psMemory.WriteU32(((c.SP + 76) + 0), c.V1);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, ((c.SP + 76) + 0), c.V1); }
							c.V0 = (uint)(sbyte)psMemory.ReadU8((c.A2 + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
							c.T3 = psMemory.ReadU32(((c.SP + 184) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, ((c.SP + 184) + 0), c.T3); }
							// S1 is loaded with the window start, the first entry index for the
							// candidate loop.
							c.S1 = psMemory.ReadU16(((c.SP + 112) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lh(17, ((c.SP + 112) + 0), c.S1); }
							psMemory.WriteU32(((c.SP + 72) + 0), c.V0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.SP + 72) + 0), c.V0); }
							c.V1 = (uint)(short)psMemory.ReadU16(((c.A1 + 0) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, ((c.A1 + 0) + 0), c.V1); }
							c.T2 = 1;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
							// The staged flag at SP+104 becomes 1, which later makes blockmove
							// run.
							psMemory.WriteU32(((c.SP + 104) + 0), c.T2);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, ((c.SP + 104) + 0), c.T2); }
							uint __saved_v1_16 = c.V1;
							c.V0 = c.V1 << 2;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, __saved_v1_16); }
							uint __saved_v0_38 = c.V0;
							uint __saved_v1_17 = c.V1;
							c.V0 = (c.V0 + c.V1);
							if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __saved_v0_38, __saved_v1_17); }
							uint __saved_v0_39 = c.V0;
							c.V0 = c.V0 << 5;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, __saved_v0_39); }
							uint __saved_v0_40 = c.V0;
							uint __saved_t3_2 = c.T3;
							c.V0 = (c.V0 + c.T3);
							if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 11, c.V0, __saved_v0_40, __saved_t3_2); }
							c.V0 = psMemory.ReadU32(((c.V0 + 156) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ((c.V0 + 156) + 0), c.V0); }
							uint __saved_s2_4 = c.S2;
							c.V1 = c.S2 + 8;
							if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 18, 8, c.V1, __saved_s2_4); }
							psMemory.WriteU32(((c.SP + 80) + 0), c.V0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.SP + 80) + 0), c.V0); }
							uint __saved_s2_5 = c.S2;
							uint __saved_v1_18 = c.V1;
							// S2 < S2+8 holds for a start of 1 or 9, so the arm containing the
							// candidate loop runs and A2 carries the bound start+8.
							c.V0 = (uint)((int)c.S2 < (int)c.V1 ? 1 : 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 3, c.V0, __saved_s2_5, __saved_v1_18); }
							c.T0 = psMemory.ReadU32(((c.SP + 64) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, ((c.SP + 64) + 0), c.T0); }
							c.T1 = psMemory.ReadU32(((c.SP + 68) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, ((c.SP + 68) + 0), c.T1); }
							c.T2 = psMemory.ReadU32(((c.SP + 72) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, ((c.SP + 72) + 0), c.T2); }
							c.T3 = psMemory.ReadU32(((c.SP + 76) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, ((c.SP + 76) + 0), c.T3); }
							// The staged 20 bytes are copied into entry start+7, so the eighth
							// window entry already holds the new values when candidates are
							// gathered.
							psMemory.WriteU32(((c.S5 + 140) + 0), c.T0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, ((c.S5 + 140) + 0), c.T0); }
							psMemory.WriteU32(((c.S5 + 144) + 0), c.T1);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, ((c.S5 + 144) + 0), c.T1); }
							psMemory.WriteU32(((c.S5 + 148) + 0), c.T2);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, ((c.S5 + 148) + 0), c.T2); }
							psMemory.WriteU32(((c.S5 + 152) + 0), c.T3);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, ((c.S5 + 152) + 0), c.T3); }
							c.T0 = psMemory.ReadU32(((c.SP + 80) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, ((c.SP + 80) + 0), c.T0); }
							psMemory.WriteU32(((c.S5 + 156) + 0), c.T0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, ((c.S5 + 156) + 0), c.T0); }
							if (c.V0 == 0) {
								uint __saved_sp_3 = c.SP;
								c.A3 = c.SP + 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 16, c.A3, __saved_sp_3); }
							} else {
								uint __saved_sp_4 = c.SP;
								c.A3 = c.SP + 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 16, c.A3, __saved_sp_4); }
								c.A2 = c.V1;
								if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 3, c.A2); }
								uint __saved_s1_8 = c.S1;
								c.V0 = c.S1 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_8); }
								do {
									Interrupts.Poll(c, m);
									uint __saved_v0_41 = c.V0;
									c.A0 = (uint)((int)c.V0 >> 16);
									if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, __saved_v0_41); }
									uint __saved_a0_6 = c.A0;
									uint __saved_s2_6 = c.S2;
									// Candidate slot SP+16 + (S1-start)*4 receives the word at S7
									// + S1*20 + 12. For S1 = start+7 this is the word just staged
									// at S5+152.
									c.V1 = (__saved_a0_6 - __saved_s2_6);
									if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 4, 18, c.V1, __saved_a0_6, __saved_s2_6); }
									uint __saved_v1_19 = c.V1;
									c.V1 = c.V1 << 2;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, __saved_v1_19); }
									uint __saved_a0_7 = c.A0;
									c.V0 = c.A0 << 2;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, __saved_a0_7); }
									uint __saved_v0_42 = c.V0;
									uint __saved_a0_8 = c.A0;
									c.V0 = (c.V0 + c.A0);
									if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, __saved_v0_42, __saved_a0_8); }
									uint __saved_v0_43 = c.V0;
									c.V0 = c.V0 << 2;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __saved_v0_43); }
									uint __saved_v0_44 = c.V0;
									uint __saved_s7_1 = c.S7;
									c.V0 = (c.V0 + c.S7);
									if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 23, c.V0, __saved_v0_44, __saved_s7_1); }
									c.V0 = psMemory.ReadU32(((c.V0 + 12) + 0));
									if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ((c.V0 + 12) + 0), c.V0); }
									uint __saved_a3 = c.A3;
									uint __saved_v1_20 = c.V1;
									c.A1 = (__saved_a3 + __saved_v1_20);
									if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 7, 3, c.A1, __saved_a3, __saved_v1_20); }
									// A zero word is replaced by (S1+1)*144000, computed as *5,
									// then *15 by x*16-x twice, then <<7. For example, S1 = 9
									// gives 10, 50, 750, 11250 and then 1440000.
									if (c.V0 != 0) {
										psMemory.WriteU32((c.A1 + 0), c.V0);
										if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.A1 + 0)), c.V0); }
									} else {
										psMemory.WriteU32((c.A1 + 0), c.V0);
										if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.A1 + 0)), c.V0); }
										uint __saved_a0_9 = c.A0;
										c.V1 = c.A0 + 1;
										if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, 1, c.V1, __saved_a0_9); }
										uint __saved_v1_21 = c.V1;
										c.V0 = c.V1 << 2;
										if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, __saved_v1_21); }
										uint __saved_v0_45 = c.V0;
										uint __saved_v1_22 = c.V1;
										c.V0 = (c.V0 + c.V1);
										if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __saved_v0_45, __saved_v1_22); }
										uint __saved_v0_46 = c.V0;
										c.V1 = c.V0 << 4;
										if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, __saved_v0_46); }
										uint __saved_v1_23 = c.V1;
										uint __saved_v0_47 = c.V0;
										c.V1 = (__saved_v1_23 - __saved_v0_47);
										if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __saved_v1_23, __saved_v0_47); }
										uint __saved_v1_24 = c.V1;
										c.V0 = c.V1 << 4;
										if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, __saved_v1_24); }
										uint __saved_v0_48 = c.V0;
										uint __saved_v1_25 = c.V1;
										c.V0 = (__saved_v0_48 - __saved_v1_25);
										if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __saved_v0_48, __saved_v1_25); }
										uint __saved_v0_49 = c.V0;
										c.V0 = c.V0 << 7;
										if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 7, c.V0, __saved_v0_49); }
										psMemory.WriteU32((c.A1 + 0), c.V0);
										if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.A1 + 0)), c.V0); }
									}
									uint __saved_s1_9 = c.S1;
									c.V0 = c.S1 + 1;
									if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, __saved_s1_9); }
									c.S1 = c.V0;
									if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
									uint __saved_v0_50 = c.V0;
									c.V0 = c.V0 << 16;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __saved_v0_50); }
									uint __saved_v0_51 = c.V0;
									c.V0 = (uint)((int)c.V0 >> 16);
									if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __saved_v0_51); }
									uint __saved_v0_52 = c.V0;
									uint __saved_a2_1 = c.A2;
									// The loop ends when S1 reaches start+8, after exactly eight
									// candidates.
									c.V0 = (uint)((int)c.V0 < (int)c.A2 ? 1 : 0);
									if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 6, c.V0, __saved_v0_52, __saved_a2_1); }
									if (c.V0 == 0) {
										break;
									}
									uint __saved_s1_10 = c.S1;
									c.V0 = c.S1 << 16;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_10); }
								} while (true);
								uint __saved_s1_11 = c.S1;
								c.V0 = c.S1 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_11); }
							}
							c.A0 = 8;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
							uint __saved_sp_5 = c.SP;
							c.A1 = c.SP + 16;
							if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, __saved_sp_5); }
							uint __saved_sp_6 = c.SP;
							c.A2 = c.SP + 48;
							if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 48, c.A2, __saved_sp_6); }
							c.RA = 2147789360;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
							// func_8004AD40 is called with 8, the candidates at SP+16 and the
							// output area at SP+48. The code below reads eight halfwords there as
							// candidate positions 0..7, where 7 is the staged entry.
							func_8004AD40(c, m);
							c.S1 = 0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
							c.V1 = 7;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
							uint __saved_s1_12 = c.S1;
							c.V0 = c.S1 << 16;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_12); }
							// This scan looks for value 7 and stores S1+1 at SP+120. For example,
							// if 7 is at index 2, the stored position is 3.
							do {
								Interrupts.Poll(c, m);
								uint __saved_v0_53 = c.V0;
								c.V0 = (uint)((int)c.V0 >> 15);
								if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, __saved_v0_53); }
								uint __saved_s4 = c.S4;
								uint __saved_v0_54 = c.V0;
								c.V0 = (__saved_s4 + __saved_v0_54);
								if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 2, c.V0, __saved_s4, __saved_v0_54); }
								c.V0 = (uint)(short)psMemory.ReadU16(((c.V0 + 0) + 0));
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, ((c.V0 + 0) + 0), c.V0); }
								if (c.V0 != c.V1) {
									uint __saved_s1_13 = c.S1;
									c.V0 = c.S1 + 1;
									if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, __saved_s1_13); }
								} else {
									uint __saved_s1_14 = c.S1;
									c.V0 = c.S1 + 1;
									if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, __saved_s1_14); }
									uint __saved_s1_15 = c.S1;
									c.T0 = c.S1 + 1;
									if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 17, 1, c.T0, __saved_s1_15); }
									psMemory.WriteU16(((c.SP + 120) + 0), (ushort)c.T0);
									if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, ((c.SP + 120) + 0), c.T0); }
								}
								c.S1 = c.V0;
								if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
								uint __saved_v0_55 = c.V0;
								c.V0 = c.V0 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __saved_v0_55); }
								uint __saved_v0_56 = c.V0;
								c.V0 = (uint)((int)c.V0 >> 16);
								if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __saved_v0_56); }
								uint __saved_v0_57 = c.V0;
								c.V0 = (uint)((int)c.V0 < 8 ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 8, c.V0, __saved_v0_57); }
								if (c.V0 == 0) {
									break;
								}
								uint __saved_s1_16 = c.S1;
								c.V0 = c.S1 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_16); }
							} while (true);
							uint __saved_s1_17 = c.S1;
							c.V0 = c.S1 << 16;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_17); }
							c.S1 = 0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
							uint __saved_s3_8 = c.S3;
							c.V0 = c.S3 << 16;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, __saved_s3_8); }
							c.T1 = psMemory.ReadU32(((c.SP + 136) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, ((c.SP + 136) + 0), c.T1); }
							uint __saved_v0_58 = c.V0;
							c.V0 = (uint)((int)c.V0 >> 15);
							if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, __saved_v0_58); }
							uint __saved_v0_59 = c.V0;
							uint __saved_t1_4 = c.T1;
							c.V0 = (__saved_v0_59 + __saved_t1_4);
							if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, __saved_v0_59, __saved_t1_4); }
							// V1 becomes the current slot's record index, and the second scan
							// looks for an order halfword equal to that index.
							c.V1 = (uint)(short)psMemory.ReadU16(((c.V0 + 0) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, ((c.V0 + 0) + 0), c.V1); }
							uint __saved_s1_18 = c.S1;
							c.V0 = c.S1 << 16;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_18); }
							bool slotFound = false;
							do {
								Interrupts.Poll(c, m);
								uint __saved_v0_60 = c.V0;
								c.V0 = (uint)((int)c.V0 >> 15);
								if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, __saved_v0_60); }
								uint __saved_s4_1 = c.S4;
								uint __saved_v0_61 = c.V0;
								c.V0 = (__saved_s4_1 + __saved_v0_61);
								if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 2, c.V0, __saved_s4_1, __saved_v0_61); }
								c.V0 = (uint)(short)psMemory.ReadU16(((c.V0 + 0) + 0));
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, ((c.V0 + 0) + 0), c.V0); }
								// On a match, V0 = index*4, and the rank array at SP+88 indexed by
								// record index receives the sign-extended position from SP+120.
								if (c.V0 == c.V1) {
									uint __saved_v0_62 = c.V0;
									c.V0 = c.V0 << 2;
									if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __saved_v0_62); }
									slotFound = true;
									break;
								}
								uint __saved_v0_63 = c.V0;
								c.V0 = c.V0 << 2;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __saved_v0_63); }
								uint __saved_s1_19 = c.S1;
								c.V0 = c.S1 + 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, __saved_s1_19); }
								c.S1 = c.V0;
								if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
								uint __saved_v0_64 = c.V0;
								c.V0 = c.V0 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __saved_v0_64); }
								uint __saved_v0_65 = c.V0;
								c.V0 = (uint)((int)c.V0 >> 16);
								if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __saved_v0_65); }
								uint __saved_v0_66 = c.V0;
								c.V0 = (uint)((int)c.V0 < 8 ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 8, c.V0, __saved_v0_66); }
								if (c.V0 == 0) {
									break;
								}
								uint __saved_s1_20 = c.S1;
								c.V0 = c.S1 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_20); }
							} while (true);
							if (slotFound) {
								Interrupts.Poll(c, m);
								c.T2 = psMemory.ReadU16(((c.SP + 120) + 0));
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, ((c.SP + 120) + 0), c.T2); }
								uint __saved_sp_7 = c.SP;
								uint __saved_v0_67 = c.V0;
								c.V1 = (__saved_sp_7 + __saved_v0_67);
								if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 29, 2, c.V1, __saved_sp_7, __saved_v0_67); }
								uint __saved_t2_1 = c.T2;
								c.V0 = c.T2 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 10, 16, c.V0, __saved_t2_1); }
								uint __saved_v0_68 = c.V0;
								c.V0 = (uint)((int)c.V0 >> 16);
								if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __saved_v0_68); }
								psMemory.WriteU32(((c.V1 + 88) + 0), c.V0);
								if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.V1 + 88) + 0), c.V0); }
							} else {
								uint __saved_s1_21 = c.S1;
								c.V0 = c.S1 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_21); }
							}
							uint __saved_s3_9 = c.S3;
							c.V0 = c.S3 << 16;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, __saved_s3_9); }
							c.T2 = psMemory.ReadU32(((c.SP + 136) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, ((c.SP + 136) + 0), c.T2); }
							uint __saved_v0_69 = c.V0;
							c.V0 = (uint)((int)c.V0 >> 15);
							if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 15, c.V0, __saved_v0_69); }
							uint __saved_v0_70 = c.V0;
							uint __saved_t2_2 = c.T2;
							c.V0 = (__saved_v0_70 + __saved_t2_2);
							if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, __saved_v0_70, __saved_t2_2); }
							// The record index goes to PlayerName__Fi, and its result is passed
							// with SP+64 to func_800E6714. The staging area is then copied into
							// entry start+7 again, so that entry also receives the +64 and +68
							// words.
							c.A0 = (uint)(short)psMemory.ReadU16(((c.V0 + 0) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, ((c.V0 + 0) + 0), c.A0); }
							c.S1 = 0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
							c.RA = 2147789536;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
							PlayerName__Fi(c, m);
							uint __saved_sp_8 = c.SP;
							c.A0 = c.SP + 64;
							if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 64, c.A0, __saved_sp_8); }
							c.A1 = c.V0;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
							c.RA = 2147789548;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
							nfs4_nfs4.func_800E6714(c, m);
							c.A1 = c.S5;
							if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
							c.A0 = psMemory.ReadU32(((c.SP + 128) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ((c.SP + 128) + 0), c.A0); }
							c.T3 = psMemory.ReadU32(((c.SP + 64) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, ((c.SP + 64) + 0), c.T3); }
							c.T0 = psMemory.ReadU32(((c.SP + 68) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, ((c.SP + 68) + 0), c.T0); }
							c.T1 = psMemory.ReadU32(((c.SP + 72) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, ((c.SP + 72) + 0), c.T1); }
							c.T2 = psMemory.ReadU32(((c.SP + 76) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, ((c.SP + 76) + 0), c.T2); }
							psMemory.WriteU32(((c.S5 + 140) + 0), c.T3);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, ((c.S5 + 140) + 0), c.T3); }
							psMemory.WriteU32(((c.S5 + 144) + 0), c.T0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, ((c.S5 + 144) + 0), c.T0); }
							psMemory.WriteU32(((c.S5 + 148) + 0), c.T1);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, ((c.S5 + 148) + 0), c.T1); }
							psMemory.WriteU32(((c.S5 + 152) + 0), c.T2);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, ((c.S5 + 152) + 0), c.T2); }
							c.T3 = psMemory.ReadU32(((c.SP + 80) + 0));
							if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, ((c.SP + 80) + 0), c.T3); }
							psMemory.WriteU32(((c.S5 + 156) + 0), c.T3);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, ((c.S5 + 156) + 0), c.T3); }
							uint __saved_fp_2 = c.FP;
							// A2 = 20<<3 = 160. func_800EB420 is called with the fourth buffer in
							// A0 and the window start S5 in A1, covering all eight window entries.
							c.A2 = c.FP << 3;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 30, 3, c.A2, __saved_fp_2); }
							c.RA = 2147789608;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
							nfs4_nfs4.func_800EB420(c, m);
							uint __saved_s1_22 = c.S1;
							c.V1 = c.S1 << 16;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 17, 16, c.V1, __saved_s1_22); }
							// For each S1 = 0..7, order value o is read from SP+48. func_800EB420
							// then gets entry start+S1 of S7 in A0, the fourth buffer + o*20 in A1
							// and 20 in A2, so the window is rebuilt from the 160-byte copy taken
							// just before.
							do {
								Interrupts.Poll(c, m);
								uint __saved_v1_26 = c.V1;
								c.V1 = (uint)((int)c.V1 >> 16);
								if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, __saved_v1_26); }
								uint __saved_v1_27 = c.V1;
								c.V0 = c.V1 << 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, __saved_v1_27); }
								uint __saved_s4_2 = c.S4;
								uint __saved_v0_71 = c.V0;
								c.V0 = (__saved_s4_2 + __saved_v0_71);
								if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 2, c.V0, __saved_s4_2, __saved_v0_71); }
								c.V0 = (uint)(short)psMemory.ReadU16(((c.V0 + 0) + 0));
								if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, ((c.V0 + 0) + 0), c.V0); }
								uint __saved_v0_72 = c.V0;
								uint __saved_fp_3 = c.FP;
								// The product o*FP in LO is the byte offset o*20 within the copy;
								// for example, o = 7 gives 140.
								long __product = (long)(int)__saved_v0_72 * (long)(int)__saved_fp_3;
								c.LO = (uint)__product;
								c.HI = (uint)(__product >> 32);
								if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 30, c.HI, c.LO, __saved_v0_72, __saved_fp_3, true); }
								uint __saved_s2_7 = c.S2;
								uint __saved_v1_28 = c.V1;
								// A0 = S7 + (start+S1)*20, built as ((v<<2)+v)<<2 with v =
								// start+S1.
								c.V1 = (__saved_s2_7 + __saved_v1_28);
								if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 18, 3, c.V1, __saved_s2_7, __saved_v1_28); }
								uint __saved_v1_29 = c.V1;
								c.A0 = c.V1 << 2;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 3, 2, c.A0, __saved_v1_29); }
								uint __saved_a0_10 = c.A0;
								uint __saved_v1_30 = c.V1;
								c.A0 = (__saved_a0_10 + __saved_v1_30);
								if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __saved_a0_10, __saved_v1_30); }
								uint __saved_a0_11 = c.A0;
								c.A0 = c.A0 << 2;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, __saved_a0_11); }
								uint __saved_a0_12 = c.A0;
								uint __saved_s7_2 = c.S7;
								c.A0 = (__saved_a0_12 + __saved_s7_2);
								if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 23, c.A0, __saved_a0_12, __saved_s7_2); }
								c.A2 = c.FP;
								if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 30, c.A2); }
								c.T0 = psMemory.ReadU32(((c.SP + 128) + 0));
								if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, ((c.SP + 128) + 0), c.T0); }
								c.T1 = c.LO;
								if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
								uint __saved_t0_3 = c.T0;
								uint __saved_t1_5 = c.T1;
								c.A1 = (__saved_t0_3 + __saved_t1_5);
								if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 8, 9, c.A1, __saved_t0_3, __saved_t1_5); }
								c.RA = 2147789676;
								if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
								nfs4_nfs4.func_800EB420(c, m);
								uint __saved_s1_23 = c.S1;
								c.V0 = c.S1 + 1;
								if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 1, c.V0, __saved_s1_23); }
								c.S1 = c.V0;
								if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
								uint __saved_v0_73 = c.V0;
								c.V0 = c.V0 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __saved_v0_73); }
								uint __saved_v0_74 = c.V0;
								c.V0 = (uint)((int)c.V0 >> 16);
								if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __saved_v0_74); }
								uint __saved_v0_75 = c.V0;
								c.V0 = (uint)((int)c.V0 < 8 ? 1 : 0);
								if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 8, c.V0, __saved_v0_75); }
								if (c.V0 == 0) {
									break;
								}
								uint __saved_s1_24 = c.S1;
								c.V1 = c.S1 << 16;
								if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 17, 16, c.V1, __saved_s1_24); }
							} while (true);
							uint __saved_s1_25 = c.S1;
							c.V1 = c.S1 << 16;
							if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 17, 16, c.V1, __saved_s1_25); }
							uint __saved_s3_10 = c.S3;
							c.V0 = c.S3 + 1;
							if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, 1, c.V0, __saved_s3_10); }
						}
					}
				}
				// Every path through the body set V0 = S3+1, so this is the loop step. The next
				// test compares it with the count, both shifted left 16 and compared signed.
				c.S3 = c.V0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
				c.T2 = psMemory.ReadU16(((c.SP + 96) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, ((c.SP + 96) + 0), c.T2); }
				uint __saved_v0_76 = c.V0;
				c.V0 = c.V0 << 16;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __saved_v0_76); }
				uint __saved_t2_3 = c.T2;
				c.V1 = c.T2 << 16;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 10, 16, c.V1, __saved_t2_3); }
				uint __saved_v0_77 = c.V0;
				uint __saved_v1_31 = c.V1;
				c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
				if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, __saved_v0_77, __saved_v1_31); }
				if (c.V0 == 0) {
					break;
				}
				uint __saved_s3_11 = c.S3;
				c.V0 = c.S3 << 16;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, __saved_s3_11); }
			} while (true);
			uint __saved_s3_12 = c.S3;
			c.V0 = c.S3 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 16, c.V0, __saved_s3_12); }
		}
		c.T3 = psMemory.ReadU32(((c.SP + 104) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, ((c.SP + 104) + 0), c.T3); }
		c.V0 = 1;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
		// This runs only if an entry was staged. The track index is multiplied by 340 as 5v, 80v,
		// 85v and then <<2; for example, track 3 gives offset 1020. A0 = S7, A1 = fixed address +
		// 24652 + offset and A2 = 340, the first 17 entries of the buffer.
		if (c.T3 == c.V0) {
			c.RA = 2147789760;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			Front_GetTrackRaced__Fv(c, m);
			c.A0 = c.S7;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 23, c.A0); }
			uint __saved_v0_78 = c.V0;
			c.V0 = c.V0 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __saved_v0_78); }
			uint __saved_v0_79 = c.V0;
			c.V0 = (uint)((int)c.V0 >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, __saved_v0_79); }
			uint __saved_v0_80 = c.V0;
			c.V1 = c.V0 << 2;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, __saved_v0_80); }
			uint __saved_v1_32 = c.V1;
			uint __saved_v0_81 = c.V0;
			c.V1 = (__saved_v1_32 + __saved_v0_81);
			if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __saved_v1_32, __saved_v0_81); }
			uint __saved_v1_33 = c.V1;
			c.V0 = c.V1 << 4;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, __saved_v1_33); }
			uint __saved_v1_34 = c.V1;
			uint __saved_v0_82 = c.V0;
			c.V1 = (__saved_v1_34 + __saved_v0_82);
			if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __saved_v1_34, __saved_v0_82); }
			uint __saved_v1_35 = c.V1;
			c.V1 = c.V1 << 2;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, __saved_v1_35); }
			c.A1 = 2148597760;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
			uint __saved_a1_2 = c.A1;
			c.A1 = c.A1 + 24652;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 24652, c.A1, __saved_a1_2); }
			uint __saved_v1_36 = c.V1;
			uint __saved_a1_3 = c.A1;
			c.A1 = __saved_v1_36 + __saved_a1_3;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 3, 5, c.A1, __saved_v1_36, __saved_a1_3); }
			c.A2 = 340;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
			c.RA = 2147789812;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			nfs4_nfs4.blockmove(c, m);
		}
		// FP is reloaded with the window start, and S1 then walks rank words 0 and 1.
		c.T0 = psMemory.ReadU16(((c.SP + 112) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, ((c.SP + 112) + 0), c.T0); }
		c.S1 = 0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
		c.FP = c.T0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 8, c.FP); }
		do {
			Interrupts.Poll(c, m);
			uint __saved_s1_26 = c.S1;
			c.V0 = c.S1 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, __saved_s1_26); }
			uint __saved_v0_83 = c.V0;
			c.A0 = (uint)((int)c.V0 >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, __saved_v0_83); }
			uint __saved_a0_13 = c.A0;
			// The loop ends at S1 = 2, with V1 = S1*4 set on both paths.
			c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 2, c.V0, __saved_a0_13); }
			if (c.V0 == 0) {
				uint __saved_a0_14 = c.A0;
				c.V1 = c.A0 << 2;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, __saved_a0_14); }
				break;
			}
			uint __saved_a0_15 = c.A0;
			c.V1 = c.A0 << 2;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, __saved_a0_15); }
			uint __saved_sp_9 = c.SP;
			uint __saved_v1_37 = c.V1;
			c.V0 = (__saved_sp_9 + __saved_v1_37);
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 3, c.V0, __saved_sp_9, __saved_v1_37); }
			c.V0 = psMemory.ReadU32(((c.V0 + 88) + 0));
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ((c.V0 + 88) + 0), c.V0); }
			// A nonzero rank word starts a scan of the window for record S1, with S5 = S1, S6 =
			// base + S1*160 and S3 = 1..8.
			if (c.V0 == 0) {
				uint __saved_v1_38 = c.V1;
				uint __saved_a0_16 = c.A0;
				c.V0 = (__saved_v1_38 + __saved_a0_16);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 4, c.V0, __saved_v1_38, __saved_a0_16); }
			} else {
				uint __saved_v1_39 = c.V1;
				uint __saved_a0_17 = c.A0;
				c.V0 = (__saved_v1_39 + __saved_a0_17);
				if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 4, c.V0, __saved_v1_39, __saved_a0_17); }
				c.S3 = 1;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
				c.S5 = c.A0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 4, c.S5); }
				uint __saved_v0_84 = c.V0;
				c.V0 = c.V0 << 5;
				if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, __saved_v0_84); }
				c.T1 = psMemory.ReadU32(((c.SP + 184) + 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, ((c.SP + 184) + 0), c.T1); }
				c.S4 = 0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
				uint __saved_v0_85 = c.V0;
				uint __saved_t1_6 = c.T1;
				c.S6 = __saved_v0_85 + __saved_t1_6;
				if (Pgxp.CpuTracking) { PgxpCpu.Add(22, 2, 9, c.S6, __saved_v0_85, __saved_t1_6); }
				do {
					Interrupts.Poll(c, m);
					uint __saved_fp_4 = c.FP;
					uint __saved_s3_13 = c.S3;
					// S2 = S7 + (FP+S3)*20 - 20, which is entry start+S3-1. Its word at +12 is
					// compared with the record's word at +136.
					c.V1 = (__saved_fp_4 + __saved_s3_13);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 30, 19, c.V1, __saved_fp_4, __saved_s3_13); }
					uint __saved_v1_40 = c.V1;
					c.V0 = c.V1 << 2;
					if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, __saved_v1_40); }
					uint __saved_v0_86 = c.V0;
					uint __saved_v1_41 = c.V1;
					c.V0 = (__saved_v0_86 + __saved_v1_41);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __saved_v0_86, __saved_v1_41); }
					uint __saved_v0_87 = c.V0;
					c.S0 = c.V0 << 2;
					if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 2, 2, c.S0, __saved_v0_87); }
					uint __saved_s0_1 = c.S0;
					uint __saved_s7_3 = c.S7;
					c.V0 = (__saved_s0_1 + __saved_s7_3);
					if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 23, c.V0, __saved_s0_1, __saved_s7_3); }
					uint __saved_v0_88 = c.V0;
					c.S2 = c.V0 - 20;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, -20, c.S2, __saved_v0_88); }
					c.V1 = psMemory.ReadU32(((c.S2 + 12) + 0));
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, ((c.S2 + 12) + 0), c.V1); }
					c.V0 = psMemory.ReadU32(((c.S6 + 136) + 0));
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, ((c.S6 + 136) + 0), c.V0); }
					if (c.V1 == c.V0) {
						c.A0 = c.S5;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
						c.RA = 2147789940;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
						// On equality, the name from PlayerName__Fi for record S1 and the entry
						// address go to func_800E6968.
						PlayerName__Fi(c, m);
						uint __saved_s0_2 = c.S0;
						c.A0 = c.S0 - 20;
						if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, -20, c.A0, __saved_s0_2); }
						uint __saved_s7_4 = c.S7;
						uint __saved_a0_18 = c.A0;
						c.A0 = (__saved_s7_4 + __saved_a0_18);
						if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 23, 4, c.A0, __saved_s7_4, __saved_a0_18); }
						c.A1 = c.V0;
						if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
						c.RA = 2147789956;
						if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
						nfs4_nfs4.func_800E6968(c, m);
						// When func_800E6968 returns 0, word 1 is written at a fixed address +
						// 11784 + S4 and the entry's +12 word is cleared; a nonzero result changes
						// nothing.
						if (c.V0 != 0) {
							c.T2 = 2147811328;
							if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
						} else {
							c.T2 = 2147811328;
							if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
							uint __saved_t2_4 = c.T2;
							c.T2 = c.T2 + 11784;
							if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 10, 11784, c.T2, __saved_t2_4); }
							uint __saved_s4_3 = c.S4;
							uint __saved_t2_5 = c.T2;
							c.V1 = (__saved_s4_3 + __saved_t2_5);
							if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 20, 10, c.V1, __saved_s4_3, __saved_t2_5); }
							c.V0 = 1;
							if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
							psMemory.WriteU32(((c.V1 + 0) + 0), c.V0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, ((c.V1 + 0)), c.V0); }
							psMemory.WriteU32(((c.S2 + 12) + 0), 0);
							if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, ((c.S2 + 12) + 0), 0); }
						}
					}
					uint __saved_s3_14 = c.S3;
					c.S3 = c.S3 + 1;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, __saved_s3_14); }
					uint __saved_s3_15 = c.S3;
					// S3 stops after 8. S4 steps by 4 on both the continue and exit paths, so
					// within a pass it equals (S3-1)*4 and indexes eight words from the fixed
					// address.
					c.V0 = (uint)((int)c.S3 < 9 ? 1 : 0);
					if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 9, c.V0, __saved_s3_15); }
					if (c.V0 == 0) {
						break;
					}
					uint __saved_s4_4 = c.S4;
					c.S4 = c.S4 + 4;
					if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 4, c.S4, __saved_s4_4); }
				} while (true);
				uint __saved_s4_5 = c.S4;
				c.S4 = c.S4 + 4;
				if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 4, c.S4, __saved_s4_5); }
			}
			uint __saved_s1_27 = c.S1;
			c.S1 = c.S1 + 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, __saved_s1_27); }
		} while (true);
		// The four buffers are handed to purgememadr in this order: the fourth (SP+128), the first
		// (S7), the second (SP+132) and the third (SP+136).
		c.A0 = psMemory.ReadU32(((c.SP + 128) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ((c.SP + 128) + 0), c.A0); }
		c.RA = 2147790020;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		nfs4_nfs4.purgememadr(c, m);
		c.A0 = c.S7;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 23, c.A0); }
		c.RA = 2147790028;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		nfs4_nfs4.purgememadr(c, m);
		c.A0 = psMemory.ReadU32(((c.SP + 132) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ((c.SP + 132) + 0), c.A0); }
		c.RA = 2147790040;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		nfs4_nfs4.purgememadr(c, m);
		c.A0 = psMemory.ReadU32(((c.SP + 136) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, ((c.SP + 136) + 0), c.A0); }
		c.RA = 2147790052;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		nfs4_nfs4.purgememadr(c, m);
		// The saved callee registers and RA are reloaded from the frame before SP is restored by
		// 184.
		c.RA = psMemory.ReadU32(((c.SP + 180) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, ((c.SP + 180) + 0), c.RA); }
		c.FP = psMemory.ReadU32(((c.SP + 176) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, ((c.SP + 176) + 0), c.FP); }
		c.S7 = psMemory.ReadU32(((c.SP + 172) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, ((c.SP + 172) + 0), c.S7); }
		c.S6 = psMemory.ReadU32(((c.SP + 168) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, ((c.SP + 168) + 0), c.S6); }
		c.S5 = psMemory.ReadU32(((c.SP + 164) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, ((c.SP + 164) + 0), c.S5); }
		c.S4 = psMemory.ReadU32(((c.SP + 160) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, ((c.SP + 160) + 0), c.S4); }
		c.S3 = psMemory.ReadU32(((c.SP + 156) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, ((c.SP + 156) + 0), c.S3); }
		c.S2 = psMemory.ReadU32(((c.SP + 152) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, ((c.SP + 152) + 0), c.S2); }
		c.S1 = psMemory.ReadU32(((c.SP + 148) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, ((c.SP + 148) + 0), c.S1); }
		c.S0 = psMemory.ReadU32(((c.SP + 144) + 0));
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, ((c.SP + 144) + 0), c.S0); }
		uint __saved_sp_end = c.SP;
		c.SP = c.SP + 184;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 184, c.SP, __saved_sp_end); }
		return;
	}

}
