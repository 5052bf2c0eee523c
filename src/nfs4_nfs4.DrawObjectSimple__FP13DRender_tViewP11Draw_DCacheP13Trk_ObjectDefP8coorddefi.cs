/*
 * Dispatches this draw routine through hook slot 1400, running a registered replacement with the
 * same CPU context and memory instead of the original body when one is set.
 */
namespace Recompiled
{
  using RecompOne.Runtime.Context;
  using RecompOne.Runtime.Memory;
  using System.Runtime.CompilerServices;
  using RecompOne.Runtime.Modding;
  
  public static partial class nfs4_nfs4
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1400)]
    public static void DrawObjectSimple__FP13DRender_tViewP11Draw_DCacheP13Trk_ObjectDefP8coorddefi(CpuContext c, IMemory m)
    {
      var hook = __HookSlots[1400];
      if (hook != null)
      {
        hook(c, m);
        // Returning here means the original body does not run while a hook is set.
        return;
      }
      DrawObjectSimple__FP13DRender_tViewP11Draw_DCacheP13Trk_ObjectDefP8coorddefi_Orig(c, m);
    }
  }
}
