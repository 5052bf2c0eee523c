/*
 * Sends the tournament-description load through hook slot 525, so a registered hook fully replaces
 * it; otherwise the _Orig routine runs with the same context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled{
public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(525)]
    public static void LoadDescription__18tTournamentManager(CpuContext c, IMemory m) {
        var _hook = __HookSlots[525];
        if (_hook != null) { _hook(c, m); return; }
        LoadDescription__18tTournamentManager_Orig(c, m);
    }
}}
