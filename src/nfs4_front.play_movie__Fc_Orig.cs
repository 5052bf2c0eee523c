/*
 * Translated MIPS routines that run against a CpuContext register file and PSMemory guest memory,
 * passing arguments in A0–A3 and a stack slot the way the guest code did. Each hook-slot entry
 * point lets a handler registered in __HookSlots replace the routine outright; otherwise it falls
 * through to the matching _Orig body. strSetDefDecEnv fills a caller-supplied record from globals
 * near 0x80050000. strInit resets the decoder, sets up the ring and the stream, then calls
 * strKickCD. When Pgxp.CpuTracking is on, every register change is mirrored to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
	public static partial class nfs4_front
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void play_movie__Fc_Orig(CpuContext c, IMemory m)
		{
			// Reserves a 24-byte frame only to keep RA across the call. A0 is first cut to its low
			// byte, so 0x1FF becomes 0xFF, and whatever func_8004D1C4 leaves in the registers is
			// passed back unchanged.
			var m4 = (PSMemory)m;
			uint s = c.SP;
			c.SP -= 24u;
			// Each PgxpCpu call mirrors the register operation before it, using MIPS register
			// numbers (29 is SP, 31 is RA, 4 is A0). It keeps precision tracking in step and never
			// changes the values themselves.
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, s); }
			m4.WriteU32(c.SP + 16u, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
			uint s0 = c.A0;
			c.A0 &= 255u;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 255, c.A0, s0); }
			// RA is set to the guest address after the call, so the callee sees the same link
			// value the guest code would.
			c.RA = 0x8004D3ECu;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			func_8004D1C4(c, m);
			// RA must be reloaded from the frame before SP is popped, because the callee may
			// overwrite RA.
			c.RA = m4.ReadU32(c.SP + 16u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
			uint s1 = c.SP;
			c.SP += 24u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, s1); }
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[HookSlot(857)]
		public static void strSetDefDecEnv__FP6DECENV(CpuContext c, IMemory m)
		{
			// A non-null handler in slot 857 replaces the original body entirely and must do all
			// of its work itself.
			var __hook = __HookSlots[857];
			if (__hook != null) { __hook(c, m); return; }
			strSetDefDecEnv__FP6DECENV_Orig(c, m);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void strSetDefDecEnv__FP6DECENV_Orig(CpuContext c, IMemory m)
		{
			var m4 = (PSMemory)m;
			c.V0 = 0x80050000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			c.V1 = 0x80050000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			// Two signed halfwords are read, and the first is multiplied by 16 and divided by the
			// second. For 20 and 3 this gives 320 / 3 = 106, and 106 ends up in the record's
			// halfword at +40.
			c.A1 = unchecked((uint)(short)m4.ReadU16(c.V0 + 12684u)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.V0 + 12684u, c.A1); }
			c.V0 = unchecked((uint)(short)m4.ReadU16(c.V1 + 12686u)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 12686u, c.V0); }
			uint s = c.A1; c.A1 <<= 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 4, c.A1, s); }
			{
				uint __dn = c.V0;
				if (__dn != 0u)
				{
					// This follows MIPS DIV: a zero divisor leaves LO and HI untouched. The single
					// overflowing pair 0x80000000 / -1 yields LO 0x80000000 and HI 0 instead of
					// throwing, as C# division would.
					if (c.A1 == 0x80000000u && __dn == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; }
					else { c.LO = unchecked((uint)((int)c.A1 / (int)__dn)); c.HI = unchecked((uint)((int)c.A1 % (int)__dn)); }
				}
			}
			if (Pgxp.CpuTracking) { PgxpCpu.Div(5, 2, c.HI, c.LO, c.A1, c.V0, true); }
			// The guard checks run after the division: a zero divisor, or -1 with a dividend of
			// 0x80000000, calls Bios.Break.
			if (c.V0 == 0u) { Bios.Break(c, m); }
			c.At = 0xFFFFFFFFu; if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
			if (c.V0 != c.At) { c.At = 0x80000000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); } }
			else
			{
				c.At = 0x80000000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
				if (c.A1 == c.At) { Bios.Break(c, m); }
			}
			c.A1 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
			c.V1 = 0x80050000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
			c.A2 = 0x80050000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
			c.A3 = 0x80050000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
			c.V1 = m4.ReadU32(c.V1 + 12780u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 12780u, c.V1); }
			c.A2 = m4.ReadU32(c.A2 + 12784u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.A2 + 12784u, c.A2); }
			// This halfword is zero-extended, unlike the two reads above; only its low 16 bits are
			// stored.
			c.A3 = m4.ReadU16(c.A3 + 12696u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.A3 + 12696u, c.A3); }
			c.V0 = 0x80050000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			c.V0 = m4.ReadU32(c.V0 + 12776u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 12776u, c.V0); }
			// A0 points at the record being filled. Words at +8, +32 and +44 and halfwords at +36
			// and +38 are cleared; the other fields are copied from globals.
			m4.WriteU32(c.A0 + 8u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 8u, 0u); }
			m4.WriteU32(c.A0 + 32u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 32u, 0u); }
			m4.WriteU32(c.A0 + 44u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 44u, 0u); }
			m4.WriteU16(c.A0 + 36u, (ushort)0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 36u, 0u); }
			m4.WriteU16(c.A0 + 38u, (ushort)0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 38u, 0u); }
			m4.WriteU32(c.A0 + 4u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 4u, c.V1); }
			m4.WriteU32(c.A0 + 12u, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 12u, c.A2); }
			m4.WriteU16(c.A0 + 42u, (ushort)c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.A0 + 42u, c.A3); }
			m4.WriteU32(c.A0 + 0u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 0u, c.V0); }
			m4.WriteU16(c.A0 + 40u, (ushort)c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.A0 + 40u, c.A1); }
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[HookSlot(858)]
		public static void strInit__FP6CdlLOCiPFe_vT2(CpuContext c, IMemory m)
		{
			var __hook = __HookSlots[858];
			if (__hook != null) { __hook(c, m); return; }
			strInit__FP6CdlLOCiPFe_vT2_Orig(c, m);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void strInit__FP6CdlLOCiPFe_vT2_Orig(CpuContext c, IMemory m)
		{
			var m4 = (PSMemory)m;
			uint s = c.SP;
			c.SP -= 48u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, s); }
			// Saves S0–S3 and RA in the 48-byte frame and moves the four arguments into those
			// registers so they survive the calls below: A0 to S3 (used last, for strKickCD), A1
			// to S2, A2 to S0 and A3 to S1.
			m4.WriteU32(c.SP + 36u, c.S3);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3); }
			c.S3 = c.A0;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
			m4.WriteU32(c.SP + 32u, c.S2);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); }
			c.S2 = c.A1;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
			m4.WriteU32(c.SP + 24u, c.S0);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
			c.S0 = c.A2;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
			m4.WriteU32(c.SP + 28u, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
			c.S1 = c.A3;
			if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 7, c.S1); }
			m4.WriteU32(c.SP + 40u, c.RA);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
			// DecDCTReset is called with 0. The global word at 0x80050000+12716 is then cleared
			// before the caller's third argument is passed to DecDCToutCallback.
			c.A0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
			c.RA = 0x8004D4B8u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			nfs4_nfs4.DecDCTReset(c, m);
			c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
			c.V0 = 0x80050000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			m4.WriteU32(c.V0 + 12716u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 12716u, 0u); }
			c.RA = 0x8004D4C8u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			nfs4_nfs4.DecDCToutCallback(c, m);
			c.V0 = 0x80050000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			// StSetRing receives the address stored at +12788 and a count of 32. StClearRing runs
			// right after, with no argument registers set for it.
			c.A0 = m4.ReadU32(c.V0 + 12788u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 12788u, c.A0); }
			c.A1 = 32u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			c.RA = 0x8004D4D8u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			nfs4_nfs4.StSetRing(c, m);
			c.RA = 0x8004D4E0u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			nfs4_nfs4.StClearRing(c, m);
			c.V0 = 0x80050000u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
			c.A1 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
			c.A2 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
			c.A0 = m4.ReadU32(c.V0 + 12692u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 12692u, c.A0); }
			c.A3 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
			// StSetStream takes five arguments: A0 from the word at +12692, A1 = 1, A2 the
			// caller's second argument, A3 = 0, and the caller's fourth argument at SP+16. SP+16
			// is where the MIPS calling convention places a fifth argument.
			m4.WriteU32(c.SP + 16u, c.S1);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 16u, c.S1); }
			c.RA = 0x8004D4FCu;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			nfs4_nfs4.StSetStream(c, m);
			c.A0 = c.S3; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
			c.RA = 0x8004D504u;
			if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			strKickCD__FP6CdlLOC(c, m);
			// Callee-saved registers are restored from the same offsets before the frame is
			// released, so the caller's S0–S3 come back unchanged.
			c.RA = m4.ReadU32(c.SP + 40u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
			c.S3 = m4.ReadU32(c.SP + 36u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
			c.S2 = m4.ReadU32(c.SP + 32u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
			c.S1 = m4.ReadU32(c.SP + 28u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
			c.S0 = m4.ReadU32(c.SP + 24u);
			if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
			uint s0 = c.SP;
			c.SP += 48u;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, s0); }
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[HookSlot(859)]
		public static void strCallback__Fv(CpuContext c, IMemory m)
		{
			// Same dispatch as the other hook slots, here slot 859 in front of
			// strCallback__Fv_Orig.
			var __hook = __HookSlots[859];
			if (__hook != null) { __hook(c, m); return; }
			strCallback__Fv_Orig(c, m);
		}
	}
}
