/*
 * Runs car AI state routines on an emulated CPU context. Each routine takes its object pointer in
 * A0. Routines that make calls keep S0 and RA in a 24-byte stack frame, and all field access goes
 * through the PSMemory view. The normal-state setup runs the base-state setup, then resets fields
 * of the car the state points to. The idle step sets the car's word at offset 1368 either from the
 * state's own word at offset 8 or from the car's word at 1396. func_800704D0 stores that word at
 * offset 8 and clears offset 12, which sends the idle step down its first branch.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;
namespace Recompiled {
		public static partial class nfs4_nfs4 {

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void __14AIState_NormalP8Car_tObj_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			uint temp_v0;
			uint temp_v1;
			temp_v1 = c.SP;
			c.SP = c.SP - 24u;
			// Each guarded Pgxp call mirrors the operation just above it into the tracker, and
			// only runs while CpuTracking is on.
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, temp_v1);
			mem.WriteU32(c.SP + 16u, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
			mem.WriteU32(c.SP + 20u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
			// A0 is copied into S0 so the object pointer is still available after the call below.
			c.S0 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
				// RA is loaded with the return address the call would have produced, and the base
				// setup runs with the same A0.
				c.RA = 2147943376u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				__12AIState_BaseP8Car_tObj(c, m);
			c.V0 = 2147811328u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// The first word of the state object holds the car pointer used for the field writes
			// below.
			c.V1 = mem.ReadU32(c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
			temp_v0 = c.V0;
			c.V0 = c.V0 + 24048u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24048, c.V0, temp_v0);
			// Offset 4 of the state receives the fixed address formed from the upper half in V0
			// plus 24048.
			mem.WriteU32(c.S0 + 4u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
			mem.WriteU32(c.V1 + 1808u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 1808u, 0u);
			mem.WriteU32(c.V1 + 1804u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 1804u, 0u);
			mem.WriteU32(c.V1 + 1800u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 1800u, 0u);
			c.V1 = mem.ReadU32(c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
			// V0 is left holding the state object pointer when the routine returns.
			c.V0 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
			mem.WriteU32(c.V1 + 1812u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 1812u, 0u);
			c.A0 = mem.ReadU32(c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
			c.V1 = 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
			// The byte at car offset 145 is set to 1, and Pgxp records this byte store as
			// invalidating that memory.
			mem.WriteU8(c.A0 + 145u, (byte)c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 145u, c.V1);
			c.RA = mem.ReadU32(c.SP + 20u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
			c.S0 = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
			temp_v1 = c.SP;
			c.SP = c.SP + 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, temp_v1);
		}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(373)]
public static void Execute__12AIState_Idle(CpuContext c, IMemory m) {
	// A non-null delegate in slot 373 replaces the original body completely, so the _Orig routine
	// does not run.
	Action<CpuContext, IMemory> hook = __HookSlots[373];
	if (hook != null) {
		hook(c, m);
		return;
	}
	Execute__12AIState_Idle_Orig(c, m);
}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Execute__12AIState_Idle_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			uint temp_a0;
			uint temp_and;
			uint temp_do;
			uint temp_if;
			uint temp_in;
			uint temp_is;
			uint temp_on;
			uint temp_or;
			uint temp_v0;
			uint var_acc_1;
			uint var_add_1;
			temp_and = c.SP;
			c.SP = c.SP - 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, temp_and);
			mem.WriteU32(c.SP + 16u, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
			c.S0 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
			mem.WriteU32(c.SP + 20u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
			// The word at state offset 12 selects the branch: zero compares the car's value at
			// 1396 against the state's word at offset 8, and nonzero skips the comparison.
			c.V0 = mem.ReadU32(c.S0 + 12u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
			if (c.V0 == 0u) {
				c.A0 = 65536u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				c.A1 = mem.ReadU32(c.S0);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
				c.V1 = mem.ReadU32(c.S0 + 8u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
				c.V0 = mem.ReadU32(c.A1 + 1396u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 1396u, c.V0);
				temp_a0 = c.A0;
				// A0 becomes 131070, which is 65536 OR 65534.
				c.A0 = c.A0 | 65534u;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)65534, c.A0, temp_a0);
				temp_v0 = c.V0;
				temp_do = c.V1;
				c.V0 = temp_v0 - temp_do;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0, temp_do);
				temp_if = 0u;
				c.V1 = 65535u;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, (ushort)65535, c.V1, temp_if);
				temp_in = c.V0;
				temp_is = c.V1;
				c.V0 = temp_in + temp_is;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_in, temp_is);
				temp_on = c.A0;
				temp_or = c.V0;
				// The difference plus 65535 is compared unsigned against 131070. The test passes
				// only when the difference lies outside -65535..65535. For example, 65536 gives
				// 131071 and passes, -65536 wraps to a huge value and passes, and 65535 gives
				// exactly 131070 and fails.
				c.A0 = (uint)(temp_on < temp_or ? 1 : 0);
				if (Pgxp.CpuTracking) PgxpCpu.Sltu(4, 4, 2, c.A0, temp_on, temp_or);
				if (c.A0 == 0u) {
					// When the difference is within range, the car's word at 1372 is cleared and
					// no speed is computed.
					mem.WriteU32(c.A1 + 1372u, 0u);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 1372u, 0u);
				} else {
					c.A0 = c.A1;
					if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
					c.RA = 2147943564u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
					// The car is passed in A0, and afterward its word at offset 1372 is read back
					// through a fresh load of the car pointer.
					AISpeeds_CalcDesiredSpeed__FP8Car_tObj(c, m);
					c.V1 = mem.ReadU32(c.S0);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
					c.V0 = mem.ReadU32(c.V1 + 1372u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1372u, c.V0);
					// This is signed division by 4 rounding toward zero. Negatives get 3 added
					// before the arithmetic shift, so -7 becomes -4 and then -1, where a bare
					// shift would give -2.
					if ((int)(c.V0) < 0) {
						var_acc_1 = c.V0;
						c.V0 = c.V0 + 3u;
						if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3), c.V0, var_acc_1);
					}
					var_add_1 = c.V0;
					c.V0 = (uint)((int)(c.V0) >> 2);
					if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, var_add_1);
					mem.WriteU32(c.V1 + 1372u, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1372u, c.V0);
				}
				c.V1 = mem.ReadU32(c.S0);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
				c.V0 = mem.ReadU32(c.S0 + 8u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
				// Both outcomes of the range test end by copying the state's word at offset 8 into
				// car offset 1368.
				mem.WriteU32(c.V1 + 1368u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1368u, c.V0);
			} else {
				c.A0 = 65536u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
				c.V0 = mem.ReadU32(c.S0);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
				// When offset 12 is nonzero, 1372 is cleared and the car's own 1396 is copied into
				// 1368.
				mem.WriteU32(c.V0 + 1372u, 0u);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 1372u, 0u);
				c.V1 = mem.ReadU32(c.S0);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
				c.V0 = mem.ReadU32(c.V1 + 1396u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1396u, c.V0);
				mem.WriteU32(c.V1 + 1368u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1368u, c.V0);
			}
			c.RA = mem.ReadU32(c.SP + 20u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
			c.S0 = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
			temp_and = c.SP;
			c.SP = c.SP + 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, temp_and);
		}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(374)]
public static void func_800704D0(CpuContext c, IMemory m) {
	// A non-null delegate in slot 374 runs instead of the original body.
	Action<CpuContext, IMemory> hook = __HookSlots[374];
	if (hook != null) {
		hook(c, m);
		return;
	}
	func_800704D0_Orig(c, m);
}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800704D0_Orig(CpuContext c, IMemory m) {
			var mem = (PSMemory)m;
			// The word at A0+8 is set from A1 and the word at A0+12 is cleared, so the next idle
			// step takes its zero branch and compares the car against this value.
			mem.WriteU32(c.A0 + 8u, c.A1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 8u, c.A1);
			mem.WriteU32(c.A0 + 12u, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 12u, 0u);
		}
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(375)]
public static void __13AIState_ChaseP8Car_tObjT1P8coorddefiiiii(CpuContext c, IMemory m) {
	// A non-null delegate in slot 375 runs instead of the original chase-state body.
	Action<CpuContext, IMemory> hook = __HookSlots[375];
	if (hook != null) {
		hook(c, m);
		return;
	}
	__13AIState_ChaseP8Car_tObjT1P8coorddefiiiii_Orig(c, m);
}
	}
}
