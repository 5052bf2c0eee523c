/*
 * Routes calls to _dws through hook slot 1958, so a registered hook replaces the original routine.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1958)]
        public static void _dws(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1958];
            if (hook != null)
            {
                hook(c, m);
                // Returning here keeps _dws_Orig from also running; a hook that still wants the
                // original behavior must call it itself.
                return;
            }

            _dws_Orig(c, m);
        }
    }
}
