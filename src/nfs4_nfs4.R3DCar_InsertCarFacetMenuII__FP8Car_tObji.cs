/*
 * Dispatches this routine through hook slot 1161, passing the same CPU context and memory to
 * whichever method runs.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1161)]
    public static void R3DCar_InsertCarFacetMenuII__FP8Car_tObji(CpuContext c, IMemory m)
    {
        var handler = __HookSlots[1161];
        // A registered handler replaces the _Orig method entirely; only one of the two runs per
        // call.
        if (handler != null)
        {
            handler(c, m);
        }
        else
        {
            R3DCar_InsertCarFacetMenuII__FP8Car_tObji_Orig(c, m);
        }
    }
}
