using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled {

    public static partial class nfs4_nfs4 {
		/// <summary>
		/// Places blockade cars for the object passed in A0, which is kept in S4 for the whole
		/// method. It works out a search position from the player's car, looks for the closest
		/// type-2 trigger, and retries past triggers that fail two checks. It then counts eligible
		/// cars, gives each placed car a position, lane and per-car values, and queues speech
		/// through the first car placed. If any trigger search returns -1, it calls
		/// CheckForNewLevel(S4, 1) instead. S0-S7, FP and RA are restored from the 0x60-byte frame
		/// at the end, so every path has to reach the epilogue.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void SetupBlockade__13AIHigh_Player_Orig(CpuContext c, IMemory m) {
			var ram = (PSMemory)m;
			uint tmp;
			uint _sp = c.SP;
			// Frame layout. SP+0x10 and SP+0x14 are the two placement quotas. SP+0x18/0x1C count
			// eligible cars per kind, and SP+0x20/0x24 are the scratch quotas used to make that
			// count. SP+0x28 is GetTrigger's out-parameter. SP+0x2C is set once a car takes the
			// trigger value. SP+0x30 keeps A3 across calls, and SP+0x38-0x5C hold the saved
			// registers.
			c.SP -= 0x60;
			// Every `if (Pgxp.CpuTracking)` line repeats the operation just before it, with the
			// same registers, operands and result, for the tracker. If an operation is changed,
			// moved or removed, its tracking line has to change with it or the tracker goes out of
			// step.
			if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.SP, mipsReg.SP, -0x60, c.SP, _sp);	// addiu $sp, $sp, -0x60
			ram.WriteU32(c.SP + 0x48, c.S4);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S4, c.SP + 0x48, c.S4);	// sw $s4, 0x48 ($sp)
			c.S4 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S4, mipsReg.A0, c.S4);	// addu $s4, $a0, $zero
			ram.WriteU32(c.SP + 0x5C, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.RA, c.SP + 0x5C, c.RA);	// sw $ra, 0x5c ($sp)
			ram.WriteU32(c.SP + 0x58, c.FP);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S8, c.SP + 0x58, c.FP);	// sw $fp, 0x58 ($sp)
			ram.WriteU32(c.SP + 0x54, c.S7);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S7, c.SP + 0x54, c.S7);	// sw $s7, 0x54 ($sp)
			ram.WriteU32(c.SP + 0x50, c.S6);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S6, c.SP + 0x50, c.S6);	// sw $s6, 0x50 ($sp)
			ram.WriteU32(c.SP + 0x4C, c.S5);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S5, c.SP + 0x4C, c.S5);	// sw $s5, 0x4c ($sp)
			ram.WriteU32(c.SP + 0x44, c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S3, c.SP + 0x44, c.S3);	// sw $s3, 0x44 ($sp)
			ram.WriteU32(c.SP + 0x40, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S2, c.SP + 0x40, c.S2);	// sw $s2, 0x40 ($sp)
			ram.WriteU32(c.SP + 0x3C, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S1, c.SP + 0x3C, c.S1);	// sw $s1, 0x3c ($sp)
			ram.WriteU32(c.SP + 0x38, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S0, c.SP + 0x38, c.S0);	// sw $s0, 0x38 ($sp)
			// A0 is the player's car, the word at S4+0. The signed word x at car+0x554 is read
			// here for the search offset and read again from memory wherever it is needed later,
			// never cached in a register.
			c.A0 = ram.ReadU32(c.S4 + 0x0);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.S4 + 0x0, c.A0);	// lw $a0, 0x0 ($s4)
			c.V1 = ram.ReadU32(c.A0 + 0x554);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.A0 + 0x554, c.V1);	// lw $v1, 0x554 ($a0)
			c.S3 = ram.ReadU32(c.S4 + 0x9C);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S3, c.S4 + 0x9C, c.S3);	// lw $s3, 0x9c ($s4)
			uint temp_v1_11 = c.V1;
			// The shift/add chain forms 83 * x: 4x, 5x, 20x, 21x, 84x, then 84x - x. For x = 2 the
			// offset is 166; for x = -1 it is -83.
			c.V0 = c.V1 << 0x2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V1, 0x2, c.V0, temp_v1_11);	// sll $v0, $v1, 2
			tmp = c.V0;
			uint temp_v1_12 = c.V1;
			c.V0 = tmp + temp_v1_12;
			if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, tmp, temp_v1_12);	// addu $v0, $v0, $v1
			uint temp_v0 = c.V0;
			c.V0 = c.V0 << 0x2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0);	// sll $v0, $v0, 2
			uint temp_v0_2 = c.V0;
			uint temp_v1_13 = c.V1;
			c.V0 = temp_v0_2 + temp_v1_13;
			if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_2, temp_v1_13);	// addu $v0, $v0, $v1
			uint temp_v0_3 = c.V0;
			c.V0 = c.V0 << 0x2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_3);	// sll $v0, $v0, 2
			uint temp_v0_4 = c.V0;
			uint temp_v1_14 = c.V1;
			c.A1 = temp_v0_4 - temp_v1_14;
			if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.A1, mipsReg.V0, mipsReg.V1, c.A1, temp_v0_4, temp_v1_14);	// subu $a1, $v0, $v1
			// The search position is the car's signed 16-bit value at +8 plus the offset, wrapped
			// into [0, N), where N is the word at 0x8013DABC. Only one N is ever added or removed,
			// so the offset has to stay within one N of the range. With N = 1000: 950 + 83 gives
			// 33, and 40 - 83 gives 957. A zero offset takes the first branch and cannot go below
			// zero.
			if ((int)c.A1 >= 0) {
				c.V0 = (uint)(short)ram.ReadU16(c.A0 + 0x8);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(mipsReg.V0, c.A0 + 0x8, c.V0);	// lh $v0, 0x8 ($a0)
				c.V1 = 0x80140000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8014
				c.V1 = ram.ReadU32(c.V1 - 0x2544);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 - 0x2544, c.V1);	// lw $v1, -0x2544 ($v1)
				uint temp_v0_20 = c.V0;
				uint temp_a1_21 = c.A1;
				c.S2 = temp_v0_20 + temp_a1_21;
				if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.S2, mipsReg.V0, mipsReg.A1, c.S2, temp_v0_20, temp_a1_21);	// addu $s2, $v0, $a1
				uint temp_s2_22 = c.S2;
				uint temp_v1_23 = c.V1;
				c.V0 = ((int)temp_s2_22 < (int)temp_v1_23) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(mipsReg.V0, mipsReg.S2, mipsReg.V1, c.V0, temp_s2_22, temp_v1_23);	// slt $v0, $s2, $v1
				if (c.V0 == 0) {
					uint temp_s2_24 = c.S2;
					uint temp_v1_25 = c.V1;
					c.S2 = temp_s2_24 - temp_v1_25;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.S2, mipsReg.S2, mipsReg.V1, c.S2, temp_s2_24, temp_v1_25);	// subu $s2, $s2, $v1
				}
			} else {
				c.V0 = (uint)(short)ram.ReadU16(c.A0 + 0x8);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(mipsReg.V0, c.A0 + 0x8, c.V0);	// lh $v0, 0x8 ($a0)
				uint temp_v0_26 = c.V0;
				uint temp_a1_27 = c.A1;
				c.S2 = temp_v0_26 + temp_a1_27;
				if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.S2, mipsReg.V0, mipsReg.A1, c.S2, temp_v0_26, temp_a1_27);	// addu $s2, $v0, $a1
				if ((int)c.S2 < 0) {
					c.V0 = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
					c.V0 = ram.ReadU32(c.V0 - 0x2544);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x2544, c.V0);	// lw $v0, -0x2544 ($v0)
					uint temp_s2_28 = c.S2;
					uint temp_v0_29 = c.V0;
					c.S2 = temp_s2_28 + temp_v0_29;
					if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.S2, mipsReg.S2, mipsReg.V0, c.S2, temp_s2_28, temp_v0_29);	// addu $s2, $s2, $v0
				}
			}
			// S3 points at the block at S4+0x9C. Its words at +0xC and +0x10 are copied to SP+0x10
			// and SP+0x14 as the two quotas that placement counts down. S3 is reused as a car
			// index further down, so every read through it, including +0x14, has to happen before
			// that.
			c.V0 = ram.ReadU32(c.S3 + 0xC);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S3 + 0xC, c.V0);	// lw $v0, 0xc ($s3)
			ram.WriteU32(c.SP + 0x10, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.SP + 0x10, c.V0);	// sw $v0, 0x10 ($sp)
			c.V0 = ram.ReadU32(c.S3 + 0x10);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S3 + 0x10, c.V0);	// lw $v0, 0x10 ($s3)
			c.A1 = c.S2;
			if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.A1, mipsReg.S2, c.A1);	// addu $a1, $s2, $zero
			ram.WriteU32(c.SP + 0x14, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.SP + 0x14, c.V0);	// sw $v0, 0x14 ($sp)
			c.V0 = ram.ReadU32(c.S4 + 0x0);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S4 + 0x0, c.V0);	// lw $v0, 0 ($s4)
			c.A0 = 0x80140000;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.A0, c.A0);	// lui $a0, 0x8014
			c.A0 = ram.ReadU32(c.A0 - 0x2728);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.A0 - 0x2728, c.A0);	// lw $a0, -0x2728 ($a0)
			c.A3 = ram.ReadU32(c.V0 + 0x554);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A3, c.V0 + 0x554, c.A3);	// lw $a3, 0x554 ($v0)
			c.A2 = 0x2;
			if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.A2, c.A2);	// addiu $a2, $zero, 0x2
			// RA is loaded with the address following each call site before the call is made, so
			// the called code sees the return address it expects.
			c.RA = 0x8006204C;
			if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
			// Arguments: A0 is the manager word at 0x8013D8D8, A1 the wrapped search position, A2
			// trigger type 2, and A3 the same x used for the offset. A result of -1 means no
			// trigger and routes to CheckForNewLevel.
			CheckForClosestTriggerOfType__24AITrigger_TriggerManageri11triggerTypei(c, m);
			c.A1 = c.V0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.A1, mipsReg.V0, c.A1);	// addu $a1, $v0, $zero
			c.V0 = 0xFFFFFFFF;
			if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, -0x1
			bool newLevel;
			if (c.A1 == c.V0) {
				uint _sp_30 = c.SP;
				c.A2 = _sp_30 + 0x28;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.A2, mipsReg.SP, 0x28, c.A2, _sp_30);	// addiu $a2, $sp, 0x28
				newLevel = true;
			} else {
				uint _sp_31 = c.SP;
				c.A2 = _sp_31 + 0x28;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.A2, mipsReg.SP, 0x28, c.A2, _sp_31);	// addiu $a2, $sp, 0x28
				c.A0 = 0x80140000;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.A0, c.A0);	// lui $a0, 0x8014
				c.A0 = ram.ReadU32(c.A0 - 0x2728);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.A0 - 0x2728, c.A0);	// lw $a0, -0x2728 ($a0)
				c.S2 = 0x0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S2, mipsReg.ZERO, c.S2);	// addu $s2, $zero, $zero
				c.RA = 0x8006206C;
				if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
				// GetTrigger takes the index found by the search and the frame slot at SP+0x28.
				// The returned pointer in S0 is the trigger record, whose word at +4 serves as its
				// position from here on.
				GetTrigger__24AITrigger_TriggerManageriPi(c, m);
				c.S0 = c.V0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S0, mipsReg.V0, c.S0);	// addu $s0, $v0, $zero
				newLevel = false;
				// Up to four further searches. A trigger is kept as soon as func_8006900C and then
				// func_800690AC both return zero for its +4 word; the second is only called when
				// the first returned zero. If a later search returns -1, the method goes to
				// CheckForNewLevel. When S2 reaches 4, the loop ends with the trigger fetched
				// last, and that trigger has not been through the two checks.
				do {
					Interrupts.Poll(c, m);
					c.A0 = ram.ReadU32(c.S0 + 0x4);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.S0 + 0x4, c.A0);	// lw $a0, 0x4 ($s0)
					c.S1 = 0x0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S1, mipsReg.ZERO, c.S1);	// addu $s1, $zero, $zero
					c.RA = 0x8006207C;
					if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
					func_8006900C(c, m);
					if (c.V0 == 0x0) {
						c.A0 = ram.ReadU32(c.S0 + 0x4);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.S0 + 0x4, c.A0);	// lw $a0, 0x4 ($s0)
						c.RA = 0x80062090;
						if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
						func_800690AC(c, m);
					}
					if (c.V0 != 0x0) {
						c.S1 = 0x1;
						if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.S1, c.S1);	// addiu $s1, $zero, 0x1
					}
					if (c.S1 == 0x0) {
						break;
					}
					c.A2 = ram.ReadU32(c.S0 + 0x4);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A2, c.S0 + 0x4, c.A2);	// lw $a2, 0x4 ($s0)
					c.V1 = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8014
					c.V1 = ram.ReadU32(c.V1 - 0x2544);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 - 0x2544, c.V1);	// lw $v1, -0x2544 ($v1)
					c.A0 = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.A0, c.A0);	// lui $a0, 0x8014
					c.A0 = ram.ReadU32(c.A0 - 0x2728);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.A0 - 0x2728, c.A0);	// lw $a0, -0x2728 ($a0)
					uint temp_a2_32 = c.A2;
					// The next search starts one past the rejected trigger, wrapped into [0, N).
					// With N = 1000, position 500 gives 501, and position 999 gives 999 - (1000 -
					// 1) = 0.
					c.A1 = c.A2 + 0x1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.A1, mipsReg.A2, 0x1, c.A1, temp_a2_32);	// addiu $a1, $a2, 0x1
					uint temp_a1_33 = c.A1;
					uint temp_v1_34 = c.V1;
					c.V0 = ((int)temp_a1_33 < (int)temp_v1_34) ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slt(mipsReg.V0, mipsReg.A1, mipsReg.V1, c.V0, temp_a1_33, temp_v1_34);	// slt $v0, $a1, $v1
					if (c.V0 != 0) {
						uint temp_v1_35 = c.V1;
						c.V0 = c.V1 - 0x1;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V1, -0x1, c.V0, temp_v1_35);	// addiu $v0, $v1, -0x1
					} else {
						uint temp_v1_36 = c.V1;
						c.V0 = c.V1 - 0x1;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V1, -0x1, c.V0, temp_v1_36);	// addiu $v0, $v1, -0x1
						uint temp_a2_37 = c.A2;
						uint temp_v0_38 = c.V0;
						c.A1 = temp_a2_37 - temp_v0_38;
						if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.A1, mipsReg.A2, mipsReg.V0, c.A1, temp_a2_37, temp_v0_38);	// subu $a1, $a2, $v0
					}
					c.V0 = ram.ReadU32(c.S4 + 0x0);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S4 + 0x0, c.V0);	// lw $v0, 0 ($s4)
					c.A3 = ram.ReadU32(c.V0 + 0x554);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A3, c.V0 + 0x554, c.A3);	// lw $a3, 0x554 ($v0)
					c.A2 = 0x2;
					if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.A2, c.A2);	// addiu $a2, $zero, 0x2
					c.RA = 0x800620E0;
					if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
					CheckForClosestTriggerOfType__24AITrigger_TriggerManageri11triggerTypei(c, m);
					c.A1 = c.V0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.A1, mipsReg.V0, c.A1);	// addu $a1, $v0, $zero
					c.V0 = 0xFFFFFFFF;
					if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, -0x1
					// A -1 here sets newLevel, so the blockade is not built and the pursuit level
					// is rechecked instead.
					if (c.A1 == c.V0) {
						uint _sp_39 = c.SP;
						c.A2 = _sp_39 + 0x28;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.A2, mipsReg.SP, 0x28, c.A2, _sp_39);	// addiu $a2, $sp, 0x28
						newLevel = true;
						break;
					}
					uint _sp_40 = c.SP;
					c.A2 = _sp_40 + 0x28;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.A2, mipsReg.SP, 0x28, c.A2, _sp_40);	// addiu $a2, $sp, 0x28
					c.A0 = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.A0, c.A0);	// lui $a0, 0x8014
					c.A0 = ram.ReadU32(c.A0 - 0x2728);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.A0 - 0x2728, c.A0);	// lw $a0, -0x2728 ($a0)
					uint temp_s2_41 = c.S2;
					c.S2 = c.S2 + 0x1;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.S2, mipsReg.S2, 0x1, c.S2, temp_s2_41);	// addiu $s2, $s2, 0x1
					c.RA = 0x80062100;
					if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
					GetTrigger__24AITrigger_TriggerManageriPi(c, m);
					c.S0 = c.V0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S0, mipsReg.V0, c.S0);	// addu $s0, $v0, $zero
					uint temp_s2_42 = c.S2;
					c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slti(mipsReg.V0, mipsReg.S2, 4, c.V0, temp_s2_42);	// slti $v0, $s2, 4
				} while (c.V0 != 0);
				// S2 now holds the chosen trigger's position. Every placed car is offset from it,
				// never from the player's car.
				if (!newLevel) {
					c.V0 = ram.ReadU32(c.S3 + 0x14);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S3 + 0x14, c.V0);	// lw $v0, 0x14 ($s3)
					c.S2 = ram.ReadU32(c.S0 + 0x4);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S2, c.S0 + 0x4, c.S2);	// lw $s2, 0x4 ($s0)
					// S6 carries a value for the first car placed only. It is -1 when the word at
					// S3+0x14 is zero, and otherwise the trigger position. Once it has been
					// written to one car, it is reset to -1.
					if (c.V0 == 0x0) {
						c.S6 = 0xFFFFFFFF;
						if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.S6, c.S6);	// addiu $s6, $zero, -0x1
					} else {
						c.S6 = 0xFFFFFFFF;
						if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.S6, c.S6);	// addiu $s6, $zero, -0x1
						c.S6 = c.S2;
						if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S6, mipsReg.S2, c.S6);	// addu $s6, $s2, $zero
					}
					c.S3 = 0x0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S3, mipsReg.ZERO, c.S3);	// addu $s3, $zero, $zero
					// First-pass tables: T1 = 0x8010D994 is an array of object pointers indexed by
					// car+0x254, A2 walks the car pointer array at 0x80110D78, and T0 is the car
					// count, read once from 0x8013DB00.
					c.V0 = 0x80110000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8011
					uint temp_v0_43 = c.V0;
					c.T1 = c.V0 - 0x266C;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.T1, mipsReg.V0, -0x266C, c.T1, temp_v0_43);	// addiu $t1, $v0, -0x266c
					uint _sp_44 = c.SP;
					c.A3 = _sp_44 + 0x20;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.A3, mipsReg.SP, 0x20, c.A3, _sp_44);	// addiu $a3, $sp, 0x20
					c.V0 = 0x80110000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8011
					c.T0 = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.T0, c.T0);	// lui $t0, 0x8014
					c.T0 = ram.ReadU32(c.T0 - 0x2500);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.T0, c.T0 - 0x2500, c.T0);	// lw $t0, -0x2500 ($t0)
					c.V1 = ram.ReadU32(c.SP + 0x10);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.SP + 0x10, c.V1);	// lw $v1, 0x10 ($sp)
					c.A0 = ram.ReadU32(c.SP + 0x14);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.SP + 0x14, c.A0);	// lw $a0, 0x14 ($sp)
					uint temp_v0_45 = c.V0;
					c.A2 = c.V0 + 0xD78;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.A2, mipsReg.V0, 0xD78, c.A2, temp_v0_45);	// addiu $a2, $v0, 0xd78
					// SP+0x18/0x1C start at zero and SP+0x20/0x24 start as copies of the two
					// quotas. The first pass moves units from the latter to the former.
					ram.WriteU32(c.SP + 0x18, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.ZERO, c.SP + 0x18, 0);	// sw $zero, 0x18 ($sp)
					ram.WriteU32(c.SP + 0x1C, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.ZERO, c.SP + 0x1C, 0);	// sw $zero, 0x1c ($sp)
					ram.WriteU32(c.SP + 0x20, c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.SP + 0x20, c.V1);	// sw $v1, 0x20 ($sp)
					ram.WriteU32(c.SP + 0x24, c.A0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.A0, c.SP + 0x24, c.A0);	// sw $a0, 0x24 ($sp)
					// First pass: counts, per kind, how many eligible cars the quotas allow. Kind
					// is the object's word at +0x18, used as a word index into the two-word frame
					// arrays. A car is eligible when bit 2 of car+0x570 is set and its object's
					// +0x20 word is 1. Each counted car moves one unit from SP+0x20[kind] to
					// SP+0x18[kind]. For quotas of zero or more, SP+0x18[kind] ends as the smaller
					// of the eligible count and the quota. The test is unsigned, so any nonzero
					// quota counts as room, even one that reads as negative.
					while (true) {
						Interrupts.Poll(c, m);
						uint temp_s3_46 = c.S3;
						uint temp_t0_47 = c.T0;
						c.V0 = ((int)temp_s3_46 < (int)temp_t0_47) ? 1u : 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Slt(mipsReg.V0, mipsReg.S3, mipsReg.T0, c.V0, temp_s3_46, temp_t0_47);	// slt $v0, $s3, $t0
						if (c.V0 == 0) {
							// S5 has to be zero when the first pass ends, because the second pass
							// uses it to record the first car placed.
							c.S5 = 0x0;
							if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S5, mipsReg.ZERO, c.S5);	// addu $s5, $zero, $zero
							break;
						}
						c.S5 = 0x0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S5, mipsReg.ZERO, c.S5);	// addu $s5, $zero, $zero
						c.V0 = ram.ReadU32(c.A2);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.A2, c.V0);	// lw $v0, 0 ($a2)
						c.V1 = ram.ReadU32(c.V0 + 0x254);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V0 + 0x254, c.V1);	// lw $v1, 0x254 ($v0)
						c.V0 = ram.ReadU32(c.V0 + 0x570);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 + 0x570, c.V0);	// lw $v0, 0x570 ($v0)
						uint temp_v1_48 = c.V1;
						c.V1 = c.V1 << 0x2;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V1, 0x2, c.V1, temp_v1_48);	// sll $v1, $v1, 2
						uint temp_v1_49 = c.V1;
						uint temp_t1_50 = c.T1;
						c.V1 = temp_v1_49 + temp_t1_50;
						if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.T1, c.V1, temp_v1_49, temp_t1_50);	// addu $v1, $v1, $t1
						uint temp_v0_51 = c.V0;
						c.V0 = c.V0 & 0x4;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.V0, mipsReg.V0, 0x4, c.V0, temp_v0_51);	// andi $v0, $v0, 0x4
						c.A0 = ram.ReadU32(c.V1);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.V1, c.A0);	// lw $a0, 0 ($v1)
						if (c.V0 == 0) {
							c.A1 = 0x0;
							if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.A1, mipsReg.ZERO, c.A1);	// addu $a1, $zero, $zero
						} else {
							c.A1 = 0x0;
							if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.A1, mipsReg.ZERO, c.A1);	// addu $a1, $zero, $zero
							c.V1 = ram.ReadU32(c.A0 + 0x20);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.A0 + 0x20, c.V1);	// lw $v1, 0x20 ($a0)
							c.V0 = 0x1;
							if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, 0x1
							if (c.V1 == c.V0) {
								c.V0 = ram.ReadU32(c.A0 + 0x18);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.A0 + 0x18, c.V0);	// lw $v0, 0x18 ($a0)
								uint temp_v0_52 = c.V0;
								c.V0 = c.V0 << 0x2;
								if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_52);	// sll $v0, $v0, 2
								uint temp_a3_53 = c.A3;
								uint temp_v0_54 = c.V0;
								c.V0 = temp_a3_53 + temp_v0_54;
								if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.A3, mipsReg.V0, c.V0, temp_a3_53, temp_v0_54);	// addu $v0, $a3, $v0
								c.V0 = ram.ReadU32(c.V0);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0, c.V0);	// lw $v0, 0 ($v0)
								uint temp_a1_55 = c.A1;
								uint temp_v0_56 = c.V0;
								c.A1 = (temp_a1_55 < temp_v0_56) ? 1u : 0u;
								if (Pgxp.CpuTracking) PgxpCpu.Sltu(mipsReg.A1, mipsReg.A1, mipsReg.V0, c.A1, temp_a1_55, temp_v0_56);	// sltu $a1, $a1, $v0
							}
						}
						if (c.A1 != 0) {
							c.V1 = ram.ReadU32(c.A0 + 0x18);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.A0 + 0x18, c.V1);	// lw $v1, 0x18 ($a0)
							uint temp_v1_57 = c.V1;
							c.V1 = c.V1 << 0x2;
							if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V1, 0x2, c.V1, temp_v1_57);	// sll $v1, $v1, 2
							uint temp_a3_58 = c.A3;
							uint temp_v1_59 = c.V1;
							c.V1 = temp_a3_58 + temp_v1_59;
							if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.A3, mipsReg.V1, c.V1, temp_a3_58, temp_v1_59);	// addu $v1, $a3, $v1
							c.V0 = ram.ReadU32(c.V1);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V1, c.V0);	// lw $v0, 0 ($v1)
							uint temp_v0_60 = c.V0;
							c.V0 = c.V0 - 0x1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V0, -0x1, c.V0, temp_v0_60);	// addiu $v0, $v0, -0x1
							ram.WriteU32(c.V1, c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.V1, c.V0);	// sw $v0, 0 ($v1)
							c.V0 = ram.ReadU32(c.A0 + 0x18);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.A0 + 0x18, c.V0);	// lw $v0, 0x18 ($a0)
							uint _sp_61 = c.SP;
							c.V1 = _sp_61 + 0x18;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V1, mipsReg.SP, 0x18, c.V1, _sp_61);	// addiu $v1, $sp, 0x18
							uint temp_v0_62 = c.V0;
							c.V0 = c.V0 << 0x2;
							if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_62);	// sll $v0, $v0, 2
							uint temp_v1_63 = c.V1;
							uint temp_v0_64 = c.V0;
							c.V1 = temp_v1_63 + temp_v0_64;
							if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_63, temp_v0_64);	// addu $v1, $v1, $v0
							c.V0 = ram.ReadU32(c.V1);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V1, c.V0);	// lw $v0, 0 ($v1)
							uint temp_v0_65 = c.V0;
							c.V0 = c.V0 + 0x1;
							if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V0, 0x1, c.V0, temp_v0_65);	// addiu $v0, $v0, 0x1
							ram.WriteU32(c.V1, c.V0);
							if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.V1, c.V0);	// sw $v0, 0 ($v1)
						}
						uint temp_a2_66 = c.A2;
						c.A2 = c.A2 + 0x4;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.A2, mipsReg.A2, 0x4, c.A2, temp_a2_66);	// addiu $a2, $a2, 0x4
						uint temp_s3_67 = c.S3;
						c.S3 = c.S3 + 0x1;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.S3, mipsReg.S3, 0x1, c.S3, temp_s3_67);	// addiu $s3, $s3, 0x1
					}
					// Steps the state at 0x8013E3D4: it is multiplied by the word at 0x8013E3DC,
					// the whole product is stored at 0x8013E3D8, and its low 16 bits become the
					// new state. Bits 8-23 of the product (r) feed the choice below. Each
					// placement steps the state again: once on the kind-1 path and twice on the
					// other. Adding, removing or reordering a step therefore changes every value
					// that follows.
					c.V1 = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8014
					c.V1 = ram.ReadU32(c.V1 - 0x1C2C);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 - 0x1C2C, c.V1);	// lw $v1, -0x1c2c ($v1)
					c.V0 = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
					c.V0 = ram.ReadU32(c.V0 - 0x1C24);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x1C24, c.V0);	// lw $v0, -0x1c24 ($v0)
					uint temp_v1_68 = c.V1;
					uint temp_v0_69 = c.V0;
					long prod_70 = (long)(int)temp_v1_68 * (long)(int)temp_v0_69;
					c.LO = (uint)prod_70;
					c.HI = (uint)(prod_70 >> 32);
					if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V1, mipsReg.V0, c.HI, c.LO, temp_v1_68, temp_v0_69, true);	// mult $v1, $v0
					// Multiplying by 0xCCCCCCCD and shifting the high word right by 2 divides by 5
					// exactly for any 32-bit value, and V1 becomes the remainder. For r = 17 the
					// quotient is 3 and the remainder 2, so S7 is the byte at 0x8013D858 + 2. Only
					// the first five bytes there can be chosen.
					c.V0 = 0xCCCC0000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0xcccc
					uint temp_v0_71 = c.V0;
					c.V0 = c.V0 | 0xCCCD;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(mipsReg.V0, mipsReg.V0, 0xCCCD, c.V0, temp_v0_71);	// ori $v0, $v0, 0xcccd
					c.V1 = c.LO;
					if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.V1, c.V1, c.LO);	// mflo $v1
					uint temp_v1_72 = c.V1;
					c.A0 = c.V1 >> 0x8;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.A0, mipsReg.V1, 0x8, c.A0, temp_v1_72);	// srl $a0, $v1, 8
					uint temp_a0_73 = c.A0;
					c.A0 = c.A0 & 0xFFFF;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.A0, mipsReg.A0, 0xFFFF, c.A0, temp_a0_73);	// andi $a0, $a0, 0xffff
					uint temp_a0_74 = c.A0;
					uint temp_v0_75 = c.V0;
					ulong prod_76 = (ulong)temp_a0_74 * (ulong)temp_v0_75;
					c.LO = (uint)prod_76;
					c.HI = (uint)(prod_76 >> 32);
					if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.A0, mipsReg.V0, c.HI, c.LO, temp_a0_74, temp_v0_75, false);	// multu $a0, $v0
					// S1 counts placed cars and drives both spacing and lane choice. S3 restarts
					// at zero as the car index. FP points at S4+0x8C: its +8 word is copied to
					// each placed car, and its +0x18 word is set to 1 after every placement.
					// SP+0x2C starts at zero.
					c.S1 = c.S5;
					if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S1, mipsReg.S5, c.S1);	// addu $s1, $s5, $zero
					c.S3 = c.S5;
					if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S3, mipsReg.S5, c.S3);	// addu $s3, $s5, $zero
					c.A3 = 0x1;
					if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.A3, c.A3);	// addiu $a3, $zero, 0x1
					uint temp_s4_77 = c.S4;
					c.FP = c.S4 + 0x8C;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.S8, mipsReg.S4, 0x8C, c.FP, temp_s4_77);	// addiu $fp, $s4, 0x8c
					ram.WriteU32(c.SP + 0x2C, 0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.ZERO, c.SP + 0x2C, 0);	// sw $zero, 0x2c ($sp)
					c.At = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.AT, c.At);	// lui $at, 0x8014
					ram.WriteU32(c.At - 0x1C28, c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.At - 0x1C28, c.V1);	// sw $v1, -0x1c28 ($at)
					uint temp_v1_78 = c.V1;
					c.V1 = c.V1 & 0xFFFF;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.V1, mipsReg.V1, 0xFFFF, c.V1, temp_v1_78);	// andi $v1, $v1, 0xffff
					c.At = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.AT, c.At);	// lui $at, 0x8014
					ram.WriteU32(c.At - 0x1C2C, c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.At - 0x1C2C, c.V1);	// sw $v1, -0x1c2c ($at)
					c.T0 = c.HI;
					if (Pgxp.CpuTracking) PgxpCpu.Mfhi(mipsReg.T0, c.T0, c.HI);	// mfhi $t0
					uint temp_t0_79 = c.T0;
					c.V1 = c.T0 >> 0x2;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V1, mipsReg.T0, 0x2, c.V1, temp_t0_79);	// srl $v1, $t0, 2
					uint temp_v1_80 = c.V1;
					c.V0 = c.V1 << 0x2;
					if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V1, 0x2, c.V0, temp_v1_80);	// sll $v0, $v1, 2
					uint temp_v0_81 = c.V0;
					uint temp_v1_82 = c.V1;
					c.V0 = temp_v0_81 + temp_v1_82;
					if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_81, temp_v1_82);	// addu $v0, $v0, $v1
					uint temp_a0_83 = c.A0;
					uint temp_v0_84 = c.V0;
					c.V1 = temp_a0_83 - temp_v0_84;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.A0, mipsReg.V0, c.V1, temp_a0_83, temp_v0_84);	// subu $v1, $a0, $v0
					c.V0 = 0x80140000;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
					uint temp_v0_85 = c.V0;
					c.V0 = c.V0 - 0x27A8;
					if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V0, -0x27A8, c.V0, temp_v0_85);	// addiu $v0, $v0, -0x27a8
					uint temp_v1_86 = c.V1;
					uint temp_v0_87 = c.V0;
					c.V0 = temp_v1_86 + temp_v0_87;
					if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V1, mipsReg.V0, c.V0, temp_v1_86, temp_v0_87);	// addu $v0, $v1, $v0
					c.S7 = ram.ReadU8(c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.S7);	// lbu $s7, 0 ($v0)
					// Second pass over the same car array. Here the count is re-read from
					// 0x8013DB00 on every pass. Only cars with bit 2 of car+0x570 set and an
					// object +0x20 word of 1 are placed. Placement writes 2 to that word, so no
					// object is placed twice.
					while (true) {
						Interrupts.Poll(c, m);
						c.V0 = 0x80140000;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
						c.V0 = ram.ReadU32(c.V0 - 0x2500);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x2500, c.V0);	// lw $v0, -0x2500 ($v0)
						uint temp_s3_88 = c.S3;
						uint temp_v0_89 = c.V0;
						c.V0 = ((int)temp_s3_88 < (int)temp_v0_89) ? 1u : 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Slt(mipsReg.V0, mipsReg.S3, mipsReg.V0, c.V0, temp_s3_88, temp_v0_89);	// slt $v0, $s3, $v0
						if (c.V0 == 0) {
							c.V1 = 0x80110000;
							if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8011
							break;
						}
						c.V1 = 0x80110000;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8011
						uint temp_v1_90 = c.V1;
						c.V1 = c.V1 + 0xD78;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V1, mipsReg.V1, 0xD78, c.V1, temp_v1_90);	// addiu $v1, $v1, 0xd78
						uint temp_s3_91 = c.S3;
						c.V0 = c.S3 << 0x2;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.S3, 0x2, c.V0, temp_s3_91);	// sll $v0, $s3, 2
						uint temp_v0_92 = c.V0;
						uint temp_v1_93 = c.V1;
						c.V0 = temp_v0_92 + temp_v1_93;
						if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_92, temp_v1_93);	// addu $v0, $v0, $v1
						c.T2 = 0x80110000;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.T2, c.T2);	// lui $t2, 0x8011
						c.V1 = ram.ReadU32(c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V0, c.V1);	// lw $v1, 0 ($v0)
						uint temp_t2_94 = c.T2;
						c.T2 = c.T2 - 0x266C;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.T2, mipsReg.T2, -0x266C, c.T2, temp_t2_94);	// addiu $t2, $t2, -0x266c
						c.V0 = ram.ReadU32(c.V1 + 0x254);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V1 + 0x254, c.V0);	// lw $v0, 0x254 ($v1)
						c.V1 = ram.ReadU32(c.V1 + 0x570);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 + 0x570, c.V1);	// lw $v1, 0x570 ($v1)
						uint temp_v0_95 = c.V0;
						c.V0 = c.V0 << 0x2;
						if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_95);	// sll $v0, $v0, 2
						uint temp_v0_96 = c.V0;
						uint temp_t2_97 = c.T2;
						c.V0 = temp_v0_96 + temp_t2_97;
						if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.T2, c.V0, temp_v0_96, temp_t2_97);	// addu $v0, $v0, $t2
						uint temp_v1_98 = c.V1;
						c.V1 = c.V1 & 0x4;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.V1, mipsReg.V1, 0x4, c.V1, temp_v1_98);	// andi $v1, $v1, 0x4
						c.A0 = ram.ReadU32(c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.V0, c.A0);	// lw $a0, 0 ($v0)
						if (c.V1 != 0) {
							c.V0 = ram.ReadU32(c.A0 + 0x20);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.A0 + 0x20, c.V0);	// lw $v0, 0x20 ($a0)
							if (c.V0 == c.A3) {
								c.V0 = ram.ReadU32(c.A0 + 0x18);
								if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.A0 + 0x18, c.V0);	// lw $v0, 0x18 ($a0)
								bool placed = false;
								// A kind-1 car draws first on the quota at SP+0x14. Any other
								// kind, or a kind-1 car once that quota is zero, goes to the
								// SP+0x10 quota on the second path. With both quotas at zero the
								// car is left as it is.
								if (c.V0 == c.A3) {
									c.V0 = ram.ReadU32(c.SP + 0x14);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.SP + 0x14, c.V0);	// lw $v0, 0x14 ($sp)
									if (c.V0 != 0) {
										// S5 keeps the object of the first car placed. The speech
										// calls at the end are driven from it, and its +0x50
										// halfword is set to 1 there.
										if (c.S5 != 0) {
											uint temp_a0_100 = c.A0;
											c.S0 = c.A0 + 0x20;
											if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.S0, mipsReg.A0, 0x20, c.S0, temp_a0_100);	// addiu $s0, $a0, 0x20
										} else {
											uint temp_a0_101 = c.A0;
											c.S0 = c.A0 + 0x20;
											if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.S0, mipsReg.A0, 0x20, c.S0, temp_a0_101);	// addiu $s0, $a0, 0x20
											c.S5 = c.A0;
											if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S5, mipsReg.A0, c.S5);	// addu $s5, $a0, $zero
										}
										uint temp_v0_102 = c.V0;
										c.V0 = c.V0 - 0x1;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V0, -0x1, c.V0, temp_v0_102);	// addiu $v0, $v0, -0x1
										ram.WriteU32(c.SP + 0x14, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.SP + 0x14, c.V0);	// sw $v0, 0x14 ($sp)
										// S0 points 0x20 into the object, so S0+0x30 is the same
										// halfword as object+0x50. S0+8 receives S7: the table
										// byte for the first car placed, and 0 for every later
										// car, because S7 is cleared a few steps below.
										ram.WriteU16(c.S0 + 0x30, 0);
										if (Pgxp.CpuTracking) PgxpCpu.Sh(mipsReg.ZERO, c.S0 + 0x30, 0);	// sh $zero, 0x30 ($s0)
										ram.WriteU32(c.S0 + 0x8, c.S7);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S7, c.S0 + 0x8, c.S7);	// sw $s7, 0x8 ($s0)
										c.V0 = ram.ReadU32(c.FP + 0x8);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.FP + 0x8, c.V0);	// lw $v0, 0x8 ($fp)
										ram.WriteU32(c.S0 + 0xC, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0xC, c.V0);	// sw $v0, 0xc ($s0)
										c.V0 = 0x2;
										if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, 0x2
										// Writing 2 to object+0x20 takes the car out of the ==1
										// test, so the remaining loop passes skip it.
										ram.WriteU32(c.A0 + 0x20, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.A0 + 0x20, c.V0);	// sw $v0, 0x20 ($a0)
										uint temp_s1_103 = c.S1;
										// The spacing step is (S1 / 2, truncated toward zero) * 2
										// + 3. For placed cars 0, 1, 2, 3, 4 it gives 3, 3, 5, 5,
										// 7, so cars go out in pairs at the same distance. The
										// step times x is added to the trigger position and
										// wrapped once into [0, N), as at the start. With N =
										// 1000, trigger 995, x = 1 and S1 = 2, the car's position
										// is 995 + 5 - 1000 = 0.
										c.V0 = c.S1 >> 0x1F;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.S1, 0x1F, c.V0, temp_s1_103);	// srl $v0, $s1, 31
										uint temp_s1_104 = c.S1;
										uint temp_v0_105 = c.V0;
										c.V0 = temp_s1_104 + temp_v0_105;
										if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.S1, mipsReg.V0, c.V0, temp_s1_104, temp_v0_105);	// addu $v0, $s1, $v0
										uint temp_v0_106 = c.V0;
										c.V0 = (uint)((int)c.V0 >> 0x1);
										if (Pgxp.CpuTracking) PgxpCpu.Sra(mipsReg.V0, mipsReg.V0, 0x1, c.V0, temp_v0_106);	// sra $v0, $v0, 1
										c.V1 = ram.ReadU32(c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.S4, c.V1);	// lw $v1, 0 ($s4)
										uint temp_v0_107 = c.V0;
										c.V0 = c.V0 << 0x1;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x1, c.V0, temp_v0_107);	// sll $v0, $v0, 1
										c.V1 = ram.ReadU32(c.V1 + 0x554);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 + 0x554, c.V1);	// lw $v1, 0x554 ($v1)
										uint temp_v0_108 = c.V0;
										c.V0 = c.V0 + 0x3;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V0, 0x3, c.V0, temp_v0_108);	// addiu $v0, $v0, 0x3
										uint temp_v0_109 = c.V0;
										uint temp_v1_110 = c.V1;
										long prod_111 = (long)(int)temp_v0_109 * (long)(int)temp_v1_110;
										c.LO = (uint)prod_111;
										c.HI = (uint)(prod_111 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V0, mipsReg.V1, c.HI, c.LO, temp_v0_109, temp_v1_110, true);	// mult $v0, $v1
										c.V0 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.V0, c.V0, c.LO);	// mflo $v0
										if ((int)c.V0 < 0) {
											c.S7 = 0x0;
											if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S7, mipsReg.ZERO, c.S7);	// addu $s7, $zero, $zero
											uint temp_s2_112 = c.S2;
											uint temp_v0_113 = c.V0;
											c.V1 = temp_s2_112 + temp_v0_113;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.S2, mipsReg.V0, c.V1, temp_s2_112, temp_v0_113);	// addu $v1, $s2, $v0
											if ((int)c.V1 < 0) {
												c.V0 = 0x80140000;
												if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
												c.V0 = ram.ReadU32(c.V0 - 0x2544);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x2544, c.V0);	// lw $v0, -0x2544 ($v0)
												uint temp_v1_114 = c.V1;
												uint temp_v0_115 = c.V0;
												c.V1 = temp_v1_114 + temp_v0_115;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_114, temp_v0_115);	// addu $v1, $v1, $v0
											}
										} else {
											c.S7 = 0x0;
											if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S7, mipsReg.ZERO, c.S7);	// addu $s7, $zero, $zero
											c.A0 = 0x80140000;
											if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.A0, c.A0);	// lui $a0, 0x8014
											c.A0 = ram.ReadU32(c.A0 - 0x2544);
											if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.A0 - 0x2544, c.A0);	// lw $a0, -0x2544 ($a0)
											uint temp_s2_116 = c.S2;
											uint temp_v0_117 = c.V0;
											c.V1 = temp_s2_116 + temp_v0_117;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.S2, mipsReg.V0, c.V1, temp_s2_116, temp_v0_117);	// addu $v1, $s2, $v0
											uint temp_v1_118 = c.V1;
											uint temp_a0_119 = c.A0;
											c.V0 = ((int)temp_v1_118 < (int)temp_a0_119) ? 1u : 0u;
											if (Pgxp.CpuTracking) PgxpCpu.Slt(mipsReg.V0, mipsReg.V1, mipsReg.A0, c.V0, temp_v1_118, temp_a0_119);	// slt $v0, $v1, $a0
											if (c.V0 == 0) {
												uint temp_v1_120 = c.V1;
												uint temp_a0_121 = c.A0;
												c.V1 = temp_v1_120 - temp_a0_121;
												if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.V1, mipsReg.A0, c.V1, temp_v1_120, temp_a0_121);	// subu $v1, $v1, $a0
											}
										}
										// S0+0x14 holds the car's wrapped position and S0+0x18
										// holds x. Both are read back for the lane lookup and the
										// spline call below.
										ram.WriteU32(c.S0 + 0x14, c.V1);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.S0 + 0x14, c.V1);	// sw $v1, 0x14 ($s0)
										c.V0 = ram.ReadU32(c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S4, c.V0);	// lw $v0, 0 ($s4)
										c.V1 = ram.ReadU32(c.S0 + 0x14);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.S0 + 0x14, c.V1);	// lw $v1, 0x14 ($s0)
										c.V0 = ram.ReadU32(c.V0 + 0x554);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 + 0x554, c.V0);	// lw $v0, 0x554 ($v0)
										ram.WriteU32(c.S0 + 0x18, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x18, c.V0);	// sw $v0, 0x18 ($s0)
										c.V0 = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
										// Each car position indexes 32-byte entries at the pointer
										// stored in 0x8013DAB4. Byte +0x1D packs two 4-bit
										// factors. A0 = (byte +0x1E << 15) * high nibble, V1 =
										// (byte +0x1F << 15) * low nibble, and A1 is their sum.
										// For +0x1E = 1, +0x1D = 0x21 and +0x1F = 1: A0 = 0x10000,
										// V1 = 0x8000, A1 = 0x18000.
										c.V0 = ram.ReadU32(c.V0 - 0x254C);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x254C, c.V0);	// lw $v0, -0x254c ($v0)
										uint temp_v1_122 = c.V1;
										c.V1 = c.V1 << 0x5;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V1, 0x5, c.V1, temp_v1_122);	// sll $v1, $v1, 5
										uint temp_v1_123 = c.V1;
										uint temp_v0_124 = c.V0;
										c.V1 = temp_v1_123 + temp_v0_124;
										if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_123, temp_v0_124);	// addu $v1, $v1, $v0
										c.A0 = ram.ReadU8(c.V1 + 0x1E);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.A0);	// lbu $a0, 0x1e ($v1)
										c.A1 = ram.ReadU8(c.V1 + 0x1D);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.A1);	// lbu $a1, 0x1d ($v1)
										uint temp_a0_125 = c.A0;
										c.A0 = c.A0 << 0xF;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.A0, mipsReg.A0, 0xF, c.A0, temp_a0_125);	// sll $a0, $a0, 0xf
										uint temp_a1_126 = c.A1;
										c.V0 = c.A1 >> 0x4;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.A1, 0x4, c.V0, temp_a1_126);	// srl $v0, $a1, 4
										uint temp_a0_127 = c.A0;
										uint temp_v0_128 = c.V0;
										long prod_129 = (long)(int)temp_a0_127 * (long)(int)temp_v0_128;
										c.LO = (uint)prod_129;
										c.HI = (uint)(prod_129 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.A0, mipsReg.V0, c.HI, c.LO, temp_a0_127, temp_v0_128, true);	// mult $a0, $v0
										c.V0 = ram.ReadU8(c.V1 + 0x1F);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V0);	// lbu $v0, 0x1f ($v1)
										c.A0 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.A0, c.A0, c.LO);	// mflo $a0
										uint temp_a1_130 = c.A1;
										c.A1 = c.A1 & 0xF;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.A1, mipsReg.A1, 0xF, c.A1, temp_a1_130);	// andi $a1, $a1, 0xf
										uint temp_v0_131 = c.V0;
										c.V0 = c.V0 << 0xF;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0xF, c.V0, temp_v0_131);	// sll $v0, $v0, 0xf
										uint temp_v0_132 = c.V0;
										uint temp_a1_133 = c.A1;
										long prod_134 = (long)(int)temp_v0_132 * (long)(int)temp_a1_133;
										c.LO = (uint)prod_134;
										c.HI = (uint)(prod_134 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V0, mipsReg.A1, c.HI, c.LO, temp_v0_132, temp_a1_133, true);	// mult $v0, $a1
										c.V0 = ram.ReadU32(c.SP + 0x1C);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.SP + 0x1C, c.V0);	// lw $v0, 0x1c ($sp)
										c.V1 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.V1, c.V1, c.LO);	// mflo $v1
										// When the first pass found exactly one kind-1 car and no
										// car of the other kind, the lateral value at S0+0x1C is
										// A1 / 2 - A0, and S0+0x20 gets 0xFF. With the numbers
										// above that is 0xC000 - 0x10000 = -0x4000. The halving
										// here is a logical shift.
										bool halvedA = false;
										if (c.V0 != c.A3) {
											uint temp_a0_136 = c.A0;
											uint temp_v1_137 = c.V1;
											c.A1 = temp_a0_136 + temp_v1_137;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.A1, mipsReg.A0, mipsReg.V1, c.A1, temp_a0_136, temp_v1_137);	// addu $a1, $a0, $v1
										} else {
											uint temp_a0_138 = c.A0;
											uint temp_v1_139 = c.V1;
											c.A1 = temp_a0_138 + temp_v1_139;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.A1, mipsReg.A0, mipsReg.V1, c.A1, temp_a0_138, temp_v1_139);	// addu $a1, $a0, $v1
											c.V0 = ram.ReadU32(c.SP + 0x18);
											if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.SP + 0x18, c.V0);	// lw $v0, 0x18 ($sp)
											if (c.V0 != 0) {
												uint temp_a1_140 = c.A1;
												c.V0 = c.A1 >> 0x1;
												if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.A1, 0x1, c.V0, temp_a1_140);	// srl $v0, $a1, 1
											} else {
												uint temp_a1_141 = c.A1;
												c.V0 = c.A1 >> 0x1;
												if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.A1, 0x1, c.V0, temp_a1_141);	// srl $v0, $a1, 1
												uint temp_v0_142 = c.V0;
												uint temp_a0_143 = c.A0;
												c.V0 = temp_v0_142 - temp_a0_143;
												if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V0, mipsReg.V0, mipsReg.A0, c.V0, temp_v0_142, temp_a0_143);	// subu $v0, $v0, $a0
												ram.WriteU32(c.S0 + 0x1C, c.V0);
												if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x1C, c.V0);	// sw $v0, 0x1c ($s0)
												c.V0 = 0xFF;
												if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, 0xff
												halvedA = true;
											}
										}
										// Otherwise even and odd placements alternate. Even S1
										// stores A1 / 4 - T2 with S0+0x20 = 0xBE. Odd S1 stores 3
										// * (A1 / 4) - T2 with -0xBE. T2 recomputes A0 from the
										// same entry. With the numbers above that gives -0xA000
										// and 0x2000.
										if (!halvedA) {
											uint temp_s1_144 = c.S1;
											c.V0 = c.S1 & 0x1;
											if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.V0, mipsReg.S1, 0x1, c.V0, temp_s1_144);	// andi $v0, $s1, 0x1
											if (c.V0 == 0) {
												c.V0 = ram.ReadU32(c.S0 + 0x14);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S0 + 0x14, c.V0);	// lw $v0, 0x14 ($s0)
												c.V1 = 0x80140000;
												if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8014
												c.V1 = ram.ReadU32(c.V1 - 0x254C);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 - 0x254C, c.V1);	// lw $v1, -0x254c ($v1)
												uint temp_v0_145 = c.V0;
												c.V0 = c.V0 << 0x5;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x5, c.V0, temp_v0_145);	// sll $v0, $v0, 5
												uint temp_v0_146 = c.V0;
												uint temp_v1_147 = c.V1;
												c.V0 = temp_v0_146 + temp_v1_147;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_146, temp_v1_147);	// addu $v0, $v0, $v1
												c.V1 = ram.ReadU8(c.V0 + 0x1E);
												if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V1);	// lbu $v1, 0x1e ($v0)
												c.V0 = ram.ReadU8(c.V0 + 0x1D);
												if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V0);	// lbu $v0, 0x1d ($v0)
												uint temp_v1_148 = c.V1;
												c.V1 = c.V1 << 0xF;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V1, 0xF, c.V1, temp_v1_148);	// sll $v1, $v1, 0xf
												uint temp_v0_149 = c.V0;
												c.V0 = c.V0 >> 0x4;
												if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.V0, 0x4, c.V0, temp_v0_149);	// srl $v0, $v0, 4
												uint temp_v1_150 = c.V1;
												uint temp_v0_151 = c.V0;
												long prod_152 = (long)(int)temp_v1_150 * (long)(int)temp_v0_151;
												c.LO = (uint)prod_152;
												c.HI = (uint)(prod_152 >> 32);
												if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V1, mipsReg.V0, c.HI, c.LO, temp_v1_150, temp_v0_151, true);	// mult $v1, $v0
												c.V0 = c.A1;
												if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.V0, mipsReg.A1, c.V0);	// addu $v0, $a1, $zero
												c.T2 = c.LO;
												if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.T2, c.T2, c.LO);	// mflo $t2
												if ((int)c.A1 >= 0) {
													uint temp_zero_153 = 0x0;
													uint temp_t2_154 = c.T2;
													c.V1 = temp_zero_153 - temp_t2_154;
													if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.ZERO, mipsReg.T2, c.V1, temp_zero_153, temp_t2_154);	// subu $v1, $zero, $t2
												} else {
													uint temp_zero_155 = 0x0;
													uint temp_t2_156 = c.T2;
													c.V1 = temp_zero_155 - temp_t2_156;
													if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.ZERO, mipsReg.T2, c.V1, temp_zero_155, temp_t2_156);	// subu $v1, $zero, $t2
													uint temp_a1_157 = c.A1;
													// Adding 3 before the arithmetic shift makes /4
													// round toward zero for a negative A1: -5 gives -1
													// rather than -2.
													c.V0 = c.A1 + 0x3;
													if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.A1, 0x3, c.V0, temp_a1_157);	// addiu $v0, $a1, 0x3
												}
												uint temp_v0_158 = c.V0;
												c.V0 = (uint)((int)c.V0 >> 0x2);
												if (Pgxp.CpuTracking) PgxpCpu.Sra(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_158);	// sra $v0, $v0, 2
												uint temp_v1_159 = c.V1;
												uint temp_v0_160 = c.V0;
												c.V0 = temp_v1_159 + temp_v0_160;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V1, mipsReg.V0, c.V0, temp_v1_159, temp_v0_160);	// addu $v0, $v1, $v0
												ram.WriteU32(c.S0 + 0x1C, c.V0);
												if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x1C, c.V0);	// sw $v0, 0x1c ($s0)
												c.V0 = 0xBE;
												if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, 0xbe
											} else {
												c.V0 = ram.ReadU32(c.S0 + 0x14);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S0 + 0x14, c.V0);	// lw $v0, 0x14 ($s0)
												c.V1 = 0x80140000;
												if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8014
												c.V1 = ram.ReadU32(c.V1 - 0x254C);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 - 0x254C, c.V1);	// lw $v1, -0x254c ($v1)
												uint temp_v0_161 = c.V0;
												c.V0 = c.V0 << 0x5;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x5, c.V0, temp_v0_161);	// sll $v0, $v0, 5
												uint temp_v0_162 = c.V0;
												uint temp_v1_163 = c.V1;
												c.V0 = temp_v0_162 + temp_v1_163;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_162, temp_v1_163);	// addu $v0, $v0, $v1
												c.V1 = ram.ReadU8(c.V0 + 0x1E);
												if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V1);	// lbu $v1, 0x1e ($v0)
												c.V0 = ram.ReadU8(c.V0 + 0x1D);
												if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V0);	// lbu $v0, 0x1d ($v0)
												uint temp_v1_164 = c.V1;
												c.V1 = c.V1 << 0xF;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V1, 0xF, c.V1, temp_v1_164);	// sll $v1, $v1, 0xf
												uint temp_v0_165 = c.V0;
												c.V0 = c.V0 >> 0x4;
												if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.V0, 0x4, c.V0, temp_v0_165);	// srl $v0, $v0, 4
												uint temp_v1_166 = c.V1;
												uint temp_v0_167 = c.V0;
												long prod_168 = (long)(int)temp_v1_166 * (long)(int)temp_v0_167;
												c.LO = (uint)prod_168;
												c.HI = (uint)(prod_168 >> 32);
												if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V1, mipsReg.V0, c.HI, c.LO, temp_v1_166, temp_v0_167, true);	// mult $v1, $v0
												c.V0 = c.A1;
												if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.V0, mipsReg.A1, c.V0);	// addu $v0, $a1, $zero
												c.T2 = c.LO;
												if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.T2, c.T2, c.LO);	// mflo $t2
												if ((int)c.A1 >= 0) {
													uint temp_zero_169 = 0x0;
													uint temp_t2_170 = c.T2;
													c.A0 = temp_zero_169 - temp_t2_170;
													if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.A0, mipsReg.ZERO, mipsReg.T2, c.A0, temp_zero_169, temp_t2_170);	// subu $a0, $zero, $t2
												} else {
													uint temp_zero_171 = 0x0;
													uint temp_t2_172 = c.T2;
													c.A0 = temp_zero_171 - temp_t2_172;
													if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.A0, mipsReg.ZERO, mipsReg.T2, c.A0, temp_zero_171, temp_t2_172);	// subu $a0, $zero, $t2
													uint temp_a1_173 = c.A1;
													c.V0 = c.A1 + 0x3;
													if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.A1, 0x3, c.V0, temp_a1_173);	// addiu $v0, $a1, 0x3
												}
												uint temp_v0_174 = c.V0;
												c.V0 = (uint)((int)c.V0 >> 0x2);
												if (Pgxp.CpuTracking) PgxpCpu.Sra(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_174);	// sra $v0, $v0, 2
												uint temp_v0_175 = c.V0;
												c.V1 = c.V0 << 0x1;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V0, 0x1, c.V1, temp_v0_175);	// sll $v1, $v0, 1
												uint temp_v1_176 = c.V1;
												uint temp_v0_177 = c.V0;
												c.V1 = temp_v1_176 + temp_v0_177;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_176, temp_v0_177);	// addu $v1, $v1, $v0
												uint temp_a0_178 = c.A0;
												uint temp_v1_179 = c.V1;
												c.V1 = temp_a0_178 + temp_v1_179;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.A0, mipsReg.V1, c.V1, temp_a0_178, temp_v1_179);	// addu $v1, $a0, $v1
												c.V0 = 0xFFFFFF42;
												if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, -0xbe
												ram.WriteU32(c.S0 + 0x1C, c.V1);
												if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.S0 + 0x1C, c.V1);	// sw $v1, 0x1c ($s0)
											}
										}
										ram.WriteU32(c.S0 + 0x20, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x20, c.V0);	// sw $v0, 0x20 ($s0)
										// The kind-1 path steps the state once. It uses r (bits
										// 8-23 of the product) for S0+0x28 = 0xD999 + (r * 85197
										// >> 16). The shift/add chain builds 85197 * r in 32 bits:
										// 127r, 507r, 4057r, 12171r, 85197r. For r = 256 the
										// stored value is 0xD999 + 332.
										c.A2 = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.A2, c.A2);	// lui $a2, 0x8014
										c.A2 = ram.ReadU32(c.A2 - 0x1C2C);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A2, c.A2 - 0x1C2C, c.A2);	// lw $a2, -0x1c2c ($a2)
										c.V0 = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
										c.V0 = ram.ReadU32(c.V0 - 0x1C24);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x1C24, c.V0);	// lw $v0, -0x1c24 ($v0)
										uint temp_a2_180 = c.A2;
										uint temp_v0_181 = c.V0;
										long prod_182 = (long)(int)temp_a2_180 * (long)(int)temp_v0_181;
										c.LO = (uint)prod_182;
										c.HI = (uint)(prod_182 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.A2, mipsReg.V0, c.HI, c.LO, temp_a2_180, temp_v0_181, true);	// mult $a2, $v0
										c.A1 = ram.ReadU32(c.S0 + 0x14);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A1, c.S0 + 0x14, c.A1);	// lw $a1, 0x14 ($s0)
										// S0+4 records the owner S4, and S0+0x24 is always cleared
										// on this path. The other path sets it from the state.
										ram.WriteU32(c.S0 + 0x4, c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S4, c.S0 + 0x4, c.S4);	// sw $s4, 0x4 ($s0)
										ram.WriteU32(c.S0 + 0x24, 0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.ZERO, c.S0 + 0x24, 0);	// sw $zero, 0x24 ($s0)
										c.A2 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.A2, c.A2, c.LO);	// mflo $a2
										uint temp_a2_183 = c.A2;
										c.V1 = c.A2 >> 0x8;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V1, mipsReg.A2, 0x8, c.V1, temp_a2_183);	// srl $v1, $a2, 8
										uint temp_v1_184 = c.V1;
										c.V1 = c.V1 & 0xFFFF;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.V1, mipsReg.V1, 0xFFFF, c.V1, temp_v1_184);	// andi $v1, $v1, 0xffff
										uint temp_v1_185 = c.V1;
										c.V0 = c.V1 << 0x7;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V1, 0x7, c.V0, temp_v1_185);	// sll $v0, $v1, 7
										uint temp_v0_186 = c.V0;
										uint temp_v1_187 = c.V1;
										c.V0 = temp_v0_186 - temp_v1_187;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_186, temp_v1_187);	// subu $v0, $v0, $v1
										uint temp_v0_188 = c.V0;
										c.V0 = c.V0 << 0x2;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_188);	// sll $v0, $v0, 2
										uint temp_v0_189 = c.V0;
										uint temp_v1_190 = c.V1;
										c.V0 = temp_v0_189 - temp_v1_190;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_189, temp_v1_190);	// subu $v0, $v0, $v1
										uint temp_v0_191 = c.V0;
										c.V0 = c.V0 << 0x3;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x3, c.V0, temp_v0_191);	// sll $v0, $v0, 3
										uint temp_v0_192 = c.V0;
										uint temp_v1_193 = c.V1;
										c.V0 = temp_v0_192 + temp_v1_193;
										if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_192, temp_v1_193);	// addu $v0, $v0, $v1
										uint temp_v0_194 = c.V0;
										c.V1 = c.V0 << 0x2;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V0, 0x2, c.V1, temp_v0_194);	// sll $v1, $v0, 2
										uint temp_v1_195 = c.V1;
										uint temp_v0_196 = c.V0;
										c.V1 = temp_v1_195 - temp_v0_196;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_195, temp_v0_196);	// subu $v1, $v1, $v0
										uint temp_v1_197 = c.V1;
										c.V0 = c.V1 << 0x3;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V1, 0x3, c.V0, temp_v1_197);	// sll $v0, $v1, 3
										uint temp_v0_198 = c.V0;
										uint temp_v1_199 = c.V1;
										c.V0 = temp_v0_198 - temp_v1_199;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_198, temp_v1_199);	// subu $v0, $v0, $v1
										uint temp_v0_200 = c.V0;
										c.V0 = c.V0 >> 0x10;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.V0, 0x10, c.V0, temp_v0_200);	// srl $v0, $v0, 0x10
										c.V1 = 0xD999;
										if (Pgxp.CpuTracking) PgxpCpu.Ori(mipsReg.V1, mipsReg.ZERO, 0xD999, c.V1, 0);	// ori $v1, $zero, 0xd999
										uint temp_v0_201 = c.V0;
										uint temp_v1_202 = c.V1;
										c.V0 = temp_v0_201 + temp_v1_202;
										if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_201, temp_v1_202);	// addu $v0, $v0, $v1
										ram.WriteU32(c.S0 + 0x28, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x28, c.V0);	// sw $v0, 0x28 ($s0)
										c.A0 = ram.ReadU32(c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.S4, c.A0);	// lw $a0, 0 ($s4)
										c.At = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.AT, c.At);	// lui $at, 0x8014
										ram.WriteU32(c.At - 0x1C28, c.A2);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.A2, c.At - 0x1C28, c.A2);	// sw $a2, -0x1c28 ($at)
										uint temp_a2_203 = c.A2;
										c.A2 = c.A2 & 0xFFFF;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.A2, mipsReg.A2, 0xFFFF, c.A2, temp_a2_203);	// andi $a2, $a2, 0xffff
										c.At = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.AT, c.At);	// lui $at, 0x8014
										ram.WriteU32(c.At - 0x1C2C, c.A2);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.A2, c.At - 0x1C2C, c.A2);	// sw $a2, -0x1c2c ($at)
										// A3 (1 here) is spilled to SP+0x30 across the call.
										// Argument registers are not preserved by the callee, and
										// A3 is used afterwards both as the comparison value and
										// as the stored 1.
										ram.WriteU32(c.SP + 0x30, c.A3);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.A3, c.SP + 0x30, c.A3);	// sw $a3, 0x30 ($sp)
										c.RA = 0x80062560;
										if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
										// ApxSplineDistance gets the player's car in A0 and this
										// car's position in A1. Adding 0xFFFF before the
										// arithmetic shift makes the division by 65536 round
										// toward zero for a negative result. The quotient is
										// negated into S0+0x2C, so 0x30000 gives -3.
										AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
										c.V1 = c.V0;
										if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.V1, mipsReg.V0, c.V1);	// addu $v1, $v0, $zero
										c.A3 = ram.ReadU32(c.SP + 0x30);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A3, c.SP + 0x30, c.A3);	// lw $a3, 0x30 ($sp)
										if ((int)c.V1 >= 0) {
											c.V0 = 0xFFFF;
											if (Pgxp.CpuTracking) PgxpCpu.Ori(mipsReg.V0, mipsReg.ZERO, 0xFFFF, c.V0, 0);	// ori $v0, $zero, 0xffff
										} else {
											c.V0 = 0xFFFF;
											if (Pgxp.CpuTracking) PgxpCpu.Ori(mipsReg.V0, mipsReg.ZERO, 0xFFFF, c.V0, 0);	// ori $v0, $zero, 0xffff
											uint temp_v1_204 = c.V1;
											uint temp_v0_205 = c.V0;
											c.V1 = temp_v1_204 + temp_v0_205;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_204, temp_v0_205);	// addu $v1, $v1, $v0
										}
										uint temp_v1_206 = c.V1;
										c.V1 = (uint)((int)c.V1 >> 0x10);
										if (Pgxp.CpuTracking) PgxpCpu.Sra(mipsReg.V1, mipsReg.V1, 0x10, c.V1, temp_v1_206);	// sra $v1, $v1, 0x10
										uint temp_zero_207 = 0x0;
										uint temp_v1_208 = c.V1;
										c.V1 = temp_zero_207 - temp_v1_208;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.ZERO, mipsReg.V1, c.V1, temp_zero_207, temp_v1_208);	// subu $v1, $zero, $v1
										ram.WriteU32(c.S0 + 0x2C, c.V1);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.S0 + 0x2C, c.V1);	// sw $v1, 0x2c ($s0)
										c.V0 = ram.ReadU32(c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S4, c.V0);	// lw $v0, 0 ($s4)
										c.V0 = ram.ReadU32(c.V0 + 0x554);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 + 0x554, c.V0);	// lw $v0, 0x554 ($v0)
										uint temp_v1_209 = c.V1;
										uint temp_v0_210 = c.V0;
										long prod_211 = (long)(int)temp_v1_209 * (long)(int)temp_v0_210;
										c.LO = (uint)prod_211;
										c.HI = (uint)(prod_211 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V1, mipsReg.V0, c.HI, c.LO, temp_v1_209, temp_v0_210, true);	// mult $v1, $v0
										c.T2 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.T2, c.T2, c.LO);	// mflo $t2
										// S0+0x2C is cleared when its product with x is negative,
										// so it is only kept when it is zero or its sign agrees
										// with x. With -3 it is kept for x = -1 and cleared for x
										// = 1.
										if ((int)c.T2 >= 0) {
											// V0 is left at -1 on both branches. The S6 check
											// after placement compares against V0, so it relies on
											// this value.
											c.V0 = 0xFFFFFFFF;
											if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, -0x1
										} else {
											c.V0 = 0xFFFFFFFF;
											if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, -0x1
											ram.WriteU32(c.S0 + 0x2C, 0);
											if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.ZERO, c.S0 + 0x2C, 0);	// sw $zero, 0x2c ($s0)
										}
										placed = true;
									}
								}
								if (!placed) {
									c.V0 = ram.ReadU32(c.SP + 0x10);
									if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.SP + 0x10, c.V0);	// lw $v0, 0x10 ($sp)
									// Second path, using the SP+0x10 quota. The claim steps, the
									// spacing and the wrap are the same as on the kind-1 path; the
									// order of state steps and the lane test differ.
									if (c.V0 != 0) {
										if (c.S5 != 0) {
											uint temp_a0_300 = c.A0;
											c.S0 = c.A0 + 0x20;
											if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.S0, mipsReg.A0, 0x20, c.S0, temp_a0_300);	// addiu $s0, $a0, 0x20
										} else {
											uint temp_a0_301 = c.A0;
											c.S0 = c.A0 + 0x20;
											if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.S0, mipsReg.A0, 0x20, c.S0, temp_a0_301);	// addiu $s0, $a0, 0x20
											c.S5 = c.A0;
											if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S5, mipsReg.A0, c.S5);	// addu $s5, $a0, $zero
										}
										uint temp_v0_302 = c.V0;
										c.V0 = c.V0 - 0x1;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V0, -0x1, c.V0, temp_v0_302);	// addiu $v0, $v0, -0x1
										ram.WriteU32(c.SP + 0x10, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.SP + 0x10, c.V0);	// sw $v0, 0x10 ($sp)
										ram.WriteU16(c.S0 + 0x30, 0);
										if (Pgxp.CpuTracking) PgxpCpu.Sh(mipsReg.ZERO, c.S0 + 0x30, 0);	// sh $zero, 0x30 ($s0)
										ram.WriteU32(c.S0 + 0x8, c.S7);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S7, c.S0 + 0x8, c.S7);	// sw $s7, 0x8 ($s0)
										c.V0 = ram.ReadU32(c.FP + 0x8);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.FP + 0x8, c.V0);	// lw $v0, 0x8 ($fp)
										ram.WriteU32(c.S0 + 0xC, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0xC, c.V0);	// sw $v0, 0xc ($s0)
										c.V0 = 0x2;
										if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, 0x2
										ram.WriteU32(c.A0 + 0x20, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.A0 + 0x20, c.V0);	// sw $v0, 0x20 ($a0)
										uint temp_s1_303 = c.S1;
										c.V0 = c.S1 >> 0x1F;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.S1, 0x1F, c.V0, temp_s1_303);	// srl $v0, $s1, 31
										uint temp_s1_304 = c.S1;
										uint temp_v0_305 = c.V0;
										c.V0 = temp_s1_304 + temp_v0_305;
										if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.S1, mipsReg.V0, c.V0, temp_s1_304, temp_v0_305);	// addu $v0, $s1, $v0
										uint temp_v0_306 = c.V0;
										c.V0 = (uint)((int)c.V0 >> 0x1);
										if (Pgxp.CpuTracking) PgxpCpu.Sra(mipsReg.V0, mipsReg.V0, 0x1, c.V0, temp_v0_306);	// sra $v0, $v0, 1
										c.V1 = ram.ReadU32(c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.S4, c.V1);	// lw $v1, 0 ($s4)
										uint temp_v0_307 = c.V0;
										c.V0 = c.V0 << 0x1;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x1, c.V0, temp_v0_307);	// sll $v0, $v0, 1
										c.V1 = ram.ReadU32(c.V1 + 0x554);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 + 0x554, c.V1);	// lw $v1, 0x554 ($v1)
										uint temp_v0_308 = c.V0;
										c.V0 = c.V0 + 0x3;
										if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V0, 0x3, c.V0, temp_v0_308);	// addiu $v0, $v0, 0x3
										uint temp_v0_309 = c.V0;
										uint temp_v1_310 = c.V1;
										long prod_311 = (long)(int)temp_v0_309 * (long)(int)temp_v1_310;
										c.LO = (uint)prod_311;
										c.HI = (uint)(prod_311 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V0, mipsReg.V1, c.HI, c.LO, temp_v0_309, temp_v1_310, true);	// mult $v0, $v1
										c.V0 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.V0, c.V0, c.LO);	// mflo $v0
										if ((int)c.V0 < 0) {
											c.S7 = 0x0;
											if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S7, mipsReg.ZERO, c.S7);	// addu $s7, $zero, $zero
											uint temp_s2_312 = c.S2;
											uint temp_v0_313 = c.V0;
											c.V1 = temp_s2_312 + temp_v0_313;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.S2, mipsReg.V0, c.V1, temp_s2_312, temp_v0_313);	// addu $v1, $s2, $v0
											if ((int)c.V1 < 0) {
												c.V0 = 0x80140000;
												if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
												c.V0 = ram.ReadU32(c.V0 - 0x2544);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x2544, c.V0);	// lw $v0, -0x2544 ($v0)
												uint temp_v1_314 = c.V1;
												uint temp_v0_315 = c.V0;
												c.V1 = temp_v1_314 + temp_v0_315;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_314, temp_v0_315);	// addu $v1, $v1, $v0
											}
										} else {
											c.S7 = 0x0;
											if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S7, mipsReg.ZERO, c.S7);	// addu $s7, $zero, $zero
											c.A0 = 0x80140000;
											if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.A0, c.A0);	// lui $a0, 0x8014
											c.A0 = ram.ReadU32(c.A0 - 0x2544);
											if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.A0 - 0x2544, c.A0);	// lw $a0, -0x2544 ($a0)
											uint temp_s2_316 = c.S2;
											uint temp_v0_317 = c.V0;
											c.V1 = temp_s2_316 + temp_v0_317;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.S2, mipsReg.V0, c.V1, temp_s2_316, temp_v0_317);	// addu $v1, $s2, $v0
											uint temp_v1_318 = c.V1;
											uint temp_a0_319 = c.A0;
											c.V0 = ((int)temp_v1_318 < (int)temp_a0_319) ? 1u : 0u;
											if (Pgxp.CpuTracking) PgxpCpu.Slt(mipsReg.V0, mipsReg.V1, mipsReg.A0, c.V0, temp_v1_318, temp_a0_319);	// slt $v0, $v1, $a0
											if (c.V0 == 0) {
												uint temp_v1_320 = c.V1;
												uint temp_a0_321 = c.A0;
												c.V1 = temp_v1_320 - temp_a0_321;
												if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.V1, mipsReg.A0, c.V1, temp_v1_320, temp_a0_321);	// subu $v1, $v1, $a0
											}
										}
										ram.WriteU32(c.S0 + 0x14, c.V1);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.S0 + 0x14, c.V1);	// sw $v1, 0x14 ($s0)
										// This path steps the state before anything else. The
										// chain 31r, 125r, 1000r followed by >> 16 gives a value
										// from 0 to 999. Below 300 (0x12C), S0+0x24 is set to 1;
										// otherwise it is set to 0. r = 19660 gives 299 and sets
										// it; r = 19661 gives 300 and clears it.
										c.V1 = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8014
										c.V1 = ram.ReadU32(c.V1 - 0x1C2C);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 - 0x1C2C, c.V1);	// lw $v1, -0x1c2c ($v1)
										c.V0 = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
										c.V0 = ram.ReadU32(c.V0 - 0x1C24);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x1C24, c.V0);	// lw $v0, -0x1c24 ($v0)
										uint temp_v1_322 = c.V1;
										uint temp_v0_323 = c.V0;
										long prod_324 = (long)(int)temp_v1_322 * (long)(int)temp_v0_323;
										c.LO = (uint)prod_324;
										c.HI = (uint)(prod_324 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V1, mipsReg.V0, c.HI, c.LO, temp_v1_322, temp_v0_323, true);	// mult $v1, $v0
										c.V0 = ram.ReadU32(c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S4, c.V0);	// lw $v0, 0 ($s4)
										c.V0 = ram.ReadU32(c.V0 + 0x554);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 + 0x554, c.V0);	// lw $v0, 0x554 ($v0)
										ram.WriteU32(c.S0 + 0x18, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x18, c.V0);	// sw $v0, 0x18 ($s0)
										c.V1 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.V1, c.V1, c.LO);	// mflo $v1
										uint temp_v1_325 = c.V1;
										c.V0 = c.V1 & 0xFFFF;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.V0, mipsReg.V1, 0xFFFF, c.V0, temp_v1_325);	// andi $v0, $v1, 0xffff
										// The full product and its low 16 bits are stored here,
										// exactly as on the kind-1 path, so the next step starts
										// from the updated state.
										c.At = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.AT, c.At);	// lui $at, 0x8014
										ram.WriteU32(c.At - 0x1C28, c.V1);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.At - 0x1C28, c.V1);	// sw $v1, -0x1c28 ($at)
										uint temp_v1_326 = c.V1;
										c.V1 = c.V1 >> 0x8;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V1, mipsReg.V1, 0x8, c.V1, temp_v1_326);	// srl $v1, $v1, 8
										uint temp_v1_327 = c.V1;
										c.V1 = c.V1 & 0xFFFF;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.V1, mipsReg.V1, 0xFFFF, c.V1, temp_v1_327);	// andi $v1, $v1, 0xffff
										c.At = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.AT, c.At);	// lui $at, 0x8014
										ram.WriteU32(c.At - 0x1C2C, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.At - 0x1C2C, c.V0);	// sw $v0, -0x1c2c ($at)
										uint temp_v1_328 = c.V1;
										c.V0 = c.V1 << 0x5;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V1, 0x5, c.V0, temp_v1_328);	// sll $v0, $v1, 5
										uint temp_v0_329 = c.V0;
										uint temp_v1_330 = c.V1;
										c.V0 = temp_v0_329 - temp_v1_330;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_329, temp_v1_330);	// subu $v0, $v0, $v1
										uint temp_v0_331 = c.V0;
										c.V0 = c.V0 << 0x2;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_331);	// sll $v0, $v0, 2
										uint temp_v0_332 = c.V0;
										uint temp_v1_333 = c.V1;
										c.V0 = temp_v0_332 + temp_v1_333;
										if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_332, temp_v1_333);	// addu $v0, $v0, $v1
										uint temp_v0_334 = c.V0;
										c.V0 = c.V0 << 0x3;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x3, c.V0, temp_v0_334);	// sll $v0, $v0, 3
										uint temp_v0_335 = c.V0;
										c.V0 = c.V0 >> 0x10;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.V0, 0x10, c.V0, temp_v0_335);	// srl $v0, $v0, 0x10
										uint temp_v0_336 = c.V0;
										c.V0 = (temp_v0_336 < 0x12C) ? 1u : 0u;
										if (Pgxp.CpuTracking) PgxpCpu.Sltiu(mipsReg.V0, mipsReg.V0, 0x12C, c.V0, temp_v0_336);	// sltiu $v0, $v0, 0x12c
										if (c.V0 != 0) {
											ram.WriteU32(c.S0 + 0x24, c.A3);
											if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.A3, c.S0 + 0x24, c.A3);	// sw $a3, 0x24 ($s0)
										} else {
											ram.WriteU32(c.S0 + 0x24, 0);
											if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.ZERO, c.S0 + 0x24, 0);	// sw $zero, 0x24 ($s0)
										}
										// A second step of the state gives S0+0x28, by the same
										// formula as the kind-1 path.
										c.A2 = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.A2, c.A2);	// lui $a2, 0x8014
										c.A2 = ram.ReadU32(c.A2 - 0x1C2C);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A2, c.A2 - 0x1C2C, c.A2);	// lw $a2, -0x1c2c ($a2)
										c.V0 = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
										c.V0 = ram.ReadU32(c.V0 - 0x1C24);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x1C24, c.V0);	// lw $v0, -0x1c24 ($v0)
										uint temp_a2_337 = c.A2;
										uint temp_v0_338 = c.V0;
										long prod_339 = (long)(int)temp_a2_337 * (long)(int)temp_v0_338;
										c.LO = (uint)prod_339;
										c.HI = (uint)(prod_339 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.A2, mipsReg.V0, c.HI, c.LO, temp_a2_337, temp_v0_338, true);	// mult $a2, $v0
										c.A1 = ram.ReadU32(c.S0 + 0x14);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A1, c.S0 + 0x14, c.A1);	// lw $a1, 0x14 ($s0)
										c.A2 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.A2, c.A2, c.LO);	// mflo $a2
										uint temp_a2_340 = c.A2;
										c.V1 = c.A2 >> 0x8;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V1, mipsReg.A2, 0x8, c.V1, temp_a2_340);	// srl $v1, $a2, 8
										uint temp_v1_341 = c.V1;
										c.V1 = c.V1 & 0xFFFF;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.V1, mipsReg.V1, 0xFFFF, c.V1, temp_v1_341);	// andi $v1, $v1, 0xffff
										uint temp_v1_342 = c.V1;
										c.V0 = c.V1 << 0x7;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V1, 0x7, c.V0, temp_v1_342);	// sll $v0, $v1, 7
										uint temp_v0_343 = c.V0;
										uint temp_v1_344 = c.V1;
										c.V0 = temp_v0_343 - temp_v1_344;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_343, temp_v1_344);	// subu $v0, $v0, $v1
										uint temp_v0_345 = c.V0;
										c.V0 = c.V0 << 0x2;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_345);	// sll $v0, $v0, 2
										uint temp_v0_346 = c.V0;
										uint temp_v1_347 = c.V1;
										c.V0 = temp_v0_346 - temp_v1_347;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_346, temp_v1_347);	// subu $v0, $v0, $v1
										uint temp_v0_348 = c.V0;
										c.V0 = c.V0 << 0x3;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x3, c.V0, temp_v0_348);	// sll $v0, $v0, 3
										uint temp_v0_349 = c.V0;
										uint temp_v1_350 = c.V1;
										c.V0 = temp_v0_349 + temp_v1_350;
										if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_349, temp_v1_350);	// addu $v0, $v0, $v1
										uint temp_v0_351 = c.V0;
										c.V1 = c.V0 << 0x2;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V0, 0x2, c.V1, temp_v0_351);	// sll $v1, $v0, 2
										uint temp_v1_352 = c.V1;
										uint temp_v0_353 = c.V0;
										c.V1 = temp_v1_352 - temp_v0_353;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_352, temp_v0_353);	// subu $v1, $v1, $v0
										uint temp_v1_354 = c.V1;
										c.V0 = c.V1 << 0x3;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V1, 0x3, c.V0, temp_v1_354);	// sll $v0, $v1, 3
										uint temp_v0_355 = c.V0;
										uint temp_v1_356 = c.V1;
										c.V0 = temp_v0_355 - temp_v1_356;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_355, temp_v1_356);	// subu $v0, $v0, $v1
										uint temp_v0_357 = c.V0;
										c.V0 = c.V0 >> 0x10;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.V0, 0x10, c.V0, temp_v0_357);	// srl $v0, $v0, 0x10
										c.V1 = 0xD999;
										if (Pgxp.CpuTracking) PgxpCpu.Ori(mipsReg.V1, mipsReg.ZERO, 0xD999, c.V1, 0);	// ori $v1, $zero, 0xd999
										uint temp_v0_358 = c.V0;
										uint temp_v1_359 = c.V1;
										c.V0 = temp_v0_358 + temp_v1_359;
										if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_358, temp_v1_359);	// addu $v0, $v0, $v1
										ram.WriteU32(c.S0 + 0x28, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x28, c.V0);	// sw $v0, 0x28 ($s0)
										c.A0 = ram.ReadU32(c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.S4, c.A0);	// lw $a0, 0 ($s4)
										c.At = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.AT, c.At);	// lui $at, 0x8014
										ram.WriteU32(c.At - 0x1C28, c.A2);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.A2, c.At - 0x1C28, c.A2);	// sw $a2, -0x1c28 ($at)
										uint temp_a2_360 = c.A2;
										c.A2 = c.A2 & 0xFFFF;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.A2, mipsReg.A2, 0xFFFF, c.A2, temp_a2_360);	// andi $a2, $a2, 0xffff
										c.At = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.AT, c.At);	// lui $at, 0x8014
										ram.WriteU32(c.At - 0x1C2C, c.A2);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.A2, c.At - 0x1C2C, c.A2);	// sw $a2, -0x1c2c ($at)
										// A3 is spilled across the call for the same reason as on
										// the kind-1 path.
										ram.WriteU32(c.SP + 0x30, c.A3);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.A3, c.SP + 0x30, c.A3);	// sw $a3, 0x30 ($sp)
										c.RA = 0x80062750;
										if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
										AIWorld_ApxSplineDistance__FP8Car_tObji(c, m);
										c.V1 = c.V0;
										if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.V1, mipsReg.V0, c.V1);	// addu $v1, $v0, $zero
										c.A3 = ram.ReadU32(c.SP + 0x30);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A3, c.SP + 0x30, c.A3);	// lw $a3, 0x30 ($sp)
										if ((int)c.V1 >= 0) {
											c.V0 = 0xFFFF;
											if (Pgxp.CpuTracking) PgxpCpu.Ori(mipsReg.V0, mipsReg.ZERO, 0xFFFF, c.V0, 0);	// ori $v0, $zero, 0xffff
										} else {
											c.V0 = 0xFFFF;
											if (Pgxp.CpuTracking) PgxpCpu.Ori(mipsReg.V0, mipsReg.ZERO, 0xFFFF, c.V0, 0);	// ori $v0, $zero, 0xffff
											uint temp_v1_361 = c.V1;
											uint temp_v0_362 = c.V0;
											c.V1 = temp_v1_361 + temp_v0_362;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_361, temp_v0_362);	// addu $v1, $v1, $v0
										}
										uint temp_v1_363 = c.V1;
										c.V1 = (uint)((int)c.V1 >> 0x10);
										if (Pgxp.CpuTracking) PgxpCpu.Sra(mipsReg.V1, mipsReg.V1, 0x10, c.V1, temp_v1_363);	// sra $v1, $v1, 0x10
										uint temp_zero_364 = 0x0;
										uint temp_v1_365 = c.V1;
										c.V1 = temp_zero_364 - temp_v1_365;
										if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.ZERO, mipsReg.V1, c.V1, temp_zero_364, temp_v1_365);	// subu $v1, $zero, $v1
										ram.WriteU32(c.S0 + 0x2C, c.V1);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.S0 + 0x2C, c.V1);	// sw $v1, 0x2c ($s0)
										c.V0 = ram.ReadU32(c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S4, c.V0);	// lw $v0, 0 ($s4)
										c.V0 = ram.ReadU32(c.V0 + 0x554);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 + 0x554, c.V0);	// lw $v0, 0x554 ($v0)
										uint temp_v1_366 = c.V1;
										uint temp_v0_367 = c.V0;
										long prod_368 = (long)(int)temp_v1_366 * (long)(int)temp_v0_367;
										c.LO = (uint)prod_368;
										c.HI = (uint)(prod_368 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V1, mipsReg.V0, c.HI, c.LO, temp_v1_366, temp_v0_367, true);	// mult $v1, $v0
										c.T2 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.T2, c.T2, c.LO);	// mflo $t2
										// Same sign rule as the kind-1 path: S0+0x2C survives only
										// when its product with x is not negative.
										if ((int)c.T2 < 0) {
											ram.WriteU32(c.S0 + 0x2C, 0);
											if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.ZERO, c.S0 + 0x2C, 0);	// sw $zero, 0x2c ($s0)
										}
										// On this path the lane is computed after the spline call,
										// from the same entry layout. The single-car case is
										// swapped: exactly one car of the other kind and no kind-1
										// car.
										c.V1 = ram.ReadU32(c.S0 + 0x14);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.S0 + 0x14, c.V1);	// lw $v1, 0x14 ($s0)
										c.V0 = 0x80140000;
										if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V0, c.V0);	// lui $v0, 0x8014
										c.V0 = ram.ReadU32(c.V0 - 0x254C);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.V0 - 0x254C, c.V0);	// lw $v0, -0x254c ($v0)
										uint temp_v1_369 = c.V1;
										c.V1 = c.V1 << 0x5;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V1, 0x5, c.V1, temp_v1_369);	// sll $v1, $v1, 5
										uint temp_v1_370 = c.V1;
										uint temp_v0_371 = c.V0;
										c.V1 = temp_v1_370 + temp_v0_371;
										if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_370, temp_v0_371);	// addu $v1, $v1, $v0
										c.A0 = ram.ReadU8(c.V1 + 0x1E);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.A0);	// lbu $a0, 0x1e ($v1)
										c.A1 = ram.ReadU8(c.V1 + 0x1D);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.A1);	// lbu $a1, 0x1d ($v1)
										uint temp_a0_372 = c.A0;
										c.A0 = c.A0 << 0xF;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.A0, mipsReg.A0, 0xF, c.A0, temp_a0_372);	// sll $a0, $a0, 0xf
										uint temp_a1_373 = c.A1;
										c.V0 = c.A1 >> 0x4;
										if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.A1, 0x4, c.V0, temp_a1_373);	// srl $v0, $a1, 4
										uint temp_a0_374 = c.A0;
										uint temp_v0_375 = c.V0;
										long prod_376 = (long)(int)temp_a0_374 * (long)(int)temp_v0_375;
										c.LO = (uint)prod_376;
										c.HI = (uint)(prod_376 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.A0, mipsReg.V0, c.HI, c.LO, temp_a0_374, temp_v0_375, true);	// mult $a0, $v0
										c.V0 = ram.ReadU8(c.V1 + 0x1F);
										if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V0);	// lbu $v0, 0x1f ($v1)
										c.A0 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.A0, c.A0, c.LO);	// mflo $a0
										uint temp_a1_377 = c.A1;
										c.A1 = c.A1 & 0xF;
										if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.A1, mipsReg.A1, 0xF, c.A1, temp_a1_377);	// andi $a1, $a1, 0xf
										uint temp_v0_378 = c.V0;
										c.V0 = c.V0 << 0xF;
										if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0xF, c.V0, temp_v0_378);	// sll $v0, $v0, 0xf
										uint temp_v0_379 = c.V0;
										uint temp_a1_380 = c.A1;
										long prod_381 = (long)(int)temp_v0_379 * (long)(int)temp_a1_380;
										c.LO = (uint)prod_381;
										c.HI = (uint)(prod_381 >> 32);
										if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V0, mipsReg.A1, c.HI, c.LO, temp_v0_379, temp_a1_380, true);	// mult $v0, $a1
										c.V0 = ram.ReadU32(c.SP + 0x18);
										if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.SP + 0x18, c.V0);	// lw $v0, 0x18 ($sp)
										c.V1 = c.LO;
										if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.V1, c.V1, c.LO);	// mflo $v1
										bool halvedB = false;
										if (c.V0 != c.A3) {
											uint temp_a0_382 = c.A0;
											uint temp_v1_383 = c.V1;
											c.A1 = temp_a0_382 + temp_v1_383;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.A1, mipsReg.A0, mipsReg.V1, c.A1, temp_a0_382, temp_v1_383);	// addu $a1, $a0, $v1
										} else {
											uint temp_a0_384 = c.A0;
											uint temp_v1_385 = c.V1;
											c.A1 = temp_a0_384 + temp_v1_385;
											if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.A1, mipsReg.A0, mipsReg.V1, c.A1, temp_a0_384, temp_v1_385);	// addu $a1, $a0, $v1
											c.V0 = ram.ReadU32(c.SP + 0x1C);
											if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.SP + 0x1C, c.V0);	// lw $v0, 0x1c ($sp)
											if (c.V0 != 0) {
												uint temp_a1_386 = c.A1;
												c.V0 = c.A1 >> 0x1;
												if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.A1, 0x1, c.V0, temp_a1_386);	// srl $v0, $a1, 1
											} else {
												uint temp_a1_387 = c.A1;
												c.V0 = c.A1 >> 0x1;
												if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.A1, 0x1, c.V0, temp_a1_387);	// srl $v0, $a1, 1
												uint temp_v0_388 = c.V0;
												uint temp_a0_389 = c.A0;
												c.V0 = temp_v0_388 - temp_a0_389;
												if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V0, mipsReg.V0, mipsReg.A0, c.V0, temp_v0_388, temp_a0_389);	// subu $v0, $v0, $a0
												ram.WriteU32(c.S0 + 0x1C, c.V0);
												if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x1C, c.V0);	// sw $v0, 0x1c ($s0)
												c.V0 = 0xFF;
												if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, 0xff
												halvedB = true;
											}
										}
										if (!halvedB) {
											uint temp_s1_390 = c.S1;
											c.V0 = c.S1 & 0x1;
											if (Pgxp.CpuTracking) PgxpCpu.Andi(mipsReg.V0, mipsReg.S1, 0x1, c.V0, temp_s1_390);	// andi $v0, $s1, 0x1
											if (c.V0 == 0) {
												c.V0 = ram.ReadU32(c.S0 + 0x14);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S0 + 0x14, c.V0);	// lw $v0, 0x14 ($s0)
												c.V1 = 0x80140000;
												if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8014
												c.V1 = ram.ReadU32(c.V1 - 0x254C);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 - 0x254C, c.V1);	// lw $v1, -0x254c ($v1)
												uint temp_v0_391 = c.V0;
												c.V0 = c.V0 << 0x5;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x5, c.V0, temp_v0_391);	// sll $v0, $v0, 5
												uint temp_v0_392 = c.V0;
												uint temp_v1_393 = c.V1;
												c.V0 = temp_v0_392 + temp_v1_393;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_392, temp_v1_393);	// addu $v0, $v0, $v1
												c.V1 = ram.ReadU8(c.V0 + 0x1E);
												if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V1);	// lbu $v1, 0x1e ($v0)
												c.V0 = ram.ReadU8(c.V0 + 0x1D);
												if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V0);	// lbu $v0, 0x1d ($v0)
												uint temp_v1_394 = c.V1;
												c.V1 = c.V1 << 0xF;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V1, 0xF, c.V1, temp_v1_394);	// sll $v1, $v1, 0xf
												uint temp_v0_395 = c.V0;
												c.V0 = c.V0 >> 0x4;
												if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.V0, 0x4, c.V0, temp_v0_395);	// srl $v0, $v0, 4
												uint temp_v1_396 = c.V1;
												uint temp_v0_397 = c.V0;
												long prod_398 = (long)(int)temp_v1_396 * (long)(int)temp_v0_397;
												c.LO = (uint)prod_398;
												c.HI = (uint)(prod_398 >> 32);
												if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V1, mipsReg.V0, c.HI, c.LO, temp_v1_396, temp_v0_397, true);	// mult $v1, $v0
												c.V0 = c.A1;
												if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.V0, mipsReg.A1, c.V0);	// addu $v0, $a1, $zero
												c.T2 = c.LO;
												if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.T2, c.T2, c.LO);	// mflo $t2
												if ((int)c.A1 >= 0) {
													uint temp_zero_399 = 0x0;
													uint temp_t2_400 = c.T2;
													c.V1 = temp_zero_399 - temp_t2_400;
													if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.ZERO, mipsReg.T2, c.V1, temp_zero_399, temp_t2_400);	// subu $v1, $zero, $t2
												} else {
													uint temp_zero_401 = 0x0;
													uint temp_t2_402 = c.T2;
													c.V1 = temp_zero_401 - temp_t2_402;
													if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.V1, mipsReg.ZERO, mipsReg.T2, c.V1, temp_zero_401, temp_t2_402);	// subu $v1, $zero, $t2
													uint temp_a1_403 = c.A1;
													c.V0 = c.A1 + 0x3;
													if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.A1, 0x3, c.V0, temp_a1_403);	// addiu $v0, $a1, 0x3
												}
												uint temp_v0_404 = c.V0;
												c.V0 = (uint)((int)c.V0 >> 0x2);
												if (Pgxp.CpuTracking) PgxpCpu.Sra(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_404);	// sra $v0, $v0, 2
												uint temp_v1_405 = c.V1;
												uint temp_v0_406 = c.V0;
												c.V0 = temp_v1_405 + temp_v0_406;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V1, mipsReg.V0, c.V0, temp_v1_405, temp_v0_406);	// addu $v0, $v1, $v0
												ram.WriteU32(c.S0 + 0x1C, c.V0);
												if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x1C, c.V0);	// sw $v0, 0x1c ($s0)
												c.V0 = 0xBE;
												if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, 0xbe
											} else {
												c.V0 = ram.ReadU32(c.S0 + 0x14);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V0, c.S0 + 0x14, c.V0);	// lw $v0, 0x14 ($s0)
												c.V1 = 0x80140000;
												if (Pgxp.CpuTracking) PgxpCpu.Lui(mipsReg.V1, c.V1);	// lui $v1, 0x8014
												c.V1 = ram.ReadU32(c.V1 - 0x254C);
												if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 - 0x254C, c.V1);	// lw $v1, -0x254c ($v1)
												uint temp_v0_407 = c.V0;
												c.V0 = c.V0 << 0x5;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V0, mipsReg.V0, 0x5, c.V0, temp_v0_407);	// sll $v0, $v0, 5
												uint temp_v0_408 = c.V0;
												uint temp_v1_409 = c.V1;
												c.V0 = temp_v0_408 + temp_v1_409;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V0, mipsReg.V0, mipsReg.V1, c.V0, temp_v0_408, temp_v1_409);	// addu $v0, $v0, $v1
												c.V1 = ram.ReadU8(c.V0 + 0x1E);
												if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V1);	// lbu $v1, 0x1e ($v0)
												c.V0 = ram.ReadU8(c.V0 + 0x1D);
												if (Pgxp.CpuTracking) PgxpCpu.Invalidate(mipsReg.V0);	// lbu $v0, 0x1d ($v0)
												uint temp_v1_410 = c.V1;
												c.V1 = c.V1 << 0xF;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V1, 0xF, c.V1, temp_v1_410);	// sll $v1, $v1, 0xf
												uint temp_v0_411 = c.V0;
												c.V0 = c.V0 >> 0x4;
												if (Pgxp.CpuTracking) PgxpCpu.Srl(mipsReg.V0, mipsReg.V0, 0x4, c.V0, temp_v0_411);	// srl $v0, $v0, 4
												uint temp_v1_412 = c.V1;
												uint temp_v0_413 = c.V0;
												long prod_414 = (long)(int)temp_v1_412 * (long)(int)temp_v0_413;
												c.LO = (uint)prod_414;
												c.HI = (uint)(prod_414 >> 32);
												if (Pgxp.CpuTracking) PgxpCpu.Mult(mipsReg.V1, mipsReg.V0, c.HI, c.LO, temp_v1_412, temp_v0_413, true);	// mult $v1, $v0
												c.V0 = c.A1;
												if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.V0, mipsReg.A1, c.V0);	// addu $v0, $a1, $zero
												c.T2 = c.LO;
												if (Pgxp.CpuTracking) PgxpCpu.Mflo(mipsReg.T2, c.T2, c.LO);	// mflo $t2
												// V0 equals A1 here, so testing V0 takes the same
												// branch as the kind-1 path's test of A1.
												if ((int)c.V0 >= 0) {
													uint temp_zero_415 = 0x0;
													uint temp_t2_416 = c.T2;
													c.A0 = temp_zero_415 - temp_t2_416;
													if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.A0, mipsReg.ZERO, mipsReg.T2, c.A0, temp_zero_415, temp_t2_416);	// subu $a0, $zero, $t2
												} else {
													uint temp_zero_417 = 0x0;
													uint temp_t2_418 = c.T2;
													c.A0 = temp_zero_417 - temp_t2_418;
													if (Pgxp.CpuTracking) PgxpCpu.Sub(mipsReg.A0, mipsReg.ZERO, mipsReg.T2, c.A0, temp_zero_417, temp_t2_418);	// subu $a0, $zero, $t2
													uint temp_v0_419 = c.V0;
													c.V0 = c.V0 + 0x3;
													if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.V0, mipsReg.V0, 0x3, c.V0, temp_v0_419);	// addiu $v0, $v0, 0x3
												}
												uint temp_v0_420 = c.V0;
												c.V0 = (uint)((int)c.V0 >> 0x2);
												if (Pgxp.CpuTracking) PgxpCpu.Sra(mipsReg.V0, mipsReg.V0, 0x2, c.V0, temp_v0_420);	// sra $v0, $v0, 2
												uint temp_v0_421 = c.V0;
												c.V1 = c.V0 << 0x1;
												if (Pgxp.CpuTracking) PgxpCpu.Sll(mipsReg.V1, mipsReg.V0, 0x1, c.V1, temp_v0_421);	// sll $v1, $v0, 1
												uint temp_v1_422 = c.V1;
												uint temp_v0_423 = c.V0;
												c.V1 = temp_v1_422 + temp_v0_423;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.V1, mipsReg.V0, c.V1, temp_v1_422, temp_v0_423);	// addu $v1, $v1, $v0
												uint temp_a0_424 = c.A0;
												uint temp_v1_425 = c.V1;
												c.V1 = temp_a0_424 + temp_v1_425;
												if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.V1, mipsReg.A0, mipsReg.V1, c.V1, temp_a0_424, temp_v1_425);	// addu $v1, $a0, $v1
												c.V0 = 0xFFFFFF42;
												if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, -0xbe
												ram.WriteU32(c.S0 + 0x1C, c.V1);
												if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V1, c.S0 + 0x1C, c.V1);	// sw $v1, 0x1c ($s0)
											}
										}
										ram.WriteU32(c.S0 + 0x20, c.V0);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.V0, c.S0 + 0x20, c.V0);	// sw $v0, 0x20 ($s0)
										ram.WriteU32(c.S0 + 0x4, c.S4);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S4, c.S0 + 0x4, c.S4);	// sw $s4, 0x4 ($s0)
										// V0 = -1 for the S6 comparison that follows, as on the
										// kind-1 path.
										c.V0 = 0xFFFFFFFF;
										if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, -0x1
										placed = true;
									}
								}
								// For the first car placed while S6 is not -1, S0+0x10 gets S6 and
								// SP+0x2C is set so a different speech entry is chosen. S6 then
								// becomes -1, so later cars keep their own +0x10 word. Every
								// placement sets FP+0x18 (S4+0xA4) to 1 and advances S1, which
								// moves the next car to the next spacing slot and flips the lane
								// side.
								if (placed) {
									if (c.S6 == c.V0) {
										c.T2 = 0x1;
										if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.T2, c.T2);	// addiu $t2, $zero, 0x1
									} else {
										c.T2 = 0x1;
										if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.T2, c.T2);	// addiu $t2, $zero, 0x1
										ram.WriteU32(c.SP + 0x2C, c.T2);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.T2, c.SP + 0x2C, c.T2);	// sw $t2, 0x2c ($sp)
										ram.WriteU32(c.S0 + 0x10, c.S6);
										if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.S6, c.S0 + 0x10, c.S6);	// sw $s6, 0x10 ($s0)
										c.S6 = c.V0;
										if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.S6, mipsReg.V0, c.S6);	// addu $s6, $v0, $zero
									}
									ram.WriteU32(c.FP + 0x18, c.A3);
									if (Pgxp.CpuTracking) PgxpCpu.Sw(mipsReg.A3, c.FP + 0x18, c.A3);	// sw $a3, 0x18 ($fp)
									uint temp_s1_500 = c.S1;
									c.S1 = c.S1 + 0x1;
									if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.S1, mipsReg.S1, 0x1, c.S1, temp_s1_500);	// addiu $s1, $s1, 0x1
								}
							}
						}
						uint temp_s3_501 = c.S3;
						c.S3 = c.S3 + 0x1;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.S3, mipsReg.S3, 0x1, c.S3, temp_s3_501);	// addiu $s3, $s3, 0x1
					}
					// Speech runs only when at least one car was placed; S5 is still zero
					// otherwise.
					if (c.S5 == 0) {
						c.V0 = 0x1;
						if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, 0x1
					} else {
						c.V0 = 0x1;
						if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.V0, c.V0);	// addiu $v0, $zero, 0x1
						ram.WriteU16(c.S5 + 0x50, (ushort)c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sh(mipsReg.V0, c.S5 + 0x50, c.V0);	// sh $v0, 0x50 ($s5)
						c.T2 = ram.ReadU32(c.SP + 0x2C);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.T2, c.SP + 0x2C, c.T2);	// lw $t2, 0x2c ($sp)
						// Mobile returns a speech object. Its pointer at +0x4C leads to entries
						// made of a signed 16-bit adjustment followed by a function address. Each
						// call passes the object plus the adjustment in A0. SP+0x2C selects the
						// entry at +0x58/0x5C instead of +0x50/0x54.
						if (c.T2 != 0) {
							c.A0 = ram.ReadU32(c.S5);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.S5, c.A0);	// lw $a0, 0 ($s5)
							c.RA = 0x80062908;
							if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
							Mobile__6SpeechP8Car_tObj(c, m);
							c.V1 = ram.ReadU32(c.V0 + 0x4C);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V0 + 0x4C, c.V1);	// lw $v1, 0x4c ($v0)
							c.A0 = (uint)(short)ram.ReadU16(c.V1 + 0x58);
							if (Pgxp.CpuTracking) PgxpCpu.Lh(mipsReg.A0, c.V1 + 0x58, c.A0);	// lh $a0, 0x58 ($v1)
							c.V1 = ram.ReadU32(c.V1 + 0x5C);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 + 0x5C, c.V1);	// lw $v1, 0x5c ($v1)
						} else {
							c.A0 = ram.ReadU32(c.S5);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.S5, c.A0);	// lw $a0, 0 ($s5)
							c.RA = 0x80062940;
							if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
							Mobile__6SpeechP8Car_tObj(c, m);
							c.V1 = ram.ReadU32(c.V0 + 0x4C);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V0 + 0x4C, c.V1);	// lw $v1, 0x4c ($v0)
							c.A0 = (uint)(short)ram.ReadU16(c.V1 + 0x50);
							if (Pgxp.CpuTracking) PgxpCpu.Lh(mipsReg.A0, c.V1 + 0x50, c.A0);	// lh $a0, 0x50 ($v1)
							c.V1 = ram.ReadU32(c.V1 + 0x54);
							if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 + 0x54, c.V1);	// lw $v1, 0x54 ($v1)
						}
						uint temp_v0_502 = c.V0;
						uint temp_a0_503 = c.A0;
						c.A0 = temp_v0_502 + temp_a0_503;
						if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.A0, mipsReg.V0, mipsReg.A0, c.A0, temp_v0_502, temp_a0_503);	// addu $a0, $v0, $a0
						c.RA = 0x8006295C;
						RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
						// Mobile is called again because the indirect call may change V0. The next
						// entry (+0x30/0x34) gets the player's car in A1.
						c.A0 = ram.ReadU32(c.S5);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A0, c.S5, c.A0);	// lw $a0, 0 ($s5)
						c.RA = 0x80062968;
						if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
						Mobile__6SpeechP8Car_tObj(c, m);
						c.V1 = ram.ReadU32(c.V0 + 0x4C);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V0 + 0x4C, c.V1);	// lw $v1, 0x4c ($v0)
						c.A1 = ram.ReadU32(c.S4);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A1, c.S4, c.A1);	// lw $a1, 0 ($s4)
						c.A0 = (uint)(short)ram.ReadU16(c.V1 + 0x30);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(mipsReg.A0, c.V1 + 0x30, c.A0);	// lh $a0, 0x30 ($v1)
						c.V1 = ram.ReadU32(c.V1 + 0x34);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 + 0x34, c.V1);	// lw $v1, 0x34 ($v1)
						uint temp_v0_504 = c.V0;
						uint temp_a0_505 = c.A0;
						c.A0 = temp_v0_504 + temp_a0_505;
						if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.A0, mipsReg.V0, mipsReg.A0, c.A0, temp_v0_504, temp_a0_505);	// addu $a0, $v0, $a0
						c.RA = 0x80062984;
						RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
						c.RA = 0x8006298C;
						if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
						// Dispatch supplies the object for the remaining two entries and is called
						// before each one, since V0 does not survive the indirect call. The
						// +0x28/0x2C entry gets the first placed car in A1.
						Dispatch__6Speech(c, m);
						c.V1 = ram.ReadU32(c.V0 + 0x4C);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V0 + 0x4C, c.V1);	// lw $v1, 0x4c ($v0)
						c.A0 = (uint)(short)ram.ReadU16(c.V1 + 0x20);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(mipsReg.A0, c.V1 + 0x20, c.A0);	// lh $a0, 0x20 ($v1)
						c.V1 = ram.ReadU32(c.V1 + 0x24);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 + 0x24, c.V1);	// lw $v1, 0x24 ($v1)
						uint temp_v0_506 = c.V0;
						uint temp_a0_507 = c.A0;
						c.A0 = temp_v0_506 + temp_a0_507;
						if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.A0, mipsReg.V0, mipsReg.A0, c.A0, temp_v0_506, temp_a0_507);	// addu $a0, $v0, $a0
						c.RA = 0x800629A8;
						RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
						c.RA = 0x800629B0;
						if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
						Dispatch__6Speech(c, m);
						c.V1 = ram.ReadU32(c.V0 + 0x4C);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V0 + 0x4C, c.V1);	// lw $v1, 0x4c ($v0)
						c.A1 = ram.ReadU32(c.S5);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.A1, c.S5, c.A1);	// lw $a1, 0 ($s5)
						c.A0 = (uint)(short)ram.ReadU16(c.V1 + 0x28);
						if (Pgxp.CpuTracking) PgxpCpu.Lh(mipsReg.A0, c.V1 + 0x28, c.A0);	// lh $a0, 0x28 ($v1)
						c.V1 = ram.ReadU32(c.V1 + 0x2C);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.V1, c.V1 + 0x2C, c.V1);	// lw $v1, 0x2c ($v1)
						uint temp_v0_508 = c.V0;
						uint temp_a0_509 = c.A0;
						c.A0 = temp_v0_508 + temp_a0_509;
						if (Pgxp.CpuTracking) PgxpCpu.Add(mipsReg.A0, mipsReg.V0, mipsReg.A0, c.A0, temp_v0_508, temp_a0_509);	// addu $a0, $v0, $a0
						c.RA = 0x800629CC;
						RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
					}
				}
			}
			// Reached whenever a trigger search returned -1, whether on the first search or during
			// the retries. No car is placed on that path.
			if (newLevel) {
				c.A0 = c.S4;
				if (Pgxp.CpuTracking) PgxpCpu.Move(mipsReg.A0, mipsReg.S4, c.A0);	// addu $a0, $s4, $zero
				c.A1 = 0x1;
				if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.A1, c.A1);	// addiu $a1, $zero, 0x1
				c.RA = 0x8006292C;
				if (Pgxp.CpuTracking) PgxpCpu.Const(mipsReg.RA, c.RA);
				CheckForNewLevel__13AIHigh_Playeri(c, m);
			}
			// Restores the callee-saved registers in the same slots they were saved to, so every
			// path, including the CheckForNewLevel one, leaves them as it found them.
			c.RA = ram.ReadU32(c.SP + 0x5C);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.RA, c.SP + 0x5C, c.RA);	// lw $ra, 0x5c ($sp)
			c.FP = ram.ReadU32(c.SP + 0x58);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S8, c.SP + 0x58, c.FP);	// lw $fp, 0x58 ($sp)
			c.S7 = ram.ReadU32(c.SP + 0x54);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S7, c.SP + 0x54, c.S7);	// lw $s7, 0x54 ($sp)
			c.S6 = ram.ReadU32(c.SP + 0x50);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S6, c.SP + 0x50, c.S6);	// lw $s6, 0x50 ($sp)
			c.S5 = ram.ReadU32(c.SP + 0x4C);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S5, c.SP + 0x4C, c.S5);	// lw $s5, 0x4c ($sp)
			c.S4 = ram.ReadU32(c.SP + 0x48);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S4, c.SP + 0x48, c.S4);	// lw $s4, 0x48 ($sp)
			c.S3 = ram.ReadU32(c.SP + 0x44);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S3, c.SP + 0x44, c.S3);	// lw $s3, 0x44 ($sp)
			c.S2 = ram.ReadU32(c.SP + 0x40);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S2, c.SP + 0x40, c.S2);	// lw $s2, 0x40 ($sp)
			c.S1 = ram.ReadU32(c.SP + 0x3C);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S1, c.SP + 0x3C, c.S1);	// lw $s1, 0x3c ($sp)
			c.S0 = ram.ReadU32(c.SP + 0x38);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(mipsReg.S0, c.SP + 0x38, c.S0);	// lw $s0, 0x38 ($sp)
			uint _sp_510 = c.SP;
			c.SP += 0x60;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(mipsReg.SP, mipsReg.SP, 0x60, c.SP, _sp_510);	// addiu $sp, $sp, 0x60
			return;
		}
    }
    // MIPS register numbers, as this file's PgxpCpu calls name them.
    file static class mipsReg { public const int ZERO = 0, AT = 1, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8, T1 = 9, T2 = 10, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, S7 = 23, SP = 29, S8 = 30, RA = 31; }
}
