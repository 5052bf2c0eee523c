/*
 * Routes calls to func_8004A640 through hook slot 816, so a registered handler can take its place.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Context.CpuContext;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(816)]
        public static void func_8004A640(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> hookSlot = __HookSlots[816];
            if (hookSlot is not null) {
                hookSlot(c, m);
                // Returning here means func_8004A640_Orig never runs while a handler is set.
                return;
            }

            func_8004A640_Orig(c, m);
        }
    }
}
