/*
 * Runs a car-object routine on the emulated CPU state. It opens a 24-byte stack frame, saves s0
 * and ra there, and keeps the object pointer from a0 in s0. It then calls
 * AISpeeds_CalcDesiredSpeed and copies the word at offset 1372 to offset 1380. Each register and
 * memory step is mirrored to the Pgxp tracker when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AILife_RCSetSpeeds__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        PSMemory mp = (PSMemory)m;
        // The pre-adjust SP is kept so the tracker receives both the old and new stack values.
        uint sp0 = c.SP;
        // addiu sp, sp, -24
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, sp0);
        // sw s0, 16(sp)
        mp.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // sw ra, 20(sp)
        mp.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        // move s0, a0
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // jal AISpeeds_CalcDesiredSpeed__FP8Car_tObj
        c.RA = 0x80067EC0u + 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AISpeeds_CalcDesiredSpeed__FP8Car_tObj(c, m);
        // lw v0, 1372(s0)
        c.V0 = mp.ReadU32(c.S0 + 1372u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1372u, c.V0);
        // sw v0, 1380(s0)
        mp.WriteU32(c.S0 + 1380u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1380u, c.V0);
        // lw ra, 20(sp)
        c.RA = mp.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        // lw s0, 16(sp)
        c.S0 = mp.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // addiu sp, sp, 24
        { uint sp1 = c.SP; c.SP += 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sp1); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(233)]
    public static void AILife_RCPickSliceAndDirection__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[233];
        // A registered hook fully replaces the routine, and the original then never runs.
        if (hook != null) { hook(c, m); return; }
        AILife_RCPickSliceAndDirection__FP8Car_tObj_Orig(c, m);
    }
}
