/*
 * Dispatches a hookable routine: a delegate stored in hook slot 1468 runs instead of the original
 * body, which otherwise receives the same CPU context and memory.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

#pragma warning disable 414, 618

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// When the slot is null the original runs; a non-null hook is called in its place, and the
        /// original is not called here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1468)]
        public static void Hrz_Init2DRing__Fv(CpuContext c, IMemory m) { var b = __HookSlots[1468]; if (b != null) { b(c, m); } else { Hrz_Init2DRing__Fv_Orig(c, m); } }
    }
}
