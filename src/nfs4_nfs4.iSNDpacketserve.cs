/*
 * Implements two sound routines of module nfs4, plus the entry point of a third, on an emulated
 * CPU context in which arguments, results and saved registers pass through `CpuContext` registers
 * and the emulated stack. Each public entry first looks in `__HookSlots` under its own slot
 * number. If a delegate is installed there, it runs that delegate instead of the `_Orig` body. The
 * packet-serve body streams data chunks first. It then turns a position read from per-channel
 * memory into a step on a circular buffer, advances the channel's counters, purges frames, and can
 * refill through `iSNDfillspuwithpackets`. The overhead body returns in V0 a value derived from
 * one global word. Every register step is mirrored to `PgxpCpu` when `Pgxp.CpuTracking` is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// PS1 functions in module <c>nfs4</c>
/// </summary>
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Runs the delegate in hook slot 2379 with the same context and memory if one is installed,
    /// otherwise the `_Orig` body; the hook fully replaces it rather than running alongside.
    /// </summary>
    [HookSlot(2379)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpacketserve(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2379u];
        if (hook != null) { hook(c, m); return; }
        iSNDpacketserve_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpacketserve_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // `t0` and `t1` hold operand values from before each operation so the Pgxp mirror calls
        // get the inputs as well as the result.
        uint t0, t1;
        t0 = c.SP;
        // Opens a 48-byte frame, then saves RA and S0–S5 at offsets 16–40 so the callees below can
        // use them; the epilogue restores them from the same offsets.
        c.SP -= 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, t0);
        mem.WriteU32(c.SP + 40u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        mem.WriteU32(c.SP + 36u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
        mem.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        mem.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.RA = 0x801049E4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // RA is set to a guest return address before each call so callee code that reads RA sees
        // the expected value. Chunk streaming runs once, before any channel is examined.
        iSNDstreamhotroddatachunks(c, mem);
        c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.V0 = 0x80150000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S4 becomes 0x80150000 - 29612 = 0x80148C54, the base for both the pointer table (at
        // +1272) and the record array (S5 = S4 + 216).
        t0 = c.V0; c.S4 = c.V0 - 29612u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, -29612, c.S4, t0);
        t0 = c.S4; c.S5 = c.S4 + 216u; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 20, 216, c.S5, t0);
        // S3 = 0x90000000, added later to rebase two counters; adding it wraps, so it equals
        // subtracting 0x70000000.
        c.S3 = 0x90000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        t0 = c.S2; c.V0 = c.S2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, t0);
        while (true)
        {
            // Interrupts are polled once per loop pass, before the channel is read.
            Interrupts.Poll(c, mem);
            t0 = c.V0; t1 = c.S4; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, t0, t1);
            // S0 is the channel pointer taken from the word table at S4 + 1272, indexed by S2
            // times 4; a zero pointer skips all work for that index.
            c.S0 = mem.ReadU32(c.V0 + 1272u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 + 1272u, c.S0);
            if (c.S0 != 0u)
            {
                // Signed byte at +66 selects a 44-byte record; a negative value skips the update,
                // and only V1 is loaded.
                c.A0 = (uint)(sbyte)mem.ReadU8(c.S0 + 66u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if ((int)c.A0 < 0)
                {
                    c.V1 = 0x92490000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 0x92490000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // Shifts and adds build 44 times the index: 2a, 3a, 12a, 11a, 44a, then the
                    // record base S5 is added.
                    t0 = c.A0; c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, t0);
                    t0 = c.V0; t1 = c.A0; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t0, t1);
                    t0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t0);
                    t0 = c.V0; t1 = c.A0; c.V0 = t0 - t1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, t0, t1);
                    t0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t0);
                    t0 = c.V0; t1 = c.S5; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, t0, t1);
                    c.V0 = mem.ReadU32(c.V0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
                    t0 = c.V1; c.V1 = c.V1 | 9363u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)9363, c.V1, t0);
                    // Logical shift right by 12 keeps S1 nonnegative and below 2^20, so the signed
                    // divide that follows needs no negative case.
                    t0 = c.V0; c.S1 = c.V0 >> 12; if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 2, 12, c.S1, t0);
                    // A signed multiply-high by 0x92492493, adding S1, arithmetic shift by 4 and
                    // subtracting the sign gives S1 / 28. For example, S1 = 32 gives HI = -14,
                    // then 18, then 1.
                    c.LO = (uint)((int)c.S1 * (int)c.V1);
                    c.HI = (uint)((int)((long)((long)(int)c.S1 * (long)(int)c.V1) >> 32));
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 3, c.HI, c.LO, c.S1, c.V1, true);
                    c.A2 = mem.ReadU32(c.S0 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 28u, c.A2);
                    t0 = c.S1; c.V1 = (uint)((int)c.S1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 17, 31, c.V1, t0);
                    c.A3 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    t0 = c.A3; t1 = c.S1; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 17, c.V0, t0, t1);
                    t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t0);
                    t0 = c.V0; t1 = c.V1; c.S1 = t0 - t1; if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 2, 3, c.S1, t0, t1);
                    // 8q - q = 7q, then shifted by 2 gives 28q, so S1 is rounded down to a
                    // multiple of 28; 32 becomes 28.
                    t0 = c.S1; c.V0 = c.S1 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 3, c.V0, t0);
                    t0 = c.V0; t1 = c.S1; c.V0 = t0 - t1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 17, c.V0, t0, t1);
                    t0 = c.V0; c.S1 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 2, c.S1, t0);
                    // A2 becomes the forward distance from the old position at +28 to the new
                    // position S1. When S1 is below the old one it wraps by the length at +12:
                    // length 1000, old 980, new 28 gives 48.
                    t0 = c.S1; t1 = c.A2; c.V0 = ((int)t0 < (int)t1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 6, c.V0, t0, t1);
                    if (c.V0 == 0u)
                    {
                        t0 = c.S1; t1 = c.A2; c.A2 = t0 - t1; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 17, 6, c.A2, t0, t1);
                    }
                    else
                    {
                        c.V0 = mem.ReadU32(c.S0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                        t0 = c.S1; t1 = c.V0; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, t0, t1);
                        t0 = c.V0; t1 = c.A2; c.A2 = t0 - t1; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 2, 6, c.A2, t0, t1);
                    }
                    c.V0 = 0x70FF0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = mem.ReadU32(c.S0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 24u, c.A0);
                    t0 = c.V0; c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, t0);
                    // If the counter at +24 exceeds 0x70FFFFFF (signed), both +24 and +20 are
                    // lowered by 0x70000000. Their difference, used in the test below, is
                    // unchanged, and +24 stays away from signed overflow. The sum in the other
                    // branch is computed and left unused.
                    t0 = c.V0; t1 = c.A0; c.V0 = ((int)t0 < (int)t1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t0, t1);
                    if (c.V0 == 0u)
                    {
                        t0 = c.A0; t1 = c.S3; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 19, c.V0, t0, t1);
                    }
                    else
                    {
                        t0 = c.A0; t1 = c.S3; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 19, c.V0, t0, t1);
                        c.V1 = mem.ReadU32(c.S0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20u, c.V1);
                        mem.WriteU32(c.S0 + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
                        t0 = c.V1; t1 = c.S3; c.V1 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, t0, t1);
                        mem.WriteU32(c.S0 + 20u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 20u, c.V1);
                    }
                    // Arguments to the purge call: A0 = channel index, A1 = old position from +28,
                    // A2 = advance. The advance is also added to the counter at +24 first.
                    c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.V0 = mem.ReadU32(c.S0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
                    c.A1 = mem.ReadU32(c.S0 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 28u, c.A1);
                    t0 = c.V0; t1 = c.A2; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, t0, t1);
                    mem.WriteU32(c.S0 + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24u, c.V0);
                    c.RA = 0x80104AD0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    iSNDpacketpurgeframes(c, mem);
                    c.V0 = mem.ReadU32(c.S0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24u, c.V1);
                    c.A0 = mem.ReadU32(c.S0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16u, c.A0);
                    // When the +20 minus +24 gap drops below the threshold at +16, a refill is
                    // attempted. +28 takes the new position S1 on both paths.
                    t0 = c.V0; t1 = c.V1; c.V0 = t0 - t1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t0, t1);
                    t0 = c.V0; t1 = c.A0; c.V0 = ((int)t0 < (int)t1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, t0, t1);
                    if (c.V0 == 0u)
                    {
                        mem.WriteU32(c.S0 + 28u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 28u, c.S1);
                    }
                    else
                    {
                        mem.WriteU32(c.S0 + 28u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 28u, c.S1);
                        c.A0 = mem.ReadU32(c.S0 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 32u, c.A0);
                        c.RA = 0x80104AF8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Called with the word at +32; only a nonzero V0 result leads to a refill.
                        iSNDdmcomplete(c, mem);
                        if (c.V0 != 0u)
                        {
                            // Halfword at +58 plus one is wrapped by the count at +56: with 7 and
                            // 8, 8 becomes 0. That value goes to the fill call in A1, together
                            // with the channel index in A0.
                            c.A1 = mem.ReadU16(c.S0 + 58u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 58u, c.A1);
                            c.V1 = mem.ReadU16(c.S0 + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 56u, c.V1);
                            t0 = c.A1; c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, t0);
                            t0 = c.A1; t1 = c.V1; c.V0 = ((int)t0 < (int)t1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, t0, t1);
                            if (c.V0 == 0u)
                            {
                                t0 = c.A1; t1 = c.V1; c.A1 = t0 - t1; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, t0, t1);
                            }
                            c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                            c.RA = 0x80104B24u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            iSNDfillspuwithpackets(c, mem);
                        }
                    }
                }
            }
            // S2 is 1 after the first pass, so the loop exits at once and only table entry 0 is
            // processed.
            t0 = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, t0);
            if ((int)c.S2 > 0) break;
            t0 = c.S2; c.V0 = c.S2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, t0);
        }
        // Leaves S2 times 4 (4) in V0 before the saved registers and SP are restored.
        t0 = c.S2; c.V0 = c.S2 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 2, c.V0, t0);
        c.RA = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S5 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        t0 = c.SP; c.SP = c.SP + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, t0);
    }



    /// <summary>
    /// Runs the delegate in hook slot 2380 if one is installed, otherwise the `_Orig` body.
    /// </summary>
    [HookSlot(2380)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDplatformpacketoverhead(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2380u];
        if (hook != null) { hook(c, m); return; }
        iSNDplatformpacketoverhead_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDplatformpacketoverhead_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t0, t1;
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Reads the global word at 0x801247D4, the sole input; the result is returned in V0.
        c.V0 = mem.ReadU32(c.V0 + 18388u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18388u, c.V0);
        // Adding 4095 to negative values before the arithmetic shift by 12 makes the division by
        // 4096 round toward zero instead of downward.
        if ((int)c.V0 < 0)
        {
            t0 = c.V0; c.V0 = c.V0 + 4095u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4095, c.V0, t0);
        }
        t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 12); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, t0);
        // +3 then masking with 0xFFFFFFFC rounds the quotient up to a multiple of 4.
        t0 = c.V0; c.V0 = c.V0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, t0);
        c.V1 = 0xFFFFFFFCu; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        t0 = c.V0; t1 = c.V1; c.V0 = t0 & t1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
        // Doubles and adds 4176. For example, 0x5000 gives 5, then 8, then 16, then 4192; 0x2000
        // gives 2, then 4, then 8, then 4184.
        t0 = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t0);
        t0 = c.V0; c.V0 = c.V0 + 4176u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4176, c.V0, t0);
    }



    /// <summary>
    /// Runs the delegate in hook slot 2381 if one is installed, otherwise
    /// `iSNDplatformcalcdatarate_Orig`.
    /// </summary>
    [HookSlot(2381)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDplatformcalcdatarate(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2381u];
        if (hook != null) { hook(c, m); return; }
        iSNDplatformcalcdatarate_Orig(c, m);
    }

}
