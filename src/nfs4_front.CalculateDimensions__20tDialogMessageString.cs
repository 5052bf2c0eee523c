/*
 * Routes calls to the recompiled CalculateDimensions routine through hook slot 89: a registered
 * hook fully replaces it, otherwise the original runs on the same CPU context and memory.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // Hook dispatcher for func/CalculateDimensions__20tDialogMessageString.
        [HookSlot(89)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CalculateDimensions__20tDialogMessageString(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var h = __HookSlots[89];
            // The early return keeps the original from also running after a hook.
            if (h != null) { h(c, m); return; }
            CalculateDimensions__20tDialogMessageString_Orig(c, m);
        }
    }
}
