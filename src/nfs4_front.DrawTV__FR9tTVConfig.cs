/*
 * Routes DrawTV through hook slot 0x123, so a registered hook fully replaces the original routine,
 * which runs only when the slot is empty.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front {
	[MethodImpl(MethodImplOptions.NoInlining)]
	[RecompOne.Runtime.Modding.HookSlotAttribute(0x123)]
	public static void DrawTV__FR9tTVConfig(CpuContext c, IMemory m) {
		Action<CpuContext, IMemory>? hook = __HookSlots[0x123];
		if (hook != null) {
			hook(c, m);
			// The early return keeps the original from also running after the hook.
			return;
		}
		DrawTV__FR9tTVConfig_Orig(c, m);
	}
}
