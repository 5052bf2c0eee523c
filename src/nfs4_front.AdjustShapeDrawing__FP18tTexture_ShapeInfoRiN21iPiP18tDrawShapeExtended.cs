/*
 * Dispatches calls through hook slot 877: a registered handler runs in place of the default
 * routine, which runs only when the slot is empty.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(877)]
        public static void AdjustShapeDrawing__FP18tTexture_ShapeInfoRiN21iPiP18tDrawShapeExtended(CpuContext c, IMemory m) {
            // The handler is read into a local once, so the null check and the call use the same
            // handler.
            var hook = __HookSlots[877];
            if (hook != null) {
                hook(c, m);
            } else {
                AdjustShapeDrawing__FP18tTexture_ShapeInfoRiN21iPiP18tDrawShapeExtended_Orig(c, m);
            }
        }

    }
}
