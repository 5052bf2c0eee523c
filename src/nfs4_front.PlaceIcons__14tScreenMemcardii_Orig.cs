/*
 * Draws a run of icons for one entry of the screen object passed in A0, where A1 picks the entry
 * and A2 is an extra per-call value. The number of icons is the byte at object+622+entry. Each
 * icon goes into the next slot of a three-column grid, and the slot number is a halfword counter
 * at object+1420 that advances once per icon and stays advanced after the call. Entries other than
 * the one whose index is stored at object+100 go through DrawIcon. The matching entry goes through
 * DrawShapeExtended, and when A2 and the word at object+1440 are both zero it is then framed by
 * two PSXDrawSquare calls. Registers live in CpuContext, memory in PSMemory, and each `PgxpCpu`
 * call repeats the preceding operation for precision tracking using MIPS register numbers.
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
    /// Kept out of line so each emulated routine stays its own call frame. It works like a MIPS
    /// routine: arguments come in A0–A2, callee-saved registers are spilled to a 96-byte stack
    /// frame and restored before the method returns, and calls pass their fifth and later arguments
    /// at SP+16 and above.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PlaceIcons__14tScreenMemcardii_Orig(CpuContext c, IMemory m)
    {
        // Memory is cast to the concrete PSMemory type, so any other IMemory implementation throws
        // here.
        var b = (PSMemory)m;
        uint temp_sp = c.SP;
        // The frame is 96 bytes. Saved registers sit at SP+56..92, and SP+16..36 serves as
        // argument space and a small struct for the calls below.
        c.SP = c.SP - 96u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-96)), c.SP, temp_sp); }
        // Each callee-saved register is stored before it is reused. The epilogue reads them back
        // from the same offsets, so the two lists must stay in step.
        b.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 64u, c.S2); }
        // S2 keeps the object pointer for the whole routine, because A0 is overwritten before
        // every call.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        b.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 68u, c.S3); }
        // S3 holds the entry index. It is used in byte offsets (+607, +622), halfword offsets
        // (through S7), a 576-byte table stride and the comparison with object+100.
        c.S3 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
        b.WriteU32(c.SP + 72u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 72u, c.S4); }
        // S4 counts the icons drawn so far in this call and is compared with the per-entry count
        // on each pass.
        c.S4 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, c.S4); }
        b.WriteU32(c.SP + 80u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 80u, c.S6); }
        // S6, S5 and FP all hold the same 0x800E0000 base and address different globals at +11696,
        // +11660 and +11664. Because they are callee-saved, they survive the draw calls without
        // being reloaded.
        c.S6 = 0x800E0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(22, c.S6); }
        b.WriteU32(c.SP + 76u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 76u, c.S5); }
        c.S5 = 0x800E0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(21, c.S5); }
        b.WriteU32(c.SP + 88u, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 88u, c.FP); }
        c.FP = 0x800E0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(30, c.FP); }
        uint temp_s3;
        temp_s3 = c.S3;
        // S7 = object + 2*entry, so S7+1330 addresses a signed halfword per entry. For example,
        // entry 3 reads object+1336.
        c.V0 = c.S3 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 1, c.V0, temp_s3); }
        b.WriteU32(c.SP + 84u, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 84u, c.S7); }
        uint temp_s2;
        uint temp_v0;
        temp_s2 = c.S2;
        temp_v0 = c.V0;
        c.S7 = temp_s2 + temp_v0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 18, 2, c.S7, temp_s2, temp_v0); }
        b.WriteU32(c.SP + 92u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 92u, c.RA); }
        b.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 60u, c.S1); }
        b.WriteU32(c.SP + 56u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56u, c.S0); }
        // A2 is saved into the caller's home slot for the third argument (frame size 96 + 8). The
        // draw branches and the square check reread it from SP+104 after A2 has been overwritten.
        b.WriteU32(c.SP + 104u, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 104u, c.A2); }
        // The loop runs while icons drawn < count byte. A count of zero exits on the first test
        // with nothing drawn and the slot counter unchanged.
        while (true)
        {
            // Interrupts are serviced once per icon, so a long run does not starve them.
            Interrupts.Poll(c, m);
            c.V0 = c.S2 + c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 19, c.V0, c.S2, c.S3); }
            c.V0 = b.ReadU8(c.V0 + 622u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint temp_s4_2;
            uint temp_v0_2;
            temp_s4_2 = c.S4;
            temp_v0_2 = c.V0;
            // Signed compare of the counter with a zero-extended byte, so counts of 0..255 all
            // work as plain unsigned limits.
            c.V0 = (uint)((int)temp_s4_2 < (int)temp_v0_2 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 20, 2, c.V0, temp_s4_2, temp_v0_2); }
            if (c.V0 == 0u)
            {
                // V1 is loaded on the exit path too, matching the fall-through path, though
                // nothing after the loop reads it.
                c.V1 = 0x55550000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                break;
            }
            c.V1 = 0x55550000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Slot number n is read as a halfword. The shift-left/arithmetic-shift-right pair
            // below sign-extends it to 32 bits in A0.
            c.V0 = b.ReadU16(c.S2 + unchecked((uint)(short)(1420)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 1420u, c.V0); }
            uint temp_v1_8;
            temp_v1_8 = c.V1;
            // 0x55555556 is the reciprocal used for signed division by 3. The high word of
            // n*0x55555556, minus the sign of n, gives n/3 truncated toward zero.
            c.V1 |= 0x5556u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 21846, c.V1, temp_v1_8); }
            uint temp_v0_7;
            temp_v0_7 = c.V0;
            c.V0 <<= 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_7); }
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 16, c.A0, c.V0); }
            long mult10 = (long)((int)c.A0) * (long)((int)c.V1);
            c.LO = (uint)mult10; c.HI = (uint)(mult10 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, c.A0, c.V1, true); }
            uint temp_v0_8;
            temp_v0_8 = c.V0;
            // V0 still holds n<<16, so shifting it right by 31 yields -1 for negative n and 0
            // otherwise. Subtracting this rounds the quotient toward zero.
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, temp_v0_8); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
            // V1 = row = n/3. For n = 4: 4*0x55555556 = 5726623064, its high word is 1, the sign
            // term is 0, so row = 1.
            c.V1 = c.T0 - c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 8, 2, c.V1, c.T0, c.V0); }
            // The row's low bit picks the column direction, so rows alternate left-to-right and
            // right-to-left.
            c.V0 = c.V1 & 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)(1), c.V0, c.V1); }
            if (c.V0 != 0u)
            {
                // 3*row is formed as (row<<1)+row. n - 3*row gives the position within the row, r,
                // sign-extended as a halfword.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                uint temp_v0_5;
                uint temp_v1_2;
                temp_v0_5 = c.V0;
                temp_v1_2 = c.V1;
                c.V0 = temp_v0_5 + temp_v1_2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_5, temp_v1_2); }
                uint temp_a0_2;
                uint temp_v0_6;
                temp_a0_2 = c.A0;
                temp_v0_6 = c.V0;
                c.V0 = temp_a0_2 - temp_v0_6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 2, c.V0, temp_a0_2, temp_v0_6); }
                uint temp_v0_15;
                temp_v0_15 = c.V0;
                c.V0 <<= 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_15); }
                uint temp_v0_16;
                temp_v0_16 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_16); }
                // On odd rows the column is 2 - r. For n = 4: r = 1, column 1. For n = 5: r = 2,
                // column 0. For n = 3: r = 0, column 2.
                c.V1 = 0x00000002u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                c.A0 = b.ReadU32(c.S5 + 11660u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S5 + 11660u, c.A0); }
                uint temp_v1_3;
                temp_v1_3 = c.V1;
                c.V1 = temp_v1_3 - c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_3, c.V0); }
                // Column times the global word at base+11660 is left in LO as the horizontal
                // offset. The merge point after both branches reads it with Mflo.
                long mult12 = (long)((int)c.A0) * (long)((int)c.V1);
                c.LO = (uint)mult12; c.HI = (uint)(mult12 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, c.A0, c.V1, true); }
            }
            else
            {
                // On even rows the column is r itself. For example, n = 6 gives row 2, r = 0,
                // column 0.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                uint temp_v0_3;
                uint temp_v1;
                temp_v0_3 = c.V0;
                temp_v1 = c.V1;
                c.V0 = temp_v0_3 + temp_v1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_3, temp_v1); }
                uint temp_a0;
                uint temp_v0_4;
                temp_a0 = c.A0;
                temp_v0_4 = c.V0;
                c.V0 = temp_a0 - temp_v0_4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 2, c.V0, temp_a0, temp_v0_4); }
                uint temp_v0_13;
                temp_v0_13 = c.V0;
                c.V0 <<= 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_13); }
                c.V1 = b.ReadU32(c.S5 + 11660u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S5 + 11660u, c.V1); }
                uint temp_v0_14;
                temp_v0_14 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_14); }
                // Same product as the odd branch but with the operands swapped, so LO again holds
                // column times the base+11660 word.
                long mult11 = (long)((int)c.V1) * (long)((int)c.V0);
                c.LO = (uint)mult11; c.HI = (uint)(mult11 >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
            }
            c.T0 = 0x800E0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            // Two halfwords at base+11696 and base+11652 are summed and then added to the column
            // offset to give the icon's x in S1.
            c.V0 = b.ReadU16(c.S6 + unchecked((uint)(short)(11696)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S6 + 11696u, c.V0); }
            c.V1 = b.ReadU16(c.T0 + unchecked((uint)(short)(11652)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T0 + 11652u, c.V1); }
            uint temp_v0_9;
            uint temp_v1_4;
            temp_v0_9 = c.V0;
            temp_v1_4 = c.V1;
            c.V0 = temp_v0_9 + temp_v1_4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_9, temp_v1_4); }
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
            uint temp_v0_10;
            uint temp_t0;
            temp_v0_10 = c.V0;
            temp_t0 = c.T0;
            c.S1 = temp_v0_10 + temp_t0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 2, 8, c.S1, temp_v0_10, temp_t0); }
            c.A0 = 0x55550000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // The slot number is reread and divided by 3 again, this time to get the row for the
            // vertical position.
            c.V0 = b.ReadU16(c.S2 + unchecked((uint)(short)(1420)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 1420u, c.V0); }
            uint temp_a0_4;
            temp_a0_4 = c.A0;
            c.A0 |= 0x5556u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 21846, c.A0, temp_a0_4); }
            uint temp_v0_17;
            temp_v0_17 = c.V0;
            c.V0 <<= 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_17); }
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, c.V0); }
            long mult13 = (long)((int)c.V1) * (long)((int)c.A0);
            c.LO = (uint)mult13; c.HI = (uint)(mult13 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 4, c.HI, c.LO, c.V1, c.A0, true); }
            uint temp_v0_18;
            temp_v0_18 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, temp_v0_18); }
            // The base+11664 word is loaded into A0 while the multiply runs. It is the row step
            // used in the next product.
            c.A0 = b.ReadU32(c.FP + 11664u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.FP + 11664u, c.A0); }
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            uint temp_v1_11;
            uint temp_v0_27;
            temp_v1_11 = c.V1;
            temp_v0_27 = c.V0;
            // V0 = row (n/3 truncated), sign-extended as a halfword. For n = 4 the row is 1.
            c.V0 = temp_v1_11 - temp_v0_27;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, temp_v1_11, temp_v0_27); }
            uint temp_v0_19;
            temp_v0_19 = c.V0;
            c.V0 <<= 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_19); }
            uint temp_v0_20;
            temp_v0_20 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_20); }
            c.V1 = 0x00000004u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            uint temp_v1_9;
            uint temp_v1_5;
            temp_v1_9 = c.V1;
            temp_v1_5 = c.V0;
            // Rows are counted from 4 downward, so row 0 multiplies by 4 and row 4 by 0. Slots
            // beyond row 4 give a negative factor.
            c.V1 = temp_v1_9 - temp_v1_5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_9, temp_v1_5); }
            long mult14 = (long)((int)c.V1) * (long)((int)c.A0);
            c.LO = (uint)mult14; c.HI = (uint)(mult14 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 4, c.HI, c.LO, c.V1, c.A0, true); }
            c.T0 = 0x800E0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            c.V0 = 0x800E0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Halfwords at base+11656 and base+11700 are summed and added to (4 - row) times the
            // row step to give y in A3. S0 keeps a copy because A3 is overwritten before the
            // framing squares.
            c.V0 = b.ReadU16(c.V0 + unchecked((uint)(short)(11656)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 11656u, c.V0); }
            c.V1 = b.ReadU16(c.T0 + unchecked((uint)(short)(11700)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T0 + 11700u, c.V1); }
            // The word at object+100 is loaded here and compared with the entry index below to
            // choose a draw path.
            c.A0 = b.ReadU32(c.S2 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 100u, c.A0); }
            uint temp_v0_11;
            uint temp_v1_6;
            temp_v0_11 = c.V0;
            temp_v1_6 = c.V1;
            c.V0 = temp_v0_11 + temp_v1_6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_11, temp_v1_6); }
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(9, c.T1, c.LO); }
            uint temp_v0_12;
            uint temp_t1;
            temp_v0_12 = c.V0;
            temp_t1 = c.T1;
            c.A3 = temp_v0_12 + temp_t1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 2, 9, c.A3, temp_v0_12, temp_t1); }
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.S0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 7, c.S0); }
            // A global word at 0x80110000-4212 is shifted right by 4 (arithmetic) and divided by
            // the per-entry byte at object+607. Only the remainder is used.
            c.V1 = b.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 4212u, c.V1); }
            c.V0 = c.S2 + c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 19, c.V0, c.S2, c.S3); }
            c.V0 = b.ReadU8(c.V0 + 607u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint temp_v1_7;
            temp_v1_7 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, temp_v1_7); }
            uint temp_v1_10;
            uint temp_v0_26;
            temp_v1_10 = c.V1;
            temp_v0_26 = c.V0;
            // This mirrors MIPS div. A zero divisor leaves LO and HI as they were. The INT_MIN /
            // -1 case is given MIPS results instead of letting C# throw.
            if (temp_v0_26 != 0u)
            {
                if (temp_v1_10 == 0x80000000u && temp_v0_26 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)temp_v1_10 / (int)temp_v0_26);
                    c.HI = (uint)((int)temp_v1_10 % (int)temp_v0_26);
                }
            }
            if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 2, c.HI, c.LO, temp_v1_10, temp_v0_26, true); }
            // A zero divisor goes to Bios.Break, and execution then carries on to read HI.
            if (((int)(c.V0)) == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
            // This mirrors the overflow check after a MIPS signed divide. It only breaks when the
            // divisor is -1 and the dividend is 0x80000000.
            if (c.V0 != c.At)
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            }
            else
            {
                c.At = 0x80000000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                if (c.V1 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            // A1 = (global >> 4) mod count607. This remainder picks a 192-byte sub-record below.
            // For example, global 0x50 with count 3 gives 5 mod 3 = 2.
            c.A1 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(5, c.A1, c.HI); }
            // Entries that differ from the index at object+100 take the DrawIcon path. The
            // matching entry takes DrawShapeExtended.
            if (c.S3 != c.A0)
            {
                // Fixed stack arguments 31 at SP+16 and 16 at SP+20 are passed to DrawIcon.
                c.V0 = 0x0000001Fu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                b.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                c.V0 = 0x00000010u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = 0x800E0000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                b.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
                // Sum of the signed per-entry halfword at object+2*entry+1330 and the saved third
                // argument. This sum is clamped to 128 below and passed at SP+24.
                c.V0 = (uint)(short)b.ReadU16(c.S7 + unchecked((uint)(short)(1330)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S7 + 1330u, c.V0); }
                c.T0 = b.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 104u, c.T0); }
                // The table pointer at base+11720 is offset by entry*576, built as (entry*9)<<6,
                // plus remainder*192, built as (r*3)<<6. For example, entry 1, remainder 2 gives
                // offset 960.
                c.V1 = b.ReadU32(c.V1 + unchecked((uint)(short)(11720)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 11720u, c.V1); }
                uint temp_t0_4;
                uint temp_v0_28;
                temp_t0_4 = c.T0;
                temp_v0_28 = c.V0;
                c.A0 = temp_t0_4 + temp_v0_28;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 8, 2, c.A0, temp_t0_4, temp_v0_28); }
                uint temp_s3_2;
                temp_s3_2 = c.S3;
                c.V0 = c.S3 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 19, 3, c.V0, temp_s3_2); }
                uint temp_v0_29;
                uint temp_s3_3;
                temp_v0_29 = c.V0;
                temp_s3_3 = c.S3;
                c.V0 = temp_v0_29 + temp_s3_3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 19, c.V0, temp_v0_29, temp_s3_3); }
                uint temp_v0_30;
                temp_v0_30 = c.V0;
                c.V0 = c.V0 << 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 6, c.V0, temp_v0_30); }
                uint temp_v1_17;
                uint temp_v0_31;
                temp_v1_17 = c.V1;
                temp_v0_31 = c.V0;
                c.V1 = temp_v1_17 + temp_v0_31;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_17, temp_v0_31); }
                uint temp_a1;
                temp_a1 = c.A1;
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 1, c.V0, temp_a1); }
                uint temp_v0_32;
                uint temp_a1_2;
                temp_v0_32 = c.V0;
                temp_a1_2 = c.A1;
                c.V0 = temp_v0_32 + temp_a1_2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, temp_v0_32, temp_a1_2); }
                uint temp_v0_33;
                temp_v0_33 = c.V0;
                c.V0 = c.V0 << 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 6, c.V0, temp_v0_33); }
                uint temp_v1_18;
                uint temp_v0_34;
                temp_v1_18 = c.V1;
                temp_v0_34 = c.V0;
                c.A1 = temp_v1_18 + temp_v0_34;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 3, 2, c.A1, temp_v1_18, temp_v0_34); }
                uint temp_s1_2;
                temp_s1_2 = c.S1;
                // x and y are narrowed to signed 16-bit values for A2 and A3.
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, temp_s1_2); }
                uint temp_v0_35;
                temp_v0_35 = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 16, c.A2, temp_v0_35); }
                uint temp_a3_2;
                temp_a3_2 = c.A3;
                c.V0 = c.A3 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 16, c.V0, temp_a3_2); }
                uint temp_v0_36;
                temp_v0_36 = c.V0;
                c.A3 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 2, 16, c.A3, temp_v0_36); }
                uint temp_a0_5;
                temp_a0_5 = c.A0;
                // Values of 129 and above are replaced with 128, so SP+24 receives min(sum, 128)
                // as a signed halfword. There is no lower clamp.
                c.V0 = (uint)((int)c.A0 < (int)129 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, (short)(129), c.V0, temp_a0_5); }
                if (c.V0 != 0u)
                {
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, c.A0); }
                }
                else
                {
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, c.A0); }
                    c.A0 = 0x00000080u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.V0 = c.A0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, c.A0); }
                }
                uint temp_v0_37;
                temp_v0_37 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_37); }
                b.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
                // A0 is reloaded with the object pointer last, because it held the summed value
                // until now.
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                // RA receives the emulated return address for the call. The real return happens
                // when the C# call completes.
                c.RA = 0x800B0224u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                DrawIcon__14tScreenMemcardP8shapetbliiiis(c, m);
            }
            else
            {
                c.V0 = 0x0000001Fu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // V0's 31 is immediately replaced by a fixed constant stored at SP+36, inside the
                // small struct at SP+32 whose address is passed at SP+24.
                c.V0 = 0x00B50000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint temp_v0_21;
                temp_v0_21 = c.V0;
                c.V0 = c.V0 | 22051u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 22051, c.V0, temp_v0_21); }
                b.WriteU32(c.SP + 36u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 36u, c.V0); }
                c.V0 = (uint)(short)b.ReadU16(c.S7 + unchecked((uint)(short)(1330)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S7 + 1330u, c.V0); }
                c.T0 = b.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 104u, c.T0); }
                // The first argument here is the signed halfword at object+1416, not the object
                // pointer.
                c.A0 = (uint)(short)b.ReadU16(c.S2 + unchecked((uint)(short)(1416)));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S2 + 1416u, c.A0); }
                uint temp_t0_2;
                uint temp_v0_22;
                temp_t0_2 = c.T0;
                temp_v0_22 = c.V0;
                c.V1 = temp_t0_2 + temp_v0_22;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 8, 2, c.V1, temp_t0_2, temp_v0_22); }
                uint temp_s1;
                temp_s1 = c.S1;
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, temp_s1); }
                uint temp_v0_23;
                temp_v0_23 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_23); }
                // The shape is drawn 242 left of x and 112 above y, and A1 is fixed at 0x410.
                c.A2 = c.V0 - 242u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)(-242)), c.A2, c.V0); }
                uint temp_a3;
                temp_a3 = c.A3;
                c.V0 = c.A3 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 16, c.V0, temp_a3); }
                uint temp_v0_24;
                temp_v0_24 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_24); }
                c.A3 = c.V0 - 112u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, unchecked((short)(-112)), c.A3, c.V0); }
                uint temp_v1_15;
                temp_v1_15 = c.V1;
                // The same upper clamp as the DrawIcon path applies: the value is capped at 128
                // and goes to SP+16 for this call. The flag 1 goes to SP+20.
                c.V0 = (uint)((int)c.V1 < (int)129 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)(129), c.V0, temp_v1_15); }
                if (c.V0 != 0u)
                {
                    c.A1 = 0x00000410u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                }
                else
                {
                    c.A1 = 0x00000410u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.V1 = 0x00000080u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                }
                c.V0 = 0x00000001u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                b.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20u, c.V0); }
                uint temp_sp_2;
                temp_sp_2 = c.SP;
                // SP+24 receives a pointer into this frame at SP+32. It is only valid until this
                // routine returns.
                c.V0 = c.SP + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)(32), c.V0, temp_sp_2); }
                b.WriteU32(c.SP + 16u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
                b.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
                c.RA = 0x800B0014u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            }
            // After either draw, the index at object+100 is reread, because the call may have
            // changed memory. The frame is drawn only for the matching entry.
            c.V0 = b.ReadU32(c.S2 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 100u, c.V0); }
            if (c.V0 == c.S3)
            {
                // The third argument must be zero and the word at object+1440 must also be zero
                // before the two framing squares are drawn.
                c.T0 = b.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 104u, c.T0); }
                if (c.T0 == 0u)
                {
                    c.V0 = b.ReadU32(c.S2 + 1440u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 1440u, c.V0); }
                    if (c.V0 != 0u)
                    {
                        // A0 = 0 is set on both sides of this test. In the branch that draws, it
                        // is the first square's first argument.
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    }
                    else
                    {
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                        // x and y are cut to signed 16-bit values in S1 and S0. These callee-saved
                        // registers carry them across the first PSXDrawSquare call.
                        uint temp_s1_3;
                        temp_s1_3 = c.S1;
                        c.S1 = c.S1 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 17, 16, c.S1, temp_s1_3); }
                        uint temp_s1_4;
                        temp_s1_4 = c.S1;
                        c.S1 = (uint)((int)c.S1 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 16, c.S1, temp_s1_4); }
                        uint temp_s0;
                        temp_s0 = c.S0;
                        c.S0 = c.S0 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 16, c.S0, temp_s0); }
                        c.T0 = 0x800E0000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                        uint temp_s0_2;
                        temp_s0_2 = c.S0;
                        c.S0 = (uint)((int)c.S0 >> 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, temp_s0_2); }
                        // These are full-word reads of the globals that earlier supplied halfwords
                        // to the position sums. They give the origin subtracted from x and y, and
                        // the cell width and height.
                        c.A1 = b.ReadU32(c.S6 + unchecked((uint)(short)(11696)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S6 + 11696u, c.A1); }
                        c.A2 = b.ReadU32(c.T0 + unchecked((uint)(short)(11700)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.T0 + 11700u, c.A2); }
                        c.A3 = b.ReadU32(c.S5 + 11660u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S5 + 11660u, c.A3); }
                        c.V0 = b.ReadU32(c.FP + 11664u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 11664u, c.V0); }
                        uint temp_s1_5;
                        uint temp_a1_3;
                        temp_s1_5 = c.S1;
                        temp_a1_3 = c.A1;
                        // The first square starts at (x - origin x + 2, y - origin y + 1). Its
                        // size is width - 2 by height - 1, with the height passed at SP+16.
                        c.A1 = temp_s1_5 - temp_a1_3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 17, 5, c.A1, temp_s1_5, temp_a1_3); }
                        uint temp_a1_4;
                        temp_a1_4 = c.A1;
                        c.A1 = c.A1 + 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(2), c.A1, temp_a1_4); }
                        uint temp_s0_3;
                        uint temp_a2;
                        temp_s0_3 = c.S0;
                        temp_a2 = c.A2;
                        c.A2 = temp_s0_3 - temp_a2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 16, 6, c.A2, temp_s0_3, temp_a2); }
                        uint temp_a2_2;
                        temp_a2_2 = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)(1), c.A2, temp_a2_2); }
                        uint temp_a3_3;
                        temp_a3_3 = c.A3;
                        c.A3 = c.A3 - 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)(-2), c.A3, temp_a3_3); }
                        uint temp_v0_48;
                        temp_v0_48 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_48); }
                        b.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                        c.RA = 0x800B0304u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Both PSXDrawSquare calls receive the colour or mode value in A0, the
                        // position in A1/A2, the width in A3 and the height at SP+16.
                        PSXDrawSquare__Fiiiii(c, m);
                        // The second square uses 0xBEBE in A0. Its inputs are reloaded because
                        // argument and temporary registers are not preserved across the previous
                        // call.
                        c.A0 = 0x0000BEBEu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, 48830, c.A0, 0u); }
                        c.T0 = 0x800E0000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                        c.A1 = b.ReadU32(c.S6 + unchecked((uint)(short)(11696)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S6 + 11696u, c.A1); }
                        c.A2 = b.ReadU32(c.T0 + unchecked((uint)(short)(11700)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.T0 + 11700u, c.A2); }
                        c.A3 = b.ReadU32(c.S5 + 11660u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S5 + 11660u, c.A3); }
                        c.V0 = b.ReadU32(c.FP + 11664u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.FP + 11664u, c.V0); }
                        uint temp_s1_6;
                        uint temp_a1_5;
                        temp_s1_6 = c.S1;
                        temp_a1_5 = c.A1;
                        // The second square starts at (x - origin x, y - origin y) with size width
                        // + 2 by height + 1, so it extends past the first square on every side
                        // except the top and left.
                        c.A1 = temp_s1_6 - temp_a1_5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 17, 5, c.A1, temp_s1_6, temp_a1_5); }
                        uint temp_s0_4;
                        uint temp_a2_3;
                        temp_s0_4 = c.S0;
                        temp_a2_3 = c.A2;
                        c.A2 = temp_s0_4 - temp_a2_3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 16, 6, c.A2, temp_s0_4, temp_a2_3); }
                        uint temp_a3_4;
                        temp_a3_4 = c.A3;
                        c.A3 = c.A3 + 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)(2), c.A3, temp_a3_4); }
                        uint temp_v0_49;
                        temp_v0_49 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(1), c.V0, temp_v0_49); }
                        b.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                        c.RA = 0x800B0344u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        PSXDrawSquare__Fiiiii(c, m);
                    }
                }
            }
            // The slot counter is advanced in object memory so the next icon, and any later call,
            // continues from the next grid cell.
            c.V0 = b.ReadU16(c.S2 + unchecked((uint)(short)(1420)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 1420u, c.V0); }
            uint temp_s4;
            uint temp_v0_50;
            temp_s4 = c.S4;
            temp_v0_50 = c.V0;
            // S4 increments together with the slot counter, keeping the loop's bound tied to the
            // per-entry count byte.
            c.S4 = temp_s4 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, (short)(1), c.S4, temp_s4); }
            c.V0 = temp_v0_50 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(1), c.V0, temp_v0_50); }
            b.WriteU16(c.S2 + unchecked((uint)(short)(1420)), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 1420u, c.V0); }
        }
        // The epilogue restores every register saved in the prologue from the same offsets, so the
        // caller sees its S0–S7, FP and RA unchanged.
        c.RA = b.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 92u, c.RA); }
        c.FP = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 88u, c.FP); }
        c.S7 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 84u, c.S7); }
        c.S6 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 80u, c.S6); }
        c.S5 = b.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 76u, c.S5); }
        c.S4 = b.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 72u, c.S4); }
        c.S3 = b.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 68u, c.S3); }
        c.S2 = b.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 64u, c.S2); }
        c.S1 = b.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 60u, c.S1); }
        c.S0 = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 56u, c.S0); }
        uint temp_sp_3;
        temp_sp_3 = c.SP;
        // Releasing the 96-byte frame restores the caller's SP, leaving only memory writes and
        // argument/temporary registers changed.
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(96), c.SP, temp_sp_3); }
    }
}
