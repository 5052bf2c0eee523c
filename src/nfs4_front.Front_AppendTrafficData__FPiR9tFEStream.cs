/*
 * Routes the call through hook slot 445: a registered replacement runs if present, otherwise the
 * original implementation runs, both with the same context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(445)]
    public static void Front_AppendTrafficData__FPiR9tFEStream(CpuContext c, IMemory m)
    {
        // The slot is read once into a local, so the null check and the call use the same
        // delegate.
        Action<CpuContext, IMemory>? impl = __HookSlots[445];
        if (impl != null)
            impl(c, m);
        else
            Front_AppendTrafficData__FPiR9tFEStream_Orig(c, m);
    }
}
