/*
 * Sets up an AI trigger manager from a packed trigger buffer and inserts trigger records into it,
 * working on emulated MIPS registers in CpuContext and emulated memory in PSMemory. Init clears
 * the manager's count word and the word at offset 4. It fills a 100-word table at offsets 408–804
 * with a constant and zeroes nine words at 808–840. It then walks the buffer, calling
 * InsertTrigger once per record, and calls Sort afterwards. InsertTrigger appends each record
 * pointer to a slot array at offset 8, increments the count at offset 0, and returns the record's
 * byte size in V0, which Init uses to step to the next record.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {

    /// <summary>
    /// Takes the manager pointer in A0 and a buffer in A1; the buffer's first word is the record
    /// count and records follow from offset 4. S0–S3 and RA are saved in a 40-byte frame and
    /// restored before returning, as the MIPS convention requires for callee-saved registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
	public static void Init__24AITrigger_TriggerManagerPc_Orig(CpuContext c, IMemory m) {
		var ms = (PSMemory)m;
		uint t8;
		t8 = c.SP;
		c.SP = (uint)(c.SP-40);
		// When CpuTracking is on, each register or memory step is mirrored to the Pgxp tracker
		// with its MIPS register numbers (29 is SP, 19 is S3); the emulated result does not depend
		// on these calls.
		if (CpuTracking) Addi(29, 29, -40, c.SP, t8);
		ms.WriteU32(c.SP + 28, c.S3);
		if (CpuTracking) Sw(19, c.SP + 28, c.S3);
		c.S3 = c.A0;
		if (CpuTracking) Move(19, 4, c.S3);
		c.A0 = 4294964736u;
		if (CpuTracking) Const(4, c.A0);
		ms.WriteU32(c.SP + 16, c.S0);
		if (CpuTracking) Sw(16, c.SP + 16, c.S0);
		c.S0 = 99u;
		if (CpuTracking) Const(16, c.S0);
		t8 = (uint)(c.S3);
		// V1 starts at S3+396 so that V1+408 first hits S3+804; the loop below walks down in
		// 4-byte steps.
		c.V1 = (uint)(c.S3+396);
		if (CpuTracking) Addi(3, 19, 396, c.V1, t8);
		ms.WriteU32(c.SP + 32, c.RA);
		if (CpuTracking) Sw(31, c.SP + 32, c.RA);
		ms.WriteU32(c.SP + 24, c.S2);
		if (CpuTracking) Sw(18, c.SP + 24, c.S2);
		ms.WriteU32(c.SP + 20, c.S1);
		if (CpuTracking) Sw(17, c.SP + 20, c.S1);
		ms.WriteU32(c.S3 + 0, 0);
		if (CpuTracking) Sw(0, c.S3 + 0, 0);
		ms.WriteU32(c.S3 + 4, 0);
		if (CpuTracking) Sw(0, c.S3 + 4, 0);
		// Runs 100 times: S0 goes 99, 98, …, 0 and exits only when it reaches -1 after the
		// hundredth store, so every word from S3+804 down to S3+408 receives the value in A0.
		while (true) {
			// Polling each iteration gives pending interrupts a chance to be serviced while the
			// loop runs.
			Interrupts.Poll(c, m);
			ms.WriteU32(c.V1 + 408, c.A0);
			if (CpuTracking) Sw(4, c.V1 + 408, c.A0);
			t8 = (uint)(c.S0);
			c.S0 = (uint)(c.S0+-1);
			if (CpuTracking) Addi(16, 16, -1, c.S0, t8);
			if ((int)c.S0 < 0) {
				break;
			}
			t8 = (uint)(c.V1);
			c.V1 = (uint)(c.V1+-4);
			if (CpuTracking) Addi(3, 3, -4, c.V1, t8);
		}
		t8 = (uint)(c.V1);
		c.V1 = (uint)(c.V1+-4);
		if (CpuTracking) Addi(3, 3, -4, c.V1, t8);
		c.S0 = 8u;
		if (CpuTracking) Const(16, c.S0);
		t8 = (uint)(c.S3);
		c.V1 = (uint)(c.S3+32);
		if (CpuTracking) Addi(3, 19, 32, c.V1, t8);
		// Same countdown pattern with S0 = 8: nine zero stores from S3+840 down to S3+808.
		while (true) {
			Interrupts.Poll(c, m);
			ms.WriteU32(c.V1 + 808, 0);
			if (CpuTracking) Sw(0, c.V1 + 808, 0);
			t8 = (uint)(c.S0);
			c.S0 = (uint)(c.S0+-1);
			if (CpuTracking) Addi(16, 16, -1, c.S0, t8);
			if ((int)c.S0 < 0) {
				break;
			}
			t8 = (uint)(c.V1);
			c.V1 = (uint)(c.V1+-4);
			if (CpuTracking) Addi(3, 3, -4, c.V1, t8);
		}
		t8 = (uint)(c.V1);
		c.V1 = (uint)(c.V1+-4);
		if (CpuTracking) Addi(3, 3, -4, c.V1, t8);
		// A zero buffer pointer skips insertion, sorting and the offset-4 update; only the
		// clearing above takes effect.
		if (c.A1 == 0) {
			c.S2 = c.A1;
			if (CpuTracking) Move(18, 5, c.S2);
		} else {
			c.S2 = c.A1;
			if (CpuTracking) Move(18, 5, c.S2);
			t8 = (uint)(c.S2);
			c.S1 = (uint)(c.S2+4);
			if (CpuTracking) Addi(17, 18, 4, c.S1, t8);
			// The first buffer word is the record count; a signed count of zero or less skips the
			// insertion loop, but Sort still runs.
			c.V0 = (uint)(ms.ReadU32(c.S2 + 0));
			if (CpuTracking) Lw(2, c.S2, c.V0);
			if ((int)c.V0 <= 0) {
				c.S0 = 0u;
				if (CpuTracking) Move(16, 0, c.S0);
			} else {
				c.S0 = 0u;
				if (CpuTracking) Move(16, 0, c.S0);
				c.A0 = c.S3;
				if (CpuTracking) Move(4, 19, c.A0);
				// Each pass inserts the record at S1 with flag A2 = 1, then advances S1 by the
				// size InsertTrigger returns in V0. The count is re-read from the buffer each pass
				// and the loop continues while the signed index is below it; for example, count 3
				// inserts records 0, 1 and 2.
				while (true) {
					Interrupts.Poll(c, m);
					c.A1 = c.S1;
					if (CpuTracking) Move(5, 17, c.A1);
					c.A2 = 1u;
					if (CpuTracking) Const(6, c.A2);
					// RA is set to the return address the original call would have left, so the
					// callee sees the same link value.
					c.RA = 2147955152u;
					if (CpuTracking) Const(31, c.RA);
					InsertTrigger__24AITrigger_TriggerManagerP9trigger_tb(c, m);
					t8 = (uint)(c.S1);
					c.S1 = (uint)(c.S1+c.V0);
					if (CpuTracking) Add(17, 17, 2, c.S1, t8, c.V0);
					c.V0 = (uint)(ms.ReadU32(c.S2 + 0));
					if (CpuTracking) Lw(2, c.S2, c.V0);
					t8 = (uint)(c.S0);
					c.S0 = (uint)(c.S0+1);
					if (CpuTracking) Addi(16, 16, 1, c.S0, t8);
					t8 = (uint)(c.V0);
					c.V0 = (uint)((int)c.S0 < (int)t8 ? 1 : 0);
					if (CpuTracking) Slt(2, 16, 2, c.V0, c.S0, t8);
					if (c.V0 == 0) {
						break;
					}
					c.A0 = c.S3;
					if (CpuTracking) Move(4, 19, c.A0);
				}
				c.A0 = c.S3;
				if (CpuTracking) Move(4, 19, c.A0);
			}
			c.A0 = c.S3;
			if (CpuTracking) Move(4, 19, c.A0);
			c.RA = 2147955184u;
			if (CpuTracking) Const(31, c.RA);
			Sort__24AITrigger_TriggerManager(c, m);
			// Word 0 of the manager now holds the number of inserted triggers, because
			// InsertTrigger increments it once per call.
			c.A1 = (uint)(ms.ReadU32(c.S3 + 0));
			if (CpuTracking) Lw(5, c.S3, c.A1);
			// With a nonzero count, rdiv is called with A0 = 0x10000 and A1 = count << 16, and its
			// V0 result is stored at manager+4; for example, count 4 gives A1 = 0x40000. A zero
			// count leaves offset 4 at the zero written earlier.
			if (c.A1 == 0) {
				c.A0 = 65536u;
				if (CpuTracking) Lui(4, c.A0);
			} else {
				c.A0 = 65536u;
				if (CpuTracking) Lui(4, c.A0);
				t8 = (uint)(c.A1);
				c.A1 = (uint)(c.A1<<16);
				if (CpuTracking) Sll(5, 5, 16, c.A1, t8);
				c.RA = 2147955208u;
				if (CpuTracking) Const(31, c.RA);
				rdiv(c, m);
				ms.WriteU32(c.S3 + 4, c.V0);
				if (CpuTracking) Sw(2, c.S3 + 4, c.V0);
			}
		}
		c.RA = (uint)(ms.ReadU32(c.SP + 32));
		if (CpuTracking) Lw(31, c.SP + 32, c.RA);
		c.S3 = (uint)(ms.ReadU32(c.SP + 28));
		if (CpuTracking) Lw(19, c.SP + 28, c.S3);
		c.S2 = (uint)(ms.ReadU32(c.SP + 24));
		if (CpuTracking) Lw(18, c.SP + 24, c.S2);
		c.S1 = (uint)(ms.ReadU32(c.SP + 20));
		if (CpuTracking) Lw(17, c.SP + 20, c.S1);
		c.S0 = (uint)(ms.ReadU32(c.SP + 16));
		if (CpuTracking) Lw(16, c.SP + 16, c.S0);
		t8 = (uint)(c.SP);
		c.SP = (uint)(c.SP+40);
		if (CpuTracking) Addi(29, 29, 40, c.SP, t8);
		return;
	}

    /// <summary>
    /// Dispatcher for hook slot 419: a handler registered there runs in place of the original body,
    /// which is then not called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(419)]
    public static void InsertTrigger__24AITrigger_TriggerManagerP9trigger_tb(CpuContext c, IMemory m) {
        var __h = __HookSlots[419];
        if (__h != null) {
            __h(c, m);
            return;
        }
        InsertTrigger__24AITrigger_TriggerManagerP9trigger_tb_Orig(c, m);
    }

    /// <summary>
    /// Takes the manager in A0, a record in A1 and a flag in A2. It calls func_800736F0 first, then
    /// sets S0 from the record type at offset 0; S0 is returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
	public static void InsertTrigger__24AITrigger_TriggerManagerP9trigger_tb_Orig(CpuContext c, IMemory m) {
		var ms = (PSMemory)m;
		uint t8;
		t8 = c.SP;
		c.SP = (uint)(c.SP-40);
		if (CpuTracking) Addi(29, 29, -40, c.SP, t8);
		ms.WriteU32(c.SP + 24, c.S2);
		if (CpuTracking) Sw(18, c.SP + 24, c.S2);
		c.S2 = c.A0;
		if (CpuTracking) Move(18, 4, c.S2);
		ms.WriteU32(c.SP + 20, c.S1);
		if (CpuTracking) Sw(17, c.SP + 20, c.S1);
		c.S1 = c.A1;
		if (CpuTracking) Move(17, 5, c.S1);
		ms.WriteU32(c.SP + 28, c.S3);
		if (CpuTracking) Sw(19, c.SP + 28, c.S3);
		c.S3 = c.A2;
		if (CpuTracking) Move(19, 6, c.S3);
		ms.WriteU32(c.SP + 16, c.S0);
		if (CpuTracking) Sw(16, c.SP + 16, c.S0);
		ms.WriteU32(c.SP + 32, c.RA);
		if (CpuTracking) Sw(31, c.SP + 32, c.RA);
		c.S0 = 0u;
		if (CpuTracking) Move(16, 0, c.S0);
		c.RA = 2147955284u;
		if (CpuTracking) Const(31, c.RA);
		func_800736F0(c, m);
		c.V1 = (uint)(ms.ReadU32(c.S1 + 0));
		if (CpuTracking) Lw(3, c.S1, c.V1);
		c.V0 = 5u;
		if (CpuTracking) Const(2, c.V0);
		// Type 5 takes the else branch below. For other types the size is 20 for types 1 and 2, 72
		// for type 3, and 0 for anything else, including 0, 4 and negative values.
		if (c.V1 != c.V0) {
			c.V0 = 2u;
			if (CpuTracking) Const(2, c.V0);
			if (c.V1 == c.V0) {
				t8 = (uint)(c.V1);
				c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
				if (CpuTracking) Slti(2, 3, 3, c.V0, t8);
				c.S0 = 20u;
				if (CpuTracking) Const(16, c.S0);
			} else {
				t8 = (uint)(c.V1);
				c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
				if (CpuTracking) Slti(2, 3, 3, c.V0, t8);
				if (c.V0 == 0) {
					c.V0 = 1u;
					if (CpuTracking) Const(2, c.V0);
					c.V0 = 3u;
					if (CpuTracking) Const(2, c.V0);
					if (c.V1 == c.V0) {
						c.S0 = 72u;
						if (CpuTracking) Const(16, c.S0);
					}
				} else {
					c.V0 = 1u;
					if (CpuTracking) Const(2, c.V0);
					if (c.V1 == c.V0) {
						c.S0 = 20u;
						if (CpuTracking) Const(16, c.S0);
					}
				}
			}
			// The record pointer goes into the slot at manager+8+count*4, which is the next free
			// entry; for example, count 2 writes to manager+16.
			c.V0 = (uint)(ms.ReadU32(c.S2 + 0));
			if (CpuTracking) Lw(2, c.S2, c.V0);
			t8 = (uint)(c.V0);
			c.V0 = (uint)(c.V0<<2);
			if (CpuTracking) Sll(2, 2, 2, c.V0, t8);
			t8 = (uint)(c.V0);
			c.V0 = (uint)(c.S2+t8);
			if (CpuTracking) Add(2, 18, 2, c.V0, c.S2, t8);
			ms.WriteU32(c.V0 + 8, c.S1);
			if (CpuTracking) Sw(17, c.V0 + 8, c.S1);
		} else {
			c.V0 = 2u;
			if (CpuTracking) Const(2, c.V0);
			t8 = (uint)(c.S1);
			c.V0 = (uint)(c.S1+64);
			if (CpuTracking) Addi(2, 17, 64, c.V0, t8);
			// Only when the flag is nonzero is the address record+64 written into the word at
			// record+60.
			if (c.S3 != 0) {
				ms.WriteU32(c.S1 + 60, c.V0);
				if (CpuTracking) Sw(2, c.S1 + 60, c.V0);
			}
			c.V0 = (uint)(ms.ReadU32(c.S2 + 0));
			if (CpuTracking) Lw(2, c.S2, c.V0);
			t8 = (uint)(c.V0);
			c.V0 = (uint)(c.V0<<2);
			if (CpuTracking) Sll(2, 2, 2, c.V0, t8);
			t8 = (uint)(c.V0);
			c.V0 = (uint)(c.S2+t8);
			if (CpuTracking) Add(2, 18, 2, c.V0, c.S2, t8);
			ms.WriteU32(c.V0 + 8, c.S1);
			if (CpuTracking) Sw(17, c.V0 + 8, c.S1);
			// The size for type 5 is 64 + 20 × (word at record+56), built as (n*4 + n)*4 + 64; for
			// example, n = 3 gives 124.
			c.V1 = (uint)(ms.ReadU32(c.S1 + 56));
			if (CpuTracking) Lw(3, c.S1 + 56, c.V1);
			t8 = (uint)(c.V1);
			c.V0 = (uint)(c.V1<<2);
			if (CpuTracking) Sll(2, 3, 2, c.V0, t8);
			t8 = (uint)(c.V0);
			c.V0 = (uint)(c.V0+c.V1);
			if (CpuTracking) Add(2, 2, 3, c.V0, t8, c.V1);
			t8 = (uint)(c.V0);
			c.V0 = (uint)(c.V0<<2);
			if (CpuTracking) Sll(2, 2, 2, c.V0, t8);
			t8 = (uint)(c.V0);
			c.S0 = (uint)(c.V0+64);
			if (CpuTracking) Addi(16, 2, 64, c.S0, t8);
		}
		// Both paths end by incrementing the count at manager+0; Init's slot indexing and its
		// later count read depend on this step.
		c.V0 = (uint)(ms.ReadU32(c.S2 + 0));
		if (CpuTracking) Lw(2, c.S2, c.V0);
		t8 = (uint)(c.V0);
		c.V0 = (uint)(c.V0+1);
		if (CpuTracking) Addi(2, 2, 1, c.V0, t8);
		ms.WriteU32(c.S2 + 0, c.V0);
		if (CpuTracking) Sw(2, c.S2, c.V0);
		// The record size is returned in V0 so the caller can advance through the buffer.
		c.V0 = c.S0;
		if (CpuTracking) Move(2, 16, c.V0);
		c.RA = (uint)(ms.ReadU32(c.SP + 32));
		if (CpuTracking) Lw(31, c.SP + 32, c.RA);
		c.S3 = (uint)(ms.ReadU32(c.SP + 28));
		if (CpuTracking) Lw(19, c.SP + 28, c.S3);
		c.S2 = (uint)(ms.ReadU32(c.SP + 24));
		if (CpuTracking) Lw(18, c.SP + 24, c.S2);
		c.S1 = (uint)(ms.ReadU32(c.SP + 20));
		if (CpuTracking) Lw(17, c.SP + 20, c.S1);
		c.S0 = (uint)(ms.ReadU32(c.SP + 16));
		if (CpuTracking) Lw(16, c.SP + 16, c.S0);
		t8 = (uint)(c.SP);
		c.SP = (uint)(c.SP+40);
		if (CpuTracking) Addi(29, 29, 40, c.SP, t8);
		return;
	}
	
    /// <summary>
    /// Dispatcher for hook slot 420 in the same form: a registered handler replaces
    /// GetNextTrigger__24AITrigger_TriggerManageri_Orig entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(420)]
    public static void GetNextTrigger__24AITrigger_TriggerManageri(CpuContext c, IMemory m) {
        var __h = __HookSlots[420];
        if (__h != null) {
            __h(c, m);
            return;
        }
        GetNextTrigger__24AITrigger_TriggerManageri_Orig(c, m);
    }
}
