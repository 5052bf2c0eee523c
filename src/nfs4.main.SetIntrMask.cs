/*
 * Swaps the 16-bit interrupt mask. It reads the old mask through the pointer at 0x801D68B8, stores
 * the low half of A0 in its place, and returns the old value zero-extended in V0. Hook slot 22 can
 * replace the body.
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
    [HookSlot(22)]
    public static void SetIntrMask_main(CpuContext c, IMemory m) {
            var slotAction = __HookSlots[22];
            if (slotAction != null) { slotAction(c, m); return; }
        SetIntrMask_main_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIntrMask_main_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        c.V1 = 0x801D0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.V1, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 26808u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(Int32)((c.V1 + 26808u)), c.V1);
        // The old value is read before the store. Reversing the two would return the new mask
        // instead.
        c.V0 = (UInt32)(UInt16)mem.ReadU16(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(Int32)(c.V1), c.V0);
        // Only the low 16 bits of A0 are kept; for example, A0 = 0x00012345 stores 0x2345.
        mem.WriteU16(c.V1, (UInt16)(UInt32)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(Int32)(c.V1), c.A0);
        return;
    }
}
file static class CpuRegister { public const int V1 = 3; }
