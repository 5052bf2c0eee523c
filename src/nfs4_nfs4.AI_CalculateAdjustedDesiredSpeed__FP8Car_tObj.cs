/*
 * Dispatches through hook slot 68 when a replacement is installed, otherwise runs the default
 * routine with the same context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled {
	public static partial class nfs4_nfs4 {
		[MethodImpl(MethodImplOptions.NoInlining), HookSlot(68)]
		public static void AI_CalculateAdjustedDesiredSpeed__FP8Car_tObj(CpuContext c, IMemory m) {
			var hook = __HookSlots[68];
			if (hook != null) {
				hook(c, m);
				// Returning here means a hook replaces the default routine rather than running
				// before it.
				return;
			}
			AI_CalculateAdjustedDesiredSpeed__FP8Car_tObj_Orig(c, m);
		}
	}
}
