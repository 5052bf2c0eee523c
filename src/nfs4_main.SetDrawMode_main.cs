/*
 * Fills a three-word packet at A0: byte 2 at offset 3, at offset 4 the word func_801D2C3C builds
 * from the second and third arguments and the low 16 bits of the fourth, and at offset 8 the word
 * func_801D2DA8 builds from the fifth argument. The public entry defers to hook slot 79 when a
 * handler is registered and otherwise runs the _Orig body, which keeps the packet pointer in S0
 * and the fifth argument in S1 across both calls.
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
	[HookSlot(79)]
	public static void SetDrawMode_main(CpuContext c, IMemory m)
	{
		if (__HookSlots[79] is { } slot) { slot(c, m); return; }
		SetDrawMode_main_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SetDrawMode_main_Orig(CpuContext c, IMemory m)
	{
		PSMemory mp = (PSMemory)m;
		uint oldSp = c.SP;
		c.SP -= 32u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
		mp.WriteU32(c.SP + 16u, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
		c.S0 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
		c.A0 = c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
		c.V0 = 2u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		c.A1 = c.A2;
		if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
		mp.WriteU32(c.SP + 20u, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
		// SP+48 after the 32-byte frame is the caller's SP+16, the slot where the o32 convention
		// puts a fifth argument; it is read before any call so S1 holds it.
		c.S1 = mp.ReadU32(c.SP + 48u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 48u, c.S1);
		uint texturePage = c.A3;
		// Only the low half of the fourth argument is passed on, so 0x00012345 becomes 0x2345.
		c.A2 = c.A3 & 0xFFFFu;
		if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 7, 0xFFFF, c.A2, texturePage);
		mp.WriteU32(c.SP + 24u, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
		mp.WriteU8(c.S0 + 3u, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
		c.RA = 0x801D27B0u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_801D2C3C(c, m);
		mp.WriteU32(c.S0 + 4u, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
		c.A0 = c.S1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
		c.RA = 0x801D27BCu;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_801D2DA8(c, m);
		mp.WriteU32(c.S0 + 8u, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
		c.RA = mp.ReadU32(c.SP + 24u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
		c.S1 = mp.ReadU32(c.SP + 20u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
		c.S0 = mp.ReadU32(c.SP + 16u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		oldSp = c.SP;
		c.SP += 32u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldSp);
		return;
	}
}
