/*
 * Two hook-dispatching entry points wrap recompiled MIPS routines: each one runs the replacement
 * in its hook slot when one is registered, and otherwise runs the original body. The original draw
 * body opens a 48-byte frame and copies four stack arguments from the caller into its own
 * outgoing-argument area. It then calls the trans variant, saving and restoring RA around the
 * call. When CPU tracking is on, each register and memory step is mirrored to Pgxp.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(841)]
		    public static void PSXDrawBrightEndLine__Fiiiiiiii(CpuContext c, IMemory m)
		    {
		        var slot = __HookSlots[841];
		        // A non-null slot fully replaces the original, and _Orig is skipped.
		        if (slot != null)
		        {
		            slot(c, m);
		            return;
		        }
		        PSXDrawBrightEndLine__Fiiiiiiii_Orig(c, m);
		    }
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public static void PSXDrawBrightEndLine__Fiiiiiiii_Orig(CpuContext c, IMemory m)
		    {
		        var p = (PSMemory)m;

		        // Prologue
		        uint spPrev_1 = c.SP;
		        c.SP = c.SP - 48;
		        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-48), c.SP, spPrev_1); }

		        // After SP drops by 48, the caller's stack arguments at old SP+16..28 sit at new
		        // SP+64..76.
		        c.V0 = p.ReadU32(c.SP + 64);
		        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 64, c.V0); }
		        c.V1 = p.ReadU32(c.SP + 68);
		        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 68, c.V1); }
		        c.T0 = p.ReadU32(c.SP + 72);
		        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 72, c.T0); }
		        c.T1 = p.ReadU32(c.SP + 76);
		        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 76, c.T1); }
		        p.WriteU32((uint)((int)c.SP + 40), c.RA);
		        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40, c.RA); }
		        // This zero fills the outgoing slot after the four copied arguments, at SP+16..28.
		        p.WriteU32((uint)((int)c.SP + 32), 0);
		        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 32, 0u); }
		        p.WriteU32((uint)((int)c.SP + 16), c.V0);
		        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
		        p.WriteU32((uint)((int)c.SP + 20), c.V1);
		        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 20, c.V1); }
		        p.WriteU32((uint)((int)c.SP + 24), c.T0);
		        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 24, c.T0); }
		        p.WriteU32((uint)((int)c.SP + 28), c.T1);
		        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 28, c.T1); }
		        c.RA = 2147795016;
		        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
			PSXTransDrawBrightEndLine__Fiiiiiiiii(c, m);
		        // RA is reloaded from the frame because the callee may change it.
		        c.RA = p.ReadU32(c.SP + 40);
		        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }

		        // Epilogue
		        uint spPrev_2 = c.SP;
		        c.SP = c.SP + 48;
		        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, spPrev_2); }
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    [HookSlot(842)]
		    public static void PSXTransDrawBrightEndLine__Fiiiiiiiii(CpuContext c, IMemory m)
		    {
		        var slot = __HookSlots[842];
		        if (slot != null)
		        {
		            slot(c, m);
		            return;
		        }
		        PSXTransDrawBrightEndLine__Fiiiiiiiii_Orig(c, m);
		    }
}
