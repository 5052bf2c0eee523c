/*
 * Routes this entry point to the hook registered in slot 801 when one is set, and otherwise to the
 * default _Orig routine.
 */
namespace Recompiled;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(801)]
    public static void CalculatePrizes__23tScreenTournamentTrophy(CpuContext c, IMemory m)
    {
        // A registered hook replaces the default body outright, so _Orig is skipped.
        var _hs = __HookSlots[801]; if (_hs != null) { _hs(c, m); return; }
        CalculatePrizes__23tScreenTournamentTrophy_Orig(c, m);
        return;
    }
}
