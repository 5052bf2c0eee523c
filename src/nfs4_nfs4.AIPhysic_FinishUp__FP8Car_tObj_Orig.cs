/*
 * Runs a fixed sequence of vector updates on the record whose address arrives in A0. It works on
 * emulated MIPS registers in CpuContext and on words in PSMemory. First it calls
 * Cars_DoGravityEffectsOnAcc__FP8Car_tObji while the word at +0x414 is temporarily raised by the
 * word at +0x438. Two transpose calls then fill nine-word blocks on the stack, which serve as 3x3
 * tables for three-term sums of fixedmult products: these write +0x400..+0x408, replace
 * +0x3F4..+0x3FC and add to +0xAC..+0xB4. An optional loop rescales +0xAC..+0xB4 by the word at
 * +0x734, and the last step adds products of +0x3F4..+0x3FC, each divided by 256, into
 * +0x114..+0x11C.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_FinishUp__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory implementation other than
            // PSMemory, so callers must pass that type.
            PSMemory b = (PSMemory)m;
            // savedSp exists only so the tracker call below can see the stack pointer as it was
            // before the frame was opened.
            uint savedSp = c.SP;
            // Opens a 0x80-byte frame. SP+0x10..0x18 stage three sums, SP+0x20..0x40 and
            // SP+0x48..0x68 hold the two nine-word blocks, and SP+0x70..0x7C hold the saved
            // registers.
            c.SP = c.SP - 0x80;
            // Each Pgxp.CpuTracking line mirrors the operation just above it, naming registers by
            // MIPS number (29 SP, 31 RA, 16 to 18 S0 to S2, 2 and 3 V0 and V1, 4 to 8 A0 to T0).
            // When an operation is edited, its mirror must get the same operands or the tracked
            // values drift from the real ones.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -128, c.SP, savedSp);

            // S2, RA, S1 and S0 are saved because this method overwrites all four, and the
            // epilogue reloads them from the same offsets. S2 must be stored before it is
            // overwritten by the next step.
            b.WriteU32(c.SP + 0x78, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x78, c.S2);

            // Keeps the record pointer in S2 for the whole method. A0 is reused for arguments to
            // every callee, and the code relies on S2 coming back unchanged from each call.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);

            b.WriteU32(c.SP + 0x7C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x7C, c.RA);

            b.WriteU32(c.SP + 0x74, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x74, c.S1);

            b.WriteU32(c.SP + 0x70, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x70, c.S0);

            // Reads +0x414 and +0x438 and stores their wrapping 32-bit sum into +0x414, so the
            // raised value is in place only for the gravity call.
            c.V0 = b.ReadU32(c.S2 + 0x414);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x414, c.V0);

            c.V1 = b.ReadU32(c.S2 + 0x438);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x438, c.V1);

            // A1 = 0 is the second argument to the gravity call. A0 still holds the record pointer
            // from entry.
            c.A1 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

            uint lhs1 = c.V0;
            uint rhs1 = c.V1;
            c.V0 = lhs1 + rhs1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs1, rhs1);

            b.WriteU32(c.S2 + 0x414, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x414, c.V0);

            // RA is loaded with a fixed constant before every call, standing in for the return
            // address a MIPS call would leave. The caller's RA was saved above and is restored at
            // the end.
            c.RA = 0x8006CBAC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_DoGravityEffectsOnAcc__FP8Car_tObji(c, m);

            uint base1 = c.S2;
            // The arguments for the first transpose call (A0 = record + 0xF0, A1 = SP + 0x20) are
            // set up while the subtraction below is in progress. The subtraction does not touch A0
            // or A1, so this interleaving has no effect on the values.
            c.A0 = c.S2 + 0xF0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 240, c.A0, base1);

            // Re-reads both words and subtracts +0x438 from +0x414. Wrapping add and subtract
            // cancel, so if the callee left both words alone, +0x414 returns exactly to its entry
            // value (for example 100 and 30 give 130 during the call, then 100 again). Any change
            // the callee made to either word carries through.
            c.V0 = b.ReadU32(c.S2 + 0x414);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x414, c.V0);

            c.V1 = b.ReadU32(c.S2 + 0x438);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x438, c.V1);

            uint base2 = c.SP;
            c.A1 = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, base2);

            uint lhs2 = c.V0;
            uint rhs2 = c.V1;
            c.V0 = lhs2 - rhs2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs2, rhs2);

            b.WriteU32(c.S2 + 0x414, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x414, c.V0);

            c.RA = 0x8006CBC8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // After this call, the nine words at SP+0x20..0x40 are read as three rows of three:
            // (0x20, 0x24, 0x28), (0x2C, 0x30, 0x34) and (0x38, 0x3C, 0x40).
            transpose(c, m);

            uint base3 = c.S2;
            c.A0 = c.S2 + 0x144;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 324, c.A0, base3);

            uint base4 = c.SP;
            c.A1 = c.SP + 0x48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 72, c.A1, base4);

            c.RA = 0x8006CBD4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Fills the second block, built from the record at +0x144, at SP+0x48..0x68. Its rows
            // are (0x48, 0x4C, 0x50), (0x54, 0x58, 0x5C) and (0x60, 0x64, 0x68).
            transpose(c, m);

            // Row 0 of the first group computes +0x400 = fixedmult(+0x40C, [SP+0x20]) +
            // fixedmult(+0x410, [SP+0x24]) + fixedmult(+0x414, [SP+0x28]). Each fixedmult leaves
            // its result in V0, which the next call overwrites.
            c.A0 = b.ReadU32(c.S2 + 0x40C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x40C, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x20, c.A1);

            c.RA = 0x8006CBE4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x410);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x410, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x24, c.A1);

            // The first product is parked in S0 and the second in S1 so they survive the following
            // calls. That is also why S0 and S1 were saved in the prologue.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x8006CBF4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x414);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x414, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x28, c.A1);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            c.RA = 0x8006CC04;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            // Adds the three products as S0 + S1 + V0, all wrapping in 32 bits.
            uint lhs3 = c.S0;
            uint rhs3 = c.S1;
            c.S0 = lhs3 + rhs3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs3, rhs3);

            // A0 is reloaded from +0x40C before the final add because it is the first argument of
            // the next row's first call. The add uses only S0 and V0, so this order does not
            // change the sum.
            c.A0 = b.ReadU32(c.S2 + 0x40C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x40C, c.A0);

            uint lhs4 = c.S0;
            uint rhs4 = c.V0;
            c.S0 = lhs4 + rhs4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs4, rhs4);

            // Row 0 result. Rows 1 and 2 repeat the same pattern with the row offsets shifted by
            // 0xC and write +0x404 and +0x408.
            b.WriteU32(c.S2 + 0x400, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x400, c.S0);

            c.A1 = b.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x2C, c.A1);

            c.RA = 0x8006CC20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x410);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x410, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x30, c.A1);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x8006CC30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x414);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x414, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x34, c.A1);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            c.RA = 0x8006CC40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            uint lhs5 = c.S0;
            uint rhs5 = c.S1;
            c.S0 = lhs5 + rhs5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs5, rhs5);

            c.A0 = b.ReadU32(c.S2 + 0x40C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x40C, c.A0);

            uint lhs6 = c.S0;
            uint rhs6 = c.V0;
            c.S0 = lhs6 + rhs6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs6, rhs6);

            b.WriteU32(c.S2 + 0x404, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x404, c.S0);

            c.A1 = b.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x38, c.A1);

            c.RA = 0x8006CC5C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x410);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x410, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x3C, c.A1);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x8006CC6C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x414);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x414, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x40, c.A1);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            c.RA = 0x8006CC7C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            uint lhs7 = c.S0;
            uint rhs7 = c.S1;
            c.S0 = lhs7 + rhs7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs7, rhs7);

            // The A0 loaded here from +0x430 belongs to the second group, not to the sum being
            // finished.
            c.A0 = b.ReadU32(c.S2 + 0x430);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x430, c.A0);

            uint lhs8 = c.S0;
            uint rhs8 = c.V0;
            c.S0 = lhs8 + rhs8;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs8, rhs8);

            b.WriteU32(c.S2 + 0x408, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x408, c.S0);

            // The second group multiplies the vector (+0x430, +0x434, +0x438) by the rows of the
            // second block. Each row sum is added onto the value already in +0x400, +0x404 or
            // +0x408, so each final word equals the first-group sum plus the second-group sum.
            c.A1 = b.ReadU32(c.SP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x48, c.A1);

            c.RA = 0x8006CC98;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x434);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x434, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x4C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x4C, c.A1);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x8006CCA8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x438);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x438, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x50);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x50, c.A1);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            c.RA = 0x8006CCB8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            uint lhs9 = c.S0;
            uint rhs9 = c.S1;
            c.S0 = lhs9 + rhs9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs9, rhs9);

            uint lhs10 = c.S0;
            uint rhs10 = c.V0;
            c.S0 = lhs10 + rhs10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs10, rhs10);

            // Read-modify-write: the old +0x400 is fetched only after the three new products are
            // summed in S0, and A0 is loaded early for the next call.
            c.V1 = b.ReadU32(c.S2 + 0x400);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x400, c.V1);

            c.A0 = b.ReadU32(c.S2 + 0x430);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x430, c.A0);

            uint lhs11 = c.V1;
            uint rhs11 = c.S0;
            c.V1 = lhs11 + rhs11;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs11, rhs11);

            b.WriteU32(c.S2 + 0x400, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0x400, c.V1);

            c.A1 = b.ReadU32(c.SP + 0x54);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x54, c.A1);

            c.RA = 0x8006CCDC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x434);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x434, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x58, c.A1);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x8006CCEC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x438);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x438, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x5C, c.A1);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            c.RA = 0x8006CCFC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            uint lhs12 = c.S0;
            uint rhs12 = c.S1;
            c.S0 = lhs12 + rhs12;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs12, rhs12);

            uint lhs13 = c.S0;
            uint rhs13 = c.V0;
            c.S0 = lhs13 + rhs13;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs13, rhs13);

            // Same accumulation into +0x404.
            c.V1 = b.ReadU32(c.S2 + 0x404);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x404, c.V1);

            c.A0 = b.ReadU32(c.S2 + 0x430);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x430, c.A0);

            uint lhs14 = c.V1;
            uint rhs14 = c.S0;
            c.V1 = lhs14 + rhs14;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs14, rhs14);

            b.WriteU32(c.S2 + 0x404, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0x404, c.V1);

            c.A1 = b.ReadU32(c.SP + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x60, c.A1);

            c.RA = 0x8006CD20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x434);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x434, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x64, c.A1);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x8006CD30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x438);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x438, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x68, c.A1);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            c.RA = 0x8006CD40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            uint lhs15 = c.S0;
            uint rhs15 = c.S1;
            c.S0 = lhs15 + rhs15;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs15, rhs15);

            uint lhs16 = c.S0;
            uint rhs16 = c.V0;
            c.S0 = lhs16 + rhs16;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs16, rhs16);

            // Same accumulation into +0x408, which completes the three words the later
            // multiplications by the global at GP+0x48 read.
            c.V1 = b.ReadU32(c.S2 + 0x408);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x408, c.V1);

            // The third group multiplies the vector (+0x3F4, +0x3F8, +0x3FC) by the rows of the
            // first block again, reusing SP+0x20..0x40 from the first transpose call.
            c.A0 = b.ReadU32(c.S2 + 0x3F4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x3F4, c.A0);

            uint lhs17 = c.V1;
            uint rhs17 = c.S0;
            c.V1 = lhs17 + rhs17;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs17, rhs17);

            b.WriteU32(c.S2 + 0x408, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0x408, c.V1);

            c.A1 = b.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x20, c.A1);

            c.RA = 0x8006CD64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x3F8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x3F8, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x24, c.A1);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x8006CD74;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x3FC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x3FC, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x28, c.A1);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            c.RA = 0x8006CD84;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            uint lhs18 = c.S0;
            uint rhs18 = c.S1;
            c.S0 = lhs18 + rhs18;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs18, rhs18);

            uint lhs19 = c.S0;
            uint rhs19 = c.V0;
            c.S0 = lhs19 + rhs19;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs19, rhs19);

            // Row sums go to SP+0x10, 0x14 and 0x18 instead of straight into the record. Rows 1
            // and 2 still read the old +0x3F4..+0x3FC, and writing in place would feed them a
            // partly updated vector.
            b.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);

            c.A0 = b.ReadU32(c.S2 + 0x3F4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x3F4, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x2C, c.A1);

            c.RA = 0x8006CDA0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x3F8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x3F8, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x30, c.A1);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x8006CDB0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x3FC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x3FC, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x34, c.A1);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            c.RA = 0x8006CDC0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            uint lhs20 = c.S0;
            uint rhs20 = c.S1;
            c.S0 = lhs20 + rhs20;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs20, rhs20);

            uint lhs21 = c.S0;
            uint rhs21 = c.V0;
            c.S0 = lhs21 + rhs21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs21, rhs21);

            b.WriteU32(c.SP + 0x14, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x14, c.S0);

            c.A0 = b.ReadU32(c.S2 + 0x3F4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x3F4, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x38, c.A1);

            c.RA = 0x8006CDDC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x3F8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x3F8, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x3C, c.A1);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

            c.RA = 0x8006CDEC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x3FC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x3FC, c.A0);

            c.A1 = b.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x40, c.A1);

            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);

            c.RA = 0x8006CDFC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            uint lhs22 = c.S0;
            uint rhs22 = c.S1;
            c.S0 = lhs22 + rhs22;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, lhs22, rhs22);

            uint lhs23 = c.S0;
            uint rhs23 = c.V0;
            c.S0 = lhs23 + rhs23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs23, rhs23);

            b.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18, c.S0);

            // Only after all three sums are computed are the staged words copied back over +0x3F4,
            // +0x3F8 and +0x3FC.
            c.A2 = b.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x10, c.A2);

            c.A3 = b.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 0x14, c.A3);

            c.T0 = b.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0x18, c.T0);

            b.WriteU32(c.S2 + 0x3F4, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S2 + 0x3F4, c.A2);

            b.WriteU32(c.S2 + 0x3F8, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S2 + 0x3F8, c.A3);

            b.WriteU32(c.S2 + 0x3FC, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S2 + 0x3FC, c.T0);

            // Each of +0x400, +0x404 and +0x408 is multiplied by the global word at GP+0x48 and
            // added onto +0xAC, +0xB0 and +0xB4 respectively. The global is re-read before each
            // call.
            c.A0 = b.ReadU32(c.S2 + 0x400);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x400, c.A0);

            c.A1 = b.ReadU32(c.GP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 0x48, c.A1);

            // S0 is cleared here as the loop counter. This is safe because the staged sums were
            // already copied out, and S0's caller value sits in the frame.
            c.S0 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);

            c.RA = 0x8006CE30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x404);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x404, c.A0);

            // The product just returned in V0 is added to +0xAC. The arguments for the next call
            // are loaded before the add, which they do not affect.
            c.V1 = b.ReadU32(c.S2 + 0xAC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xAC, c.V1);

            c.A1 = b.ReadU32(c.GP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 0x48, c.A1);

            uint lhs24 = c.V1;
            uint rhs24 = c.V0;
            c.V1 = lhs24 + rhs24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs24, rhs24);

            b.WriteU32(c.S2 + 0xAC, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0xAC, c.V1);

            c.RA = 0x8006CE48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.A0 = b.ReadU32(c.S2 + 0x408);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x408, c.A0);

            c.V1 = b.ReadU32(c.S2 + 0xB0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xB0, c.V1);

            c.A1 = b.ReadU32(c.GP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 0x48, c.A1);

            uint lhs25 = c.V1;
            uint rhs25 = c.V0;
            c.V1 = lhs25 + rhs25;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs25, rhs25);

            b.WriteU32(c.S2 + 0xB0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0xB0, c.V1);

            c.RA = 0x8006CE60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);

            c.V1 = b.ReadU32(c.S2 + 0xB4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xB4, c.V1);

            // +0x734 is read here only as a test. When it is zero, the loop is skipped and
            // +0xAC..+0xB4 keep the sums just written.
            c.A0 = b.ReadU32(c.S2 + 0x734);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x734, c.A0);

            uint lhs26 = c.V1;
            uint rhs26 = c.V0;
            c.V1 = lhs26 + rhs26;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs26, rhs26);

            b.WriteU32(c.S2 + 0xB4, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 0xB4, c.V1);
            if (c.A0 != 0x0) {
                while (true) {
                    // Interrupts are polled once at the top of each pass, so pending events are
                    // serviced while the loop runs.
                    RecompOne.Runtime.Interrupts.Poll(c, m);

                    c.V0 = b.ReadU32(c.GP + 0x50);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x50, c.V0);

                    // Signed test of counter < the word at GP+0x50, re-read on every pass. A limit
                    // of zero or below ends the loop before any rescaling. With a limit of 3 and
                    // +0x734 staying nonzero, three passes run and S0 ends at 3.
                    uint count = c.S0;
                    uint limit = c.V0;
                    c.V0 = ((int)count < (int)limit) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, count, limit);

                    if (c.V0 == 0x0) {
                        break;
                    }

                    c.A0 = b.ReadU32(c.S2 + 0xAC);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xAC, c.A0);

                    c.A1 = b.ReadU32(c.S2 + 0x734);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x734, c.A1);

                    // The counter is bumped before the multiplications. It plays no part in them,
                    // only in the next pass's test.
                    uint prevCount = c.S0;
                    c.S0 = c.S0 + 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prevCount);

                    c.RA = 0x8006CE98;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Each of +0xAC, +0xB0 and +0xB4 in turn is replaced by fixedmult(word,
                    // +0x734), with +0x734 re-read for every call.
                    fixedmult(c, m);

                    c.A0 = b.ReadU32(c.S2 + 0xB0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xB0, c.A0);

                    c.A1 = b.ReadU32(c.S2 + 0x734);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x734, c.A1);

                    // The first product is stored after the next call's arguments are loaded. The
                    // store goes to +0xAC while the loaded A0 comes from +0xB0, so the order does
                    // not change any value.
                    b.WriteU32(c.S2 + 0xAC, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0xAC, c.V0);

                    c.RA = 0x8006CEA8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);

                    c.A0 = b.ReadU32(c.S2 + 0xB4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0xB4, c.A0);

                    c.A1 = b.ReadU32(c.S2 + 0x734);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 0x734, c.A1);

                    b.WriteU32(c.S2 + 0xB0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0xB0, c.V0);

                    c.RA = 0x8006CEB8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);

                    // +0x734 is read again after the third multiplication as a second exit test:
                    // if it is now zero, the loop stops after this pass even if the counter is
                    // below the limit.
                    c.V1 = b.ReadU32(c.S2 + 0x734);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x734, c.V1);

                    b.WriteU32(c.S2 + 0xB4, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0xB4, c.V0);

                    if (c.V1 == 0x0) {
                        break;
                    }
                }
            }

            // +0x3F4 is divided by 256 with rounding toward zero: negatives get 255 added before
            // the arithmetic shift. For -300 this gives -45 >> 8 = -1, whereas shifting -300
            // directly would give -2. For -1 it gives 0 instead of -1.
            c.V0 = b.ReadU32(c.S2 + 0x3F4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x3F4, c.V0);

            if ((int)c.V0 < 0x0) {
                uint unrounded1 = c.V0;
                c.V0 = c.V0 + 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, unrounded1);
            }

            // The global at GP+0x48 is divided by 256 the same way into A1, which then serves as
            // the second factor for all three products below.
            c.A0 = b.ReadU32(c.GP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 0x48, c.A0);

            uint unshifted1 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, unshifted1);

            // Both branches copy A0 into V1, and only the negative one adds 255 before the shared
            // shift.
            if ((int)c.A0 >= 0) {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            } else {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);

                uint unrounded2 = c.A0;
                c.V1 = c.A0 + 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 255, c.V1, unrounded2);
            }

            uint unshifted2 = c.V1;
            c.A1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, unshifted2);

            // Forms the 64-bit signed product and splits it into LO and HI as a MIPS mult does.
            // Only LO is read, so the term added to +0x114 is the product's low 32 bits. With
            // +0x3F4 = 512 and the global = 1024, 2 * 4 = 8 is added.
            uint factorA1 = c.V0;
            uint factorB1 = c.A1;
            long product1 = (long)(int)factorA1 * (long)(int)factorB1;
            c.LO = (uint)product1;
            c.HI = (uint)(product1 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, factorA1, factorB1, true);

            // +0x3F8 is loaded into V1 before LO is consumed. It feeds the next product, not this
            // sum.
            c.V0 = b.ReadU32(c.S2 + 0x114);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x114, c.V0);

            c.V1 = b.ReadU32(c.S2 + 0x3F8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x3F8, c.V1);

            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);

            uint lhs27 = c.V0;
            uint rhs27 = c.A2;
            c.V0 = lhs27 + rhs27;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs27, rhs27);

            b.WriteU32(c.S2 + 0x114, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x114, c.V0);
            // Same rounding divide for +0x3F8. Its product with A1 is added to +0x118.
            if ((int)c.V1 < 0x0) {
                uint unrounded3 = c.V1;
                c.V1 = c.V1 + 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, unrounded3);
            }

            uint unshifted3 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, unshifted3);

            uint factorA2 = c.V0;
            uint factorB2 = c.A1;
            long product2 = (long)(int)factorA2 * (long)(int)factorB2;
            c.LO = (uint)product2;
            c.HI = (uint)(product2 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, factorA2, factorB2, true);

            c.V0 = b.ReadU32(c.S2 + 0x118);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x118, c.V0);

            c.V1 = b.ReadU32(c.S2 + 0x3FC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0x3FC, c.V1);

            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);

            uint lhs28 = c.V0;
            uint rhs28 = c.A2;
            c.V0 = lhs28 + rhs28;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs28, rhs28);

            b.WriteU32(c.S2 + 0x118, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x118, c.V0);
            // Same rounding divide for +0x3FC. Its product with A1 is added to +0x11C, which ends
            // the record updates.
            if ((int)c.V1 < 0x0) {
                uint unrounded4 = c.V1;
                c.V1 = c.V1 + 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, unrounded4);
            }

            uint unshifted4 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, unshifted4);

            uint factorA3 = c.V0;
            uint factorB3 = c.A1;
            long product3 = (long)(int)factorA3 * (long)(int)factorB3;
            c.LO = (uint)product3;
            c.HI = (uint)(product3 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, factorA3, factorB3, true);

            c.V0 = b.ReadU32(c.S2 + 0x11C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x11C, c.V0);

            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);

            uint lhs29 = c.V0;
            uint rhs29 = c.A2;
            c.V0 = lhs29 + rhs29;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, lhs29, rhs29);

            b.WriteU32(c.S2 + 0x11C, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x11C, c.V0);

            // The epilogue reloads RA, S2, S1 and S0 from the slots the prologue filled. After S2
            // is reloaded, the record pointer is no longer held.
            c.RA = b.ReadU32(c.SP + 0x7C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x7C, c.RA);

            c.S2 = b.ReadU32(c.SP + 0x78);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x78, c.S2);

            c.S1 = b.ReadU32(c.SP + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x74, c.S1);

            c.S0 = b.ReadU32(c.SP + 0x70);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x70, c.S0);

            // Releasing the 0x80-byte frame last restores SP to its entry value, matching the
            // subtraction in the prologue.
            uint frameSp = c.SP;
            c.SP = c.SP + 0x80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, frameSp);
        }
    }
}
