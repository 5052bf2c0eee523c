/*
 * Dispatches each call through hook slot 1401, running an installed hook delegate if present and
 * otherwise the _Orig routine.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(1401)]
        public static void DrawW_BuildChunkObjectFacets__FP13DRender_tViewP15ChunkObjectInfo(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Reading the slot once into a local keeps the null check and the call on the same
            // delegate.
            Action<CpuContext, IMemory>? hook = __HookSlots[1401];
            if (hook is not null)
            {
                // The hook runs instead of _Orig, and this method never calls _Orig afterwards.
                hook(c, m);
            }
            else
            {
                DrawW_BuildChunkObjectFacets__FP13DRender_tViewP15ChunkObjectInfo_Orig(c, m);
            }
        }
    }
}
