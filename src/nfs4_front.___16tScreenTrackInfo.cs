/*
 * Passes straight through to the base screen routine ___7tScreen with the caller's registers
 * unchanged. The 24-byte frame exists only to keep RA across that call.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
file static class RegisterId { public const int Sp = 29, Ra = 31; }

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(729)]
    public static void ___16tScreenTrackInfo(CpuContext c, IMemory m)
    {
        // When slot 729 in the shared hook table is set, its handler overrides the routine.
        Action<CpuContext, IMemory>? h = __HookSlots[729];
        if (h != null) { h(c, m); return; }
        ___16tScreenTrackInfo_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___16tScreenTrackInfo_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        { uint __t_sp_adj = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.Sp, RegisterId.Sp, (short)(-24), c.SP, __t_sp_adj); }
        mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(RegisterId.Ra, c.SP + 16u, c.RA); // sw $ra, 0x10($sp)
        // The emulated return address is loaded before the call, and the saved RA is reloaded
        // afterwards so the caller's return target is kept.
        c.RA = 2147756568u; if (Pgxp.CpuTracking) PgxpCpu.Const(RegisterId.Ra, c.RA);
        ___7tScreen(c, m);
        c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(RegisterId.Ra, c.SP + 16u, c.RA); // lw $ra, 0x10($sp)
        { uint __t_sp_adj = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(RegisterId.Sp, RegisterId.Sp, (short)24, c.SP, __t_sp_adj); }
    }
}
