/*
 * Dispatches the car visibility routine through hook slot 1149, running an installed hook instead
 * of the original when one is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class nfs4_nfs4 {
	/// <summary>
	/// A set hook fully replaces the original call.
	/// </summary>
	[HookSlot(1149)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void R3DCar_Visibilty__FP8Car_tObjP13DRender_tView(CpuContext c, IMemory m) { if (__HookSlots[1149] is {} __h) { __h(c, m); return; } R3DCar_Visibilty__FP8Car_tObjP13DRender_tView_Orig(c, m); }
}
