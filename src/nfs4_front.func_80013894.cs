/*
 * Sends each call to func_80013894 to the handler in hook slot 10 when one is set, and otherwise
 * to func_80013894_Orig.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

#region Generated functions

namespace Recompiled
{
	public static partial class nfs4_front
	{
		#region Function section

		// @ 0x80013894
		[MethodImpl(MethodImplOptions.NoInlining)]
		[HookSlot(10)]
		public static void func_80013894(CpuContext c, IMemory m)
		{
			var hook = __HookSlots[10];
			if (hook != null)
			{
				hook(c, m);
				// Returning here means a set hook fully replaces func_80013894_Orig, which then
				// does not run.
				return;
			}
			func_80013894_Orig(c, m);
		}

		#endregion
	}
}

#endregion
