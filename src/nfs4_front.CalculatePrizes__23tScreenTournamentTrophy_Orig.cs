/*
 * Works on a MIPS-style register file (CpuContext) and PSMemory. It takes the record pointer in A0
 * and fills its result fields (offsets 100, 104, 108, 120, 124, 128, 372 and 376–387). First it
 * calls GetAwardInformation, which fills a stack buffer from a base block. Then it picks an
 * 84-byte entry from a table in that block and calls PlayerRanking once for each index from 1 up
 * to a count. The last index that ranks zero chooses among three award branches. Finally, values
 * from the stack buffer and the chosen branch set the remaining numeric and display fields, and
 * the saved registers are restored.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void CalculatePrizes__23tScreenTournamentTrophy_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            var mem = (PSMemory)m;
            {
                uint a = c.SP;
                // The 120-byte frame holds the saved registers at SP+88..SP+112 and an out-buffer
                // starting at SP+16. Later code reads that buffer at SP+20, SP+44, SP+76 and
                // SP+80.
                c.SP = c.SP - 120;
                // Each Pgxp.CpuTracking block reports the operation it follows to PgxpCpu, using
                // MIPS register numbers: 29 is SP, 31 is RA, 16–21 are S0–S5, and 2–5 are V0, V1,
                // A0 and A1.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, unchecked((short)(-120)), c.SP, a);
            }
            mem.WriteU32(c.SP + 96, c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 96, c.S2);
            {
                uint a = c.A0;
                // S2 holds the record pointer for the whole routine, because A0 is reused as an
                // argument register for both calls.
                c.S2 = c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(18, 4, a);
            }
            mem.WriteU32(c.SP + 104, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.SP + 104, c.S4);
            // S4 keeps the upper half of the base-block address. S4+23952 is rebuilt into A0
            // before every call, because A0 is not preserved across calls.
            c.S4 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(20, c.S4);
            mem.WriteU32(c.SP + 88, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 88, c.S0);
            {
                uint a = c.S4;
                // S0 points at the base block until the ranking loop, which reuses S0 as the loop
                // bound. The block is read at offsets 4, 8, 16 and 24 just after
                // GetAwardInformation returns.
                c.S0 = c.S4 + 23952;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(16, 20, unchecked((short)(23952)), c.S0, a);
            }
            {
                uint a = c.S0;
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, a);
            }
            {
                uint a = c.SP;
                // A1 is the out-buffer for GetAwardInformation. The words later read from it sit
                // at buffer offsets 4, 28, 60 and 64.
                c.A1 = c.SP + 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 29, unchecked((short)(16)), c.A1, a);
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // RA must be spilled before it is overwritten with the return address for the first
            // call.
            mem.WriteU32(c.SP + 112, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 112, c.RA);
            mem.WriteU32(c.SP + 108, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.SP + 108, c.S5);
            mem.WriteU32(c.SP + 100, c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(19, c.SP + 100, c.S3);
            mem.WriteU32(c.SP + 92, c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 92, c.S1);
            // These three result fields are written before either call. Every later path writes
            // fields 100, 104 and 108 again.
            mem.WriteU32(c.S2 + 100, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 100, c.V0);
            c.V0 = 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S2 + 104, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 104, c.V0);
            c.V0 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S2 + 108, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 108, c.V0);
            // RA is loaded with the address the callee would return to, as the MIPS calling
            // convention requires; control still comes back here when the C# call returns.
            c.RA = 2147784464u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            GetAwardInformation__18tTournamentManagerR17tAwardInformation(c, m);
            // S3 starts at 900, a value no loop index can reach. If no index ranks zero, S3 stays
            // at 900, which is at least 4, so it takes the default-award path.
            c.S3 = 900;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(19, c.S3);
            c.V1 = mem.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S0 + 4, c.V1);
            c.A0 = mem.ReadU32(c.S0 + 24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0 + 24, c.A0);
            {
                uint a = c.V1;
                // This step and the next three compute [S0+24] + [S0+4]*12, the address of a
                // 12-byte entry. For example, [S0+4] = 3 gives an offset of 36 (3*2 = 6, 6+3 = 9,
                // 9*4 = 36).
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 1, c.V0, a);
            }
            {
                uint a = c.V0;
                uint b = c.V1;
                c.V0 = a + b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, a, b);
            }
            {
                uint a = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, a);
            }
            {
                uint a = c.A0;
                uint b = c.V0;
                c.V0 = a + b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 4, 2, c.V0, a, b);
            }
            // The byte at offset 2 of that 12-byte entry, added to the word at [S0+8], gives the
            // index k of an 84-byte record.
            c.V1 = mem.ReadU8(c.V0 + 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.V0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 8, c.V0);
            {
                uint a = c.V1;
                uint b = c.V0;
                c.V1 = a + b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, a, b);
            }
            {
                uint a = c.V1;
                // This step and the next five build 84k: 4k, then 5k, then 20k, then 21k, then
                // 84k. Adding 36 and the table base gives S5. For example, k = 2 puts S5 at
                // [S0+24] + 204.
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 2, c.V0, a);
            }
            {
                uint a = c.V0;
                uint b = c.V1;
                c.V0 = a + b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, a, b);
            }
            {
                uint a = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, a);
            }
            {
                uint a = c.V0;
                uint b = c.V1;
                c.V0 = a + b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, a, b);
            }
            {
                uint a = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, a);
            }
            {
                uint a = c.V0;
                c.V0 = c.V0 + 36;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)(36)), c.V0, a);
            }
            {
                uint a = c.A0;
                uint b = c.V0;
                c.S5 = a + b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(21, 4, 2, c.S5, a, b);
            }
            // The byte at S5+5 acts as a flag. It adds one to the loop count here and is read
            // again in the award choice.
            c.V1 = mem.ReadU8(c.S5 + 5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.S0 + 16, c.V0);
            {
                uint a = 0;
                uint b = c.V1;
                // The unsigned test 0 < byte turns any nonzero flag into 1.
                c.V1 = (uint)((a < b) ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltu(3, 0, 3, c.V1, a, b);
            }
            {
                uint a = c.V0;
                uint b = c.V1;
                // The count is the signed halfword at [S0+16] plus the flag. The shift pair then
                // truncates it to a signed 16-bit value, so 5 + 1 gives 6, while 32767 + 1 wraps
                // to −32768 and skips the loop.
                c.V0 = a + b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, a, b);
            }
            {
                uint a = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 16, c.V0, a);
            }
            {
                uint a = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 16, c.V0, a);
            }
            // A count of zero or below skips every PlayerRanking call, so S3 keeps its starting
            // value of 900.
            if ((int)c.V0 <= 0)
            {
                c.S1 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(17, c.S1);
            }
            else
            {
                c.S1 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(17, c.S1);
                {
                    uint a = c.V0;
                    // S0 is free to become the loop bound, because the base address is rebuilt
                    // from S4 whenever it is needed.
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(16, 2, a);
                }
                {
                    uint a = c.S4;
                    c.A0 = c.S4 + 23952;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 20, unchecked((short)(23952)), c.A0, a);
                }
                while (true)
                {
                    // Interrupts are polled once per iteration, before the ranking call.
                    Interrupts.Poll(c, m);
                    {
                        uint a = c.S1;
                        // The index is passed as a sign-extended 16-bit value.
                        c.A1 = c.S1 << 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(5, 17, 16, c.A1, a);
                    }
                    {
                        uint b = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(5, 5, 16, c.A1, b);
                    }
                    c.RA = 2147784588u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // PlayerRanking receives the base block in A0 and the current index in A1, and
                    // leaves its result in V0.
                    PlayerRanking__18tTournamentManagers(c, m);
                    {
                        uint b = c.V0;
                        // Only the low 16 bits of the result are tested; the shift discards the
                        // upper half.
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 16, c.V0, b);
                    }
                    // A zero result stores the index in S3. Later zero results overwrite earlier
                    // ones, so S3 ends as the highest index in 1..count that ranked zero.
                    if (c.V0 == 0)
                    {
                        {
                            uint b = c.S1;
                            c.S3 = c.S1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(19, 17, b);
                        }
                    }
                    {
                        uint a = c.S1;
                        c.S1 = c.S1 + 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(17, 17, unchecked((short)(1)), c.S1, a);
                    }
                    {
                        uint a = c.S0;
                        uint b = c.S1;
                        // The loop stops once S1 passes the count, so the indices run from 1
                        // through count inclusive. For example, count 3 makes calls with 1, 2 and
                        // 3.
                        c.V0 = (uint)((int)a < (int)b ? 1 : 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slt(2, 16, 17, c.V0, a, b);
                    }
                    if (c.V0 != 0)
                        break;
                    {
                        uint a = c.S4;
                        // A0 is rebuilt for the next call, because PlayerRanking may leave A0
                        // changed.
                        c.A0 = c.S4 + 23952;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 20, unchecked((short)(23952)), c.A0, a);
                    }
                }
                {
                    uint a = c.S4;
                    c.A0 = c.S4 + 23952;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 20, unchecked((short)(23952)), c.A0, a);
                }
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // An S3 of 1 takes the else branch below. Every other value takes one of the three
            // cases inside this block.
            if (c.S3 != c.V0)
            {
                bool useDefaultAward = false;
                if ((int)c.S3 <= 0)
                {
                    {
                        uint a = c.S3;
                        c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 19, unchecked((short)(4)), c.V0, a);
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // Here the default award comes from an S3 of zero or below, with V0 = 1 stored
                    // into field 100 further down.
                    useDefaultAward = true;
                }
                else
                {
                    {
                        uint a = c.S3;
                        c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 19, unchecked((short)(4)), c.V0, a);
                    }
                    // An S3 of 4 or more, including the starting value 900, takes the default
                    // award. Only 2 and 3 continue, since 1 was routed away earlier.
                    if (c.V0 == 0)
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        useDefaultAward = true;
                    }
                    else
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // The flag byte of the 84-byte entry is read again; if it is nonzero, an
                        // S3 of 2 or 3 also falls back to the default award.
                        c.V0 = mem.ReadU8(c.S5 + 5);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        if (c.V0 != 0)
                        {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            useDefaultAward = true;
                        }
                        else
                        {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            {
                                uint a = c.S3;
                                // Field 372 gets S3 + 14, which is 16 for index 2 and 17 for index
                                // 3.
                                c.V0 = c.S3 + 14;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Addi(2, 19, unchecked((short)(14)), c.V0, a);
                            }
                            mem.WriteU32(c.S2 + 372, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S2 + 372, c.V0);
                            c.V0 = 2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, c.V0);
                            // Both branches clear field 100. For S3 = 2, V0 becomes 1, so field
                            // 104 gets 1; for S3 = 3, V0 stays 2, so field 104 gets 2.
                            if (c.S3 != c.V0)
                            {
                                mem.WriteU32(c.S2 + 100, 0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(0, c.S2 + 100, 0);
                            }
                            else
                            {
                                mem.WriteU32(c.S2 + 100, 0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(0, c.S2 + 100, 0);
                                c.V0 = 1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                            }
                        }
                    }
                }
                // The default award sets field 100 to 1 and field 104 to 3. Field 372 is not
                // written on this path.
                if (useDefaultAward)
                {
                    mem.WriteU32(c.S2 + 100, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S2 + 100, c.V0);
                    c.V0 = 3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
                // On every path except S3 = 1, field 108 is cleared after field 104 is written.
                mem.WriteU32(c.S2 + 104, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S2 + 104, c.V0);
                mem.WriteU32(c.S2 + 108, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.S2 + 108, 0);
            }
            else
            {
                // For S3 = 1, the buffer word at offset 28 decides fields 104 and 108. If it is
                // zero, both become 0; if it is nonzero, they become 3 and S3 (that is, 1).
                c.V0 = mem.ReadU32(c.SP + 44);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 44, c.V0);
                if (c.V0 == 0)
                {
                    c.V0 = 3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S2 + 104, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.S2 + 104, 0);
                    mem.WriteU32(c.S2 + 108, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, c.S2 + 108, 0);
                }
                else
                {
                    c.V0 = 3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S2 + 104, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S2 + 104, c.V0);
                    mem.WriteU32(c.S2 + 108, c.S3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(19, c.S2 + 108, c.S3);
                }
                c.V0 = 15;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // The S3 = 1 path always sets field 372 to 15 and clears field 100.
                mem.WriteU32(c.S2 + 372, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S2 + 372, c.V0);
                mem.WriteU32(c.S2 + 100, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.S2 + 100, 0);
            }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // Field 120 is cleared on every path.
            mem.WriteU32(c.S2 + 120, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.S2 + 120, 0);
            // V0+23972 lies 20 bytes past the S4+23952 base, so this reads word 20 of the same
            // base block into field 124.
            c.V1 = mem.ReadU32(c.V0 + 23972);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.V0 + 23972, c.V1);
            mem.WriteU32(c.S2 + 124, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.S2 + 124, c.V1);
            c.V0 = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 76, c.V0);
            // If the buffer word at offset 60 is nonzero, field 124 becomes base word 20 minus the
            // buffer word at offset 64. For example, 5000 − 1200 = 3800. The subtraction wraps as
            // unsigned.
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.SP + 80);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.SP + 80, c.V0);
                {
                    uint a = c.V1;
                    uint b = c.V0;
                    c.V0 = a - b;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 3, 2, c.V0, a, b);
                }
                mem.WriteU32(c.S2 + 124, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S2 + 124, c.V0);
            }
            c.V0 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.SP + 20, c.V0);
            // The buffer word at offset 4 goes to field 128, except that zero is replaced by
            // 0xFFFFFFFF (−1 when read as signed).
            if (c.V0 == 0)
            {
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            // A0 and V1 are loaded with constants. A0 goes to field 380 on both paths below, and
            // V1 goes to field 384 unless it is replaced.
            c.A0 = 1082130432u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            c.V1 = 3236691968u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            {
                uint b = c.V1;
                c.V1 = c.V1 | 52429;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(3, 3, unchecked((ushort)(52429)), c.V1, b);
            }
            mem.WriteU32(c.S2 + 128, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 128, c.V0);
            // These are the default halfwords for fields 376 and 378.
            c.V0 = 278;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S2 + 376, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S2 + 376, c.V0);
            c.V0 = 63;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S2 + 378, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S2 + 378, c.V0);
            mem.WriteU32(c.S2 + 384, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.S2 + 384, c.V1);
            c.V1 = mem.ReadU32(c.S2 + 100);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S2 + 100, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // Every path writes field 100 again, so it equals 1 only when the default award was
            // chosen. Only then are fields 376, 378 and 384 overwritten with 288, 73 and a second
            // constant. Field 380 gets the same value either way.
            if (c.V1 != c.V0)
            {
                mem.WriteU32(c.S2 + 380, c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(4, c.S2 + 380, c.A0);
            }
            else
            {
                mem.WriteU32(c.S2 + 380, c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(4, c.S2 + 380, c.A0);
                c.V1 = 3238199296u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                {
                    uint b = c.V1;
                    c.V1 = c.V1 | 13107;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(3, 3, unchecked((ushort)(13107)), c.V1, b);
                }
                c.V0 = 288;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S2 + 376, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S2 + 376, c.V0);
                c.V0 = 73;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S2 + 378, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S2 + 378, c.V0);
                mem.WriteU32(c.S2 + 384, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.S2 + 384, c.V1);
            }
            // The saved registers are reloaded from the same SP-relative slots used on entry. SP
            // is moved back last, so those offsets still point at the right slots.
            c.RA = mem.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 112, c.RA);
            c.S5 = mem.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 108, c.S5);
            c.S4 = mem.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 104, c.S4);
            c.S3 = mem.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 100, c.S3);
            c.S2 = mem.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 96, c.S2);
            c.S1 = mem.ReadU32(c.SP + 92);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 92, c.S1);
            c.S0 = mem.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 88, c.S0);
            {
                uint a = c.SP;
                c.SP = c.SP + 120;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, unchecked((short)(120)), c.SP, a);
            }
        }
    }
}
