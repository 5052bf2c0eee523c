/*
 * Dispatches this routine through hook slot 444, so an installed handler runs instead of the
 * default implementation, and both get the same CPU context and memory.
 */
using System;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [RecompOne.Runtime.Modding.HookSlot(444)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Front_AppendPerpData__FPiR9tFEStream(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> _h = __HookSlots[444];
            // The return keeps the default from also running once a hook has handled the call.
            if (_h != null) { _h(c, m); return; }
            Front_AppendPerpData__FPiR9tFEStream_Orig(c, m);
        }
    }
}
