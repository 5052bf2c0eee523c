/*
 * Sends this routine's call to the hook stored in slot 177 when one is set, otherwise to the
 * unhooked implementation.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(177)]
    public static void CheckForNewLevel__13AIHigh_Playeri(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var slot = __HookSlots[177];
        // When a hook is present, the original is not called here after it returns.
        if (slot is not null) { slot(c, m); return; }
        CheckForNewLevel__13AIHigh_Playeri_Orig(c, m);
    }
}
