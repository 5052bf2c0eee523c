/*
 * Routes this entry point through hook slot 1320, passing the same CPU context and memory to
 * either the installed delegate or the _Orig routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System;

namespace Recompiled {
public static partial class nfs4_nfs4 {
   [MethodImpl(MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlotAttribute(1320)] public static void CarIO_UpdateCarTextureData__FPcP8Car_tObji(CpuContext c, IMemory m) {
      Action<CpuContext, IMemory> __hook = __HookSlots[1320];
      // A non-null hook replaces the _Orig routine entirely, since it returns immediately
      // afterwards.
      if (__hook != null) { __hook(c, m); return; }
      CarIO_UpdateCarTextureData__FPcP8Car_tObji_Orig(c, m);
   }
}
}
