/*
 * Dispatches Draw__11tDialogHelp through hook slot 88, falling back to Draw__11tDialogHelp_Orig
 * when no hook is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(88)]
        public static void Draw__11tDialogHelp(CpuContext c, IMemory m)
        {
            var h = __HookSlots[88];
            // A set hook fully replaces Draw__11tDialogHelp_Orig, which then does not run.
            if (h != null) { h(c, m); return; }
            Draw__11tDialogHelp_Orig(c, m);
        }
    }
}
