/*
 * Starting from a signed 16-bit index stored at A1, walks a circular table of 32-byte entries
 * (base pointer at GP+0x278, count at GP+0x280) one step at a time toward the entry whose 32-bit
 * fields at offsets 0 and 8 are nearest to the fields at offsets 0 and 8 of the record at A0, then
 * stores the resulting index back at A1. Nearness is the sum of the squared differences of the two
 * fields. Each step measures the current entry, tries the next entry and, if that is not strictly
 * closer, the previous one, wrapping past either end with signed remainders by the count. The walk
 * stops on the first step that leaves the index unchanged, so it settles on a local minimum rather
 * than scanning every entry, and an index of -1 is written back untouched. The local helpers work
 * directly on the shared CpuContext registers, and every register change is mirrored to PgxpCpu
 * when CPU tracking is on, using MIPS register numbers (for example 11 is T3, 4 is A0).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs are A0, the record whose fields at +0 and +8 are the target, and A1, the address
        /// of the 16-bit index that is both read and overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RawFindClosestSlice__FP8coorddefP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint s, t;
            // T3 keeps the target record address for the whole walk, because A0 is reused below
            // for entry addresses.
            c.T3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(11, 4, c.T3); }
            // T6 starts as -1 so the check below can recognise the "no index" value; inside the
            // loop it is reused to hold the index at the start of each step.
            c.T6 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(14, c.T6); }
            c.V0 = b.ReadU32(c.GP + 0x280);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 0x280, c.V0); }
            // The halfword is sign-extended, so 0xFFFF becomes 0xFFFFFFFF and matches T6, while 5
            // stays 5.
            c.A2 = (uint)(short)(ushort)(b.ReadU16(c.A1));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A1, c.A2); }
            c.T4 = b.ReadU32(c.GP + 0x278);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.GP + 0x278, c.T4); }
            // With an index of -1 nothing is searched and the same -1 is stored back at the end.
            if (c.A2 == c.T6)
            {
                s = c.V0;
                t = c.T6;
                // Adding 0xFFFFFFFF wraps, giving count - 1; for a count of 10, T5 = 9, the last
                // valid index.
                c.T5 = s + t;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 2, 14, c.T5, s, t); }
            }
            else
            {
                s = c.V0;
                t = c.T6;
                c.T5 = s + t;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(13, 2, 14, c.T5, s, t); }
                // T1 holds the entry count for the rest of the method and is the divisor of every
                // remainder taken below.
                c.T1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 2, c.T1); }
                s = c.A2;
                t = c.T5;
                // Signed test index < count - 1, which picks the addressing branch of the first
                // step.
                c.V0 = unchecked((int)s < (int)t ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 13, c.V0, s, t); }
                while (true)
                {
                    // Interrupts are polled once per step of the walk.
                    Interrupts.Poll(c, m);
                    // An index at or past count - 1 is reduced by the remainder in HI before
                    // addressing; with count 10 and index 12, the entry used is 2, at base + 64.
                    // A2 itself keeps the unreduced value.
                    if (c.V0 == 0u)
                    {
                        c.T6 = c.A2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(14, 6, c.T6); }
                        s = c.A2;
                        t = c.T1;
                        SignedDivide(s, t);
                        if (Pgxp.CpuTracking) { PgxpCpu.Div(6, 9, c.HI, c.LO, s, t, true); }
                        CheckDivide(c.A2);
                        c.A0 = c.HI;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(4, c.A0, c.HI); }
                        c.V0 = b.ReadU32(c.T3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3, c.V0); }
                        s = c.A0;
                        c.A0 = c.A0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, s); }
                        s = c.A0;
                        t = c.T4;
                        c.A0 = s + t;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 12, c.A0, s, t); }
                    }
                    else
                    {
                        c.T6 = c.A2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(14, 6, c.T6); }
                        s = c.A2;
                        // Entries are 32 bytes, so the address is base + index * 32; index 3 gives
                        // base + 96.
                        c.A0 = c.A2 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 5, c.A0, s); }
                        c.V0 = b.ReadU32(c.T3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3, c.V0); }
                        s = c.A0;
                        t = c.T4;
                        c.A0 = s + t;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 12, c.A0, s, t); }
                    }
                    c.V1 = b.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                    // First squared term: target field +0 minus entry field +0, scaled and squared
                    // into LO.
                    SquareDifference();
                    c.V0 = b.ReadU32(c.T3 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3 + 8, c.V0); }
                    c.V1 = b.ReadU32(c.A0 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8, c.V1); }
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                    SquareDifference();
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                    s = c.A3;
                    t = c.V0;
                    // T2 is the current entry's distance, the sum of the low 32 bits of both
                    // squares; every neighbour in this step is compared against it with a signed
                    // test.
                    c.T2 = s + t;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(10, 7, 2, c.T2, s, t); }
                    s = c.T5;
                    // V0 = count - 2; below it the successor is simply the next slot, and from it
                    // upward the successor wraps.
                    c.V0 = c.T5 - 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 13, (short)-1, c.V0, s); }
                    s = c.A2;
                    t = c.V0;
                    c.V0 = unchecked((int)s < (int)t ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 2, c.V0, s, t); }
                    bool advanced;
                    // Indices from count - 2 upward take the successor as (index + 1) mod count;
                    // with count 10, index 8 checks entry 9 and index 9 checks entry 0.
                    if (c.V0 == 0u)
                    {
                        s = c.A2;
                        c.A0 = c.A2 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 5, c.A0, s); }
                        s = c.A2;
                        c.V0 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)1, c.V0, s); }
                        s = c.V0;
                        t = c.T1;
                        SignedDivide(s, t);
                        if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 9, c.HI, c.LO, s, t, true); }
                        CheckDivide(c.V0);
                        c.T0 = c.HI;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
                        c.V0 = b.ReadU32(c.T3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3, c.V0); }
                        s = c.T0;
                        c.A0 = c.T0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 8, 5, c.A0, s); }
                        s = c.A0;
                        t = c.T4;
                        c.A0 = s + t;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 12, c.A0, s, t); }
                        c.V1 = b.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                        SquareDifference();
                        c.V0 = b.ReadU32(c.T3 + 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3 + 8, c.V0); }
                        c.V1 = b.ReadU32(c.A0 + 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8, c.V1); }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        SquareDifference();
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        s = c.A3;
                        t = c.V0;
                        c.V0 = s + t;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, s, t); }
                        s = c.V0;
                        t = c.T2;
                        c.V0 = unchecked((int)s < (int)t ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 10, c.V0, s, t); }
                        // Only a strictly smaller distance moves the index, so ties keep the
                        // current entry.
                        advanced = c.V0 != 0u;
                        if (advanced)
                        {
                            c.A2 = c.T0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 8, c.A2); }
                        }
                    }
                    else
                    {
                        // The successor here is the neighbouring slot, read at +0x20 and +0x28
                        // from the current entry.
                        s = c.A2;
                        c.A0 = c.A2 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 5, c.A0, s); }
                        s = c.A0;
                        t = c.T4;
                        c.A0 = s + t;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 12, c.A0, s, t); }
                        c.V0 = b.ReadU32(c.T3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3, c.V0); }
                        c.V1 = b.ReadU32(c.A0 + 0x20);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0x20, c.V1); }
                        SquareDifference();
                        c.V0 = b.ReadU32(c.T3 + 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3 + 8, c.V0); }
                        c.V1 = b.ReadU32(c.A0 + 0x28);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0x28, c.V1); }
                        c.A3 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                        SquareDifference();
                        c.V0 = c.LO;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                        s = c.A3;
                        t = c.V0;
                        c.V0 = s + t;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, s, t); }
                        s = c.V0;
                        t = c.T2;
                        c.V0 = unchecked((int)s < (int)t ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 10, c.V0, s, t); }
                        advanced = c.V0 != 0u;
                        if (advanced)
                        {
                            s = c.A2;
                            c.A2 = c.A2 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, s); }
                        }
                    }
                    // If the successor was not closer, the predecessor is tried.
                    if (!advanced)
                    {
                        // At index 0 or below the predecessor wraps to (index + count - 1) mod
                        // count; with count 10, index 0 checks entry 9.
                        if ((int)c.A2 <= 0)
                        {
                            s = c.A2;
                            c.A0 = c.A2 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 5, c.A0, s); }
                            s = c.A2;
                            c.V0 = c.A2 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)1, c.V0, s); }
                            s = c.V0;
                            t = c.T5;
                            // A2 = index + count and A3 = index + count - 1; the remainder of A3
                            // by the count selects the predecessor.
                            c.A2 = s + t;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 13, c.A2, s, t); }
                            s = c.A2;
                            c.A3 = c.A2 - 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 6, (short)-1, c.A3, s); }
                            s = c.A3;
                            t = c.T1;
                            SignedDivide(s, t);
                            if (Pgxp.CpuTracking) { PgxpCpu.Div(7, 9, c.HI, c.LO, s, t, true); }
                            CheckDivide(c.A3);
                            c.A0 = c.HI;
                            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(4, c.A0, c.HI); }
                            c.V0 = b.ReadU32(c.T3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3, c.V0); }
                            s = c.A0;
                            c.A0 = c.A0 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 5, c.A0, s); }
                            s = c.A0;
                            t = c.T4;
                            c.A0 = s + t;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 12, c.A0, s, t); }
                            c.V1 = b.ReadU32(c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                            SquareDifference();
                            c.V0 = b.ReadU32(c.T3 + 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3 + 8, c.V0); }
                            c.V1 = b.ReadU32(c.A0 + 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8, c.V1); }
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                            SquareDifference();
                            c.V0 = c.LO;
                            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                            s = c.T0;
                            t = c.V0;
                            c.V0 = s + t;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, s, t); }
                            s = c.V0;
                            t = c.T2;
                            c.V0 = unchecked((int)s < (int)t ? 1u : 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 10, c.V0, s, t); }
                            // When the predecessor is not closer, A2 becomes index + 2 * count,
                            // whose remainder returns the index itself; count 10, index 0 gives 20
                            // % 10 = 0.
                            if (c.V0 == 0u)
                            {
                                s = c.A2;
                                c.V0 = c.A2 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)1, c.V0, s); }
                            }
                            else
                            {
                                s = c.A2;
                                c.V0 = c.A2 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)1, c.V0, s); }
                                // When it is closer, A2 becomes index + 2 * count - 1, whose
                                // remainder is the predecessor; count 10, index 0 gives 19 % 10 =
                                // 9.
                                c.A2 = c.A3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 7, c.A2); }
                                s = c.A2;
                                c.V0 = c.A2 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)1, c.V0, s); }
                            }
                            s = c.V0;
                            t = c.T5;
                            c.A2 = s + t;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 13, c.A2, s, t); }
                            s = c.A2;
                            t = c.T1;
                            SignedDivide(s, t);
                            if (Pgxp.CpuTracking) { PgxpCpu.Div(6, 9, c.HI, c.LO, s, t, true); }
                            CheckDivide(c.A2);
                            // Either way the index after this path is the remainder, so it lies
                            // within the table for a positive count.
                            c.A2 = c.HI;
                            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(6, c.A2, c.HI); }
                        }
                        else
                        {
                            s = c.A2;
                            c.A0 = c.A2 << 5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 5, c.A0, s); }
                            s = c.A0;
                            t = c.T4;
                            c.A0 = s + t;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 12, c.A0, s, t); }
                            c.V0 = b.ReadU32(c.T3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3, c.V0); }
                            // The predecessor is the slot 32 bytes before the current entry, with
                            // its second field at -0x18.
                            c.V1 = b.ReadU32(c.A0 - 0x20);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 - 0x20, c.V1); }
                            SquareDifference();
                            c.V0 = b.ReadU32(c.T3 + 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3 + 8, c.V0); }
                            c.V1 = b.ReadU32(c.A0 - 0x18);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 - 0x18, c.V1); }
                            c.A3 = c.LO;
                            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
                            SquareDifference();
                            c.V0 = c.LO;
                            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
                            s = c.A3;
                            t = c.V0;
                            c.V0 = s + t;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 2, c.V0, s, t); }
                            s = c.V0;
                            t = c.T2;
                            c.V0 = unchecked((int)s < (int)t ? 1u : 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 10, c.V0, s, t); }
                            if (c.V0 != 0u)
                            {
                                s = c.A2;
                                c.A2 = c.A2 - 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)-1, c.A2, s); }
                            }
                        }
                    }
                    // T6 holds the index from the start of this step, so equality means neither
                    // neighbour was closer and the walk ends.
                    if (c.T6 == c.A2) { break; }
                    s = c.A2;
                    t = c.T5;
                    // The comparison for the next step's addressing branch is recomputed from the
                    // new index.
                    c.V0 = unchecked((int)s < (int)t ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 13, c.V0, s, t); }
                }
                s = c.A2;
                t = c.T5;
                // On exit V0 is left holding the signed test of the final index against count - 1.
                c.V0 = unchecked((int)s < (int)t ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 6, 13, c.V0, s, t); }
            }
            // Only the low 16 bits of the final index are stored back into the caller's slot.
            b.WriteU16(c.A1, (ushort)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.A1, c.A2); }

            // Reads V0 and V1 and leaves the 64-bit signed square of ((V0 - V1) >> 9) in HI and
            // LO. The arithmetic shift divides by 512 rounding toward negative infinity: 5120 -
            // 1024 = 4096 gives 8 and a square of 64, while -1000 gives -2 and a square of 4.
            void SquareDifference()
            {
                uint minuend = c.V0;
                uint subtrahend = c.V1;
                c.V0 = minuend - subtrahend;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, minuend, subtrahend); }
                uint unshifted = c.V0;
                c.V0 = (uint)((int)c.V0 >> 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 9, c.V0, unshifted); }
                uint factor = c.V0;
                long res = (long)unchecked((int)factor) * (long)unchecked((int)factor);
                c.LO = (uint)res;
                c.HI = (uint)(res >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, factor, factor, true); }
            }

            // Fills LO with the quotient and HI with the remainder. A zero divisor leaves both
            // unchanged, and int.MinValue divided by -1 is set by hand to LO = 0x80000000, HI = 0,
            // because C# integer division throws for that pair.
            void SignedDivide(uint dividend, uint divisor)
            {
                if (divisor != 0u)
                {
                    if (dividend == 2147483648u && divisor == uint.MaxValue)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        // C# division truncates toward zero and the remainder takes the dividend's
                        // sign, so a negative dividend gives a negative HI.
                        c.LO = (uint)((int)dividend / (int)divisor);
                        c.HI = (uint)((int)dividend % (int)divisor);
                    }
                }
            }

            // Runs after each divide and tests the divisor in T1, which is the entry count at
            // every call here. A zero count or int.MinValue divided by -1 calls Bios.Break, once
            // HI and LO are already set.
            void CheckDivide(uint dividend)
            {
                if (c.T1 == 0u) { Bios.Break(c, m); }
                // At is overwritten as a scratch register and ends holding 0x80000000, which stays
                // in the context after the call.
                c.At = uint.MaxValue;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                bool byMinusOne = c.T1 == c.At;
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                if (byMinusOne && dividend == c.At) { Bios.Break(c, m); }
            }
        }

    }
}
