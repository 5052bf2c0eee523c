/*
 * Routes each call to the handler stored in hook slot 663 if one is set, otherwise to the _Orig
 * implementation, passing the CPU context and memory through.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(663)]
        public static void Camera_GetAudioViewInfo__FiP17DRender_tCalcViewPP8coorddef(CpuContext c, IMemory m) {
            var method = __HookSlots[663];
            if (method != null) {
                method(c, m);
                // Returning here skips _Orig entirely, so a hook replaces the default behaviour
                // rather than running alongside it.
                return;
            }
            Camera_GetAudioViewInfo__FiP17DRender_tCalcViewPP8coorddef_Orig(c, m);
        }
    }
}
