/*
 * Translated MIPS routines run here against a CpuContext register file and PSMemory. Each public
 * entry point checks its hook slot and runs either the installed hook or its _Orig body. Each
 * register or memory step is mirrored to PgxpCpu whenever Pgxp.CpuTracking is on.
 * R3DCar_ChangeTrafficColor takes an object pointer in A0 and a value in A1, and redoes palette
 * copies only when a derived key changes. R3DCar_StartUp resets fixed 50-entry tables, reserves
 * two memory blocks and stores their results in GP-relative globals. It then formats a string into
 * a stack buffer and hands it on to func_800E63D4.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled;
public static partial class nfs4_nfs4 {
	/// <summary>
	/// Dispatcher for slot 1134: a non-null hook fully replaces the _Orig body, so a hook that
	/// wants the default behaviour must call R3DCar_ChangeTrafficColor__FP8Car_tObji_Orig itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1134)]
	public static void R3DCar_ChangeTrafficColor__FP8Car_tObji(CpuContext c, IMemory m) {
		var hook = __HookSlots[1134];
		if (hook != null) {
			hook(c, m);
		} else {
			R3DCar_ChangeTrafficColor__FP8Car_tObji_Orig(c, m);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void R3DCar_ChangeTrafficColor__FP8Car_tObji_Orig(CpuContext c, IMemory m) {
		// The 32-byte frame keeps RA and S0–S2 at SP+16..28. They are restored at the end because
		// the callees below may overwrite them and this routine's caller expects them unchanged.
		PSMemory mem = (PSMemory)m;
		uint tmp = c.SP;
		c.SP = c.SP - 32;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked ((short)-32), c.SP, tmp); }
		mem.WriteU32(c.SP + 16, c.S0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
		// S0 keeps the object pointer and S1 keeps the A1 argument, because A0/A1 are reused as
		// call arguments before these values are needed again.
		c.S0 = c.A0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
		mem.WriteU32(c.SP + 28, c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
		mem.WriteU32(c.SP + 24, c.S2);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
		mem.WriteU32(c.SP + 20, c.S1);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
		c.V0 = mem.ReadU32(c.S0 + 2180);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 2180, c.V0); }
		c.S1 = c.A1;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
		// A zero word at object+2180 skips all work. The same word is later passed as A0 to both
		// palette copies.
		if (c.V0 != 0) {
			c.V0 = mem.ReadU16(c.S0 + 2112);
			if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 2112, c.V0); }
			tmp = c.S1;
			// New key S2 is (A1 & 7) plus bit 3 of the stored halfword at +2112. For example, A1=3
			// and stored 0x000D give S1=3, V1=8, S2=11. The stored value sign-extends to 13, so it
			// differs and the palette work runs.
			c.S1 = c.S1 & 7;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(17, 17, unchecked ((ushort)7), c.S1, tmp); }
			tmp = c.V0;
			c.V1 = c.V0 & 8;
			if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, unchecked ((ushort)8), c.V1, tmp); }
			uint aluTemp = c.V1;
			uint aluTemp0 = c.S1;
			c.S2 = aluTemp + aluTemp0;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 3, 17, c.S2, aluTemp, aluTemp0); }
			tmp = c.V0;
			c.V0 = c.V0 << 16;
			if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp); }
			tmp = c.V0;
			c.V0 = unchecked ((uint)((int)c.V0 >> 16));
			if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, tmp); }
			// If the key equals the stored halfword, nothing is redrawn. With A1=5 and stored 13,
			// S2 is 13 and the routine just returns.
			if (c.S2 != c.V0) {
				c.A0 = 0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
				c.RA = 2148198676;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
				// DrawSync is called with A0=0 before the palette copies start.
				DrawSync_nfs4(c, m);
				c.V0 = unchecked ((uint)(short)mem.ReadU16(c.S0 + 2236));
				if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 2236, c.V0); }
				tmp = c.V0;
				// Signed compare of the halfword at +2236 against 28 picks between two palette
				// copies (below 28) and one.
				c.V0 = unchecked ((uint)((int)c.V0 < 28 ? 1 : 0));
				if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked ((short)28), c.V0, tmp); }
				c.A1 = 0;
				if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
				if (c.V0 != 0) {
					c.V0 = mem.ReadU8(c.S0 + 2227);
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
					c.A0 = mem.ReadU32(c.S0 + 2180);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 2180, c.A0); }
					tmp = c.V0;
					// The first copy's global value is S1 plus 8 when bit 1 of the byte at +2227
					// is set. For example, with byte 2 and S1=3, the value written is 11.
					c.V0 = c.V0 & 2;
					if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked ((ushort)2), c.V0, tmp); }
					tmp = c.V0;
					c.V0 = c.V0 << 2;
					if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp); }
					aluTemp = c.S1;
					aluTemp0 = c.V0;
					c.V0 = aluTemp + aluTemp0;
					if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, aluTemp, aluTemp0); }
					// At-4632 is a fixed global word. It is written before each copy call, which
					// suggests the callee reads it.
					c.At = 2148794368;
					if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
					mem.WriteU32(c.At - 4632, c.V0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 4632, c.V0); }
					// The first copy in this branch passes A2=1. The second passes the signed
					// halfword at +2184.
					c.A2 = 1;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
					c.RA = 2148198732;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
					Texture_ProcessPaletteCopy__FP15Texture_pal8bitii(c, m);
					c.A1 = 1;
					if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
					c.A0 = mem.ReadU32(c.S0 + 2180);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 2180, c.A0); }
					c.V0 = mem.ReadU8(c.S0 + 2227);
					if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
					c.A2 = unchecked ((uint)(short)mem.ReadU16(c.S0 + 2184));
					if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 2184, c.A2); }
					tmp = c.V0;
					uint tmp1 = c.A1;
					// Here bit 0 of the same byte selects the +8, so the two copies can use
					// different values. Byte 2 gives S1+8 then S1; byte 3 gives S1+8 for both.
					c.V0 = tmp & tmp1;
					if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 5, c.V0, tmp, tmp1); }
					tmp = c.V0;
					c.V0 = c.V0 << 3;
					if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, tmp); }
					aluTemp = c.S1;
					aluTemp0 = c.V0;
					c.V0 = aluTemp + aluTemp0;
					if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, aluTemp, aluTemp0); }
					c.At = 2148794368;
					if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
					mem.WriteU32(c.At - 4632, c.V0);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 4632, c.V0); }
				} else {
					// With the count at 28 or above, one copy is made, using A1=0, the halfword at
					// +2184, and S1 itself as the global value.
					c.A0 = mem.ReadU32(c.S0 + 2180);
					if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 2180, c.A0); }
					c.A2 = unchecked ((uint)(short)mem.ReadU16(c.S0 + 2184));
					if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + 2184, c.A2); }
					c.At = 2148794368;
					if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
					mem.WriteU32(c.At - 4632, c.S1);
					if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.At - 4632, c.S1); }
				}
				c.RA = 2148198800;
				if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
				Texture_ProcessPaletteCopy__FP15Texture_pal8bitii(c, m);
				// Only the low 16 bits of S2 are stored back. A later call with the same A1 then
				// compares equal and skips the work.
				mem.WriteU16(c.S0 + 2112, unchecked ((ushort)c.S2));
				if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.S0 + 2112, c.S2); }
			}
		}
		c.RA = mem.ReadU32(c.SP + 28);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
		c.S2 = mem.ReadU32(c.SP + 24);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
		c.S1 = mem.ReadU32(c.SP + 20);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
		c.S0 = mem.ReadU32(c.SP + 16);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
		tmp = c.SP;
		c.SP = c.SP + 32;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked ((short)32), c.SP, tmp); }
	}

	/// <summary>
	/// Dispatcher for slot 1135, following the same hook-or-_Orig rule as slot 1134.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1135)]
	public static void R3DCar_StartUp__Fv(CpuContext c, IMemory m) {
		var hook = __HookSlots[1135];
		if (hook != null) {
			hook(c, m);
		} else {
			R3DCar_StartUp__Fv_Orig(c, m);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void R3DCar_StartUp__Fv_Orig(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
		uint tmp = c.SP;
		// The 128-byte frame saves RA at SP+120. SP+16 up to SP+120 serves as the 104-byte sprintf
		// output buffer.
		c.SP = c.SP - 128;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked ((short)-128), c.SP, tmp); }
		mem.WriteU32(c.SP + 120, c.RA);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 120, c.RA); }
		c.A1 = 0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
		c.V0 = 2148597760;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
		uint aluTemp = c.V0;
		c.T1 = c.V0 + 32080;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, unchecked ((short)32080), c.T1, aluTemp); }
		c.V0 = 2148597760;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
		aluTemp = c.V0;
		c.T0 = c.V0 + 32180;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, unchecked ((short)32180), c.T0, aluTemp); }
		// A3 and A2 are all ones. Their low byte becomes 0xFF and their low halfword 0xFFFF in the
		// stores below.
		c.A3 = 4294967295u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
		c.A2 = 4294967295u;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
		c.V0 = 2148597760;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
		aluTemp = c.V0;
		c.A0 = c.V0 + 32232;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked ((short)32232), c.A0, aluTemp); }
		c.V0 = 2148597760;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
		aluTemp = c.V0;
		c.V1 = c.V0 + 31680;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked ((short)31680), c.V1, aluTemp); }
		// The loop counts A1 from 0 while it is below 50, so it runs exactly 50 times.
		// Interrupts.Poll runs once per pass so pending interrupts are serviced during the loop.
		while (true) {
			RecompOne.Runtime.Interrupts.Poll(c, m);
			uint aluTemp0 = c.A1;
			aluTemp = c.T1;
			c.V0 = aluTemp0 + aluTemp;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 9, c.V0, aluTemp0, aluTemp); }
			// V1 steps by 4, so this clears two 50-word arrays that start 200 bytes apart.
			mem.WriteU32(c.V1 + 200, 0u);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 200, 0u); }
			mem.WriteU32(c.V1, 0u);
			if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1, 0u); }
			// Two 50-byte arrays indexed by A1 from T1 are cleared here. The parallel array at T0
			// is filled with 0xFF.
			mem.WriteU8(c.V0 + 50, unchecked ((byte)0));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 50, 0u); }
			mem.WriteU8(c.V0, unchecked ((byte)0));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0u); }
			aluTemp0 = c.A1;
			aluTemp = c.T0;
			c.V0 = aluTemp0 + aluTemp;
			if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 8, c.V0, aluTemp0, aluTemp); }
			mem.WriteU8(c.V0, unchecked ((byte)c.A3));
			if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.A3); }
			// A0 steps by 2, giving two 50-halfword arrays 100 bytes apart, each set to 0xFFFF.
			mem.WriteU16(c.A0 + 100, unchecked ((ushort)c.A2));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.A0 + 100, c.A2); }
			mem.WriteU16(c.A0, unchecked ((ushort)c.A2));
			if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.A0, c.A2); }
			tmp = c.A0;
			c.A0 = c.A0 + 2;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked ((short)2), c.A0, tmp); }
			tmp = c.A1;
			c.A1 = c.A1 + 1;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked ((short)1), c.A1, tmp); }
			aluTemp0 = c.A1;
			c.V0 = unchecked ((uint)((int)c.A1 < 50 ? 1 : 0));
			if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked ((short)50), c.V0, aluTemp0); }
			if (c.V0 == 0) {
				break;
			}
			tmp = c.V1;
			c.V1 = c.V1 + 4;
			if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked ((short)4), c.V1, tmp); }
		}
		tmp = c.V1;
		c.V1 = c.V1 + 4;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked ((short)4), c.V1, tmp); }
		c.A0 = 2147811328;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
		tmp = c.A0;
		c.A0 = c.A0 + 27504;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked ((short)27504), c.A0, tmp); }
		// First reservememadr call: 2052 in A1 and 0 in A2. Its V0 result is stored at GP+3632
		// once the next call's arguments are set up.
		c.A1 = 2052;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
		c.A2 = 0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
		c.RA = 2148198956;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		reservememadr(c, m);
		c.A0 = 2147811328;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
		tmp = c.A0;
		c.A0 = c.A0 + 27516;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked ((short)27516), c.A0, tmp); }
		c.A1 = 696;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
		mem.WriteU32(c.GP + 3632, c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 3632, c.V0); }
		c.A2 = 0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
		c.RA = 2148198980;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		reservememadr(c, m);
		tmp = c.SP;
		c.A0 = c.SP + 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked ((short)16), c.A0, tmp); }
		c.V1 = 2148597760;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
		c.A1 = 2147811328;
		if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
		c.A2 = mem.ReadU32(c.V1 + 30596);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 30596, c.A2); }
		mem.WriteU32(c.GP + 3636, c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 3636, c.V0); }
		tmp = c.A1;
		c.A1 = c.A1 + 27528;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked ((short)27528), c.A1, tmp); }
		c.RA = 2148199008;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		sprintf(c, m);
		tmp = c.SP;
		c.A0 = c.SP + 16;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked ((short)16), c.A0, tmp); }
		// The formatted buffer goes to func_800E63D4 with A1=0. The V0 it returns is stored at
		// GP+3676 after RA is reloaded.
		c.A1 = 0;
		if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
		c.RA = 2148199020;
		if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
		func_800E63D4(c, m);
		c.RA = mem.ReadU32(c.SP + 120);
		if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 120, c.RA); }
		mem.WriteU32(c.GP + 3676, c.V0);
		if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 3676, c.V0); }
		tmp = c.SP;
		c.SP = c.SP + 128;
		if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked ((short)128), c.SP, tmp); }
	}

	/// <summary>
	/// Dispatcher for slot 1136: runs the installed hook if present, otherwise
	/// R3DCar_PostStartUp__Fv_Orig.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1136)]
	public static void R3DCar_PostStartUp__Fv(CpuContext c, IMemory m) {
		var hook = __HookSlots[1136];
		if (hook != null) {
			hook(c, m);
		} else {
			R3DCar_PostStartUp__Fv_Orig(c, m);
		}
	}

}
