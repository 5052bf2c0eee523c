/*
 * Recompiled MIPS routines run against a CpuContext register file and emulated memory. Each public
 * entry point calls the hook registered in its slot if one exists, and otherwise runs its _Orig
 * body. When Pgxp.CpuTracking is on, every emulated instruction is mirrored to PgxpCpu.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

public static unsafe partial class nfs4_nfs4 {

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2128)]
    public static void DecDCTvlcSize(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __hook = __HookSlots[2128];
        // A registered hook fully replaces DecDCTvlcSize_Orig, which is then never called from
        // here.
        if (__hook != null) {
            __hook(c, m);
        } else {
            DecDCTvlcSize_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DecDCTvlcSize_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Together with the following add, this forms one fixed global word address in T0.
        c.T0 = 2148728832;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        {
            uint tmp = c.T0;
            c.T0 = c.T0 + 31960;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(31960), c.T0, tmp);
        }
        {
            uint tmp = c.A0;
            c.At = (uint)(c.A0 - 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(1, 4, (short)(-1), c.At, tmp);
        }
        // The word's previous value is returned in V0 before it is overwritten.
        c.V0 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
        // This is a signed test on A0-1, so it passes only when A0 is at least 2. For example,
        // A0=5 stores 10.
        if ((int)c.At > 0) {
            {
                uint tmp = c.A0;
                c.At = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(1, 4, 1, c.At, tmp);
            }
            mem.WriteU32(c.T0, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T0, c.At);
        } else {
            // A0 of 1, of 0, or negative (A0=0 gives -1) stores 16711680|65535, which is 16777215.
            c.At = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            {
                uint tmp = c.At;
                c.At = c.At | 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(1, 1, (ushort)(65535), c.At, tmp);
            }
            mem.WriteU32(c.T0, c.At);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(1, c.T0, c.At);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2129)]
    public static void DecDCTvlc(CpuContext c, IMemory m) {
        // Same hook-or-original dispatch, using slot 2129.
        Action<CpuContext, IMemory> __hook = __HookSlots[2129];
        if (__hook != null) {
            __hook(c, m);
        } else {
            DecDCTvlc_Orig(c, m);
        }
    }
}
