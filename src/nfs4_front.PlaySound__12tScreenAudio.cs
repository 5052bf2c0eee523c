/*
 * Dispatches PlaySound__12tScreenAudio through hook slot 762, running an installed hook in place
 * of the _Orig routine.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_front {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(762)]

    public static void PlaySound__12tScreenAudio(CpuContext c, IMemory m)
    {
        var fn = __HookSlots[762];
        // A non-null hook replaces the _Orig call entirely, receiving the same context and memory.
        if (fn != null) { fn(c, m); return; }
        PlaySound__12tScreenAudio_Orig(c, m);
    }
}
