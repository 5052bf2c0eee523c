/*
 * Holds recompiled MIPS routines. Arguments travel in A0–A3, results return in V0, and S registers
 * and RA are saved to and restored from a stack frame. Each public method runs the delegate in its
 * __HookSlots entry if one is set, and otherwise runs the _Orig body.
 * TextureProcess_DepthColorCluts__FPci fills one 16-entry row of packed 16-bit values and bumps a
 * global row counter. Fog_FindKey__FiP6FogKey walks linked FogKey records, calling
 * Fog_CheckRange__FiP6FogKey on each until one covers the given value. When Pgxp.CpuTracking is
 * on, every register and memory step is mirrored to PgxpCpu.
 */
namespace Recompiled
{
	using global::System;
	using global::System.Runtime;
	using global::System.Runtime.CompilerServices;
	using global::RecompOne.Runtime;
	using global::RecompOne.Runtime.Context;
	using global::RecompOne.Runtime.Memory;
	using global::RecompOne.Runtime.Modding;
	using global::RecompOne.Runtime.Pgxp;
	using global::System.Runtime.InteropServices;
	using global::System.Numerics;
	
	public static partial class nfs4_nfs4
	{
		/// <summary>
		/// A non-null delegate in slot 1635 fully replaces the body, and the _Orig method is then
		/// not run at all.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1635)]
		public static void TextureProcess_DepthColorCluts__FPci(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[1635];
			if (hook != null) { hook(c, m); return; }
			TextureProcess_DepthColorCluts__FPci_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void TextureProcess_DepthColorCluts__FPci_Orig(CpuContext c, IMemory m)
		{
			// Builds a 56-byte frame and saves S0–S3 and RA at SP+32..SP+48. S3 keeps the first
			// argument, a pointer handed unchanged to every TextureProcess_ColorClut call. S1
			// keeps the second argument, an integer.
			PSMemory ram = (PSMemory)m;
			uint old;
			uint lhs;
			uint rhs;
			old = c.SP;
			c.SP = c.SP - 56u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-56, c.SP, old);
			ram.WriteU32(c.SP + 44u, c.S3);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
			c.S3 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
			ram.WriteU32(c.SP + 36u, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
			c.S1 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
			c.A0 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
			ram.WriteU32(c.SP + 48u, c.RA);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA);
			ram.WriteU32(c.SP + 40u, c.S2);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
			ram.WriteU32(c.SP + 32u, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
			c.RA = 0x800E16F4;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// A0 was set to 0 above, so DrawSync runs with a zero argument before any row entry is
			// written.
			DrawSync_nfs4(c, m);
			c.S0 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
			// S2 = 0x80130000 + 9068 is the base of the table whose 32-byte rows this routine
			// fills.
			c.V0 = 2148663296u;
			if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
			old = c.V0;
			c.S2 = c.V0 + 9068u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)9068, c.S2, old);
			old = c.S0;
			// S0 is the entry index. Because it starts at 0, this first test always passes, so the
			// body runs exactly 16 times, for S0 = 0..15.
			c.V0 = ((int)c.S0 < (int)16u) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)16, c.V0, old);
			while (true)
			{
				Interrupts.Poll(c, m);
				if (c.V0 == 0)
				{
					old = c.S1;
					c.A0 = ((int)c.S1 < (int)17u) ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 17, (short)17, c.A0, old);
					break;
				}
				// A0 becomes 1 when the second argument is 17 or more and 0 otherwise.
				// Texture_GetClutId gets that flag plus two out-slots at SP+24 and SP+28.
				old = c.S1;
				c.A0 = ((int)c.S1 < (int)17u) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slti(4, 17, (short)17, c.A0, old);
				old = c.A0;
				c.A0 = c.A0 ^ 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)1, c.A0, old);
				old = c.SP;
				c.A1 = c.SP + 24u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, old);
				old = c.SP;
				c.A2 = c.SP + 28u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)28, c.A2, old);
				c.RA = 0x800E171C;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				Texture_GetClutId__FiPiT1(c, m);
				// These are the arguments for TextureProcess_ColorClut: the index before the
				// increment, the count 16, and the saved pointer. A3 temporarily holds the byte
				// offset index*2 until it is reloaded with S1 further down.
				c.A0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
				c.A1 = 16u;
				if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
				c.A2 = c.S3;
				if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
				old = c.S0;
				c.A3 = c.S0 << 1;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 1, c.A3, old);
				old = c.S0;
				c.S0 = c.S0 + 1u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, old);
				// Reads the row counter at GP+5660 and shifts it left by 5, giving 32 bytes per
				// row. For example, with counter 3 and index 5 the store goes to S2 + 96 + 10 = S2
				// + 106.
				c.V0 = ram.ReadU32(c.GP + 5660u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 5660u, c.V0);
				c.V1 = ram.ReadU16(c.SP + 28u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 28u, c.V1);
				c.T0 = ram.ReadU32(c.SP + 24u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 24u, c.T0);
				old = c.V0;
				c.V0 = c.V0 << 5;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, old);
				lhs = c.A3;
				rhs = c.V0;
				c.A3 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
				lhs = c.A3;
				rhs = c.S2;
				c.A3 = lhs + rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 18, c.A3, lhs, rhs);
				// Packs the two out-slot values as (SP+28 value << 6) | ((SP+24 value >> 4) & 63).
				// For example, 480 and 320 give 30720 | 20 = 30740, and that halfword is stored at
				// the row entry.
				old = c.V1;
				c.V1 = c.V1 << 6;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, old);
				old = c.T0;
				c.V0 = (uint)((int)c.T0 >> 4);
				if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 4, c.V0, old);
				old = c.V0;
				c.V0 = c.V0 & 63u;
				if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)63, c.V0, old);
				lhs = c.V1;
				rhs = c.V0;
				c.V1 = lhs | rhs;
				if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
				ram.WriteU16(c.A3, (ushort)c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A3, c.V1);
				// The fifth and sixth arguments go on the stack: SP+16 gets the SP+24 word and
				// SP+20 gets the SP+28 word. Both are passed unshifted, unlike the packed value.
				ram.WriteU32(c.SP + 16u, c.T0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
				c.V0 = ram.ReadU32(c.SP + 28u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 28u, c.V0);
				c.A3 = c.S1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
				ram.WriteU32(c.SP + 20u, c.V0);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
				c.RA = 0x800E1770;
				if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
				TextureProcess_ColorClut__FiiPciii(c, m);
				old = c.S0;
				c.V0 = ((int)c.S0 < 16) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)16, c.V0, old);
			}
			// The counter is read only after all 16 entries are written. Its old value is returned
			// in V0 and it is stored back incremented, so the next call fills the following row.
			c.V1 = ram.ReadU32(c.GP + 5660u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 5660u, c.V1);
			c.RA = ram.ReadU32(c.SP + 48u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
			c.S3 = ram.ReadU32(c.SP + 44u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
			c.S2 = ram.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
			c.S1 = ram.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
			c.S0 = ram.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
			c.V0 = c.V1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
			old = c.V1;
			c.V1 = c.V1 + 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, old);
			ram.WriteU32(c.GP + 5660u, c.V1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 5660u, c.V1);
			old = c.SP;
			c.SP = c.SP + 56u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, old);
		}
		/// <summary>
		/// A non-null delegate in slot 1636 fully replaces the range check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1636)]
		public static void Fog_CheckRange__FiP6FogKey(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[1636];
			if (hook != null) { hook(c, m); return; }
			Fog_CheckRange__FiP6FogKey_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Fog_CheckRange__FiP6FogKey_Orig(CpuContext c, IMemory m)
		{
			PSMemory ram = (PSMemory)m;
			uint lhs;
			uint rhs;
			// A1 is a FogKey. A2 is its signed 16-bit value at +2. The word at +4 links to a
			// second key, and that key's value at +2 becomes A3, the upper bound.
			c.V0 = ram.ReadU32(c.A1 + 4u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
			c.A2 = (uint)(short)ram.ReadU16(c.A1 + 2u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A1 + 2u, c.A2);
			c.A3 = (uint)(short)ram.ReadU16(c.V0 + 2u);
			if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 2u, c.A3);
			lhs = c.A3;
			rhs = c.A2;
			// Chooses between two cases. If the linked value is not below this key's value, the
			// range is ordered. If it is below, the range wraps.
			c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 6, c.V0, lhs, rhs);
			if (c.V0 == 0)
			{
				// Ordered case: the result is the key only if A2 <= A0 < A3, decided in the tail
				// below. For example, bounds 10 and 20 accept 15 and reject 25.
				lhs = c.A0;
				rhs = c.A2;
				c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, lhs, rhs);
			}
			else
			{
				// Wrap case: the key is returned when A0 >= A2 or A0 < A3, and 0 when A3 <= A0 <
				// A2. For example, bounds 300 and 50 accept 350 and 20 but reject 100.
				lhs = c.A0;
				rhs = c.A2;
				c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, lhs, rhs);
				if (c.V0 == 0)
				{
					lhs = c.A0;
					rhs = c.A3;
					c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, lhs, rhs);
				}
				else
				{
					lhs = c.A0;
					rhs = c.A3;
					c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, lhs, rhs);
					if (c.V0 == 0)
					{
						c.V0 = 0u;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
						return;
					}
					c.V0 = 0u;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
				}
				c.V0 = c.A1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
				return;
			}
			// A0 is below the lower bound here, so the result is 0.
			if (c.V0 != 0)
			{
				c.V0 = 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
				return;
			}
			c.V0 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
			lhs = c.A0;
			rhs = c.A3;
			c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 4, 7, c.V1, lhs, rhs);
			if (c.V1 != 0)
			{
				c.V0 = c.A1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
				return;
			}
			c.V0 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
			c.V0 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		}
		/// <summary>
		/// A non-null delegate in slot 1637 fully replaces the search.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1637)]
		public static void Fog_FindKey__FiP6FogKey(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[1637];
			if (hook != null) { hook(c, m); return; }
			Fog_FindKey__FiP6FogKey_Orig(c, m);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Fog_FindKey__FiP6FogKey_Orig(CpuContext c, IMemory m)
		{
			PSMemory ram = (PSMemory)m;
			uint old;
			uint lhs;
			uint rhs;
			old = c.SP;
			c.SP = c.SP - 32u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, old);
			ram.WriteU32(c.SP + 20u, c.S1);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
			c.S1 = c.A0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
			ram.WriteU32(c.SP + 16u, c.S0);
			if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
			c.S0 = c.A1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
			// A null A1 is replaced by the key pointer kept at GP+5676, so the search starts
			// there. RA is saved on both paths.
			if (c.S0 != 0)
			{
				ram.WriteU32(c.SP + 24u, c.RA);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
			}
			else
			{
				ram.WriteU32(c.SP + 24u, c.RA);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
				c.S0 = ram.ReadU32(c.GP + 5676u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.GP + 5676u, c.S0);
			}
			c.A0 = c.S1;
			if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
			c.A1 = c.S0;
			if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
			c.RA = 0x800E1824;
			if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// If the starting key already covers A0, it is returned without walking the list.
			Fog_CheckRange__FiP6FogKey(c, m);
			if (c.V0 != 0)
			{
				c.V0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
			}
			else
			{
				c.V0 = c.S0;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
				// The direction depends on A0. Below the start key's value, the walk follows the
				// link at +8; otherwise it follows the link at +4.
				c.V0 = (uint)(short)ram.ReadU16(c.S0 + 2u);
				if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2u, c.V0);
				lhs = c.S1;
				rhs = c.V0;
				c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
				if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
				if (c.V0 != 0)
				{
					// Each step moves S0 along the +8 link and tests again. The only way out of
					// this loop is a key whose range covers A0.
					while (true)
					{
						Interrupts.Poll(c, m);
						c.S0 = ram.ReadU32(c.S0 + 8u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 + 8u, c.S0);
						c.A0 = c.S1;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
						c.A1 = c.S0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
						c.RA = 0x800E1850;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						Fog_CheckRange__FiP6FogKey(c, m);
						if (c.V0 != 0) break;
						c.V0 = c.S0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
					}
					c.V0 = c.S0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
				}
				else
				{
					// The +4 link followed here is the same link Fog_CheckRange reads its upper
					// bound from. Here too, the loop ends only when a key's range covers A0.
					while (true)
					{
						Interrupts.Poll(c, m);
						c.S0 = ram.ReadU32(c.S0 + 4u);
						if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S0 + 4u, c.S0);
						c.A0 = c.S1;
						if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
						c.A1 = c.S0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
						c.RA = 0x800E1870;
						if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
						Fog_CheckRange__FiP6FogKey(c, m);
						if (c.V0 != 0) break;
						c.V0 = c.S0;
						if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
					}
					c.V0 = c.S0;
					if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
				}
			}
			// V0 already holds the matching key, so only the saved registers and the stack need
			// restoring.
			c.RA = ram.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
			c.S1 = ram.ReadU32(c.SP + 20u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
			c.S0 = ram.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
			old = c.SP;
			c.SP = c.SP + 32u;
			if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, old);
		}
		/// <summary>
		/// A non-null delegate in slot 1638 is run instead of Fog_AllocKey__Fv_Orig.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1638)]
		public static void Fog_AllocKey__Fv(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[1638];
			if (hook != null) { hook(c, m); return; }
			Fog_AllocKey__Fv_Orig(c, m);
		}
	}
}
