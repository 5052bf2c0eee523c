/*
 * Runs the hook in slot 17 instead of the default main loop when one is registered, and otherwise
 * calls the _Orig version.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// A set hook fully replaces the _Orig body, which is then not called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(17)]
        public static void MainLoop__14tFEApplicationP5tMenu(CpuContext c, IMemory m)
        { var __hook = __HookSlots[17]; if (__hook != null) { __hook(c, m); return; } MainLoop__14tFEApplicationP5tMenu_Orig(c, m); }
    }
}
