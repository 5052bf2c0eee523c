/*
 * Dispatches this entry through hook slot 18, passing the same CPU context and memory to whichever
 * handler runs.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(18)]
    public static void RunPostGame__14tFEApplication(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[18];
        // A registered hook replaces RunPostGame__14tFEApplication_Orig entirely, so the hook
        // alone decides whether that routine runs.
        if (hook != null)
            hook(c, m);
        else
            RunPostGame__14tFEApplication_Orig(c, m);
    }
}
