/*
 * Dispatches a draw routine through hook slot 1407: an installed hook replaces it, otherwise the
 * original body runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1407)]
        public static void DrawW_OnyxLinePrim__FP8CCOORD16P8Trk_LineiP25Draw_tGiveShelbyMoreCache(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[1407];
            // Returning after the hook stops the original from also running.
            if (__hook != null) { __hook(c, m); return; }
            DrawW_OnyxLinePrim__FP8CCOORD16P8Trk_LineiP25Draw_tGiveDorrivoMoreCache_Orig(c, m);
        }
    }
}
