#nullable disable
#pragma warning disable CS8601

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Hardware;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Sums two overhead figures for stream A0. The first comes from SNDSTRM_overheadtap(A0). The
    /// second comes from STREAM_overhead(A0 + 1, 1, 1). The sum is returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]

    public static void SNDSTRM_overhead_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // sp ← Δ R(SP) = SP - 0x20
        var oldSp = c.SP;
        c.SP = c.SP - 32;

        // Each register or memory change is mirrored to PGXP tracking right after it. Keep each
        // pair together.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
        // ram[SP + 20] ← S(#17) as u32
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // S(#17) ← R(A0)
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // ram[SP + 24] ← S(#31) as u32
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // ram[SP + 16] ← S(#16) as u32
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // ra ← 0x800EAA08
        c.RA = 2148444680;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Direct call to SNDSTRM_overheadtap
        SNDSTRM_overheadtap(c, m);
        // s0 ← R(V0)
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        // a0 ← Δ R(S1) = S1 + 1
        var oldS1 = c.S1;
        c.A0 = unchecked((uint)((int)c.S1 + (short)1));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)1, c.A0, oldS1);
        // a1 ← 0x1
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // a2 ← R(A1)
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        // ra ← 0x800EAA1C
        c.RA = 2148444700;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Direct call to STREAM_overhead
        STREAM_overhead(c, m);
        // v0 ← Δ R(S0) + R(V0)
        var s0Value = c.S0;
        var v0Value = c.V0;
        c.V0 = unchecked(s0Value + v0Value);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, s0Value, v0Value);
        // ra ← ram[SP + 24]
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        // s1 ← ram[SP + 20]
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        // s0 ← ram[SP + 16]
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var restoredSp = c.SP;
        // sp ← Δ R(SP) = SP + 0x20
        c.SP = c.SP + 32;

        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, restoredSp);
    }

    /// <summary>
    /// SNDSTRM_vol - Named function
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1842)]
    public static void SNDSTRM_vol(CpuContext c, IMemory m)
    {
        // A non-null hook slot replaces the whole routine. The original then never runs, and the
        // stack and return value are left to the hook.
        var __slot = __HookSlots[1842];
        if (__slot != null) { __slot(c, m); return; }

        SNDSTRM_vol_Orig(c, m);
    }

    /// <summary>
    /// SNDSTRM_vol - Named function
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    [MethodImpl(MethodImplOptions.NoInlining)]

    public static void SNDSTRM_vol_Orig(CpuContext c, IMemory m)
    {
        // Sets the volume of stream A0 to A1. Returns 0 on success. Returns 0xFFFFFFF6 (-10) when
        // the signed byte at 0x80150000 - 29736 is zero. Returns 0xFFFFFFF8 (-8) when no stream
        // pointer is found.
        var mem = (PSMemory)m;
        // v0 ← 0x80150000
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // v0 ← Δ s8(ram[v0 - 29736]) = (s8)ram[v0 - 29736]
        c.V0 = unchecked((uint)(int)(sbyte)mem.ReadU8(c.V0 - 29736));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // sp ← R(SP) = SP - 24
        var oldSp = c.SP;
        c.SP = c.SP - 24;

        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, oldSp);
        // ram[SP + 16] ← S(#16) as u32
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // s0 ← R(A1)
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // RA is saved on both paths, each before its own work. Only the taken path overwrites RA
        // with a call.
        if (c.V0 == 0)
        {
            // ram[SP + 20] ← S(#31) as u32
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // v0 ← 0xFFFFFFF6
            c.V0 = 4294967286;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else 
        {
            // ram[SP + 20] ← S(#31) as u32
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // ra ← 0x800EAA60
            c.RA = 2148444768;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Direct call to iSNDstreamgetstreamptr
            iSNDstreamgetstreamptr(c, m);
            if (c.V0 != 0)
            {
                // a0 ← ram[v0 + 8]
                c.A0 = mem.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 8, c.A0);
                // a1 ← R(S0)
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                // ram[v0 + 84] ← (u8)S(#16)
                mem.WriteU8(c.V0 + 84, (byte)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 84, c.S0);
                // ra ← 0x800EAA78
                c.RA = 2148444792;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Direct call to SNDvol
                SNDvol(c, m);
                // v0 ← 0
                c.V0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else 
            {
                // v0 ← 0xFFFFFFF8
                c.V0 = 4294967288;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        // ra ← ram[SP + 20]
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        // s0 ← ram[SP + 16]
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var restoredSp = c.SP;
        // sp ← Δ R(SP) = SP + 0x18
        c.SP = c.SP + 24;

        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, restoredSp);
    }

    /// <summary>
    /// iSNDserver - Named function
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1843)]
    public static void iSNDserver(CpuContext c, IMemory m)
    {
        // A non-null hook slot 1843 replaces the entire server pass, including the busy flag and
        // the tick counting.
        var __slot = __HookSlots[1843];
        if (__slot != null) { __slot(c, m); return; }

        iSNDserver_Orig(c, m);
    }

    /// <summary>
    /// iSNDserver - Named function
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    [MethodImpl(MethodImplOptions.NoInlining)]

    public static void iSNDserver_Orig(CpuContext c, IMemory m)
    {
        // Runs one sound-server pass over the state block at 0x80150000 - 29796. Byte +62 marks a
        // pass in progress and byte +63 holds passes off. Word +172 counts ticks, word +68 counts
        // callbacks already due, and word +72 holds the callback address.
        var mem = (PSMemory)m;
        // sp ← R(SP) = SP - 32
        var oldSp = c.SP;
        c.SP = c.SP - 32;

        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
        // v0 ← 0x80150000
        c.V0 = 2148859904;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // a0 ← Δ R(V0) = V0 - 29796
        var baseValue = c.V0;
        c.A0 = unchecked(baseValue - 29796);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -29796, c.A0, baseValue);
        // ram[SP + 24] ← S(#31) as u32
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // ram[SP + 20] ← S(#17) as u32
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // ram[SP + 16] ← S(#16) as u32
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // v0 ← (u8)ram[a0 + 62]
        c.V0 = mem.ReadU8(c.A0 + 62);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A pass is already running, so return at once. Nothing is counted and the registers are
        // restored.
        if (c.V0 == 0)
        {
            // v0 ← (u8)ram[a0 + 63]
            c.V0 = mem.ReadU8(c.A0 + 63);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Passes are held off, so count this missed tick in the 16-bit word at +178, which
            // wraps at 65535, and run nothing.
            if (c.V0 == 0)
            {
                // v0 ← 1
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // v1 ← 0x80140000
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // ram[a0 + 62] ← (u8)R(V0)
                mem.WriteU8(c.A0 + 62, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 62, c.V0);
                // v0 ← u16(ram[a0 + 176])
                c.V0 = mem.ReadU16(c.A0 + 176);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 176, c.V0);
                // a1 ← ram[v1 - 4188]
                c.A1 = mem.ReadU32(c.V1 - 4188);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 - 4188, c.A1);
                // v0 ← Δ R(V0) << 0x10
                var rawValue = c.V0;
                c.V0 = unchecked(c.V0 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, rawValue);
                // v0 ← Δ R(V0) >> 0x10
                var shiftedValue = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, shiftedValue);
                // The rate word at 0x80140000 - 4188 no longer matches the signed halfword cached
                // at +176. Cache the new rate and restart both tick and callback counts from 0, so
                // the quotient is not built from ticks timed at the old rate.
                if (c.A1 != c.V0)
                {
                    // v0 ← u16(ram[v1 - 4188])
                    c.V0 = mem.ReadU16(c.V1 - 4188);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 4188, c.V0);
                    // ram[a0 + 176] ← (u16)R(V0)
                    mem.WriteU16(c.A0 + 176, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 176, c.V0);
                    // ram[a0 + 68] ← 0
                    mem.WriteU32(c.A0 + 68, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 68, 0);
                    // ram[a0 + 172] ← 0
                    mem.WriteU32(c.A0 + 172, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 172, 0);
                }
                // v0 ← ram[a0 + 172]
                c.V0 = mem.ReadU32(c.A0 + 172);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 172, c.V0);
                // v0 ← Δ R(V0) + 1
                var oldTicks = c.V0;
                c.V0 = unchecked(oldTicks + (uint)(short)1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, oldTicks);
                // ram[a0 + 172] ← R(V0)
                mem.WriteU32(c.A0 + 172, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 172, c.V0);
                // v1 ← ram[a0 + 172]
                c.V1 = mem.ReadU32(c.A0 + 172);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 172, c.V1);
                // v0 ← Δ R(V1) << 0x1
                var ticks = c.V1;
                // These shifts and adds form ticks * 100 (2t + t = 3t, << 3 = 24t, + t = 25t, << 2
                // = 100t). For example, 3 ticks at rate 60 gives 300 / 60 = 5, so callbacks run
                // until word +68 exceeds 5. The product wraps above 42,949,672 ticks.
                c.V0 = unchecked(c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ticks);
                // v0 ← R(V0) + R(V1)
                var doubledTicks = c.V0;
                var ticksToAdd = c.V1;
                c.V0 = unchecked(doubledTicks + ticksToAdd);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, doubledTicks, ticksToAdd);
                // v0 ← Δ R(V0) << 0x3
                var tripledTicks = c.V0;
                c.V0 = unchecked(c.V0 << 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tripledTicks);
                // v0 ← R(V0) + R(V1)
                var scaledTicks = c.V0;
                var ticksToAddAgain = c.V1;
                c.V0 = unchecked(scaledTicks + ticksToAddAgain);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, scaledTicks, ticksToAddAgain);
                // v0 ← Δ R(V0) << 0x2
                var scaledSum = c.V0;
                c.V0 = unchecked(c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, scaledSum);
                // lo, hi ← R(V0) ÷ R(A1), unsigned
                var dividend = c.V0;
                var divisor = c.A1;
                // A zero rate word skips the division and leaves LO and HI as they were.
                // Bios.Break then reports it, and S1 takes that stale LO.
                if (divisor != 0) { c.LO = dividend / divisor; c.HI = dividend % divisor; }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 5, c.HI, c.LO, dividend, divisor, false);
                // Potential division by zero report
                if (c.A1 == 0)
                {
                    Bios.Break(c, m); /* Division by zero */
                }
                // s1 ← R(LO)
                c.S1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(17, c.S1, c.LO);
                // v0 ← ram[a0 + 68]
                c.V0 = mem.ReadU32(c.A0 + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 68, c.V0);
                // v0 ← R(S1) <ᵤ R(V0)
                var target = c.S1;
                var done = c.V0;
                c.V0 = (target < done) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 17, 2, c.V0, target, done);
                // Callbacks are already ahead of the scaled tick count, so none run on this pass.
                if (c.V0 != 0)
                {
                    // v0 ← 0x80150000
                    c.V0 = 2148859904;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else 
                {
                    // v0 ← 0x80150000
                    c.V0 = 2148859904;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // s0 ← R(A0)
                    c.S0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                    // The callback must advance word +68 past S1. If it never does, this loop
                    // never exits.
                    while (true)
                    {
                        // Interrupt poll
                        Interrupts.Poll(c, m);
                        // v0 ← ram[s0 + 72]
                        c.V0 = mem.ReadU32(c.S0 + 72);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 72, c.V0);
                        // ra ← 0x800EAB80
                        c.RA = 2148445056;
                        // Indirect call: dispatch on R(V0)
                        Dispatcher.Call(c, m, c.V0);
                        // v0 ← ram[s0 + 68]
                        c.V0 = mem.ReadU32(c.S0 + 68);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 68, c.V0);
                        // v0 ← R(S1) <ᵤ R(V0)
                        var loopTarget = c.S1;
                        var loopDone = c.V0;
                        c.V0 = (loopTarget < loopDone) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 17, 2, c.V0, loopTarget, loopDone);
                        if (c.V0 != 0) break;
                        // v0 ← 0x80150000
                        c.V0 = 2148859904;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    // v0 ← 0x80150000
                    c.V0 = 2148859904;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                // v0 ← Δ R(V0) - 29796
                var stateBase = c.V0;
                c.V0 = unchecked(stateBase - 29796);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -29796, c.V0, stateBase);
                // ram[v0 + 62] ← R(ZERO)
                mem.WriteU8(c.V0 + 62, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 62, 0);
            }
            else 
            {
                // v0 ← 0x1
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // v0 ← Δ u16(ram[a0 + 178]) = (u16)ram[a0 + 178]
                c.V0 = mem.ReadU16(c.A0 + 178);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 178, c.V0);
                // v0 ← Δ R(V0) = V0 + 1
                var missedCount = c.V0;
                c.V0 = unchecked(missedCount + (uint)(short)1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, missedCount);
                // ram[a0 + 178] ← R(V0)
                mem.WriteU16(c.A0 + 178, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 178, c.V0);
            }
        }
        // ra ← ram[SP + 24]
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        // s1 ← ram[SP + 20]
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        // s0 ← ram[SP + 16]
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var restoredSp = c.SP;
        // sp ← Δ R(SP) = SP + 0x20
        c.SP = c.SP + 32;

        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, restoredSp);
    }

    /// <summary>
    /// iSND100hzserver - Named function
    /// </summary>
    /// <param name="c">CPU context</param>
    /// <param name="m">Memory</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1844)]
    public static void iSND100hzserver(CpuContext c, IMemory m)
    {
        // A non-null hook slot 1844 replaces iSND100hzserver_Orig entirely.
        var __slot = __HookSlots[1844];
        if (__slot != null) { __slot(c, m); return; }

        iSND100hzserver_Orig(c, m);
    }
}

#pragma warning restore CS8601
#nullable restore
