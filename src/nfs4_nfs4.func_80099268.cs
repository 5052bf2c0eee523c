/*
 * Each public method checks its numbered hook slot first. A registered hook runs instead of the
 * default body; otherwise the call falls through to the matching _Orig method with the same
 * context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
public static unsafe partial class nfs4_nfs4 {
[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(848)]
public static void func_80099268(CpuContext c, IMemory m) {
    var hook = __HookSlots[848];
    // A hook replaces the default body completely, so returning here means _Orig never runs.
    if (hook != null) {
        hook(c, m);
        return;
    }
    func_80099268_Orig(c, m);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80099268_Orig(CpuContext c, IMemory m) {
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(849)]
public static void Catch__Q26Speech13MobileSpeakeri(CpuContext c, IMemory m) {
    // The index 849 matches the HookSlot attribute on this method.
    var hook = __HookSlots[849];
    if (hook != null) {
        hook(c, m);
        return;
    }
    Catch__Q26Speech13MobileSpeakeri_Orig(c, m);
}
}
}
