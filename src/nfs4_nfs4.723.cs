/*
 * Fills a set of display records in emulated memory by replaying a MIPS routine register by
 * register on a CpuContext. Every load, store and ALU step goes through small local helpers that
 * also report to PGXP CPU tracking when it is on. Two nested loops first fill two 96-byte tables
 * through SetDrawMode_nfs4. A loop on FP then picks per-index record bases and fills sprite, G4
 * and F4 records through the Hud_Build* routines. Arguments travel in A0–A3 and in stack slots
 * from SP+16 upward, while values that must survive the calls sit in S0–S7 and in frame slots
 * SP+40 to SP+60.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes only the register context and memory; its result is the records it writes. Callees
        /// are reached as plain C# calls after RA is loaded with the address a jal would have left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_Init__Fv_Orig(CpuContext c, IMemory m) {
            // The concrete PSMemory is needed for the untracked ReadU32 calls below; passing any
            // other IMemory makes this cast throw InvalidCastException.
            PSMemory bus = (PSMemory)m;

            // Opens a 104-byte frame: RA goes to SP+100, FP to SP+96 and S0–S7 to SP+64 through
            // SP+92, leaving SP+16 to SP+60 for outgoing stack arguments and locals.
            c.SP = Addi(29, 29, -104, c.SP);
            // Lui passes the already shifted upper half, so with the Ori below T0 becomes
            // 0x00A0A0A0, which is saved at SP+40.
            c.T0 = Lui(8, 10485760u);
            c.T0 = Ori(8, 8, 41120, c.T0);
            Sw(30, c.SP + 96u, c.FP);
            c.FP = Move(30, 0, 0u);
            c.V0 = Lui(2, 2148794368u);
            Sw(22, c.SP + 88u, c.S6);
            // S6 and S5 are both offset from 0x80140000; S5 starts 96 bytes after S6, so the two
            // tables built by the loops below lie back to back.
            c.S6 = Addi(22, 2, -2408, c.V0);
            c.V0 = Lui(2, 2148794368u);
            Sw(21, c.SP + 84u, c.S5);
            c.S5 = Addi(21, 2, -2312, c.V0);
            Sw(20, c.SP + 80u, c.S4);
            // S4 is the byte offset of the current outer pass inside both tables, starting at 0.
            c.S4 = Move(20, 30, c.FP);
            Sw(31, c.SP + 100u, c.RA);
            Sw(23, c.SP + 92u, c.S7);
            Sw(19, c.SP + 76u, c.S3);
            Sw(18, c.SP + 72u, c.S2);
            Sw(17, c.SP + 68u, c.S1);
            Sw(16, c.SP + 64u, c.S0);
            Sw(8, c.SP + 40u, c.T0);

            // Runs twice, with FP as the counter (0, then 1) and S4 stepping by 48, so each table
            // holds two 48-byte blocks.
            while (true) {
                Interrupts.Poll(c, m);
                c.S2 = Move(18, 0, 0u);
                // S0 and S1 are reset from the table bases on every outer pass, so the 12-byte
                // advances made in the inner loop never carry over between passes.
                c.S3 = Move(19, 20, c.S4);
                c.S1 = Move(17, 21, c.S5);
                c.S0 = Move(16, 22, c.S6);
                // Runs four times, stepping 12 bytes per pass. Example: FP=1 and S2=2 give A0 = S6
                // + 48 + 24 for the first call.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = Add(4, 19, 16, c.S3, c.S0);
                    c.A1 = Move(5, 0, 0u);
                    c.A2 = Move(6, 5, c.A1);
                    c.A3 = Const(7, 2u);
                    // SP+16 is the fifth-argument slot of the MIPS calling convention; it is
                    // cleared before each SetDrawMode_nfs4 call.
                    Sw(0, c.SP + 16u, 0u);
                    // RA is set to the address a jal at this point would have stored, as the
                    // callee may read or save it.
                    c.RA = Const(31, 2148351096u);
                    SetDrawMode_nfs4(c, m);
                    // The second call writes the matching entry of the S5 table, with 3 in A3
                    // instead of 2.
                    c.A0 = Add(4, 19, 17, c.S3, c.S1);
                    c.A1 = Move(5, 0, 0u);
                    c.A2 = Move(6, 5, c.A1);
                    c.A3 = Const(7, 3u);
                    Sw(0, c.SP + 16u, 0u);
                    c.RA = Const(31, 2148351120u);
                    SetDrawMode_nfs4(c, m);
                    c.S1 = Addi(17, 17, 12, c.S1);
                    c.S2 = Addi(18, 18, 1, c.S2);
                    // The pass with S2 = 3 leaves S2 at 4, so Slti yields 0 and the loop ends
                    // after exactly four passes.
                    c.V0 = Slti(2, 18, 4, c.S2);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = Addi(16, 16, 12, c.S0);
                }
                // Repeats the S0 step on the exit path, so S0 advances on the last pass as well.
                c.S0 = Addi(16, 16, 12, c.S0);
                c.FP = Addi(30, 30, 1, c.FP);
                c.V0 = Slti(2, 30, 2, c.FP);
                if (c.V0 == 0u) {
                    break;
                }
                c.S4 = Addi(20, 20, 48, c.S4);
            }
            c.S4 = Addi(20, 20, 48, c.S4);
            c.FP = Move(30, 0, 0u);
            // Builds 0x808080 and 0x707070 and stores them at SP+48 and SP+52, where later calls
            // reload them as arguments. SP+56 is set to 0 and SP+60 to 0x80110000+17572.
            c.T1 = Lui(9, 8388608u);
            c.T1 = Ori(9, 9, 32896, c.T1);
            c.T0 = Lui(8, 7340032u);
            c.T0 = Ori(8, 8, 28784, c.T0);
            Sw(9, c.SP + 48u, c.T1);
            c.T1 = Lui(9, 2148597760u);
            c.T1 = Addi(9, 9, 17572, c.T1);
            Sw(8, c.SP + 52u, c.T0);
            Sw(0, c.SP + 56u, 0u);
            Sw(9, c.SP + 60u, c.T1);

            // One pass per index in FP. Each pass selects that index's record bases, then builds
            // three groups of sprite, G4 and F4 records.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = Lui(2, 2148597760u);
                // The count is read straight from the bus, then reported to tracking by hand, as
                // the Lw helper would do.
                c.V0 = bus.ReadU32(c.V0 + 14824u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 14824u, c.V0);
                uint playerCount = c.V0;
                // A signed compare as in slt. The loop stops once the count is below FP: a count
                // of 1 lets FP=0 and FP=1 through, while a negative count stops at once.
                c.V0 = (int)playerCount < (int)c.FP ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 30, c.V0, playerCount, c.FP);
                if (c.V0 != 0u) {
                    c.V0 = Lui(2, 8388608u);
                    break;
                }
                c.V0 = Lui(2, 8388608u);
                c.V0 = Lui(2, 2148794368u);
                // Index 0 takes its sprite record base from the word at GP+6356; any other index
                // takes it from GP+6360.
                if (c.FP == 0u) {
                    c.S5 = Lw(21, c.GP + 6356u);
                } else {
                    c.S5 = Lw(21, c.GP + 6360u);
                }
                // SP+44 holds the F4 record base: 0x80140000-2216, plus 168 (seven of the 24-byte
                // steps used between F4 records) for a nonzero index.
                c.V0 = Addi(2, 2, -2216, c.V0);
                Sw(2, c.SP + 44u, c.V0);
                if (c.FP != 0u) {
                    c.T0 = Move(8, 2, c.V0);
                    c.T0 = Addi(8, 8, 168, c.T0);
                    Sw(8, c.SP + 44u, c.T0);
                }
                c.V0 = Lui(2, 2148794368u);
                // S6 becomes the G4 record base, 0x80140000-1480, moved 144 bytes further (four
                // 36-byte G4 steps) for a nonzero index.
                c.S6 = Addi(22, 2, -1480, c.V0);
                if (c.FP != 0u) {
                    c.S6 = Addi(22, 22, 144, c.S6);
                }
                // S7 is 0 for index 0 and 0xFFFFFFF1, that is -15, otherwise; it is added to every
                // A3 taken from the halfword table.
                c.S7 = Move(23, 0, 0u);
                if (c.FP != 0u) {
                    c.S7 = Const(23, 4294967281u);
                }
                c.T1 = Lw(9, c.SP + 60u);
                // S2 gets 16 when the word at base+1112 is zero and another 16 when the word at
                // base+1116 is zero. Both zero gives 32, both nonzero gives 0; the sum is
                // subtracted from the first sprite's A3.
                c.V0 = Lw(2, c.T1 + 1112u);
                c.V1 = Lw(3, c.T1 + 1116u);
                c.V0 = Sltiu(2, 2, 1, c.V0);
                c.S2 = Sll(18, 2, 4, c.V0);
                if (c.V1 == 0u) {
                    c.S2 = Addi(18, 18, 16, c.S2);
                }
                c.A0 = Move(4, 21, c.S5);
                // The word at GP+6352 points to a table of signed halfword pairs. The groups read
                // pairs at offsets 0/2, 4/6, 8/10, 12/14 and 16/18 as A2 and A3.
                c.V0 = Lw(2, c.GP + 6352u);
                c.A1 = Const(5, 104u);
                c.A2 = Lh(6, c.V0);
                c.A3 = Lh(7, c.V0 + 2u);
                // Hud_BuildSprite takes six arguments; the fifth (0xBEBE) and sixth (0) go in
                // stack slots SP+16 and SP+20.
                c.V0 = Ori(2, 0, 48830, 0u);
                Sw(2, c.SP + 16u, c.V0);
                Sw(0, c.SP + 20u, 0u);
                c.A3 = Add(7, 7, 23, c.A3, c.S7);
                c.A3 = Sub(7, 7, 18, c.A3, c.S2);
                c.RA = Const(31, 2148351376u);
                Hud_BuildSprite__FP4SPRTiiiUli(c, m);
                c.A0 = Addi(4, 21, 20, c.S5);
                c.V0 = Lw(2, c.GP + 6352u);
                c.T0 = Lw(8, c.SP + 48u);
                c.A3 = Lh(7, c.V0 + 6u);
                c.A2 = Lh(6, c.V0 + 4u);
                c.A1 = Const(5, 128u);
                // The value kept at SP+48 is written to GP+6368 before the next build call.
                Sw(8, c.GP + 6368u, c.T0);
                c.A3 = Add(7, 7, 23, c.A3, c.S7);
                c.RA = Const(31, 2148351412u);
                Hud_BuildSprite2__FP4SPRTiii(c, m);
                // The record at S5+40 uses 129 for index 0 and 131 otherwise, with A2 and A3 both
                // 0.
                c.A1 = Const(5, 129u);
                c.A0 = Addi(4, 21, 40, c.S5);
                if (c.FP != 0u) {
                    c.A1 = Const(5, 131u);
                }
                c.A2 = Move(6, 0, 0u);
                c.A3 = Move(7, 6, c.A2);
                c.RA = Const(31, 2148351440u);
                Hud_BuildSprite2__FP4SPRTiii(c, m);
                // 0x001C001C is written at S5+56 after the record at S5+40 has been built, so it
                // replaces whatever that call left at offset 16 of that record.
                c.V0 = Lui(2, 1835008u);
                c.V0 = Ori(2, 2, 28, c.V0);
                c.T1 = Lui(9, 2148597760u);
                c.T1 = Addi(9, 9, 8028, c.T1);
                Sw(2, c.S5 + 56u, c.V0);
                // S3, the width passed to the first G4 call, is 46 when the word at GP+5088 is
                // nonzero and 70 otherwise.
                c.V0 = Lw(2, c.GP + 5088u);
                // S4 is a signed halfword at 0x80110000+8028+2156; it is added to the A2 position
                // before each group's G4 call.
                c.S4 = Lh(20, c.T1 + 2156u);
                c.S3 = Const(19, 70u);
                if (c.V0 != 0u) {
                    c.S3 = Const(19, 46u);
                }
                c.A0 = Addi(4, 21, 80, c.S5);
                c.V0 = Lw(2, c.GP + 6352u);
                c.A1 = Const(5, 105u);
                c.V1 = Lh(3, c.V0 + 10u);
                c.S0 = Lh(16, c.V0 + 8u);
                c.S1 = Add(17, 3, 23, c.V1, c.S7);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Move(7, 17, c.S1);
                c.RA = Const(31, 2148351516u);
                Hud_BuildSprite2__FP4SPRTiii(c, m);
                // A2 advances left to right: with a table value of 100, S4 = 20 and S3 = 70, the
                // G4 starts at 120 and the following sprite and F4 start at 190.
                c.S0 = Add(16, 16, 20, c.S0, c.S4);
                c.A0 = Move(4, 22, c.S6);
                c.A1 = Const(5, 1u);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Move(7, 17, c.S1);
                c.T1 = Lw(9, c.SP + 52u);
                // G4 stack arguments: SP+16 = S3, SP+20 = 10, SP+24 and SP+32 = 0, and SP+28 and
                // SP+36 = the value kept at SP+52.
                c.T0 = Const(8, 10u);
                Sw(19, c.SP + 16u, c.S3);
                Sw(8, c.SP + 20u, c.T0);
                Sw(0, c.SP + 24u, 0u);
                Sw(0, c.SP + 32u, 0u);
                Sw(9, c.SP + 28u, c.T1);
                Sw(9, c.SP + 36u, c.T1);
                c.RA = Const(31, 2148351572u);
                Hud_BuildG4__FP7POLY_G4iiiiiUlUlUlUl(c, m);
                c.S0 = Add(16, 16, 19, c.S0, c.S3);
                c.A0 = Addi(4, 21, 100, c.S5);
                c.A1 = Const(5, 125u);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Move(7, 17, c.S1);
                c.RA = Const(31, 2148351596u);
                Hud_BuildSprite2__FP4SPRTiii(c, m);
                c.A1 = Const(5, 1u);
                c.A2 = Move(6, 16, c.S0);
                // Each F4 sits 7 below the group's A3, with 7 and 3 at SP+16 and SP+20 and the
                // SP+52 value at SP+24.
                c.A3 = Addi(7, 17, 7, c.S1);
                c.A0 = Lw(4, c.SP + 44u);
                c.T0 = Const(8, 7u);
                Sw(8, c.SP + 16u, c.T0);
                c.T0 = Lw(8, c.SP + 52u);
                c.T1 = Const(9, 3u);
                Sw(9, c.SP + 20u, c.T1);
                Sw(8, c.SP + 24u, c.T0);
                c.RA = Const(31, 2148351640u);
                Hud_BuildF4__FP7POLY_F4iiiiiUl(c, m);
                // The second group uses width 29. Its S2 is recomputed from the word at +1112
                // alone, so it is 0 or 16, never 32.
                c.S3 = Const(19, 29u);
                c.A0 = Addi(4, 21, 120, c.S5);
                c.A1 = Const(5, 107u);
                c.T0 = Lui(8, 2148597760u);
                c.T0 = Addi(8, 8, 8028, c.T0);
                c.T1 = Lw(9, c.SP + 60u);
                c.S4 = Lh(20, c.T0 + 2156u);
                c.V1 = Lw(3, c.GP + 6352u);
                c.V0 = Lw(2, c.T1 + 1112u);
                c.S0 = Lh(16, c.V1 + 12u);
                c.V0 = Sltiu(2, 2, 1, c.V0);
                c.S2 = Sll(18, 2, 4, c.V0);
                c.V0 = Lh(2, c.V1 + 14u);
                c.A2 = Move(6, 16, c.S0);
                c.V0 = Add(2, 2, 23, c.V0, c.S7);
                c.S1 = Sub(17, 2, 18, c.V0, c.S2);
                c.A3 = Move(7, 17, c.S1);
                c.RA = Const(31, 2148351712u);
                Hud_BuildSprite2__FP4SPRTiii(c, m);
                c.S0 = Add(16, 16, 20, c.S0, c.S4);
                // G4 records are written at S6, S6+36 and S6+108 across the three groups, and F4
                // records at the SP+44 base plus 0, 24 and 48.
                c.A0 = Addi(4, 22, 36, c.S6);
                c.A1 = Const(5, 1u);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Move(7, 17, c.S1);
                c.T0 = Lw(8, c.SP + 52u);
                c.T1 = Const(9, 10u);
                Sw(19, c.SP + 16u, c.S3);
                Sw(9, c.SP + 20u, c.T1);
                Sw(0, c.SP + 24u, 0u);
                Sw(0, c.SP + 32u, 0u);
                Sw(8, c.SP + 28u, c.T0);
                Sw(8, c.SP + 36u, c.T0);
                c.RA = Const(31, 2148351768u);
                Hud_BuildG4__FP7POLY_G4iiiiiUlUlUlUl(c, m);
                c.S0 = Add(16, 16, 19, c.S0, c.S3);
                c.A1 = Const(5, 1u);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Addi(7, 17, 7, c.S1);
                c.T1 = Lw(9, c.SP + 44u);
                c.T0 = Const(8, 7u);
                Sw(8, c.SP + 16u, c.T0);
                c.T0 = Lw(8, c.SP + 52u);
                c.A0 = Addi(4, 9, 24, c.T1);
                c.T1 = Const(9, 3u);
                Sw(9, c.SP + 20u, c.T1);
                Sw(8, c.SP + 24u, c.T0);
                c.RA = Const(31, 2148351820u);
                Hud_BuildF4__FP7POLY_F4iiiiiUl(c, m);
                // This sprite reuses the F4's A2 and A3, so the two start at the same place; the
                // first and third groups do the same.
                c.A0 = Addi(4, 21, 140, c.S5);
                c.A1 = Const(5, 125u);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Move(7, 17, c.S1);
                c.RA = Const(31, 2148351840u);
                Hud_BuildSprite2__FP4SPRTiii(c, m);
                // The third group uses width 60 and the table pair at offsets 16/18.
                c.S3 = Const(19, 60u);
                c.A0 = Addi(4, 21, 160, c.S5);
                c.A1 = Const(5, 105u);
                c.T1 = Lui(9, 2148597760u);
                c.T1 = Addi(9, 9, 8028, c.T1);
                c.V0 = Lw(2, c.GP + 6352u);
                c.S4 = Lh(20, c.T1 + 2156u);
                c.V1 = Lh(3, c.V0 + 18u);
                c.S0 = Lh(16, c.V0 + 16u);
                c.S1 = Add(17, 3, 23, c.V1, c.S7);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Move(7, 17, c.S1);
                c.RA = Const(31, 2148351892u);
                Hud_BuildSprite2__FP4SPRTiii(c, m);
                c.S0 = Add(16, 16, 20, c.S0, c.S4);
                c.A0 = Addi(4, 22, 108, c.S6);
                c.A1 = Const(5, 1u);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Move(7, 17, c.S1);
                c.T1 = Lw(9, c.SP + 52u);
                c.T0 = Const(8, 10u);
                Sw(19, c.SP + 16u, c.S3);
                Sw(8, c.SP + 20u, c.T0);
                Sw(0, c.SP + 24u, 0u);
                Sw(0, c.SP + 32u, 0u);
                Sw(9, c.SP + 28u, c.T1);
                Sw(9, c.SP + 36u, c.T1);
                c.RA = Const(31, 2148351948u);
                Hud_BuildG4__FP7POLY_G4iiiiiUlUlUlUl(c, m);
                c.S0 = Add(16, 16, 19, c.S0, c.S3);
                c.A1 = Const(5, 1u);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Addi(7, 17, 7, c.S1);
                c.T0 = Lw(8, c.SP + 44u);
                c.T1 = Const(9, 7u);
                Sw(9, c.SP + 16u, c.T1);
                c.T1 = Lw(9, c.SP + 52u);
                c.A0 = Addi(4, 8, 48, c.T0);
                c.T0 = Const(8, 3u);
                Sw(8, c.SP + 20u, c.T0);
                Sw(9, c.SP + 24u, c.T1);
                c.RA = Const(31, 2148352000u);
                Hud_BuildF4__FP7POLY_F4iiiiiUl(c, m);
                c.A0 = Addi(4, 21, 180, c.S5);
                c.A1 = Const(5, 125u);
                c.A2 = Move(6, 16, c.S0);
                c.A3 = Move(7, 17, c.S1);
                c.RA = Const(31, 2148352020u);
                Hud_BuildSprite2__FP4SPRTiii(c, m);
                c.T0 = Lui(8, 2148597760u);
                c.T0 = Addi(8, 8, 8028, c.T0);
                c.V0 = Lw(2, c.GP + 5088u);
                // S4 is reloaded from offset 2376 of the same block, and S3 starts at 38.
                c.S4 = Lh(20, c.T0 + 2376u);
                c.S3 = Const(19, 38u);
                // When the word at GP+5088 is zero, S3 becomes 50 or 61. It is 61 when the word at
                // 0x80110000+17572 + [SP+56] + 192 is zero; [SP+56] is 0 as stored before the
                // loop.
                if (c.V0 == 0u) {
                    c.T0 = Lui(8, 2148597760u);
                    c.T1 = Lw(9, c.SP + 56u);
                    c.T0 = Addi(8, 8, 17572, c.T0);
                    c.V0 = Add(2, 9, 8, c.T1, c.T0);
                    c.V0 = bus.ReadU32(c.V0 + 192u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 192u, c.V0);
                    c.S3 = Const(19, 50u);
                    if (c.V0 == 0u) {
                        c.S3 = Const(19, 61u);
                    }
                    c.V0 = Lw(2, c.GP + 5088u);
                }
                c.V0 = Lw(2, c.GP + 6352u);
                if (bus.ReadU32(c.GP + 5088u) != 0u) {
                }
                c.RA = c.RA;
                Hud_Init_Unreachable();
            }

            // The operations this method is written with. Each gives the result of its MIPS
            // instruction and, when CPU tracking is on, reports it with its register numbers.
            uint Lw(int rt, uint address) { uint v = bus.ReadU32(address); if (Pgxp.CpuTracking) PgxpCpu.Lw(rt, address, v); return v; }
            // The short cast sign-extends the halfword: 0xFFF0 loads as 0xFFFFFFF0, that is -16.
            uint Lh(int rt, uint address) { uint v = (uint)(short)bus.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(rt, address, v); return v; }
            void Sw(int rt, uint address, uint value) { bus.WriteU32(address, value); if (Pgxp.CpuTracking) PgxpCpu.Sw(rt, address, value); }
            static uint Const(int rt, uint value) { if (Pgxp.CpuTracking) PgxpCpu.Const(rt, value); return value; }
            // The caller passes the full shifted value, for example 0x80110000, not the 16-bit
            // immediate.
            static uint Lui(int rt, uint value) { if (Pgxp.CpuTracking) PgxpCpu.Lui(rt, value); return value; }
            static uint Move(int rd, int rs, uint value) { if (Pgxp.CpuTracking) PgxpCpu.Move(rd, rs, value); return value; }
            // Addi, Slti and Sltiu sign-extend the immediate; Ori zero-extends it.
            static uint Addi(int rt, int rs, short imm, uint source) { uint r = unchecked(source + (uint)imm); if (Pgxp.CpuTracking) PgxpCpu.Addi(rt, rs, imm, r, source); return r; }
            static uint Ori(int rt, int rs, ushort imm, uint source) { uint r = source | imm; if (Pgxp.CpuTracking) PgxpCpu.Ori(rt, rs, imm, r, source); return r; }
            static uint Slti(int rt, int rs, short imm, uint source) { uint r = (int)source < imm ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(rt, rs, imm, r, source); return r; }
            // With an immediate of 1 this yields 1 only when the source is exactly 0, which is how
            // the word tests at +1112 become 0 or 1.
            static uint Sltiu(int rt, int rs, short imm, uint source) { uint r = source < unchecked((uint)imm) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(rt, rs, imm, r, source); return r; }
            // Used with a shift of 4, it turns the 0-or-1 result of Sltiu into 0 or 16.
            static uint Sll(int rd, int rt, int sa, uint source) { uint r = source << sa; if (Pgxp.CpuTracking) PgxpCpu.Sll(rd, rt, sa, r, source); return r; }
            // Wraps instead of trapping, which is how adding S7 = 0xFFFFFFF1 subtracts: 100 +
            // 0xFFFFFFF1 gives 85.
            static uint Add(int rd, int rs, int rt, uint left, uint right) { uint r = unchecked(left + right); if (Pgxp.CpuTracking) PgxpCpu.Add(rd, rs, rt, r, left, right); return r; }
            static uint Sub(int rd, int rs, int rt, uint left, uint right) { uint r = unchecked(left - right); if (Pgxp.CpuTracking) PgxpCpu.Sub(rd, rs, rt, r, left, right); return r; }
        }
    }
}
