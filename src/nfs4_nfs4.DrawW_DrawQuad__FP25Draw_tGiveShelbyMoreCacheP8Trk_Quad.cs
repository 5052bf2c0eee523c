/*
 * Sends this drawing entry point through hook slot 1387, so a registered replacement can run in
 * place of the default routine.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1387)]
        
        public static void DrawW_DrawQuad__FP25Draw_tGiveShelbyMoreCacheP8Trk_Quad(CpuContext c, IMemory m)
        {
            // When the slot holds a delegate, it handles the call by itself, and the early return
            // keeps the default routine from also running.
            var inlineEntry = __HookSlots[1387]; if (inlineEntry != null) { inlineEntry(c, m); return; }
            DrawW_DrawQuad__FP25Draw_tGiveDorrivoMoreCacheP8Trk_Quad_Orig(c, m);
        }
    }
}
