/*
 * Builds the same three-word packet shape as SetDrawStp_main_Orig, with offset 4 holding
 * 0xE6000000 plus bit 1 when A1 is nonzero and bit 0 when A2 is nonzero, and offset 8 zeroed. Hook
 * slot 77 can replace it, and since it calls nothing it uses no stack.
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
	[HookSlot(77)]
	public static void SetPriority(CpuContext c, IMemory m)
	{
		if (__HookSlots[77] is { } slot) { slot(c, m); return; }
		SetPriority_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetPriority_Orig(CpuContext c, IMemory m)
	{
		PSMemory mp = (PSMemory)m;
		c.V0 = 2u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		mp.WriteU8(c.A0 + 3u, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
		c.V1 = 0xE6000000u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
		if (c.A1 != 0u)
		{
			uint command = c.V1;
			c.V1 |= 2u;
			if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 2, c.V1, command);
		}
		uint zero = 0u;
		uint flag = c.A2;
		// Unsigned 0 < A2 turns any nonzero A2 into exactly 1, so A1 = 1 and A2 = 7 give the word
		// 0xE6000003.
		c.V0 = zero < flag ? 1u : 0u;
		if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 6, c.V0, zero, flag);
		uint high = c.V1;
		uint low = c.V0;
		c.V0 = high | low;
		if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, high, low);
		mp.WriteU32(c.A0 + 4u, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 4u, c.V0);
		mp.WriteU32(c.A0 + 8u, 0u);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8u, 0u);
		return;
	}
}
