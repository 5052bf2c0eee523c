/*
 * Sends every call to ___16AIHigh_BasicPerp through hook slot 99. The installed replacement is
 * used when present, and ___16AIHigh_BasicPerp_Orig runs otherwise.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime.Modding;
namespace Recompiled;
public static unsafe partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(99)]
    public static void ___16AIHigh_BasicPerp(CpuContext c, IMemory m)
    {
        // Run the replacement if there is one, otherwise fall back.
        var slot = __HookSlots[99];
        // Either path receives the same c and m, so a replacement sees A0 as the caller left it.
        if (slot is not null) { slot(c, m); return; }
        ___16AIHigh_BasicPerp_Orig(c, m);
    }
}
