/*
 * Dispatches object-object collision through hook slot 716: a registered hook replaces the default
 * routine entirely; otherwise the _Orig routine runs with the same CPU context and memory.
 */
using System.Runtime.CompilerServices;
using System;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(716)]
        public static void Collide_DoObjectObjectCollision__FP13BO_tNewtonObjT0P8coorddefT2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[716];
            // Returning after the hook keeps _Orig from also running.
            if (hook != null) { hook(c, m); return; }
            Collide_DoObjectObjectCollision__FP13BO_tNewtonObjT0P8coorddefT2_Orig(c, m);
        }
    }
}
