/*
 * Routes three CD library entry points through hook slots: each public method reads its numbered
 * entry in __HookSlots, runs the registered delegate if one is set, and otherwise calls its _Orig
 * counterpart, which for sync and ready hands the same context and memory to LibCd.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [HookSlot(2472)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CD_sync(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2472];
        // When a hook is set it replaces the original call entirely, since the else branch is
        // skipped.
        if (hook != null) hook(c, m);
        else CD_sync_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CD_sync_Orig(CpuContext c, IMemory m) => RecompOne.Runtime.Sdk.LibCd.CdSync(c, m);

    [HookSlot(2473)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CD_ready(CpuContext c, IMemory m)
    {
        // Reads the same index, 2473, as the HookSlot attribute above.
        var hook = __HookSlots[2473];
        if (hook != null) hook(c, m);
        else CD_ready_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CD_ready_Orig(CpuContext c, IMemory m) => RecompOne.Runtime.Sdk.LibCd.CdReady(c, m);

    [HookSlot(2474)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CD_cw(CpuContext c, IMemory m)
    {
        // Slot 2474, matching the attribute.
        var hook = __HookSlots[2474];
        if (hook != null) hook(c, m);
        else CD_cw_Orig(c, m);
    }
}
