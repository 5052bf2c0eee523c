using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
	/// <summary>New entry point. Dispatches via the hook slot, defaulting to the recompiled original.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(616)]
	public static void RawFindClosestQuad__FP8coorddefP12BWorldSm_Pos(CpuContext c, IMemory m)
	{
		// A registered hook runs instead of the original, not before or after it, so it must set
		// every result itself.
		Action<CpuContext, IMemory> h = __HookSlots[616];
		if (h is not null) { h(c, m); return; }
		RawFindClosestQuad__FP8coorddefP12BWorldSm_Pos_Orig(c, m);
	}
}
