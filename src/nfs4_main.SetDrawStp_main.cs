/*
 * Writes byte 2 at offset 3 of the packet at A0, the word 0xE6000000 at offset 4 with bit 0 set
 * when A1 is nonzero, and zero at offset 8; it calls nothing, so it needs no stack frame. Hook
 * slot 78 can replace it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class nfs4_main
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(78)]
	public static void SetDrawStp_main(CpuContext c, IMemory m)
	{
		if (__HookSlots[78] is { } slot) { slot(c, m); return; }
		SetDrawStp_main_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetDrawStp_main_Orig(CpuContext c, IMemory m)
	{
		PSMemory mp = (PSMemory)m;
		c.V0 = 2u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		mp.WriteU8(c.A0 + 3u, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
		c.V0 = 0xE6000000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		// Any nonzero A1 counts as set: A1 = 5 gives 0xE6000001, while A1 = 0 leaves 0xE6000000.
		if (c.A1 != 0u)
		{
			uint command = c.V0;
			c.V0 |= 1u;
			if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, command);
		}
		mp.WriteU32(c.A0 + 4u, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
		mp.WriteU32(c.A0 + 8u, 0u);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8u, 0u);
		return;
	}
}
