/*
 * Sets up the geometry coprocessor's rotation and translation from game structures, and manages a
 * small table of animation timers, all through CpuContext registers and emulated memory. Every
 * public entry point first checks its hook slot and runs a registered replacement instead of the
 * body; otherwise its _Orig routine runs with the same context. The matrix and translation
 * routines scale values from the structure at A0, store them into the structure at A1, then load
 * that structure into Gte control registers 0–4 and 5–7. ResetAnimationTimer zeroes the
 * twelve-word table at a fixed base plus 2568, and GetAnimationTime indexes that same table by the
 * byte at A0+3 and returns its result in V0. When Pgxp.CpuTracking is on, each load, store and
 * arithmetic step is mirrored into PgxpCpu with the same register numbers.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1391)]
	public static void DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX(CpuContext c, IMemory m)
	{
		// A registered hook fully replaces the body. The _Orig routine is not called afterwards,
		// so a hook that wants the default behaviour must call it itself.
		if (__HookSlots[1391] is Action<CpuContext, IMemory> fn)
		{
			fn(c, m);
			return;
		}
		DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX_Orig(CpuContext c, IMemory m)
	{
		var memory = (PSMemory)m;
		// Source words at offsets 0, 12 and 24 form the first column of a 3×3 array of 32-bit
		// values with a 12-byte row stride. They become the first three destination halfwords, so
		// the destination holds the transpose.
		c.V0 = memory.ReadU32(c.A0 + 0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0, c.V0);
		c.V1 = memory.ReadU32(c.A0 + 12);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 12, c.V1);
		c.A2 = memory.ReadU32(c.A0 + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 24, c.A2);
		{
			uint _srcV = c.V0;
			// The arithmetic shift keeps the sign and rounds toward negative infinity: 65536
			// becomes 4096, and -16 becomes -1.
			c.V0 = (uint)((int)c.V0 >> 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _srcV);
		}
		{
			uint _srcV = c.V1;
			c.V1 = (uint)((int)c.V1 >> 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, _srcV);
		}
		{
			uint _srcV = c.A2;
			c.A2 = (uint)((int)c.A2 >> 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 4, c.A2, _srcV);
		}
		// Only the low 16 bits are stored, so -1 is written as 0xFFFF, and a shifted value outside
		// the 16-bit range wraps rather than saturating.
		memory.WriteU16(c.A1 + 0, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 0, c.V0);
		memory.WriteU16(c.A1 + 2, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 2, c.V1);
		memory.WriteU16(c.A1 + 4, (ushort)c.A2);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1 + 4, c.A2);
		c.V0 = memory.ReadU32(c.A0 + 4);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
		c.V1 = memory.ReadU32(c.A0 + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 16, c.V1);
		c.A2 = memory.ReadU32(c.A0 + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 28, c.A2);
		{
			uint _srcV = c.V0;
			c.V0 = (uint)((int)c.V0 >> 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _srcV);
		}
		{
			uint _srcV = c.V1;
			c.V1 = (uint)((int)c.V1 >> 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, _srcV);
		}
		{
			uint _srcV = c.A2;
			c.A2 = (uint)((int)c.A2 >> 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 4, c.A2, _srcV);
		}
		memory.WriteU16(c.A1 + 6, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 6, c.V0);
		memory.WriteU16(c.A1 + 8, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 8, c.V1);
		memory.WriteU16(c.A1 + 10, (ushort)c.A2);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1 + 10, c.A2);
		c.V0 = memory.ReadU32(c.A0 + 8);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
		c.V1 = memory.ReadU32(c.A0 + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20, c.V1);
		// A0 is overwritten by its own last load, so this read must stay the final access through
		// the source pointer.
		c.A0 = memory.ReadU32(c.A0 + 32);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 32, c.A0);
		{
			uint _srcV = c.V0;
			c.V0 = (uint)((int)c.V0 >> 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _srcV);
		}
		{
			uint _srcV = c.V1;
			c.V1 = (uint)((int)c.V1 >> 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, _srcV);
		}
		{
			uint _srcV = c.A0;
			c.A0 = (uint)((int)c.A0 >> 4);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, _srcV);
		}
		memory.WriteU16(c.A1 + 12, (ushort)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 12, c.V0);
		memory.WriteU16(c.A1 + 14, (ushort)c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 14, c.V1);
		memory.WriteU16(c.A1 + 16, (ushort)c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A1 + 16, c.A0);
		// The nine halfwords are read back as 32-bit words, two per register, so the stores above
		// must finish first. The word at offset 16 also takes in the halfword at offset 18, which
		// this routine never writes.
		c.T4 = memory.ReadU32(c.A1 + 0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1 + 0, c.T4);
		c.T5 = memory.ReadU32(c.A1 + 4);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 4, c.T5);
		// Control registers 0 to 4 receive the packed matrix in destination order.
		Gte.WriteControl(0, c.T4);
		Gte.WriteControl(1, c.T5);
		c.T4 = memory.ReadU32(c.A1 + 8);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1 + 8, c.T4);
		c.T5 = memory.ReadU32(c.A1 + 12);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 12, c.T5);
		c.T6 = memory.ReadU32(c.A1 + 16);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 16, c.T6);
		Gte.WriteControl(2, c.T4);
		Gte.WriteControl(3, c.T5);
		Gte.WriteControl(4, c.T6);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1392)]
	public static void DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(CpuContext c, IMemory m)
	{
		if (__HookSlots[1392] is Action<CpuContext, IMemory> fn)
		{
			fn(c, m);
			return;
		}
		DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX_Orig(CpuContext c, IMemory m)
	{
		var memory = (PSMemory)m;
		c.V0 = memory.ReadU32(c.A0 + 0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0, c.V0);
		c.V1 = memory.ReadU32(c.A0 + 4);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
		// A0 loses the source pointer here, so this must be the last read from the source.
		c.A0 = memory.ReadU32(c.A0 + 8);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 8, c.A0);
		{
			uint _srcV = c.V0;
			// Shifting by 10 floors a division by 1024: 5120 gives 5, 1500 gives 1, and -1 stays
			// -1.
			c.V0 = (uint)((int)c.V0 >> 10);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, _srcV);
		}
		{
			uint _srcV = c.V1;
			c.V1 = (uint)((int)c.V1 >> 10);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 10, c.V1, _srcV);
		}
		{
			uint _srcV = c.A0;
			c.A0 = (uint)((int)c.A0 >> 10);
			if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 10, c.A0, _srcV);
		}
		// Results are stored as full 32-bit words at offsets 20, 24 and 28, past the 18 bytes the
		// matrix routine fills.
		memory.WriteU32(c.A1 + 20, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 20, c.V0);
		memory.WriteU32(c.A1 + 24, c.V1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 24, c.V1);
		memory.WriteU32(c.A1 + 28, c.A0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 28, c.A0);
		// The values are reloaded from memory and sent to control registers 5, 6 and 7. The
		// interleaved order of loads and WriteControl calls does not change the values.
		c.T4 = memory.ReadU32(c.A1 + 20);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.A1 + 20, c.T4);
		c.T5 = memory.ReadU32(c.A1 + 24);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A1 + 24, c.T5);
		Gte.WriteControl(5, c.T4);
		c.T6 = memory.ReadU32(c.A1 + 28);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.A1 + 28, c.T6);
		Gte.WriteControl(6, c.T5);
		Gte.WriteControl(7, c.T6);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1393)]
	public static void DrawW_ResetAnimationTimer__Fv(CpuContext c, IMemory m)
	{
		if (__HookSlots[1393] is Action<CpuContext, IMemory> fn)
		{
			fn(c, m);
			return;
		}
		DrawW_ResetAnimationTimer__Fv_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void DrawW_ResetAnimationTimer__Fv_Orig(CpuContext c, IMemory m)
	{
		var memory = (PSMemory)m;
		// V1 counts down from 11, and V0 starts at the fixed base plus 2612, the top word of the
		// table.
		c.V1 = 11u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
		c.V0 = 2148663296u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		{
			uint _srcV = c.V0;
			c.V0 = c.V0 + 2568u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2568, c.V0, _srcV);
		}
		{
			uint _srcV = c.V0;
			c.V0 = c.V0 + 44u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)44, c.V0, _srcV);
		}
		while (true)
		{
			// Interrupts.Poll runs once for each word cleared.
			Interrupts.Poll(c, m);
			memory.WriteU32(c.V0, 0u);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
			{
				uint _srcV = c.V1;
				c.V1 = c.V1 - 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-(1), c.V1, _srcV);
			}
			// Trace: writes happen while V1 is 11 down to 0 before the decrement, twelve in all,
			// covering base+2612 down to base+2568. The break skips the pointer step on the last
			// pass.
			if ((int)c.V1 < 0) break;
			{
				uint _srcV = c.V0;
				c.V0 = c.V0 - 4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-(4), c.V0, _srcV);
			}
		}
		{
			// V0 ends at base+2564 and is left there. Nothing else is produced.
			uint _srcV = c.V0;
			c.V0 = c.V0 - 4u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-(4), c.V0, _srcV);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1394)]
	public static void DrawW_GetAnimationTime__FP15Trk_AnimateInst(CpuContext c, IMemory m)
	{
		if (__HookSlots[1394] is Action<CpuContext, IMemory> fn)
		{
			fn(c, m);
			return;
		}
		DrawW_GetAnimationTime__FP15Trk_AnimateInst_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void DrawW_GetAnimationTime__FP15Trk_AnimateInst_Orig(CpuContext c, IMemory m)
	{
		var memory = (PSMemory)m;
		c.V0 = 2148597760u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// The byte at A0+3 selects a table slot. Zero sends the call straight to the shared time.
		c.V1 = memory.ReadU8(c.A0 + 3);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		// For a nonzero slot, the word at the other fixed base plus 17632 decides whether the
		// shared time is still used: the values 3 and 7 choose it.
		c.A1 = memory.ReadU32(c.V0 + 17632);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 17632, c.A1);
		c.V0 = 3u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		bool useSharedTime = true;
		if (c.V1 != 0)
		{
			bool isThree = c.A1 == c.V0;
			c.V0 = 7u;
			if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
			useSharedTime = isThree || c.A1 == c.V0;
		}
		if (useSharedTime)
		{
			c.V0 = 2148663296u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			// The shared path returns the word at the fixed base minus 3224 in V0 without reading
			// the per-instance fields.
			c.V0 = memory.ReadU32(c.V0 - 3224);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
			return;
		}
		// Both halfwords are sign-extended. The product (h8 - 2) * h10 is formed in LO, and only
		// its low 32 bits serve as the cap; HI is set but not read.
		c.V0 = (uint)(short)memory.ReadU16(c.A0 + 8);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 8, c.V0);
		c.V1 = (uint)(short)memory.ReadU16(c.A0 + 10);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 10, c.V1);
		{
			uint _srcV = c.V0;
			c.V0 = c.V0 - 2u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-(2), c.V0, _srcV);
		}
		long mult0 = (long)(int)c.V0 * (long)(int)c.V1;
		c.LO = (uint)mult0;
		c.HI = (uint)(mult0 >> 32);
		if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
		c.V1 = 2148663296u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		// Slot n reads the word at base + 2568 + (n - 1) * 4. Slots 1 to 12 therefore map onto the
		// words ResetAnimationTimer clears, with slot 1 at offset 0 and slot 12 at offset 44.
		c.V0 = memory.ReadU8(c.A0 + 3);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		{
			uint _srcV = c.V1;
			c.V1 = c.V1 + 2568u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2568, c.V1, _srcV);
		}
		{
			uint _srcV = c.V0;
			c.V0 = c.V0 - 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-(1), c.V0, _srcV);
		}
		{
			uint _srcV = c.V0;
			c.V0 = c.V0 << 2;
			if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _srcV);
		}
		{
			uint _srcA = c.V0;
			uint _srcB = c.V1;
			c.V0 = _srcA + _srcB;
			if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _srcA, _srcB);
		}
		c.V0 = memory.ReadU32(c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
		c.V1 = c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
		c.A1 = c.LO;
		if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
		// The signed comparison keeps the smaller of table time and cap. With h8 = 6 and h10 = 10
		// the cap is 40, so a table value of 25 returns 25, and a value of 50 returns 40.
		c.V0 = (int)c.V1 < (int)c.A1 ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1);
		if (c.V0 == 0)
		{
			c.V1 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
		}
		c.V0 = c.V1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1395)]
	public static void DrawW_SetAnimationTime__FP15Trk_AnimateInstPii(CpuContext c, IMemory m)
	{
		// A hook in slot 1395 replaces the body; otherwise the _Orig routine runs with the
		// caller's registers.
		if (__HookSlots[1395] is Action<CpuContext, IMemory> fn)
		{
			fn(c, m);
			return;
		}
		DrawW_SetAnimationTime__FP15Trk_AnimateInstPii_Orig(c, m);
	}
}
