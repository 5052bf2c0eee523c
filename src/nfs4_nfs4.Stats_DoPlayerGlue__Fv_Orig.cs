/*
 * Recompiled MIPS routines that work on a table of six 16-byte records at 0x8011F398 and on arrays
 * of object pointers in RAM. All state lives in the CpuContext registers and in emulated memory;
 * every operation is mirrored into PgxpCpu with MIPS register numbers when Pgxp.CpuTracking is on.
 * Stats_DoPlayerGlue__Fv_Orig first stores a Stats_GetPosition result into each object and finds
 * the first flagged record. It then writes a value at offset 0x270 of each object in a second
 * pointer array, either a fixed 0x10000 or one chosen from a gap to that record.
 * Stats_ClearPosition__Fv resets the six records, and both public entry points defer to a
 * registered hook when one is present.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Works like the MIPS function it came from: arguments, results and scratch values pass
        /// through c's registers, and S0 to S3 and RA are saved to a 0x28-byte stack frame and
        /// restored before returning. The second half runs only when the word at 0x801144A4+0x20 is
        /// non-zero and the word at +0xC equals 1; otherwise only the first loop has any lasting
        /// effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stats_DoPlayerGlue__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast to PSMemory throws InvalidCastException if m is any other IMemory, so this
            // method only runs against that memory type.
            var ram = (PSMemory)m;
            // old, lhs and rhs keep the operand values from before each operation, which the
            // PgxpCpu calls need once the register itself has been overwritten.
            uint old, lhs, rhs;

            // Loads the upper half of the address. The next load reads the word at 0x80140000 -
            // 0x2514 = 0x8013DAEC, which serves as the element count for the first loop.
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking)
            {
                // The numbers passed to PgxpCpu are standard MIPS register indices (2 = V0, 16-19
                // = S0-S3, 29 = SP, 31 = RA), so the shadow state follows the same registers as
                // the context.
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = ram.ReadU32(c.V0 - 0x2514);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 0x2514, c.V0);
            }
            // Reserves 0x28 bytes of stack. Slots +0x10 to +0x20 hold S0, S1, S2, S3 and RA, which
            // the epilogue reads back in the same layout.
            old = c.SP;
            c.SP = c.SP - 0x28;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-0x28), c.SP, old);
            }
            ram.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
            }
            // S3 = 99 works as a "none found" marker: the first loop replaces it only with the
            // index of the first record whose word at +0xC is non-zero.
            c.S3 = 0x00000063;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(19, c.S3);
            }
            ram.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            }
            // S1 is the loop index shared by both loops; the second loop resets it to 0 before it
            // starts.
            c.S1 = 0x00000000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 0, c.S1);
            }
            ram.WriteU32(c.SP + 0x20, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
            }
            ram.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            }

            // A signed test, so a zero or negative count skips the first loop entirely. Both arms
            // save S0 to +0x10, so that slot is always filled before S0 is changed.
            if ((int)c.V0 <= 0)
            {
                ram.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
                }
            }
            else
            {
                ram.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
                }
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                old = c.V0;
                // S2 = 0x80120000 - 0xC68 = 0x8011F398, the base of the 16-byte record table that
                // Stats_ClearPosition__Fv_Orig fills. It advances one record per pass.
                c.S2 = c.V0 - 0xC68;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 2, unchecked((short)-0xC68), c.S2, old);
                }
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                old = c.V0;
                // S0 = 0x80110CC4, a cursor into an array of 4-byte object pointers, one per pass
                // of the loop.
                c.S0 = c.V0 + 0xCC4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 2, unchecked((short)0xCC4), c.S0, old);
                }
                // A do-while loop: the body runs once before any bound check, and that is safe
                // only because the count was already found to be positive.
                do
                {
                    Interrupts.Poll(c, m);                      // Check interrupts and inject if pending
                    // A0 carries the object pointer into Stats_GetPosition, which leaves its
                    // result in V0.
                    c.A0 = ram.ReadU32(c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0, c.A0);
                    }
                    // Sets RA to the return address a jal at this point would leave. The called
                    // code may overwrite RA, which is why RA was saved at SP+0x20.
                    c.RA = 0x800B8C74;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Stats_GetPosition__FP8Car_tObj(c, m);
                    // Re-reads the pointer from the array instead of reusing A0, because the call
                    // may have changed A0.
                    c.V1 = ram.ReadU32(c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0, c.V1);
                    }
                    ram.WriteU32(c.V1 + 0x388, c.V0);           // c.V0 = result of Stats_GetPosition
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.V1 + 0x388, c.V0);
                    }
                    // Reads the word at +0xC of the current record. A non-zero value marks that
                    // record as a candidate for S3.
                    c.V0 = ram.ReadU32(c.S2 + 0xC);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S2 + 0xC, c.V0);
                    }
                    // Both arms put 99 in V0. When the flag is zero, S3 is left alone.
                    if (c.V0 == 0u)
                    {
                        c.V0 = 99;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 99;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // S3 is replaced only while it still equals 99, so only the first flagged
                        // record counts. Example: if records 1 and 3 are flagged, S3 becomes 1 on
                        // the second pass and stays 1.
                        if (c.S3 == c.V0)
                        {
                            c.S3 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(19, 17, c.S3);
                            }
                        }
                    }
                    old = c.S2;
                    // Moves to the next 16-byte record so that S2 keeps pace with S1.
                    c.S2 = c.S2 + 0x10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(18, 18, unchecked((short)0x10), c.S2, old);
                    }
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // The count is read again from 0x8013DAEC on every pass, so a change made
                    // during the call moves the loop bound.
                    c.V0 = ram.ReadU32(c.V0 - 0x2514);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 - 0x2514, c.V0);
                    }
                    old = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                    }
                    lhs = c.S1;
                    rhs = c.V0;
                    // A signed compare of S1 + 1 against the count. When S1 reaches the count, the
                    // loop exits.
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    old = c.S0;
                    // The pointer cursor moves only when another pass follows.
                    c.S0 = c.S0 + 0x04;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
                    }
                } while (true);

                old = c.S0;
                // S0 moves one more element after the loop exits. It has no effect because the
                // epilogue restores S0 from the stack.
                c.S0 = c.S0 + 0x04;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, old);
                }
            }
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            old = c.V0;
            // V1 = 0x801144A4, the base of a block whose words at +0x20 and +0xC decide whether
            // anything else happens.
            c.V1 = c.V0 + 0x44A4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, unchecked((short)0x44A4), c.V1, old);
            }
            c.V0 = ram.ReadU32(c.V1 + 0x20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 0x20, c.V0);
            }
            // A zero word at +0x20 goes straight to the epilogue, leaving V0 = 1.
            if (c.V0 == 0u)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The word at +0xC must equal exactly 1 (the value just put in V0) to go on. Any
                // other value exits with V0 = 0x80110000.
                c.V1 = ram.ReadU32(c.V1 + 0xC);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V1 + 0xC, c.V1);
                }
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0x80110000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // A0 is the first pointer of the array at 0x80110D0C, and A1 keeps the array's
                    // own address for the code that follows.
                    c.A0 = ram.ReadU32(c.V0 + 0xD0C);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.V0 + 0xD0C, c.A0);
                    }
                    old = c.V0;
                    c.A1 = c.V0 + 0xD0C;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 2, unchecked((short)0xD0C), c.A1, old);
                    }
                    // Checks whether the first object's word at +0x390 equals 2.
                    c.V0 = ram.ReadU32(c.A0 + 0x390);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A0 + 0x390, c.V0);
                    }
                    c.V1 = 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    // When the first object's word is not 2, V0 is replaced by the same word from
                    // the second object (array element at A1+4). The test below therefore passes
                    // if either of the two objects holds 2.
                    if (c.V0 != c.V1)
                    {
                        c.V0 = ram.ReadU32(c.A1 + 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A1 + 4, c.V0);
                        }
                        c.V0 = ram.ReadU32(c.V0 + 0x390);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V0 + 0x390, c.V0);
                        }
                    }
                    if (c.V0 == c.V1)
                    {
                        // In that case both of the first two objects get 0x10000 at +0x270, and
                        // the per-object loop below is skipped.
                        c.V1 = 65536;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        ram.WriteU32(c.A0 + 0x270, c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3, c.A0 + 0x270, c.V1);
                        }
                        c.V0 = ram.ReadU32(c.A1 + 4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A1 + 4, c.V0);
                        }
                        ram.WriteU32(c.V0 + 0x270, c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(3, c.V0 + 0x270, c.V1);
                        }
                    }
                    else
                    {
                        c.V0 = 0x80140000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // Reads the count for the second loop from 0x8013DAF4, 8 bytes past the
                        // first loop's count.
                        c.V0 = ram.ReadU32(c.V0 - 0x250C);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.V0 - 0x250C, c.V0);
                        }
                        // A zero or negative count skips the loop; S1 is cleared on both arms.
                        if ((int)c.V0 <= 0)
                        {
                            c.S1 = 0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(17, 0, c.S1);
                            }
                        }
                        else
                        {
                            c.S1 = 0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(17, 0, c.S1);
                            }
                            c.V0 = 0x80120000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            old = c.V0;
                            // V0 is the record table base 0x8011F398 again.
                            c.V0 = c.V0 - 0xC68;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, unchecked((short)-0xC68), c.V0, old);
                            }
                            old = c.S3;
                            c.V1 = c.S3 << 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 19, 4, c.V1, old);
                            }
                            lhs = c.V1;
                            rhs = c.V0;
                            // A2 = table + S3 * 16, the record chosen by the first loop. Example:
                            // S3 = 2 gives 0x8011F398 + 0x20 = 0x8011F3B8, and the loop then reads
                            // +4 at 0x8011F3BC.
                            c.A2 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(6, 3, 2, c.A2, lhs, rhs);
                            }
                            // A3 holds 0x10000, the value stored when the gap is below 5.
                            c.A3 = 65536;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(7, c.A3);
                            }
                            do
                            {
                                Interrupts.Poll(c, m);          // Check interrupts and inject if pending
                                // A1 walks the 0x80110D0C pointer array; every object gets a new
                                // word at +0x270 on each pass.
                                c.A0 = ram.ReadU32(c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.A1, c.A0);
                                }
                                c.V0 = ram.ReadU32(c.A2 + 4);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                                }
                                c.V1 = ram.ReadU32(c.A0 + 0x350);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, c.A0 + 0x350, c.V1);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                // The gap is the record's word at +4 minus the object's word at
                                // +0x350. The compares that follow treat it as signed, so negative
                                // gaps fall into the smallest bucket.
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(3, 2, 3, c.V1, lhs, rhs);
                                }
                                old = c.V1;
                                // The gap is placed by signed thresholds of 5, 10, 30 and 60.
                                // Example: 50 - 38 = 12 is not below 5 or 10 but is below 30, so
                                // 0x10CCC is stored.
                                c.V0 = ((int)c.V1 < 5) ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 3, unchecked((short)5), c.V0, old);
                                }
                                if (c.V0 == 0u)
                                {
                                    old = c.V1;
                                    c.V0 = ((int)c.V1 < 10) ? 1u : 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 3, unchecked((short)10), c.V0, old);
                                    }
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = 65536;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        old = c.V1;
                                        c.V0 = ((int)c.V1 < 30) ? 1u : 0u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slti(2, 3, unchecked((short)30), c.V0, old);
                                        }
                                        if (c.V0 == 0u)
                                        {
                                            c.V0 = 65536;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(2, c.V0);
                                            }
                                            old = c.V1;
                                            c.V0 = ((int)c.V1 < 60) ? 1u : 0u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Slti(2, 3, unchecked((short)60), c.V0, old);
                                            }
                                            if (c.V0 == 0u)
                                            {
                                                c.V0 = 65536;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lui(2, c.V0);
                                                }
                                                old = c.V0;
                                                // A gap of 60 or more gives 0x11999. The five
                                                // results rise from 0x10000 in near-equal steps of
                                                // 0x666 or 0x667.
                                                c.V0 = c.V0 | 0x1999u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Ori(2, 2, unchecked((ushort)0x1999), c.V0, old);
                                                }
                                            }
                                            else
                                            {
                                                c.V0 = 65536;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lui(2, c.V0);
                                                }
                                                old = c.V0;
                                                // A gap of 30 to 59 gives 0x11333.
                                                c.V0 = c.V0 | 0x1333u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Ori(2, 2, unchecked((ushort)0x1333), c.V0, old);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            c.V0 = 65536;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(2, c.V0);
                                            }
                                            old = c.V0;
                                            // A gap of 10 to 29 gives 0x10CCC.
                                            c.V0 = c.V0 | 0xCCCu;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Ori(2, 2, unchecked((ushort)0xCCC), c.V0, old);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = 65536;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        old = c.V0;
                                        // A gap of 5 to 9 gives 0x10666.
                                        c.V0 = c.V0 | 0x666u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Ori(2, 2, unchecked((ushort)0x666), c.V0, old);
                                        }
                                    }
                                    // Stores the chosen value for gaps of 5 and above; the
                                    // gap-below-5 path does its own store.
                                    ram.WriteU32(c.A0 + 0x270, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.A0 + 0x270, c.V0);
                                    }
                                }
                                else
                                {
                                    old = c.V1;
                                    c.V0 = ((int)c.V1 < 10) ? 1u : 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 3, unchecked((short)10), c.V0, old);
                                    }
                                    // A gap below 5, including any negative gap, stores 0x10000. A
                                    // record still set to -99999 by Stats_ClearPosition__Fv_Orig
                                    // lands here for any object whose +0x350 word is not far below
                                    // zero.
                                    ram.WriteU32(c.A0 + 0x270, c.A3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(7, c.A0 + 0x270, c.A3);
                                    }
                                }
                                c.V0 = 0x80140000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                // Like the first loop, this one re-reads its count from 0x8013DAF4
                                // on every pass.
                                c.V0 = ram.ReadU32(c.V0 - 0x250C);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.V0 - 0x250C, c.V0);
                                }
                                old = c.S1;
                                c.S1 = c.S1 + 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, old);
                                }
                                lhs = c.S1;
                                rhs = c.V0;
                                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                                }
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                old = c.A1;
                                c.A1 = c.A1 + 0x04;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, old);
                                }
                            } while (true);

                            // The extra step after the exit has no lasting effect; A1 is a scratch
                            // register.
                            old = c.A1;
                            c.A1 = c.A1 + 0x04;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, old);
                            }
                        }
                    }
                }
            }

            // Restores RA and S0 to S3 from the same frame offsets they were saved to, so the
            // caller sees its saved registers unchanged.
            c.RA = ram.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
            }
            c.S3 = ram.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
            }
            c.S2 = ram.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            }
            c.S1 = ram.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            }
            c.S0 = ram.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            }
            var end = c.SP;
            // Releases the 0x28-byte frame, so SP is back where it was on entry.
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, end);
            }
        }

        /// <summary>
        /// Dispatch wrapper: a delegate in __HookSlots[1246] fully replaces the original routine,
        /// which runs only when that slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1246)]
        public static void Stats_ClearPosition__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1246];
            if (hook != null)
            {
                // The hook gets the same context and memory. The original is not called here, so a
                // hook that wants the default reset must call Stats_ClearPosition__Fv_Orig itself.
                hook(c, m);
            }
            else
            {
                Stats_ClearPosition__Fv_Orig(c, m);
            }
        }

        /// <summary>
        /// Resets all six 16-byte records of the table at 0x8011F398 and uses no stack frame. A0,
        /// A1, A2, V0 and V1 are clobbered, and the values left in them have no further use here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stats_ClearPosition__Fv_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            uint old;

            c.A0 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            // A2 = 0xFFFFFFFF, the value written to word 0 of each record.
            c.A2 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.A1 = 0xFFFE0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            old = c.A1;
            // A1 = 0xFFFE0000 | 0x7961 = 0xFFFE7961, which as a signed 32-bit value is -99999,
            // written to word +4. Stats_DoPlayerGlue__Fv_Orig subtracts from this word, so a reset
            // record gives a large negative gap.
            c.A1 = c.A1 | 0x7961u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(5, 5, unchecked((ushort)0x7961), c.A1, old);
            }
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            old = c.V0;
            // V1 = 0x80120000 - 0xC68 = 0x8011F398, the first record.
            c.V1 = c.V0 - 0xC68;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, unchecked((short)-0xC68), c.V1, old);
            }
            // A0 counts records from 0. The loop exits once A0 reaches 6, so it writes exactly six
            // records, 0x8011F398 through 0x8011F3F7.
            do
            {
                Interrupts.Poll(c, m);                  // Check interrupts and inject if pending
                ram.WriteU32(c.V1, c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(6, c.V1, c.A2);
                }
                ram.WriteU32(c.V1 + 4, c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.V1 + 4, c.A1);
                }
                // Zeroes words +8 and +0xC. With +0xC cleared, the first loop of
                // Stats_DoPlayerGlue__Fv_Orig finds no flagged record and keeps S3 at 99 until
                // some other code sets a flag.
                ram.WriteU32(c.V1 + 8, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V1 + 8, 0u);
                }
                ram.WriteU32(c.V1 + 12, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V1 + 12, 0u);
                }
                old = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, old);
                }
                old = c.A0;
                c.V0 = ((int)c.A0 < 6) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 4, unchecked((short)6), c.V0, old);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                old = c.V1;
                // Steps one 16-byte record, only when another pass follows.
                c.V1 = c.V1 + 0x10;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, unchecked((short)0x10), c.V1, old);
                }
            } while (true);

            old = c.V1;
            // The final step after the exit only changes scratch register V1.
            c.V1 = c.V1 + 0x10;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, unchecked((short)0x10), c.V1, old);
            }
        }

        /// <summary>
        /// Dispatch wrapper for slot 1247: a registered hook runs instead of
        /// Stats_GetPosition__FP8Car_tObj_Orig. The caller in this file passes an object pointer in
        /// A0 and takes the result from V0, so a hook has to keep that register use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1247)]
        public static void Stats_GetPosition__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1247];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                Stats_GetPosition__FP8Car_tObj_Orig(c, m);
            }
        }
    }
}
