/*
 * Runs the hook in slot 772 with the same CPU context and memory when one is set, and otherwise
 * falls back to LoadIcon__14tScreenMemcardi_Orig.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
	public static partial class nfs4_front {

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(772)]
		public static void LoadIcon__14tScreenMemcardi(CpuContext c, IMemory m) {
			Action<CpuContext, IMemory> hook = __HookSlots[772];
			if (hook != null) {
				hook(c, m);
				// Returning here skips the _Orig routine, so a hook replaces its behavior
				// entirely.
				return;
			}
			LoadIcon__14tScreenMemcardi_Orig(c, m);
		}
	}
}
