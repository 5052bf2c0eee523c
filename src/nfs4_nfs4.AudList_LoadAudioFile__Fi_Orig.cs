/*
 * Formats a string from the caller's argument and loads by it. A0 is parked in S0, func_800B9FD0
 * is called, and sprintf writes into a stack buffer at SP+16 using that call's V0 and the saved
 * argument. loadfileadrz is then called with the buffer and zero, and its V0 goes to the global
 * word at GP+488. Each register step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
namespace Recompiled;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System;
using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudList_LoadAudioFile__Fi_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint s = c.SP;
        // The 152-byte frame puts the buffer at SP+16 and S0 and RA at 144 and 148, which leaves
        // 128 bytes for the formatted text.
        c.SP -= (uint)152;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi((byte)29, 29, (short)-152, c.SP, s);
        b.WriteU32(c.SP + 144u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw((byte)16, c.SP + 144u, c.S0);
        // A0 is copied to S0 because the next call reuses A0, and the value is needed later as
        // sprintf's fourth argument.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move((byte)16, (byte)4, c.S0);
        c.A0 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui((byte)4, c.A0);
        b.WriteU32(c.SP + 148u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw((byte)31, c.SP + 148u, c.RA);
        uint @as = c.A0;
        c.A0 -= (uint)9696;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi((byte)4, 4, (short)-9696, c.A0, @as);
        // RA is set to the guest return address, so callees that save or read RA see what the MIPS
        // call would set.
        c.RA = 2147991300u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const((byte)31, c.RA);
        func_800B9FD0(c, m);
        uint by = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi((byte)4, 29, (short)16, c.A0, by);
        c.A1 = 2147811328u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui((byte)5, c.A1);
        uint @do = c.A1;
        c.A1 += (uint)24472;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi((byte)5, 5, (short)24472, c.A1, @do);
        // func_800B9FD0's V0 result becomes sprintf's third argument.
        c.A2 = c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move((byte)6, (byte)2, c.A2);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move((byte)7, (byte)16, c.A3);
        c.RA = 2147991324u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const((byte)31, c.RA);
        sprintf(c, m);
        uint @if = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi((byte)4, 29, (short)16, c.A0, @if);
        c.A1 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move((byte)5, (byte)0, c.A1);
        c.RA = 2147991336u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const((byte)31, c.RA);
        loadfileadrz(c, m);
        c.RA = b.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw((byte)31, c.SP + 148u, c.RA);
        c.S0 = b.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw((byte)16, c.SP + 144u, c.S0);
        // V0 still holds loadfileadrz's result here, because the two restores above write only RA
        // and S0.
        b.WriteU32(c.GP + 488u, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw((byte)2, c.GP + 488u, c.V0);
        uint @in = c.SP;
        c.SP += 152u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi((byte)29, 29, (short)152, c.SP, @in);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(567)]
    public static void func_8007BF3C(CpuContext c, IMemory m)
    {
        // A non-null hook in slot 567 runs instead of func_8007BF3C_Orig, and the default runs
        // only when no hook is registered.
        Action<CpuContext, IMemory> b = __HookSlots[567];
        if (b != null)
        {
            b(c, m);
            return;
        }
        func_8007BF3C_Orig(c, m);
    }
}
