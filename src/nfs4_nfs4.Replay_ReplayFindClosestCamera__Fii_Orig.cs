/*
 * Finds, for the index passed in A0 and the position passed in A1, the entry of a table with a
 * 32-byte stride whose span to the following entry holds A1, on a circular range whose length is
 * read from memory. It then stores that entry's index and passes the entry to one of two camera
 * routines. The main method works on the emulated MIPS register file in CpuContext and on
 * PSMemory. It walks the table with T2 as a cursor, T6 as the current index and A2 as the next
 * index. ReadSlotPosition fetches the next entry's signed halfword at offset 30, wrapping to entry
 * 0 past the last entry. When Pgxp.CpuTracking is set, every register and memory step is mirrored
 * to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes A0 as a record index and A1 as a position, and returns nothing in registers; its
    /// results are the memory writes and the camera call. RA is saved in its stack slot because the
    /// callees overwrite it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Replay_ReplayFindClosestCamera__Fii_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint prev, lhs, rhs;
        prev = c.SP;
        // Reserves a 24-byte frame, of which only the word at SP+16, holding RA, is used.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, prev);
        // T8 keeps the caller's A0 because A0 is reused as scratch inside the loop and reloaded as
        // the callee argument at the end.
        c.T8 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(24, 4, c.T8);
        // T7 holds the chosen index. It stays 0 when the table is empty or no entry passes the
        // test, so entry 0 is the fallback.
        c.T7 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(15, 0, c.T7);
        c.T6 = c.T7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(14, 15, c.T6);
        // A3 stays the fixed table base for the whole loop, while T2 advances one entry per
        // iteration.
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.A3 = c.V0 - 4460;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -4460, c.A3, prev);
        c.T2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(10, 7, c.T2);
        c.T0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        // T0 is the length L of the circular range, used to wrap differences.
        c.T0 = mem.ReadU32(c.T0 - 9540);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 9540, c.T0);
        // T5 is the entry count and bounds the loop signed.
        c.T5 = mem.ReadU32(c.GP + 3736);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.GP + 3736, c.T5);
        // A2 is the index of the successor entry and is kept equal to T6 + 1.
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        prev = c.T0;
        // T1 = L / 2 rounded toward zero: the sign bit is added before the arithmetic shift. For
        // example, L = 7 gives 3, and L = -7 gives (-7 + 1) >> 1 = -3.
        c.V0 = c.T0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 31, c.V0, prev);
        lhs = c.T0; rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs);
        lhs = c.A2; rhs = c.V0;
        c.T1 = unchecked((uint)((int)rhs >> (int)(lhs & 31)));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 2, unchecked((int)lhs & 31), c.T1, rhs);
        while (true) {
            // Polls pending interrupts once per iteration, before the bound check.
            Interrupts.Poll(c, m);
            lhs = c.T6; rhs = c.T5;
            // The loop ends without a match once T6 >= T5 (signed); a count of zero or less skips
            // it entirely.
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 14, 13, c.V0, lhs, rhs);
            if (c.V0 == 0) break;
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // d = A1 minus the current entry's signed halfword at offset 30.
            c.V0 = (uint)(short)mem.ReadU16(c.T2 + 30);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2 + 30, c.V0);
            lhs = c.A1; rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 2, c.V1, lhs, rhs);
            lhs = c.T1; rhs = c.V1;
            // This branch and the next yield T4 = |L - d| when d > L/2, and |d| otherwise. With L
            // = 1000, A1 = 950 and a value of 50, d = 900, so T4 = 100. With A1 = 50 and a value
            // of 950, d = -900, which is not above 500, so T4 = 900.
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 3, c.V0, lhs, rhs);
            bool ahead;
            if (c.V0 != 0) {
                lhs = c.T0; rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 3, c.V0, lhs, rhs);
                ahead = (int)c.V0 > 0;
            } else {
                lhs = c.T0; rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 3, c.V0, lhs, rhs);
                ahead = (int)c.V1 > 0;
            }
            if (ahead) {
                c.V0 = (uint)(short)mem.ReadU16(c.T2 + 30);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2 + 30, c.V0);
                lhs = c.A1; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
                c.T4 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(12, 2, c.T4);
                lhs = c.T1; rhs = c.T4;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 12, c.V0, lhs, rhs);
                if (c.V0 == 0) {
                    // V1 = (A2 < T5) is set on every path because ReadSlotPosition and the inline
                    // reads below use it to choose between entry A2 and entry 0.
                    lhs = c.A2; rhs = c.T5;
                    c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 6, 13, c.V1, lhs, rhs);
                } else {
                    lhs = c.A2; rhs = c.T5;
                    c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 6, 13, c.V1, lhs, rhs);
                    // d exceeded L/2 and L - d is positive, so the distance is L - d.
                    lhs = c.T0; rhs = c.T4;
                    c.T4 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 8, 12, c.T4, lhs, rhs);
                }
            } else {
                c.A0 = (uint)(short)mem.ReadU16(c.T2 + 30);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T2 + 30, c.A0);
                lhs = c.A1; rhs = c.A0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 4, c.V1, lhs, rhs);
                lhs = c.T1; rhs = c.V1;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 3, c.V0, lhs, rhs);
                // d > L/2 but L - d <= 0, so T4 = d - L; otherwise d <= 0 and T4 = -d.
                if (c.V0 != 0) {
                    lhs = c.V1; rhs = c.T0;
                    c.T4 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 3, 8, c.T4, lhs, rhs);
                } else {
                    lhs = c.V1; rhs = c.T0;
                    c.T4 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 3, 8, c.T4, lhs, rhs);
                    lhs = c.A0; rhs = c.A1;
                    c.T4 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(12, 4, 5, c.T4, lhs, rhs);
                }
                lhs = c.A2; rhs = c.T5;
                c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 6, 13, c.V1, lhs, rhs);
            }
            // From here the same four-case distance is built between A1 and the successor entry,
            // giving T3.
            ReadSlotPosition(c, mem);
            lhs = c.A1; rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
            lhs = c.T1; rhs = c.V0;
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
            bool nearSide;
            if (c.V0 != 0) {
                ReadSlotPosition(c, mem);
                lhs = c.A1; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
                lhs = c.T0; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, lhs, rhs);
                nearSide = (int)c.V0 > 0;
                lhs = c.A2; rhs = c.T5;
                c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 6, 13, c.V1, lhs, rhs);
                // V0 is cleared here because the else path at 188 uses it as the zero offset for
                // an inline copy of ReadSlotPosition.
                if (!nearSide) {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
            } else {
                ReadSlotPosition(c, mem);
                lhs = c.A1; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
                nearSide = (int)c.V0 > 0;
                lhs = c.A2; rhs = c.T5;
                c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 6, 13, c.V1, lhs, rhs);
                if (!nearSide) {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
            }
            if (nearSide) {
                // d = A1 - h_next does not exceed L/2, or L - d is positive; T3 becomes L - d when
                // d > L/2, and d otherwise.
                ReadSlotPosition(c, mem);
                lhs = c.A1; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
                lhs = c.T1; rhs = c.V0;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
                if (c.V0 != 0) {
                    ReadSlotPosition(c, mem);
                    lhs = c.A1; rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
                    lhs = c.T0; rhs = c.V0;
                    c.T3 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 8, 2, c.T3, lhs, rhs);
                } else {
                    ReadSlotPosition(c, mem);
                    lhs = c.A1; rhs = c.V0;
                    c.T3 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 5, 2, c.T3, lhs, rhs);
                }
            } else {
                // V0 is 0 on this path, so this adds the optional A2 * 32 and reads the
                // successor's halfword, as ReadSlotPosition does.
                lhs = c.A3; rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, lhs, rhs);
                if (c.V1 != 0) {
                    prev = c.A2;
                    c.V0 = c.A2 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, prev);
                    lhs = c.A3; rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, lhs, rhs);
                }
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 30);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 30, c.V0);
                lhs = c.A1; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
                lhs = c.T1; rhs = c.V0;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
                // d > L/2 with L - d <= 0 gives T3 = d - L; otherwise T3 = h_next - A1.
                if (c.V0 != 0) {
                    ReadSlotPosition(c, mem);
                    lhs = c.A1; rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
                    lhs = c.V0; rhs = c.T0;
                    c.T3 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 2, 8, c.T3, lhs, rhs);
                } else {
                    ReadSlotPosition(c, mem);
                    lhs = c.V0; rhs = c.A1;
                    c.T3 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 2, 5, c.T3, lhs, rhs);
                }
            }
            // A0 now holds the current entry's value, and the same distance rule is applied
            // between it and the successor, leaving the span in V1.
            c.A0 = (uint)(short)mem.ReadU16(c.T2 + 30);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T2 + 30, c.A0);
            lhs = c.A2; rhs = c.T5;
            c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 6, 13, c.V1, lhs, rhs);
            ReadSlotPosition(c, mem);
            lhs = c.A0; rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
            lhs = c.T1; rhs = c.V0;
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
            bool forward;
            if (c.V0 != 0) {
                ReadSlotPosition(c, mem);
                lhs = c.A0; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                lhs = c.T0; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, lhs, rhs);
                forward = (int)c.V0 > 0;
            } else {
                ReadSlotPosition(c, mem);
                lhs = c.A0; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                forward = (int)c.V0 > 0;
            }
            // V0 is zeroed for the inline successor read on the not-forward path at 281.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.T2 + 30);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T2 + 30, c.A0);
            lhs = c.A2; rhs = c.T5;
            c.V1 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 6, 13, c.V1, lhs, rhs);
            if (forward) {
                ReadSlotPosition(c, mem);
                lhs = c.A0; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                lhs = c.T1; rhs = c.V0;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
                // The span is L - d when d > L/2, and d otherwise.
                if (c.V0 != 0) {
                    ReadSlotPosition(c, mem);
                    lhs = c.A0; rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                    lhs = c.T0; rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 2, c.V1, lhs, rhs);
                } else {
                    ReadSlotPosition(c, mem);
                    lhs = c.A0; rhs = c.V0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, lhs, rhs);
                }
            } else {
                lhs = c.A3; rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, lhs, rhs);
                if (c.V1 != 0) {
                    prev = c.A2;
                    c.V0 = c.A2 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, prev);
                    lhs = c.A3; rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, lhs, rhs);
                }
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 30);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 30, c.V0);
                lhs = c.A0; rhs = c.V0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                lhs = c.T1; rhs = c.V0;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, lhs, rhs);
                // d > L/2 with L - d <= 0 gives V1 = d - L; otherwise V1 = h_next - h_i.
                if (c.V0 != 0) {
                    ReadSlotPosition(c, mem);
                    lhs = c.A0; rhs = c.V0;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                    lhs = c.V0; rhs = c.T0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 8, c.V1, lhs, rhs);
                } else {
                    ReadSlotPosition(c, mem);
                    lhs = c.V0; rhs = c.A0;
                    c.V1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 4, c.V1, lhs, rhs);
                }
            }
            // Accepts entry T6 when span >= T4 + T3, meaning A1 lies between the entry and its
            // successor. With L = 1000, A1 = 950, h_i = 900 and h_next = 50: T4 = 50, T3 = 100 and
            // the span is 150, so 150 is not less than 150 and the entry is chosen. With A1 = 300,
            // the distances are 600 and 250, so the search moves on.
            lhs = c.T4; rhs = c.T3;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 11, c.V0, lhs, rhs);
            lhs = c.V1; rhs = c.V0;
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);
            prev = c.T2;
            // The cursor advances before the test, so it also moves on the accepting pass; T2 is
            // not read after the loop.
            c.T2 = c.T2 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 32, c.T2, prev);
            if (c.V0 == 0) {
                c.T7 = c.T6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(15, 14, c.T7);
                break;
            }
            // A2 and T6 advance together, keeping A2 one ahead of T6.
            prev = c.A2;
            c.A2 = c.A2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
            prev = c.T6;
            c.T6 = c.T6 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 1, c.T6, prev);
        }
        // A3 is repurposed as the address of a 16-byte record indexed by the caller's A0, at a
        // base separate from the table.
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        c.V0 = c.V0 - 31996;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -31996, c.V0, prev);
        prev = c.T8;
        c.A2 = c.T8 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 24, 4, c.A2, prev);
        lhs = c.A2; rhs = c.V0;
        c.A3 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 6, 2, c.A3, lhs, rhs);
        c.V0 = 0x80120000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0;
        // T0 is reloaded with the table base, since the length L is no longer needed.
        c.T0 = c.V0 - 4460;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -4460, c.T0, prev);
        prev = c.T7;
        c.V0 = c.T7 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 15, 5, c.V0, prev);
        lhs = c.V0; rhs = c.T0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
        // The chosen index is stored at record + 12 before branching, and both paths read it back
        // from there.
        mem.WriteU32(c.A3 + 12, c.T7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A3 + 12, c.T7);
        // The low byte of the chosen entry's first word selects the path; only the value 11 leads
        // to Camera_SetMode.
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.A0 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 24, c.A0);
            // Word 0 of the 16-byte record is set to 1 on this path and 0 on the other.
            c.A1 = mem.ReadU32(c.A3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 12, c.A1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
            prev = c.A1;
            c.A1 = c.A1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 5, c.A1, prev);
            // A1 becomes the chosen entry's address, so Camera_ReplayUpdate receives the caller's
            // index and that entry pointer.
            lhs = c.A1; rhs = c.T0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 8, c.A1, lhs, rhs);
            // RA is loaded with a fixed return address before the call, as the emulated
            // jump-and-link would do.
            c.RA = 0x800B6C40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Camera_ReplayUpdate__FiP15Camera_tCamSlot(c, m);
        } else {
            c.A0 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 24, c.A0);
            // The mask 0xF9FFFFFF clears only bits 25 and 26.
            c.A0 = 0xF9FF0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 | 0xFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xFFFF, c.A0, prev);
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = c.V1 + 1392;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1392, c.V1, prev);
            // A2 = (T8 * 16 + T8) * 16 = T8 * 272, added to a third base; T8 = 2, for example,
            // gives an offset of 544.
            lhs = c.A2; rhs = c.T8;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 24, c.A2, lhs, rhs);
            prev = c.A2;
            c.A2 = c.A2 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 4, c.A2, prev);
            c.V0 = c.T7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 15, c.V0);
            lhs = c.A2; rhs = c.V1;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 3, c.A2, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
            lhs = c.V0; rhs = c.T0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
            mem.WriteU32(c.A3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3, 0);
            // Copies bits 9–10 of the entry's first word into bits 25–26 of the word at offset
            // 116. A field value of 2 becomes 2 << 25 = 0x04000000 after the mask clears the old
            // bits.
            c.V1 = mem.ReadU32(c.A2 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 116, c.V1);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            lhs = c.V1; rhs = c.A0;
            c.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 9, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 << 25;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 25, c.V0, prev);
            lhs = c.V1; rhs = c.V0;
            c.V1 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            mem.WriteU32(c.A2 + 116, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 116, c.V1);
            c.V0 = mem.ReadU32(c.A3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 12, c.V0);
            // A1 = 11 serves both as the shift amount below and as the second argument passed to
            // Camera_SetMode.
            c.A1 = 11;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            prev = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
            lhs = c.V0; rhs = c.T0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            c.A0 = c.T8;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 24, c.A0);
            lhs = c.A1; rhs = c.V0;
            // Bits 11–13 of the entry's first word, a value from 0 to 7, are stored as the byte at
            // offset 126 of the 272-byte record.
            c.V0 = rhs >> (int)(lhs & 31);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, (int)(lhs & 31), c.V0, rhs);
            prev = c.V0;
            c.V0 = c.V0 & 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, prev);
            mem.WriteU8(c.A2 + 126, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 126, c.V0);
            c.RA = 0x800B6C20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Camera_SetMode__Fii(c, m);
        }
        // Restores RA and releases the 24-byte frame on both paths after the call returns.
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        prev = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev);
    }

    /// <summary>
    /// Returns in V0 the signed halfword at offset 30 of entry A2 when V1 is nonzero, and of entry
    /// 0 otherwise, taking the base from A3. The caller must set V1 = (A2 &lt; T5) first, so reads
    /// past the last entry wrap to the first. Only V0 is changed.
    /// </summary>
    private static void ReadSlotPosition(CpuContext c, PSMemory mem) {
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        if (c.V1 != 0) {
            uint prev = c.A2;
            c.V0 = c.A2 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, prev);
        }
        uint lhs = c.A3, rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, lhs, rhs);
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 30);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 30, c.V0);
    }
}
