/*
 * Runs a fog setup routine on emulated CPU state. Each public entry checks its hook slot and
 * either hands the context and memory to an installed hook or calls its _Orig body. The
 * DepthCue_Init body reads values from a fixed block in emulated memory. It passes a scaled word
 * to SetFogNear and three byte values to SetFarColor, keeping S0 and RA in a 24-byte stack frame
 * around the calls. When CpuTracking is on, each register step is mirrored to the Pgxp CPU
 * tracker.
 */
#pragma warning disable CS0219 // variable assigned but never used
#pragma warning disable CS0162 // unreachable code
#pragma warning disable CS8981 // type name only contains lowercase ascii characters
#pragma warning disable CS0164 // label defined but not associated with any 'goto'

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1411)]
	public static void DepthCue_Init__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
	{
		var slot = __HookSlots[1411];
		// An installed hook replaces the body entirely; the _Orig method runs only when the slot
		// is null.
		if (slot is not null) { slot(c, m); return; }
		DepthCue_Init__Fv_Orig(c, m);
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void DepthCue_Init__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
	{
		uint r1, r2;
		var pm = (RecompOne.Runtime.Memory.PSMemory)m;
		uint sp = c.SP;
		// S0 is saved at offset 16 and RA at offset 20 of this frame, and both are reloaded from
		// the same slots before the frame is released.
		c.SP -= 24u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, sp);
		pm.WriteU32(c.SP + 16u, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
		c.S0 = 2148663296u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
		// S0 now holds the block's base, and offsets 240 to 244 are read from it.
		r2 = c.S0; c.S0 += 17772u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)17772, c.S0, r2);
		pm.WriteU32(c.SP + 20u, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
		c.A0 = pm.ReadU32(c.S0 + 244u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 244u, c.A0);
		c.A1 = 160u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
		// A shift of 6 multiplies by 64, so a stored word of 5 becomes 320, the first SetFogNear
		// argument, with 160 as the second.
		r1 = c.A0; c.A0 <<= 6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 6, c.A0, r1);
		c.RA = 2148316884u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		SetFogNear(c, m);
		// These byte loads do not pass their values to the tracker, so tracking for each target
		// register is invalidated.
		c.A0 = pm.ReadU8(c.S0 + 240u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
		c.A1 = pm.ReadU8(c.S0 + 241u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
		c.A2 = pm.ReadU8(c.S0 + 242u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(6);
		c.RA = 2148316904u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
		SetFarColor(c, m);
		c.RA = pm.ReadU32(c.SP + 20u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA);
		c.S0 = pm.ReadU32(c.SP + 16u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
		r2 = c.SP; c.SP += 24u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, r2);
		return;
	}
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1412)]
	public static void Force_Vbl__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
	{
		var slot = __HookSlots[1412];
		// As in DepthCue_Init, a non-null slot runs instead of the _Orig body.
		if (slot is not null) { slot(c, m); return; }
		Force_Vbl__Fv_Orig(c, m);
	}
	
}
