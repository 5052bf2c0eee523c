/*
 * Routes AudioEng_LoadDef through hook slot 569 when a hook is installed, and otherwise runs the
 * translated routine. That routine saves S0–S3 and RA in a 48-byte frame. It calls reservememadr
 * with the second argument, the fifth argument and 16, and stores the result through the sixth
 * argument. When that result is non-zero, it calls FILE_readsync to fill the block. Each register
 * step is mirrored to PgxpCpu while CPU tracking is on.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

public static unsafe partial class nfs4_nfs4
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(569)]
	public static void AudioEng_LoadDef__FPcT0illPP13AudioEng_tDef(CpuContext c, IMemory m)
	{
		// An installed hook replaces the routine entirely, and the original body is not run
		// afterwards.
		var hook = __HookSlots[569];
		if (hook != null)
		{
			hook(c, m);
			return;
		}
		AudioEng_LoadDef__FPcT0illPP13AudioEng_tDef_Orig(c, m);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void AudioEng_LoadDef__FPcT0illPP13AudioEng_tDef_Orig(CpuContext c, IMemory m)
	{
		PSMemory mem = (PSMemory)m;
		// The old SP is kept so Pgxp can record both the source and the result of the frame
		// adjustment.
		uint t8 = c.SP;
		c.SP = c.SP - 48u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi(29, 29, -48, c.SP, t8);
		mem.WriteU32(c.SP + 32u, c.S2);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(18, c.SP + 32u, c.S2);
		c.S2 = c.A2;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move(18, 6, c.S2);
		mem.WriteU32(c.SP + 36u, c.S3);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(19, c.SP + 36u, c.S3);
		c.S3 = c.A3;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move(19, 7, c.S3);
		mem.WriteU32(c.SP + 28u, c.S1);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(17, c.SP + 28u, c.S1);
		// After the 48-byte drop, SP+64 and SP+68 are the caller's SP+16 and SP+20, which hold the
		// fifth and sixth arguments.
		c.S1 = mem.ReadU32(c.SP + 64u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(17, c.SP + 64u, c.S1);
		c.A0 = c.A1;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move(4, 5, c.A0);
		mem.WriteU32(c.SP + 24u, c.S0);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(16, c.SP + 24u, c.S0);
		c.S0 = mem.ReadU32(c.SP + 68u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(16, c.SP + 68u, c.S0);
		c.A2 = 16u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Const(6, c.A2);
		mem.WriteU32(c.SP + 40u, c.RA);
		if (Pgxp.CpuTracking)
			PgxpCpu.Sw(31, c.SP + 40u, c.RA);
		c.A1 = c.S1;
		if (Pgxp.CpuTracking)
			PgxpCpu.Move(5, 17, c.A1);
		c.RA = 2147993532u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Const(31, c.RA);
		reservememadr(c, m);
		// Both branches store V0 through S0, so a zero result still writes 0 for the caller, and
		// only the read is skipped.
		if (c.V0 == 0)
		{
			mem.WriteU32(c.S0, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(2, c.S0, c.V0);
		}
		else
		{
			mem.WriteU32(c.S0, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(2, c.S0, c.V0);
			c.A0 = c.S2;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(4, 18, c.A0);
			c.A1 = c.S3;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(5, 19, c.A1);
			// 100 goes to SP+16, which is FILE_readsync's fifth argument slot.
			c.V0 = 100u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(2, c.V0);
			mem.WriteU32(c.SP + 16u, c.V0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Sw(2, c.SP + 16u, c.V0);
			// Reloads the stored block address as FILE_readsync's third argument.
			c.A2 = mem.ReadU32(c.S0);
			if (Pgxp.CpuTracking)
				PgxpCpu.Lw(6, c.S0, c.A2);
			c.A3 = c.S1;
			if (Pgxp.CpuTracking)
				PgxpCpu.Move(7, 17, c.A3);
			c.RA = 2147993568u;
			if (Pgxp.CpuTracking)
				PgxpCpu.Const(31, c.RA);
			FILE_readsync(c, m);
		}
		// Restores registers from the same offsets they were saved to before releasing the frame.
		c.RA = mem.ReadU32(c.SP + 40u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(31, c.SP + 40u, c.RA);
		c.S3 = mem.ReadU32(c.SP + 36u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(19, c.SP + 36u, c.S3);
		c.S2 = mem.ReadU32(c.SP + 32u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(18, c.SP + 32u, c.S2);
		c.S1 = mem.ReadU32(c.SP + 28u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(17, c.SP + 28u, c.S1);
		c.S0 = mem.ReadU32(c.SP + 24u);
		if (Pgxp.CpuTracking)
			PgxpCpu.Lw(16, c.SP + 24u, c.S0);
		uint t9 = c.SP;
		c.SP = c.SP + 48u;
		if (Pgxp.CpuTracking)
			PgxpCpu.Addi(29, 29, 48, c.SP, t9);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(570)]
	public static void AudioEng_StartUp__FiPc(CpuContext c, IMemory m)
	{
		// Uses the same dispatch as above, with slot 570.
		var hook = __HookSlots[570];
		if (hook != null)
		{
			hook(c, m);
			return;
		}
		AudioEng_StartUp__FiPc_Orig(c, m);
	}
}
