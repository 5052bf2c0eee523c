/*
 * Static methods here act on a CpuContext register set and an IMemory address space, with each
 * step mirroring one MIPS-style instruction. Arguments arrive in A0–A3, results leave in V0, and
 * SP, RA and GP frame the stack, the return point and GP-relative global words. Public entry
 * points first look up a delegate in __HookSlots by their slot number and run it instead of the
 * _Orig body when one is set. Two GP-relative pointers are shared: Platform_ResetDCTBuffer__Fv
 * sets the word at GP+5456 and Platform_GetDCTBuffer__FiPc hands out and advances it, while
 * Platform_TempReserveMemory__FiPc_Orig checks a request against the words at GP+5460, GP+5468 and
 * GP+5472. When Pgxp.CpuTracking is set, each register write and each load or store is also
 * reported to PgxpCpu, with register numbers and old values.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS0219
#pragma warning disable CS1591
#pragma warning disable IDE0044
#pragma warning disable IDE1006

namespace Recompiled
{

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Rounds the size in A0 up to a multiple of 4 and checks the result against the GP-relative
    /// words. V0 returns the word at GP+5468 when the request fits and 0 when it does not.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Platform_TempReserveMemory__FiPc_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory __m = (PSMemory)m;
        uint __old_v0, __old_v1, __old_at, __old_sp, __old_a0, __old_a1, __old_a2, __old_a3, __old_t0, __old_t1, __old_t2, __old_t3, __old_t4, __old_t5, __old_t6, __old_t7, __old_s0, __old_s1, __old_s2, __old_s3, __old_s4, __old_s5, __old_s6, __old_s7, __old_t8, __old_t9, __old_ra, __tuser;
        __old_a0 = c.A0;
        // Adding 3, then shifting right by 2 and left by 2, rounds up to a multiple of 4. For
        // example, 5 becomes 8, then 2, then 8, and 8 becomes 11, then 2, then 8.
        c.A0 = c.A0+3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)3), c.A0, __old_a0);
        // For a negative sum, another 3 is added before the arithmetic shift, so the division by 4
        // rounds toward zero like signed integer division.
        if ((int)c.A0 >= 0)
        {
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }
        else
        {
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            __old_a0 = c.A0;
            c.V0 = c.A0+3u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)3), c.V0, __old_a0);
        }
        __old_v0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> (int)unchecked((int)2));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, __old_v0);
        __old_v0 = c.V0;
        c.A0 = c.V0<<2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, __old_v0);
        // A2 plus the rounded size, minus A1, gives an end offset that is compared with V1 as
        // signed ints.
        c.A2 = __m.ReadU32(c.GP+5468u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.GP+5468u, c.A2);
        c.A1 = __m.ReadU32(c.GP+5460u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP+5460u, c.A1);
        c.V1 = __m.ReadU32(c.GP+5472u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP+5472u, c.V1);
        __old_a2 = c.A2;
        __old_a0 = c.A0;
        c.A0 = __old_a2+__old_a0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, __old_a2, __old_a0);
        __old_a0 = c.A0;
        __old_a1 = c.A1;
        c.A0 = __old_a0-__old_a1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 5, c.A0, __old_a0, __old_a1);
        __old_v1 = c.V1;
        __old_a0 = c.A0;
        // Only a strictly smaller limit fails. With A2 = 0x1000, A1 = 0x800 and size 8, the offset
        // is 0x808: V1 = 0x804 gives V0 = 0, while V1 = 0x808 fits.
        c.V1 = (uint)((int)__old_v1 < (int)__old_a0 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, __old_v1, __old_a0);
        if (c.V1 != 0u)
        {
            c.V0 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }
        c.V0 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        // On success V0 is the GP+5468 word exactly as it was read, not advanced by the size.
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
    }
    /// <summary>
    /// Hook entry: if slot 1579 of __HookSlots holds a delegate, it gets the same context and
    /// memory and replaces func_800DCF74_Orig entirely; otherwise the _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1579)]
    public static void func_800DCF74(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? __t = __HookSlots[1579];
        if (__t != null) { __t(c, m); return; }
        func_800DCF74_Orig(c, m);
    }
    /// <summary>
    /// Runs a fixed start-up sequence of calls, writing a few global words between them. It leaves
    /// SP, RA and S0 as the caller had them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800DCF74_Orig(CpuContext c, IMemory m)
    {
        PSMemory __m = (PSMemory)m;
        uint __old_v0, __old_v1, __old_at, __old_sp, __old_a0, __old_a1, __old_a2, __old_a3, __old_t0, __old_t1, __old_t2, __old_t3, __old_t4, __old_t5, __old_t6, __old_t7, __old_s0, __old_s1, __old_s2, __old_s3, __old_s4, __old_s5, __old_s6, __old_s7, __old_t8, __old_t9, __old_ra, __tuser;
        // The 40-byte frame holds the saved RA and S0 at SP+36 and SP+32. It also holds the stack
        // arguments at SP+16 to SP+28 for Draw_SetEnvironment__Fiiiiiiii.
        __old_sp = c.SP;
        c.SP = c.SP-40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, __old_sp);
        c.A1 = 0x801f0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        __old_a1 = c.A1;
        c.A1 = c.A1|0xc000u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)49152), c.A1, __old_a1);
        c.A0 = 0x80150000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        __old_a0 = c.A0;
        c.A0 = c.A0-25016u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-25016), c.A0, __old_a0);
        __old_a1 = c.A1;
        __old_a0 = c.A0;
        // A1 becomes 0x801FC000 minus 0x80149E48 (0x80150000 − 25016), which is 0xB21B8. It is
        // stored at 0x8013E590 (0x80140000 − 6768) before any call.
        c.A1 = __old_a1-__old_a0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 4, c.A1, __old_a1, __old_a0);
        __m.WriteU32(c.SP+36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+36u, c.RA);
        __m.WriteU32(c.SP+32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+32u, c.S0);
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Clears the word at 0x8013EF38 (0x80140000 − 4296).
        __m.WriteU32(c.At-4296u, 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At-4296u, 0x0u);
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        __m.WriteU32(c.At-6768u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.At-6768u, c.A1);
        // Each RA assignment before a call holds the address that call returns to, so callees that
        // save or read RA see a consistent value.
        c.RA = 0x800dcfacu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        initmemadr(c, m);
        c.RA = 0x800dcfb4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs2eacinit__Fv(c, m);
        // The first four of the eight arguments go in A0–A3 (0x200, 0xF0, 1, 0). The rest are
        // words at SP+16 to SP+28 (1, 0, 0, 0).
        c.A0 = 0x200u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0xf0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // S0 keeps the value 1 across the calls below, relying on callees to preserve S0, and is
        // stored at GP+5440 after the initlinkmode calls.
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        c.A3 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        __m.WriteU32(c.SP+16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+16u, c.S0);
        __m.WriteU32(c.SP+20u, 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP+20u, 0x0u);
        __m.WriteU32(c.SP+24u, 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP+24u, 0x0u);
        __m.WriteU32(c.SP+28u, 0x0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP+28u, 0x0u);
        c.RA = 0x800dcfdcu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_SetEnvironment__Fiiiiiiii(c, m);
        c.A0 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.RA = 0x800dcfecu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        initlinkmode(c, m);
        c.A0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        __old_a0 = c.A0;
        c.A0 = c.A0-4736u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-4736), c.A0, __old_a0);
        c.RA = 0x800dcff8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        setdirectory(c, m);
        c.A0 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // 0x3E8 is 1000. This call and the next pass the same arguments (0, 1000, 1), unlike the
        // first initlinkmode call (0, 1, 1).
        c.A1 = 0x3e8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x800dd008u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        initlinkmode(c, m);
        c.A0 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = 0x3e8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x800dd018u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        initlinkmode(c, m);
        __m.WriteU32(c.GP+5440u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP+5440u, c.S0);
        c.A0 = 0x80u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x800dd024u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        inittimer(c, m);
        // 0x800E0000 − 12628 gives 0x800DCEAC, which is written to 0x8013F044 (0x80140000 − 4028)
        // before Paths_StartUp__Fv runs.
        c.V0 = 0x800e0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        __old_v0 = c.V0;
        c.V0 = c.V0-12628u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-12628), c.V0, __old_v0);
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        __m.WriteU32(c.At-4028u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At-4028u, c.V0);
        c.RA = 0x800dd03cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Paths_StartUp__Fv(c, m);
        // initasync receives 30, 8192 and 0.
        c.A0 = 0x1eu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0x2000u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x800dd04cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        initasync(c, m);
        // Reloads RA and S0 from the frame and releases the 40 bytes, in the reverse of the entry
        // order.
        c.RA = __m.ReadU32(c.SP+36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+36u, c.RA);
        c.S0 = __m.ReadU32(c.SP+32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+32u, c.S0);
        __old_sp = c.SP;
        c.SP = c.SP+40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, __old_sp);
    }
    /// <summary>
    /// Hook entry for slot 1580; without a delegate it runs the empty func_800DD05C_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1580)]
    public static void func_800DD05C(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? __t = __HookSlots[1580];
        if (__t != null) { __t(c, m); return; }
        func_800DD05C_Orig(c, m);
    }
    /// <summary>
    /// Empty body: unless slot 1580 is hooked, the call changes no register or memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800DD05C_Orig(CpuContext c, IMemory m)
    {
    }
    /// <summary>
    /// Hook entry for slot 1581; a delegate there replaces the whole set-up sequence below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1581)]
    public static void nfs2eacinit__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? __t = __HookSlots[1581];
        if (__t != null) { __t(c, m); return; }
        nfs2eacinit__Fv_Orig(c, m);
    }
    /// <summary>
    /// Uses a 24-byte frame with RA saved at SP+16. It calls FlushCache, ResetCallback_nfs4,
    /// ResetGraph_nfs4 with A0 = 3, initjoy with A0 = 2, then FILE_init with 10, 0x2C6 (710) and
    /// 0x30 (48), in that order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void nfs2eacinit__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory __m = (PSMemory)m;
        uint __old_v0, __old_v1, __old_at, __old_sp, __old_a0, __old_a1, __old_a2, __old_a3, __old_t0, __old_t1, __old_t2, __old_t3, __old_t4, __old_t5, __old_t6, __old_t7, __old_s0, __old_s1, __old_s2, __old_s3, __old_s4, __old_s5, __old_s6, __old_s7, __old_t8, __old_t9, __old_ra, __tuser;
        __old_sp = c.SP;
        c.SP = c.SP-24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __old_sp);
        __m.WriteU32(c.SP+16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+16u, c.RA);
        c.RA = 0x800dd074u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FlushCache(c, m);
        c.RA = 0x800dd07cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ResetCallback_nfs4(c, m);
        c.A0 = 0x3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x800dd084u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ResetGraph_nfs4(c, m);
        c.A0 = 0x2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x800dd08cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        initjoy(c, m);
        c.A0 = 0xau;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0x2c6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0x30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x800dd09cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FILE_init(c, m);
        c.RA = __m.ReadU32(c.SP+16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+16u, c.RA);
        __old_sp = c.SP;
        c.SP = c.SP+24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __old_sp);
    }
    /// <summary>
    /// Hook entry for slot 1582.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1582)]
    public static void Platform_ResetDCTBuffer__Fv(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? __t = __HookSlots[1582];
        if (__t != null) { __t(c, m); return; }
        Platform_ResetDCTBuffer__Fv_Orig(c, m);
    }
    /// <summary>
    /// Sets the pointer word at GP+5456 to 0x8012532C (0x80120000 + 21292). Later
    /// Platform_GetDCTBuffer__FiPc calls hand out memory from there upward.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Platform_ResetDCTBuffer__Fv_Orig(CpuContext c, IMemory m)
    {
        PSMemory __m = (PSMemory)m;
        uint __old_v0, __old_v1, __old_at, __old_sp, __old_a0, __old_a1, __old_a2, __old_a3, __old_t0, __old_t1, __old_t2, __old_t3, __old_t4, __old_t5, __old_t6, __old_t7, __old_s0, __old_s1, __old_s2, __old_s3, __old_s4, __old_s5, __old_s6, __old_s7, __old_t8, __old_t9, __old_ra, __tuser;
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        __old_v0 = c.V0;
        c.V0 = c.V0+21292u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)21292), c.V0, __old_v0);
        __m.WriteU32(c.GP+5456u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP+5456u, c.V0);
    }
    /// <summary>
    /// Hook entry for slot 1583; a delegate there takes over both the returned value and the
    /// pointer update.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1583)]
    public static void Platform_GetDCTBuffer__FiPc(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? __t = __HookSlots[1583];
        if (__t != null) { __t(c, m); return; }
        Platform_GetDCTBuffer__FiPc_Orig(c, m);
    }
    /// <summary>
    /// V0 returns the word at GP+5456, and that word advances by A0 bytes with no rounding or bound
    /// check; A0 ends holding the new value. For example, right after a reset, A0 = 0x100 returns
    /// 0x8012532C and leaves 0x8012542C stored for the next call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Platform_GetDCTBuffer__FiPc_Orig(CpuContext c, IMemory m)
    {
        PSMemory __m = (PSMemory)m;
        uint __old_v0, __old_v1, __old_at, __old_sp, __old_a0, __old_a1, __old_a2, __old_a3, __old_t0, __old_t1, __old_t2, __old_t3, __old_t4, __old_t5, __old_t6, __old_t7, __old_s0, __old_s1, __old_s2, __old_s3, __old_s4, __old_s5, __old_s6, __old_s7, __old_t8, __old_t9, __old_ra, __tuser;
        c.V0 = __m.ReadU32(c.GP+5456u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP+5456u, c.V0);
        __old_v0 = c.V0;
        __old_a0 = c.A0;
        c.A0 = __old_v0+__old_a0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, __old_v0, __old_a0);
        __m.WriteU32(c.GP+5456u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP+5456u, c.A0);
    }
    /// <summary>
    /// Hook entry for slot 1584; without a delegate it runs InGame_ResetPSXController__Fii_Orig
    /// with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1584)]
    public static void InGame_ResetPSXController__Fii(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? __t = __HookSlots[1584];
        if (__t != null) { __t(c, m); return; }
        InGame_ResetPSXController__Fii_Orig(c, m);
    }
}

}
