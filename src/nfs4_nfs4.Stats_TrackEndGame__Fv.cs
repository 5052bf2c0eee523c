/*
 * Routes the end-of-race stats pass through hook slot 1251. A registered hook runs instead of the
 * original routine, which otherwise receives the same context and memory.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled {
  public static unsafe partial class nfs4_nfs4
  {
    [RecompOne.Runtime.Modding.HookSlot(1251)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Stats_TrackEndGame__Fv(CpuContext c, IMemory m)
    {
      Action<CpuContext, IMemory>? h = __HookSlots[1251];
      // A hook fully replaces the original, so that work runs only if the hook calls it.
      if (h is not null) { h(c, m); return; }
      Stats_TrackEndGame__Fv_Orig(c, m);
    }
  }
}
