/*
 * Guest routines run against a CpuContext register file and PSMemory. One sums a per-entry length
 * over a count returned by func_801010DC and passes the total to iSPCH_ConvertTime. Another fills
 * a caller's byte array with entry indices drawn at random, weighted by one byte per entry, and
 * then appends the zero-weight indices in order. Each body lowers SP, stores the callee-saved
 * registers and RA it uses, and reloads them before raising SP by the same amount, so those
 * registers come back unchanged. Each guest register step is followed by a PgxpCpu call, made only
 * when Pgxp.CpuTracking is on, that replays the same step by MIPS register number. The hook-slot
 * entry points let a registered delegate run in place of an _Orig body.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

public static partial class nfs4_nfs4
{
/// <summary>
/// Leaves in V0 whatever iSPCH_ConvertTime produces for the summed length. S3 holds the count, S2
/// the running sum, S1 the index and S0 the current 12-byte entry pointer, and all four are
/// reloaded from the 40-byte frame before returning.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void iSPCH_SentenceLength_Orig(CpuContext c, IMemory m)
{
    PSMemory ps = (PSMemory)m;
    uint t0; uint t1; uint t2;
    t2 = c.SP;
    c.SP = c.SP - 40;
    // In the tracking calls 29 is SP, 31 is RA, 16–19 are S0–S3, 2 is V0 and 4 is A0, following
    // standard MIPS register numbering.
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, t2); }
    ps.WriteU32(c.SP + 24, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
    // S2 is cleared before the count is known, so both the empty path and the loop start from a
    // total of 0.
    c.S2 = 0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
    ps.WriteU32(c.SP + 32, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
    ps.WriteU32(c.SP + 28, c.S3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
    ps.WriteU32(c.SP + 20, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
    ps.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
    // RA is set to the guest address just after the call site, so the callee's own prolog saves a
    // return address that matches guest code.
    c.RA = 0x801016EC;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_801010DC(c, m);
    c.S3 = c.V0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
    // The count is compared as signed, so zero or a negative value skips the loop and leaves the
    // total at 0; a V0 of 0xFFFFFFFF is read as -1 and takes this path.
    if ((int)c.S3 <= 0)
    {
        c.S1 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
    }
    else
    {
        c.S1 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
        c.V0 = 0x80150000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        t1 = c.V0;
        // 0x80150000 - 26592 gives 0x80149820, the first entry; each later entry starts 12 bytes
        // after the previous one.
        c.S0 = c.V0 - 26592;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, -26592, c.S0, t1); }
        while (true)
        {
            // Polling once per pass lets pending interrupts be serviced while the guest loop runs.
            Interrupts.Poll(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x80101708;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // iSPCH_SampleLength gets the entry pointer in A0, and its V0 is added to the total;
            // with a count of 3 and lengths 10, 20 and 5 the total reaches 35.
            iSPCH_SampleLength(c, m);
            t0 = c.S2;
            t1 = c.V0;
            c.S2 = t0 + t1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 18, 2, c.S2, t0, t1); }
            t1 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, t1); }
            t0 = c.S1;
            t1 = c.S3;
            // The loop exits once the incremented index is no longer below the count, so exactly
            // count entries are summed.
            c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 19, c.V0, t0, t1); }
            if (c.V0 == 0)
            {
                break;
            }
            t0 = c.S0;
            c.S0 = c.S0 + 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 12, c.S0, t0); }
        }
        // S0 is reloaded from the frame below, so this last advance has no effect outside the
        // routine.
        t0 = c.S0;
        c.S0 = c.S0 + 12;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 12, c.S0, t0); }
    }
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
    c.RA = 0x80101724;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // V0 is not written after this call, so the converted value is what the caller receives.
    iSPCH_ConvertTime(c, m);
    c.RA = ps.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
    c.S3 = ps.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
    c.S2 = ps.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
    c.S1 = ps.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
    c.S0 = ps.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
    t2 = c.SP;
    c.SP = c.SP + 40;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, t2); }
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HookSlot(2323)]
public static void iSPCH_OrderSentences(CpuContext c, IMemory m)
{
    // A non-null delegate in slot 2323 replaces the body entirely, and iSPCH_OrderSentences_Orig
    // does not run.
    var __hook = __HookSlots[2323];
    if (__hook != null) { __hook(c, m); return; }
    iSPCH_OrderSentences_Orig(c, m);
}

/// <summary>
/// A0 points at a structure whose byte at offset 6 is the entry count and whose address plus 12 is
/// passed on to iSPCH_GetOffset16_80100760. A1 is the output byte array. The 152-byte frame keeps
/// S0–S6 and RA at offsets 120–148 and a byte buffer of weights starting at SP+16.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void iSPCH_OrderSentences_Orig(CpuContext c, IMemory m)
{
    PSMemory ps = (PSMemory)m;
    uint t0; uint t1; uint t2;
    t2 = c.SP;
    c.SP = c.SP - 152;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -152, c.SP, t2); }
    ps.WriteU32(c.SP + 140, c.S5);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 140, c.S5); }
    c.S5 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 4, c.S5); }
    ps.WriteU32(c.SP + 144, c.S6);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 144, c.S6); }
    c.S6 = c.A1;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 5, c.S6); }
    ps.WriteU32(c.SP + 128, c.S2);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 128, c.S2); }
    c.S2 = 0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
    ps.WriteU32(c.SP + 148, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 148, c.RA); }
    ps.WriteU32(c.SP + 136, c.S4);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 136, c.S4); }
    ps.WriteU32(c.SP + 132, c.S3);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 132, c.S3); }
    ps.WriteU32(c.SP + 124, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 124, c.S1); }
    ps.WriteU32(c.SP + 120, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 120, c.S0); }
    // The count is read as an unsigned byte, so it lies in 0–255; a count of zero skips the copy
    // loop, and with the total left at 0 also skips the draw and final loops.
    c.S3 = ps.ReadU8(c.S5 + 6);
    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(19); }
    if (c.S3 == 0)
    {
        c.S0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 18, c.S0); }
    }
    else
    {
        c.S0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 18, c.S0); }
        t1 = c.SP;
        c.S1 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, 16, c.S1, t1); }
        // A0 has to be set to the structure again before each call, because the returned pointer
        // is moved into A0 right after the call.
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        while (true)
        {
            Interrupts.Poll(c, m);
            t0 = c.S5;
            c.A1 = c.S5 + 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 21, 12, c.A1, t0); }
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            c.RA = 0x80101794;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Called with A0 set to the structure, A1 to the structure plus 12 and A2 to index i;
            // the byte at the returned address is the weight of entry i.
            iSPCH_GetOffset16_80100760(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            c.V1 = ps.ReadU8(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            t0 = c.S1;
            t1 = c.S0;
            c.V0 = t0 + t1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 16, c.V0, t0, t1); }
            // The weight is copied into buf[i] and also added to S2, which becomes the total
            // weight for the draw loop.
            ps.WriteU8(c.V0, (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.V1); }
            c.V0 = ps.ReadU8(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            t1 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, t1); }
            t0 = c.S2;
            t1 = c.V0;
            c.S2 = t0 + t1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 18, 2, c.S2, t0, t1); }
            t0 = c.S0;
            t1 = c.S3;
            c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 19, c.V0, t0, t1); }
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        }
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
    }
    // A total weight of zero or less skips drawing; S1, the write position in the output array,
    // then stays 0 for the final loop.
    if ((int)c.S2 <= 0)
    {
        c.S1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
    }
    else
    {
        c.S1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        t1 = c.SP;
        c.S4 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 29, 16, c.S4, t1); }
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            c.RA = 0x801017D0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // iSPCH_Rand gets the remaining total in A0, and its V0 is the draw that is walked
            // down the weights.
            iSPCH_Rand(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            bool picked = false;
            if (c.S3 == 0)
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            }
            else
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                t0 = c.S4;
                t1 = c.S0;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 16, c.V0, t0, t1); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = ps.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    t0 = c.V1;
                    t1 = c.V0;
                    // Subtracting each buf[j] in turn finds the first j whose running weight sum
                    // exceeds the draw. For weights 2, 0, 3 and a draw of 3, the value goes 1,
                    // then 1, then -2, so index 2 is picked.
                    c.V1 = t0 - t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, t0, t1); }
                    // A zero weight never changes the sign, so a zero-weight entry is picked here
                    // only if the draw is already negative when the walk reaches it.
                    if ((int)c.V1 < 0)
                    {
                        t0 = c.S6;
                        t1 = c.S1;
                        c.V0 = t0 + t1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 17, c.V0, t0, t1); }
                        picked = true;
                        break;
                    }
                    t0 = c.S6;
                    t1 = c.S1;
                    c.V0 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 17, c.V0, t0, t1); }
                    t1 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, t1); }
                    t0 = c.S0;
                    t1 = c.S3;
                    c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 19, c.V0, t0, t1); }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    t0 = c.S4;
                    t1 = c.S0;
                    c.V0 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 16, c.V0, t0, t1); }
                }
                // If no weight drove the draw below zero, j is left equal to the count, and that
                // value is the one written.
                if (!picked)
                {
                    t0 = c.S4;
                    t1 = c.S0;
                    c.V0 = t0 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 16, c.V0, t0, t1); }
                }
            }
            if (!picked)
            {
                t0 = c.S6;
                t1 = c.S1;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 17, c.V0, t0, t1); }
            }
            // The chosen index is written to out[S1], and S1 then moves on one slot.
            ps.WriteU8(c.V0, (byte)c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.S0); }
            t0 = c.S4;
            t1 = c.S0;
            c.V0 = t0 + t1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 16, c.V0, t0, t1); }
            c.V1 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            t1 = c.S1;
            c.S1 = c.S1 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, t1); }
            t0 = c.S2;
            t1 = c.V1;
            // Taking the chosen weight off the total keeps the next draw's range in line with the
            // weights still in play; in the example, 5 - 3 leaves 2.
            c.S2 = t0 - t1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(18, 18, 3, c.S2, t0, t1); }
            if ((int)c.S2 <= 0)
            {
                break;
            }
            // Clearing buf[j] removes the entry's weight from the walk in later passes.
            ps.WriteU8(c.V0, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0u); }
        }
        // The entry chosen on the last pass is cleared after the loop exits as well.
        ps.WriteU8(c.V0, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0u); }
    }
    if (c.S3 == 0)
    {
        c.S0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
    }
    else
    {
        // This pass calls iSPCH_GetOffset16_80100760 again for each index and reads the weight
        // from guest memory, not from the cleared buffer. Every index whose weight is zero is
        // appended after the drawn ones, in ascending order. With weights 2, 0, 3 and draws
        // picking 2 and then 0, the output becomes 2, 0, 1.
        c.S0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        while (true)
        {
            Interrupts.Poll(c, m);
            t0 = c.S5;
            c.A1 = c.S5 + 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 21, 12, c.A1, t0); }
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 16, c.A2); }
            c.RA = 0x8010183C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            iSPCH_GetOffset16_80100760(c, m);
            c.V0 = ps.ReadU8(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // Entries with a non-zero weight were already handled by drawing, so only the write
            // position is computed here and nothing is stored.
            if (c.V0 != 0)
            {
                t0 = c.S6;
                t1 = c.S1;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 17, c.V0, t0, t1); }
            }
            else
            {
                t0 = c.S6;
                t1 = c.S1;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 17, c.V0, t0, t1); }
                ps.WriteU8(c.V0, (byte)c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.S0); }
                t1 = c.S1;
                c.S1 = c.S1 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, t1); }
            }
            t1 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, t1); }
            t0 = c.S0;
            t1 = c.S3;
            c.V0 = (uint)((int)t0 < (int)t1 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 19, c.V0, t0, t1); }
            if (c.V0 == 0)
            {
                break;
            }
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
        }
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
    }
    // The saved registers are reloaded from the same offsets used by the prolog before SP is
    // raised by 152.
    c.RA = ps.ReadU32(c.SP + 148);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 148, c.RA); }
    c.S6 = ps.ReadU32(c.SP + 144);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 144, c.S6); }
    c.S5 = ps.ReadU32(c.SP + 140);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 140, c.S5); }
    c.S4 = ps.ReadU32(c.SP + 136);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 136, c.S4); }
    c.S3 = ps.ReadU32(c.SP + 132);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 132, c.S3); }
    c.S2 = ps.ReadU32(c.SP + 128);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 128, c.S2); }
    c.S1 = ps.ReadU32(c.SP + 124);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 124, c.S1); }
    c.S0 = ps.ReadU32(c.SP + 120);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 120, c.S0); }
    t2 = c.SP;
    c.SP = c.SP + 152;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 152, c.SP, t2); }
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[HookSlot(2324)]
public static void iSPCH_RepeatEvent(CpuContext c, IMemory m)
{
    // Slot 2324 works the same way: a registered delegate runs instead of iSPCH_RepeatEvent_Orig
    // and returns at once.
    var __hook = __HookSlots[2324];
    if (__hook != null) { __hook(c, m); return; }
    iSPCH_RepeatEvent_Orig(c, m);
}
}
