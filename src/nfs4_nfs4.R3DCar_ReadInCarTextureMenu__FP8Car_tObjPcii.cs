/*
 * Routes the call to the handler in hook slot 1154 when one is set, otherwise to the _Orig
 * implementation, passing the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1154)]
    public static void R3DCar_ReadInCarTextureMenu__FP8Car_tObjPcii(CpuContext c, IMemory m) {
        // A registered handler replaces the _Orig implementation entirely, and the return stops
        // both from running.
        if (__HookSlots[1154] is { } __slot) {
            __slot(c, m);
            return;
        }
        R3DCar_ReadInCarTextureMenu__FP8Car_tObjPcii_Orig(c, m);
    }
}
