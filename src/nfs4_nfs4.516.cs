/*
 * Dispatches the tire-force routine through hook slot 1126, letting a registered replacement take
 * over the call or falling back to the default routine.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4 {
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[HookSlot(1126)]
	public static void Physics_CalculateTireForces__FP8Car_tObjP23Physics_tWheelAccStruct(CpuContext c, IMemory m) {
		System.Action<CpuContext, IMemory> mapped;
		if ((mapped = __HookSlots[1126]) != null) {
			mapped(c, m);
			// Returning here skips the default routine entirely.
			return;
		}
		Physics_CalculateTireForces__FP8Car_tObjP23Physics_tWheelAccStruct_Orig(c, m);
	}
}
