/*
 * Recompiled CPU routines run against a shared register context and emulated memory, with every
 * register or memory update also reported to PgxpCpu whenever Pgxp.CpuTracking is on. Most public
 * entry points are hook wrappers: each looks up its own slot in __HookSlots and, when a handler is
 * installed, runs it instead of the matching _Orig body. The _Orig bodies follow one calling
 * pattern. They reserve stack, save RA (and S0 where it is used) and load arguments into A0–A2.
 * After the calls they restore the saved registers and release the stack, so callers see those
 * registers unchanged.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void MDEC_status_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Callee bodies here use PSMemory directly, so the IMemory passed in must be a PSMemory or
        // this cast throws.
        var ps = (PSMemory)m;
        var u = c.SP;
        // The 24-byte frame only needs the slot at SP+16 for RA; the same frame shape recurs in
        // the other small bodies below.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, u);
        // The incoming A0 moves to A1 so it becomes the second argument of func_801053A8, while A0
        // is rebuilt as the first: 2147811328 + 31036 = 2147842364.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 4, c.A1);
        c.A0 = 2147811328u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        var s = c.A0;
        c.A0 = c.A0 + 31036u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, unchecked((short)31036), c.A0, s);
        // RA is saved before it is overwritten ahead of the call, and it is reloaded from SP+16
        // just before the frame is released.
        ps.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.RA = 2148505532u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_801053A8(c, m);
        c.V1 = 2148728832u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        // Each of the following reads loads a pointer word from a fixed table based at 2148728832,
        // then stores through it. Offsets are 32556, 32512 and 32524.
        c.V1 = ps.ReadU32(c.V1 + 32556u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 + 32556u, c.V1);
        c.V0 = 2147483648u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.V1, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.V1, c.V0);
        c.V0 = 2148728832u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 32512u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 + 32512u, c.V0);
        // The stores through the pointers at offsets 32512 and 32524 both write zero.
        ps.WriteU32(c.V0, 0u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.V0, 0u);
        c.V0 = 2148728832u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = ps.ReadU32(c.V0 + 32524u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 + 32524u, c.V0);
        ps.WriteU32(c.V0, 0u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.V0, 0u);
        // V0 is cleared here and not written again, so this routine returns 0 in V0.
        c.V0 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 0, c.V0);
        c.V1 = 2148728832u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU32(c.V1 + 32524u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 + 32524u, c.V1);
        c.A0 = 2148728832u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        c.A0 = ps.ReadU32(c.A0 + 32556u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.A0 + 32556u, c.A0);
        c.V1 = ps.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1, c.V1);
        // The pointer at offset 32556 is reloaded rather than reused, and this time receives
        // 1610612736 instead of the 2147483648 written earlier.
        c.V1 = 1610612736u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        ps.WriteU32(c.A0, c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, c.A0, c.V1);
        c.RA = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var t = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, t);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2165)]
    public static void StUnSetRing(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook_candidate = __HookSlots[2165];
        if (__hook_candidate != null) { __hook_candidate(c, m); return; }
        // With no hook installed, the call passes the same context and memory straight to the
        // _Orig body.
        StUnSetRing_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StUnSetRing_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The work is done entirely by LibCdStream; this body adds no frame or register handling
        // of its own.
        LibCdStream.StUnSetRing(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2166)]
    public static void CdRead2(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook_candidate = __HookSlots[2166];
        if (__hook_candidate != null) { __hook_candidate(c, m); return; }
        CdRead2_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CdRead2_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var ps = (PSMemory)m;
        var u = c.SP;
        // The 32-byte frame holds a one-byte parameter at SP+16, S0 at SP+24 and RA at SP+28.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, u);
        ps.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // The caller's A0 is kept in S0 because it must survive the CdControl call and is tested
        // afterwards.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 4, c.S0);
        c.A0 = 14u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);
        var s = c.SP;
        c.A1 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, s);
        c.A2 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 0, c.A2);
        ps.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        // Only the low byte of the argument is stored as the parameter that A1 points to, so bit
        // 256 never reaches CdControl, even though it is tested on S0 below.
        ps.WriteU8(c.SP + 16u, (byte)(c.S0));
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 16u, c.S0);
        c.RA = 2148505800u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CdControl(c, m);
        var t = c.S0;
        // Bit 256 of the argument decides whether the global flag and the two callbacks are set
        // up. When it is clear, the bit-32 test result is computed but nothing depends on it, and
        // control goes straight to the second CdControl call.
        c.V0 = c.S0 & 256u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 16, unchecked((ushort)256), c.V0, t);
        if (c.V0 == 0u)
        {
            var w = c.S0;
            c.V0 = c.S0 & 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 16, unchecked((ushort)32), c.V0, w);
        }
        else
        {
            var w = c.S0;
            c.V0 = c.S0 & 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 16, unchecked((ushort)32), c.V0, w);
            // The flag word at 2148859904 - 25336 = 2148834568 is the inverse of bit 32. An
            // argument of 256 stores 1, and 288 stores 0. In both cases V0 is left at 1.
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.At = 2148859904u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                ps.WriteU32(c.At - 25336u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.At - 25336u, c.V0);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.At = 2148859904u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
                ps.WriteU32(c.At - 25336u, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.At - 25336u, 0u);
            }
            // The callback argument is 2148597760 - 28348 = 2148569412. The ready callback below
            // receives 2148532224 - 26328 = 2148505896.
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            var y = c.A0;
            c.A0 = c.A0 - 28348u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)-28348), c.A0, y);
            c.RA = 2148505852u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CdDataCallback(c, m);
            c.A0 = 2148532224u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            var z = c.A0;
            c.A0 = c.A0 - 26328u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)-26328), c.A0, z);
            c.RA = 2148505864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CdReadyCallback(c, m);
        }
        // This second CdControl call runs on both paths. It passes 27 with a null parameter
        // pointer, so it needs no stack buffer.
        c.A0 = 27u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 0, c.A2);
        c.RA = 2148505880u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CdControl(c, m);
        // S0 is reloaded from its slot as well as RA, so the caller's S0 is intact even though it
        // held the argument throughout.
        c.RA = ps.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S0 = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        var v = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, v);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2167)]
    public static void _cdread2_ready(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook_candidate = __HookSlots[2167];
        if (__hook_candidate != null) { __hook_candidate(c, m); return; }
        _cdread2_ready_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _cdread2_ready_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var ps = (PSMemory)m;
        var u = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, u);
        ps.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.RA = 2148505912u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // The only work is the StCdInterrupt call; the frame exists just to keep RA across it.
        StCdInterrupt(c, m);
        c.RA = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var s = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, s);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2168)]
    public static void StSetStream(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook_candidate = __HookSlots[2168];
        if (__hook_candidate != null) { __hook_candidate(c, m); return; }
        StSetStream_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StSetStream_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The stream setup lives entirely in LibCdStream, and the hook slot lets a handler replace
        // it.
        LibCdStream.StSetStream(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2169)]
    public static void CdSearchFile(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook_candidate = __HookSlots[2169];
        if (__hook_candidate != null) { __hook_candidate(c, m); return; }
        CdSearchFile_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void CdSearchFile_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The file lookup is handled by LibCd, called with the same context and memory.
        LibCd.CdSearchFile(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2170)]
    public static void _cd_cmp_name(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook_candidate = __HookSlots[2170];
        if (__hook_candidate != null) { __hook_candidate(c, m); return; }
        _cd_cmp_name_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void _cd_cmp_name_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var ps = (PSMemory)m;
        var u = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, u);
        ps.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // The callee gets A0 and A1 exactly as the caller passed them, plus A2 = 12 as a third
        // argument.
        c.A2 = 12u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        c.RA = 2148506828u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_800EBB2C(c, m);
        c.RA = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var s = c.V0;
        // The callee's result becomes a boolean: V0 is 1 only when it returned 0. Any other value,
        // such as 5 or 4294967295, gives 0.
        c.V0 = (c.V0 < 1u ? 1u : 0u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(2, 2, unchecked((ushort)1), c.V0, s);
        var t = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, t);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2171)]
    public static void CD_newmedia(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var __hook_candidate = __HookSlots[2171];
        if (__hook_candidate != null) { __hook_candidate(c, m); return; }
        // Without a hook the call falls through to CD_newmedia_Orig with the same context and
        // memory.
        CD_newmedia_Orig(c, m);
    }
}
