/*
 * Fills ten 9-byte text slots in the item whose address arrives in A0, using text-system words 508
 * to 517. A global byte then picks one of six halfwords as a row limit, which is published to a
 * global. The code scans the slots to set a column at offset 34 and a row at offset 36, and stops
 * early on bytes 33 or 64. Finally it sets fields 8, 130 and 132, steps the row back by one, and
 * plays a queued speech entry once, clearing it to -1. Registers live in CpuContext and memory in
 * PSMemory. Each CpuTracking line mirrors the preceding operation into the PGXP tracker.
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
    /// On entry A0 holds the item's base address. The fields touched are halfwords at 8, 34, 36,
    /// 128, 130 and 132, and the text slots from offset 38 to 127.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TransitionOn__17tUserNameMenuItem_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory to be a PSMemory; any other implementation makes it throw
        // InvalidCastException.
        PSMemory b = (PSMemory)m;
        // previous, left and right capture source values before a register is overwritten, so the
        // tracker still gets the inputs when the destination is also a source.
        uint previous;
        uint left;
        uint right;
        // The 56-byte frame holds the 12-byte table copy at SP+16..27 and the saved S0–S3 and RA
        // at SP+32..48.
        c.SP = (uint)((int)c.SP - 56);
        // Tracker calls use MIPS register numbers: 29 is SP, 16–19 are S0–S3 and 31 is RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, c.SP + 56u);
        b.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        // S1 keeps the item pointer for the whole routine, because A0 is reused for every call
        // argument.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        // S2 counts the slots from 0 to 9.
        c.S2 = c.ZERO;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        b.WriteU32(c.SP + 48, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
        b.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        b.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        while (true)
        {
            // Polling at each loop head lets pending interrupts be serviced during the loop.
            Interrupts.Poll(c, m);
            previous = c.S2;
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the low
            // halfword, so the counter behaves as a short; 0x0000FFFF would become -1.
            c.S0 = (uint)((int)c.S2 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 16, c.S0, previous);
            previous = c.S0;
            c.S0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, previous);
            previous = c.S0;
            // The word id is 508 plus the slot, so slot 3 asks for word 511.
            c.A0 = (uint)((int)c.S0 + 508);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 508, c.A0, previous);
            // RA gets the emulated return address the callee would see; the C# call itself returns
            // normally.
            c.RA = 2147616528u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            previous = c.S0;
            // The destination is S1 + 9*i + 38, since i<<3 plus i is 9*i. Slot 0 starts at 38 and
            // slot 9 at 119, so the last slot ends at 128.
            c.A0 = (uint)((int)c.S0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 3, c.A0, previous);
            left = c.A0;
            right = c.S0;
            c.A0 = (uint)((int)c.A0 + (int)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, left, right);
            previous = c.A0;
            c.A0 = (uint)((int)c.A0 + 38);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 38, c.A0, previous);
            left = c.S1;
            right = c.A0;
            c.A0 = (uint)((int)c.S1 + (int)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, left, right);
            // The word pointer returned in V0 becomes sprintf's format argument, and A0 is the
            // destination slot.
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.RA = 2147616552u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
            previous = c.S2;
            c.V0 = (uint)((int)c.S2 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, 1, c.V0, previous);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            previous = c.V0;
            c.V0 = (uint)((int)c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, previous);
            previous = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, previous);
            previous = c.V0;
            // The counter has already been incremented, so the test i < 10 runs slots 0 through 9.
            c.V0 = (uint)((int)c.V0 < 10 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 10, c.V0, previous);
            if (c.V0 == 0u) break;
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // This global byte at base+23544 chooses which of the six halfwords becomes the row limit.
        c.V0 = b.ReadU8(c.V0 + 23544u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A0 = c.ZERO;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        previous = c.V1;
        c.T1 = c.V1 + 2552u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 3, 2552, c.T1, previous);
        // The Left/Right pairs emulate unaligned word loads, so the 12 bytes at V1+2552 copy
        // correctly to SP+16..27 whatever their alignment.
        c.A2 = b.ReadWordLeft(c.A2, c.T1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        c.A2 = b.ReadWordRight(c.A2, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        c.A3 = b.ReadWordLeft(c.A3, c.T1 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.A3 = b.ReadWordRight(c.A3, c.T1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.T0 = b.ReadWordLeft(c.T0, c.T1 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = b.ReadWordRight(c.T0, c.T1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        b.WriteWordLeft(c.SP + 19, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.A2);
        b.WriteWordRight(c.SP + 16, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.A2);
        b.WriteWordLeft(c.SP + 23, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.A3);
        b.WriteWordRight(c.SP + 20, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.A3);
        b.WriteWordLeft(c.SP + 27, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.T0);
        b.WriteWordRight(c.SP + 24, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.T0);
        previous = c.V0;
        // Doubling the byte addresses halfwords: byte 0 selects SP+16 and byte 5 selects SP+26.
        c.V0 = (uint)((int)c.V0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, previous);
        left = c.SP;
        right = c.V0;
        c.V0 = (uint)((int)c.SP + (int)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, left, right);
        c.V1 = b.ReadU16(c.V0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 16u, c.V1);
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The chosen halfword is stored at global base+11840, and the row loop below reads it back
        // as its limit.
        b.WriteU16(c.V0 + 11840, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 11840u, c.V1);
        // The current column is a signed halfword at +34.
        c.V0 = (uint)(short)b.ReadU16(c.S1 + 34u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 34u, c.V0);
        // S3 = 33 and, later, S2 = 64 are the two byte values that stop the scans.
        c.S3 = 33u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        // Resetting the row to 0 makes the next read the byte at S1 + 38 + column in slot 0.
        b.WriteU16(c.S1 + 36u, (ushort)c.ZERO);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 36u, 0u);
        left = c.S1;
        right = c.V0;
        c.V0 = (uint)((int)c.S1 + (int)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, left, right);
        c.V0 = b.ReadU8(c.V0 + 38u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // If that byte is 33 or 64, no scan happens: the row stays 0 and the column is unchanged.
        if (c.V0 == c.S3)
        {
            c.S2 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        }
        else
        {
            // S2 is set to 64 on both paths because the code after the branch compares against it.
            c.S2 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            if (c.V0 == c.S2)
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The row loop runs while the row in A0 (0 on first entry) is below the signed
                // limit at base+11840. A limit of 0 or less scans nothing.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)b.ReadU16(c.V0 + 11840u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 11840u, c.V0);
                    left = c.A0;
                    right = c.V0;
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, left, right);
                    if (c.V0 == 0u) break;
                    c.V0 = (uint)(short)b.ReadU16(c.S1 + 36u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 36u, c.V0);
                    // The column restarts at 0 for each row.
                    b.WriteU16(c.S1 + 34u, (ushort)c.ZERO);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 34u, 0u);
                    previous = c.V0;
                    c.V1 = (uint)((int)c.V0 << 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, previous);
                    left = c.V1;
                    right = c.V0;
                    c.V1 = (uint)((int)c.V1 + (int)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, left, right);
                    left = c.S1;
                    right = c.V1;
                    c.V0 = (uint)((int)c.S1 + (int)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 3, c.V0, left, right);
                    c.V0 = b.ReadU8(c.V0 + 38u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // If the first byte of the row is 33 or 64, column scanning is skipped and
                    // control goes straight to the row advance.
                    if (c.V0 == c.S3)
                    {
                        c.S0 = c.ZERO;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    }
                    else
                    {
                        c.S0 = c.ZERO;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        if (c.V0 == c.S2)
                        {
                            previous = c.V1;
                            c.A0 = c.V1 + 38u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 38, c.A0, previous);
                        }
                        else
                        {
                            previous = c.V1;
                            c.A0 = c.V1 + 38u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 38, c.A0, previous);
                            // The column advances while it is below strlen of the row's slot,
                            // stopping early when the byte at the new column is 33 or 64. strlen
                            // is recomputed on every pass.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                left = c.S1;
                                right = c.A0;
                                // A0 holds only the slot offset, so adding S1 gives the string's
                                // address for strlen.
                                c.A0 = (uint)((int)c.S1 + (int)c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, left, right);
                                c.RA = 2147616776u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                nfs4_nfs4.strlen(c, m);
                                left = c.S0;
                                right = c.V0;
                                // For a row reading "ABC" (length 3), the column goes 1, 2, 3; at
                                // 3 the test 3 < 3 fails, so the column ends on the terminating
                                // zero.
                                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, left, right);
                                if (c.V0 == 0u) break;
                                c.A0 = b.ReadU16(c.S1 + 34u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 34u, c.A0);
                                c.V1 = (uint)(short)b.ReadU16(c.S1 + 36u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 36u, c.V1);
                                previous = c.A0;
                                c.A0 = (uint)((int)c.A0 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, previous);
                                previous = c.A0;
                                c.V0 = (uint)((int)c.A0 << 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, previous);
                                previous = c.V0;
                                c.S0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, previous);
                                previous = c.V1;
                                c.V0 = (uint)((int)c.V1 << 3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, previous);
                                left = c.V0;
                                right = c.V1;
                                c.V1 = (uint)((int)c.V0 + (int)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, left, right);
                                left = c.S0;
                                right = c.V1;
                                c.V0 = (uint)((int)c.S0 + (int)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, left, right);
                                left = c.S1;
                                right = c.V0;
                                c.V0 = (uint)((int)c.S1 + (int)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, left, right);
                                // The column is written back before the byte test, so a stop
                                // leaves +34 pointing at the stop byte.
                                b.WriteU16(c.S1 + 34u, (ushort)c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 34u, c.A0);
                                c.V0 = b.ReadU8(c.V0 + 38u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                if (c.V0 == c.S3) break;
                                if (c.V0 == c.S2)
                                {
                                    previous = c.V1;
                                    c.A0 = c.V1 + 38u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 38, c.A0, previous);
                                    break;
                                }
                                previous = c.V1;
                                c.A0 = c.V1 + 38u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 38, c.A0, previous);
                            }
                        }
                    }
                    // Advancing the row stores row+1, then tests the byte in the new row at the
                    // same column.
                    c.V1 = b.ReadU16(c.S1 + 36u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 36u, c.V1);
                    previous = c.V1;
                    c.V1 = (uint)((int)c.V1 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, previous);
                    previous = c.V1;
                    c.V0 = (uint)((int)c.V1 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, previous);
                    previous = c.V0;
                    // The sign-extended new row also goes to A0 for the limit test at the loop
                    // head.
                    c.A0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, previous);
                    b.WriteU16(c.S1 + 36u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 36u, c.V1);
                    previous = c.A0;
                    c.V1 = (uint)((int)c.A0 << 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, previous);
                    c.V0 = (uint)(short)b.ReadU16(c.S1 + 34u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 34u, c.V0);
                    left = c.V1;
                    right = c.A0;
                    c.V1 = (uint)((int)c.V1 + (int)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, left, right);
                    left = c.V0;
                    right = c.V1;
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, left, right);
                    left = c.S1;
                    right = c.V0;
                    c.V0 = (uint)((int)c.S1 + (int)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, left, right);
                    c.V0 = b.ReadU8(c.V0 + 38u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A byte of 33 or 64 ends the whole scan with the row already advanced.
                    if (c.V0 == c.S3) break;
                    if (c.V0 == c.S2)
                    {
                        c.V0 = 2147811328u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        break;
                    }
                    // V0 is reloaded with the global base because the loop head reads base+11840
                    // through V0.
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
        }
        c.V1 = b.ReadU16(c.S1 + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 36u, c.V1);
        c.V0 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // All paths meet here; 128 is written to +130.
        b.WriteU16(c.S1 + 130u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 130u, c.V0);
        // 4294967266 truncates to 0xFFE2, which is -30 as a signed halfword.
        c.V0 = 4294967266u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU16(c.S1 + 132u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 132u, c.V0);
        // The signed halfword at +128 indexes a table of 32-bit words.
        c.V0 = (uint)(short)b.ReadU16(c.S1 + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 128u, c.V0);
        c.S2 = 2147811328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        b.WriteU16(c.S1 + 8u, (ushort)c.ZERO);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 8u, 0u);
        previous = c.V1;
        // The stored row is one less than where the scan stopped: stopping at row 3 leaves 2, and
        // stopping at row 0 leaves -1 (0xFFFF).
        c.V1 = (uint)((int)c.V1 + -1);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, previous);
        b.WriteU16(c.S1 + 36u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 36u, c.V1);
        // The entry lives at the pointer held at base+6568, plus index*4, plus 888.
        c.V1 = b.ReadU32(c.S2 + 6568u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 6568u, c.V1);
        previous = c.V0;
        c.V0 = (uint)((int)c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, previous);
        left = c.V1;
        right = c.V0;
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, left, right);
        c.A1 = b.ReadU32(c.V1 + 888u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 888u, c.A1);
        // An entry of -1 means there is nothing to play.
        c.S0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        if (c.A1 != c.S0)
        {
            // Playback is called with A0 = 2 and A1 = the entry value.
            c.A0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147616996u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FeAudio_AsyncPlaySpeech__Fii(c, m);
            // The index and pointer are read again because V0 and V1 may be overwritten by the
            // call under the MIPS register convention.
            c.V0 = (uint)(short)b.ReadU16(c.S1 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 128u, c.V0);
            c.V1 = b.ReadU32(c.S2 + 6568u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 6568u, c.V1);
            previous = c.V0;
            c.V0 = (uint)((int)c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, previous);
            left = c.V1;
            right = c.V0;
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, left, right);
            // Writing -1 back makes playback one-shot, so a later call finds -1 and skips.
            b.WriteU32(c.V1 + 888u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1 + 888u, c.S0);
        }
        // The epilogue restores RA and S0–S3 from the frame and pops the 56 bytes, so callers see
        // their saved registers unchanged.
        c.RA = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        c.S3 = b.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        c.S2 = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        previous = c.SP;
        c.SP = (uint)((int)c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, previous);
    }
}
