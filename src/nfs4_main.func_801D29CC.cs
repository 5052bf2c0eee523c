/*
 * Routes func_801D29CC through hook slot 81, running any handler registered in __HookSlots[81] in
 * place of func_801D29CC_Orig with the same context and memory.
 */
namespace Recompiled {
    public static partial class nfs4_main {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(81)]
        public static void func_801D29CC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var __hookTarget = __HookSlots[81];
            if (__hookTarget != null) {
                __hookTarget(c, m);
                // Returning here stops func_801D29CC_Orig from running while a handler is
                // registered.
                return;
            }
            func_801D29CC_Orig(c, m);
            return;
        }
    } // static class nfs4_main
} // namespace Recompiled
