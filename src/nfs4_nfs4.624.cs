/*
 * Dispatches func_800C47B4 through hook slot 1371, running any registered hook in place of
 * func_800C47B4_Orig.
 */
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled{
	public static partial class nfs4_nfs4{
		[HookSlot(1371)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void func_800C47B4(CpuContext c, IMemory m){
			var __hook = __HookSlots[1371];
			// A set hook fully replaces the original, since returning here skips
			// func_800C47B4_Orig.
			if (__hook != null) { __hook(c, m); return; }
			func_800C47B4_Orig(c, m);
		}
	}
}
