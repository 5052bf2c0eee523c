/*
 * Wraps asynchronous guest FILE operations so that callers get a finished result in one call, for
 * a recompiled PlayStation program that runs against an emulated CPU context and memory. Several
 * wrappers start an operation (open, close, size, addbig) and get back a handle. When the handle
 * is nonzero, they wait on it with FILE_waitop and then take its result from FILE_completeop. Each
 * public entry checks a numbered hook slot, so a mod delegate can replace the body. Register
 * saves, stack frames and return addresses copy the guest calling convention, and every register
 * operation is mirrored to PGXP tracking when that tracking is on.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Calls FILE_open with A0 to A2 passed through and A3 forced to zero, and treats the word
    /// address passed in A3 as an output slot. That slot gets the FILE_completeop result, or 0 if
    /// no handle came back. Returns 1 in V0 only if a handle was issued and FILE_opstatus reported
    /// 1 for it; otherwise returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EB204_Orig(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        uint sp = c.SP;
        // Reserves a 32-byte guest frame; S0, S1, S2 and RA are saved at offsets 16, 20, 24 and 28
        // and restored from the same slots before SP is put back.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        r.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // The output pointer is kept in callee-saved S2 because A3 is reused as an argument and
        // callees may change argument registers.
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        r.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // S1 is already zero here, so this passes 0 as FILE_open's fourth argument and also makes
        // 0 the default return value.
        c.A3 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
        r.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        r.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // RA gets the guest address of the instruction after this call, as a jal would set it, so
        // any code that reads or saves RA sees the value it would on hardware.
        c.RA = 2148446760u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FILE_open(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        // A zero handle means no operation was started; the output word is cleared and S1 stays 0.
        if (c.S0 != 0)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148446780u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_waitop(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148446788u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_opstatus(c, m);
            uint at = c.V0;
            // V0 ^ 1 is zero only when the status is exactly 1, and the unsigned compare with 1
            // turns zero into 1 and anything else into 0. For example, status 1 gives 0 and then
            // S1 = 1, while status 3 gives 2 and then S1 = 0.
            c.V0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, at);
            uint by = c.V0;
            c.S1 = c.V0 < 1u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(17, 2, 1, c.S1, by);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148446804u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The status flag was worked out before this call and is kept in S1, which survives
            // the call; only the completeop value goes to the output word.
            FILE_completeop(c, m);
            r.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
        }
        else
        {
            r.WriteU32(c.S2, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2, 0);
        }
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        c.RA = r.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = r.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = r.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = r.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint do_ = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, do_);
    }

    /// <summary>
    /// Runs the delegate in hook slot 1852 instead of the recompiled body when one is installed;
    /// the delegate gets the same context and memory and must produce the whole effect itself. The
    /// other hook wrappers here follow this pattern with their own slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1852)]
    public static void FILE_readsync(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[1852];
        if (h != null)
        {
            h(c, m);
            return;
        }
        FILE_readsync_Orig(c, m);
    }

    /// <summary>
    /// Forwards A0 to A3 unchanged to syncblockio, adds two stack arguments, and leaves
    /// syncblockio's V0 as its own return value. Only RA needs saving because no callee-saved
    /// registers are used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_readsync_Orig(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        // Builds a fixed guest address from an upper half and a signed offset: 0x800F0000 - 12728
        // = 0x800ECE48.
        c.V0 = 2148466688u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // After the 32-byte decrement, SP+48 is the caller's SP+16, which is the fifth argument
        // slot under the MIPS stack-argument layout.
        c.V1 = r.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 48, c.V1);
        uint at = c.V0;
        c.V0 = c.V0 - 12728u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12728, c.V0, at);
        r.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // The address goes at SP+20 and the forwarded fifth argument at SP+16, so syncblockio sees
        // them as its sixth and fifth arguments.
        r.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        r.WriteU32(c.SP + 16, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
        c.RA = 2148446876u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        syncblockio(c, m);
        c.RA = r.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        uint by = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, by);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1853)]
    public static void func_800EB2AC(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[1853];
        if (h != null)
        {
            h(c, m);
            return;
        }
        func_800EB2AC_Orig(c, m);
    }

    /// <summary>
    /// Calls FILE_close with A0 and A1 passed through and A2 forced to zero. If a handle is
    /// returned, it waits for it and returns FILE_completeop's value in V0; otherwise it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EB2AC_Orig(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        r.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        r.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        r.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.RA = 2148446920u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FILE_close(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        // A zero handle skips waiting and returns the 0 held in S1.
        if (c.S0 != 0)
        {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148446940u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_waitop(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148446948u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // FILE_completeop's V0 is copied through S1 into V0, so the caller gets the completion
            // value unchanged.
            FILE_completeop(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }
        else
        {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }
        c.RA = r.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = r.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = r.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint at = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, at);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1854)]
    public static void func_800EB300(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[1854];
        if (h != null)
        {
            h(c, m);
            return;
        }
        func_800EB300_Orig(c, m);
    }

    /// <summary>
    /// Same sequence as the close wrapper, but it starts the operation with FILE_size and returns
    /// the completion value of that handle, or 0 when FILE_size returns no handle.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EB300_Orig(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        r.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.A2 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        r.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        r.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.RA = 2148447004u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FILE_size(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        if (c.S0 != 0)
        {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148447024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_waitop(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148447032u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_completeop(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }
        else
        {
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        }
        c.RA = r.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = r.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = r.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint at = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, at);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1855)]
    public static void func_800EB354(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[1855];
        if (h != null)
        {
            h(c, m);
            return;
        }
        func_800EB354_Orig(c, m);
    }

    /// <summary>
    /// Same sequence as func_800EB204_Orig, but it starts the operation with FILE_addbig. The
    /// completion value goes to the word at the A3 address (0 if there is no handle), and V0 is 1
    /// only when FILE_opstatus returned 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800EB354_Orig(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        uint sp = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        r.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        r.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.A3 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
        r.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        r.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.RA = 2148447096u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FILE_addbig(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        if (c.S0 != 0)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148447116u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_waitop(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148447124u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_opstatus(c, m);
            uint at = c.V0;
            c.V0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, at);
            uint by = c.V0;
            c.S1 = c.V0 < 1u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(17, 2, 1, c.S1, by);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148447140u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_completeop(c, m);
            // S2 still holds the caller's A3 pointer here, because it was copied before A3 was
            // cleared for FILE_addbig.
            r.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
        }
        else
        {
            r.WriteU32(c.S2, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2, 0);
        }
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        c.RA = r.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = r.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = r.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = r.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint do_ = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, do_);
    }

    /// <summary>
    /// Checks hook slot 1856 first and runs that delegate instead of func_800EB3CC_Orig if one is
    /// set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1856)]
    public static void func_800EB3CC(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[1856];
        if (h != null)
        {
            h(c, m);
            return;
        }
        func_800EB3CC_Orig(c, m);
    }
}
