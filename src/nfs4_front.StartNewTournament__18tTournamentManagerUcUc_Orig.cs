/*
 * Fills a tournament manager record in emulated memory from a tournament number and a difficulty.
 * The manager's address arrives in A0, and all values pass through CpuContext registers and
 * PSMemory. The word at manager+24 is a table base. The tournament number picks a 12-byte entry in
 * that table, and a byte from the entry plus the difficulty picks an 84-byte record; the part of
 * that record starting at +36 is the settings record held in S4. GetNumCompetitors runs first, and
 * its count bounds the loop that rewrites each competitor's 16-byte record from +280. A second
 * loop copies four option bytes per race from 40-byte race records into arrays in the manager,
 * calling func_800EB430 for any byte above 1, and the byte at +285 is written only after both
 * loops.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Sets up the tournament manager whose address arrives in A0. It stores the tournament
        /// (A1) and difficulty (A2), records the competitor count, resets each competitor's
        /// standing, copies the four on/off options for each race from the first race's settings,
        /// and finally sets the byte at +285. All arguments and results pass through c and m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartNewTournament__18tTournamentManagerUcUc_Orig(CpuContext c, IMemory m)
        {
            // The cast is an ordinary C# cast, so an IMemory that is not a PSMemory throws
            // InvalidCastException here before any register or memory is touched. Every read and
            // write below goes through b.
            var b = (PSMemory)m;

            /* FUNCTION FRAME */
            uint s0 = c.SP;
            // Opens a 40-byte frame. RA and S0–S4 are saved at offsets 16..36 and reloaded from
            // the same slots before the frame is released, so the caller sees them unchanged.
            c.SP = c.SP - 40u;
            // Each CpuTracking block repeats the operation just above it for Pgxp tracking, using
            // the same registers and values. It has to stay next to that operation.
            if (CpuTracking)
            {
                // s0 holds SP from before the subtraction, so the tracker receives both the old
                // and the new stack pointer for this adjustment.
                PgxpCpu.Addi(PgxpRegIndex.R29, PgxpRegIndex.R29, unchecked((short)(-40)), c.SP, s0);
            }

            // The caller's S3 must be saved before the next step reuses S3 for the manager
            // pointer. Moving this store later would lose the caller's value, and the reload in
            // the epilogue would restore the wrong word.
            b.WriteU32(c.SP + 28u, c.S3);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R19, (uint)((unchecked((int)(c.SP)) + 28)), c.S3);
            }
            // From here on, S3 is the base for every manager field this method touches. A0 is free
            // to be reused later for the tournament number, the table byte and the loop indices.
            c.S3 = c.A0;
            if (CpuTracking)
            {
                PgxpCpu.Move(PgxpRegIndex.R19, PgxpRegIndex.R4, c.S3);
            }

            // Each tracker call takes the source value as well as the result, so the value from
            // before each change is copied into a temporary first. The same pattern repeats with
            // every t-prefixed local below.
            uint t1 = c.A1;
            // A1 and A2 are cut to their low 8 bits, so only byte values reach S3+4 and S3+8.
            c.A1 = c.A1 & 255u;
            if (CpuTracking)
            {
                PgxpCpu.Andi(PgxpRegIndex.R5, PgxpRegIndex.R5, 255, c.A1, t1);
            }
            uint t0 = c.A2;
            c.A2 = c.A2 & 255u;
            if (CpuTracking)
            {
                PgxpCpu.Andi(PgxpRegIndex.R6, PgxpRegIndex.R6, 255, c.A2, t0);
            }

            // RA is saved because the method calls GetNumCompetitors and, for some races,
            // func_800EB430, and each call site loads RA with its own return address. The caller's
            // RA comes back from this slot just before the frame is released.
            b.WriteU32(c.SP + 36u, c.RA);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R31, (uint)((unchecked((int)(c.SP)) + 36)), c.RA);
            }

            // S4, S2, S1 and S0 are saved because the body uses them as working state. S4 holds
            // the settings record, S2 the loop index, and S1 and S0 the per-race source and
            // destination addresses.
            b.WriteU32(c.SP + 32u, c.S4);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R20, (uint)((unchecked((int)(c.SP)) + 32)), c.S4);
            }
            b.WriteU32(c.SP + 24u, c.S2);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R18, (uint)((unchecked((int)(c.SP)) + 24)), c.S2);
            }
            b.WriteU32(c.SP + 20u, c.S1);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R17, (uint)((unchecked((int)(c.SP)) + 20)), c.S1);
            }
            b.WriteU32(c.SP + 16u, c.S0);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R16, (uint)((unchecked((int)(c.SP)) + 16)), c.S0);
            }
            // Later steps read the tournament and difficulty back from S3+4 and S3+8 rather than
            // from the registers, so these stores must come before those reads.
            b.WriteU32(c.S3 + 4u, c.A1);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R5, (uint)((unchecked((int)(c.S3)) + 4)), c.A1);
            }

            b.WriteU32(c.S3 + 8u, c.A2);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R6, (uint)((unchecked((int)(c.S3)) + 8)), c.A2);
            }
            // Clears the word at S3+12. Nothing else in this method reads or writes that word.
            b.WriteU32(c.S3 + 12u, 0u);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R0, (uint)((unchecked((int)(c.S3)) + 12)), 0u);
            }
            // RA holds the address following the call, as a jump-and-link would leave it.
            c.RA = 0x8003290Cu;
            if (CpuTracking)
            {
                PgxpCpu.Const(PgxpRegIndex.R31, c.RA);
            }
            // A0 has not changed since entry, so the call receives the manager pointer as its
            // argument. Its count comes back in V0.
            GetNumCompetitors__18tTournamentManager(c, m);

            uint t2 = c.V0;
            // Shifting left and then arithmetic right by 16 sign-extends the low half, so the
            // count is treated as a signed 16-bit value. A result of 0xFFFF becomes -1, and
            // resetting standings is skipped.
            c.V0 = c.V0 << 16;
            if (CpuTracking)
            {
                PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R2, 16, c.V0, t2);
            }
            // Reading the base word at S3+24 assumes the manager's table pointer was set before
            // this method runs.
            c.A0 = b.ReadU32(c.S3 + 4u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(PgxpRegIndex.R4, (uint)((unchecked((int)(c.S3)) + 4)), c.A0);
            }

            // A1 holds the table base read from S3+24. Both the tournament entry and the settings
            // record are computed as offsets from it before the standing loop.
            c.A1 = b.ReadU32(c.S3 + 24u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(PgxpRegIndex.R5, (uint)((unchecked((int)(c.S3)) + 24)), c.A1);
            }
            uint t5 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (CpuTracking)
            {
                PgxpCpu.Sra(PgxpRegIndex.R2, PgxpRegIndex.R2, 16, c.V0, t5);
            }

            // The sign-extended count is stored as a full word, so a call result of 0xFFFF is
            // stored as 0xFFFFFFFF. V0 keeps the same signed value for the skip test further down.
            b.WriteU32(c.S3 + 16u, c.V0);
            if (CpuTracking)
            {
                PgxpCpu.Sw(PgxpRegIndex.R2, (uint)((unchecked((int)(c.S3)) + 16)), c.V0);
            }
            // Multiplies the tournament number by 12 (2A0+A0 = 3A0, then <<2) to index 12-byte
            // entries in the table based at the word at S3+24. Tournament 2 lands at offset 24,
            // and byte 2 of that entry is read next.
            uint t4 = c.A0;
            c.V1 = c.A0 << 1;
            if (CpuTracking)
            {
                PgxpCpu.Sll(PgxpRegIndex.R3, PgxpRegIndex.R4, 1, c.V1, t4);
            }

            uint t3 = c.V1;
            uint t6 = c.A0;
            c.V1 = t3 + t6;
            if (CpuTracking)
            {
                PgxpCpu.Add(PgxpRegIndex.R3, PgxpRegIndex.R3, PgxpRegIndex.R4, c.V1, t3, t6);
            }
            uint t7 = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(PgxpRegIndex.R3, PgxpRegIndex.R3, 2, c.V1, t7);
            }

            // Adding the table base makes V1 the address of the tournament's 12-byte entry. For
            // example, base 0x1000 and tournament 2 give 0x1018, and the byte read next is at
            // 0x101A.
            uint t8 = c.A1;
            uint t9 = c.V1;
            c.V1 = t8 + t9;
            if (CpuTracking)
            {
                PgxpCpu.Add(PgxpRegIndex.R3, PgxpRegIndex.R5, PgxpRegIndex.R3, c.V1, t8, t9);
            }
            // ReadU8 zero-extends into A0, so the table byte is always 0..255 and never negative
            // when the difficulty is added to it.
            c.A0 = b.ReadU8(c.V1 + 2u);
            if (CpuTracking)
            {
                PgxpCpu.Invalidate(PgxpRegIndex.R4);
            }

            // The difficulty is read from S3+8, where only its masked low byte was stored, so it
            // is also 0..255.
            c.V1 = b.ReadU32(c.S3 + 8u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(PgxpRegIndex.R3, (uint)((unchecked((int)(c.S3)) + 8)), c.V1);
            }
            // S2 starts at 0 as the competitor index. The race loop later resets it, because this
            // loop leaves it at the competitor count.
            c.S2 = 0u;
            if (CpuTracking)
            {
                PgxpCpu.Move(PgxpRegIndex.R18, PgxpRegIndex.R0, c.S2);
            }

            // Adds the difficulty (the word at S3+8) to byte 2 of the tournament's entry, so each
            // difficulty picks a neighbouring 84-byte record.
            uint t10 = c.A0;
            uint t7_1 = c.V1;
            c.A0 = t10 + t7_1;
            if (CpuTracking)
            {
                PgxpCpu.Add(PgxpRegIndex.R4, PgxpRegIndex.R4, PgxpRegIndex.R3, c.A0, t10, t7_1);
            }
            // The next shifts and adds form A0*84 + 36: 4A0+A0 = 5A0, then <<2 = 20A0, then +A0 =
            // 21A0, then <<2 = 84A0. For example, a table byte of 3 plus difficulty 1 gives index
            // 4, which is offset 4*84 + 36 = 372 from the base word at S3+24.
            uint t8_1 = c.A0;
            c.V1 = c.A0 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(PgxpRegIndex.R3, PgxpRegIndex.R4, 2, c.V1, t8_1);
            }

            uint t9_1 = c.V1;
            uint t4_1 = c.A0;
            c.V1 = t9_1 + t4_1;
            if (CpuTracking)
            {
                PgxpCpu.Add(PgxpRegIndex.R3, PgxpRegIndex.R3, PgxpRegIndex.R4, c.V1, t9_1, t4_1);
            }
            uint t5_1 = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(PgxpRegIndex.R3, PgxpRegIndex.R3, 2, c.V1, t5_1);
            }

            uint t6_1 = c.V1;
            uint t1_1 = c.A0;
            c.V1 = t6_1 + t1_1;
            if (CpuTracking)
            {
                PgxpCpu.Add(PgxpRegIndex.R3, PgxpRegIndex.R3, PgxpRegIndex.R4, c.V1, t6_1, t1_1);
            }
            uint t2_1 = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking)
            {
                PgxpCpu.Sll(PgxpRegIndex.R3, PgxpRegIndex.R3, 2, c.V1, t2_1);
            }
            uint t7_2 = c.V1;

            c.V1 = c.V1 + 36u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(PgxpRegIndex.R3, PgxpRegIndex.R3, 36, c.V1, t7_2);
            }
            // A zero or negative count skips the standing loop. S4 is still set in both branches
            // because the race loop reads the settings record through it.
            if (unchecked((int)(c.V0)) <= unchecked((int)(0u)))
            {
                uint t1_2 = c.A1;
                uint t6_2 = c.V1;
                c.S4 = t1_2 + t6_2;
                if (CpuTracking)
                {
                    PgxpCpu.Add(PgxpRegIndex.R20, PgxpRegIndex.R5, PgxpRegIndex.R3, c.S4, t1_2, t6_2);
                }
            }
            else
            {
                uint t7_3 = c.A1;
                uint t5_2 = c.V1;
                c.S4 = t7_3 + t5_2;
                if (CpuTracking)
                {
                    PgxpCpu.Add(PgxpRegIndex.R20, PgxpRegIndex.R5, PgxpRegIndex.R3, c.S4, t7_3, t5_2);
                }
                // The loop takes the index from the upper half of V0 (sign-shift right by 16), so
                // V0 must hold index<<16 both on entry and at the end of every pass. With S2 = 0
                // the first pass works on competitor 0.
                uint t8_2 = c.S2;
                c.V0 = c.S2 << 16;
                if (CpuTracking)
                {
                    PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R18, 16, c.V0, t8_2);
                }

                // Resets competitor i's record at S3 + 16*i + 280. The bound is reread from S3+16
                // on every pass, and the index is sign-extended from 16 bits like the count, so
                // the comparison is signed.
                while (true)
                {
                    // Polling on every pass lets pending interrupts be serviced while the loop
                    // runs.
                    Interrupts.Poll(c, m);
                    uint t9_2 = c.V0;
                    c.A0 = unchecked((uint)((int)c.V0 >> 16));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(PgxpRegIndex.R4, PgxpRegIndex.R2, 16, c.A0, t9_2);
                    }

                    uint t9_3 = c.A0;
                    // The index is multiplied by 16, the size of one competitor record.
                    c.V0 = c.A0 << 4;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R4, 4, c.V0, t9_3);
                    }
                    uint t6_3 = c.S3;

                    uint t1_3 = c.V0;
                    // V1 is the base of competitor i's slice, S3 + 16*i. The writes below use
                    // offsets 280 to 294 from it. For example, i = 2 gives S3+32, and its word at
                    // +280 is at S3+312.
                    c.V1 = t6_3 + t1_3;
                    if (CpuTracking)
                    {
                        PgxpCpu.Add(PgxpRegIndex.R3, PgxpRegIndex.R19, PgxpRegIndex.R2, c.V1, t6_3, t1_3);
                    }
                    // The halfword at +292 and the word at +288 are cleared for every competitor
                    // before the branch on the index, so both paths reset them in the same way.
                    b.WriteU16(c.V1 + 292u, (ushort)0);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sh(PgxpRegIndex.R0, (uint)((unchecked((int)(c.V1)) + 292)), 0u);
                    }

                    b.WriteU32(c.V1 + 288u, 0u);
                    if (CpuTracking)
                    {
                        PgxpCpu.Sw(PgxpRegIndex.R0, (uint)((unchecked((int)(c.V1)) + 288)), 0u);
                    }
                    // Competitor 0 gets 0 in the word at +280. Every other competitor gets the
                    // byte at S4 + 51 + i from the settings record.
                    if (c.A0 == 0u)
                    {
                        b.WriteU8(c.V1 + 285u, (byte)0);
                        if (CpuTracking)
                        {
                            PgxpCpu.InvalidateMem((uint)((unchecked((int)(c.V1)) + 285)), 0u);
                        }

                        b.WriteU32(c.V1 + 280u, 0u);
                        if (CpuTracking)
                        {
                            PgxpCpu.Sw(PgxpRegIndex.R0, (uint)((unchecked((int)(c.V1)) + 280)), 0u);
                        }
                    }
                    else
                    {
                        // The byte at +285 is cleared on this path as well, so every competitor
                        // record has it zeroed whichever branch runs.
                        b.WriteU8(c.V1 + 285u, (byte)0);
                        if (CpuTracking)
                        {
                            PgxpCpu.InvalidateMem((uint)((unchecked((int)(c.V1)) + 285)), 0u);
                        }
                        uint t3_1 = c.A0;

                        uint t4_2 = c.S4;
                        c.V0 = t3_1 + t4_2;
                        if (CpuTracking)
                        {
                            PgxpCpu.Add(PgxpRegIndex.R2, PgxpRegIndex.R4, PgxpRegIndex.R20, c.V0, t3_1, t4_2);
                        }

                        // The settings byte is zero-extended and stored as a full word at +280.
                        // For example, competitor 3 reads S4+54, and a value of 5 there becomes
                        // the word 5 at S3+48+280.
                        c.V0 = b.ReadU8(c.V0 + 51u);
                        if (CpuTracking)
                        {
                            PgxpCpu.Invalidate(PgxpRegIndex.R2);
                        }
                        b.WriteU32(c.V1 + 280u, c.V0);
                        if (CpuTracking)
                        {
                            PgxpCpu.Sw(PgxpRegIndex.R2, (uint)((unchecked((int)(c.V1)) + 280)), c.V0);
                        }
                    }
                    uint v0 = c.S2;

                    // The index is rebuilt from S2 with the same shift pair rather than taken from
                    // A0, giving the same i and 16*i as at the top of the pass.
                    c.V1 = c.S2 << 16;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpRegIndex.R3, PgxpRegIndex.R18, 16, c.V1, v0);
                    }

                    uint t0_1 = c.V1;
                    c.V1 = unchecked((uint)((int)c.V1 >> 16));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(PgxpRegIndex.R3, PgxpRegIndex.R3, 16, c.V1, t0_1);
                    }
                    uint t1_4 = c.V1;
                    c.V0 = c.V1 << 4;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R3, 4, c.V0, t1_4);
                    }

                    // Byte +294 holds each competitor's own index, except for competitor 0, which
                    // receives the first byte of the count word at S3+16.
                    if (c.V1 == 0u)
                    {
                        uint t4_3 = c.S3;
                        uint t5_3 = c.V0;
                        // A0 is set to the same S3 + 16*i base as in the other branch. Only the
                        // value written to +294 differs.
                        c.A0 = t4_3 + t5_3;
                        if (CpuTracking)
                        {
                            PgxpCpu.Add(PgxpRegIndex.R4, PgxpRegIndex.R19, PgxpRegIndex.R2, c.A0, t4_3, t5_3);
                        }

                        c.V0 = b.ReadU8(c.S3 + 16u);
                        if (CpuTracking)
                        {
                            PgxpCpu.Invalidate(PgxpRegIndex.R2);
                        }
                        b.WriteU8(c.A0 + 294u, (byte)c.V0);
                        if (CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.A0 + 294u, c.V0);
                        }
                    }
                    else
                    {
                        uint t4_4 = c.S3;

                        uint t5_4 = c.V0;
                        c.A0 = t4_4 + t5_4;
                        if (CpuTracking)
                        {
                            PgxpCpu.Add(PgxpRegIndex.R4, PgxpRegIndex.R19, PgxpRegIndex.R2, c.A0, t4_4, t5_4);
                        }
                        // The store keeps only the low byte of S2, so an index of 256 or more
                        // would wrap to a smaller value in +294.
                        b.WriteU8(c.A0 + 294u, (byte)c.S2);
                        if (CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.A0 + 294u, c.S2);
                        }
                    }

                    uint a0_1 = c.S2;
                    // The next index is formed in V0 and then copied to S2. V0 goes on to be
                    // shifted for the bound check.
                    c.V0 = c.S2 + 1u;
                    if (CpuTracking)
                    {
                        PgxpCpu.Addi(PgxpRegIndex.R2, PgxpRegIndex.R18, 1, c.V0, a0_1);
                    }
                    c.S2 = c.V0;
                    if (CpuTracking)
                    {
                        PgxpCpu.Move(PgxpRegIndex.R18, PgxpRegIndex.R2, c.S2);
                    }

                    uint t9_4 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R2, 16, c.V0, t9_4);
                    }
                    c.V1 = b.ReadU32(c.S3 + 16u);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(PgxpRegIndex.R3, (uint)((unchecked((int)(c.S3)) + 16)), c.V1);
                    }

                    uint t4_5 = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(PgxpRegIndex.R2, PgxpRegIndex.R2, 16, c.V0, t4_5);
                    }

                    uint t5_5 = c.V0;
                    uint t6_4 = c.V1;
                    // The comparison is signed on both sides. For a count of 3, the pass for i = 2
                    // sets S2 to 3, 3 < 3 fails, and exactly three records have been written.
                    c.V0 = unchecked((uint)((int)t5_5 < (int)t6_4 ? 1 : 0));
                    if (CpuTracking)
                    {
                        PgxpCpu.Slt(PgxpRegIndex.R2, PgxpRegIndex.R2, PgxpRegIndex.R3, c.V0, t5_5, t6_4);
                    }

                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    uint t8_3 = c.S2;

                    // This primes V0 with the next index in its upper half, which the top of the
                    // loop expects.
                    c.V0 = c.S2 << 16;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R18, 16, c.V0, t8_3);
                    }
                }
                uint v0_1 = c.S2;

                c.V0 = c.S2 << 16;
                if (CpuTracking)
                {
                    PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R18, 16, c.V0, v0_1);
                }
            }

            c.V0 = b.ReadU8(c.S4 + 1u);
            if (CpuTracking)
            {
                PgxpCpu.Invalidate(PgxpRegIndex.R2);
            }
            // A zero race count in byte 1 of the settings record skips the option loop. The
            // tournament is still marked active below.
            if (c.V0 == 0u)
            {
                c.S2 = 0u;
                if (CpuTracking)
                {
                    PgxpCpu.Move(PgxpRegIndex.R18, PgxpRegIndex.R0, c.S2);
                }
            }
            else
            {
                // S2 is reset because the standing loop left it at the competitor count. From here
                // it counts races.
                c.S2 = 0u;
                if (CpuTracking)
                {
                    PgxpCpu.Move(PgxpRegIndex.R18, PgxpRegIndex.R0, c.S2);
                }
                uint t3_2 = c.S2;

                // A0 is primed with the race index in its upper half, mirroring how V0 was primed
                // for the standing loop.
                c.A0 = c.S2 << 16;
                if (CpuTracking)
                {
                    PgxpCpu.Sll(PgxpRegIndex.R4, PgxpRegIndex.R18, 16, c.A0, t3_2);
                }

                // The race index and the record addresses live in S0, S1 and S2 because these
                // registers are kept across the func_800EB430 calls, as this method itself keeps
                // them for its caller. V and A registers are not kept.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Byte 2 of the settings record is the first race number. Race i reads the
                    // race record at position start + i.
                    c.V1 = b.ReadU8(c.S4 + 2u);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(PgxpRegIndex.R3);
                    }

                    uint t7_4 = c.A0;
                    c.A0 = unchecked((uint)((int)c.A0 >> 16));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(PgxpRegIndex.R4, PgxpRegIndex.R4, 16, c.A0, t7_4);
                    }

                    uint t4_6 = c.V1;
                    uint t5_6 = c.A0;
                    // V1 = start + i, zero-extended start plus the signed race index. It chooses
                    // which 40-byte race record is read.
                    c.V1 = t4_6 + t5_6;
                    if (CpuTracking)
                    {
                        PgxpCpu.Add(PgxpRegIndex.R3, PgxpRegIndex.R3, PgxpRegIndex.R4, c.V1, t4_6, t5_6);
                    }

                    // Computes 40*(start+i) + 5412: 4V1+V1 = 5V1, then <<3. If byte 2 of the
                    // settings record is 2 and i = 1, then S1 = base + 3*40 + 5412 = base + 5532.
                    uint t6_5 = c.V1;
                    c.V0 = c.V1 << 2;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R3, 2, c.V0, t6_5);
                    }

                    uint t7_5 = c.V0;
                    uint t8_4 = c.V1;
                    c.V0 = t7_5 + t8_4;
                    if (CpuTracking)
                    {
                        PgxpCpu.Add(PgxpRegIndex.R2, PgxpRegIndex.R2, PgxpRegIndex.R3, c.V0, t7_5, t8_4);
                    }

                    uint t9_5 = c.V0;
                    c.V0 = c.V0 << 3;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R2, 3, c.V0, t9_5);
                    }

                    // The table base is loaded again on every pass instead of being kept in A1,
                    // because A1 does not survive the func_800EB430 calls.
                    c.V1 = b.ReadU32(c.S3 + 24u);
                    if (CpuTracking)
                    {
                        PgxpCpu.Lw(PgxpRegIndex.R3, (uint)((unchecked((int)(c.S3)) + 24)), c.V1);
                    }
                    uint t6_6 = c.V0;

                    c.V0 = c.V0 + 5412u;
                    if (CpuTracking)
                    {
                        PgxpCpu.Addi(PgxpRegIndex.R2, PgxpRegIndex.R2, unchecked((short)(5412)), c.V0, t6_6);
                    }
                    uint t7_6 = c.V1;
                    uint t8_5 = c.V0;

                    // S1 is the race record for this pass. The four option bytes are taken from
                    // S1+1 to S1+4.
                    c.S1 = t7_6 + t8_5;
                    if (CpuTracking)
                    {
                        PgxpCpu.Add(PgxpRegIndex.R17, PgxpRegIndex.R3, PgxpRegIndex.R2, c.S1, t7_6, t8_5);
                    }
                    c.V0 = b.ReadU8(c.S1 + 1u);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(PgxpRegIndex.R2);
                    }

                    uint t6_7 = c.S3;
                    uint t7_7 = c.A0;
                    // S0 = S3 + i addresses race i's slot in each option array. For example, i = 3
                    // puts the first option at S3+219 and the fourth at S3+267.
                    c.S0 = t6_7 + t7_7;
                    if (CpuTracking)
                    {
                        PgxpCpu.Add(PgxpRegIndex.R16, PgxpRegIndex.R19, PgxpRegIndex.R4, c.S0, t6_7, t7_7);
                    }

                    // The option bytes at S1+1..+4 go to per-race arrays at S3+216, +232, +248 and
                    // +264, indexed by race. The arrays lie 16 bytes apart, so a race count above
                    // 16 writes into the next array, and beyond +279 into the first standing
                    // record at +280.
                    b.WriteU8(c.S0 + 216u, (byte)c.V0);
                    // The raw byte is stored first. If it turns out to be 2 or more, the same slot
                    // is overwritten after the call, so the raw value never remains.
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem((uint)((unchecked((int)(c.S0)) + 216)), c.V0);
                    }
                    uint t5_7 = c.V0;
                    // The value is already a byte. Masking keeps the unsigned test below working
                    // on 0..255.
                    c.V0 = c.V0 & 255u;
                    if (CpuTracking)
                    {
                        PgxpCpu.Andi(PgxpRegIndex.R2, PgxpRegIndex.R2, 255, c.V0, t5_7);
                    }
                    uint t6_8 = c.V0;
                    // Only 0 and 1 are kept as read. Any other value is replaced by the low bit of
                    // func_800EB430's result, so each stored option ends as 0 or 1.
                    c.V0 = unchecked((uint)(c.V0 < 2u ? 1u : 0u));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sltiu(PgxpRegIndex.R2, PgxpRegIndex.R2, 2, c.V0, t6_8);
                    }

                    if (c.V0 == 0u)
                    {
                        c.RA = 0x80032A38u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(PgxpRegIndex.R31, c.RA);
                        }

                        // No argument registers are loaded just before this call. Only the low bit
                        // of its V0 result is kept.
                        nfs4_nfs4.func_800EB430(c, m);
                        uint t3_3 = c.V0;

                        c.V0 = c.V0 & 1u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Andi(PgxpRegIndex.R2, PgxpRegIndex.R2, 1, c.V0, t3_3);
                        }
                        // This overwrites the same slot written above, replacing the out-of-range
                        // byte with 0 or 1.
                        b.WriteU8(c.S0 + 216u, (byte)c.V0);
                        if (CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 216u, c.V0);
                        }
                    }

                    // The second option byte is handled exactly like the first, but it is stored
                    // in the array at S3+232. The return address loaded for the call is specific
                    // to this call site.
                    c.V0 = b.ReadU8(c.S1 + 2u);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(PgxpRegIndex.R2);
                    }

                    b.WriteU8(c.S0 + 232u, (byte)c.V0);
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem((uint)((unchecked((int)(c.S0)) + 232)), c.V0);
                    }
                    uint t4_7 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (CpuTracking)
                    {
                        PgxpCpu.Andi(PgxpRegIndex.R2, PgxpRegIndex.R2, 255, c.V0, t4_7);
                    }
                    uint t5_8 = c.V0;
                    c.V0 = unchecked((uint)(c.V0 < 2u ? 1u : 0u));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sltiu(PgxpRegIndex.R2, PgxpRegIndex.R2, 2, c.V0, t5_8);
                    }

                    if (c.V0 == 0u)
                    {
                        c.RA = 0x80032A64u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(PgxpRegIndex.R31, c.RA);
                        }

                        nfs4_nfs4.func_800EB430(c, m);
                        uint t1_5 = c.V0;

                        c.V0 = c.V0 & 1u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Andi(PgxpRegIndex.R2, PgxpRegIndex.R2, 1, c.V0, t1_5);
                        }
                        b.WriteU8(c.S0 + 232u, (byte)c.V0);
                        if (CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 232u, c.V0);
                        }
                    }

                    // The third option byte follows the same pattern and goes to the array at
                    // S3+248.
                    c.V0 = b.ReadU8(c.S1 + 3u);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(PgxpRegIndex.R2);
                    }

                    b.WriteU8(c.S0 + 248u, (byte)c.V0);
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem((uint)((unchecked((int)(c.S0)) + 248)), c.V0);
                    }
                    uint t2_2 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (CpuTracking)
                    {
                        PgxpCpu.Andi(PgxpRegIndex.R2, PgxpRegIndex.R2, 255, c.V0, t2_2);
                    }
                    uint t3_4 = c.V0;
                    c.V0 = unchecked((uint)(c.V0 < 2u ? 1u : 0u));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sltiu(PgxpRegIndex.R2, PgxpRegIndex.R2, 2, c.V0, t3_4);
                    }

                    if (c.V0 == 0u)
                    {
                        c.RA = 0x80032A90u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(PgxpRegIndex.R31, c.RA);
                        }

                        nfs4_nfs4.func_800EB430(c, m);
                        uint t1_6 = c.V0;

                        c.V0 = c.V0 & 1u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Andi(PgxpRegIndex.R2, PgxpRegIndex.R2, 1, c.V0, t1_6);
                        }
                        b.WriteU8(c.S0 + 248u, (byte)c.V0);
                        if (CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 248u, c.V0);
                        }
                    }

                    // The fourth option byte goes to S3+264. Here the test is inverted so that the
                    // index increment can be prepared on each path.
                    c.V0 = b.ReadU8(c.S1 + 4u);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(PgxpRegIndex.R2);
                    }

                    b.WriteU8(c.S0 + 264u, (byte)c.V0);
                    if (CpuTracking)
                    {
                        PgxpCpu.InvalidateMem((uint)((unchecked((int)(c.S0)) + 264)), c.V0);
                    }
                    uint t2_3 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (CpuTracking)
                    {
                        PgxpCpu.Andi(PgxpRegIndex.R2, PgxpRegIndex.R2, 255, c.V0, t2_3);
                    }
                    uint t2_4 = c.V0;
                    c.V0 = unchecked((uint)(c.V0 < 2u ? 1u : 0u));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sltiu(PgxpRegIndex.R2, PgxpRegIndex.R2, 2, c.V0, t2_4);
                    }

                    // Both branches leave i+1 in V0, which then becomes the new S2.
                    if (c.V0 != 0u)
                    {
                        uint t6_9 = c.S2;
                        c.V0 = c.S2 + 1u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(PgxpRegIndex.R2, PgxpRegIndex.R18, 1, c.V0, t6_9);
                        }
                    }
                    else
                    {
                        uint t7_8 = c.S2;
                        // V0 is overwritten by the func_800EB430 result, so the index increment is
                        // computed again after the call.
                        c.V0 = c.S2 + 1u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(PgxpRegIndex.R2, PgxpRegIndex.R18, 1, c.V0, t7_8);
                        }

                        c.RA = 0x80032ABCu;
                        if (CpuTracking)
                        {
                            PgxpCpu.Const(PgxpRegIndex.R31, c.RA);
                        }

                        nfs4_nfs4.func_800EB430(c, m);
                        uint t2_5 = c.V0;

                        c.V0 = c.V0 & 1u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Andi(PgxpRegIndex.R2, PgxpRegIndex.R2, 1, c.V0, t2_5);
                        }
                        b.WriteU8(c.S0 + 264u, (byte)c.V0);
                        if (CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 264u, c.V0);
                        }

                        uint t6_10 = c.S2;
                        c.V0 = c.S2 + 1u;
                        if (CpuTracking)
                        {
                            PgxpCpu.Addi(PgxpRegIndex.R2, PgxpRegIndex.R18, 1, c.V0, t6_10);
                        }
                    }
                    // S2 holds the next race index. The following steps sign-extend it from 16
                    // bits before the bound check.
                    c.S2 = c.V0;
                    if (CpuTracking)
                    {
                        PgxpCpu.Move(PgxpRegIndex.R18, PgxpRegIndex.R2, c.S2);
                    }

                    uint t9_6 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpRegIndex.R2, PgxpRegIndex.R2, 16, c.V0, t9_6);
                    }
                    c.V1 = b.ReadU8(c.S4 + 1u);
                    if (CpuTracking)
                    {
                        PgxpCpu.Invalidate(PgxpRegIndex.R3);
                    }

                    uint t2_6 = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    if (CpuTracking)
                    {
                        PgxpCpu.Sra(PgxpRegIndex.R2, PgxpRegIndex.R2, 16, c.V0, t2_6);
                    }

                    uint t3_5 = c.V0;
                    uint t4_8 = c.V1;
                    // With a race count of 4 in byte 1, passes run for i = 0..3. After i = 3, S2
                    // becomes 4, 4 < 4 fails and the loop ends.
                    c.V0 = unchecked((uint)((int)t3_5 < (int)t4_8 ? 1u : 0u));
                    if (CpuTracking)
                    {
                        PgxpCpu.Slt(PgxpRegIndex.R2, PgxpRegIndex.R2, PgxpRegIndex.R3, c.V0, t3_5, t4_8);
                    }

                    // The loop continues while the index is below byte 1 of the settings record,
                    // which is reread on every pass. The comparison is signed.
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    uint t7_9 = c.S2;

                    // This primes A0 with the next race index in its upper half, which the top of
                    // the loop expects.
                    c.A0 = c.S2 << 16;
                    if (CpuTracking)
                    {
                        PgxpCpu.Sll(PgxpRegIndex.R4, PgxpRegIndex.R18, 16, c.A0, t7_9);
                    }
                }
                uint t8_6 = c.S2;

                c.A0 = c.S2 << 16;
                if (CpuTracking)
                {
                    PgxpCpu.Sll(PgxpRegIndex.R4, PgxpRegIndex.R18, 16, c.A0, t8_6);
                }
            }
            c.V0 = 1u;
            if (CpuTracking)
            {
                PgxpCpu.Const(PgxpRegIndex.R2, c.V0);
            }

            // This is the same byte that the first pass of the standing loop clears at S3 + 16*0 +
            // 285. The active flag must therefore be written after that loop; placed earlier, the
            // loop would reset it to 0.
            b.WriteU8(c.S3 + 285u, (byte)c.V0);
            if (CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)((unchecked((int)(c.S3)) + 285)), c.V0);
            }
            // RA and S0 to S4 are reloaded from the slots where the prologue saved them. SP is
            // raised only after these reads, so the slots are still inside the frame while they
            // are read.
            c.RA = b.ReadU32(c.SP + 36u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(PgxpRegIndex.R31, (uint)((unchecked((int)(c.SP)) + 36)), c.RA);
            }
            c.S4 = b.ReadU32(c.SP + 32u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(PgxpRegIndex.R20, (uint)((unchecked((int)(c.SP)) + 32)), c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 28u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(PgxpRegIndex.R19, (uint)((unchecked((int)(c.SP)) + 28)), c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 24u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(PgxpRegIndex.R18, (uint)((unchecked((int)(c.SP)) + 24)), c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 20u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(PgxpRegIndex.R17, (uint)((unchecked((int)(c.SP)) + 20)), c.S1);
            }

            c.S0 = b.ReadU32(c.SP + 16u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(PgxpRegIndex.R16, (uint)((unchecked((int)(c.SP)) + 16)), c.S0);
            }
            // Adding 40 returns SP to the value it had at entry, which the prologue kept in s0.
            uint t0_2 = c.SP;
            c.SP = c.SP + 40u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(PgxpRegIndex.R29, PgxpRegIndex.R29, unchecked((short)(40)), c.SP, t0_2);
            }
        }
    }
    /// <summary>
    /// These constants give the MIPS register numbers passed to the tracker calls, for example R29
    /// for the stack pointer and R31 for RA. The file modifier makes them visible only inside this
    /// source file.
    /// </summary>
    file static class PgxpRegIndex { public const int R0 = 0, R2 = 2, R3 = 3, R4 = 4, R5 = 5, R6 = 6, R16 = 16, R17 = 17, R18 = 18, R19 = 19, R20 = 20, R29 = 29, R31 = 31; }
}
