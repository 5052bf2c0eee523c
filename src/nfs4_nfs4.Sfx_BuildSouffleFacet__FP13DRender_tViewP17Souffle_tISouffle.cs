/*
 * Routes calls through hook slot 1596. A registered handler receives the CPU context and memory
 * and replaces the default body entirely, while an empty slot runs the _Orig routine with the same
 * arguments.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        
        [HookSlot(1596)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sfx_BuildSouffleFacet__FP13DRender_tViewP17Souffle_tISouffle(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[1596];
            if (__hook != null) { __hook(c, m); return; }
            Sfx_BuildSouffleFacet__FP13DRender_tViewP17Souffle_tISouffle_Orig(c, m);
        }
    }
}
