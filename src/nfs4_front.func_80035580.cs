/*
 * Routes each call to the handler stored in hook slot 580 when one is set, otherwise to
 * func_80035580_Orig.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(580)]
        public static void func_80035580(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> h = __HookSlots[580];
            // A set hook fully replaces the original: it gets the same context and memory, and
            // func_80035580_Orig is skipped.
            if (h != null) { h(c, m); return; }
            func_80035580_Orig(c, m);
        }
    }
}
