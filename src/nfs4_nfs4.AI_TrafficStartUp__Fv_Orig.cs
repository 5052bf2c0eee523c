/*
 * Starts and stops the AI traffic data and loads AI configuration by driving an emulated CPU
 * context, with argument and return values in registers and locals in a stack frame carved from
 * SP. Startup formats a path, loads a file and hands it, with a handle from a helper, to the
 * trigger manager. Both results go in global words that cleanup later releases and zeroes, so
 * cleanup must follow startup and can safely run twice. Config loading formats a name, opens a
 * Udff stream, reads physics settings from it and closes it. Each hook wrapper lets a registered
 * slot replace its original. Each register change is also reported to PgxpCpu when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_TrafficStartUp__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prevSp = c.SP;
        // A 128-byte frame: RA at +124, S0 at +120 and a text buffer from +16 up to the saved
        // registers, 104 bytes.
        c.SP = c.SP - 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-128), c.SP, prevSp);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 120u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 120u, c.S0);
        uint prevV0 = c.V0;
        c.S0 = c.V0 + 17572u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)17572, c.S0, prevV0);
        mem.WriteU32(c.SP + 124u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 124u, c.RA);
        // If the word at offset 24 of the table S0 points to is zero, nothing is started and the
        // method only unwinds its frame.
        c.V0 = mem.ReadU32(c.S0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
        if (c.V0 != 0u)
        {
            c.A0 = 844u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // RA is loaded with a fixed return address before every call, so a callee that saves
            // or inspects RA sees the value it expects.
            c.RA = 2147907384u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A48C0(c, m);
            uint bufferSp = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, bufferSp);
            c.A1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // A2 and A3 become the third and fourth sprintf arguments, after the buffer in A0 and
            // the format in A1.
            c.A2 = mem.ReadU32(c.V1 + 30568u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 30568u, c.A2);
            c.A3 = mem.ReadU32(c.S0 + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 60u, c.A3);
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // V0 here is still the return value of func_800A48C0, since nothing since that call
            // wrote V0; it is kept in the global word that cleanup checks.
            mem.WriteU32(c.At - 10020u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 10020u, c.V0);
            uint formatBase = c.A1;
            c.A1 = c.A1 + 23020u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)23020, c.A1, formatBase);
            c.RA = 2147907420u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            uint pathSp = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, pathSp);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 2147907432u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            loadfileadrz(c, m);
            // The loaded address is kept at GP+48, which cleanup purges; zero stays stored when
            // the load returns 0.
            mem.WriteU32(c.GP + 48u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 48u, c.V0);
            // Either branch passes the stored handle in A0 and the loaded address in A1, which is
            // 0 when the load gave 0.
            if (c.V0 == 0u)
            {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.A0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 10020u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10020u, c.A0);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.A0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.A0 = mem.ReadU32(c.A0 - 10020u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10020u, c.A0);
            }
            c.RA = 2147907480u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Init__24AITrigger_TriggerManagerPc(c, m);
        }
        // S0 and RA are restored from the frame whether or not startup ran, so callers see them
        // unchanged.
        c.RA = mem.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 124u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 120u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)128, c.SP, frameSp);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(221)]
    public static void AI_TrafficCleanUp__Fv(CpuContext c, IMemory m)
    {
        // A non-null slot fully replaces the original; the original runs only when no hook is
        // registered.
        var slot = __HookSlots[221];
        if (slot != null) { slot(c, m); return; }
        AI_TrafficCleanUp__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_TrafficCleanUp__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = mem.ReadU32(c.A0 - 10020u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 10020u, c.A0);
        uint prevSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, prevSp);
        // RA is saved on both paths; only a nonzero handle is passed to func_800A4910 and then
        // cleared.
        if (c.A0 == 0u)
        {
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.RA = 2147907524u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A4910(c, m);
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // Zeroing the handle makes a second cleanup skip the release call.
            mem.WriteU32(c.At - 10020u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 10020u, 0u);
        }
        // The address left at GP+48 by startup is purged only if nonzero, then zeroed so a repeat
        // call does nothing.
        c.A0 = mem.ReadU32(c.GP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 48u, c.A0);
        if (c.A0 != 0u)
        {
            c.RA = 2147907556u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
            mem.WriteU32(c.GP + 48u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 48u, 0u);
        }
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint frameSp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(222)]
    public static void AIInit_LoadConfigs__Fv(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[222];
        if (slot != null) { slot(c, m); return; }
        AIInit_LoadConfigs__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIInit_LoadConfigs__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint prevSp = c.SP;
        c.SP = c.SP - 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-128), c.SP, prevSp);
        // The 128-byte frame matches startup: RA at +124, S0 at +120 and the sprintf buffer at
        // +16.
        uint bufferSp = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, bufferSp);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // The formatted value in A2 is read from a global word; A1 points to the format.
        c.A2 = mem.ReadU32(c.V0 + 30504u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30504u, c.A2);
        uint formatBase = c.A1;
        c.A1 = c.A1 + 23036u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)23036, c.A1, formatBase);
        mem.WriteU32(c.SP + 124u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 124u, c.RA);
        mem.WriteU32(c.SP + 120u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 120u, c.S0);
        c.RA = 2147907612u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m);
        // Udff_Opena gets A0 = 0, A1 = address 7748 below the base and A2 = 1.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint modeBase = c.A1;
        c.A1 = c.A1 - 7748u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-7748), c.A1, modeBase);
        c.A2 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147907632u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Udff_Opena__FPcT0i(c, m);
        // The stream handle is kept in S0, which is saved in the frame and restored at exit, so it
        // survives the physics config call and is passed to Udff_Close.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147907644u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AIInit_LoadPhysicsConfig__FP10Udff_tInfo(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147907652u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Udff_Close__FP10Udff_tInfo(c, m);
        c.RA = mem.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 124u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 120u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)128, c.SP, frameSp);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(223)]
    public static void AIInit_LoadPhysicsConfig__FP10Udff_tInfo(CpuContext c, IMemory m)
    {
        // Slot 223 replaces the physics config loader when set; otherwise the original reads from
        // the stream handle in A0.
        var slot = __HookSlots[223];
        if (slot != null) { slot(c, m); return; }
        AIInit_LoadPhysicsConfig__FP10Udff_tInfo_Orig(c, m);
    }
}
