/*
 * Calls the routine at offset 20 of the callback table pointed to by 0x801D68B0 and leaves its V0
 * as the result. func_801D0904 fills that entry with the value startIntrVSync_main returns. No
 * hook-slot wrapper for this body appears here.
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
    public static void VSyncCallbacks_main_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // The word at 0x801D68B0 (0x801D0000 + 26800) points to the callback table shared with
        // StopCallback and RestartCallback.
        c.V0 = 0x801D0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegister.V0, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 26800u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(Int32)((c.V0 + 26800u)), c.V0);
        uint _3646__tmp_1 = c.SP;
        // 24 bytes of stack are reserved, with RA kept at SP+16 because c.RA is reassigned for the
        // call.
        c.SP = (UInt32)(c.SP - 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (Int16)(-24), c.SP, _3646__tmp_1);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (UInt32)(Int32)((c.SP + 16u)), c.RA);
        // Entry 20 holds whatever startIntrVSync_main returned during func_801D0904's set-up.
        c.V0 = mem.ReadU32(c.V0 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(Int32)((c.V0 + 20u)), c.V0);
        // 0x801D0854 is the return address handed to the target.
        c.RA = 0x801D0854u;
        Dispatcher.Call(c, mem, c.V0);
        // Restoring RA and then SP, in that order, reads the saved word before the frame is
        // released.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (UInt32)(Int32)((c.SP + 16u)), c.RA);
        uint _3675__tmp_1 = c.SP;
        c.SP = (UInt32)(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (Int16)24, c.SP, _3675__tmp_1);
        return;
    }
}
file static class CpuRegister { public const int V0 = 2; }
