/*
 * Dispatches this draw routine through hook slot 227, running a registered replacement if one is
 * set and the underlying implementation otherwise, with the same context and memory.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Recompiled;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(227)]
        public static void Draw__34tMenuItemControllerLeftRightChoiceiib(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hookSlot = __HookSlots[227];
            // A set hook replaces the call entirely; the return skips the _Orig routine.
            if (__hookSlot != null)
            {
                __hookSlot(c, m);
                return;
            }
            Draw__34tMenuItemControllerLeftRightChoiceiib_Orig(c, m);
        }
    }
}
