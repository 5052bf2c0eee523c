/*
 * Emulated MIPS routines that work on a shared CpuContext register file and PSMemory, with
 * arguments in A0–A3 and results in V0. The first routine reads a byte count in chunks of at most
 * 32768 through _SN_read, advances its second argument by each chunk and totals the bytes read.
 * The PC-prefixed routines move their arguments up one register, trap through Bios.Break and turn
 * a nonzero V0 status into -1, otherwise returning V1. Each public entry runs the handler in its
 * __HookSlots entry instead of the _Orig body when one is installed. Register changes are mirrored
 * into PgxpCpu only while Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Reads A2 bytes in chunks through _SN_read. A0 is passed unchanged as each call's A1, and A1
    /// is passed as A3 and advanced by each chunk's returned count. Returns in V0 the total read, 0
    /// when A2 is 0, or -1 as soon as a call returns -1, which discards any earlier total. A chunk
    /// shorter than requested also ends the loop. Example: A2 = 70000 requests 32768, 32768, then
    /// 4464, and returns 70000 if every call is full.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107590_Orig(CpuContext c, IMemory m)
    {
        PSMemory br = (PSMemory)m;
        // Opens a 48-byte frame. RA and the callee-saved S0–S6 go to offsets 16–44 and are
        // restored from the same slots before SP is put back, so the loop can keep its state in
        // them across the _SN_read calls.
        c.SP -= 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP + 0u, c.SP + 48u);
        br.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        br.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        br.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        br.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // S2 totals the bytes read and becomes the return value when no read fails.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        br.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        br.WriteU32(c.SP + 40u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
        br.WriteU32(c.SP + 36u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        // Set only on the -1 path, so the epilogue leaves V0 = -1 instead of overwriting it with
        // the total.
        bool readFailed = false;
        // With a zero count the loop is skipped and V0 gets S2 = 0. S1 is saved on both paths
        // because the epilogue always restores it.
        if (c.S0 == 0u)
        {
            br.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        else
        {
            br.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            {
                uint __asrc, __bsrc;
                // S6 holds the 32768-byte chunk limit and S5 holds the -1 failure code for the
                // whole loop.
                __asrc = 0u; __bsrc = 32768u;
                c.S6 = (__asrc | __bsrc);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(22, 0, (ushort)32768u, c.S6, __asrc);
            }
            c.S5 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            {
                uint __lhs, __rhs;
                __lhs = c.S6; __rhs = c.S0;
                // V0 = 1 when the remaining count is above the limit. It is computed before entry
                // and again at the end of each pass, so the chunk choice below can read it.
                c.V0 = (__lhs < __rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 22, 16, c.V0, __lhs, __rhs);
            }
            while (true)
            {
                // Interrupts are polled once per chunk, so pending events are serviced during long
                // transfers.
                Interrupts.Poll(c, m);
                // Chunk size S1 is the remaining count, capped at 32768. With 40000 left, V0 is 1
                // and S1 becomes 32768; with 7232 left, S1 stays 7232.
                if (c.V0 == 0u)
                {
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                }
                else
                {
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                    {
                        uint __asrc, __bsrc;
                        __asrc = 0u; __bsrc = 32768u;
                        c.S1 = (__asrc | __bsrc);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 0, (ushort)32768u, c.S1, __asrc);
                    }
                }
                // _SN_read gets A0 = 0, A1 = the caller's first argument, A2 = the chunk size and
                // A3 = the current, advancing second argument.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                c.A3 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
                // RA is loaded with the fixed return address of the emulated call before control
                // passes to _SN_read.
                c.RA = 2148562420u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                _SN_read(c, m);
                // A result equal to S5 (-1) ends the loop. The sum into S2 on that path is
                // discarded because V0 is forced to -1 and readFailed skips the copy of S2.
                if (c.V0 != c.S5)
                {
                    uint __lhs, __rhs;
                    __lhs = c.S2; __rhs = c.V0;
                    c.S2 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, __lhs, __rhs);
                }
                else
                {
                    uint __lhs, __rhs;
                    __lhs = c.S2; __rhs = c.V0;
                    c.S2 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, __lhs, __rhs);
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    readFailed = true;
                    break;
                }
                {
                    // Each non-failing result moves S3 forward by that many bytes and reduces S0
                    // by the same amount, so S0 always holds what is left.
                    uint __lhs, __rhs;
                    __lhs = c.S3; __rhs = c.V0;
                    c.S3 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, __lhs, __rhs);
                }
                {
                    uint __lhs, __rhs;
                    __lhs = c.S0; __rhs = c.V0;
                    c.S0 = __lhs - __rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, __lhs, __rhs);
                }
                {
                    // The compare is signed. A result below the requested chunk, e.g. 1000 of
                    // 32768, ends the loop with the partial total; a remaining count of 0 ends it
                    // too.
                    int __lhs, __rhs;
                    __lhs = (int)c.V0; __rhs = (int)c.S1;
                    c.V0 = (__lhs < __rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 17, c.V0, (uint)__lhs, (uint)__rhs);
                }
                if (c.V0 != 0u) break;
                // When nothing is left, the limit comparison is still redone before leaving, the
                // same as the end-of-pass step.
                if (c.S0 == 0u)
                {
                    uint __lhs, __rhs;
                    __lhs = c.S6; __rhs = c.S0;
                    c.V0 = (__lhs < __rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 22, 16, c.V0, __lhs, __rhs);
                    break;
                }
                {
                    uint __lhs, __rhs;
                    __lhs = c.S6; __rhs = c.S0;
                    c.V0 = (__lhs < __rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 22, 16, c.V0, __lhs, __rhs);
                }
            }
        }
        // Only the success and short-read exits return the total.
        if (!readFailed)
        {
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        }
        // Restores the saved registers from their frame slots and releases the 48 bytes.
        c.RA = br.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        c.S6 = br.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
        c.S5 = br.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = br.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = br.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = br.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = br.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = br.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        c.SP += 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, c.SP - 48u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2456)]
    public static void PCopen(CpuContext c, IMemory m)
    {
        // A handler installed in slot 2456 replaces the original body entirely; the original is
        // not also run.
        Action<CpuContext, IMemory> __h = __HookSlots[2456];
        if (__h != null) __h(c, m);
        else PCopen_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PCopen_Orig(CpuContext c, IMemory m)
    {
        // Moves A0 and A1 up to A1 and A2 before the Bios.Break trap. A1 is copied first so it is
        // not overwritten, and A0 keeps the caller's value.
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        Bios.Break(c, m);
        // Bios.Break reports status in V0 and the value in V1. Status 0 returns V1; any other
        // status returns -1 (0xFFFFFFFF).
        if (c.V0 == 0u)
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            return;
        }
        else
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2457)]
    public static void func_80107670(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __h = __HookSlots[2457];
        if (__h != null) __h(c, m);
        else func_80107670_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107670_Orig(CpuContext c, IMemory m)
    {
        // Traps with the caller's registers untouched and leaves as the result whatever Bios.Break
        // puts in V0.
        Bios.Break(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2458)]
    public static void PCcreat(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __h = __HookSlots[2458];
        if (__h != null) __h(c, m);
        else PCcreat_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PCcreat_Orig(CpuContext c, IMemory m)
    {
        // Moves the first argument into A1 and zeroes A2 before trapping. The result follows the
        // same V0/V1 rule as PCopen_Orig.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        Bios.Break(c, m);
        if (c.V0 == 0u)
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            return;
        }
        else
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2459)]
    public static void psxdevelopmentsystem(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __h = __HookSlots[2459];
        if (__h != null) __h(c, m);
        else psxdevelopmentsystem_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void psxdevelopmentsystem_Orig(CpuContext c, IMemory m)
    {
        PSMemory br = (PSMemory)m;
        // Reads the halfword at address 134, zero-extended. Both constants are below 32768, so
        // their sign-extended forms compare equal to the matching halfword.
        c.A0 = br.ReadU16(134u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, 134u, c.A0);
        c.V0 = (uint)(short)(ushort)14170u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Returns 1 when the halfword equals 14170, 0 when it equals 10074, and -1 for any other
        // value.
        if (c.A0 == c.V0)
        {
            c.V1 = (uint)(short)(ushort)10074u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        else
        {
            c.V1 = (uint)(short)(ushort)10074u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.A0 == c.V1)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2460)]
    public static void PClseek(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __h = __HookSlots[2460];
        if (__h != null) __h(c, m);
        else PClseek_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PClseek_Orig(CpuContext c, IMemory m)
    {
        // Each of the three arguments moves up one register, A2 first, so no value is overwritten
        // before it is copied: A0 to A1, A1 to A2, A2 to A3.
        c.A3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        Bios.Break(c, m);
        if (c.V0 == 0u)
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            return;
        }
        else
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2461)]
    public static void PCclose(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __h = __HookSlots[2461];
        if (__h != null) __h(c, m);
        else PCclose_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PCclose_Orig(CpuContext c, IMemory m)
    {
        // Only the first argument is moved, into A1. Unlike the other wrappers there is no status
        // check, so V0 stays as Bios.Break left it.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        Bios.Break(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2462)]
    public static void func_801076FC(CpuContext c, IMemory m)
    {
        // Runs the handler in hook slot 2462 if one is set, otherwise func_801076FC_Orig.
        Action<CpuContext, IMemory> __h = __HookSlots[2462];
        if (__h != null) __h(c, m);
        else func_801076FC_Orig(c, m);
    }
}
