/*
 * Hook slot 80 can replace SetDrawEnv_main entirely; with no handler registered,
 * SetDrawEnv_main_Orig runs with the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class nfs4_main
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(80)]
	public static void SetDrawEnv_main(CpuContext c, IMemory m)
	{
		if (__HookSlots[80] is { } slot) { slot(c, m); return; }
		SetDrawEnv_main_Orig(c, m);
	}
}
