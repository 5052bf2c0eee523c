/*
 * Implements menu slider item routines against a CpuContext register set and a PSMemory image:
 * each routine adjusts SP, saves registers in a stack frame, and reads or writes item fields at
 * fixed offsets. __25tPMenuItemLeftRightSliderUiPic_Orig fills an item so that offset 12 holds a
 * pointer to a signed word and offset 16 holds a byte limit. ProcessInput later steps that word
 * between 0 and the limit by floor(limit/30). The public methods consult __HookSlots first and
 * fall back to their _Orig bodies. When Pgxp.CpuTracking is on, each register or memory step is
 * mirrored to PgxpCpu right after it, so edits must keep the pairs together and in order.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {

	public static partial class nfs4_nfs4 {

		/// <summary>
		/// Expects the item in A0, the value pointer in A2 and the limit in A3, while A1 passes
		/// through unchanged to func_800A8168. S0–S2 are saved in the 32-byte frame so they can
		/// carry A0, A2 and A3 across that call, which may overwrite the argument registers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void __25tPMenuItemLeftRightSliderUiPic_Orig(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;
			var orig_sp = c.SP;
			
			c.SP -= 32u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, orig_sp);
			mem.WriteU32(c.SP + 16u, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
			c.S0 = c.A0;
			
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
			mem.WriteU32(c.SP + 20u, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
			c.S1 = c.A2;
			
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
			mem.WriteU32(c.SP + 24u, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
			mem.WriteU32(c.SP + 28u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
			c.S2 = c.A3;
			
			if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
			// RA is given the address after the call, as a jump-and-link would, so a callee that
			// saves and returns through RA gets the expected value.
			c.RA = 0x800A84E0u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800A8168(c, m);
			c.V0 = c.S0;
			
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
			// 0x80050000 + 27040 gives 0x800569A0, stored at item offset 8; func_800A8510_Orig
			// writes the same value.
			c.V1 = 0x80050000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
			var orig = c.V1;
			c.V1 += 27040u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 27040, c.V1, orig);
			mem.WriteU32(c.V0 + 8u, c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
			mem.WriteU32(c.V0 + 12u, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 12u, c.S1);
			// Only the low byte of the limit is stored, so a limit of 300 (0x12C) becomes 44
			// (0x2C). Because no whole word is written, the PGXP mirror uses InvalidateMem rather
			// than Sw.
			mem.WriteU8(c.V0 + 16u, (byte)c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16u, c.S2);
			// Restores the registers from the same frame offsets they were saved to before
			// releasing the 32 bytes.
			c.RA = mem.ReadU32(c.SP + 28u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
			c.S2 = mem.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
			c.S1 = mem.ReadU32(c.SP + 20u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
			c.S0 = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
			orig = c.SP;
			
			c.SP += 32u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, orig);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1079)]
		public static void func_800A8510(CpuContext c, IMemory m) {
			// A non-null slot replaces the routine entirely, and the _Orig body does not run.
			var slot = __HookSlots[1079];
			if (slot != null) {
				slot(c, m);
				return;
			}
			func_800A8510_Orig(c, m);
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800A8510_Orig(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;
			var orig_sp = c.SP;
			
			c.SP -= 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, orig_sp);
			// Builds 0x800569A0 and stores it at A0+8 before the call, with A0 still the item when
			// func_800A819C runs.
			c.V0 = 0x80050000u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			var orig = c.V0;
			c.V0 += 27040u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 27040, c.V0, orig);
			mem.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
			mem.WriteU32(c.A0 + 8u, c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0);
			c.RA = 0x800A8528u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			func_800A819C(c, m);
			c.RA = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
			orig = c.SP;
			
			c.SP += 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, orig);
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1080)]
		public static void func_800A8538(CpuContext c, IMemory m) {
			var slot = __HookSlots[1080];
			if (slot != null) {
				slot(c, m);
				return;
			}
			func_800A8538_Orig(c, m);
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800A8538_Orig(CpuContext c, IMemory m)
		{
			// Only sets V0 to 0; no stack frame or memory is touched.
			c.V0 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1081)]
		public static void ProcessInput__25tPMenuItemLeftRightSliderR13tInputKeyTypeR13tPMenuCommand(CpuContext c, IMemory m) {
			var slot = __HookSlots[1081];
			if (slot != null) {
				slot(c, m);
				return;
			}
			ProcessInput__25tPMenuItemLeftRightSliderR13tInputKeyTypeR13tPMenuCommand_Orig(c, m);
		}
		
		
		/// <summary>
		/// Expects the item in A0 and the address of an input word in A1. Codes 2048 and 4096 count
		/// as handled, and the word at A1 is overwritten with 1 even when the value is already at
		/// its bound. Any other code leaves both that word and the value unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ProcessInput__25tPMenuItemLeftRightSliderR13tInputKeyTypeR13tPMenuCommand_Orig(CpuContext c, IMemory m)
		{
			var mem = (PSMemory)m;
			var orig_sp = c.SP;
			
			c.SP -= 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, orig_sp);
			mem.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
			c.V1 = mem.ReadU32(c.A1);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
			c.V0 = 2048u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			// handled becomes false only for codes other than 2048 and 4096.
			var handled = true;
			if (c.V1 == c.V0) {
				// A2 acts as a flag that becomes 1 only when a step is applied, and it later
				// triggers the sound call.
				c.A2 = 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
				c.V0 = mem.ReadU32(c.A0 + 12u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
				c.V0 = mem.ReadU32(c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
				// A value of 0 or below is left as it is, and no sound plays.
				if ((int)(c.V0) <= 0) {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				} else {
					c.V0 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					c.At = 0x80140000u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
					// 0x80140000 + 0xFFFFE518 wraps to 0x8013E518, which receives 1 whenever a
					// step is applied.
					mem.WriteU32(c.At + 0xFFFFE518, c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFE518, c.V0);
					c.V1 = mem.ReadU8(c.A0 + 16u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
					c.V0 = 0x88880000u;
					if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
					var orig = c.V0;
					c.V0 |= 34953u;
					if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 34953, c.V0, orig);
					{
						// Taking the high word of limit × 0x88888889 and shifting it right by 4
						// gives floor(limit/30). For a limit of 90, HI is 48 and 48 >> 4 is 3. Any
						// byte input gives at most 8, so the mask that follows changes nothing.
						var mult_res = (ulong)c.V1 * (ulong)c.V0;
						c.LO = (uint)mult_res;
						c.HI = (uint)(mult_res >> 32);
						if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
					}
					c.A0 = mem.ReadU32(c.A0 + 12u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 12u, c.A0);
					c.V1 = mem.ReadU32(c.A0);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
					c.A3 = c.HI;
					if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
					orig = c.A3;
					
					c.V0 = c.A3 >> 4;
					if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 4, c.V0, orig);
					orig = c.V0;
					
					c.V0 = c.V0 & 255u;
					if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, orig);
					var orig0 = c.V1;
					var orig1 = c.V0;
					c.V1 = c.V1 - c.V0;
					if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, orig0, orig1);
					// Clamps at 0: a value of 2 with a step of 3 gives -1, which is stored as 0.
					if ((int)(c.V1) < 0) {
						c.V1 = 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
					}
					mem.WriteU32(c.A0, c.V1);
					if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
					c.A2 = 1u;
					if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
				}
			} else {
				c.A2 = 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
				c.V0 = 4096u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				if (c.V1 != c.V0) {
					handled = false;
				} else {
					c.V0 = mem.ReadU32(c.A0 + 12u);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
					c.V1 = mem.ReadU8(c.A0 + 16u);
					if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
					c.V0 = mem.ReadU32(c.V0);
					if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
					{
						var acc4 = c.V0;
						var add4 = c.V1;
						c.V0 = (int)(acc4) < (int)(add4) ? 1u : 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, acc4, add4);
					}
					// V0 is 0 when value ≥ limit (signed), so an item already at or above its
					// limit is left unchanged and no sound plays.
					if (c.V0 == 0u) {
						c.V0 = 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
					} else {
						c.V0 = 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
						c.At = 0x80140000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
						mem.WriteU32(c.At + 0xFFFFE518, c.V0);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 0xFFFFE518, c.V0);
						c.V1 = mem.ReadU8(c.A0 + 16u);
						if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
						c.V0 = 0x88880000u;
						if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
						var orig = c.V0;
						c.V0 |= 34953u;
						if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 34953, c.V0, orig);
						{
							var mult_res = (ulong)c.V1 * (ulong)c.V0;
							c.LO = (uint)mult_res;
							c.HI = (uint)(mult_res >> 32);
							if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
						}
						c.A0 = mem.ReadU32(c.A0 + 12u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 12u, c.A0);
						// A2 temporarily holds the limit so it can serve as the upper clamp below.
						c.A2 = c.V1;
						if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
						c.V1 = mem.ReadU32(c.A0);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
						c.A3 = c.HI;
						if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
						orig = c.A3;
						
						c.V0 = c.A3 >> 4;
						if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 4, c.V0, orig);
						orig = c.V0;
						
						c.V0 = c.V0 & 255u;
						if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, orig);
						var orig0 = c.V1;
						var orig1 = c.V0;
						c.V1 = c.V1 + c.V0;
						if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, orig0, orig1);
						{
							var acc4 = c.A2;
							var add4 = c.V1;
							c.V0 = (int)(acc4) < (int)(add4) ? 1u : 0u;
							if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, acc4, add4);
						}
						// Keeps the sum only if it does not exceed the limit: with value 88, limit
						// 90 and step 3 the sum is 91, so 90 is stored instead.
						if (c.V0 == 0u) {
							c.A2 = c.V1;
							if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
						}
						mem.WriteU32(c.A0, c.A2);
						if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0, c.A2);
						c.A2 = 1u;
						if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
					}
				}
			}
			if (handled) {
				c.V0 = 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
				mem.WriteU32(c.A1, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
			}
			// AudioCmn_PlayPauseSound__Fi is called with argument 5 only after a step was applied.
			if (c.A2 != 0u) {
				c.A0 = 5u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
				c.RA = 0x800A864Cu;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				AudioCmn_PlayPauseSound__Fi(c, m);
			}
			c.RA = mem.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
			var orig3 = c.SP;
			
			c.SP += 24u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, orig3);
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1082)]
		public static void Draw__25tPMenuItemLeftRightSliderb(CpuContext c, IMemory m) {
			// Same dispatch as the other hooks, using slot 1082.
			var slot = __HookSlots[1082];
			if (slot != null) {
				slot(c, m);
				return;
			}
			Draw__25tPMenuItemLeftRightSliderb_Orig(c, m);
		}
	}

}
