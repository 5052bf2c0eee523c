/*
 * Routes each call to SetState__16tScreenCarSelecti through hook slot 641: a registered hook fully
 * replaces the original routine, otherwise SetState__16tScreenCarSelecti_Orig runs with the same
 * context and memory.
 */
using System;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

namespace Recompiled {
	public static partial class nfs4_front {
/// <summary>
/// The slot is read fresh on every call, so setting or clearing it takes effect on the next call.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HookSlot(641)]
public static void SetState__16tScreenCarSelecti(CpuContext c, IMemory m) { Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> _hook_slot_641 = __HookSlots[641]; if (_hook_slot_641 is not null) { _hook_slot_641(c, m); return; }SetState__16tScreenCarSelecti_Orig(c, m); }
	}
}
