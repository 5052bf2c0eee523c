/*
 * Builds a radar overlay for the entry chosen by the argument in A0. It projects each tracked
 * object's position into that entry's frame, picks a zoom level, queues one sprite per shown
 * object and returns a code in V0. The entry's record supplies a 2x2 matrix and an origin. Two
 * object lists, each a pointer array whose count sits in a fixed global, are projected into a
 * 12-byte-per-slot buffer on the stack: the first list fills slots 0..count1-1 and the second list
 * starts at slot count1. S6 holds the outcome: 1 if another object lands inside the ±22 by ±24 box
 * at full scale; otherwise every slot is divided by 4, S6 becomes 2 if something fits at that
 * scale, and it stays 0 if nothing does. Two draw loops then read the buffer back, link a 20-byte
 * packet per object into a list and hand it to Hud_BuildSprite__FP4SPRTiiiUli, so every projection
 * pass must finish before drawing starts.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes the entry index in A0 and returns 0, 1 or 2 in V0 (the final S6). Registers live in
    /// CpuContext and follow MIPS conventions. S0–S7, FP and RA are saved in the frame and restored
    /// before returning. Each `if (Pgxp.CpuTracking)` line is given only register numbers and
    /// values, so it mirrors the operation before it into the PGXP tracker without changing any
    /// result; keep each one next to its operation when editing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BuildRadar__Fi_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory makes the cast throw
        // InvalidCastException before any work is done.
        PSMemory memory = (PSMemory)m;
        uint prev;

        // Frame layout: outgoing stack arguments sit at SP+16 and SP+20, the projection buffer
        // starts at SP+24, and saved registers occupy SP+208..SP+244. The caller's argument slot
        // at SP+248 lies just above the frame.
        c.SP -= 248;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -248, c.SP, c.SP + 248);

        // S0 is saved before it is cleared, because it is reused as the loop counter in every pass
        // below.
        memory.WriteU32(c.SP + 208, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 208, c.S0);
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        // V1 becomes the base of the entry table, a fixed constant plus 1392; the entry's record
        // pointer is read from base + 272*index.
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 += 1392;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1392, c.V1, c.V1 - 1392);
        // The index is stored in the caller's slot at SP+248 because A0 is overwritten below. The
        // loops reload it from this slot to recognise the chosen entry itself.
        memory.WriteU32(c.SP + 248, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 248, c.A0);
        // The index is multiplied by 272 with shifts and an add: (A0<<4)+A0 = 17*A0, then <<4
        // gives 272*A0. For example, A0 = 3 gives 48+3 = 51 and then 816.
        c.V0 = c.A0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, c.A0);
        c.V0 += c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, c.V0 - c.A0, c.A0);
        prev = c.V0;
        c.V0 <<= 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
        memory.WriteU32(c.SP + 232, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 232, c.S6);
        // S6 starts at 0; it only ever moves to 1 (first pass) or 2 (zoom-out pass) and becomes
        // the return value.
        c.S6 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 16, c.S6);
        memory.WriteU32(c.SP + 240, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 240, c.FP);
        // FP = 22 serves both as the ±x limit of the box test and, as 22-2 or 22-3, as the x
        // screen offset when drawing.
        c.FP = 22;
        if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
        memory.WriteU32(c.SP + 244, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 244, c.RA);
        memory.WriteU32(c.SP + 236, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 236, c.S7);
        memory.WriteU32(c.SP + 228, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 228, c.S5);
        memory.WriteU32(c.SP + 224, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 224, c.S4);
        memory.WriteU32(c.SP + 220, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 220, c.S3);
        memory.WriteU32(c.SP + 216, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 216, c.S2);
        memory.WriteU32(c.SP + 212, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 212, c.S1);
        // V0 becomes the chosen entry's record pointer; every field read below is an offset into
        // this record.
        c.V0 = memory.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // S7 = 24 is the ±y limit of the box test and the y screen offset added before each sprite
        // call.
        c.S7 = 24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
        // The four matrix words at +240, +264, +248 and +272 and the origin at +160/+168 are each
        // arithmetic-shifted right by 8, keeping their sign, before use.
        c.V1 = memory.ReadU32(c.V0 + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 240, c.V1);
        c.A0 = memory.ReadU32(c.V0 + 264);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 264, c.A0);
        // T6 and T5 form the row that produces x, and T4 and the shifted A0 form the row that
        // produces y.
        c.T6 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 3, 8, c.T6, c.V1);
        c.T5 = (uint)((int)c.A0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(13, 4, 8, c.T5, c.A0);
        c.V1 = memory.ReadU32(c.V0 + 248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 248, c.V1);
        c.A0 = memory.ReadU32(c.V0 + 272);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 272, c.A0);
        c.T4 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(12, 3, 8, c.T4, c.V1);
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);
        // T3 is the origin's first coordinate (record +160, shifted). The second coordinate at
        // +168 is negated before its shift, matching the negation applied to every object below.
        c.V1 = memory.ReadU32(c.V0 + 160);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 160, c.V1);
        c.V0 = memory.ReadU32(c.V0 + 168);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 168, c.V0);
        c.T3 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 3, 8, c.T3, c.V1);
        // Negating before the shift keeps the rounding identical for the origin and for each
        // object, so that an object at the origin's own position gives a difference of exactly 0.
        c.V0 = 0 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, 0 - c.V0);
        // The first-list count is read from a fixed global. A count of zero or less skips the
        // whole first projection pass, leaving S0 and S6 at 0.
        c.V1 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = memory.ReadU32(c.V1 - 9492);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9492, c.V1);
        if ((int)c.V1 <= 0)
        {
            // T2 is computed on both paths because the second-list pass uses it even when the
            // first list is empty.
            c.T2 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 2, 8, c.T2, c.V0);
        }
        else
        {
            c.T2 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 2, 8, c.T2, c.V0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // S2 points at a block of words whose word at +44 decides whether x is mirrored.
            c.S2 = c.V0 + 17572u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 17572, c.S2, c.V0);
            // S1 = -22 and T7 = -24 as two's complement values: the lower bounds of the box test,
            // matching FP and S7.
            c.S1 = 4294967274u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.T7 = 4294967272u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(15, c.T7);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // T0 walks the first list's pointer array 4 bytes at a time; T1 is the byte offset of
            // the current 12-byte slot in the stack buffer.
            c.T0 = c.V0 + 3268u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, 3268, c.T0, c.V0);
            c.T1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 16, c.T1);
            while (true)
            {
                // Interrupts are polled once per iteration, as in every loop of this method.
                Interrupts.Poll(c, m);
                // Each object's position is projected the same way as in the second-list pass: dx
                // = (obj[160]>>8) - T3 and dz = ((-obj[168])>>8) - T2.
                c.V1 = memory.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                c.V0 = memory.ReadU32(c.V1 + 160);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 160, c.V0);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                c.A1 = c.V0 - c.T3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 11, c.A1, c.V0, c.T3);
                // Only LO is used afterwards; HI is filled so the context matches what a full
                // 32x32 signed multiply would leave.
                c.HI = (uint)((long)(int)c.T6 * (long)(int)c.A1 >> 32);
                c.LO = unchecked(c.T6 * c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 5, c.HI, c.LO, c.T6, c.A1, true);
                c.V0 = memory.ReadU32(c.V1 + 168);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 168, c.V0);
                c.V0 = 0 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, 0 - c.V0);
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                c.V0 = c.V0 - c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 10, c.V0, c.V0 + c.T2, c.T2);
                c.HI = (uint)((long)(int)c.T5 * (long)(int)c.V0 >> 32);
                c.LO = unchecked(c.T5 * c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 2, c.HI, c.LO, c.T5, c.V0, true);
                c.S3 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(19, c.S3, c.LO);
                c.HI = (uint)((long)(int)c.T4 * (long)(int)c.A1 >> 32);
                c.LO = unchecked(c.T4 * c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(12, 5, c.HI, c.LO, c.T4, c.A1, true);
                c.A2 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                c.HI = (uint)((long)(int)c.A0 * (long)(int)c.V0 >> 32);
                c.LO = unchecked(c.A0 * c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
                // A1 = SP + 24 + T1 is the current slot: the word at +0 receives x and the word at
                // +8 receives y.
                c.V0 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 24, c.V0, c.SP);
                c.A1 = c.V0 + c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 9, c.A1, c.V0, c.T1);
                // x = (T6*dx + T5*dz) >> 16, with a signed shift. With a matrix word of 16777216,
                // T6 = 65536; then dx = 10 and T5 = 0 give 655360 >> 16 = 10.
                c.V0 = c.A3 + c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 19, c.V0, c.A3, c.S3);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                memory.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                c.V0 = c.A2 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 3, c.V0, c.A2, c.V1);
                prev = c.V0;
                // y uses a shift of 17 instead of 16, so it is scaled to half of x. With T4 = 0,
                // A0 = 65536 and dz = 30, y = 1966080 >> 17 = 15.
                c.V0 = (uint)((int)c.V0 >> 17);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, prev);
                memory.WriteU32(c.A1 + 8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8, c.V0);
                // When the word at S2+44 is nonzero, the stored x is negated, which mirrors the
                // radar horizontally.
                c.V0 = memory.ReadU32(c.S2 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 44, c.V0);
                if (c.V0 != 0)
                {
                    c.V0 = memory.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    c.V0 = 0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, 0 - c.V0);
                    memory.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                }
                c.V1 = memory.ReadU32(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                // The byte at +145 gates the box test; objects with a zero flag still get a slot
                // written but cannot set S6.
                c.V0 = memory.ReadU8(c.V1 + 145);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0)
                {
                    // An object whose word at +596 equals the saved index is the chosen entry
                    // itself and is excluded from the box test.
                    c.V0 = memory.ReadU32(c.V1 + 596);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 596, c.V0);
                    c.T8 = memory.ReadU32(c.SP + 248);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 248, c.T8);
                    if (c.V0 != c.T8)
                    {
                        c.V1 = memory.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                        // The nested compares form a strict box test: -22 < x < 22 and -24 < y <
                        // 24. The comparisons computed in the unused arms are discarded. For
                        // example, x = 10 and y = 15 pass and set S6 = 1, while x = 22 fails.
                        c.V0 = (uint)((int)c.S1 < (int)c.V1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, c.S1, c.V1);
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((int)c.V1 < (int)c.FP ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 30, c.V0, c.V1, c.FP);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.V1 < (int)c.FP ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 30, c.V0, c.V1, c.FP);
                            if (c.V0 != 0)
                            {
                                c.V1 = memory.ReadU32(c.A1 + 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
                                c.V0 = (uint)((int)c.T7 < (int)c.V1 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 15, 3, c.V0, c.T7, c.V1);
                                if (c.V0 == 0)
                                {
                                    c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 23, c.V0, c.V1, c.S7);
                                }
                                else
                                {
                                    c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 23, c.V0, c.V1, c.S7);
                                    if (c.V0 != 0)
                                    {
                                        // S6 = 1 sticks for the rest of the pass; later objects
                                        // cannot clear it.
                                        c.S6 = 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                                    }
                                }
                            }
                        }
                    }
                }
                // The pointer moves to the next element, and the count is reread from its global
                // on every iteration rather than cached.
                c.T0 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, c.T0 - 4);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32(c.V0 - 9492);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9492, c.V0);
                c.S0++;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
                prev = c.V0;
                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, prev);
                if (c.V0 == 0)
                {
                    break;
                }
                c.T1 += 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 12, c.T1, c.T1 - 12);
            }
            // After the loop exits, T1 is advanced once more, but nothing below reads it before it
            // is reassigned.
            c.T1 += 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 12, c.T1, c.T1 - 12);
        }
        // The second-list count comes from a neighbouring global; a count of zero or less skips
        // this pass.
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = memory.ReadU32(c.V0 - 9472);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9472, c.V0);
        if ((int)c.V0 <= 0)
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        else
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // S2 is the buffer base, and S3 points at the same mirror-flag block as the first
            // pass.
            c.S2 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 24, c.S2, c.SP);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S3 = c.V0 + 17572u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 17572, c.S3, c.V0);
            // The lower bounds -22 and -24 are rebuilt from FP and S7, because S1 and T7 may hold
            // other values when the first list was empty.
            c.S1 = 0 - c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 30, c.S1, 0, c.FP);
            c.T7 = 0 - c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(15, 0, 23, c.T7, 0, c.S7);
            c.T0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            // T0 starts at the first-list count, so second-list objects fill the slots that follow
            // the first list's slots.
            c.T0 = memory.ReadU32(c.T0 - 9492);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 9492, c.T0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // T1 walks the second list's pointer array, which starts 180 bytes past the first
            // array's base offset (3448 versus 3268).
            c.T1 = c.V0 + 3448u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, 3448, c.T1, c.V0);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = memory.ReadU32(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1, c.V1);
                c.V0 = memory.ReadU8(c.V1 + 145);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Only objects whose +145 byte is nonzero get their slot written; the slots of
                // other objects keep whatever the stack held.
                if (c.V0 != 0)
                {
                    c.V0 = memory.ReadU32(c.V1 + 160);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 160, c.V0);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                    c.A1 = c.V0 - c.T3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 11, c.A1, c.V0, c.T3);
                    c.HI = (uint)((long)(int)c.T6 * (long)(int)c.A1 >> 32);
                    c.LO = unchecked(c.T6 * c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(14, 5, c.HI, c.LO, c.T6, c.A1, true);
                    c.V0 = memory.ReadU32(c.V1 + 168);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 168, c.V0);
                    c.V0 = 0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, 0 - c.V0);
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                    c.V0 = c.V0 - c.T2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 10, c.V0, c.V0 + c.T2, c.T2);
                    c.HI = (uint)((long)(int)c.T5 * (long)(int)c.V0 >> 32);
                    c.LO = unchecked(c.T5 * c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(13, 2, c.HI, c.LO, c.T5, c.V0, true);
                    c.S4 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(20, c.S4, c.LO);
                    c.HI = (uint)((long)(int)c.T4 * (long)(int)c.A1 >> 32);
                    c.LO = unchecked(c.T4 * c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(12, 5, c.HI, c.LO, c.T4, c.A1, true);
                    c.A2 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                    c.HI = (uint)((long)(int)c.A0 * (long)(int)c.V0 >> 32);
                    c.LO = unchecked(c.A0 * c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
                    // The slot offset is T0*12, built as ((T0<<1)+T0)<<2. With count1 = 4, the
                    // first second-list object uses byte offset 48, which is slot 4.
                    c.V0 = c.T0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, c.T0);
                    c.V0 += c.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, c.V0 - c.T0, c.T0);
                    prev = c.V0;
                    c.V0 <<= 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    c.A1 = c.S2 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 2, c.A1, c.S2, c.V0);
                    c.V0 = c.A3 + c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 20, c.V0, c.A3, c.S4);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                    memory.WriteU32(c.A1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.V0 = c.A2 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 3, c.V0, c.A2, c.V1);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 17);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 17, c.V0, prev);
                    memory.WriteU32(c.A1 + 8, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 8, c.V0);
                    c.V0 = memory.ReadU32(c.S3 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 44, c.V0);
                    if (c.V0 != 0)
                    {
                        c.V0 = memory.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        c.V0 = 0 - c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, 0 - c.V0);
                        memory.WriteU32(c.A1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                    }
                    // Same strict ±22/±24 box test as the first pass, but there is no +596
                    // self-check for this list.
                    c.V1 = memory.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                    c.V0 = (uint)((int)c.S1 < (int)c.V1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 3, c.V0, c.S1, c.V1);
                    if (c.V0 == 0)
                    {
                        c.V0 = (uint)((int)c.V1 < (int)c.FP ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 30, c.V0, c.V1, c.FP);
                    }
                    else
                    {
                        c.V0 = (uint)((int)c.V1 < (int)c.FP ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 30, c.V0, c.V1, c.FP);
                        if (c.V0 != 0)
                        {
                            c.V1 = memory.ReadU32(c.A1 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
                            c.V0 = (uint)((int)c.T7 < (int)c.V1 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 15, 3, c.V0, c.T7, c.V1);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 23, c.V0, c.V1, c.S7);
                            }
                            else
                            {
                                c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 23, c.V0, c.V1, c.S7);
                                if (c.V0 != 0)
                                {
                                    c.S6 = 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                                }
                            }
                        }
                    }
                }
                // The slot index T0 advances together with S0 whether or not the object was
                // flagged, so each object keeps a fixed slot.
                c.T0 += 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, c.T0 - 1);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32(c.V0 - 9472);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9472, c.V0);
                c.S0++;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
                prev = c.V0;
                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, prev);
                if (c.V0 == 0)
                {
                    break;
                }
                c.T1 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, c.T1 - 4);
            }
            c.T1 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 4, c.T1, c.T1 - 4);
        }
        // The zoom-out passes run only when nothing set S6 at full scale; after them, every
        // buffered position is a quarter of its first-pass value.
        if (c.S6 == 0)
        {
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = memory.ReadU32(c.V1 - 9492);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9492, c.V1);
            // S6 is 0 on this path, so this compare is simply "count1 > 0".
            c.V0 = (uint)((int)c.S6 < (int)c.V1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 3, c.V0, c.S6, c.V1);
            if (c.V0 == 0)
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.T1 = 0 - c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 0, 30, c.T1, 0, c.FP);
                c.T0 = 0 - c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 23, c.T0, 0, c.S7);
                // A3 holds the count read just above; unlike the earlier passes, this loop does
                // not reread it.
                c.A3 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
                c.A1 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 24, c.A1, c.SP);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A2 = c.V0 + 3268u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 3268, c.A2, c.V0);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU32(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                    c.V0 = memory.ReadU8(c.V0 + 145);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0)
                    {
                        // For flagged first-list objects, x and y are divided by 4 with signed
                        // shifts, which round toward negative infinity: -5 >> 2 = -2, while 5 >> 2
                        // = 1.
                        c.V0 = memory.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        c.V1 = memory.ReadU32(c.A1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
                        prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
                        prev = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, prev);
                        memory.WriteU32(c.A1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                        memory.WriteU32(c.A1 + 8, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8, c.V1);
                        // The record pointer is reloaded and its +596 word is compared with the
                        // saved index, so the chosen entry is again left out of the test.
                        c.V0 = memory.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                        c.T8 = memory.ReadU32(c.SP + 248);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 248, c.T8);
                        c.V0 = memory.ReadU32(c.V0 + 596);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 596, c.V0);
                        if (c.V0 != c.T8)
                        {
                            c.A0 = memory.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
                            // Same strict box test on the scaled values, using T1 = -22 and T0 =
                            // -24. A hit sets S6 = 2 instead of 1.
                            c.V0 = (uint)((int)c.T1 < (int)c.A0 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 4, c.V0, c.T1, c.A0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)((int)c.A0 < (int)c.FP ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 30, c.V0, c.A0, c.FP);
                            }
                            else
                            {
                                c.V0 = (uint)((int)c.A0 < (int)c.FP ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 30, c.V0, c.A0, c.FP);
                                if (c.V0 == 0)
                                {
                                    c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 3, c.V0, c.T0, c.V1);
                                }
                                else
                                {
                                    c.V0 = (uint)((int)c.T0 < (int)c.V1 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 3, c.V0, c.T0, c.V1);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 23, c.V0, c.V1, c.S7);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 23, c.V0, c.V1, c.S7);
                                        if (c.V0 != 0)
                                        {
                                            c.S6 = 2;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A1 moves to the next 12-byte slot and A2 to the next pointer; both advance
                    // whether or not the object was flagged.
                    c.A1 += 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 12, c.A1, c.A1 - 12);
                    c.S0++;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 7, c.V0, c.S0, c.A3);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A2 += 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, c.A2 - 4);
                }
                c.A2 += 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, c.A2 - 4);
            }
            // Scales the second list's slots; the count is read once and kept in A2 as the loop
            // limit.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 9472);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9472, c.V0);
            if ((int)c.V0 <= 0)
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // T2 = count1 is the slot offset for second-list entries.
                c.T2 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                c.T2 = memory.ReadU32(c.T2 - 9492);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T2 - 9492, c.T2);
                c.T1 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 29, 24, c.T1, c.SP);
                c.T0 = 0 - c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 30, c.T0, 0, c.FP);
                c.A3 = 0 - c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 23, c.A3, 0, c.S7);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                // V0 = S0 + count1 is the slot index of the current second-list object.
                c.V0 = c.S0 + c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 10, c.V0, c.S0, c.T2);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The index is turned into a byte address: (V0*3)<<2 = V0*12, plus the buffer
                    // base in T1.
                    c.V1 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
                    c.V1 += c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, c.V1 - c.V0, c.V0);
                    prev = c.V1;
                    c.V1 <<= 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                    c.V1 += c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, c.T1, c.V1 - c.T1);
                    // This pass divides x and y by 4 for every second-list slot without checking
                    // the +145 flag.
                    c.V0 = memory.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
                    memory.WriteU32(c.V1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    c.V0 = memory.ReadU32(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                    c.A1 = memory.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1, c.A1);
                    c.A0 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 2, c.A0, c.V0);
                    // Box test on the scaled values, with T0 = -22 and A3 = -24; the y store is
                    // done on both paths so it always happens before the test result is used.
                    c.V0 = (uint)((int)c.T0 < (int)c.A1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 5, c.V0, c.T0, c.A1);
                    if (c.V0 == 0)
                    {
                        memory.WriteU32(c.V1 + 8, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 8, c.A0);
                    }
                    else
                    {
                        memory.WriteU32(c.V1 + 8, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 8, c.A0);
                        c.V0 = (uint)((int)c.A1 < (int)c.FP ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 30, c.V0, c.A1, c.FP);
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((int)c.A3 < (int)c.A0 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 4, c.V0, c.A3, c.A0);
                        }
                        else
                        {
                            c.V0 = (uint)((int)c.A3 < (int)c.A0 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 4, c.V0, c.A3, c.A0);
                            if (c.V0 == 0)
                            {
                                c.V0 = (uint)((int)c.A0 < (int)c.S7 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 23, c.V0, c.A0, c.S7);
                            }
                            else
                            {
                                c.V0 = (uint)((int)c.A0 < (int)c.S7 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 23, c.V0, c.A0, c.S7);
                                if (c.V0 != 0)
                                {
                                    // S6 = 2 when a scaled second-list object lies inside the box.
                                    c.S6 = 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                                }
                            }
                        }
                    }
                    c.S0++;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
                    c.V0 = (uint)((int)c.S0 < (int)c.A2 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 6, c.V0, c.S0, c.A2);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V0 = c.S0 + c.T2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 10, c.V0, c.S0, c.T2);
                }
                c.V0 = c.S0 + c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 10, c.V0, c.S0, c.T2);
            }
        }
        // Draw loop for the second list. S3 addresses the word holding the packet cursor, S2 is
        // the low 24-bit mask 0x00FFFFFF, and S4 is the top-byte mask 0xFF000000.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        c.S3 = 528482304u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        prev = c.S3;
        c.S3 |= 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 4, c.S3, prev);
        c.S2 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        prev = c.S2;
        c.S2 |= 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 65535, c.S2, prev);
        c.S4 = 4278190080u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // S1 walks the second list's pointer array from its start again.
        c.S1 = c.V0 + 3448u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 3448, c.S1, c.V0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The loop test sits at the top: the count is reread each time, and the loop ends once
            // S0 reaches it.
            c.V0 = memory.ReadU32(c.V0 - 9472);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9472, c.V0);
            prev = c.V0;
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, prev);
            if (c.V0 == 0)
            {
                // S5 gets the same base address on both the exit path and the continue path,
                // because the next draw loop builds its cursor address from it.
                c.S5 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
                break;
            }
            c.S5 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
            c.V0 = memory.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            c.V0 = memory.ReadU8(c.V0 + 145);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                // A2 is the next free packet, read from the cursor word. A1 is the list-head word,
                // found through the pointer stored at the base address.
                c.A2 = memory.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S3, c.A2);
                c.A1 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A1 = memory.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                // The new packet's first word keeps its own top byte and takes the low 24 bits
                // currently stored in the head, so it inherits the head's link.
                c.V1 = memory.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
                c.V0 = memory.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                prev = c.V1;
                c.V1 &= c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, prev, c.S4);
                prev = c.V0;
                c.V0 &= c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, prev, c.S2);
                prev = c.V1;
                c.V1 |= c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, prev, c.V0);
                memory.WriteU32(c.A2, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2, c.V1);
                c.V1 = memory.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                c.V0 = c.A2 + 20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 20, c.V0, c.A2);
                // The cursor is advanced by 20 bytes before the sprite call, so the next object
                // gets the following packet.
                memory.WriteU32(c.S3, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
                // The head's low 24 bits are then replaced with the new packet's address while the
                // head keeps its top byte; this splices the packet in at the front.
                c.V0 = c.A2 & c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 6, 18, c.V0, c.A2, c.S2);
                c.A0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // Colour choice: 255 if either of two global words is nonzero (the first is
                // checked before the second), otherwise 16711680.
                c.A0 = memory.ReadU32(c.A0 - 5476);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 5476, c.A0);
                prev = c.V1;
                c.V1 &= c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, prev, c.S4);
                prev = c.V1;
                c.V1 |= c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, prev, c.V0);
                if (c.A0 != 0)
                {
                    memory.WriteU32(c.A1, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                    c.V0 = 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    memory.WriteU32(c.A1, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = memory.ReadU32(c.V0 - 3188);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3188, c.V0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 16711680u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 16711680u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
                // The chosen colour goes through the global word at GP+6368 and is read back from
                // there as the sprite argument.
                memory.WriteU32(c.GP + 6368, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6368, c.V0);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = memory.ReadU32(c.V0 - 9492);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9492, c.V0);
                c.A0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                // The slot index is S0 + count1, with the count reread from its global, so it
                // points at the slot the projection passes gave this object.
                c.V0 = c.S0 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, c.V0 - c.S0);
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
                c.V1 += c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, c.V1 - c.V0, c.V0);
                prev = c.V1;
                c.V1 <<= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                c.V0 = c.SP + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 24, c.V0, c.SP);
                c.V0 += c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                c.A2 = memory.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
                c.A3 = memory.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 8, c.A3);
                c.V0 = memory.ReadU32(c.GP + 6368);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6368, c.V0);
                // The sprite call takes the packet in A0, the value 122 in A1, x in A2, y in A3,
                // the colour at SP+16 and 0 at SP+20, following the MIPS convention of passing
                // arguments after the fourth on the stack.
                c.A1 = 122u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                memory.WriteU32(c.SP + 20, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                // Screen x = x + 22 - 2 = x + 20, kept to 16 bits. For example, x = 0 gives 20,
                // and x = -30 gives -10, which the mask turns into 65526.
                c.A2 += c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 30, c.A2, c.A2 - c.FP, c.FP);
                c.A2 -= 2;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -2, c.A2, c.A2 + 2);
                prev = c.A2;
                c.A2 &= 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 65535, c.A2, prev);
                // Screen y = y + 24, also kept to 16 bits.
                c.A3 += c.S7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 23, c.A3, c.A3 - c.S7, c.S7);
                prev = c.A3;
                c.A3 &= 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 65535, c.A3, prev);
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                // RA is loaded with the return address the call site would have produced, before
                // the sprite routine runs.
                c.RA = 2148367524u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hud_BuildSprite__FP4SPRTiiiUli(c, m);
            }
            // The pointer and counter advance even for unflagged objects, so they stay aligned
            // with the slots.
            c.S1 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, c.S1 - 4);
            c.S0++;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
        }
        // Draw loop for the first list. S5 becomes the cursor-word address, S4 is the 0x00FFFFFF
        // mask, S2 is the slot byte offset, S3 walks a per-index colour table 4 bytes at a time,
        // and S1 walks the first pointer array.
        c.S0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        prev = c.S5;
        c.S5 |= 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(21, 21, 4, c.S5, prev);
        c.S4 = 16711680u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
        prev = c.S4;
        c.S4 |= 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, 65535, c.S4, prev);
        c.S2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
        c.S3 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        c.S3 += 7760u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 7760, c.S3, c.S3 - 7760);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.S1 = c.V0 + 3268u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 3268, c.S1, c.V0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU32(c.V0 - 9492);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9492, c.V0);
            prev = c.V0;
            c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, prev);
            if (c.V0 == 0)
            {
                // V0 = S6 is set on both the exit and continue paths; the value present at exit is
                // the method's return value.
                c.V0 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
                break;
            }
            c.V0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
            c.T8 = memory.ReadU32(c.SP + 248);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(24, c.SP + 248, c.T8);
            // The chosen entry is skipped here by comparing the loop index itself with the saved
            // argument, rather than a record field.
            if (c.S0 != c.T8)
            {
                c.V0 = memory.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                c.V0 = memory.ReadU8(c.V0 + 145);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    // A2 = index*4 is computed on both paths; the non-sprite-121 branch uses it to
                    // address the colour table.
                    c.A2 = c.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 2, c.A2, c.S0);
                }
                else
                {
                    c.A2 = c.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 16, 2, c.A2, c.S0);
                    // Packets are linked with the same top-byte/low-24-bit splice as in the
                    // previous loop, using T8 for the top-byte mask, and the cursor again moves 20
                    // bytes.
                    c.T8 = 4278190080u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                    c.A1 = memory.ReadU32(c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5, c.A1);
                    c.A0 = 528482304u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = memory.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
                    c.V1 = memory.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                    c.V0 = memory.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    prev = c.V1;
                    c.V1 &= c.T8;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 24, c.V1, prev, c.T8);
                    prev = c.V0;
                    c.V0 &= c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 20, c.V0, prev, c.S4);
                    prev = c.V1;
                    c.V1 |= c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, prev, c.V0);
                    memory.WriteU32(c.A1, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1, c.V1);
                    c.V0 = memory.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    c.V1 = c.A1 & c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 5, 20, c.V1, c.A1, c.S4);
                    prev = c.V0;
                    c.V0 &= c.T8;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 24, c.V0, prev, c.T8);
                    prev = c.V0;
                    c.V0 |= c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1);
                    memory.WriteU32(c.A0, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                    c.V0 = memory.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    // Bit value 4 of the object's +608 word selects between the two sprite
                    // variants.
                    c.V1 = memory.ReadU32(c.V0 + 608);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 608, c.V1);
                    c.V0 = c.A1 + 20;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 20, c.V0, c.A1);
                    memory.WriteU32(c.S5, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5, c.V0);
                    prev = c.V1;
                    c.V1 &= 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 4, c.V1, prev);
                    if (c.V1 != 0)
                    {
                        // When that bit is set, the call uses 121 in A1, the colour from the table
                        // word at S3, and screen x = x + 22 - 3 = x + 19.
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        c.V0 = c.SP + 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 24, c.V0, c.SP);
                        c.V0 += c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, c.V0 - c.S2, c.S2);
                        c.A2 = memory.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
                        c.A3 = memory.ReadU32(c.V0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 8, c.A3);
                        c.V0 = memory.ReadU32(c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                        c.A1 = 121u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        memory.WriteU32(c.SP + 20, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                        c.A2 += c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 30, c.A2, c.A2 - c.FP, c.FP);
                        c.A2 -= 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -3, c.A2, c.A2 + 3);
                    }
                    else
                    {
                        // Otherwise the call uses 122 and x + 20; the colour address T8 + index*4
                        // works out to the same table word that S3 points at.
                        c.A0 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        c.V0 = c.SP + 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 24, c.V0, c.SP);
                        c.V0 += c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, c.V0 - c.S2, c.S2);
                        c.T8 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(24, c.T8);
                        c.T8 += 7760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 24, 7760, c.T8, c.T8 - 7760);
                        c.V1 = c.A2 + c.T8;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 24, c.V1, c.A2, c.T8);
                        c.A2 = memory.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
                        c.A3 = memory.ReadU32(c.V0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0 + 8, c.A3);
                        c.V0 = memory.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        c.A1 = 122u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        memory.WriteU32(c.SP + 20, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0);
                        c.A2 += c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 30, c.A2, c.A2 - c.FP, c.FP);
                        c.A2 -= 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -2, c.A2, c.A2 + 2);
                    }
                    // Both branches join here: x and y (y + 24) are masked to 16 bits and the
                    // colour is placed at SP+16 before the call.
                    prev = c.A2;
                    c.A2 &= 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, 65535, c.A2, prev);
                    c.A3 += c.S7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 23, c.A3, c.A3 - c.S7, c.S7);
                    prev = c.A3;
                    c.A3 &= 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 65535, c.A3, prev);
                    memory.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    // RA is set to this call site's own return address.
                    c.RA = 2148367840u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Hud_BuildSprite__FP4SPRTiiiUli(c, m);
                }
            }
            // The slot offset (12), colour-table pointer (4) and pointer-array cursor (4) advance
            // in step with S0, including for the skipped own entry and unflagged objects.
            c.S2 += 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 12, c.S2, c.S2 - 12);
            c.S3 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, c.S3 - 4);
            c.S1 += 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, c.S1 - 4);
            c.S0++;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, c.S0 - 1);
        }
        // Epilogue: the saved registers are restored from the same offsets they were stored at. S6
        // is restored after its value was already copied to V0, so the return code survives.
        c.RA = memory.ReadU32(c.SP + 244);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 244, c.RA);
        c.FP = memory.ReadU32(c.SP + 240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 240, c.FP);
        c.S7 = memory.ReadU32(c.SP + 236);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 236, c.S7);
        c.S6 = memory.ReadU32(c.SP + 232);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 232, c.S6);
        c.S5 = memory.ReadU32(c.SP + 228);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 228, c.S5);
        c.S4 = memory.ReadU32(c.SP + 224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 224, c.S4);
        c.S3 = memory.ReadU32(c.SP + 220);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 220, c.S3);
        c.S2 = memory.ReadU32(c.SP + 216);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 216, c.S2);
        c.S1 = memory.ReadU32(c.SP + 212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 212, c.S1);
        c.S0 = memory.ReadU32(c.SP + 208);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 208, c.S0);
        // Releasing the 248-byte frame returns SP to its value on entry.
        c.SP += 248;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 248, c.SP, c.SP - 248);
    }
}
