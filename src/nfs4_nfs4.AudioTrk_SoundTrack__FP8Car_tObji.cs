/*
 * Routes this routine through hook slot 579, running any registered hook in place of the original
 * routine with the same CPU context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{

	public static partial class nfs4_nfs4
	{
		[HookSlot(579)]
		[MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void AudioTrk_SoundTrack__FP8Car_tObji(CpuContext c, IMemory m)
		{
			var __hook = __HookSlots[579];
			// A registered hook fully replaces the original, which then does not run.
			if (__hook != null) { __hook(c, m); return; }
			AudioTrk_SoundTrack__FP8Car_tObji_Orig(c, m);
		}
	}
}
