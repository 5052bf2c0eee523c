/*
 * Dispatches through hook slot 215, so a registered hook replaces the draw entirely; otherwise the
 * _Orig routine runs with the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(215)]
    public static void Draw__29tMenuItemLeftRightAudioSlideriib(CpuContext c, IMemory m) {
        var hook = __HookSlots[215];
        // The early return keeps _Orig from also running after the hook.
        if (hook != null) { hook( c, m ); return; }
        Draw__29tMenuItemLeftRightAudioSlideriib_Orig(c, m);
    }

}
