/*
 * Sends each call through hook slot 1441, running a registered replacement when one is set and the
 * default implementation otherwise.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1441)]
    public static void Flare_Spikes__FPli(CpuContext c, IMemory m)
    {
        // The slot is read on every call, so setting or clearing it takes effect on the next call.
        var f = __HookSlots[1441];
        if (f is not null)
        {
            f(c, m);
        }
        else
        {
            Flare_Spikes__FPli_Orig(c, m);
        }
    }
}
