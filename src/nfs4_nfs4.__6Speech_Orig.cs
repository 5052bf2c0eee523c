/*
 * Sets up a speech object whose address arrives in A0 and is kept in S2. It fills four tables
 * inside the object with 0xFFFFFFFF markers, calls func_800A48C0 five times and links each
 * returned address into the object, and counts entry kinds in a global table to set a flag word.
 * It then fills a stack array of car bank names and formats a name into a stack buffer with
 * sprintf. Only when func_800E6668 returns nonzero, a positive bank size comes back and
 * reservememadr returns nonzero does it initialise the SPCH routines and load bank headers. All
 * state moves through CpuContext registers and PSMemory words at fixed offsets from S2 and SP, and
 * every register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is set, using MIPS
 * register numbers (29 SP, 31 RA, 16 to 20 S0 to S4, 2 to 7 V0 to A3).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using static RecompOne.Runtime.Gte;

namespace Recompiled;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// On entry A0 holds the object address, and on return V0 holds that same address with SP,
        /// RA and S0 to S4 restored. Frame layout: SP+16 holds the fifth call argument, SP+24 to
        /// SP+135 the 12-byte car bank name entries, SP+136 to SP+239 the sprintf buffer, SP+240
        /// and SP+244 two result words, and SP+248 to SP+271 the saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __6Speech_Orig(CpuContext c, IMemory m)
        {
            // b is the same memory as m, cast to PSMemory for the word reads and writes; the
            // called routines still receive m.
            var b = (PSMemory)m;
            uint t;
            // t keeps each register's old value so the Pgxp mirror can be given both the input and
            // the result of an operation.
            t = c.SP;
            c.SP -= 272;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -272, c.SP, t);
            // S2 is saved before it is overwritten with the object address, and it must keep that
            // address until the epilogue because every object field below is reached as an offset
            // from it.
            b.WriteU32(c.SP + 256, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 256, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // First table: A0 counts down from 8, and V1 = 0xFFFFFFFF serves both as the fill
            // value and as the loop's stop value.
            c.A0 = 0x00000008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V1 = unchecked(0u - 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            t = c.S2;
            // V0 starts at S2+8, the third word of the first 12-byte entry, while A1 points at
            // that entry's first word.
            c.V0 = t + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 4, c.V0, t, c.A0);
            // The remaining callee-saved registers and RA go into the top of the frame, since this
            // routine changes S0, S1, S3 and S4 and makes calls that overwrite RA.
            b.WriteU32(c.SP + 268, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 268, c.RA);
            b.WriteU32(c.SP + 264, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 264, c.S4);
            b.WriteU32(c.SP + 260, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 260, c.S3);
            b.WriteU32(c.SP + 252, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 252, c.S1);
            b.WriteU32(c.SP + 248, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 248, c.S0);
            // Each pass writes 0xFFFFFFFF to the three words of one 12-byte entry (A1, V0-4 and V0
            // are its offsets 0, 4 and 8). A0 goes 8, 7, ... 0, and the exit test fires when it
            // wraps to 0xFFFFFFFF, so there are nine passes covering S2+0 through S2+107.
            do
            {
                // Interrupts.Poll runs once at the top of every pass of every loop in this method,
                // so changing a loop count changes how often it is called.
                Interrupts.Poll(c, m);
                b.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                b.WriteU32(c.V0 - 4, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 4, c.V1);
                b.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                t = c.V0;
                c.V0 = t + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, t);
                t = c.A0;
                c.A0 = t - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, t);
                // The exit test comes before A1 is stepped, so on the last pass V0 has already
                // advanced but A1 has not.
                if (c.A0 == c.V1)
                    break;
                t = c.A1;
                c.A1 = t + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, t);
            } while (true);
            t = c.A1;
            c.A1 = t + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, t);
            // Second table: the same nine-entry fill pattern, with A1 starting at S2+108 and V0 at
            // S2+116 (entry start plus 8), covering S2+108 through S2+215.
            t = c.S2;
            c.A1 = c.S2 + 108;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 108, c.A1, t);
            c.A0 = 0x00000008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V1 = unchecked(0u - 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            t = c.S2;
            c.V0 = c.S2 + 116;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 116, c.V0, t);
            do
            {
                Interrupts.Poll(c, m);
                b.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                b.WriteU32(c.V0 - 4, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 4, c.V1);
                b.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                t = c.V0;
                c.V0 = t + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 12, c.V0, t);
                t = c.A0;
                c.A0 = t - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, t);
                if (c.A0 == c.V1)
                    break;
                t = c.A1;
                c.A1 = t + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, t);
            } while (true);
            t = c.A1;
            c.A1 = t + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, t);
            // Third table: sixteen 16-byte entries starting at S2+216, where only the word at
            // offset 8 of each entry is set to 0xFFFFFFFF and the other twelve bytes are not
            // touched.
            t = c.S2;
            c.A1 = c.S2 + 216;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 18, 216, c.A1, t);
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            c.V0 = 0x0000000fu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = unchecked(0u - 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // V0 counts 15 down to 0 and the exit fires when it wraps to 0xFFFFFFFF, giving
            // sixteen passes; the last one writes S2+216+15*16+8 = S2+464.
            do
            {
                Interrupts.Poll(c, m);
                b.WriteU32(c.V1 + 8, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 8, c.A0);
                t = c.V0;
                c.V0 = t - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t);
                if (c.V0 == c.A0)
                    break;
                t = c.V1;
                c.V1 = t + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, t);
            } while (true);
            t = c.V1;
            c.V1 = t + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, t);
            // Fourth table: V1 = S2+216+256 = S2+472, directly after the third table, filled with
            // the same sixteen-entry pattern up to the word at S2+720.
            t = c.A1;
            c.V1 = c.A1 + 256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, 256, c.V1, t);
            c.V0 = 0x0000000fu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = unchecked(0u - 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            do
            {
                Interrupts.Poll(c, m);
                b.WriteU32(c.V1 + 8, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 8, c.A0);
                t = c.V0;
                c.V0 = t - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t);
                if (c.V0 == c.A0)
                    break;
                t = c.V1;
                c.V1 = t + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, t);
            } while (true);
            t = c.V1;
            c.V1 = t + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, t);
            // func_800A48C0 is given 100 in A0, and the value it returns in V0 is used below as
            // the address of a block.
            c.A0 = 0x00000064u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x800961a0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A48C0(c, m);
            // S1 counts the four-block loop. S3 and S4 keep the constant addresses 0x80056574 and
            // 0x80056384 across the calls, which works because S registers are saved and restored
            // by any routine that changes them, as this one does.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t = c.V1;
            c.V1 = t + 0x00006574;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 25972, c.V1, t);
            c.S3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t = c.V1;
            c.S4 = c.V1 + 0x00006384;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 3, 25476, c.S4, t);
            // S0 walks the object's pointer slots in 4-byte steps, starting from S2.
            c.S0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t = c.V1;
            c.V1 = t + 0x0000647c;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 25724, c.V1, t);
            // Offset 76 of the returned block is written twice, first with S3 and then with V1
            // (0x8005647C), so the later value is what remains; offset 72 is cleared in between.
            b.WriteU32(c.V0 + 76, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.V0 + 76, c.S3);
            b.WriteU32(c.V0 + 72, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 72, 0u);
            b.WriteU32(c.V0 + 76, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 76, c.V1);
            // The first block's address is kept at S2+928.
            b.WriteU32(c.S2 + 928, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 928, c.V0);
            // Four passes, S1 = 0 to 3. Each calls func_800A48C0 with 104 in A0 and 0 in A2, sets
            // offset 76 of the returned block to S3 and then to S4, clears offsets 72 and 96, and
            // stores the address at S2+912, +916, +920 and +924 in turn.
            do
            {
                Interrupts.Poll(c, m);
                t = c.S1;
                c.V0 = (int)c.S1 < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 4, c.V0, t);
                // When S1 reaches 4 the loop exits with A2 = 0. That zero then serves as the 0x41
                // counter and, copied to A1, as the scan index.
                if (c.V0 == 0)
                {
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    break;
                }
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.A0 = 0x00000068u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x800961e8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A48C0(c, m);
                b.WriteU32(c.V0 + 76, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.V0 + 76, c.S3);
                b.WriteU32(c.V0 + 72, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 72, 0u);
                b.WriteU32(c.V0 + 76, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V0 + 76, c.S4);
                b.WriteU32(c.V0 + 96, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 96, 0u);
                b.WriteU32(c.S0 + 912, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 912, c.V0);
                t = c.S0;
                c.S0 = t + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, t);
                t = c.S1;
                c.S1 = t + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, t);
            } while (true);
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            // V0 = 0x801144A4 is the base of a global table. The word at base+964 is its entry
            // count, entries are 180 bytes apart, and each entry's kind word sits 984 bytes past
            // its start.
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            c.V0 = t + 0x000044a4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 17572, c.V0, t);
            // Both +868 and +876 are cleared here. +876 stays zero unless reservememadr later
            // stores a nonzero address, and a zero there skips the SPCH setup.
            b.WriteU32(c.S2 + 868, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 868, 0u);
            b.WriteU32(c.S2 + 876, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 876, 0u);
            c.A0 = b.ReadU32(c.V0 + 964);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 964, c.A0);
            // A count of zero or less skips the scan and leaves both counters at zero.
            if ((int)c.A0 <= 0)
            {
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
            }
            else
            {
                c.V1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
                c.T2 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                c.T1 = 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                c.T0 = 0x00000041u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                // V1 counts entries whose kind is 1 or 2, A2 counts entries whose kind is 0x41,
                // and any other kind only advances the index A1. The end test compares the index
                // with the count in A3 as signed values.
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = b.ReadU32(c.A0 + 984);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 984, c.V0);
                    if (c.V0 == c.T2 || c.V0 == c.T1)
                    {
                        t = c.V1;
                        c.V1 = t + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t);
                    }
                    else if (c.V0 == c.T0)
                    {
                        t = c.A2;
                        c.A2 = t + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, t);
                    }
                    t = c.A1;
                    c.A1 = t + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, t);
                    t = c.A1;
                    c.V0 = (int)t < (int)c.A3 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 7, c.V0, t, c.A3);
                    if (c.V0 == 0)
                        break;
                    t = c.A0;
                    c.A0 = t + 180;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 180, c.A0, t);
                } while (true);
                t = c.A0;
                c.A0 = t + 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 180, c.A0, t);
            }
            // The flag at S2+904 becomes 1 only when no entry has kind 0x41 and at least two
            // entries have kind 1 or 2. Example: kinds 1, 2, 5 give V1 = 2, A2 = 0 and a flag of
            // 1; kinds 1, 2, 0x41 give 0; a single kind 1 gives 0.
            if (c.A2 != 0)
            {
                t = c.V1;
                c.V0 = (int)t < 2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, t);
                b.WriteU32(c.S2 + 904, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 904, 0u);
            }
            else
            {
                t = c.V1;
                c.V0 = (int)t < 2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, t);
                if (c.V0 != 0)
                {
                    c.V0 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S2 + 904, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 904, 0u);
                }
                else
                {
                    c.V0 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S2 + 904, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 904, c.V0);
                }
            }
            // S0 is zeroed here to serve as the car index for the loop below, and gettick is
            // called before the count is read.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.RA = 0x800962a0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            gettick(c, m);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The car count is read from 0x80114868, the same word read above as the table's entry
            // count. It is stored at S2+892 even when it is zero or negative, in which case no car
            // entry is filled.
            c.V0 = b.ReadU32(c.V0 + 18536);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 18536, c.V0);
            if ((int)c.V0 <= 0)
            {
                b.WriteU32(c.S2 + 892, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 892, c.V0);
            }
            else
            {
                b.WriteU32(c.S2 + 892, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 892, c.V0);
                t = c.SP;
                c.S1 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 24, c.S1, t);
                // SetCar__Q26Speech11CarBankNamei is given the address of a 12-byte stack entry in
                // A0 and the car index in A1. The count is reloaded from S2+892 on each pass, so a
                // callee that changes that word changes the number of passes. The entries start at
                // SP+24 and the sprintf buffer at SP+136, which leaves room for nine entries.
                do
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x800962c4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetCar__Q26Speech11CarBankNamei(c, m);
                    c.V0 = b.ReadU32(c.S2 + 892);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 892, c.V0);
                    t = c.S0;
                    c.S0 = t + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t);
                    t = c.V0;
                    c.V0 = (int)c.S0 < (int)t ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, t);
                    if (c.V0 == 0)
                        break;
                    t = c.S1;
                    c.S1 = t + 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 12, c.S1, t);
                } while (true);
                t = c.S1;
                c.S1 = t + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 12, c.S1, t);
            }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = 0x800962e0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // CountLocations__6Speech receives the object address in A0 and runs after the car
            // entries are filled.
            CountLocations__6Speech(c, m);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S2+880 is cleared after CountLocations and is read later, both as part of the size
            // passed to reservememadr and as SPCH_InitBankMem's third argument. Its value at those
            // reads is whatever the calls in between leave there.
            b.WriteU32(c.S2 + 880, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 880, 0u);
            // The global word at 0x80114574 selects one of four adjacent addresses: 2 gives
            // 0x8013E360, 1 gives 0x8013E364, 6 gives 0x8013E368, and any other value gives
            // 0x8013E36C. The chosen address reaches sprintf as its fourth argument in A3.
            c.V1 = b.ReadU32(c.V0 + 17780);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17780, c.V1);
            c.V0 = 0x00000002u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A3 = c.V0 - 7328;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -7328, c.A3, c.V0);
            }
            else
            {
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                t = c.V1;
                // Values of 3 and above take the branch that tests only for 6, while values below
                // 3 other than 2 take the branch that tests for 1.
                c.V0 = (int)t < 3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 3, c.V0, t);
                if (c.V0 == 0)
                {
                    c.V0 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0x00000006u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A3 = c.V0 - 7320;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -7320, c.A3, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A3 = c.V0 - 7316;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -7316, c.A3, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A3 = c.V0 - 7324;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -7324, c.A3, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A3 = c.V0 - 7316;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -7316, c.A3, c.V0);
                    }
                }
            }
            // S3 = SP+136 is the 104-byte text buffer. sprintf gets it in A0, the format at
            // 0x80056364 in A1, the global word at 0x80117794 in A2, and the address chosen above
            // in A3.
            t = c.SP;
            c.S3 = c.SP + 136;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 136, c.S3, t);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A2 = b.ReadU32(c.V0 + 30612);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30612, c.A2);
            t = c.A1;
            c.A1 = c.A1 + 25444;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 25444, c.A1, t);
            c.RA = 0x80096364u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 0x00000010u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80096370u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800E6668 receives the buffer and 16. Its result, kept in S0, decides whether
            // bank sizing runs, and it is passed to purgememadr at the end when nonzero.
            func_800E6668(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // Both result words at SP+240 and SP+244 are zeroed before CalculateBankSize is given
            // their addresses.
            b.WriteU32(c.SP + 240, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 240, 0u);
            // If S0 is zero, S1 keeps the 0 set in the location branches above, so no memory is
            // reserved and the SPCH setup is skipped.
            if (c.S0 == 0)
            {
                b.WriteU32(c.SP + 244, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 244, 0u);
            }
            else
            {
                b.WriteU32(c.SP + 244, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 244, 0u);
                t = c.SP;
                c.V0 = c.SP + 244;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 244, c.V0, t);
                // The fifth argument goes on the stack at SP+16 and is the address of SP+244. A0
                // carries the object, A1 the func_800E6668 result, A2 the car entries, and A3 the
                // address of SP+240.
                b.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                t = c.SP;
                c.A2 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, t);
                t = c.SP;
                c.A3 = c.SP + 240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 240, c.A3, t);
                c.RA = 0x8009639cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CalculateBankSize__6SpeechPcPQ26Speech11CarBankNamePlT3(c, m);
                // S1 keeps the returned bank size, and a result of zero or below skips the
                // reservation.
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            }
            if ((int)c.S1 <= 0)
            {
                c.A0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                // The size passed to reservememadr is the word at S2+880 times four plus S1; for
                // example, 3 at +880 and a bank size of 5000 give 12 + 5000 = 5012. A0 is
                // 0x80056374 and A2 is zero.
                c.A0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                t = c.A0;
                c.A0 = c.A0 + 25460;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 25460, c.A0, t);
                c.A1 = b.ReadU32(c.S2 + 880);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 880, c.A1);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                t = c.A1;
                c.A1 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, t);
                t = c.A1;
                c.A1 = t + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 17, c.A1, t, c.S1);
                c.RA = 0x800963c0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                reservememadr(c, m);
                // The returned address is stored at S2+876, and a zero result skips the SPCH setup
                // just as a skipped reservation does.
                b.WriteU32(c.S2 + 876, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 876, c.V0);
            }
            c.V0 = b.ReadU32(c.S2 + 876);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 876, c.V0);
            if (c.V0 == 0)
            {
                c.A0 = 0x00002b11u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                // SPCH_GetSampleDataRate gets 0x2B11, 16 and 2, and its result is passed in A2 to
                // SPCH_Init along with the address 0x80094E24 in A0 and the constant 0x12345678 in
                // A1.
                c.A0 = 0x00002b11u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0x00000010u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0x00000002u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x800963e0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCH_GetSampleDataRate(c, m);
                c.A0 = 0x80090000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                t = c.A0;
                c.A0 = c.A0 + 20004;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 20004, c.A0, t);
                c.A1 = 0x12340000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                t = c.A1;
                c.A1 = c.A1 | 0x00005678u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 22136, c.A1, t);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                c.RA = 0x800963f8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCH_Init(c, m);
                // SPCH_InitBankMem gets 0x80094DD8, 0x80094E04 and the word at S2+880, after
                // SPCH_Init has run.
                c.A0 = 0x80090000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                t = c.A0;
                c.A0 = c.A0 + 19928;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 19928, c.A0, t);
                c.A1 = 0x80090000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A2 = b.ReadU32(c.S2 + 880);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 880, c.A2);
                t = c.A1;
                c.A1 = c.A1 + 19972;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 19972, c.A1, t);
                c.RA = 0x80096410u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCH_InitBankMem(c, m);
                // func_800EB204 gets the text buffer, 1, 100 and the address S2+872. S2+868 is
                // then set to 1 when it returns nonzero and to 0 otherwise, using the unsigned
                // test 0 < V0.
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 0x00000064u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = c.S2 + 872;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 18, 872, c.A3, c.S2);
                c.RA = 0x80096424u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EB204(c, m);
                // A0 and A1 for LoadBankHeaders are loaded before the flag store, and they stay
                // intact because the flag code uses only V0.
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                t = c.V0;
                c.V0 = 0u < t ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, 0u, t);
                b.WriteU32(c.S2 + 868, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 868, c.V0);
                // LoadBankHeaders gets the word stored at SP+240 in A3 and the word stored at
                // SP+244 as its stack argument. These are the values in those words, whereas
                // CalculateBankSize was given their addresses.
                c.A3 = b.ReadU32(c.SP + 240);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 240, c.A3);
                c.V0 = b.ReadU32(c.SP + 244);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 244, c.V0);
                t = c.SP;
                c.A2 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, t);
                b.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.RA = 0x80096448u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                LoadBankHeaders__6SpeechPcPQ26Speech11CarBankNamell(c, m);
            }
            // purgememadr is given the func_800E6668 result whenever that result is nonzero,
            // whether or not the banks were loaded.
            if (c.S0 != 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80096458u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            c.RA = 0x80096460u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // gettick is called a second time after all bank setup, before the registers are
            // restored.
            gettick(c, m);
            // The object address is returned in V0. RA and S0 to S4 come back from the frame, and
            // SP rises by the same 272 bytes taken at entry.
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            c.RA = b.ReadU32(c.SP + 268);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 268, c.RA);
            c.S4 = b.ReadU32(c.SP + 264);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 264, c.S4);
            c.S3 = b.ReadU32(c.SP + 260);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 260, c.S3);
            c.S2 = b.ReadU32(c.SP + 256);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 256, c.S2);
            c.S1 = b.ReadU32(c.SP + 252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 252, c.S1);
            c.S0 = b.ReadU32(c.SP + 248);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 248, c.S0);
            t = c.SP;
            c.SP = c.SP + 272;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 272, c.SP, t);
        }
    }
