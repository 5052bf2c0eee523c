/*
 * Multiplies two 3x3 matrices of 32-bit words in guest memory and writes the nine results to a
 * third address, using fixedmult for every element product. transmult is the hookable entry point.
 * transmult_Orig saves the callee-saved registers, then walks each row of the first matrix (A0)
 * against each column of the second (A1). It sums the three products for each element into a
 * 36-byte buffer inside its own stack frame, then passes that buffer to blockmove together with
 * the destination (A2). When Pgxp.CpuTracking is on, every register or memory step is also
 * reported to PgxpCpu with its MIPS register numbers (29 is SP, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// If slot 2427 of __HookSlots holds a delegate, it replaces the whole routine with the same
    /// context and memory, and transmult_Orig never runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2427)]
    public static void transmult(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2427];
        if (hook != null) { hook(c, m); return; }
        transmult_Orig(c, m);
    }

    /// <summary>
    /// Expects A0 and A1 to address two row-major 3x3 matrices of words, with a 12-byte row stride,
    /// and A2 to address the destination. Element 3r+j of the result is the sum over k of
    /// fixedmult(first[r][k], second[k][j]).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void transmult_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint @entry_sp = c.SP;
        // The 104-byte frame holds the result buffer at SP+16..SP+51, the pointers to the current
        // row's second and third elements at SP+56 and SP+60, and the saved S0-S7, FP and RA at
        // SP+64..SP+100.
        c.SP = c.SP - 104u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)-104, c.SP, @entry_sp);
        }
        mem.WriteU32(c.SP + 84u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 84u, c.S5);
        }
        // S5 holds three times the row index, so it can be added directly to the column to get a
        // flat element index. FP=8 and S7=4 are the byte offsets of elements 2 and 1 within the
        // current row; each grows by 12 per row.
        c.S5 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 0, c.S5);
        }
        mem.WriteU32(c.SP + 96u, c.FP);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(30, c.SP + 96u, c.FP);
        }
        c.FP = 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(30, c.FP);
        }
        mem.WriteU32(c.SP + 92u, c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(23, c.SP + 92u, c.S7);
        }
        c.S7 = 4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(23, c.S7);
        }
        mem.WriteU32(c.SP + 88u, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 88u, c.S6);
        }
        // The three arguments are spilled to SP+104..SP+112, just above this frame, because A0 and
        // A1 are reused as fixedmult arguments. The loops reread the matrix bases from these
        // slots.
        mem.WriteU32(c.SP + 104u, c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.SP + 104u, c.A0);
        }
        // S6 points at element 0 of the current row of the first matrix and moves forward 12 bytes
        // per row.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(22, 4, c.S6);
        }
        mem.WriteU32(c.SP + 100u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 100u, c.RA);
        }
        mem.WriteU32(c.SP + 80u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 80u, c.S4);
        }
        mem.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 76u, c.S3);
        }
        mem.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        }
        mem.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        }
        mem.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        }
        mem.WriteU32(c.SP + 108u, c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, c.SP + 108u, c.A1);
        }
        mem.WriteU32(c.SP + 112u, c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.SP + 112u, c.A2);
        }
        while (true)
        {
            // Each pass of this outer loop handles one row, and interrupts are polled once per row
            // as well as once per element below.
            Interrupts.Poll(c, m);
            // Each row resets the column index S1 to 0. It also resets S3=12 and S4=24, the byte
            // offsets of column j in rows 1 and 2 of the second matrix, which grow by 4 per
            // column.
            c.S1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 0, c.S1);
            }
            c.S4 = 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(20, c.S4);
            }
            c.V1 = mem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.SP + 104u, c.V1);
            }
            c.S3 = 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(19, c.S3);
            }
            // This stores the address of the row's element 1 at SP+56. For example, on the third
            // row S7 is 4+24=28, which is first[2][1].
            uint @row1_base = c.V1;
            uint @row1_offset = c.S7;
            c.V1 = @row1_base + @row1_offset;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 23, c.V1, @row1_base, @row1_offset);
            }
            mem.WriteU32(c.SP + 56u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.SP + 56u, c.V1);
            }
            c.V1 = mem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.SP + 104u, c.V1);
            }
            // S2 restarts at the base of the second matrix for every row and steps 4 bytes per
            // column, so it addresses second[0][j].
            c.S2 = mem.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 108u, c.S2);
            }
            // This stores the address of the row's element 2 at SP+60, using FP as the offset (8,
            // 20, then 32).
            uint @row2_base = c.V1;
            uint @row2_offset = c.FP;
            c.V1 = @row2_base + @row2_offset;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 30, c.V1, @row2_base, @row2_offset);
            }
            mem.WriteU32(c.SP + 60u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.SP + 60u, c.V1);
            }
            do
            {
                Interrupts.Poll(c, m);
                // The first term is first[r][0] times second[0][j]. fixedmult takes its operands
                // in A0 and A1 and leaves the product in V0.
                c.A0 = mem.ReadU32(c.S6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S6, c.A0);
                }
                c.A1 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S2, c.A1);
                }
                uint @old_s2 = c.S2;
                c.S2 = c.S2 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, (short)4, c.S2, @old_s2);
                }
                // RA is loaded with this call site's guest return address before each call, as the
                // guest code expects.
                c.RA = 2148559896u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                fixedmult(c, m);
                c.V1 = mem.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.SP + 56u, c.V1);
                }
                c.A0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V1, c.A0);
                }
                c.V1 = mem.ReadU32(c.SP + 108u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.SP + 108u, c.V1);
                }
                // The first product moves into S0 before V0 is reused as an address register.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 2, c.S0);
                }
                // The base of the second matrix plus S3 gives second[1][j]. For example, j=2 gives
                // 12+8=20 bytes, which is row 1, column 2.
                uint @col2_base = c.V1;
                uint @col2_offset = c.S3;
                c.V0 = @col2_base + @col2_offset;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 19, c.V0, @col2_base, @col2_offset);
                }
                c.A1 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.V0, c.A1);
                }
                uint @old_s3 = c.S3;
                c.S3 = c.S3 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(19, 19, (short)4, c.S3, @old_s3);
                }
                c.RA = 2148559932u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                fixedmult(c, m);
                c.V1 = mem.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.SP + 60u, c.V1);
                }
                c.A0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.V1, c.A0);
                }
                c.V1 = mem.ReadU32(c.SP + 108u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.SP + 108u, c.V1);
                }
                // S0 accumulates the second product; wraparound follows plain uint addition.
                uint @sum1_acc = c.S0;
                uint @sum1_add = c.V0;
                c.S0 = @sum1_acc + @sum1_add;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 16, 2, c.S0, @sum1_acc, @sum1_add);
                }
                // The base plus S4 gives second[2][j], starting 24 bytes in, for the third term.
                uint @col3_base = c.V1;
                uint @col3_offset = c.S4;
                c.V0 = @col3_base + @col3_offset;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 3, 20, c.V0, @col3_base, @col3_offset);
                }
                c.A1 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.V0, c.A1);
                }
                uint @old_s4 = c.S4;
                c.S4 = c.S4 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(20, 20, (short)4, c.S4, @old_s4);
                }
                c.RA = 2148559968u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                fixedmult(c, m);
                uint @sum2_acc = c.S0;
                uint @sum2_add = c.V0;
                c.S0 = @sum2_acc + @sum2_add;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 16, 2, c.S0, @sum2_acc, @sum2_add);
                }
                // The flat index uses the column before S1 is incremented. For example, row 1
                // (S5=3) and column 2 give index 5. Shifted left by 2, that is byte 20, so the sum
                // is stored at SP+36.
                uint @index_row = c.S5;
                uint @index_col = c.S1;
                c.V0 = @index_row + @index_col;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 21, 17, c.V0, @index_row, @index_col);
                }
                uint @old_s1 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, (short)1, c.S1, @old_s1);
                }
                uint @old_v0 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, @old_v0);
                }
                uint @frame_sp = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, @frame_sp);
                }
                uint @dest_base = c.A0;
                uint @dest_offset = c.V0;
                c.V0 = @dest_base + @dest_offset;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 4, 2, c.V0, @dest_base, @dest_offset);
                }
                mem.WriteU32(c.V0, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.V0, c.S0);
                }
                uint @col_counter = c.S1;
                // This is a signed compare against 3, so the inner loop runs for S1 = 0, 1 and 2
                // and exits once S1 reaches 3.
                c.V0 = (uint)((int)c.S1 < 3 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 17, (short)3, c.V0, @col_counter);
                }
            } while (c.V0 != 0u);
            // The row-element offsets FP and S7 each move forward one row (12 bytes), and S5 moves
            // forward three flat indices.
            uint @old_fp = c.FP;
            c.FP = c.FP + 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(30, 30, (short)12, c.FP, @old_fp);
            }
            uint @old_s7 = c.S7;
            c.S7 = c.S7 + 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(23, 23, (short)12, c.S7, @old_s7);
            }
            uint @old_s5 = c.S5;
            c.S5 = c.S5 + 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(21, 21, (short)3, c.S5, @old_s5);
            }
            uint @row_counter = c.S5;
            // S5 takes the values 3, 6 and 9. The loop stops at 9, after three rows, so S6 is only
            // advanced when another row follows.
            c.V0 = (uint)((int)c.S5 < 9 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 21, (short)9, c.V0, @row_counter);
            }
            if (c.V0 == 0u)
            {
                break;
            }
            uint @old_s6 = c.S6;
            c.S6 = c.S6 + 12u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(22, 22, (short)12, c.S6, @old_s6);
            }
        }
        uint @last_s6 = c.S6;
        c.S6 = c.S6 + 12u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(22, 22, (short)12, c.S6, @last_s6);
        }
        // A0 still holds SP+16 from the last buffer address computation, so blockmove receives the
        // buffer, the saved destination and a length of 36 bytes (nine words). Because every input
        // word has been read by this point, the destination may be one of the input matrices.
        c.A1 = mem.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 112u, c.A1);
        }
        c.A2 = 36u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.RA = 2148560044u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        blockmove(c, m);
        // The saved registers are restored from the same frame slots they were written to, then
        // the 104-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 100u, c.RA);
        }
        c.FP = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(30, c.SP + 96u, c.FP);
        }
        c.S7 = mem.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, c.SP + 92u, c.S7);
        }
        c.S6 = mem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 88u, c.S6);
        }
        c.S5 = mem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 84u, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        }
        uint @exit_sp = c.SP;
        c.SP = c.SP + 104u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)104, c.SP, @exit_sp);
        }
    }

    /// <summary>
    /// Slot 2428 of __HookSlots works like slot 2427: a non-null delegate replaces fastmovfxya_Orig
    /// entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2428)]
    public static void fastmovfxya(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2428];
        if (hook != null) { hook(c, m); return; }
        fastmovfxya_Orig(c, m);
    }

}
