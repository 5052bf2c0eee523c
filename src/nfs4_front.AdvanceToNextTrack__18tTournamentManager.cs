/*
 * Routes this call through hook slot 537, so a registered replacement runs in place of the
 * original routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(537)]
    public static void AdvanceToNextTrack__18tTournamentManager(CpuContext c, IMemory m)
    {
        var __replacement = __HookSlots[537];
        if (__replacement != null)
        {
            // The original is skipped entirely; the replacement receives the same context and
            // memory.
            __replacement(c, m);
            return;
        }
        AdvanceToNextTrack__18tTournamentManager_Orig(c, m);
    }
}
