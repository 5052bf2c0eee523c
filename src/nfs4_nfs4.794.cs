/*
 * Routes one call through a replaceable slot: when slot 1602 holds a handler, that handler runs
 * instead; otherwise the _Orig routine runs with the same CPU context and memory.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [RecompOne.Runtime.Modding.HookSlot(1602)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Skidmark_AddStretch__FPP16Skidmark_SegmentPiP5tSkidP8coorddefP7CVECTORiii(CpuContext c, IMemory m)
        {
            var __hookSlot = __HookSlots[1602];
            // Returning here skips the _Orig routine entirely.
            if (__hookSlot != null) { __hookSlot(c, m); return; }
            Skidmark_AddStretch__FPP16Skidmark_SegmentPiP5tSkidP8coorddefP7CVECTORiii_Orig(c, m);
        }
    }
}
