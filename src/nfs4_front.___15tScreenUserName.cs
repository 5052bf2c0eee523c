/*
 * Blends packed 24-bit colours on the recompiled MIPS register context. Each routine is reached
 * through a hook slot that runs either a registered replacement or the translated _Orig body.
 * CalcFadeVal__Fiii mixes two colours channel by channel using a weight out of 128. The two- and
 * four-argument variants reuse it to fade toward black, or to mix and then fade.
 * CalcTextFadeUnselToSel looks up two colours through memory tables and passes them on. Arguments
 * travel in A0–A3 and results return in V0, and each Pgxp call mirrors the register operation
 * before it when CPU tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
	public static unsafe partial class nfs4_front
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(834)]
		public static void ___15tScreenUserName(CpuContext c, IMemory m)
		{
			// A non-null slot replaces the whole routine; the translated body is then not run by
			// this dispatcher.
			var hook = __HookSlots[834];
			if (hook is not null)
			{
				hook(c, m);
				return;
			}
			___15tScreenUserName_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ___15tScreenUserName_Orig(CpuContext c, IMemory m)
		{
			// The memory interface is cast to PSMemory for the word reads and writes below, so it
			// must actually be that type.
			var psMem = (PSMemory)m;
			uint SP;

			SP = c.SP;
			// Reserves a 0x18-byte frame; RA is kept at SP+0x10 because the nested call overwrites
			// RA.
			c.SP -= 0x18;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, SP); }
			psMem.WriteU32(c.SP + 0x00000010U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x00000010U, c.RA); }
			// RA is loaded with the return address the nested call would have used, so a callee
			// that saves or inspects RA sees the same value.
			c.RA = 0x8004BCC4;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// All argument registers pass through untouched, so this body simply delegates to
			// ___7tScreen and then unwinds its frame.
			___7tScreen(c, m);
			c.RA = psMem.ReadU32(c.SP + 0x00000010U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000010U, c.RA); }
			SP = c.SP;
			c.SP += 0x00000018;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x18, c.SP, SP); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(835)]
		public static void CalcFadeVal__Fiii(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[835];
			if (hook is not null)
			{
				hook(c, m);
				return;
			}
			CalcFadeVal__Fiii_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalcFadeVal__Fiii_Orig(CpuContext c, IMemory m)
		{
			uint prev;

			// V1 becomes the complementary weight, 128 − A2. The result is then (first × (128 −
			// A2) + second × A2) >> 7 for each byte channel of A0 and A1.
			c.V1 = 128;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
			prev = c.V1;
			c.V1 = prev - c.A2;
			if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 6, c.V1, prev, c.A2); }
			// Channel 0 is the low byte. Only bits 0–23 of each input are used, so bits 24–31 of
			// the result are zero.
			c.V0 = c.A0 & 0x000000FFU;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, 0x000000FF, c.V0, c.A0); }
			{
				// The signed 64-bit product models the MIPS mult; only LO, the low 32 bits, is
				// read afterwards.
				long result = (long)(int)(c.V1) * (long)(int)(c.V0);
				c.LO = (uint)result; c.HI = (uint)(result >> 32);
			}
			if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
			c.T2 = c.LO;
			if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
			c.V0 = c.A1 & 0x000000FFU;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, 0x000000FF, c.V0, c.A1); }
			{
				long result = (long)(int)(c.A2) * (long)(int)(c.V0);
				c.LO = (uint)result; c.HI = (uint)(result >> 32);
			}
			if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, c.A2, c.V0, true); }
			c.T1 = c.LO;
			if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
			// Channel 1 is bits 8–15; the arithmetic shift is harmless because the mask keeps only
			// one byte.
			c.V0 = (uint)((int)(c.A0) >> 8);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 8, c.V0, c.A0); }
			prev = c.V0;
			c.V0 = prev & 0x000000FFU;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x000000FF, c.V0, prev); }
			{
				long result = (long)(int)(c.V1) * (long)(int)(c.V0);
				c.LO = (uint)result; c.HI = (uint)(result >> 32);
			}
			if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
			c.T0 = c.LO;
			if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
			c.V0 = (uint)((int)(c.A1) >> 8);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 5, 8, c.V0, c.A1); }
			prev = c.V0;
			c.V0 = prev & 0x000000FFU;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x000000FF, c.V0, prev); }
			{
				long result = (long)(int)(c.A2) * (long)(int)(c.V0);
				c.LO = (uint)result; c.HI = (uint)(result >> 32);
			}
			if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, c.A2, c.V0, true); }
			c.A3 = c.LO;
			if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
			prev = c.A0;
			// A0 and A1 are overwritten here with their channel-2 bytes, so the original inputs
			// are no longer available after this point.
			c.A0 = (uint)((int)(prev) >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, prev); }
			prev = c.A0;
			c.A0 = prev & 0x000000FFU;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 0x000000FF, c.A0, prev); }
			{
				long result = (long)(int)(c.V1) * (long)(int)(c.A0);
				c.LO = (uint)result; c.HI = (uint)(result >> 32);
			}
			if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 4, c.HI, c.LO, c.V1, c.A0, true); }
			c.V0 = c.LO;
			if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
			prev = c.A1;
			c.A1 = (uint)((int)(prev) >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, prev); }
			prev = c.A1;
			c.A1 = prev & 0x000000FFU;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 5, 0x000000FF, c.A1, prev); }
			{
				long result = (long)(int)(c.A2) * (long)(int)(c.A1);
				c.LO = (uint)result; c.HI = (uint)(result >> 32);
			}
			if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 5, c.HI, c.LO, c.A2, c.A1, true); }
			// Worked example for channel 0 with first = 0xFF, second = 0x00 and A2 = 64: 255×64 +
			// 0×64 = 16320, and 16320 >> 7 = 127. When A2 is from 0 to 128, each sum stays within
			// 0..255 after the shift.
			c.A0 = c.T2 + c.T1;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 10, 9, c.A0, c.T2, c.T1); }
			prev = c.A0;
			c.A0 = (uint)((int)(prev) >> 7);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 7, c.A0, prev); }
			c.V1 = c.T0 + c.A3;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 8, 7, c.V1, c.T0, c.A3); }
			prev = c.V1;
			c.V1 = (uint)((int)(prev) >> 7);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 7, c.V1, prev); }
			prev = c.V1;
			c.V1 = prev << 8;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, prev); }
			// LO still holds the last channel-2 product because no multiply runs between that mult
			// and this read.
			c.T4 = c.LO;
			if (Pgxp.CpuTracking) { PgxpCpu.Mflo(12, c.T4, c.LO); }
			prev = c.V0;
			c.V0 = prev + c.T4;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 12, c.V0, prev, c.T4); }
			prev = c.V0;
			c.V0 = (uint)((int)(prev) >> 7);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, prev); }
			prev = c.V0;
			// The channels are reassembled as ch2 << 16 | ch1 << 8 | ch0, and the result is
			// returned in V0.
			c.V0 = prev << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, prev); }
			prev = c.V0;
			c.V0 = prev | c.V1;
			if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1); }
			prev = c.V0;
			c.V0 = prev | c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 4, c.V0, prev, c.A0); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(836)]
		public static void CalcFadeVal__Fii(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[836];
			if (hook is not null)
			{
				hook(c, m);
				return;
			}
			CalcFadeVal__Fii_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalcFadeVal__Fii_Orig(CpuContext c, IMemory m)
		{
			var psMem = (PSMemory)m;
			uint SP;

			SP = c.SP;
			c.SP -= 0x18;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, SP); }
			// The weight moves from A1 to A2 and the second colour is set to 0, so the call fades
			// A0 toward black. A weight of 0 leaves the colour unchanged and 128 gives 0.
			c.A2 = c.A1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
			psMem.WriteU32(c.SP + 0x00000010U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x00000010U, c.RA); }
			c.A1 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
			c.RA = 0x8004BD7C;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// The result comes back in V0 from CalcFadeVal__Fiii unchanged.
			CalcFadeVal__Fiii(c, m);
			c.RA = psMem.ReadU32(c.SP + 0x00000010U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000010U, c.RA); }
			SP = c.SP;
			c.SP += 0x00000018;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x18, c.SP, SP); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(837)]
		public static void CalcFadeVal__Fiiii(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[837];
			if (hook is not null)
			{
				hook(c, m);
				return;
			}
			CalcFadeVal__Fiiii_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalcFadeVal__Fiiii_Orig(CpuContext c, IMemory m)
		{
			var psMem = (PSMemory)m;
			uint SP;

			SP = c.SP;
			c.SP -= 0x18;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, SP); }
			// S0 is saved because it will carry the fourth argument across the first blend call.
			psMem.WriteU32(c.SP + 0x00000010U, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x00000010U, c.S0); }
			psMem.WriteU32(c.SP + 0x00000014U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x00000014U, c.RA); }
			// A3 is parked in S0 because CalcFadeVal__Fiii is free to overwrite A3.
			c.S0 = c.A3;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 7, c.S0); }
			c.RA = 0x8004BDA0;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CalcFadeVal__Fiii(c, m);
			// The first call mixed A0 and A1 by weight A2. That result is now faded toward black
			// by the saved weight, so the mix and the darkening combine into one colour.
			c.A0 = c.V0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
			c.A1 = 0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
			c.A2 = c.S0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
			c.RA = 0x8004BDB0;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			CalcFadeVal__Fiii(c, m);
			c.RA = psMem.ReadU32(c.SP + 0x00000014U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000014U, c.RA); }
			// S0 is restored before returning so that the caller's S0 value is preserved.
			c.S0 = psMem.ReadU32(c.SP + 0x00000010U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x00000010U, c.S0); }
			SP = c.SP;
			c.SP += 0x00000018;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x18, c.SP, SP); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(838)]
		public static void CalcTextFadeUnselToSel__F13tMenuTextTypess(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[838];
			if (hook is not null)
			{
				hook(c, m);
				return;
			}
			CalcTextFadeUnselToSel__F13tMenuTextTypess_Orig(c, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CalcTextFadeUnselToSel__F13tMenuTextTypess_Orig(CpuContext c, IMemory m)
		{
			var psMem = (PSMemory)m;
			uint SP;
			uint prev;

			SP = c.SP;
			c.SP -= 0x18;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, SP); }
			// Both bases are built with lui and then addi: A3 becomes 0x80051AA0, a table with
			// 6-byte records, and T0 becomes 0x80051B50, a table of 32-bit colour words.
			c.T0 = 0x80050000;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
			c.A3 = 0x80050000;
			if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
			prev = c.A3;
			c.A3 = prev + 0x00001AA0;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 0x1AA0, c.A3, prev); }
			// V0 = A0 × 6, computed as ((A0 << 1) + A0) << 1. For example, A0 = 2 gives offset 12
			// and a record at 0x80051AAC.
			c.V0 = c.A0 << 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, c.A0); }
			prev = c.V0;
			c.V0 = prev + c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0); }
			prev = c.V0;
			c.V0 = prev << 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, prev); }
			c.V1 = c.V0 + c.A3;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 7, c.V1, c.V0, c.A3); }
			prev = c.T0;
			c.T0 = prev + 0x00001B50;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 0x1B50, c.T0, prev); }
			prev = c.V0;
			c.V0 = prev + c.A3;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, prev, c.A3); }
			prev = c.A1;
			// Shifting left by 16 and then arithmetically right by 16 sign-extends the low 16 bits
			// of A1 into A2, and of A2 into A3, as the new weights.
			c.A1 = prev << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, prev); }
			c.A3 = c.A2 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 6, 16, c.A3, c.A2); }
			c.A2 = (uint)((int)(c.A1) >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 5, 16, c.A2, c.A1); }
			psMem.WriteU32(c.SP + 0x00000010U, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x00000010U, c.RA); }
			// Bytes 3 and 4 of the record are indices into the colour table. With the record at
			// 0x80051AAC, these bytes are read from 0x80051AAF and 0x80051AB0.
			c.V1 = psMem.ReadU8((c.V1 + 3));
			// The loaded byte has no tracked precision, so the Pgxp value for this register is
			// dropped.
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
			c.V0 = psMem.ReadU8((c.V0 + 4));
			if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
			prev = c.V1;
			// Each index is scaled by 4 to address a word; for example, index 5 reads the colour
			// at 0x80051B50 + 20 = 0x80051B64.
			c.V1 = prev << 2;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
			prev = c.V1;
			c.V1 = prev + c.T0;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 8, c.V1, prev, c.T0); }
			prev = c.V0;
			c.V0 = prev << 2;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prev); }
			prev = c.V0;
			c.V0 = prev + c.T0;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, prev, c.T0); }
			c.A0 = psMem.ReadU32(c.V1);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1, c.A0); }
			c.A1 = psMem.ReadU32(c.V0);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0, c.A1); }
			prev = c.A3;
			c.A3 = (uint)((int)(prev) >> 16);
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, prev); }
			c.RA = 0x8004BE20;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			// The call runs with the record's two colours in A0 and A1, the blend weight in A2 and
			// the fade weight in A3; its V0 result is left as this routine's result.
			CalcFadeVal__Fiiii(c, m);
			c.RA = psMem.ReadU32(c.SP + 0x00000010U);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x00000010U, c.RA); }
			SP = c.SP;
			c.SP += 0x00000018;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x18, c.SP, SP); }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(839)]
		public static void CalcTextFadeSelToHi__F13tMenuTextTypess(CpuContext c, IMemory m)
		{
			// A registered replacement runs instead of the translated body, which is reached
			// through the _Orig method.
			var hook = __HookSlots[839];
			if (hook is not null)
			{
				hook(c, m);
				return;
			}
			CalcTextFadeSelToHi__F13tMenuTextTypess_Orig(c, m);
		}
	}
}
