/*
 * Two hookable entry points for recompiled routines that work on a CPU register context and
 * emulated memory. Each wrapper checks its slot in __HookSlots and runs a registered replacement
 * instead of the recompiled body when one is set. The shown body packs three source words into a
 * six-byte record, mirroring each step into Pgxp tracking when enabled.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	[HookSlot(1382)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR(CpuContext c, IMemory m)
	{
		// A registered hook replaces the body entirely rather than running before it.
		Action<CpuContext, IMemory>? hook = __HookSlots[1382];
		if (hook != null) { hook(c, m); return; }
		DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR_Orig(c, m);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR_Orig(CpuContext c, IMemory m)
	{
		PSMemory oMem = (PSMemory)m;
		c.V0 = oMem.ReadU32(c.A1);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(2, c.A1, c.V0);
		c.V1 = oMem.ReadU32(c.A1 + 4);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(3, c.A1 + 4, c.V1);
		// The source address is kept because A1 is overwritten by the load.
		uint addr_a1 = c.A1 + 8;
		c.A1 = oMem.ReadU32(addr_a1);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(5, addr_a1, c.A1);
		uint old_v0 = c.V0;
		c.V0 = c.V0 << 2;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll(2, 2, 2, c.V0, old_v0);
		uint old_v1 = c.V1;
		c.V1 = c.V1 << 18;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll(3, 3, 18, c.V1, old_v1);
		uint old_a1 = c.A1;
		c.A1 = c.A1 << 2;
		if (Pgxp.CpuTracking)
			PgxpCpu.Sll(5, 5, 2, c.A1, old_a1);
		uint old__v0_1 = c.V0;
		// Example: first word 0x1234 becomes 0x48D0 in the low half, second word 1 becomes
		// 0x40000, so V1 is 0x448D0.
		c.V0 = c.V0 & 65535;
		if (Pgxp.CpuTracking)
			PgxpCpu.Andi(2, 2, 65535, c.V0, old__v0_1);
		uint old__v1 = c.V1;
		uint old__v0_2 = c.V0;
		c.V1 = old__v1 | old__v0_2;
		if (Pgxp.CpuTracking)
			PgxpCpu.Bitwise(3, 3, 2, c.V1, old__v1, old__v0_2);
		oMem.WriteU32(c.A0, (uint)c.V1);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(3, c.A0, c.V1);
		// The third word, shifted left by two, is truncated to 16 bits.
		oMem.WriteU16(c.A0 + 4, (ushort)c.A1);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sh(5, c.A0 + 4, c.A1);
	}

	[HookSlot(1383)]
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void DrawW_SetUpSubdividFacet__FiP25Draw_tGiveShelbyMoreCache(CpuContext c, IMemory m)
	{
		// Same dispatch pattern, using slot 1383.
		Action<CpuContext, IMemory>? hook = __HookSlots[1383];
		if (hook != null) { hook(c, m); return; }
		DrawW_SetUpSubdividFacet__FiP25Draw_tGiveDorrivoMoreCache_Orig(c, m);
	}
}
