/*
 * Runs the handler registered in hook slot 1515 when there is one, and otherwise the default
 * implementation, passing each the same CPU context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Context.CpuContext;

namespace Recompiled
{
	public static partial class nfs4_nfs4
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1515)]
		public static void Hud_BuildString__FPciiiib(CpuContext c, IMemory m) {
			Action<CpuContext, IMemory> hook = __HookSlots[1515];
			if (hook != null) {
				hook(c, m);
				// Returning here skips the default body, so a registered hook replaces it
				// entirely.
				return;
			}
			Hud_BuildString__FPciiiib_Orig(c, m);
		}
	}
}
