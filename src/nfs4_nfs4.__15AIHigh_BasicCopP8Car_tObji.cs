/*
 * Dispatches __15AIHigh_BasicCopP8Car_tObji through hook slot 100, so a replacement can take over
 * the object setup. __15AIHigh_BasicCopP8Car_tObji_Orig runs only when the slot is empty.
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
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(100)]
    public static void __15AIHigh_BasicCopP8Car_tObji(CpuContext c, IMemory m)
    {
        // Run the replacement if there is one, otherwise fall back.
        var slot = __HookSlots[100];
        if (slot is not null) { slot(c, m); return; }
        __15AIHigh_BasicCopP8Car_tObji_Orig(c, m);
    }
}
