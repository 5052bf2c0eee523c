/*
 * Runs a translated CPU routine against emulated registers and memory. It loads a pointer from a
 * GP-relative global, copies fields of the structure it points to into a block at offset 276, and
 * passes that block's address to AudioMus_SetEntry__FP19AudioMus_tSongEntry. When Pgxp.CpuTracking
 * is set, each step is mirrored to PgxpCpu.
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
    public static void AudioMus_SetCurrentSongInfo__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory ms = (PSMemory)m;
        c.V1 = ms.ReadU32(c.GP + 472);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 472, c.V1);
        uint pgxpOld0 = c.SP;
        // Opens a 24-byte frame so RA can be saved at SP+16 across the nested call; it is restored
        // and the frame released afterwards.
        c.SP -= 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, pgxpOld0);
        ms.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = ms.ReadU32(c.V1 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 160, c.V0);
        c.A1 = ms.ReadU32(c.V1 + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 156, c.A1);
        uint pgxpOld4 = c.V1;
        // A0 holds the block's address, so the store at A0+24 lands at structure offset 300.
        c.A0 = c.V1 + 276;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 276, c.A0, pgxpOld4);
        ms.WriteU32(c.V1 + 272, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 272, c.V0);
        uint pgxpOld11 = c.V0, pgxpOld12 = c.A1;
        // Adds the words from offsets 160 and 156 with unsigned wrap, e.g. 0x100 + 0x20 = 0x120.
        c.V0 = pgxpOld11 + pgxpOld12;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, pgxpOld11, pgxpOld12);
        ms.WriteU32(c.A0 + 24, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24, c.V0);
        c.V0 = ms.ReadU32(c.V1 + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 40, c.V0);
        ms.WriteU32(c.V1 + 276, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 276, c.V0);
        c.RA = 0x8007AE3C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioMus_SetEntry__FP19AudioMus_tSongEntry(c, m);
        c.RA = ms.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint pgxpOld21 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, pgxpOld21);
    }

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(551)]
    public static void func_8007AE4C(CpuContext c, IMemory m)
    {
        var h = __HookSlots[551];
        // A non-null hook in slot 551 replaces the original body entirely.
        if (h != null) { h(c, m); return; }
        func_8007AE4C_Orig(c, m);
    }
}
