/*
 * Routes this drawing call through hook slot 701: a delegate stored there runs in place of the
 * _Orig routine, which runs only when the slot is null.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(701)]
        public static void DrawBackground__18tScreenTournSelect(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[701];
            if (hook != null)
            {
                hook(c, m);
                // Returning here skips _Orig, so a hook wanting the default drawing must call it
                // itself.
                return;
            }
            DrawBackground__18tScreenTournSelect_Orig(c, m);
        }
    }
}
