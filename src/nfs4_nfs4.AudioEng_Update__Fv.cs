/*
 * Runs the hook in slot 568 instead of the original audio update, or the original when no hook is
 * set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(568)]
public static void AudioEng_Update__Fv(CpuContext c, IMemory m)
{
    Action<CpuContext, IMemory> b = __HookSlots[568];
    // The return skips the original, so a set hook replaces it outright.
    if (b != null) { b(c, m); return; }
    AudioEng_Update__Fv_Orig(c, m);
}
    }
}
