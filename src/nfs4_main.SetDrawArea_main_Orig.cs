/*
 * Fills a three-word packet at the address in A0 from four halfwords at A1 (x, y, width, height at
 * offsets 0, 2, 4, 6). It writes byte 2 at offset 3, then at offset 4 the word func_801D2C5C
 * returns for the signed x and y, then at offset 8 the word func_801D2CF4 returns for the
 * inclusive far corner. S0 and S1 keep both pointers across the two calls, so they and RA are
 * saved in a 32-byte frame and restored before returning. Each step is mirrored to PgxpCpu only
 * while Pgxp.CpuTracking is on.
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
	public static void SetDrawArea_main_Orig(CpuContext c, IMemory m)
	{
		PSMemory mp = (PSMemory)m;
		uint oldSp = c.SP;
		c.SP -= 32u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
		mp.WriteU32(c.SP + 20u, c.S1);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
		c.S1 = c.A0;
		if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
		mp.WriteU32(c.SP + 16u, c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
		c.S0 = c.A1;
		if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
		c.V0 = 2u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
		mp.WriteU32(c.SP + 24u, c.RA);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
		mp.WriteU8(c.S1 + 3u, (byte)c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0);
		// The origin goes to the callee sign-extended in A0 and A1, which are reused as arguments,
		// so the rectangle pointer survives only in S0.
		c.A0 = (uint)(short)mp.ReadU16(c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
		c.A1 = (uint)(short)mp.ReadU16(c.S0 + 2u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2u, c.A1);
		c.RA = 0x801D26A0u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_801D2C5C(c, m);
		mp.WriteU32(c.S1 + 4u, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
		c.A0 = mp.ReadU16(c.S0);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
		c.V0 = mp.ReadU16(c.S0 + 4u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
		c.A1 = mp.ReadU16(c.S0 + 2u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2u, c.A1);

		uint left = c.A0;
		uint width = c.V0;
		// The far corner is inclusive, x + width - 1, and the shift left then arithmetic shift
		// right by 16 keep only its low 16 bits, sign-extended: x=0 and width=320 give 319, while
		// a sum of 0x8000 becomes -32768.
		c.A0 = left + width;
		if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, left, width);
		uint right = c.A0;
		c.A0 -= 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, right);
		right = c.A0;
		c.A0 <<= 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, right);
		c.V0 = mp.ReadU16(c.S0 + 6u);
		if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
		right = c.A0;
		c.A0 = (uint)((int)c.A0 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, right);

		uint top = c.A1;
		uint height = c.V0;
		c.A1 = top + height;
		if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, top, height);
		uint bottom = c.A1;
		c.A1 -= 1u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, bottom);
		bottom = c.A1;
		c.A1 <<= 16;
		if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, bottom);
		bottom = c.A1;
		c.A1 = (uint)((int)c.A1 >> 16);
		if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, bottom);

		c.RA = 0x801D26D8u;
		if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
		func_801D2CF4(c, m);
		mp.WriteU32(c.S1 + 8u, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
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
