/*
 * Updates per-competitor result records inside the structure passed in A0 (held in S0), using the
 * count returned by GetNumCompetitors__18tTournamentManager. A flag byte reached through two
 * lookups in the table whose pointer sits at S0+24 picks one of two passes. With the flag zero, it
 * adds points from a byte table at S0+561 into 16-byte records starting at S0+288, sorts a
 * six-byte index list at S0+567 with nfs4_nfs4.qsort, and writes ranks 1 to 6 into the records.
 * Otherwise it updates only records whose word at +288 is zero, then decrements the word at S0+16.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// The result is only the memory it writes; V0 and the other temporaries are left holding
    /// intermediate values when it returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032F80_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the memory passed in is a PSMemory, since
        // all reads and writes go through its typed accessors.
        PSMemory b = (PSMemory)m;
        var sp = c.SP;
        // Opens a 24-byte frame with S0 at SP+16 and RA at SP+20. S0 is overwritten with the
        // structure pointer and RA before each call, so both must come back from these slots at
        // exit.
        c.SP = c.SP - 24u;
        // Each Pgxp.CpuTracking line mirrors the step just done into the PGXP tracker using MIPS
        // register numbers (29 SP, 16 S0, 31 RA, 4 A0); none of them changes the emulated values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, sp);
        b.WriteU32(c.SP + 16u, (uint)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, (uint)c.S0);
        b.WriteU32(c.SP + 20u, (uint)c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, (uint)c.RA);
        // S0 keeps the structure pointer across the calls, because A0 is reused as a scratch and
        // argument register afterwards.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, (uint)c.S0);
        c.RA = (uint)2147692436;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
        // The count comes back in V0 and is copied to T0 before V0 is reused for the table
        // lookups.
        GetNumCompetitors__18tTournamentManager(c, m);
        // A3 starts at zero. Only the nonzero-flag pass reads it, as a running index into the
        // 160-byte table.
        c.A3 = (uint)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, (uint)c.A3);
        c.A0 = b.ReadU32(c.S0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
        c.A1 = b.ReadU32(c.S0 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 24u, c.A1);
        var at = c.A0;
        // First lookup: the index at S0+4 is scaled by 12 (doubled, added to itself, shifted by 2)
        // into the table at S0+24, and the byte at offset 2 is read. For example an index of 3
        // gives table+38.
        c.V1 = (uint)(c.A0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, at);
        var hi = c.V1;
        var lo = (c.A0);
        c.V1 = (uint)(unchecked((int)hi) + unchecked((int)lo));
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, hi, lo);
        var acc = c.V1;
        c.V1 = (uint)(c.V1 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, acc);
        var hi1 = c.A1;
        var lo1 = c.V1;
        c.V1 = (uint)(unchecked((int)hi1) + unchecked((int)lo1));
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, hi1, lo1);
        c.V1 = b.ReadU8((uint)c.V1 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A0 = b.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
        c.T0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, (uint)c.T0);
        var hi2 = c.V1;
        var lo2 = c.A0;
        // Second lookup: that byte plus the word at S0+8 is scaled by 84 (times 5, times 4, plus
        // itself, times 4) into the same table, and the flag is the byte at offset 41. With byte 2
        // and S0+8 holding 1, x is 3 and the flag sits at table+293.
        c.V1 = (uint)(unchecked((int)hi2) + unchecked((int)lo2));
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, hi2, lo2);
        var acc1 = c.V1;
        c.V0 = (uint)(c.V1 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, acc1);
        var hi3 = c.V0;
        var lo3 = c.V1;
        c.V0 = (uint)(unchecked((int)hi3) + unchecked((int)lo3));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, hi3, lo3);
        var acc2 = c.V0;
        c.V0 = (uint)(c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, acc2);
        var hi4 = c.V0;
        var lo4 = c.V1;
        c.V0 = (uint)(unchecked((int)hi4) + unchecked((int)lo4));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, hi4, lo4);
        var acc3 = c.V0;
        c.V0 = (uint)(c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, acc3);
        var hi5 = c.V0;
        var lo5 = c.A1;
        c.V0 = (uint)(unchecked((int)hi5) + unchecked((int)lo5));
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, hi5, lo5);
        // V1 holds a fixed upper address. Both passes use the array of 160-byte entries starting
        // 3592 bytes past it.
        c.V1 = (uint)2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, (uint)c.V1);
        c.V0 = b.ReadU8((uint)c.V0 + 41u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        // A zero flag selects the scoring-and-ranking pass; any other value selects the marking
        // pass in the else branch.
        if (c.V0 == 0u)
        {
            c.T1 = unchecked((uint)c.V1 + 3592u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 3, unchecked((short)3592), c.T1, c.V1);
            var hi16 = c.T0;
            // The count is sign-extended from its low 16 bits, so a low half of 0xFFFF reads as
            // -1. Any count of zero or less skips the scoring loop.
            c.V0 = (uint)(c.T0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, hi16);
            var sh2 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, sh2);
            if ((int)c.V0 <= 0)
            {
                c.A0 = (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, (uint)c.A0);
            }
            else
            {
                // Loop state: A0 is the competitor index, T2 the constant 2 to compare against, A3
                // the limit, A2 the 16-byte record pointer and A1 the 160-byte entry pointer. The
                // two pointers advance in step.
                c.A0 = (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, (uint)c.A0);
                c.T2 = (uint)2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, (uint)c.T2);
                c.A3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, (uint)c.A3);
                c.A2 = (uint)(int)c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, (uint)c.A2);
                c.A1 = (uint)(int)c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 9, (uint)c.A1);
                while (true)
                {
                    // Interrupts.Poll is called at the top of every iteration, here and in the
                    // other loops below.
                    Interrupts.Poll(c, m);
                    c.V0 = b.ReadU32(c.A1 + 132u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 132u, c.V0);
                    var at7 = c.V0;
                    // Subtracting 1 and testing unsigned below 6 accepts only values 1 through 6.
                    // A value of 0 wraps to 0xFFFFFFFF and 7 becomes 6, so both are rejected.
                    c.V1 = (uint)(c.V0 - 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-1), c.V1, at7);
                    var sub1 = c.V1;
                    c.V0 = (uint)((sub1) < 6u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 6, c.V0, sub1);
                    if (c.V0 != 0u)
                    {
                        c.V0 = b.ReadU32(c.A1 + 128u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 128u, c.V0);
                        // Only entries whose word at +128 equals 2 score. In the other case the
                        // sum is computed and then dropped.
                        if (c.V0 != c.T2)
                        {
                            var hi18 = c.S0;
                            var lo12 = c.V1;
                            c.V0 = (uint)(unchecked((int)hi18) + unchecked((int)lo12));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, hi18, lo12);
                        }
                        else
                        {
                            var hi19 = c.S0;
                            var lo13 = c.V1;
                            c.V0 = (uint)(unchecked((int)hi19) + unchecked((int)lo13));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, hi19, lo13);
                            // Points come from the byte at S0+561+(value-1), so a value of 3 reads
                            // S0+563. They are added to the halfword at record+292, and the store
                            // keeps only the low 16 bits of the sum.
                            c.V1 = b.ReadU8((uint)c.V0 + 561u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = b.ReadU16(c.A2 + 292u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 292u, c.V0);
                            var hi20 = c.V0;
                            var lo14 = c.V1;
                            c.V0 = (uint)(unchecked((int)hi20) + unchecked((int)lo14));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, hi20, lo14);
                            b.WriteU16(c.A2 + 292u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 292u, c.V0);
                        }
                    }
                    var at8 = c.A2;
                    // The loop runs while the incremented index stays signed-less-than the count.
                    // The entry pointer moves 160 bytes only when another pass follows.
                    c.A2 = (uint)(c.A2 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)16), c.A2, at8);
                    var at9 = c.A0;
                    c.A0 = (uint)(c.A0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, at9);
                    var hi21 = c.A0;
                    var lo15 = c.A3;
                    c.V0 = (uint)(unchecked((int)hi21) < unchecked((int)lo15) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 7, c.V0, hi21, lo15);
                    if (c.V0 == 0u) break;
                    var at10 = c.A1;
                    c.A1 = (uint)(c.A1 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)160), c.A1, at10);
                }
                var at11 = c.A1;
                c.A1 = (uint)(c.A1 + 160u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)160), c.A1, at11);
            }
            // Fills S0+567 to S0+572 with 0 to 5, writing from the top byte down. The loop ends
            // once the counter goes negative, so all six bytes are written whatever the count.
            c.A0 = (uint)5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, (uint)c.A0);
            var hi22 = c.S0;
            var lo16 = c.A0;
            c.V0 = (uint)(unchecked((int)hi22) + unchecked((int)lo16));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 4, c.V0, hi22, lo16);
            while (true)
            {
                Interrupts.Poll(c, m);
                b.WriteU8((uint)c.V0 + 567u, unchecked((byte)c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)c.V0 + 567u, c.A0);
                var at12 = c.A0;
                c.A0 = (uint)(c.A0 - 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-1), c.A0, at12);
                if ((int)c.A0 < 0) break;
                var at13 = c.V0;
                c.V0 = (uint)(c.V0 - 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, at13);
            }
            var at14 = c.V0;
            c.V0 = (uint)(c.V0 - 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, at14);
            var hi23 = c.S0;
            // A0 through A3 carry the base S0+567, the count sign-extended from 16 bits, an
            // element size of 1 and a fixed routine address, in qsort's argument order.
            c.A0 = (uint)(unchecked((uint)c.S0) + 567u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)567), c.A0, hi23);
            var hi24 = c.T0;
            c.A1 = (uint)(c.T0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 8, 16, c.A1, hi24);
            c.A3 = (uint)2147680256;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, (uint)c.A3);
            var sh3 = c.A1;
            c.A1 = unchecked((uint)((int)c.A1 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, sh3);
            c.A2 = (uint)1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, (uint)c.A2);
            var at17 = c.A3;
            c.A3 = (uint)(c.A3 + 11168u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)11168), c.A3, at17);
            c.RA = (uint)2147692872;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);
            nfs4_nfs4.qsort(c, m);
            c.A0 = (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, (uint)c.A0);
            var hi25 = c.S0;
            var lo17 = c.A0;
            c.V0 = (uint)(unchecked((int)hi25) + unchecked((int)lo17));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 4, c.V0, hi25, lo17);
            // For i from 0 to 5, the record chosen by the i-th sorted byte gets rank i+1 in its
            // byte at +294. If the first sorted byte is 4, then S0+4*16+294, that is S0+358,
            // receives 1.
            while (true)
            {
                Interrupts.Poll(c, m);
                var at15 = c.A0;
                c.V1 = (uint)(c.A0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, unchecked((short)1), c.V1, at15);
                c.V0 = b.ReadU8((uint)c.V0 + 567u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = (uint)c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, (uint)c.A0);
                var hi26 = c.V0;
                c.V0 = (uint)(c.V0 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, hi26);
                var hi27 = c.S0;
                var lo18 = c.V0;
                c.V0 = (uint)(unchecked((int)hi27) + unchecked((int)lo18));
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, hi27, lo18);
                b.WriteU8((uint)c.V0 + 294u, unchecked((byte)c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)c.V0 + 294u, c.A0);
                var at16 = c.A0;
                // The test uses the already incremented counter, so the loop always stops after
                // exactly six writes, even when the count is smaller.
                c.V0 = (uint)((int)at16 < 6 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 6, c.V0, at16);
                if (c.V0 == 0u) break;
                var hi28 = c.S0;
                var lo19 = c.A0;
                c.V0 = (uint)(unchecked((int)hi28) + unchecked((int)lo19));
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 4, c.V0, hi28, lo19);
            }
            var hi29 = c.S0;
            var lo20 = c.A0;
            c.V0 = (uint)(unchecked((int)hi29) + unchecked((int)lo20));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 4, c.V0, hi29, lo20);
        }
        else
        {
            // Same entry base and same 16-bit sign extension of the count as the zero-flag pass; a
            // count of zero or less skips straight to the final decrement.
            c.T1 = unchecked((uint)c.V1 + 3592u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 3, unchecked((short)3592), c.T1, c.V1);
            var hi6 = c.T0;
            c.V0 = (uint)(c.T0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 16, c.V0, hi6);
            var sh = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, sh);
            if ((int)c.V0 <= 0)
            {
                c.A0 = (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, (uint)c.A0);
            }
            else
            {
                c.A0 = (uint)0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, (uint)c.A0);
                // Loop state: T2 is the constant 1 used as a mark, T0 the limit and A1 the record
                // pointer with stride 16. A0 counts every record.
                c.T2 = (uint)1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, (uint)c.T2);
                c.T0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, (uint)c.T0);
                c.A1 = (uint)(int)c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, (uint)c.A1);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = b.ReadU32(c.A1 + 288u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 288u, c.V0);
                    // Records whose word at +288 is nonzero are skipped and do not advance A3. The
                    // 160-byte table is therefore indexed by the number of zero records seen so
                    // far, not by the record index.
                    if (c.V0 != 0u)
                    {
                        var hi8 = c.A3;
                        c.V0 = (uint)(c.A3 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, hi8);
                    }
                    else
                    {
                        var hi9 = c.A3;
                        // The entry address is T1 + A3*160: A3 is sign-extended from 16 bits,
                        // multiplied by 5, then shifted by 5. With A3 at 2 the entry is T1+320,
                        // and its word is read from T1+452.
                        c.V0 = (uint)(c.A3 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, hi9);
                        var sh1 = c.V0;
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, sh1);
                        var hi10 = c.V0;
                        c.V1 = (uint)(c.V0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, hi10);
                        var hi11 = c.V1;
                        var lo6 = (c.V0);
                        c.V1 = (uint)(unchecked((int)hi11) + unchecked((int)lo6));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, hi11, lo6);
                        var acc4 = c.V1;
                        c.V1 = (uint)(c.V1 << 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, acc4);
                        var hi12 = c.V1;
                        var lo7 = (c.T1);
                        c.V1 = (uint)(unchecked((int)hi12) + unchecked((int)lo7));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, hi12, lo7);
                        c.A2 = b.ReadU32(c.V1 + 132u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 132u, c.A2);
                        var at1 = c.A2;
                        c.V0 = (uint)(c.A2 - 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)-1), c.V0, at1);
                        var sub = c.V0;
                        // Same filter as the scoring pass: only values 1 through 6 update the
                        // record.
                        c.V0 = (uint)((sub) < 6u ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 6, c.V0, sub);
                        if (c.V0 != 0u)
                        {
                            c.V0 = b.ReadU32(c.S0 + 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                            var hi13 = c.A2;
                            var lo8 = (c.V0);
                            // If the value is not below the word at S0+16, the record's +288 word
                            // becomes 1, so this pass skips it while that word stays nonzero.
                            // Otherwise the halfword at +292 goes up by one. With 4 at S0+16, a
                            // value of 5 marks the record and a value of 2 bumps it.
                            c.V0 = (uint)(unchecked((int)hi13) < unchecked((int)lo8) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, hi13, lo8);
                            if (c.V0 == 0u)
                            {
                                b.WriteU32(c.A1 + 288u, c.T2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 288u, c.T2);
                            }
                            else
                            {
                                c.V0 = b.ReadU16(c.A1 + 292u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 292u, c.V0);
                                var hi14 = c.V0;
                                var lo9 = (1u);
                                c.V0 = (uint)(unchecked((int)hi14) + unchecked((int)lo9));
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, hi14);
                                b.WriteU16(c.A1 + 292u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 292u, c.V0);
                            }
                            // In both cases the byte at offset 132 of the same entry is copied
                            // into record+294.
                            c.V0 = b.ReadU8((uint)c.V1 + 132u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            b.WriteU8((uint)((uint)(int)c.A1) + 294u, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 294u, c.V0);
                        }
                        var at2 = c.A3;
                        // A3 advances for every zero record, including one whose value fell
                        // outside 1 to 6.
                        c.A3 = (uint)(c.A3 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, at2);
                    }
                    var at3 = c.A0;
                    c.A0 = (uint)(c.A0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, at3);
                    var hi15 = c.A0;
                    var lo10 = c.T0;
                    c.V0 = (uint)(unchecked((int)hi15) < unchecked((int)lo10) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 8, c.V0, hi15, lo10);
                    if (c.V0 == 0u) break;
                    var at4 = c.A1;
                    c.A1 = (uint)(c.A1 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, at4);
                }
                var at5 = c.A1;
                c.A1 = (uint)(c.A1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, at5);
            }
            // The word at S0+16 is decremented by one whether or not the loop ran, so the
            // threshold used above is one lower on the next call.
            c.V0 = b.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
            var at6 = c.V0;
            c.V0 = (uint)(c.V0 - 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, at6);
            b.WriteU32((uint)((uint)(int)c.S0) + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
        }
        // Restores RA and then S0 from the frame, and releases the 24 bytes, undoing the prologue.
        c.RA = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, (uint)c.S0);
        var sp1 = c.SP;
        c.SP = (uint)(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, sp1);
    }
}
