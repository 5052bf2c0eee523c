/*
 * Runs the hook registered in slot 1529 when one is present, and otherwise runs the original
 * routine.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(1529)]
		public static void Hud_BlackThinBox__Fiiii(CpuContext c, IMemory m)
		{
			var slot = __HookSlots[1529];
			if (slot != null)
			{
				slot(c, m);
				// When a hook is registered, it replaces the original entirely.
				return;
			}
			Hud_BlackThinBox__Fiiii_Orig(c, m);
		}
    }

}
