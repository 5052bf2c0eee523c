/*
 * Sets V0 to 0 when the quad pointer at offset 120 of the structure in A0 is null or points at a
 * byte whose low four bits equal 14, and to 1 otherwise. Hook slot 615 is checked on each call,
 * and the translated body runs only when no hook is installed. BworldSm_UpdateSimQuad writes the
 * offset-120 field.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	/// <summary>New entry point. Dispatches via the hook slot, defaulting to the recompiled original.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(615)]
	public static void BworldSm_IsSimQuadValid__FP12BWorldSm_Pos(CpuContext c, IMemory m)
	{
		Action<CpuContext, IMemory> h = __HookSlots[615];
		if (h is not null) { h(c, m); return; }
		BworldSm_IsSimQuadValid__FP12BWorldSm_Pos_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BworldSm_IsSimQuadValid__FP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
	{
		PSMemory ram = (PSMemory)m;
		c.V0 = ram.ReadU32(c.A0 + 120u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 120u, c.V0);
		if (c.V0 == 0)
		{
			c.V0 = 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
		}
		else
		{
			c.V0 = ram.ReadU8(c.V0);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			uint old_v0 = c.V0;
			// Example: the byte 0x3E masks to 14, 14 XOR 14 is 0, and the unsigned 0 < 0 test
			// gives 0. The byte 0x05 gives 5 XOR 14 = 11, so V0 becomes 1.
			c.V0 = c.V0 & 15u;
			if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, old_v0);
			uint old_v02 = c.V0;
			c.V0 = c.V0 ^ 14u;
			if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 14, c.V0, old_v02);
			uint old_a0 = 0u;
			uint old_v03 = c.V0;
			c.V0 = (old_a0 < old_v03) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, old_a0, old_v03);
		}
	}
}
