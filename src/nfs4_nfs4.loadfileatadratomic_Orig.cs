using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// loadfileatadratomic_Orig
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void loadfileatadratomic_Orig(CpuContext c, IMemory m) {
			// The cast throws InvalidCastException if m is any IMemory other than PSMemory. Each
			// routine here reads and writes RAM directly through ram.
			PSMemory ram = (PSMemory)m;
			uint temp_t0;
			// Prologue
			c.SP -= 48u;
			// Every Pgxp call mirrors the register operation just before it, so edit the two
			// together. Frame layout: RA at +40, S1 at +36, S0 at +32, an output word at +24 and a
			// fifth argument at +16.
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-48, c.SP, c.SP + 48u); }
			// sw         $s0, 0x20($sp)
			ram.WriteU32(c.SP + 32u, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
			// move       $s0, $a0
			c.S0 = c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
			// move       $v0, $a1
			c.V0 = c.A1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }
			// li         $a1, 1
			c.A1 = 1u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			// move       $a2, $s0
			c.A2 = c.S0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
			// addiu      $a3, $sp, 0x18
			c.A3 = c.SP + 24u;
			// A3 points at the word at sp+24, which is handed to func_800EB204. That word is read
			// back twice after the call.
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)24, c.A3, c.SP + 24u); }
			// sw         $ra, 0x28($sp)
			ram.WriteU32(c.SP + 40u, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
			// sw         $s1, 0x24($sp)
			ram.WriteU32(c.SP + 36u, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36u, c.S1); }
			// lw         $a0, 0x0($v0)
			c.A0 = ram.ReadU32(c.V0 + 0u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 0u, c.A0); }
			// move       $s1, $v0
			c.S1 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
			// jal        0x800EB204
			c.RA = 0x800E644Cu;
			// RA is set to the game's own return address before each call, so any callee that
			// saves RA sees the value the game expects.
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			func_800EB204(c, m);

			// bne        $v0, $zero, L_80010548
			if (c.V0 != 0u) {
				// move       $a1, $zero
				c.A1 = 0u;
				// The delay-slot move runs on both paths, so A1 is zero whichever way the branch
				// goes.
				if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
				goto L_80010548;
			}

			// move       $a1, $zero
			c.A1 = 0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
			// move       $v0, $zero
			c.V0 = 0u;
			// A zero result from func_800EB204 skips the read entirely, and the routine returns 0
			// in V0.
			if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
			goto L_80010580;

			L_80010548:
			// lui        $a3, 0x7FFF
			c.A3 = 2147418112u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
			// lw         $a0, 0x18($sp)
			c.A0 = ram.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24u, c.A0); }
			// addiu      $s0, $s0, -0x1
			temp_t0 = c.S0;
			c.S0 = c.S0 - 1u;
			// S0 becomes the first argument minus one, so an argument of 0 wraps to 0xFFFFFFFF.
			// The result is passed as the fifth argument at sp+16 and again in A1 to
			// func_800EB2AC.
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)-1, c.S0, temp_t0); }
			// sw         $s0, 0x10($sp)
			ram.WriteU32(c.SP + 16u, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
			// lw         $a2, 0x4($s1)
			c.A2 = ram.ReadU32(c.S1 + 4u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 4u, c.A2); }
			// ori        $a3, $a3, 0xFFFF
			temp_t0 = c.A3;
			c.A3 = c.A3 | 65535u;
			// 0x7FFF0000 | 0xFFFF gives 0x7FFFFFFF, the largest positive signed 32-bit value.
			if (Pgxp.CpuTracking) { PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, temp_t0); }
			// jal        FILE_readsync
			c.RA = 0x800E6478u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			FILE_readsync(c, m);

			// lw         $a0, 0x18($sp)
			c.A0 = ram.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 24u, c.A0); }
			// move       $a1, $s0
			c.A1 = c.S0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
			// jal        0x800EB2AC
			c.RA = 0x800E6484u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			func_800EB2AC(c, m);

			// lw         $v0, 0x4($s1)
			c.V0 = ram.ReadU32(c.S1 + 4u);
			// On success, V0 returns the word at offset 4 of the structure passed in A1, read
			// again after both calls.
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 4u, c.V0); }
			L_80010580:
			// Epilogue
			c.RA = ram.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
			c.S1 = ram.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); }
			c.S0 = ram.ReadU32(c.SP + 32u);
			// S0 and S1 are restored from the frame, so callers see them unchanged.
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
			c.SP += 48u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, c.SP - 48u); }
			return;
		}

		/// <summary>
		/// loadfileatadrz
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[HookSlot(1733)]
		public static void loadfileatadrz(CpuContext c, IMemory m) { var hook = __HookSlots[1733]; if (hook != null) { hook(c, m); return; } loadfileatadrz_Orig(c, m); }
        /// <summary>
        /// loadfileatadrz_Orig
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void loadfileatadrz_Orig(CpuContext c, IMemory m) {
			PSMemory ram = (PSMemory)m;
			// Prologue
			c.SP -= 40u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-40, c.SP, c.SP + 40u); }
			// sw         $ra, 0x20($sp)
			ram.WriteU32(c.SP + 32u, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
			// sw         $a0, 0x10($sp)
			ram.WriteU32(c.SP + 16u, c.A0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 16u, c.A0); }
			// sw         $a1, 0x14($sp)
			ram.WriteU32(c.SP + 20u, c.A1);
			// A0 and A1 are saved into the block at sp+16 before func_800F6A70, because that call
			// may overwrite the argument registers.
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 20u, c.A1); }
			// sw         $zero, 0x1C($sp)
			ram.WriteU32(c.SP + 28u, 0u);
			// The flag word at sp+28 is always zero here. loadfileatadr stores a value read from
			// game state instead.
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
			// jal        0x800F6A70
			c.RA = 0x800E64B4u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			func_800F6A70(c, m);

			// lui        $a0, 0x800E
			c.A0 = 2148401152u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
			// addiu      $a0, $a0, 0x641C
			c.A0 = c.A0 + 25628u;
			// 0x800E0000 + 0x641C = 0x800E641C. Because 0x641C is below 0x8000, the sign-extended
			// add needs no adjustment.
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)25628, c.A0, c.A0 - 25628u); }
			// move       $a1, $v0
			c.A1 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
			// li         $a2, 100
			c.A2 = 100u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
			// addiu      $a3, $sp, 0x10
			c.A3 = c.SP + 16u;
			// A3 passes FILE_atomic the block: the first argument at sp+16, the second at sp+20
			// and the flag at sp+28.
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)16, c.A3, c.SP + 16u); }
			// jal        FILE_atomic
			c.RA = 0x800E64CCu;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			FILE_atomic(c, m);

			// Epilogue
			c.RA = ram.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
			c.SP += 40u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, c.SP - 40u); }
			return;
		}

		/// <summary>
		/// loadfileatadr
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[HookSlot(1734)]
		public static void loadfileatadr(CpuContext c, IMemory m) { var hook = __HookSlots[1734]; if (hook != null) { hook(c, m); return; } loadfileatadr_Orig(c, m); }
        /// <summary>
        /// loadfileatadr_Orig
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void loadfileatadr_Orig(CpuContext c, IMemory m) {
			PSMemory ram = (PSMemory)m;
			// lui        $v0, 0x8014
			c.V0 = 2148794368u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			// lw         $v0, -0x104C($v0)
			c.V0 = ram.ReadU32(c.V0 - 4172u);
			// lui 0x8014 with offset -0x104C addresses 0x80140000 - 0x104C = 0x8013EFB4, and the
			// word there becomes the flag.
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4172u, c.V0); }
			// Prologue
			c.SP -= 40u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-40, c.SP, c.SP + 40u); }
			// sw         $ra, 0x20($sp)
			ram.WriteU32(c.SP + 32u, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
			// sw         $a0, 0x10($sp)
			ram.WriteU32(c.SP + 16u, c.A0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 16u, c.A0); }
			// sw         $a1, 0x14($sp)
			ram.WriteU32(c.SP + 20u, c.A1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 20u, c.A1); }
			// sw         $v0, 0x1C($sp)
			ram.WriteU32(c.SP + 28u, c.V0);
			// The flag, loaded before the prologue, stays in V0 until it is stored here at sp+28.
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28u, c.V0); }
			// jal        0x800F6A70
			c.RA = 0x800E64FCu;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			func_800F6A70(c, m);

			// lui        $a0, 0x800E
			c.A0 = 2148401152u;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
			// addiu      $a0, $a0, 0x641C
			c.A0 = c.A0 + 25628u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)25628, c.A0, c.A0 - 25628u); }
			// move       $a1, $v0
			c.A1 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
			// li         $a2, 100
			c.A2 = 100u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
			// addiu      $a3, $sp, 0x10
			c.A3 = c.SP + 16u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)16, c.A3, c.SP + 16u); }
			// jal        FILE_atomic
			c.RA = 0x800E6514u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			FILE_atomic(c, m);

			// Epilogue
			c.RA = ram.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
			c.SP += 40u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, c.SP - 40u); }
			return;
		}

		/// <summary>
		/// loadbigfileheaderatomic
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[HookSlot(1735)]
		public static void loadbigfileheaderatomic(CpuContext c, IMemory m) { var hook = __HookSlots[1735]; if (hook != null) { hook(c, m); return; } loadbigfileheaderatomic_Orig(c, m); }
    }
}
