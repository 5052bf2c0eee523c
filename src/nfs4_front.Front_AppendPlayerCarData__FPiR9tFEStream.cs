/*
 * Routes the player car data append routine through hook slot 441, so a registered replacement
 * runs instead of the original implementation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
  public static partial class nfs4_front {

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(441)]
    public static void Front_AppendPlayerCarData__FPiR9tFEStream(CpuContext c, IMemory m) {
      var slot = __HookSlots[441];
      // A non-null hook fully replaces the original, and the early return keeps both from running.
      if (slot != null) { slot(c, m); return; }
      Front_AppendPlayerCarData__FPiR9tFEStream_Orig(c, m);
    }
  }
}
