/*
 * Runs the cleanup entry through hook slot 732: a registered handler replaces the whole routine,
 * otherwise the _Orig routine runs on the same CPU context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(732)]
    public static void Cleanup__19tScreenTrackRecords(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[732];
        if (h != null) { h(c, m); return; }
        Cleanup__19tScreenTrackRecords_Orig(c, m);
    }
}
