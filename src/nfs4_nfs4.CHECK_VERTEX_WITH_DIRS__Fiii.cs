namespace Recompiled {
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using System;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    /// Static class for each function recompiled in the program.
    /// </summary>
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Recompilation of function CHECK_VERTEX_WITH_DIRS__Fiii.
        /// [HOOK_SLOT] __CHECK_VERTEX_WITH_DIRS__Fiii : 711
        /// [CONTROL_FLOW] NoInlining : yes
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(711)]
        public static void CHECK_VERTEX_WITH_DIRS__Fiii(CpuContext c, IMemory m) {
            // The slot is read on every call, so a hook registered later takes effect on the next
            // call; 711 must match the HookSlot attribute.
            Action<CpuContext, IMemory> hook = __HookSlots[711];
            if ((hook == null)) {
                CHECK_VERTEX_WITH_DIRS__Fiii_Orig(c, m);
                return;
            }
            // A registered hook fully replaces the original, which is then never called here.
            hook(c, m);
        }
    }
}
