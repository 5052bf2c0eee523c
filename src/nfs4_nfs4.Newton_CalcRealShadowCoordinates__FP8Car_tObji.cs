/*
 * Dispatches through hook slot 977, so a registered replacement can take over from the original
 * routine, which otherwise runs with the same CPU context and memory.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(977)]
        public static void Newton_CalcRealShadowCoordinates__FP8Car_tObji(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __slot = __HookSlots[977];
            // A non-null slot replaces the original, so it is skipped.
            if (__slot != null) { __slot(c, m); return; }
            Newton_CalcRealShadowCoordinates__FP8Car_tObji_Orig(c, m);
        }
    }
}
