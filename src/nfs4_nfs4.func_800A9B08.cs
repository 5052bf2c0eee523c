/*
 * Routes two entry points through replaceable hook slots. Each method reads its numbered entry in
 * __HookSlots and, if a handler is registered, runs that handler instead of the default body.
 * Otherwise it calls the matching _Orig method with the same context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1110)]
        public static void func_800A9B08(CpuContext c, IMemory m) {
            var slot = __HookSlots[1110];
            // A registered handler replaces the default entirely; the _Orig body is skipped, not
            // chained after it.
            if (slot != null) { slot(c,m); return; }
            func_800A9B08_Orig(c,m);
        }
        /// <summary>
        /// The default body is empty, so with no hook in slot 1110 this call has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A9B08_Orig(CpuContext c, IMemory m) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1111)]
        public static void Physics_AttenuateVelocity__FP8Car_tObjiP10matrixtdef(CpuContext c, IMemory m) {
            // The index 1111 matches the HookSlot attribute above.
            var slot = __HookSlots[1111];
            if (slot != null) { slot(c,m); return; }
            Physics_AttenuateVelocity__FP8Car_tObjiP10matrixtdef_Orig(c,m);
        }
    }
}
