namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1517)]
    public static void func_800D5A44(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // Must read the slot inside the method body - capturing it at class
        // init would snapshot null since vanilla funcs can be invoked from
        // other recomp files before mods have populated their hooks.
        var __hook = __HookSlots[1517];
        // A registered hook replaces the routine outright, and the return stops the original from
        // also running.
        if (__hook != null) { __hook(c, m); return; }
        // Runs only while slot 1517 holds no hook.
        func_800D5A44_Orig(c, m);
    }
}
