/*
 * Reads the current 16-bit interrupt mask through a pointer and returns it without building a
 * stack frame or writing memory. The public GetIntrMask entry runs an action installed in hook
 * slot 21 in place of this body. SetIntrMask_main and func_801D0904 read the same pointer at
 * 0x801D68B8.
 */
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
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(21)]
    public static void GetIntrMask(CpuContext c, IMemory m) {
            // A non-null action in slot 21 fully replaces the body, so GetIntrMask_Orig is then
            // not run.
            var slotAction = __HookSlots[21];
            if (slotAction != null) { slotAction(c, m); return; }
        GetIntrMask_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetIntrMask_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // The word at 0x801D68B8 (26808) is a pointer; the mask is the 16-bit value it points to,
        // returned zero-extended in V0.
        c.V0 = 0x801D0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.V0, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 26808u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(Int32)((c.V0 + 26808u)), c.V0);
        c.V0 = (UInt32)(UInt16)mem.ReadU16(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(Int32)(c.V0), c.V0);
        return;
    }
}
file static class CpuRegister { public const int V0 = 2; }
