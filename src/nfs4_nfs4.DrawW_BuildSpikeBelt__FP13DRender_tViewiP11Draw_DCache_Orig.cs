/*
 * Builds a belt mesh of 27 vertices and 16 four-index faces in its own stack frame, then points a
 * cache record (the third argument) at that data and calls func_800C7BC8, all on the emulated MIPS
 * registers in c and the memory in m. A global index selects a 32-byte record in a global table.
 * The record's signed bytes at offsets 15 to 20 give a per-column step and three row origins: they
 * are halved, or scaled through fixedmult by the second argument divided by eight or by another
 * global word. Three loops lay out rows of nine vertices and a fourth loop writes the face
 * indices. Three record words minus three words of the first argument go through transform and
 * DrawW_WorldSetUpTranslation before the cache fields are set. Each step is repeated into PgxpCpu
 * when Pgxp.CpuTracking is on, and every loop iteration polls interrupts.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawW_BuildSpikeBelt__FP13DRender_tViewiP11Draw_DCache_Orig(CpuContext c, IMemory m)
    {
        // b is the PSMemory form of m and is used for every load and store here; called routines
        // still receive m.
        PSMemory b = (PSMemory)m;
        // src, lhs and rhs keep each operation's input values, so the PgxpCpu mirror gets the
        // operands even when the destination register is also a source.
        uint src, lhs, rhs;
        // The fixed base is built in V0 and then replaced by the global word at base minus 9588,
        // which serves as the record index.
        c.V0 = 2148794368u;
        // Each Pgxp.CpuTracking block repeats the step above it in PgxpCpu, using MIPS register
        // numbers such as 2 for V0, 29 for SP and 31 for RA.
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 9588);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 - 9588, c.V0);
        // The global word at base minus 9548 is the base of the record table. It is reloaded after
        // every call below rather than kept in a register, because V1 does not survive the calls.
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 9548);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
        src = c.SP;
        // The 456-byte frame holds saved registers at 416 to 452 and the record pointer at 408.
        // Halfword origins and halves sit at 368 to 400, with vertices, faces and transform data
        // from 16 to 351.
        c.SP -= 456;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -456, c.SP, src);
        // S0 must be saved before it is overwritten with the second argument, and the epilogue
        // restores every saved register from these same offsets.
        b.WriteU32(c.SP + 416, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 416, c.S0);
        // S0 keeps the second argument across the whole method. A0 gets a copy so the rounding
        // branch can adjust it.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 5, c.S0);
        // The first and third arguments go to the caller's argument slots at SP+456 and SP+464, so
        // they can be reloaded after calls have changed A0 and A2. The slot at 460 is not written.
        b.WriteU32(c.SP + 456, c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(4, c.SP + 456, c.A0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 16, c.A0);
        b.WriteU32(c.SP + 452, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 452, c.RA);
        b.WriteU32(c.SP + 448, c.FP);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(30, c.SP + 448, c.FP);
        b.WriteU32(c.SP + 444, c.S7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(23, c.SP + 444, c.S7);
        b.WriteU32(c.SP + 440, c.S6);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(22, c.SP + 440, c.S6);
        b.WriteU32(c.SP + 436, c.S5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(21, c.SP + 436, c.S5);
        b.WriteU32(c.SP + 432, c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(20, c.SP + 432, c.S4);
        b.WriteU32(c.SP + 428, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 428, c.S3);
        b.WriteU32(c.SP + 424, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 424, c.S2);
        b.WriteU32(c.SP + 420, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 420, c.S1);
        b.WriteU32(c.SP + 464, c.A2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(6, c.SP + 464, c.A2);
        src = c.V0;
        // The index times 32 is the byte offset of the selected record; for example, index 3 gives
        // 96. S5 keeps it so the record address can be rebuilt after each call.
        c.S5 = c.V0 << 5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(21, 2, 5, c.S5, src);
        lhs = c.V1;
        rhs = c.S5;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 21, c.V1, lhs, rhs);
        // This computes the signed second argument divided by 8, rounded toward zero. Negative
        // values get 7 added before the arithmetic shift: -9 becomes -2, which shifts to -1, while
        // a plain shift of -9 would give -2. For 17 the result is 2.
        if ((int)c.S0 >= 0)
        {
            // Both branches store the record pointer at SP+408, where it is read back now and
            // again for the final offset computation.
            b.WriteU32(c.SP + 408, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.SP + 408, c.V1);
        }
        else
        {
            b.WriteU32(c.SP + 408, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.SP + 408, c.V1);
            src = c.S0;
            c.A0 = c.S0 + 7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 16, 7, c.A0, src);
        }
        // T3 reads back the record pointer just saved, so the byte loads below address the
        // selected record.
        c.T3 = b.ReadU32(c.SP + 408);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(11, c.SP + 408, c.T3);
        src = c.A0;
        // S0 now holds argument/8. It stays in S0 through the first three fixedmult calls and is
        // passed each time as A1.
        c.S0 = (uint)((int)c.A0 >> 3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(16, 4, 3, c.S0, src);
        // The signed byte at record offset 18 is shifted left 9 before scaling; for example, -3
        // becomes -1536. The Invalidate call drops precision tracking for a value loaded as a
        // byte.
        c.A0 = (uint)(sbyte)b.ReadU8(c.T3 + 18);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(4);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 16, c.A1);
        src = c.A0;
        c.A0 = c.A0 << 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(4, 4, 9, c.A0, src);
        // RA is loaded with a fixed return address before each call, so the callee sees the
        // register state it expects. Control still comes back here when the C# call returns.
        c.RA = 2148315896u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // fixedmult takes A0 and A1 and leaves its result in V0, which the next steps read.
        fixedmult(c, m);
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 9548);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
        src = c.V0;
        // The result shifted right 10 (logical) is the first step component, in FP. S7 and S6 get
        // the second and third from bytes 19 and 20 in the same way.
        c.FP = c.V0 >> 10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(30, 2, 10, c.FP, src);
        lhs = c.S5;
        rhs = c.V1;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 21, 3, c.V1, lhs, rhs);
        // The record address is rebuilt from the reloaded table base plus S5, then byte 19 is
        // scaled by argument/8.
        c.A0 = (uint)(sbyte)b.ReadU8(c.V1 + 19);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(4);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 16, c.A1);
        src = c.A0;
        c.A0 = c.A0 << 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(4, 4, 9, c.A0, src);
        c.RA = 2148315928u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 9548);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
        src = c.V0;
        // S7 holds the second step component. FP, S7 and S6 are callee-saved, so they survive the
        // later fixedmult calls and are added to every vertex in the three row loops.
        c.S7 = c.V0 >> 10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(23, 2, 10, c.S7, src);
        lhs = c.S5;
        rhs = c.V1;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 21, 3, c.V1, lhs, rhs);
        // Byte 20 gives the third step component by the same shift-and-scale path.
        c.A0 = (uint)(sbyte)b.ReadU8(c.V1 + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(4);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 16, c.A1);
        src = c.A0;
        c.A0 = c.A0 << 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(4, 4, 9, c.A0, src);
        c.RA = 2148315960u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        src = c.V0;
        // S6 holds the third step component; unlike the origin values below, all three step
        // components use a logical shift.
        c.S6 = c.V0 >> 10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Srl(22, 2, 10, c.S6, src);
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 9548);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
        c.A0 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        // The global word at base minus 9580 replaces argument/8 as the multiplier for the three
        // origin components.
        c.A0 = b.ReadU32(c.A0 - 9580);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.A0 - 9580, c.A0);
        lhs = c.S5;
        rhs = c.V1;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 21, 3, c.V1, lhs, rhs);
        // Bytes 15, 16 and 17 are sign-extended and halved with an arithmetic shift; for example,
        // -7 gives -4 and 7 gives 3. The halves stay in S4, S3 and S2 for the first row and go to
        // SP+368, 376 and 384 for the third.
        c.S4 = (uint)(sbyte)b.ReadU8(c.V1 + 15);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(20);
        c.S3 = (uint)(sbyte)b.ReadU8(c.V1 + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(19);
        src = c.S4;
        c.S4 = (uint)((int)c.S4 >> 1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(20, 20, 1, c.S4, src);
        b.WriteU16(c.SP + 368, (ushort)c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(20, c.SP + 368, c.S4);
        c.S2 = (uint)(sbyte)b.ReadU8(c.V1 + 17);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(18);
        src = c.S3;
        c.S3 = (uint)((int)c.S3 >> 1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(19, 19, 1, c.S3, src);
        b.WriteU16(c.SP + 376, (ushort)c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.SP + 376, c.S3);
        // Byte 18 times 512 is scaled by the global word. An arithmetic shift by 10 gives the
        // first origin component in S1, which is also saved at SP+392.
        c.A1 = (uint)(sbyte)b.ReadU8(c.V1 + 18);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(5);
        src = c.S2;
        c.S2 = (uint)((int)c.S2 >> 1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(18, 18, 1, c.S2, src);
        src = c.A1;
        c.A1 = c.A1 << 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(5, 5, 9, c.A1, src);
        b.WriteU16(c.SP + 384, (ushort)c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(18, c.SP + 384, c.S2);
        c.RA = 2148316032u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        src = c.V0;
        c.S1 = (uint)((int)c.V0 >> 10);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(17, 2, 10, c.S1, src);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 9548);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
        // The origin component is stored before S1 is changed by the subtraction below, so the
        // later rows read the unshifted origin.
        b.WriteU16(c.SP + 392, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 392, c.S1);
        lhs = c.S5;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 21, 2, c.V0, lhs, rhs);
        // Byte 19 gives the second origin component, which goes to S0 and SP+400.
        c.A1 = (uint)(sbyte)b.ReadU8(c.V0 + 19);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(5);
        c.A0 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        c.A0 = b.ReadU32(c.A0 - 9580);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.A0 - 9580, c.A0);
        src = c.A1;
        c.A1 = c.A1 << 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(5, 5, 9, c.A1, src);
        c.RA = 2148316072u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        src = c.V0;
        c.S0 = (uint)((int)c.V0 >> 10);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(16, 2, 10, c.S0, src);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 9548);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
        b.WriteU16(c.SP + 400, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + 400, c.S0);
        lhs = c.S5;
        rhs = c.V0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 21, 2, c.V0, lhs, rhs);
        // Byte 20 gives the third origin component. It ends up in T1, which no later call
        // disturbs, rather than in the frame.
        c.A1 = (uint)(sbyte)b.ReadU8(c.V0 + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(5);
        c.A0 = 2148794368u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        c.A0 = b.ReadU32(c.A0 - 9580);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.A0 - 9580, c.A0);
        src = c.A1;
        c.A1 = c.A1 << 9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(5, 5, 9, c.A1, src);
        c.RA = 2148316112u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        src = c.V0;
        c.V0 = (uint)((int)c.V0 >> 10);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 10, c.V0, src);
        c.T1 = c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(9, 2, c.T1);
        // A1 counts the vertices placed in this row, starting at 1. A3 = SP+16 is the vertex array
        // base, A2 is the offset of the previous vertex from it, and A0 is the next write address.
        c.A1 = 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);
        src = c.SP;
        c.A3 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(7, 29, 16, c.A3, src);
        src = c.SP;
        c.A0 = c.SP + 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, 24, c.A0, src);
        c.A2 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 0, c.A2);
        lhs = c.S1;
        rhs = c.S4;
        // The first row starts at the origin minus the halves. For example, an origin of 100 and
        // byte 15 of 10 (half 5) give 95.
        c.S1 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(17, 17, 20, c.S1, lhs, rhs);
        lhs = c.S0;
        rhs = c.S3;
        c.S0 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(16, 16, 19, c.S0, lhs, rhs);
        lhs = c.V0;
        rhs = c.S2;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 18, c.V0, lhs, rhs);
        // Each vertex is four halfwords (three components and a zero pad), 8 bytes in all. Vertex
        // 0 sits at SP+16, and only the low 16 bits of each component are kept.
        b.WriteU16(c.SP + 16, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 16, c.S1);
        b.WriteU16(c.SP + 18, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + 18, c.S0);
        b.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 20, c.V0);
        b.WriteU16(c.SP + 22, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.SP + 22, 0);
        while (true)
        {
            // Each iteration polls interrupts before doing its work.
            Interrupts.Poll(c, m);
            // Each pass reads the previous vertex at A3+A2, adds FP, S7 and S6, and writes the
            // next vertex at A0. The sums wrap to 16 bits when stored.
            lhs = c.A3;
            rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 7, 6, c.V1, lhs, rhs);
            c.V0 = b.ReadU16(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.V1, c.V0);
            lhs = c.V0;
            rhs = c.FP;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
            b.WriteU16(c.A0, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A0, c.V0);
            c.V0 = b.ReadU16(c.V1 + 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.V1 + 2, c.V0);
            src = c.A2;
            // A2 moves to the vertex just written, which becomes the source of the next pass.
            c.A2 = c.A2 + 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 6, 8, c.A2, src);
            lhs = c.V0;
            rhs = c.S7;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 23, c.V0, lhs, rhs);
            b.WriteU16(c.A0 + 2, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A0 + 2, c.V0);
            c.V0 = b.ReadU16(c.V1 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.V1 + 4, c.V0);
            src = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, 1, c.A1, src);
            b.WriteU16(c.A0 + 6, (ushort)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.A0 + 6, 0);
            lhs = c.V0;
            rhs = c.S6;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 22, c.V0, lhs, rhs);
            b.WriteU16(c.A0 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A0 + 4, c.V0);
            src = c.A1;
            // The loop stops when A1 reaches 9, so eight vertices follow vertex 0, filling SP+16
            // to SP+87.
            c.V0 = (uint)((int)c.A1 < 9 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 5, 9, c.V0, src);
            if (c.V0 == 0)
                break;
            src = c.A0;
            // A0 advances only when another pass follows.
            c.A0 = c.A0 + 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 8, c.A0, src);
        }
        src = c.A0;
        c.A0 = c.A0 + 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, 8, c.A0, src);
        // The second row starts at vertex 9 (SP+88, offset 72). It is the origin with 25 added to
        // its second component and no half offset; for example, a second component of 300 gives
        // 325.
        c.A1 = 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);
        src = c.SP;
        c.T0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(8, 29, 16, c.T0, src);
        // A3 = 72 is the read offset of vertex 9 and A2 = 80 the write offset of vertex 10, both
        // relative to T0 = SP+16. The loop fills vertices 10 to 17.
        c.A3 = 72;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(7, c.A3);
        // ReadU16 zero-extends, but only the low 16 bits reach memory on the halfword stores, so
        // the result matches a signed load.
        c.T4 = b.ReadU16(c.SP + 392);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(12, c.SP + 392, c.T4);
        c.T3 = b.ReadU16(c.SP + 400);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(11, c.SP + 400, c.T3);
        c.A2 = 80;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        b.WriteU16(c.SP + 92, (ushort)c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(9, c.SP + 92, c.T1);
        b.WriteU16(c.SP + 94, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.SP + 94, 0);
        src = c.T3;
        c.V0 = c.T3 + 25;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 11, 25, c.V0, src);
        b.WriteU16(c.SP + 88, (ushort)c.T4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(12, c.SP + 88, c.T4);
        b.WriteU16(c.SP + 90, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 90, c.V0);
        while (true)
        {
            // This loop is the same as the first one, with A3 as the read offset and A2 as the
            // write offset, both advancing by 8 per pass.
            Interrupts.Poll(c, m);
            lhs = c.T0;
            rhs = c.A3;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 8, 7, c.A0, lhs, rhs);
            src = c.A3;
            c.A3 = c.A3 + 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 7, 8, c.A3, src);
            c.V0 = b.ReadU16(c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.A0, c.V0);
            lhs = c.T0;
            rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 8, 6, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.FP;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
            b.WriteU16(c.V1, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1, c.V0);
            c.V0 = b.ReadU16(c.A0 + 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.A0 + 2, c.V0);
            lhs = c.V0;
            rhs = c.S7;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 23, c.V0, lhs, rhs);
            b.WriteU16(c.V1 + 2, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 + 2, c.V0);
            c.V0 = b.ReadU16(c.A0 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.A0 + 4, c.V0);
            src = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, 1, c.A1, src);
            b.WriteU16(c.V1 + 6, (ushort)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V1 + 6, 0);
            lhs = c.V0;
            rhs = c.S6;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 22, c.V0, lhs, rhs);
            b.WriteU16(c.V1 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 + 4, c.V0);
            src = c.A1;
            c.V0 = (uint)((int)c.A1 < 9 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 5, 9, c.V0, src);
            if (c.V0 == 0)
                break;
            src = c.A2;
            c.A2 = c.A2 + 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 6, 8, c.A2, src);
        }
        src = c.A2;
        c.A2 = c.A2 + 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(6, 6, 8, c.A2, src);
        c.A1 = 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);
        c.T4 = b.ReadU16(c.SP + 392);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(12, c.SP + 392, c.T4);
        // The third row starts at vertex 18 (SP+160): origin plus halves. With origin 100 and half
        // 5 it is 105, mirroring the 95 of vertex 0.
        c.T3 = b.ReadU16(c.SP + 368);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(11, c.SP + 368, c.T3);
        src = c.SP;
        c.T0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(8, 29, 16, c.T0, src);
        lhs = c.T4;
        rhs = c.T3;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 12, 11, c.V0, lhs, rhs);
        c.T4 = b.ReadU16(c.SP + 400);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(12, c.SP + 400, c.T4);
        c.T3 = b.ReadU16(c.SP + 376);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(11, c.SP + 376, c.T3);
        // A3 = 144 addresses vertex 18 and A2 = 152 vertex 19. The loop fills vertices 19 to 26,
        // so the 27 vertices end just below SP+232.
        c.A3 = 144;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(7, c.A3);
        b.WriteU16(c.SP + 160, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 160, c.V0);
        lhs = c.T4;
        rhs = c.T3;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 12, 11, c.V0, lhs, rhs);
        c.T4 = b.ReadU16(c.SP + 384);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(12, c.SP + 384, c.T4);
        c.A2 = 152;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        b.WriteU16(c.SP + 166, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.SP + 166, 0);
        b.WriteU16(c.SP + 162, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 162, c.V0);
        lhs = c.T1;
        rhs = c.T4;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 9, 12, c.V0, lhs, rhs);
        b.WriteU16(c.SP + 164, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 164, c.V0);
        while (true)
        {
            Interrupts.Poll(c, m);
            lhs = c.T0;
            rhs = c.A3;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 8, 7, c.A0, lhs, rhs);
            src = c.A3;
            c.A3 = c.A3 + 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 7, 8, c.A3, src);
            c.V0 = b.ReadU16(c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.A0, c.V0);
            lhs = c.T0;
            rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 8, 6, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.FP;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
            b.WriteU16(c.V1, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1, c.V0);
            c.V0 = b.ReadU16(c.A0 + 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.A0 + 2, c.V0);
            lhs = c.V0;
            rhs = c.S7;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 23, c.V0, lhs, rhs);
            b.WriteU16(c.V1 + 2, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 + 2, c.V0);
            c.V0 = b.ReadU16(c.A0 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.A0 + 4, c.V0);
            src = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, 1, c.A1, src);
            b.WriteU16(c.V1 + 6, (ushort)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V1 + 6, 0);
            lhs = c.V0;
            rhs = c.S6;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 22, c.V0, lhs, rhs);
            b.WriteU16(c.V1 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 + 4, c.V0);
            src = c.A1;
            c.V0 = (uint)((int)c.A1 < 9 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 5, 9, c.V0, src);
            if (c.V0 == 0)
                break;
            src = c.A2;
            c.A2 = c.A2 + 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 6, 8, c.A2, src);
        }
        src = c.A2;
        c.A2 = c.A2 + 8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(6, 6, 8, c.A2, src);
        // The face table starts at SP+232. Each entry is 6 bytes: a zero halfword, then four
        // vertex-index bytes at offsets 2 to 5.
        c.T1 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(9, 0, c.T1);
        src = c.SP;
        c.T2 = c.SP + 232;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(10, 29, 232, c.T2, src);
        src = c.T1;
        // V0 is 2·T1 here, and the loop turns it into (2i + i)·2 = 6i, the byte offset of entry i.
        c.V0 = c.T1 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 9, 1, c.V0, src);
        while (true)
        {
            Interrupts.Poll(c, m);
            lhs = c.V0;
            rhs = c.T1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 9, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 1, c.V0, src);
            lhs = c.T2;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 10, 2, c.V0, lhs, rhs);
            src = c.T1;
            // From the current i these give V1 = i+1, A2 = i+10, A1 = i+9, A0 = i+8, A3 = i+19 and
            // T0 = i+18.
            c.V1 = c.T1 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 9, 1, c.V1, src);
            src = c.T1;
            c.A2 = c.T1 + 10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 9, 10, c.A2, src);
            src = c.T1;
            c.A1 = c.T1 + 9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 9, 9, c.A1, src);
            src = c.T1;
            c.A0 = c.T1 + 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 9, 8, c.A0, src);
            src = c.T1;
            c.A3 = c.T1 + 19;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 9, 19, c.A3, src);
            src = c.T1;
            c.T0 = c.T1 + 18;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(8, 9, 18, c.T0, src);
            // Offset 5 takes i itself, so it must be written before T1 advances. Offset 2, written
            // afterwards, takes i+1. For i = 0, entry 0 becomes 1, 10, 9, 0, joining row one to
            // row two.
            b.WriteU8(c.V0 + 5, (byte)c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V0 + 5, c.T1);
            c.T1 = c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(9, 3, c.T1);
            b.WriteU16(c.V0, (ushort)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0, 0);
            b.WriteU8(c.V0 + 2, (byte)c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V0 + 2, c.T1);
            b.WriteU8(c.V0 + 3, (byte)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V0 + 3, c.A2);
            b.WriteU8(c.V0 + 4, (byte)c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V0 + 4, c.A1);
            src = c.A0;
            // The address of entry i+8 is T2 + 6·(i+8), built the same way from A0.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 4, 1, c.V0, src);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            src = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 1, c.V0, src);
            lhs = c.T2;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 10, 2, c.V0, lhs, rhs);
            // Entry i+8 gets i+18, i+9, i+10 and i+19 at offsets 2 to 5, joining row two to row
            // three. For i = 0 these are 18, 9, 10, 19.
            b.WriteU16(c.V0, (ushort)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V0, 0);
            b.WriteU8(c.V0 + 3, (byte)c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V0 + 3, c.A1);
            b.WriteU8(c.V0 + 4, (byte)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V0 + 4, c.A2);
            b.WriteU8(c.V0 + 5, (byte)c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V0 + 5, c.A3);
            b.WriteU8(c.V0 + 2, (byte)c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V0 + 2, c.T0);
            src = c.T1;
            // T1 has already advanced, so the loop runs for i = 0 to 7 and writes 16 entries,
            // covering SP+232 to SP+327.
            c.V0 = (uint)((int)c.T1 < 8 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 9, 8, c.V0, src);
            if (c.V0 == 0)
                break;
            src = c.T1;
            c.V0 = c.T1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 9, 1, c.V0, src);
        }
        src = c.T1;
        c.V0 = c.T1 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 9, 1, c.V0, src);
        // The global halfword at a second fixed base minus 2992, less 1, is stored at SP+330 after
        // two zero bytes at 328 and 329. Cache offset 240 later points to this block.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        src = c.SP;
        c.A0 = c.SP + 336;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, 336, c.A0, src);
        c.V0 = b.ReadU16(c.V0 - 2992);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.V0 - 2992, c.V0);
        c.T3 = b.ReadU32(c.SP + 464);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(11, c.SP + 464, c.T3);
        // A1 becomes a third fixed base plus 260, passed as transform's second argument.
        c.A1 = 2148597760u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, c.A1);
        b.WriteU8(c.SP + 328, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 328, 0);
        b.WriteU8(c.SP + 329, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 329, 0);
        src = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, -1, c.V0, src);
        b.WriteU16(c.SP + 330, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 330, c.V0);
        // Byte 262 of the cache (third argument) is cleared.
        b.WriteU8(c.T3 + 262, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.T3 + 262, 0);
        // The first argument and the record pointer are reloaded from the frame, because T4 and T3
        // were reused by the row loops.
        c.T4 = b.ReadU32(c.SP + 456);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(12, c.SP + 456, c.T4);
        c.T3 = b.ReadU32(c.SP + 408);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(11, c.SP + 408, c.T3);
        c.V1 = b.ReadU32(c.T4 + 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.T4 + 8, c.V1);
        // SP+336, 340 and 344 receive record words 0, 4 and 8 minus first-argument words 8, 12 and
        // 16, using wrapping 32-bit subtraction; for example, 5000 − 4200 = 800.
        c.V0 = b.ReadU32(c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.T3, c.V0);
        src = c.A1;
        c.A1 = c.A1 + 260;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 5, 260, c.A1, src);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        b.WriteU32(c.SP + 336, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.SP + 336, c.V0);
        c.V1 = b.ReadU32(c.T4 + 12);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.T4 + 12, c.V1);
        c.V0 = b.ReadU32(c.T3 + 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.T3 + 4, c.V0);
        src = c.SP;
        // S0 = SP+352 is callee-saved, so it still addresses that area after transform, when it is
        // passed on to DrawW_WorldSetUpTranslation.
        c.S0 = c.SP + 352;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 29, 352, c.S0, src);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        b.WriteU32(c.SP + 340, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.SP + 340, c.V0);
        c.V1 = b.ReadU32(c.T4 + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.T4 + 16, c.V1);
        c.V0 = b.ReadU32(c.T3 + 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.T3 + 8, c.V0);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 16, c.A2);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        b.WriteU32(c.SP + 344, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.SP + 344, c.V0);
        c.RA = 2148316716u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // transform receives A0 = SP+336 (the difference triple), A1 = the fixed address plus 260,
        // and A2 = SP+352.
        transform(c, m);
        c.T4 = b.ReadU32(c.SP + 464);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(12, c.SP + 464, c.T4);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 16, c.A0);
        src = c.T4;
        // DrawW_WorldSetUpTranslation receives SP+352 and the cache address plus 20.
        c.A1 = c.T4 + 20;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 12, 20, c.A1, src);
        c.RA = 2148316732u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        DrawW_WorldSetUpTranslation__FP8coorddefP6MATRIX(c, m);
        c.A0 = b.ReadU32(c.SP + 464);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.SP + 464, c.A0);
        src = c.SP;
        c.V0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 29, 16, c.V0, src);
        // Cache offset 224 gets the address of the 27-vertex array in this frame.
        b.WriteU32(c.A0 + 224, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0 + 224, c.V0);
        c.V0 = 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // 16 matches the number of face entries written at SP+232.
        b.WriteU8(c.A0 + 231, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 231, c.V0);
        src = c.SP;
        c.V0 = c.SP + 232;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 29, 232, c.V0, src);
        // Cache offset 232 gets the face table address, and 236 gets the constant 35.
        b.WriteU32(c.A0 + 232, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0 + 232, c.V0);
        c.V0 = 35;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.A0 + 236, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0 + 236, c.V0);
        src = c.SP;
        c.V0 = c.SP + 328;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 29, 328, c.V0, src);
        // Cache offset 240 points to the 4-byte block at SP+328 built above.
        b.WriteU32(c.A0 + 240, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.A0 + 240, c.V0);
        // V0 is all ones, but only its low 16 bits reach offset 216 through WriteU16, giving
        // 0xFFFF.
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // Offsets 244 (word), 248 (halfword) and 263 (byte) are cleared.
        b.WriteU32(c.A0 + 244, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.A0 + 244, 0);
        b.WriteU16(c.A0 + 248, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.A0 + 248, 0);
        b.WriteU8(c.A0 + 263, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.A0 + 263, 0);
        b.WriteU16(c.A0 + 216, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.A0 + 216, c.V0);
        c.RA = 2148316800u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // func_800C7BC8 runs while the frame is still allocated. The cache's vertex, face and
        // block pointers address this frame, so any use of them must happen before the epilogue
        // releases it.
        func_800C7BC8(c, m);
        // The epilogue restores RA, FP and S0 to S7 from the offsets where the prologue saved
        // them.
        c.RA = b.ReadU32(c.SP + 452);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 452, c.RA);
        c.FP = b.ReadU32(c.SP + 448);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(30, c.SP + 448, c.FP);
        c.S7 = b.ReadU32(c.SP + 444);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 444, c.S7);
        c.S6 = b.ReadU32(c.SP + 440);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 440, c.S6);
        c.S5 = b.ReadU32(c.SP + 436);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 436, c.S5);
        c.S4 = b.ReadU32(c.SP + 432);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 432, c.S4);
        c.S3 = b.ReadU32(c.SP + 428);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 428, c.S3);
        c.S2 = b.ReadU32(c.SP + 424);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 424, c.S2);
        c.S1 = b.ReadU32(c.SP + 420);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 420, c.S1);
        c.S0 = b.ReadU32(c.SP + 416);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 416, c.S0);
        src = c.SP;
        // Adding 456 releases the frame. After this, the stack addresses stored in the cache no
        // longer belong to this method.
        c.SP = c.SP + 456;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 456, c.SP, src);
    }
}
