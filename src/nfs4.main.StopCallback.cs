/*
 * Makes an indirect call through entry 16 of the callback table pointed to by the word at
 * 0x801D68B0. It shares this frame-and-call pattern with RestartCallback (entry 24) and
 * VSyncCallbacks (entry 20). Argument registers pass through untouched. An action in hook slot 18
 * takes the place of the body.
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
    [HookSlot(18)]
    public static void StopCallback_main(CpuContext c, IMemory m) {
            // When slot 18 holds an action, StopCallback_main_Orig is skipped entirely.
            var slotAction = __HookSlots[18];
            if (slotAction != null) { slotAction(c, m); return; }
        StopCallback_main_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopCallback_main_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        c.V0 = 0x801D0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.V0, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 26800u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(Int32)((c.V0 + 26800u)), c.V0);
        uint _2988__tmp_1 = c.SP;
        // The frame is 24 bytes, and only SP+16 is used, to hold RA across the call.
        c.SP = (UInt32)(c.SP - 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (Int16)(-24), c.SP, _2988__tmp_1);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (UInt32)(Int32)((c.SP + 16u)), c.RA);
        // Calls through offset 16 of the table at 0x801D68B0; whatever the target leaves in V0 is
        // returned unchanged.
        c.V0 = mem.ReadU32(c.V0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(Int32)((c.V0 + 16u)), c.V0);
        // The guest return address 0x801D0884 is set just before Dispatcher.Call.
        c.RA = 0x801D0884u;
        Dispatcher.Call(c, mem, c.V0);
        // The saved RA and the original SP are restored before returning, so the caller's own
        // return is intact.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (UInt32)(Int32)((c.SP + 16u)), c.RA);
        uint _3017__tmp_1 = c.SP;
        c.SP = (UInt32)(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (Int16)24, c.SP, _3017__tmp_1);
        return;
    }
}
file static class CpuRegister { public const int V0 = 2; }
