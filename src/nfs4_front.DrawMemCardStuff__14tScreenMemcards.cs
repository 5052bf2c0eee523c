/*
 * Routes this draw routine through hook slot 776, running the installed hook if present, otherwise
 * the original implementation.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(776)]
    public static void DrawMemCardStuff__14tScreenMemcards(CpuContext c, IMemory m)
    {
        var h = __HookSlots[776];
        // The return keeps the original from also running after a hook.
        if (h != null) { h(c, m); return; }
        DrawMemCardStuff__14tScreenMemcards_Orig(c, m);
    }
}
