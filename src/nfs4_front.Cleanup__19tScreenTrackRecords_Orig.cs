/*
 * Passes the word at offset 100 of the object in A0 to purgememadr, zeroes that word, calls
 * func_8004AD14, then runs Cleanup__7tScreen on the same object, inside a 24-byte stack frame that
 * saves S0 and RA. Each step is mirrored to PgxpCpu while Pgxp.CpuTracking is on. func_80042AE0
 * runs the hook in slot 733 if one is set, otherwise its _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cleanup__19tScreenTrackRecords_Orig(CpuContext c, IMemory m)
        {
            PSMemory perf = (PSMemory)m;
            uint t_addr_1, t_after_1;
            t_addr_1 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t_addr_1);
            perf.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 keeps the object pointer across the calls, because A0 is reused for arguments;
            // its caller's value was saved at SP+16 first.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            perf.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.A0 = perf.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 100, c.A0);
            c.RA = 0x80042AC0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.purgememadr(c, m);
            // Clearing the field after the purge leaves no stale address in the object.
            perf.WriteU32(c.S0 + 100, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
            c.RA = 0x80042AC8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8004AD14(c, m);
            // A0 is reloaded from S0, since the earlier calls may have changed it.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80042AD0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cleanup__7tScreen(c, m);
            // RA and S0 come back from the frame before SP is raised by the same 24 bytes.
            c.RA = perf.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = perf.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            t_after_1 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t_after_1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(733)]
        public static void func_80042AE0(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[733];
            // A set hook replaces the original entirely; func_80042AE0_Orig is not run.
            if (slot != null) { slot(c, m); return; }
            func_80042AE0_Orig(c, m);
        }
    }
}
