/*
 * Runs SNDmemlargestunused through hook slot 0x701: a delegate stored in __HookSlots replaces the
 * call entirely, and with no delegate SNDmemlargestunused_Orig runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(0x701)]
    public static void SNDmemlargestunused(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[0x701];
        if (hook is not null)
        {
            hook(c, m);
        }
        else
        {
            SNDmemlargestunused_Orig(c, m);
        }
    }
}
