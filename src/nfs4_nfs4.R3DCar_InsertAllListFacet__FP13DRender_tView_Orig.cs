/*
 * Runs four passes over a list of car pointers to collect facets for one view. The list is the
 * word table at 0x80110CA0, and its length is the word at 0x80140000-0x2518. The first pass calls
 * R3DCar_Visibilty for each car and seeds two stack arrays of per-car bounds. The second pass
 * links each pair of cars whose values from the first pass lie closer together than the sum of
 * their 0x13C fields. The third pass widens every bound and hands each unlinked car a run of words
 * from a cursor at GP+0xE60. The last pass calls R3DCar_InsertCarFacetZ and func_800B2E30 for each
 * car between SetSp calls, and the word at 0x80140000-0x14FC records which SetSp argument is in
 * force.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{

    /// <summary>
    /// Takes the view pointer in A0 and returns nothing in registers. Its results are the fields it
    /// writes in each car (0x86C to 0x87C), the 32-bit table at 0x80118040 filled with one
    /// visibility result per car, the cursor at GP+0xE60, and the 16-bit and 32-bit block at
    /// 0x801207B8. All saved registers and SP are restored before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_InsertAllListFacet__FP13DRender_tView_Orig(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory; any other IMemory makes it throw InvalidCastException
        // before anything is written.
        var bus = (PSMemory)m;

        // src and src2 keep the operand values from before a register is overwritten, so that the
        // tracking call after it can be given both the old and the new value.
        uint old_sp;
        uint src;
        uint src2;

        // Reserves a fixed 0x40-byte frame. The slots from 0x18 to 0x3C hold the saved registers,
        // and FP+0x10 is used later as a spill slot.
        old_sp = c.SP;
        c.SP = c.SP - 0x40u;
        // Each `if (Pgxp.CpuTracking)` line reports the operation just done to PgxpCpu, with
        // registers named by MIPS number (29 SP, 30 FP, 31 RA, 16 to 23 S0 to S7). It touches
        // neither c nor the bus values the code reads.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x40, c.SP, old_sp);

        // save callee-saved registers
        bus.WriteU32(c.SP + 0x38u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x38u, c.FP);
        // FP stays fixed at the bottom of the 0x40 frame for the whole call, so the saved view
        // pointer and the N-1 spill slot remain reachable after SP moves down for the arrays and
        // after each SetSp call.
        c.FP = c.SP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 29, c.FP);
        bus.WriteU32(c.SP + 0x3Cu, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x3Cu, c.RA);
        bus.WriteU32(c.SP + 0x34u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x34u, c.S7);
        bus.WriteU32(c.SP + 0x30u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x30u, c.S6);
        bus.WriteU32(c.SP + 0x2Cu, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x2Cu, c.S5);
        bus.WriteU32(c.SP + 0x28u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x28u, c.S4);
        bus.WriteU32(c.SP + 0x24u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x24u, c.S3);
        bus.WriteU32(c.SP + 0x20u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x20u, c.S2);
        bus.WriteU32(c.SP + 0x1Cu, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x1Cu, c.S1);
        bus.WriteU32(c.SP + 0x18u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
        // The view pointer goes into the caller's argument slot at FP+0x40. A0 and A1 are
        // overwritten by later calls, so the view is reloaded from here before each call that
        // needs it.
        bus.WriteU32(c.FP + 0x40u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.FP + 0x40u, c.A0);

        // 0x1F8003FC is prepared here as the A0 argument for the SetSp call below, and the same
        // value is used again in the last pass.
        c.A0 = 0x1F800000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // N, the car count, is read as an unsigned word, but every loop below compares against it
        // signed, so an N of zero or one that is negative as an int makes the loops run zero
        // times.
        c.V0 = bus.ReadU32(c.V0 - 0x2518u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2518u, c.V0);
        src = c.A0;
        c.A0 = c.A0 | 0x3FCu;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x3FC, c.A0, src);
        src = c.V0;
        // The byte size of each array is N*4 rounded up to a multiple of 8, reached by shifting
        // N*32 right by 3 and then rounding. For example, N=3 gives 96>>3=12, then 12+7=19,
        // 19>>3=2 and 2<<3=16 bytes. N=0 gives 0, so nothing is reserved.
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, src);
        src = c.V0;
        c.V1 = c.V0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 3, c.V1, src);
        src = c.V1;
        c.V1 = c.V1 + 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 7, c.V1, src);
        src = c.V1;
        c.V1 = c.V1 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, src);
        src = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, src);

        // first frame buffer
        src = c.SP;
        src2 = c.V1;
        // SP moves down by the rounded size, and the array starts 0x10 above the new SP, leaving
        // the lowest 0x10 bytes below it free.
        c.SP = src - src2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(29, 29, 3, c.SP, src, src2);
        src = c.SP;
        // S7 is the base of the first array ("first[i]" below). It holds a lower per-car bound,
        // starts at 0 and is later lowered.
        c.S7 = c.SP + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 29, 0x10, c.S7, src);
        src = c.V0;
        // The same rounded size is computed again from N*32 for the second array.
        c.V0 = c.V0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, src);
        src = c.V0;
        c.V0 = c.V0 + 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 7, c.V0, src);
        src = c.V0;
        c.V0 = c.V0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, src);
        src = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, src);

        // second frame buffer
        src = c.SP;
        src2 = c.V0;
        c.SP = src - src2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(29, 29, 2, c.SP, src, src2);
        src = c.SP;
        // S6 is the base of the second array ("second[i]" below). It starts at each car's 0x13C
        // field shifted right by 9 and is later raised.
        c.S6 = c.SP + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, 0x10, c.S6, src);
        c.RA = 0x800B393Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The V0 that SetSp leaves is stored at 0x80140000-0x14E8 just below. That saved word is
        // what later SetSp calls receive back in A0.
        SetSp(c, m);
        c.T9 = bus.ReadU32(c.FP + 0x40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.FP + 0x40u, c.T9);

        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        bus.WriteU32(c.At - 0x14E8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8u, c.V0);
        c.V0 = bus.ReadU32(c.T9 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T9 + 4u, c.V0);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The word at 0x80140000-0x14FC is set to 1 right after SetSp is called with 0x1F8003FC,
        // and it is cleared after SetSp gets the saved word back. The same pairing is repeated in
        // the last pass.
        bus.WriteU32(c.At - 0x14FCu, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 0x14FCu, c.A0);

        // S2 is zeroed here, before the branch, and serves as the car index of the first pass.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // Only when the word at view+4 is zero is the flag at GP+0xE50 updated. If the stored mark
        // at GP+0xE54 is behind the counter at 0x80140000-0x24E4, the flag becomes 1 and the mark
        // moves to counter+6. For example, a counter of 100 with a mark of 94 sets the flag and
        // the mark to 106. The next call with the counter still below 106 clears the flag.
        if (c.V0 == 0u)
        {
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = bus.ReadU32(c.V1 - 0x24E4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x24E4u, c.V1);
            c.V0 = bus.ReadU32(c.GP + 0xE54u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0xE54u, c.V0);
            src = c.V0;
            src2 = c.V1;
            c.V0 = (uint)((int)src < (int)src2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, src, src2);
            if (c.V0 != 0u)
            {
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = bus.ReadU32(c.V0 - 0x24E4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x24E4u, c.V0);
                // A0 still holds the 1 that was just stored at 0x80140000-0x14FC, so the flag is
                // written as 1.
                bus.WriteU32(c.GP + 0xE50u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 0xE50u, c.A0);
                src = c.V0;
                c.V0 = c.V0 + 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, src);
                bus.WriteU32(c.GP + 0xE54u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0xE54u, c.V0);
            }
            else
            {
                bus.WriteU32(c.GP + 0xE50u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 0xE50u, 0u);
            }
        }
        // Four cursors advance in step through the pass: S1 walks second[], S5 walks first[], S4
        // walks the result table at 0x80118040 ("A[i]" below), and S3 walks the car pointer table.
        c.S1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 22, c.S1);
        c.S5 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 23, c.S5);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.S4 = c.V0 - 0x7FC0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, -0x7FC0, c.S4, src);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.S3 = c.V0 + 0xCA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 0xCA0, c.S3, src);

        // visibility pass over all cars
        while (true)
        {
            // Interrupts.Poll runs once at the top of every loop iteration here and in the later
            // loops.
            Interrupts.Poll(c, m);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // N is read again on every iteration of this pass, unlike in the second and third
            // passes.
            c.V0 = bus.ReadU32(c.V0 - 0x2518u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2518u, c.V0);
            src = c.S2;
            src2 = c.V0;
            c.V0 = (uint)((int)src < (int)src2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, src, src2);
            if (c.V0 == 0u)
            {
                // T6 is set to 1 on both exits of this check. It becomes the starting inner index
                // j=i+1 of the pairwise pass.
                c.T6 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(14, c.T6);
                break;
            }
            c.T6 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(14, c.T6);
            c.S0 = bus.ReadU32(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S3, c.S0);
            c.A1 = bus.ReadU32(c.FP + 0x40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 0x40u, c.A1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800B39DCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The car is passed in A0 and the view in A1. The V0 that comes back is stored as
            // A[i]. The value 0x80000000 in A[i] is treated later as a marker that skips the car.
            R3DCar_Visibilty__FP8Car_tObjP13DRender_tView(c, m);
            bus.WriteU32(c.S4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);
            // Each car's link word at 0x878 and its halfword count at 0x87C are reset before the
            // pairwise pass. That pass tests and sets both fields.
            bus.WriteU32(c.S0 + 0x878u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x878u, 0u);
            bus.WriteU16(c.S0 + 0x87Cu, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 0x87Cu, 0u);
            bus.WriteU32(c.S5, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S5, 0u);
            // The halfword at 0x8BC is sign-extended and compared with 0x1C. If it matches, the
            // car's second[i] is the fixed 0x1A0 and its 0x13C field is not read.
            c.V1 = (uint)(short)bus.ReadU16(c.S0 + 0x8BCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x8BCu, c.V1);
            c.V0 = 0x1Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0x1A0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x1A0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = bus.ReadU32(c.S0 + 0x13Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x13Cu, c.V0);
                src = c.V0;
                // The shift is arithmetic, so a negative 0x13C field gives a negative bound. For
                // example, 0x34000>>9 = 0x1A0, the same value the 0x1C branch uses.
                c.V0 = (uint)((int)c.V0 >> 9);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, src);
            }
            bus.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            src = c.S1;
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, src);
            src = c.S5;
            c.S5 = c.S5 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 4, c.S5, src);
            src = c.S4;
            c.S4 = c.S4 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 4, c.S4, src);
            src = c.S3;
            c.S3 = c.S3 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, src);
            src = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, src);
        }

        // Sets up the pairwise pass over i from 0 to N-2. S3 walks second[], S1 walks first[], T5
        // walks A[] and T7 walks the cars, while T8 and S5 keep the bases of A[] and of the car
        // table so that the j-th entries can be addressed.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.S3 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 22, c.S3);
        c.S1 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 23, c.S1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.T8 = c.V0 - 0x7FC0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, -0x7FC0, c.T8, src);
        c.T5 = c.T8;
        if (Pgxp.CpuTracking) PgxpCpu.Move(13, 24, c.T5);
        c.S4 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        c.S4 = bus.ReadU32(c.S4 - 0x2518u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.S4 - 0x2518u, c.S4);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.S5 = c.V0 + 0xCA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, 0xCA0, c.S5, src);
        c.T7 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(15, 21, c.T7);
        src = c.S4;
        c.T9 = c.S4 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 20, -1, c.T9, src);
        // N-1 is spilled to FP+0x10 and reloaded on every outer iteration, because all the spare
        // registers are in use. N itself stays in S4 for the inner bound.
        bus.WriteU32(c.FP + 0x10u, c.T9);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(25, c.FP + 0x10u, c.T9);

        // pairwise depth overlap between cars
        while (true)
        {
            Interrupts.Poll(c, m);
            c.T9 = bus.ReadU32(c.FP + 0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(25, c.FP + 0x10u, c.T9);
            src = c.S2;
            src2 = c.T9;
            c.V0 = (uint)((int)src < (int)src2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 25, c.V0, src, src2);
            if (c.V0 == 0u)
            {
                c.V0 = 0x80000000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                break;
            }
            c.V0 = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A car whose A[i] is 0x80000000 is not used as the i side. Its T6, cursors and index
            // still advance below.
            c.V1 = bus.ReadU32(c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T5, c.V1);
            // j starts at T6, which is one more than i on every outer iteration, so each unordered
            // pair is visited at most once with i < j.
            c.T2 = c.T6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 14, c.T2);
            if (c.V1 != c.V0)
            {
                c.A3 = bus.ReadU32(c.T7);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T7, c.A3);
                c.S0 = c.T5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 13, c.S0);
                c.T4 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(12, 17, c.T4);
                c.T3 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(11, 19, c.T3);
                src = c.T6;
                c.V0 = c.T6 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 14, 2, c.V0, src);
                src = c.V0;
                src2 = c.T8;
                // T1 = A base + j*4 and T0 = car table + j*4. These are the j-side cursors, and
                // they advance by 4 as j increases.
                c.T1 = src + src2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(9, 2, 24, c.T1, src, src2);
                src = c.V0;
                src2 = c.S5;
                c.T0 = src + src2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 21, c.T0, src, src2);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    src = c.T2;
                    src2 = c.S4;
                    // The inner loop runs while j < N, using the N read once into S4 before this
                    // pass.
                    c.V0 = (uint)((int)src < (int)src2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 10, 20, c.V0, src, src2);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.V1 = bus.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                    c.V0 = bus.ReadU32(c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
                    c.A1 = bus.ReadU32(c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0, c.A1);
                    c.A0 = bus.ReadU32(c.A3 + 0x13Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 0x13Cu, c.A0);
                    src = c.V1;
                    src2 = c.V0;
                    // A2 is A[i]-A[j] in wrapping 32-bit arithmetic. Its sign chooses which bound
                    // of car i grows.
                    c.A2 = src - src2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 3, 2, c.A2, src, src2);
                    c.V0 = bus.ReadU32(c.A1 + 0x13Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x13Cu, c.V0);
                    c.V1 = bus.ReadU32(c.A3 + 0x878u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 0x878u, c.V1);
                    src = c.A0;
                    src2 = c.V0;
                    // A0 is the sum of the two cars' 0x13C fields, the threshold the distance is
                    // compared against.
                    c.A0 = src + src2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, src, src2);
                    // Cars are linked only while neither already has a link in 0x878. A car linked
                    // to an earlier one is never used as a parent, and it is never linked a second
                    // time.
                    if (c.V1 == 0u)
                    {
                        c.V0 = bus.ReadU32(c.A1 + 0x878u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x878u, c.V0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.A2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                            // The absolute value is taken by negating when A2 is negative. The
                            // comparison below is signed.
                            if ((int)c.A2 < 0)
                            {
                                src2 = c.V0;
                                c.V0 = 0u - src2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, src2);
                            }
                            src = c.V0;
                            src2 = c.A0;
                            // A pair is linked when |A[i]-A[j]| < r_i + r_j, where r is the 0x13C
                            // field. For example, A[i]=1000, A[j]=1500, r_i=1024 and r_j=512 give
                            // 500 < 1536, so they are linked.
                            c.V0 = (uint)((int)src < (int)src2 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, src, src2);
                            if (c.V0 != 0u)
                            {
                                // Car j records car i as its link, and car i's halfword count at
                                // 0x87C goes up by one for each car linked to it.
                                bus.WriteU32(c.A1 + 0x878u, c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A1 + 0x878u, c.A3);
                                c.V0 = bus.ReadU16(c.A3 + 0x87Cu);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 0x87Cu, c.V0);
                                src = c.V0;
                                c.V0 = c.V0 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, src);
                                bus.WriteU16(c.A3 + 0x87Cu, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 0x87Cu, c.V0);
                                // When A[i] < A[j], first[i] drops by r_j>>9. Otherwise second[i]
                                // rises by r_j>>9. In the example above, first[i] drops by 512>>9
                                // = 1.
                                if ((int)c.A2 < 0)
                                {
                                    c.V0 = bus.ReadU32(c.A1 + 0x13Cu);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x13Cu, c.V0);
                                    c.V1 = bus.ReadU32(c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T4, c.V1);
                                    src = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, src);
                                    src = c.V1;
                                    src2 = c.V0;
                                    c.V1 = src - src2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, src, src2);
                                    bus.WriteU32(c.T4, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T4, c.V1);
                                }
                                else
                                {
                                    c.V0 = bus.ReadU32(c.A1 + 0x13Cu);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x13Cu, c.V0);
                                    c.V1 = bus.ReadU32(c.T3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T3, c.V1);
                                    src = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 9);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, src);
                                    src = c.V1;
                                    src2 = c.V0;
                                    c.V1 = src + src2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, src, src2);
                                    bus.WriteU32(c.T3, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
                                }
                            }
                        }
                    }
                    src = c.T1;
                    c.T1 = c.T1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, src);
                    src = c.T0;
                    c.T0 = c.T0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, src);
                    src = c.T2;
                    c.T2 = c.T2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 1, c.T2, src);
                }
            }
            // T6 and the i-side cursors advance even for cars skipped by the 0x80000000 check, so
            // T6 stays equal to i+1.
            src = c.T6;
            c.T6 = c.T6 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 14, 1, c.T6, src);
            src = c.S3;
            c.S3 = c.S3 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, src);
            src = c.S1;
            c.S1 = c.S1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, src);
            src = c.T5;
            c.T5 = c.T5 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 13, 4, c.T5, src);
            src = c.T7;
            c.T7 = c.T7 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 15, 4, c.T7, src);
            src = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, src);
        }

        // Sets up the third pass over i < N, with N read once into T3. T4 holds the 0x80000000
        // marker, T0 walks second[], A3 walks first[], T2 walks the cars and T1 walks A[].
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.T4 = 0x80000000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        c.T0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 22, c.T0);
        c.A3 = c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 23, c.A3);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.T2 = c.V0 + 0xCA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 0xCA0, c.T2, src);
        c.A0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        src = c.A0;
        c.A0 = c.A0 - 0x7F9Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x7F9C, c.A0, src);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.T3 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        c.T3 = bus.ReadU32(c.T3 - 0x2518u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.T3 - 0x2518u, c.T3);
        c.V0 = bus.ReadU32(c.V0 - 0x7DC8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x7DC8u, c.V0);
        c.V1 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = bus.ReadU32(c.V1 - 0x1564u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1564u, c.V1);
        src = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
        src = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, src);
        src = c.V0;
        src2 = c.V1;
        // The address of the starting cursor is 0x80118064 + 4*a + 8*b, where a is the word at
        // 0x80118238 and b is the word at 0x80140000-0x1564. For example, a=1 and b=2 give
        // 0x80118078, and the word stored there is loaded as the cursor.
        c.V0 = src + src2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, src, src2);
        src = c.V0;
        src2 = c.A0;
        c.V0 = src + src2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, src, src2);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = bus.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        src = c.V1;
        c.T1 = c.V1 - 0x7FC0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 3, -0x7FC0, c.T1, src);
        // GP+0xE60 is a running cursor. Each unlinked visible car takes its current value, and the
        // cursor then moves past that car's run.
        bus.WriteU32(c.GP + 0xE60u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 0xE60u, c.V0);

        // ordering-table slots per visible car
        while (true)
        {
            Interrupts.Poll(c, m);
            src = c.S2;
            src2 = c.T3;
            c.V0 = (uint)((int)src < (int)src2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 11, c.V0, src, src2);
            if (c.V0 == 0u)
            {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                break;
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = bus.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
            // Cars marked 0x80000000 get no change to their bounds and no fields written.
            if (c.V0 != c.T4)
            {
                c.V0 = bus.ReadU32(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
                c.A1 = bus.ReadU32(c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T2, c.A1);
                src = c.V0;
                // Every other car, linked or not, has its bounds widened by 0x30 on each side
                // before the span is measured.
                c.V0 = c.V0 - 0x30u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0x30, c.V0, src);
                bus.WriteU32(c.A3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
                c.V0 = bus.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
                src = c.V0;
                c.A2 = c.V0 + 0x30u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 0x30, c.A2, src);
                bus.WriteU32(c.T0, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T0, c.A2);
                c.V0 = bus.ReadU32(c.A1 + 0x878u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x878u, c.V0);
                // Only cars without a link in 0x878 get a run from the cursor. Linked cars have
                // the three fields cleared instead.
                if (c.V0 == 0u)
                {
                    c.A0 = bus.ReadU32(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3, c.A0);
                    c.V1 = bus.ReadU32(c.GP + 0xE60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0xE60u, c.V1);
                    src = c.A2;
                    src2 = c.A0;
                    // The span is the widened second[i] minus the widened first[i]. The cursor
                    // moves by span*4 bytes. For example, bounds of -1 and 1 become -49 and 49, so
                    // the span is 98 and the cursor moves 392 bytes.
                    c.A0 = src - src2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 4, c.A0, src, src2);
                    src = c.A0;
                    c.V0 = c.A0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
                    // 0x86C receives the cursor value from before the advance, so it points at the
                    // start of this car's run.
                    bus.WriteU32(c.A1 + 0x86Cu, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 0x86Cu, c.V1);
                    src = c.V1;
                    src2 = c.V0;
                    c.V1 = src + src2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, src, src2);
                    c.V0 = bus.ReadU32(c.A1 + 0x13Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 0x13Cu, c.V0);
                    bus.WriteU32(c.GP + 0xE60u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.GP + 0xE60u, c.V1);
                    bus.WriteU32(c.A1 + 0x870u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 0x870u, c.A0);
                    c.V1 = bus.ReadU32(c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                    src = c.V0;
                    // 0x874 is second[i] minus the 0x13C field shifted arithmetically right by 10.
                    // For example, second[i]=49 and a field of 0x8000 give 49-32 = 17.
                    c.V0 = (uint)((int)c.V0 >> 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, src);
                    src = c.V1;
                    src2 = c.V0;
                    c.V1 = src - src2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, src, src2);
                    bus.WriteU32(c.A1 + 0x874u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 0x874u, c.V1);
                }
                else
                {
                    // Linked cars get zero in their start (0x86C), span (0x870) and 0x874 fields.
                    bus.WriteU32(c.A1 + 0x86Cu, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 0x86Cu, 0u);
                    bus.WriteU32(c.A1 + 0x870u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 0x870u, 0u);
                    bus.WriteU32(c.A1 + 0x874u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 0x874u, 0u);
                }
            }
            src = c.T0;
            c.T0 = c.T0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, src);
            src = c.A3;
            c.A3 = c.A3 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 4, c.A3, src);
            src = c.T2;
            c.T2 = c.T2 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, 4, c.T2, src);
            src = c.T1;
            c.T1 = c.T1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, src);
            src = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, src);
        }

        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.A1 = 0x1000u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // Fills a block at 0x801207B8 with nine halfwords followed by three words. Only the first,
        // fifth and ninth halfwords are nonzero, holding 0x1000, 0xF000 and 0x1000, and the three
        // words are zero.
        bus.WriteU16(c.V0 + 0x7B8u, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 + 0x7B8u, c.A1);
        src = c.V0;
        c.V0 = c.V0 + 0x7B8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x7B8, c.V0, src);
        c.A0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = bus.ReadU32(c.A0 - 0x14E8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x14E8u, c.A0);
        c.V1 = 0xFFFFF000u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        bus.WriteU16(c.V0 + 6u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 6u, 0u);
        bus.WriteU16(c.V0 + 0xCu, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 0xCu, 0u);
        bus.WriteU16(c.V0 + 2u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 2u, 0u);
        // V1 is 0xFFFFF000, and its low 16 bits are stored, so this halfword reads as -0x1000 when
        // signed.
        bus.WriteU16(c.V0 + 8u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 8u, c.V1);
        bus.WriteU16(c.V0 + 0xEu, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 0xEu, 0u);
        bus.WriteU16(c.V0 + 4u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 4u, 0u);
        bus.WriteU16(c.V0 + 0xAu, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 0xAu, 0u);
        bus.WriteU16(c.V0 + 0x10u, (ushort)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 + 0x10u, c.A1);
        bus.WriteU32(c.V0 + 0x14u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x14u, 0u);
        bus.WriteU32(c.V0 + 0x18u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x18u, 0u);
        bus.WriteU32(c.V0 + 0x1Cu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 0x1Cu, 0u);
        c.RA = 0x800B3CB0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // SetSp now receives the word saved after the first SetSp call, with V0 pointing at the
        // block just filled. The V0 it leaves replaces the saved word.
        SetSp(c, m);
        c.V1 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        src = c.V1;
        c.S1 = c.V1 + 0xCA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, 0xCA0, c.S1, src);
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        bus.WriteU32(c.At - 0x14E8u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8u, c.V0);
        c.At = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // The flag goes back to 0 to match SetSp having received the saved word rather than
        // 0x1F8003FC.
        bus.WriteU32(c.At - 0x14FCu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x14FCu, 0u);

        // insert facets of every car
        while (true)
        {
            // The last pass reloads N on every iteration, and S1 walks the car table from its
            // start.
            Interrupts.Poll(c, m);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = bus.ReadU32(c.V0 - 0x2518u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2518u, c.V0);
            src = c.S2;
            src2 = c.V0;
            c.V0 = (uint)((int)src < (int)src2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, src, src2);
            if (c.V0 == 0u)
            {
                c.A0 = 0x1F800000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                break;
            }
            c.A0 = 0x1F800000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.S0 = bus.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1, c.S0);
            src = c.A0;
            c.A0 = c.A0 | 0x3FCu;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x3FC, c.A0, src);
            c.RA = 0x800B3CECu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Each car is bracketed the same way. SetSp is called with 0x1F8003FC, the V0 it
            // leaves is saved and the flag is set to 1, then R3DCar_InsertCarFacetZ runs with the
            // car in A0 and the view in A1.
            SetSp(c, m);
            c.A1 = bus.ReadU32(c.FP + 0x40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.FP + 0x40u, c.A1);
            src = c.S1;
            c.S1 = c.S1 + 4u;
            // S1 advances before the calls, and S0 keeps the current car for both calls below.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, src);
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            bus.WriteU32(c.At - 0x14E8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8u, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            bus.WriteU32(c.At - 0x14FCu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14FCu, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800B3D10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            R3DCar_InsertCarFacetZ__FP8Car_tObjP13DRender_tView(c, m);
            c.A0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // After the facet call, SetSp gets the saved word back, the V0 it leaves is saved
            // again and the flag is cleared, before func_800B2E30 is called with the car in A0.
            c.A0 = bus.ReadU32(c.A0 - 0x14E8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 0x14E8u, c.A0);
            src = c.S2;
            // The index is incremented between the two calls, and the loop test at the top reads N
            // again.
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, src);
            c.RA = 0x800B3D20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSp(c, m);
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            bus.WriteU32(c.At - 0x14E8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 0x14E8u, c.V0);
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            bus.WriteU32(c.At - 0x14FCu, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 0x14FCu, 0u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800B3D38u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The loop condition is checked again after func_800B2E30 returns, so a car count
            // changed by the calls in this pass affects how many cars are visited.
            func_800B2E30(c, m);
        }

        // restore stack pointer and callee-saved registers
        c.SP = c.FP;
        if (Pgxp.CpuTracking) PgxpCpu.Move(29, 30, c.SP);
        c.RA = bus.ReadU32(c.SP + 0x3Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x3Cu, c.RA);
        c.FP = bus.ReadU32(c.SP + 0x38u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x38u, c.FP);
        c.S7 = bus.ReadU32(c.SP + 0x34u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x34u, c.S7);
        c.S6 = bus.ReadU32(c.SP + 0x30u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x30u, c.S6);
        c.S5 = bus.ReadU32(c.SP + 0x2Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x2Cu, c.S5);
        c.S4 = bus.ReadU32(c.SP + 0x28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x28u, c.S4);
        c.S3 = bus.ReadU32(c.SP + 0x24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x24u, c.S3);
        c.S2 = bus.ReadU32(c.SP + 0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x20u, c.S2);
        c.S1 = bus.ReadU32(c.SP + 0x1Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x1Cu, c.S1);
        c.S0 = bus.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
        src = c.SP;
        // Releasing the 0x40 frame returns SP to the value it had on entry.
        c.SP = c.SP + 0x40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x40, c.SP, src);
    }
}
