/*
 * Routes Replay_GetInput__Fi through hook slot 1196, running an installed hook instead of the
 * original routine, or the original when no hook is installed.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1196)]
    public static void Replay_GetInput__Fi(CpuContext c, IMemory m)
    {
        // The slot is read once into a local, so the null check and the call use the same
        // delegate.
        Action<CpuContext, IMemory> hook = __HookSlots[1196];
        if (hook != null)
            hook(c, m);
        else
            Replay_GetInput__Fi_Orig(c, m);
    }
}
