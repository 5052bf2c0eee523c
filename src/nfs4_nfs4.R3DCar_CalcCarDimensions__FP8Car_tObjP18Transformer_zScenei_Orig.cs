/*
 * Scans the 16-bit vertex lists reached through a table of 57 block pointers in A1 and builds one
 * bounding box from them, adding each block's fixed-point offset scaled down by 256. Which blocks
 * count depends on a flag byte in a fixed table walked in step with the index, on the index itself
 * and on A2. Blocks 47 to 56 also get a second pass whose absolute x and z extremes give midpoints
 * and ranges for two groups. Finally the half-extents go into the object in A0, and two fixedsqrt
 * calls combine them into one length.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void R3DCar_CalcCarDimensions__FP8Car_tObjP18Transformer_zScenei_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Every load and store below goes through b. This is an ordinary C# cast, so passing an
        // IMemory that is not a PSMemory throws InvalidCastException before any register or memory
        // is touched.
        var b = (RecompOne.Runtime.Memory.PSMemory)m;
        #pragma warning disable CS0164
        // t and u capture operand values before a register is overwritten, so each tracking call
        // can be given the old inputs next to the new result. At the T9 setup, for example, t
        // keeps V0 before T9 is derived from it, and the loop counters do the same before each
        // increment.
        uint t;
        uint u;
        // Reserves a 0x40-byte frame. Slots 0x10, 0x14 and 0x18 hold the running x, y and z
        // minimums, 0x20, 0x24 and 0x28 the matching maximums, and 0x30, 0x34 and 0x38 the saved
        // S0, S1 and RA. The matching add at the end releases it, so the single exit must pass
        // through the epilogue with SP unchanged in between.
        c.SP = c.SP - 0x40u;
        // Each PgxpCpu call is guarded by Pgxp.CpuTracking and receives the register numbers and
        // values of the step just done. These calls are given plain numbers, not c or b, and every
        // value they see has already been computed, so the arithmetic here does not depend on
        // whether tracking is on.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(0xffc0)), c.SP, c.SP + 0x40u);
        // S0's incoming value is parked in the frame before S0 is reused, and it is reloaded in
        // the epilogue so the caller gets it back.
        b.WriteU32((c.SP + 0x30u), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (c.SP + 0x30u), c.S0);
        // S0 holds the object pointer from A0 for the whole method. A0 is reused as a scratch
        // register and as the fixedsqrt argument, and every result store is addressed relative to
        // S0.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        // T8 is the entry index, running 0 through 56. It selects the pointer from A1, decides
        // which passes run for that entry, and chooses which result fields the second pass writes.
        c.T8 = 0x0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(24, 0, c.T8);
        c.V0 = 0x80110000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // T9 walks a fixed table in step with T8, 6 bytes per entry. Only the signed byte at
        // offset 3 of each table entry is read, and it serves as the flag that decides whether the
        // entry is processed at all.
        t = c.V0; c.T9 = c.V0 + 0x7898u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(25, 2, unchecked((short)(0x7898)), c.T9, t);
        // The three minimum slots start at 0x630000 and the maximum slots below start at
        // 0xff9d0000, which is its negation as a signed 32-bit value. The first scanned vertex
        // therefore replaces both bounds as long as its coordinate lies between them.
        c.V0 = 0x630000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        b.WriteU32((c.SP + 0x10u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 0x10u), c.V0);
        b.WriteU32((c.SP + 0x14u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 0x14u), c.V0);
        b.WriteU32((c.SP + 0x18u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 0x18u), c.V0);
        c.V0 = 0xff9d0000u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // RA is saved because it is overwritten before each fixedsqrt call, and S1 because it
        // receives the squares near the end. Both are restored from these slots in the epilogue.
        b.WriteU32((c.SP + 0x38u), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + 0x38u), c.RA);
        b.WriteU32((c.SP + 0x34u), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (c.SP + 0x34u), c.S1);
        // Same starting value in all three maximum slots, so x, y and z each begin with an empty
        // range.
        b.WriteU32((c.SP + 0x20u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 0x20u), c.V0);
        b.WriteU32((c.SP + 0x24u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 0x24u), c.V0);
        b.WriteU32((c.SP + 0x28u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 0x28u), c.V0);
        // Outer loop over the entries. It ends only through the break when T8 reaches 57, after
        // which the frame slots hold the bounds of every vertex that was scanned across all
        // entries.
        while (true)
        {
            #pragma warning restore CS0164
            #pragma warning disable CS1717
            // Interrupts.Poll runs at the head of every pass of this loop and of both vertex loops
            // below, so it is called once per entry and once per vertex visited.
            Interrupts.Poll(c, m);
            #pragma warning restore CS1717
            t = c.T8;
            // Signed compare of T8 with 0x39, which is 57; a false result ends the loop, so
            // indexes 0 through 56 are visited.
            c.V0 = ((int)c.T8 < 0x39) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x39)), c.V0, t);
            if (c.V0 == 0u)
            {
                t = c.T8;
                c.V0 = c.T8 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 24, 2, c.V0, t);
                break;
            }
            // T8 times 4 indexes the word array at A1; for example T8 = 3 reads the pointer stored
            // at A1 + 12.
            t = c.T8;
            c.V0 = c.T8 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 24, 2, c.V0, t);
            t = c.A1;
            u = c.V0;
            c.V0 = t + u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, t, u);
            // A0 = 1 is the flag value an entry needs in order to be processed; A0 is free to use
            // here because the object pointer lives in S0.
            c.A0 = 0x1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            // The flag is read as a signed byte, so a stored 0xff compares as -1 and is skipped
            // like any value other than 1.
            c.V1 = (uint)((sbyte)b.ReadU8((c.T9 + 0x3u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            // T0 is the entry's block pointer. The fields read from it below are a 16-bit count at
            // +0, three fixed-point offsets at +4, +8 and +0xc, and a vertex array pointer at
            // +0x10.
            c.T0 = b.ReadU32((c.V0 + 0x0u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (c.V0 + 0x0u), c.T0);
            // Entries whose flag is not 1 skip both passes and go straight to the advance of T8
            // and T9 at the end of the loop body.
            if (c.V1 == c.A0)
            {
                // The count is read zero-extended from 16 bits; a count of zero skips the entry in
                // the same way as a wrong flag.
                c.V0 = (uint)(b.ReadU16((c.T0 + 0x0u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.T0 + 0x0u), c.V0);
                if (c.V0 != 0x0u)
                {
                    // scanVertices decides whether this entry contributes to the overall box.
                    // Traced through the branches below, it stays true for entry 0, for entries 47
                    // and above, and for entry 2 only when A2 equals 0x1c; entries 1 and 3 to 46
                    // are left out. The V0 value each branch sets is what the second-pass check
                    // reads when no scan happens.
                    bool scanVertices = true;
                    // Entry 0 scans with no further checks; the comparison left in V0 is
                    // recomputed after the scan.
                    if (c.T8 == 0x0u)
                    {
                        t = c.T8;
                        c.V0 = ((int)c.T8 < 0x2f) ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x2f)), c.V0, t);
                    }
                    else
                    {
                        t = c.T8;
                        c.V0 = ((int)c.T8 < 0x2f) ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x2f)), c.V0, t);
                        // A false T8 < 47 means an index from 47 to 56, which scans here and later
                        // also takes the second pass.
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0x2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0x2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            // Among indexes 1 to 46 only index 2 can scan, and only when the third
                            // argument A2 equals 0x1c.
                            if (c.T8 != c.V0)
                            {
                                t = c.T8;
                                c.V0 = ((int)c.T8 < 0x2f) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x2f)), c.V0, t);
                                // Leaving V0 = 1 here, since T8 is below 47, also makes the later
                                // check skip the second pass, so the entry contributes nothing.
                                scanVertices = false;
                            }
                            else
                            {
                                t = c.T8;
                                c.V0 = ((int)c.T8 < 0x2f) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x2f)), c.V0, t);
                                c.V0 = 0x1cu;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.A2 != c.V0)
                                {
                                    t = c.T8;
                                    c.V0 = ((int)c.T8 < 0x2f) ? 1u : 0u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x2f)), c.V0, t);
                                    // Index 2 with A2 other than 0x1c is skipped the same way,
                                    // with V0 = 1 from the compare just above.
                                    scanVertices = false;
                                }
                                else
                                {
                                    t = c.T8;
                                    c.V0 = ((int)c.T8 < 0x2f) ? 1u : 0u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x2f)), c.V0, t);
                                }
                            }
                        }
                    }
                    if (scanVertices)
                    {
                        // The count is read again from the block. The loop below uses T4 as the
                        // vertex counter and T2 as the byte offset of the current vertex, both
                        // starting at zero.
                        c.V0 = (uint)(b.ReadU16((c.T0 + 0x0u)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.T0 + 0x0u), c.V0);
                        if (c.V0 == 0x0u)
                        {
                            c.T4 = 0x0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(12, 0, c.T4);
                        }
                        else
                        {
                            c.T4 = 0x0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(12, 0, c.T4);
                            c.T2 = c.T4;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(10, 12, c.T2);
                            // Each pass handles one 6-byte vertex made of three signed 16-bit
                            // coordinates at +0, +2 and +4. It updates the x, y and z minimums
                            // first and then the three maximums, recomputing the vertex address
                            // from the pointer at T0+0x10 plus T2 on every read.
                            while (true)
                            {
                                #pragma warning restore CS0164
                                #pragma warning disable CS1717
                                Interrupts.Poll(c, m);
                                #pragma warning restore CS1717
                                // A3 is the block's x offset; it is scaled down by 256 and then
                                // added to the vertex's x coordinate.
                                c.A3 = (uint)(b.ReadU32((c.T0 + 0x4u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.T0 + 0x4u), c.A3);
                                c.V0 = (uint)(b.ReadU32((c.T0 + 0x10u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.T0 + 0x10u), c.V0);
                                t = c.T2;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 10, 2, c.V0, t, u);
                                // The coordinate is sign-extended from 16 bits, so vertices can
                                // lie on either side of zero.
                                c.T1 = (uint)((short)b.ReadU16((c.V0 + 0x0u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, (c.V0 + 0x0u), c.T1);
                                // Adding 255 before the arithmetic shift when the offset is
                                // negative divides by 256 rounding toward zero: -300 becomes -45
                                // and then -1, where a plain shift would give -2, while 300 shifts
                                // straight to 1.
                                if ((int)c.A3 >= 0)
                                {
                                    c.V1 = c.A3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 7, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.A3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 7, c.V1);
                                    t = c.A3;
                                    c.V1 = c.A3 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 7, unchecked((short)(0xff)), c.V1, t);
                                }
                                t = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                // Loads the current x minimum from the frame; the compare below
                                // decides whether the new value replaces it.
                                c.A0 = (uint)(b.ReadU32((c.SP + 0x10u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.SP + 0x10u), c.A0);
                                t = c.T1;
                                c.V1 = t + c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 9, 2, c.V1, t, c.V0);
                                t = c.V1;
                                c.V0 = ((int)t < (int)c.A0) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, t, c.A0);
                                // If the new coordinate is smaller it becomes the minimum,
                                // otherwise the old minimum is written back unchanged, so the slot
                                // is stored on every vertex either way.
                                if (c.V0 != 0x0u)
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                }
                                else
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                    c.V0 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                                }
                                b.WriteU32((c.SP + 0x10u), c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 0x10u), c.V0);
                                // The same minimum update for y, using the offset at T0+8 and the
                                // coordinate at +2 of the vertex, into slot 0x14.
                                c.A3 = (uint)(b.ReadU32((c.T0 + 0x8u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.T0 + 0x8u), c.A3);
                                c.V0 = (uint)(b.ReadU32((c.T0 + 0x10u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.T0 + 0x10u), c.V0);
                                t = c.T2;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 10, 2, c.V0, t, u);
                                c.T1 = (uint)((short)b.ReadU16((c.V0 + 0x2u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, (c.V0 + 0x2u), c.T1);
                                if ((int)c.A3 >= 0)
                                {
                                    c.V1 = c.A3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 7, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.A3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 7, c.V1);
                                    t = c.A3;
                                    c.V1 = c.A3 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 7, unchecked((short)(0xff)), c.V1, t);
                                }
                                t = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                c.A0 = (uint)(b.ReadU32((c.SP + 0x14u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.SP + 0x14u), c.A0);
                                t = c.T1;
                                c.V1 = t + c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 9, 2, c.V1, t, c.V0);
                                t = c.V1;
                                c.V0 = ((int)t < (int)c.A0) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, t, c.A0);
                                if (c.V0 != 0x0u)
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                }
                                else
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                    c.V0 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                                }
                                b.WriteU32((c.SP + 0x14u), c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 0x14u), c.V0);
                                // And for z, using the offset at T0+0xc and the coordinate at +4,
                                // into slot 0x18.
                                c.A3 = (uint)(b.ReadU32((c.T0 + 0xcu)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, (c.T0 + 0xcu), c.A3);
                                c.V0 = (uint)(b.ReadU32((c.T0 + 0x10u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.T0 + 0x10u), c.V0);
                                t = c.T2;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 10, 2, c.V0, t, u);
                                c.T1 = (uint)((short)b.ReadU16((c.V0 + 0x4u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9, (c.V0 + 0x4u), c.T1);
                                if ((int)c.A3 >= 0)
                                {
                                    c.V1 = c.A3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 7, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.A3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 7, c.V1);
                                    t = c.A3;
                                    c.V1 = c.A3 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 7, unchecked((short)(0xff)), c.V1, t);
                                }
                                t = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                c.A0 = (uint)(b.ReadU32((c.SP + 0x18u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.SP + 0x18u), c.A0);
                                t = c.T1;
                                c.V1 = t + c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 9, 2, c.V1, t, c.V0);
                                t = c.V1;
                                c.V0 = ((int)t < (int)c.A0) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, t, c.A0);
                                if (c.V0 != 0x0u)
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                }
                                else
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                    c.V0 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                                }
                                b.WriteU32((c.SP + 0x18u), c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.SP + 0x18u), c.V0);
                                // The maximum updates re-read the offset and the vertex. Here V1
                                // holds the offset and A3 the coordinate, the reverse of the
                                // minimum steps.
                                c.V0 = (uint)(b.ReadU32((c.T0 + 0x10u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.T0 + 0x10u), c.V0);
                                c.V1 = (uint)(b.ReadU32((c.T0 + 0x4u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.T0 + 0x4u), c.V1);
                                t = c.T2;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 10, 2, c.V0, t, u);
                                c.A3 = (uint)((short)b.ReadU16((c.V0 + 0x0u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, (c.V0 + 0x0u), c.A3);
                                // On the negative path the shift is done once on the raw offset
                                // and then redone after adding 255, so only the
                                // rounded-toward-zero result is left in V0.
                                if ((int)c.V1 >= 0)
                                {
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                }
                                else
                                {
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                    t = c.V1;
                                    c.V1 = c.V1 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(0xff)), c.V1, t);
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                }
                                c.A0 = (uint)(b.ReadU32((c.SP + 0x20u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.SP + 0x20u), c.A0);
                                t = c.A3;
                                c.V1 = t + c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 7, 2, c.V1, t, c.V0);
                                t = c.V1;
                                c.V0 = ((int)t < (int)c.A0) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, t, c.A0);
                                // Keeps the stored maximum when the new value is smaller; a value
                                // equal to the maximum replaces it with the same number.
                                if (c.V0 != 0x0u)
                                {
                                    c.V1 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
                                }
                                b.WriteU32((c.SP + 0x20u), c.V1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.SP + 0x20u), c.V1);
                                // The y maximum goes into slot 0x24, from the offset at T0+8 and
                                // the coordinate at vertex +2.
                                c.V0 = (uint)(b.ReadU32((c.T0 + 0x10u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.T0 + 0x10u), c.V0);
                                c.V1 = (uint)(b.ReadU32((c.T0 + 0x8u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.T0 + 0x8u), c.V1);
                                t = c.T2;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 10, 2, c.V0, t, u);
                                c.A3 = (uint)((short)b.ReadU16((c.V0 + 0x2u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, (c.V0 + 0x2u), c.A3);
                                if ((int)c.V1 >= 0)
                                {
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                }
                                else
                                {
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                    t = c.V1;
                                    c.V1 = c.V1 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(0xff)), c.V1, t);
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                }
                                c.A0 = (uint)(b.ReadU32((c.SP + 0x24u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.SP + 0x24u), c.A0);
                                t = c.A3;
                                c.V1 = t + c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 7, 2, c.V1, t, c.V0);
                                t = c.V1;
                                c.V0 = ((int)t < (int)c.A0) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, t, c.A0);
                                if (c.V0 != 0x0u)
                                {
                                    c.V1 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
                                }
                                b.WriteU32((c.SP + 0x24u), c.V1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.SP + 0x24u), c.V1);
                                // The z maximum goes into slot 0x28, from the offset at T0+0xc and
                                // the coordinate at vertex +4.
                                c.V0 = (uint)(b.ReadU32((c.T0 + 0x10u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.T0 + 0x10u), c.V0);
                                c.V1 = (uint)(b.ReadU32((c.T0 + 0xcu)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.T0 + 0xcu), c.V1);
                                t = c.T2;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 10, 2, c.V0, t, u);
                                c.A3 = (uint)((short)b.ReadU16((c.V0 + 0x4u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, (c.V0 + 0x4u), c.A3);
                                if ((int)c.V1 >= 0)
                                {
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                }
                                else
                                {
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                    t = c.V1;
                                    c.V1 = c.V1 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(0xff)), c.V1, t);
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                }
                                c.A0 = (uint)(b.ReadU32((c.SP + 0x28u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.SP + 0x28u), c.A0);
                                t = c.A3;
                                c.V1 = t + c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 7, 2, c.V1, t, c.V0);
                                t = c.V1;
                                c.V0 = ((int)t < (int)c.A0) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, t, c.A0);
                                if (c.V0 != 0x0u)
                                {
                                    c.V1 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
                                }
                                b.WriteU32((c.SP + 0x28u), c.V1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.SP + 0x28u), c.V1);
                                // The count is re-read from the block on each pass, and T4 is
                                // incremented and compared signed, so the loop runs count times; a
                                // count of 3 gives passes with T2 at 0, 6 and 12.
                                c.V0 = (uint)(b.ReadU16((c.T0 + 0x0u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.T0 + 0x0u), c.V0);
                                t = c.T4;
                                c.T4 = c.T4 + 0x1u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 12, unchecked((short)(0x1)), c.T4, t);
                                t = c.T4;
                                u = c.V0;
                                c.V0 = ((int)t < (int)u) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 12, 2, c.V0, t, u);
                                if (c.V0 == 0x0u)
                                {
                                    break;
                                }
                                // Moves to the next 6-byte vertex only when another pass follows.
                                t = c.T2;
                                c.T2 = c.T2 + 0x6u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, unchecked((short)(0x6)), c.T2, t);
                            }
                            t = c.T2;
                            c.T2 = c.T2 + 0x6u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(10, 10, unchecked((short)(0x6)), c.T2, t);
                        }
                        // V0 now holds T8 < 47 for the check that follows, the same value the
                        // non-scanning branches already left there.
                        t = c.T8;
                        c.V0 = ((int)c.T8 < 0x2f) ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x2f)), c.V0, t);
                    }
                    // A true result, an index below 47, ends the entry here. Only indexes 47 to 56
                    // reach the second pass, and only when their flag was 1 and their count was
                    // nonzero.
                    if (c.V0 != 0x0u)
                    {
                        c.T1 = 0x630000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(9, c.T1);
                    }
                    else
                    {
                        // Second-pass accumulators: T1 and T5 start at 0x630000 and track the
                        // smallest absolute x and z, while T2 and T6 start at 0xff9d0000 and track
                        // the largest. Being registers, they start fresh for each entry, unlike
                        // the frame slots shared by all entries.
                        c.T1 = 0x630000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(9, c.T1);
                        c.T5 = c.T1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 9, c.T5);
                        c.T2 = 0xff9d0000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(10, c.T2);
                        c.T6 = c.T2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(14, 10, c.T6);
                        c.V0 = (uint)(b.ReadU16((c.T0 + 0x0u)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.T0 + 0x0u), c.V0);
                        if (c.V0 == 0x0u)
                        {
                            c.T4 = 0x0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(12, 0, c.T4);
                        }
                        else
                        {
                            c.T4 = 0x0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(12, 0, c.T4);
                            c.T3 = c.T4;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(11, 12, c.T3);
                            // T7 is the vertex pointer advanced directly for the x read, while T3
                            // is an offset added to a fresh load of T0+0x10 for the other reads.
                            // Both advance by 6 per vertex, so they stay on the same vertex.
                            c.T7 = (uint)(b.ReadU32((c.T0 + 0x10u)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(15, (c.T0 + 0x10u), c.T7);
                            while (true)
                            {
                                #pragma warning restore CS0164
                                #pragma warning disable CS1717
                                Interrupts.Poll(c, m);
                                #pragma warning restore CS1717
                                // x plus its scaled offset is made non-negative before comparing:
                                // for a coordinate of -40 and an offset of -2560 the sum is -40 +
                                // -10 = -50, and its absolute value 50 is what gets compared with
                                // T1.
                                c.A0 = (uint)(b.ReadU32((c.T0 + 0x4u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.T0 + 0x4u), c.A0);
                                c.V1 = (uint)((short)b.ReadU16((c.T7 + 0x0u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.T7 + 0x0u), c.V1);
                                if ((int)c.A0 >= 0)
                                {
                                    c.V0 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                                }
                                else
                                {
                                    c.V0 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                                    t = c.A0;
                                    c.V0 = c.A0 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, unchecked((short)(0xff)), c.V0, t);
                                }
                                t = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, t);
                                t = c.V1;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, t, u);
                                if ((int)c.V0 >= 0)
                                {
                                    c.V1 = c.V0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.V0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                                    // Subtracting from zero gives the absolute value; the sign
                                    // test before it lets non-negative sums pass through
                                    // unchanged.
                                    t = 0x0u;
                                    u = c.V1;
                                    c.V1 = (uint)(t - u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, t, u);
                                }
                                t = c.V1;
                                // T1 becomes the smaller of itself and the new absolute x.
                                c.V0 = ((int)t < (int)c.T1) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 9, c.V0, t, c.T1);
                                if (c.V0 != 0x0u)
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                }
                                else
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                    c.V0 = c.T1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 9, c.V0);
                                }
                                c.T1 = c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(9, 2, c.T1);
                                // The same step for z, using the offset at T0+0xc and the
                                // coordinate at +4, with the smallest absolute value kept in T5.
                                c.A0 = (uint)(b.ReadU32((c.T0 + 0xcu)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.T0 + 0xcu), c.A0);
                                c.V0 = (uint)(b.ReadU32((c.T0 + 0x10u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.T0 + 0x10u), c.V0);
                                t = c.T3;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 11, 2, c.V0, t, u);
                                c.A3 = (uint)((short)b.ReadU16((c.V0 + 0x4u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, (c.V0 + 0x4u), c.A3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.V1 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
                                    t = c.A0;
                                    c.V1 = c.A0 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 4, unchecked((short)(0xff)), c.V1, t);
                                }
                                t = c.V1;
                                c.V0 = (uint)((int)c.V1 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                t = c.A3;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 7, 2, c.V0, t, u);
                                if ((int)c.V0 >= 0)
                                {
                                    c.V1 = c.V0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.V0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                                    t = 0x0u;
                                    u = c.V1;
                                    c.V1 = (uint)(t - u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, t, u);
                                }
                                t = c.V1;
                                c.V0 = ((int)t < (int)c.T5) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 13, c.V0, t, c.T5);
                                if (c.V0 != 0x0u)
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                }
                                else
                                {
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                    c.V0 = c.T5;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 13, c.V0);
                                }
                                c.T5 = c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(13, 2, c.T5);
                                c.V0 = (uint)(b.ReadU32((c.T0 + 0x10u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.T0 + 0x10u), c.V0);
                                // The largest absolute x is kept in T2. A3 now holds the vertex
                                // address itself, so the z read further on reuses it instead of
                                // adding T3 again.
                                c.V1 = (uint)(b.ReadU32((c.T0 + 0x4u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.T0 + 0x4u), c.V1);
                                t = c.T3;
                                c.A3 = t + c.V0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 11, 2, c.A3, t, c.V0);
                                c.A0 = (uint)((short)b.ReadU16((c.A3 + 0x0u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, (c.A3 + 0x0u), c.A0);
                                if ((int)c.V1 >= 0)
                                {
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                }
                                else
                                {
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                    t = c.V1;
                                    c.V1 = c.V1 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)(0xff)), c.V1, t);
                                    t = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 8, c.V0, t);
                                }
                                t = c.A0;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, t, u);
                                if ((int)c.V0 >= 0)
                                {
                                    c.V1 = c.V0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.V0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                                    t = 0x0u;
                                    u = c.V1;
                                    c.V1 = (uint)(t - u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, t, u);
                                }
                                t = c.V1;
                                c.V0 = ((int)t < (int)c.T2) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 10, c.V0, t, c.T2);
                                if (c.V0 != 0x0u)
                                {
                                    c.V1 = c.T2;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 10, c.V1);
                                }
                                c.T2 = c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(10, 3, c.T2);
                                // Largest absolute z into T6. Here the offset is rounded with a
                                // single conditional add of 255 before the shift, which gives the
                                // same toward-zero result as the other steps.
                                c.V0 = (uint)(b.ReadU32((c.T0 + 0xcu)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.T0 + 0xcu), c.V0);
                                c.V1 = (uint)((short)b.ReadU16((c.A3 + 0x4u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.A3 + 0x4u), c.V1);
                                if ((int)c.V0 < 0)
                                {
                                    t = c.V0;
                                    c.V0 = c.V0 + 0xffu;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0xff)), c.V0, t);
                                }
                                t = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, t);
                                t = c.V1;
                                u = c.V0;
                                c.V0 = t + u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, t, u);
                                if ((int)c.V0 >= 0)
                                {
                                    c.V1 = c.V0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                                }
                                else
                                {
                                    c.V1 = c.V0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
                                    t = 0x0u;
                                    u = c.V1;
                                    c.V1 = (uint)(t - u);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, t, u);
                                }
                                t = c.V1;
                                c.V0 = ((int)t < (int)c.T6) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 14, c.V0, t, c.T6);
                                if (c.V0 != 0x0u)
                                {
                                    c.V1 = c.T6;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 14, c.V1);
                                }
                                c.T6 = c.V1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(14, 3, c.T6);
                                // T3 advances on every pass, while T7 advances only when another
                                // pass follows, matching the pattern of the first vertex loop.
                                t = c.T3;
                                c.T3 = c.T3 + 0x6u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 11, unchecked((short)(0x6)), c.T3, t);
                                // The loop ends after count vertices, as in the first pass.
                                c.V0 = (uint)(b.ReadU16((c.T0 + 0x0u)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.T0 + 0x0u), c.V0);
                                t = c.T4;
                                c.T4 = c.T4 + 0x1u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 12, unchecked((short)(0x1)), c.T4, t);
                                t = c.T4;
                                u = c.V0;
                                c.V0 = ((int)t < (int)u) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 12, 2, c.V0, t, u);
                                if (c.V0 == 0x0u)
                                {
                                    break;
                                }
                                t = c.T7;
                                c.T7 = c.T7 + 0x6u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(15, 15, unchecked((short)(0x6)), c.T7, t);
                            }
                            t = c.T7;
                            c.T7 = c.T7 + 0x6u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(15, 15, unchecked((short)(0x6)), c.T7, t);
                        }
                        // Indexes 47 to 52 write their results to 0xd8, 0xdc and 0xe8 of the
                        // object, and 53 to 56 write to 0xe0, 0xe4 and 0xec. Each qualifying entry
                        // overwrites the fields of its group, so the highest processed index in a
                        // group sets the stored values.
                        t = c.T8;
                        c.V0 = ((int)c.T8 < 0x35) ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x35)), c.V0, t);
                        if (c.V0 != 0x0u)
                        {
                            t = c.T8;
                            c.V0 = ((int)c.T8 < 0x2f) ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x2f)), c.V0, t);
                            if (c.V0 != 0x0u)
                            {
                                t = c.T1;
                                c.V0 = t + c.T2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 10, c.V0, t, c.T2);
                            }
                            else
                            {
                                // Stores ((T1 + T2 + 1) >> 1) << 8, the midpoint of the smallest
                                // and largest absolute x rounded up and shifted left 8: with T1 =
                                // 10 and T2 = 31 it is (42 >> 1) << 8 = 21 << 8 = 5376.
                                t = c.T1;
                                c.V0 = t + c.T2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 10, c.V0, t, c.T2);
                                t = c.V0;
                                c.V0 = c.V0 + 0x1u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0x1)), c.V0, t);
                                t = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 0x1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, t);
                                t = c.V0;
                                c.V0 = c.V0 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t);
                                b.WriteU32((c.S0 + 0xd8u), c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0xd8u), c.V0);
                                // The same rounded-up midpoint for z, from T5 and T6, stored at
                                // 0xdc.
                                t = c.T5;
                                c.V0 = t + c.T6;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 13, 14, c.V0, t, c.T6);
                                t = c.V0;
                                c.V0 = c.V0 + 0x1u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0x1)), c.V0, t);
                                t = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 0x1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, t);
                                t = c.V0;
                                c.V0 = c.V0 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t);
                                b.WriteU32((c.S0 + 0xdcu), c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0xdcu), c.V0);
                                // The x range T2 - T1, shifted left 8, plus the constant 0xccc:
                                // with T1 = 10 and T2 = 31 this is 21 << 8 = 5376, plus 3276,
                                // giving 8652.
                                c.V0 = c.T2;
                                c.V0 = c.V0 - (uint)c.T1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 10, 9, c.V0, c.T2, c.T1);
                                t = c.V0;
                                c.V0 = c.V0 << 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t);
                                t = c.V0;
                                c.V0 = c.V0 + 0xcccu;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0xccc)), c.V0, t);
                                b.WriteU32((c.S0 + 0xe8u), c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0xe8u), c.V0);
                            }
                        }
                        else
                        {
                            // The same three values for indexes 53 to 56: the x midpoint at 0xe0,
                            // the z midpoint at 0xe4, and the x range plus 0xccc at 0xec.
                            t = c.T8;
                            c.V0 = ((int)c.T8 < 0x2f) ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 24, unchecked((short)(0x2f)), c.V0, t);
                            t = c.T1;
                            c.V0 = t + c.T2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 10, c.V0, t, c.T2);
                            t = c.V0;
                            c.V0 = c.V0 + 0x1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0x1)), c.V0, t);
                            t = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 0x1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, t);
                            t = c.V0;
                            c.V0 = c.V0 << 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t);
                            b.WriteU32((c.S0 + 0xe0u), c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0xe0u), c.V0);
                            t = c.T5;
                            c.V0 = t + c.T6;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 13, 14, c.V0, t, c.T6);
                            t = c.V0;
                            c.V0 = c.V0 + 0x1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0x1)), c.V0, t);
                            t = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 0x1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, t);
                            t = c.V0;
                            c.V0 = c.V0 << 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t);
                            b.WriteU32((c.S0 + 0xe4u), c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0xe4u), c.V0);
                            c.V0 = c.T2;
                            c.V0 = c.V0 - (uint)c.T1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 10, 9, c.V0, c.T2, c.T1);
                            t = c.V0;
                            c.V0 = c.V0 << 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t);
                            t = c.V0;
                            c.V0 = c.V0 + 0xcccu;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0xccc)), c.V0, t);
                            b.WriteU32((c.S0 + 0xecu), c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0xecu), c.V0);
                        }
                    }
                }
            }
            // T9 and T8 advance together for every entry, including skipped ones, so the flag byte
            // read on the next pass belongs to the next index.
            t = c.T9;
            c.T9 = c.T9 + 0x6u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(25, 25, unchecked((short)(0x6)), c.T9, t);
            t = c.T8;
            c.T8 = c.T8 + 0x1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(24, 24, unchecked((short)(0x1)), c.T8, t);
        }
        // After all entries, half of max minus min for each axis, shifted left 8, is stored at
        // 0x134 for x, 0x138 for y and 0x13c for z. For x from -60 to 100 the difference 160
        // halves to 80 and is stored as 20480. If no vertex was scanned, the slots still hold
        // their starting values and the difference is negative.
        c.V0 = (uint)(b.ReadU32((c.SP + 0x20u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.SP + 0x20u), c.V0);
        c.V1 = (uint)(b.ReadU32((c.SP + 0x10u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.SP + 0x10u), c.V1);
        t = c.V0;
        c.V0 = t - (uint)c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
        t = c.V0;
        // Adding the sign bit before the shift halves toward zero: -5 becomes -4 and then -2,
        // where a plain shift would give -3, while 5 gives 2.
        c.V1 = c.V0 >> 0x1f;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, t);
        t = c.V0;
        c.V0 = t + (uint)c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
        t = c.V0;
        c.V0 = (uint)((int)c.V0 >> 0x1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, t);
        t = c.V0;
        c.V0 = c.V0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t);
        b.WriteU32((c.S0 + 0x134u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0x134u), c.V0);
        c.V0 = (uint)(b.ReadU32((c.SP + 0x24u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.SP + 0x24u), c.V0);
        c.V1 = (uint)(b.ReadU32((c.SP + 0x14u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.SP + 0x14u), c.V1);
        t = c.V0;
        c.V0 = t - (uint)c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
        t = c.V0;
        c.V1 = c.V0 >> 0x1f;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, t);
        t = c.V0;
        c.V0 = t + (uint)c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
        t = c.V0;
        c.V0 = (uint)((int)c.V0 >> 0x1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, t);
        t = c.V0;
        c.V0 = c.V0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, t);
        b.WriteU32((c.S0 + 0x138u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0x138u), c.V0);
        c.V0 = (uint)(b.ReadU32((c.SP + 0x28u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.SP + 0x28u), c.V0);
        c.V1 = (uint)(b.ReadU32((c.SP + 0x18u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (c.SP + 0x18u), c.V1);
        t = c.V0;
        c.V0 = t - (uint)c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t, c.V1);
        t = c.V0;
        c.V1 = c.V0 >> 0x1f;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, t);
        t = c.V0;
        c.V0 = t + (uint)c.V1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t, c.V1);
        t = c.V0;
        c.V0 = (uint)((int)c.V0 >> 0x1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, t);
        t = c.V0;
        // The shifted z value stays in V1 so that it can be stored as it is or halved first.
        c.V1 = c.V0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 8, c.V1, t);
        c.V0 = 0x1cu;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // When A2 equals 0x1c the z half-extent is written and then overwritten with half of
        // itself using an arithmetic shift, so 20480 becomes 10240; for any other A2 it is stored
        // once unchanged.
        if (c.A2 != c.V0)
        {
            b.WriteU32((c.S0 + 0x13cu), c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.S0 + 0x13cu), c.V1);
        }
        else
        {
            b.WriteU32((c.S0 + 0x13cu), c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (c.S0 + 0x13cu), c.V1);
            c.V0 = (uint)((int)c.V1 >> 0x1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 1, c.V0, c.V1);
            b.WriteU32((c.S0 + 0x13cu), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0x13cu), c.V0);
        }
        // Reads back the stored x half-extent and undoes the shift by 8 with the same toward-zero
        // rounding, so 20480 gives 80, which is then squared.
        c.V0 = (uint)(b.ReadU32((c.S0 + 0x134u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S0 + 0x134u), c.V0);
        if ((int)c.V0 >= 0)
        {
            c.V1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
        }
        else
        {
            c.V1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
            c.V1 = c.V0 + 0xffu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)(0xff)), c.V1, c.V0);
        }
        c.A0 = (uint)((int)c.V1 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 3, 8, c.A0, c.V1);
        {
            // A signed 32 by 32 to 64-bit product split into LO and HI. Only LO is read, so the
            // sums below are the low 32 bits of the squares.
            var t0 = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)t0;
            c.HI = (uint)(t0 >> 32);
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 4, c.HI, c.LO, c.A0, c.A0, true);
        c.V0 = (uint)(b.ReadU32((c.S0 + 0x138u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S0 + 0x138u), c.V0);
        // A0 keeps x squared while V0 and V1 are reused for the y half-extent.
        c.A0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
        if ((int)c.V0 >= 0)
        {
            c.V1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
        }
        else
        {
            c.V1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
            c.V1 = c.V0 + 0xffu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)(0xff)), c.V1, c.V0);
        }
        t = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, t);
        {
            var t0 = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)t0;
            c.HI = (uint)(t0 >> 32);
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 3, c.HI, c.LO, c.V1, c.V1, true);
        // S1 takes y squared, which is why S1 was saved in the prologue. A0 then becomes x squared
        // plus y squared, for example 80 squared plus 50 squared = 8900.
        c.S1 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(17, c.S1, c.LO);
        t = c.A0;
        c.A0 = t + c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 17, c.A0, t, c.S1);
        // RA is set to a fixed return value before fixedsqrt is called directly. A0 is its input,
        // and V0 is read as its result by the store that follows.
        c.RA = 0x800af8b8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        fixedsqrt(c, m);
        // The first root is stored at 0x140 and is also still in V0, which the next step reads;
        // 0x140 is overwritten after the second call.
        b.WriteU32((c.S0 + 0x140u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0x140u), c.V0);
        // The root is divided by 256 with the same rounding and squared, then added to the square
        // of the z half-extent from 0x13c, so the final root combines all three axes in two steps.
        if ((int)c.V0 >= 0)
        {
            c.V1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
        }
        else
        {
            c.V1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
            c.V1 = c.V0 + 0xffu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)(0xff)), c.V1, c.V0);
        }
        c.A0 = (uint)((int)c.V1 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 3, 8, c.A0, c.V1);
        {
            var t0 = (long)(int)c.A0 * (long)(int)c.A0;
            c.LO = (uint)t0;
            c.HI = (uint)(t0 >> 32);
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 4, c.HI, c.LO, c.A0, c.A0, true);
        // The z half-extent, after any halving for A2 = 0x1c, is divided by 256 and squared into
        // S1.
        c.V0 = (uint)(b.ReadU32((c.S0 + 0x13cu)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (c.S0 + 0x13cu), c.V0);
        c.A0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
        if ((int)c.V0 >= 0)
        {
            c.V1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
        }
        else
        {
            c.V1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
            c.V1 = c.V0 + 0xffu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)(0xff)), c.V1, c.V0);
        }
        t = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, t);
        {
            var t0 = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)t0;
            c.HI = (uint)(t0 >> 32);
        }
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 3, c.HI, c.LO, c.V1, c.V1, true);
        c.S1 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(17, c.S1, c.LO);
        t = c.A0;
        c.A0 = t + c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 17, c.A0, t, c.S1);
        c.RA = 0x800af8f8u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // Second root; its result replaces the first one at 0x140 and is the value left in the
        // object.
        fixedsqrt(c, m);
        b.WriteU32((c.S0 + 0x140u), c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (c.S0 + 0x140u), c.V0);
        // The epilogue restores RA, S1 and S0 from the frame slots written at entry, then releases
        // the 0x40 bytes. V0 still holds the last fixedsqrt result on return.
        c.RA = (uint)(b.ReadU32((c.SP + 0x38u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 0x38u), c.RA);
        c.S1 = (uint)(b.ReadU32((c.SP + 0x34u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.SP + 0x34u), c.S1);
        c.S0 = (uint)(b.ReadU32((c.SP + 0x30u)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 0x30u), c.S0);
        t = c.SP;
        c.SP = c.SP + 0x40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(0x40)), c.SP, t);
    }
}
