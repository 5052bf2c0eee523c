/*
 * Routes this draw call either to a hook registered in slot 676 or, when none is set, to the _Orig
 * routine, passing the same context and memory.
 */
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static unsafe partial class nfs4_front
    {
        /// <summary>
        /// A non-null hook replaces the _Orig call entirely rather than running before it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::RecompOne.Runtime.Modding.HookSlot(676)]
        public static void DrawForeground__25tScreenCarSelectTwoPlayer(CpuContext c, IMemory m) { var hookSlot = __HookSlots[676]; if (hookSlot != null) { hookSlot(c, m); return; } DrawForeground__25tScreenCarSelectTwoPlayer_Orig(c, m); }
    }
}
