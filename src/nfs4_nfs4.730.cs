/*
 * Routes the call through hook slot 0x5ec: a handler registered there runs in place of
 * Hud_BuildNumbers0__Fi_Orig, with the same context and memory.
 */
using System.Runtime.CompilerServices;
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled {
public static unsafe partial class nfs4_nfs4 {
[MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x5ec)]
    public static void Hud_BuildNumbers0__Fi(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> slot = __HookSlots[0x5ec];
        // A null entry means no handler is installed, so execution falls back to the _Orig method.
        if(slot != null) {
            slot(c, m);
        } else {
            Hud_BuildNumbers0__Fi_Orig(c, m);
        }
    }
}
}
