/*
 * Dispatches func_801D09DC through hook slot 24, running an installed action in place of
 * func_801D09DC_Orig. func_801D0904 reaches it only when func_801D0E80 returns nonzero.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

public static partial class nfs4_main
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(24)]
    public static void func_801D09DC(CpuContext c, IMemory m) {
            var slotAction = __HookSlots[24];
            if (slotAction != null) { slotAction(c, m); return; }
        func_801D09DC_Orig(c, m);
    }
}
