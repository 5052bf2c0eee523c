/*
 * Dispatches this entry point through hook slot 878, so that any handler registered there runs in
 * place of the default implementation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [HookSlot(878)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawGouraudShape__FP18tTexture_ShapeInfoiiiPii(CpuContext c, IMemory m)
        {
            var slot = Recompiled.nfs4_front.__HookSlots[878];
            // A registered handler fully replaces the default, and the return stops the default
            // from also running.
            if (slot != null)
            {
                slot(c, m);
                return;
            }
            // When no handler is registered, the default runs with the same context and memory.
            DrawGouraudShape__FP18tTexture_ShapeInfoiiiPii_Orig(c, m);
        }
    }
}
