/*
 * Dispatches slot 0x483 to a registered hook if one exists, and otherwise runs the built-in
 * implementation with the same context and memory.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::RecompOne.Runtime.Modding.HookSlot(0x483)]
        public static void R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var __hooked = __HookSlots[0x483];
            // A hook fully replaces the built-in body, so returning stops both from running.
            if (__hooked != null) { __hooked(c, m); return; }
            R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView_Orig(c, m);
        }
    }
}
