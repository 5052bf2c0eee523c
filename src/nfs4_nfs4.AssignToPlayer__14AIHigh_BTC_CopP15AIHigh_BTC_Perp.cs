/*
 * Routes every call to AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp through hook slot 110,
 * so a registered replacement can take the place of the default body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// A non-null slot entry fully replaces the _Orig body; the default body is not also run.
    /// </summary>
    [HookSlot(110)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp(CpuContext c, IMemory m) { var __fn = __HookSlots[110]; if (__fn != null) { __fn(c, m); return; } AssignToPlayer__14AIHigh_BTC_CopP15AIHigh_BTC_Perp_Orig(c, m); }
}
