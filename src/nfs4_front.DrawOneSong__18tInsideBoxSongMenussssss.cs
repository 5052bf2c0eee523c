/*
 * Routes this routine through hook slot 224, so a registered replacement can run instead of the
 * original.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(224)]
        public static void DrawOneSong__18tInsideBoxSongMenussssss(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[224];
            // A set hook fully replaces the original, which runs only when the slot is null.
            if (hook != null) hook(c, m);
            else DrawOneSong__18tInsideBoxSongMenussssss_Orig(c, m);
        }
    }
}
