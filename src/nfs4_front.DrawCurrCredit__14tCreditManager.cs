/*
 * Routes the credit-drawing call through hook slot 588, running any registered replacement instead
 * of the original routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(588)]
public static void DrawCurrCredit__14tCreditManager(CpuContext c, IMemory m)
{
// When a hook is set, the early return means the original body never runs on this call.
if (__HookSlots[588] is { } hook) { hook(c, m); return; }
DrawCurrCredit__14tCreditManager_Orig(c, m);
}
}
