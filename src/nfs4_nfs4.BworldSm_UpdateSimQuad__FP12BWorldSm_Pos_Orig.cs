/*
 * Rebuilds the quad pointer at offset 120 of the structure in A0 from the signed byte at offset
 * 116 and the record pointed to by offset 128. That byte minus the record's byte at offset 4 is
 * the difference. If it lies from 0 up to, but not including, the record's byte at offset 3, the
 * pointer becomes a table entry's pointer plus 4, plus the record's byte at offset 2, plus the
 * difference. Otherwise the pointer is set to a fixed address.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void BworldSm_UpdateSimQuad__FP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
	{
		PSMemory ram = (PSMemory)m;
		c.A1 = ram.ReadU32(c.A0 + 128u);
		if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 128u, c.A1);
		// Sign-extended, so the byte 0xFF counts as -1, makes the difference negative and takes
		// the fallback path.
		c.V1 = (uint)(sbyte)ram.ReadU8(c.A0 + 116u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
		c.V0 = ram.ReadU8(c.A1 + 4u);
		if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
		uint old_a = c.V1;
		uint old_b = c.V0;
		c.A2 = c.V1 - c.V0;
		if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, old_a, old_b);
		if ((int)c.A2 >= 0)
		{
			c.V0 = ram.ReadU8(c.A1 + 3u);
			if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
			uint old_a2 = c.A2;
			uint old_b2 = c.V0;
			c.V0 = ((int)old_a2 < (int)old_b2) ? 1u : 0u;
			if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, old_a2, old_b2);
			if (c.V0 != 0)
			{
				c.V1 = ram.ReadU8(c.A0 + 117u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
				uint old_a3 = c.V1;
				// Multiplies the byte at offset 117 by 112 as (b*8 - b)*16. For b = 2 this gives
				// 14*16 = 224, the byte offset of the entry in the table whose base is read from
				// the fixed global.
				c.V0 = c.V1 << 3;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, old_a3);
				uint old_a4 = c.V0;
				uint old_b3 = c.V1;
				c.V0 = c.V0 - c.V1;
				if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, old_a4, old_b3);
				c.V1 = 2148794368u;
				if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
				c.V1 = ram.ReadU32(c.V1 - 6244u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6244u, c.V1);
				uint old_a5 = c.V0;
				c.V0 = c.V0 << 4;
				if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old_a5);
				uint old_a6 = c.V0;
				uint old_b4 = c.V1;
				c.V0 = c.V0 + c.V1;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old_a6, old_b4);
				c.V1 = ram.ReadU32(c.V0 + 76u);
				if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 76u, c.V1);
				c.V0 = c.A1;
				if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
				uint old_a7 = c.V1;
				c.V1 = c.V1 + 4u;
				if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, old_a7);
				// This store holds pointer+4, and the store before the return replaces it with the
				// full sum. V0 returns holding the byte-plus-difference term.
				ram.WriteU32(c.A0 + 120u, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 120u, c.V1);
				c.V0 = ram.ReadU8(c.V0 + 2u);
				if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
				uint old_a8 = c.V0;
				uint old_b5 = c.A2;
				c.V0 = c.V0 + c.A2;
				if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, old_a8, old_b5);
				uint old_a9 = c.V1;
				uint old_b6 = c.V0;
				c.V1 = c.V1 + c.V0;
				if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, old_a9, old_b6);
				ram.WriteU32(c.A0 + 120u, c.V1);
				if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 120u, c.V1);
				return;
			}
		}
		// Fallback: stores a constant address that is not null, so a later validity check reads
		// through it instead of returning 0 at once.
		c.V0 = 2148794368u;
		if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
		uint old_v0 = c.V0;
		c.V0 = c.V0 - 9552u;
		if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -9552, c.V0, old_v0);
		ram.WriteU32(c.A0 + 120u, c.V0);
		if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 120u, c.V0);
	}
}
