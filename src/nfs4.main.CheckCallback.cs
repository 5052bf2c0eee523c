namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

public static partial class nfs4_main
{
    /// <summary>
    /// Slot 20 replaces this routine when set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(20)]
    public static void CheckCallback_main(CpuContext c, IMemory m) {
            var slotAction = __HookSlots[20];
            if (slotAction != null) { slotAction(c, m); return; }
        CheckCallback_main_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckCallback_main_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // Returns the halfword at 0x801D582A, two bytes past the flag func_801D0904 sets at
        // 0x801D5828; no frame is needed since nothing is called.
        c.V0 = 0x801D0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.V0, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 22570u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(Int32)((c.V0 + 22570u)), c.V0);
        return;
    }
}
file static class CpuRegister { public const int V0 = 2; }
