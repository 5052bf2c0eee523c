/*
 * Fills a three-word packet at A0 with byte 2 at offset 3, the word func_801D2D8C returns for a
 * signed x, y halfword pair read from A1 at offset 4, and zero at offset 8. Hook slot 76 can
 * replace the whole body; the _Orig version needs only a 24-byte frame because S0, holding the
 * packet pointer, and RA are the only registers it saves.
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
	[HookSlot(76)]
	public static void SetDrawOffset(CpuContext c, IMemory m)
	{
		if (__HookSlots[76] is { } slot) { slot(c, m); return; }
		SetDrawOffset_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetDrawOffset_Orig(CpuContext c, IMemory m)
	{
		PSMemory mp = (PSMemory)m;
		uint oldSp = c.SP;
		c.SP -= 24u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
		mp.WriteU32(c.SP + 16u, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
		c.S0 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
		c.V0 = 2u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		mp.WriteU32(c.SP + 20u, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
		mp.WriteU8(c.S0 + 3u, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
		c.A0 = (uint)(short)mp.ReadU16(c.A1);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1, c.A0);
		// The address A1 + 2 is computed before A1 is overwritten, so both halfwords come from the
		// same source pair.
		c.A1 = (uint)(short)mp.ReadU16(c.A1 + 2u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 2u, c.A1);
		c.RA = 0x801D2718u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_801D2D8C(c, m);
		mp.WriteU32(c.S0 + 4u, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
		mp.WriteU32(c.S0 + 8u, 0u);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8u, 0u);
		c.RA = mp.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
		c.S0 = mp.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		oldSp = c.SP;
		c.SP += 24u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldSp);
		return;
	}
}
