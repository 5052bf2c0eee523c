/*
 * Computes a factor for the record whose address arrives in A0. It sums eight consecutive 32-bit
 * words at offsets 536 through 564 and scales the total with fixedmult by 72, or by 327 when
 * global mode and flag checks pass. It then returns 65536 minus that product, but never less than
 * 32768, in V0 and also leaves it at record offset 1912. Each public entry point first checks its
 * hook slot (339 or 340), so a registered replacement can run instead of the recovered body.
 * Emulated registers live in CpuContext and guest memory in IMemory, cast to PSMemory for word
 * access, and the steps are mirrored to PGXP tracking when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	/// <summary>
	/// Intercept AISpeeds_GetDamageFactor(Car_t*) using HookSlots[339].
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(339)]
	public static void AISpeeds_GetDamageFactor__FP8Car_tObj(CpuContext c, IMemory m)
	{
		// A non-null slot fully replaces the recovered body: it receives the same context and
		// memory, and _Orig is not called, so a hook wanting the default result must call _Orig
		// itself.
		var slot = __HookSlots[339];
		if (slot != null) { slot(c, m); return; }
		AISpeeds_GetDamageFactor__FP8Car_tObj_Orig(c, m);
	}

	/// <summary>
	/// Original recovered function.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void AISpeeds_GetDamageFactor__FP8Car_tObj_Orig(CpuContext c, IMemory m)
	{
		// addiu        $sp, $sp, -0x18
		// sw           $s0, 0x10($sp)
		c.SP = c.SP - 24;
		// Reserves a 24-byte frame. S0 is saved at SP+16 and RA at SP+20, and both are reloaded
		// from these slots before SP is released at the end.
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, c.SP + 24); }
		((PSMemory)m).WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0); }
		// addu         $s0, $a0, $zero
		c.S0 = c.A0;
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0); }
		// sw           $ra, 0x14($sp)
		((PSMemory)m).WriteU32(c.SP + 20, c.RA);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA); }
		// Begins summing the words at offsets 536, 540, …, 564 of the record in S0. Loads are
		// interleaved with the adds, so the order differs from offset order but the total is the
		// same. Each add is signed 32-bit; eight words of 100 give 800.
		c.V0 = ((PSMemory)m).ReadU32(c.S0 + 536u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 536u, c.V0); }
		c.V1 = ((PSMemory)m).ReadU32(c.S0 + 540u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 540u, c.V1); }
		c.A0 = ((PSMemory)m).ReadU32(c.S0 + 548u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 548u, c.A0); }
		{
			var __t0 = c.V0;
			var __t1 = c.V1;
			c.V0 = (uint)((int)__t0 + (int)__t1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1); }
		}
		c.V1 = ((PSMemory)m).ReadU32(c.S0 + 544u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 544u, c.V1); }
		((PSMemory)m).WriteU32(c.S0 + 1912u, 0u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 1912u, 0); }
		{
			var __t0 = c.V0;
			var __t1 = c.V1;
			c.V0 = (uint)((int)__t0 + (int)__t1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1); }
		}
		{
			var __t0 = c.V0;
			var __t1 = c.A0;
			c.V0 = (uint)((int)__t0 + (int)__t1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, __t0, __t1); }
		}
		c.V1 = ((PSMemory)m).ReadU32(c.S0 + 552u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 552u, c.V1); }
		c.A0 = ((PSMemory)m).ReadU32(c.S0 + 556u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 556u, c.A0); }
		{
			var __t0 = c.V0;
			var __t1 = c.V1;
			c.V0 = (uint)((int)__t0 + (int)__t1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1); }
		}
		{
			var __t0 = c.V0;
			var __t1 = c.A0;
			c.V0 = (uint)((int)__t0 + (int)__t1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, __t0, __t1); }
		}
		c.V1 = ((PSMemory)m).ReadU32(c.S0 + 560u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 560u, c.V1); }
		c.A0 = ((PSMemory)m).ReadU32(c.S0 + 564u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 564u, c.A0); }
		{
			var __t0 = c.V0;
			var __t1 = c.V1;
			c.V0 = (uint)((int)__t0 + (int)__t1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __t0, __t1); }
		}
		{
			var __t0 = c.V0;
			var __t1 = c.A0;
			// The final add lands in A0 rather than V0, because V0 is reused next for a global
			// address while A0 carries the total into the multiply.
			c.A0 = (uint)((int)__t0 + (int)__t1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 2, 4, c.A0, __t0, __t1); }
		}
		// lui          $v0, 0x8010
		c.V0 = 2148597760u;
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		((PSMemory)m).WriteU32(c.S0 + 1912u, c.A0);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 1912u, c.A0); }
		// Reads a global word at 0x80100000 + 17572; only the values 1 and 5 enable the flag
		// checks below.
		c.V1 = ((PSMemory)m).ReadU32(c.V0 + 17572u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 17572u, c.V1); }
		// addiu        $v0, $zero, 0x1
		c.V0 = 1u;
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
		bool checkFlags;
		// checkFlags is true when that word is 1 or 5; both branches leave V0 at 5.
		if (c.V1 == c.V0) {
			// addiu        $v0, $zero, 0x5
			c.V0 = 5u;
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
			checkFlags = true;
		} else {
			// addiu        $v0, $zero, 0x5
			c.V0 = 5u;
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
			checkFlags = c.V1 == c.V0;
		}
		bool highFactor = false;
		if (checkFlags) {
			// lui          $v1, 0x8010
			c.V1 = 2148597760u;
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
			// Loads a pointer stored at global 0x80100000 + 3340 and tests bit 0x200 of the word
			// at offset 608 in the record it points to; if the bit is set, the 327 multiplier is
			// chosen without further checks.
			c.V0 = ((PSMemory)m).ReadU32(c.V1 + 3340u);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 3340u, c.V0); }
			// lw           $v0, 0x260($v0)
			c.V0 = ((PSMemory)m).ReadU32(c.V0 + 608u);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 608u, c.V0); }
			// andi         $v0, $v0, 0x200
			{
				var __t0 = c.V0;
				c.V0 = c.V0 & 512u;
				if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)512), c.V0, __t0); }
			}
			if (c.V0 != 0) {
				var __t0 = c.V1;
				c.A1 = c.V1 + 3340u;
				if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 3, unchecked((short)3340), c.A1, __t0); }
				highFactor = true;
			} else {
				{
					var __t0 = c.V1;
					// A1 keeps the address of that global pointer so the following word, A1 + 4,
					// can be read as a second pointer.
					c.A1 = c.V1 + 3340u;
					if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 3, unchecked((short)3340), c.A1, __t0); }
				}
				// lui          $v1, 0x8012
				c.V1 = 2148794368u;
				if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
				// A second global at 0x80120000 - 9484 must equal 2 before the pointer at A1 + 4
				// is tested for the same 0x200 bit at offset 608; any other value leaves
				// highFactor false.
				c.V1 = ((PSMemory)m).ReadU32(c.V1 - 9484u);
				if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 9484u, c.V1); }
				// addiu        $v0, $zero, 0x2
				c.V0 = 2u;
				if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
				if (c.V1 == c.V0) {
					// lw           $v0, 0x4($a1)
					c.V0 = ((PSMemory)m).ReadU32(c.A1 + 4u);
					if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1 + 4u, c.V0); }
					// lw           $v0, 0x260($v0)
					c.V0 = ((PSMemory)m).ReadU32(c.V0 + 608u);
					if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 608u, c.V0); }
					// andi         $v0, $v0, 0x200
					{
						var __t0 = c.V0;
						c.V0 = c.V0 & 512u;
						if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)512), c.V0, __t0); }
					}
					highFactor = c.V0 != 0;
				}
			}
		}
		// A0 holds the sum on both paths, since the else branch reloads it from offset 1912 where
		// it was just stored; only the multiplier in A1 differs, 327 versus 72.
		if (highFactor) {
			c.A1 = 327u;
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
		} else {
			c.A0 = ((PSMemory)m).ReadU32(c.S0 + 1912u);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 1912u, c.A0); }
			c.A1 = 72u;
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
		}
		// jal          fixedmult
		c.RA = 2147938672u;
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
		fixedmult(c, m);
		((PSMemory)m).WriteU32(c.S0 + 1912u, c.V0); if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 1912u, c.V0); }
		// A0 preloads the floor value 32768, which is kept when the subtraction result is too
		// small.
		c.A0 = 32768u;
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 0, unchecked((ushort)32768), c.A0, 0u); }
		c.V1 = ((PSMemory)m).ReadU32(c.S0 + 1912u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 1912u, c.V1); }
		c.V0 = 65536u;
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
		{
			var __t0 = c.V0;
			var __t1 = c.V1;
			// V1 becomes 65536 minus the product returned by fixedmult, as signed 32-bit.
			c.V1 = (uint)((int)__t0 - (int)__t1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 2, 3, c.V1, __t0, __t1); }
		}
		c.V0 = 32767u;
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
		{
			var __t0 = c.V0;
			var __t1 = c.V1;
			// A signed compare selects the result: V1 is used if it exceeds 32767, otherwise A0
			// stays 32768. For example, product 16384 gives 49152, while product 40000 gives
			// 25536, which is replaced by 32768.
			c.V0 = (uint)((int)__t0 < (int)__t1 ? 1 : 0);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, __t0, __t1); }
		}
		if (c.V0 != 0) {
			((PSMemory)m).WriteU32(c.S0 + 1912u, c.V1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 1912u, c.V1); }
			c.A0 = c.V1;
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0); }

		} else {
			((PSMemory)m).WriteU32(c.S0 + 1912u, c.V1);
			if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 1912u, c.V1); }
		}
		((PSMemory)m).WriteU32(c.S0 + 1912u, c.A0); if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 1912u, c.A0); }
		c.RA = ((PSMemory)m).ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
		c.S0 = ((PSMemory)m).ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
		c.V0 = c.A0;
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0); }
		c.SP = c.SP + 24;
		if (Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24); }
	}

	/// <summary>
	/// Intercept AISpeeds_LimitGlueMultiplier(Car_t*, int) using HookSlots[340].
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(340)]
	public static void AISpeeds_LimitGlueMultiplier__FP8Car_tObji(CpuContext c, IMemory m)
	{
		// Same dispatch as slot 339: a registered hook in slot 340 runs in place of the _Orig
		// call.
		var slot = __HookSlots[340];
		if (slot != null) { slot(c, m); return; }
		AISpeeds_LimitGlueMultiplier__FP8Car_tObji_Orig(c, m);
	}
}
