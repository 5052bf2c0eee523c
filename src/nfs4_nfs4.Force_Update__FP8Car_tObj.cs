using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // 0x8008BED0: Force_Update__FP8Car_tObj
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(1413)]
    public static void Force_Update__FP8Car_tObj(CpuContext c, IMemory m) { var slot = __HookSlots[1413]; if (slot != null) { slot(c, m); return; } Force_Update__FP8Car_tObj_Orig(c, m); }
}
