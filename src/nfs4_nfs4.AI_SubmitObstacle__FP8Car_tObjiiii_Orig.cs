/*
 * Takes two lane indices and marks which of three lanes (the car's own lane and the lanes on each
 * side) lie between them. It then adds a value into a global table of three words, one word per
 * lane. Both indices come from AIWorld_LaneIndex, called with the fifth argument paired first with
 * the third argument and then with the fourth. All work runs on an emulated CPU context: arguments
 * arrive in A0–A3 plus a fifth word on the stack, and callee-saved registers are spilled to the
 * stack frame and restored from it. When CpuTracking is set, each register operation is mirrored
 * to PgxpCpu. A separate honking entry point lets a hook registered in slot 61 replace its
 * original routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Keeps the car pointer in S1, the value to add in S2, and the third and fourth arguments in
    /// S3 and S4. It restores S0–S4, RA and SP before returning, so callers see those registers
    /// unchanged. No result is set up in V0 for callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AI_SubmitObstacle__FP8Car_tObjiiii_Orig(CpuContext c, IMemory m)
    {
        var rdram = (PSMemory)m;
        uint sp = c.SP;
        // The 56-byte frame holds three local slots at SP+16, SP+20 and SP+24, plus the saved
        // S0–S4 and RA at SP+32 through SP+52.
        c.SP = c.SP - 56u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, sp);
        rdram.WriteU32(c.SP + 36u, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        c.S1 = c.A0;
        if (CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        rdram.WriteU32(c.SP + 40u, c.S2);
        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        c.S2 = c.A1;
        if (CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        rdram.WriteU32(c.SP + 44u, c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
        c.S3 = c.A2;
        if (CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        rdram.WriteU32(c.SP + 48u, c.S4);
        if (CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
        c.S4 = c.A3;
        if (CpuTracking) PgxpCpu.Move(20, 7, c.S4);
        uint @as = c.SP;
        c.A0 = c.SP + 16u;
        if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, @as);
        c.A1 = 0u;
        if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        rdram.WriteU32(c.SP + 32u, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        // The fifth argument sits in the caller's outgoing-argument area at the old SP+16, which
        // is 56+16 = 72 above the new SP.
        c.S0 = rdram.ReadU32(c.SP + 72u);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 72u, c.S0);
        rdram.WriteU32(c.SP + 52u, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 52u, c.RA);
        c.A2 = 12u;
        if (CpuTracking) PgxpCpu.Const(6, c.A2);
        // RA is set to a guest return address before each call, so the callee sees the expected
        // link register; control actually comes back through the C# call.
        c.RA = 2147852820u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // memset(SP+16, 0, 12) zeroes the three local slots, so any lane not marked below adds
        // zero to the global table.
        memset(c, m);
        c.A1 = c.S3;
        if (CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A0 = c.S0;
        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147852832u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        AIWorld_LaneIndex__Fii(c, m);
        c.A0 = c.S0;
        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S4;
        if (CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.S0 = c.V0;
        if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 2147852848u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        AIWorld_LaneIndex__Fii(c, m);
        c.A0 = c.V0;
        if (CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        uint by = c.A0;
        // This is an unsigned test, so a negative index wraps to a large value; only indices 0 to
        // 13 pass. If either index fails, nothing is written and the code goes straight to the
        // epilogue.
        c.V0 = c.A0 < 14u ? 1u : 0u;
        if (CpuTracking) PgxpCpu.Sltiu(2, 4, 14, c.V0, by);
        uint @do;
        uint @if;
        uint @in;
        uint @is;
        uint on;
        uint @or;
        uint acc;
        uint @add;
        uint @and;
        uint cue;
        uint dir;
        uint emm;
        uint emn;
        uint emo;
        uint emp;
        uint emq;
        uint emr;
        uint ems;
        uint emt;
        uint emu;
        uint emv;
        uint emw;
        uint emx;
        uint emy;
        uint emz;
        uint ena;
        uint enb;
        uint enc;
        uint end;
        uint ene;
        uint enf;
        uint eng;
        uint enh;
        uint eni;
        uint enj;
        uint enk;
        uint enl;
        uint enm;
        uint enn;
        if (c.V0 == 0u)
        {
            @do = c.S0;
            // The result is unused; this path only restores registers.
            c.V0 = c.S0 < 14u ? 1u : 0u;
            if (CpuTracking) PgxpCpu.Sltiu(2, 16, 14, c.V0, @do);
        }
        else
        {
            @if = c.S0;
            c.V0 = c.S0 < 14u ? 1u : 0u;
            if (CpuTracking) PgxpCpu.Sltiu(2, 16, 14, c.V0, @if);
            if (c.V0 != 0u)
            {
                // The word at offset 1732 of the car is L. The next three blocks test L-1, L and
                // L+1 against the span from the first index a to the second index b, using signed
                // compares.
                c.V0 = rdram.ReadU32(c.S1 + 1732u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1732u, c.V0);
                @in = c.V0;
                c.V1 = c.V0 - 1u;
                if (CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, @in);
                @is = c.V1;
                on = c.S0;
                c.V0 = (int)@is < (int)on ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, @is, on);
                // When L-1 < a, the compare against b is computed but discarded, and slot 0 stays
                // zero.
                if (c.V0 != 0u)
                {
                    @or = c.A0;
                    acc = c.V1;
                    c.V0 = (int)@or < (int)acc ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, @or, acc);
                }
                else
                {
                    @add = c.A0;
                    @and = c.V1;
                    c.V0 = (int)@add < (int)@and ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, @add, @and);
                    // Slot 0 receives S2 only when a <= L-1 <= b. Example: with a=3 and b=5, L=4
                    // marks all three slots. L=6 marks only slot 0, because L-1=5 is in range
                    // while 6 and 7 exceed b.
                    if (c.V0 == 0u)
                    {
                        rdram.WriteU32(c.SP + 16u, c.S2);
                        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 16u, c.S2);
                    }
                }
                // Offset 1732 is read again because V0 and V1 were reused by the previous block.
                c.V1 = rdram.ReadU32(c.S1 + 1732u);
                if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 1732u, c.V1);
                cue = c.V1;
                dir = c.S0;
                c.V0 = (int)cue < (int)dir ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, cue, dir);
                if (c.V0 != 0u)
                {
                    emm = c.A0;
                    emn = c.V1;
                    c.V0 = (int)emm < (int)emn ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, emm, emn);
                }
                else
                {
                    emo = c.A0;
                    emp = c.V1;
                    c.V0 = (int)emo < (int)emp ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, emo, emp);
                    // Same rule as for slot 0: slot 1 receives S2 only when a <= L <= b.
                    if (c.V0 == 0u)
                    {
                        rdram.WriteU32(c.SP + 20u, c.S2);
                        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                    }
                }
                c.V0 = rdram.ReadU32(c.S1 + 1732u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1732u, c.V0);
                emq = c.V0;
                c.V1 = c.V0 + 1u;
                if (CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, emq);
                emr = c.V1;
                ems = c.S0;
                c.V0 = (int)emr < (int)ems ? 1u : 0u;
                if (CpuTracking) PgxpCpu.Slt(2, 3, 16, c.V0, emr, ems);
                if (c.V0 != 0u)
                {
                    emt = c.A0;
                    emu = c.V1;
                    c.V0 = (int)emt < (int)emu ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, emt, emu);
                }
                else
                {
                    emv = c.A0;
                    emw = c.V1;
                    c.V0 = (int)emv < (int)emw ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, emv, emw);
                    if (c.V0 == 0u)
                    {
                        // Slot 2 receives S2 only when a <= L+1 <= b.
                        rdram.WriteU32(c.SP + 24u, c.S2);
                        if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
                    }
                }
                // The tie-break below runs only when all three slots are nonzero. If S2 is zero,
                // no slot ever becomes nonzero and the table is left unchanged.
                c.V0 = rdram.ReadU32(c.SP + 16u);
                if (CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                if (c.V0 == 0u)
                {
                    c.V1 = 2148597760u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 2148597760u;
                    if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = rdram.ReadU32(c.SP + 20u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.SP + 20u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = rdram.ReadU32(c.SP + 24u);
                        if (CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                        if (c.V0 != 0u)
                        {
                            // The word at offset 1396 of the car is subtracted from the third and
                            // fourth arguments to give differences d3 and d4.
                            c.V0 = rdram.ReadU32(c.S1 + 1396u);
                            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1396u, c.V0);
                            emx = c.V0;
                            emy = c.S3;
                            c.V1 = emx - emy;
                            if (CpuTracking) PgxpCpu.Sub(3, 2, 19, c.V1, emx, emy);
                            emz = c.V0;
                            ena = c.S4;
                            c.V0 = emz - ena;
                            if (CpuTracking) PgxpCpu.Sub(2, 2, 20, c.V0, emz, ena);
                            // A negative difference is negated so that the compare below works on
                            // magnitudes.
                            if ((int)c.V1 < 0)
                            {
                                enb = 0u;
                                enc = c.V1;
                                c.V1 = enb - enc;
                                if (CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, enb, enc);
                            }
                            if ((int)c.V0 < 0)
                            {
                                end = 0u;
                                ene = c.V0;
                                c.V0 = end - ene;
                                if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, end, ene);
                            }
                            enf = c.V1;
                            eng = c.V0;
                            c.V1 = (int)enf < (int)eng ? 1u : 0u;
                            if (CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, enf, eng);
                            // If d3 < d4, slot 0 is cleared; otherwise (ties included) slot 2 is
                            // cleared, so two adjacent slots stay set. Example: field 100 with
                            // arguments 90 and 130 gives d3=10 and d4=30, so slot 0 is cleared and
                            // slots 1 and 2 are kept.
                            if (c.V1 != 0u)
                            {
                                rdram.WriteU32(c.SP + 16u, 0u);
                                if (CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                            }
                            else
                            {
                                rdram.WriteU32(c.SP + 24u, 0u);
                                if (CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
                            }
                            c.V1 = 2148597760u;
                            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                        }
                    }
                }
                // The three words starting at V1-9920 form the global table. Each local slot is
                // added to the matching word using wrapping 32-bit addition.
                c.V0 = rdram.ReadU32(c.V1 - 9920u);
                if (CpuTracking) PgxpCpu.Lw(2, c.V1 - 9920u, c.V0);
                c.A0 = rdram.ReadU32(c.SP + 16u);
                if (CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                c.A1 = rdram.ReadU32(c.SP + 20u);
                if (CpuTracking) PgxpCpu.Lw(5, c.SP + 20u, c.A1);
                c.A2 = rdram.ReadU32(c.SP + 24u);
                if (CpuTracking) PgxpCpu.Lw(6, c.SP + 24u, c.A2);
                enh = c.V0;
                eni = c.A0;
                c.V0 = enh + eni;
                if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, enh, eni);
                rdram.WriteU32(c.V1 - 9920u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.V1 - 9920u, c.V0);
                enj = c.V1;
                // V1 is rebased to the start of the table so that words 1 and 2 are reached at +4
                // and +8.
                c.V1 = c.V1 - 9920u;
                if (CpuTracking) PgxpCpu.Addi(3, 3, -9920, c.V1, enj);
                c.V0 = rdram.ReadU32(c.V1 + 4u);
                if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                c.A0 = rdram.ReadU32(c.V1 + 8u);
                if (CpuTracking) PgxpCpu.Lw(4, c.V1 + 8u, c.A0);
                enk = c.V0;
                enl = c.A1;
                c.V0 = enk + enl;
                if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, enk, enl);
                enm = c.A0;
                enn = c.A2;
                c.A0 = enm + enn;
                if (CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, enm, enn);
                rdram.WriteU32(c.V1 + 4u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
                rdram.WriteU32(c.V1 + 8u, c.A0);
                if (CpuTracking) PgxpCpu.Sw(4, c.V1 + 8u, c.A0);
            }
        }
        // The epilogue runs on every path, including when an index fails the range check, and
        // restores RA and S0–S4 from the frame.
        c.RA = rdram.ReadU32(c.SP + 52u);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 52u, c.RA);
        c.S4 = rdram.ReadU32(c.SP + 48u);
        if (CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
        c.S3 = rdram.ReadU32(c.SP + 44u);
        if (CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        c.S2 = rdram.ReadU32(c.SP + 40u);
        if (CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = rdram.ReadU32(c.SP + 36u);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = rdram.ReadU32(c.SP + 32u);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        uint eno = c.SP;
        c.SP = c.SP + 56u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, eno);
    }

    /// <summary>
    /// Dispatches through hook slot 61. A non-null entry replaces the original routine completely
    /// and the original is not called afterwards; otherwise the original runs with the same context
    /// and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(61)]
    public static void AI_HandleTrafficHonking__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // The slot is read on each call, so a hook installed or removed between calls takes effect
        // on the next call.
        var hook = __HookSlots[61];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        AI_HandleTrafficHonking__FP8Car_tObj_Orig(c, m);
    }

}
