/*
 * Picks a requested number of indices into a table of 100-byte entries, claims them, and leaves
 * the first index in V0, or -9 if too few are found or a claim fails. It works only through the
 * emulated register fields of c and the guest memory m. The count arrives in A1, a bit mask of
 * allowed indices in A0, a stamp byte in A2 and an output pointer in A3. A first pass prefers
 * entries whose +11 byte is zero, taking the smallest +16 word; a second pass fills any shortfall
 * by the lowest +12 byte up to 100. Once all indices are found, entries whose +11 byte is 1 are
 * passed to SNDstop and SNDover, and every index is marked, stamped and linked back to the first.
 * A failed SNDover clears the marks made so far.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs and outputs all travel through the register fields of c and the memory m. The C#
        /// method returns nothing; the guest result is left in c.V0 just before the stack pointer
        /// is restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDallocchan_Orig(CpuContext c, IMemory m)
        {
            // The memory interface is cast to PSMemory for its typed byte and word accessors. If m
            // is some other IMemory, this cast throws InvalidCastException before any register is
            // changed.
            PSMemory b = (PSMemory)m;
            // old keeps a register's value from before an update, so the tracking calls can
            // receive both the prior and the new value; lhs and rhs play the same part for
            // two-operand steps.
            uint old = c.SP;
            uint lhs, rhs;
            // Reserves a 72-byte frame. SP+16 holds the pending result and SP+24 a saved T0; SP+32
            // to SP+68 hold the callee-saved registers, FP and RA. SP+72, SP+80 and SP+84 lie
            // above the frame and receive A0, A2 and A3.
            c.SP = c.SP - 72u;
            // Each block guarded by Pgxp.CpuTracking only reports the step just done to the
            // tracker, passing register numbers and values. This method never reads a value back
            // from those calls, so its own results are the same whether tracking is on or off.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-72), c.SP, old);
            }
            // T0 keeps the requested count for most of the method. It is a temporary register, so
            // it is spilled to SP+24 around each call to iSNDischanreserved and reloaded
            // afterwards.
            c.T0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(8, 5, c.T0);
            }
            // 4294967287 is -9 as a signed 32-bit value. Both branches below store it at SP+16 as
            // the default result, and the epilogue returns it unless the success path replaces it.
            c.T1 = 4294967287u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(9, c.T1);
            }
            b.WriteU32(c.SP + 44u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 44u, c.S3);
            }
            // S3 indexes the first fill loop. S7, copied from it next, counts how many indices
            // have been found and stays live through every later phase.
            c.S3 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 0, c.S3);
            }
            b.WriteU32(c.SP + 60u, c.S7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(23, c.SP + 60u, c.S7);
            }
            c.S7 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(23, 19, c.S7);
            }
            // RA has to be saved because each call below loads RA with its own return point. The
            // epilogue reloads every saved register from the same offset it is written to here.
            b.WriteU32(c.SP + 68u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 68u, c.RA);
            }
            b.WriteU32(c.SP + 64u, c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(30, c.SP + 64u, c.FP);
            }
            b.WriteU32(c.SP + 56u, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, c.SP + 56u, c.S6);
            }
            b.WriteU32(c.SP + 52u, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 52u, c.S5);
            }
            b.WriteU32(c.SP + 48u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 48u, c.S4);
            }
            b.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            }
            b.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            }
            b.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            }
            // The first, third and fourth arguments are spilled because the argument registers are
            // reused for calls. A0 is reloaded as the mask on every scan step, the first byte of
            // A2 becomes the stamp at +12, and A3 is read back as the output pointer.
            b.WriteU32(c.SP + 72u, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.SP + 72u, c.A0);
            }
            b.WriteU32(c.SP + 80u, c.A2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(6, c.SP + 80u, c.A2);
            }
            b.WriteU32(c.SP + 84u, c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(7, c.SP + 84u, c.A3);
            }
            // A count of zero or less skips the fill. The same -9 default is stored on both
            // branches, so only the fill differs between them.
            if ((int)c.T0 <= 0)
            {
                b.WriteU32(c.SP + 16u, c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(9, c.SP + 16u, c.T1);
                }
            }
            else
            {
                b.WriteU32(c.SP + 16u, c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(9, c.SP + 16u, c.T1);
                }
                // An upper half plus the signed offset -29616 forms the address of a byte list,
                // called the index list from here on. Found indices are appended to it, and the
                // same constant pair rebuilds that address several times later.
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                old = c.V0;
                c.A0 = c.V0 - 29616u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 2, (short)(-29616), c.A0, old);
                }
                // 4294967295 truncates to the byte 0xFF. Every list position from 0 to count-1
                // starts as 0xFF, which reads as -1 wherever the list is loaded as a signed byte.
                c.V1 = 4294967295u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                lhs = c.S3;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 19, 4, c.V0, lhs, rhs);
                }
                // Runs exactly count times. For a count of 3, bytes 0, 1 and 2 are filled, and the
                // loop exits when S3 reaches 3. Interrupts.Poll is called once at the top of this
                // loop and of every other loop in the method.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    b.WriteU8(c.V0, (byte)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0, c.V1);
                    }
                    old = c.S3;
                    c.S3 = c.S3 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(19, 19, (short)1, c.S3, old);
                    }
                    lhs = c.S3;
                    rhs = c.T0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 19, 8, c.V0, lhs, rhs);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    lhs = c.S3;
                    rhs = c.A0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 19, 4, c.V0, lhs, rhs);
                    }
                }
                lhs = c.S3;
                rhs = c.A0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 19, 4, c.V0, lhs, rhs);
                }
            }
            // Loads a global word at the upper half minus 32548, adds 32 and stores it back. This
            // step runs on every call, whether or not the allocation later succeeds.
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = b.ReadU32(c.V1 - 32548u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 - 32548u, c.V0);
            }
            old = c.V0;
            c.V0 = c.V0 + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (short)32, c.V0, old);
            }
            // When the sum is negative as a signed value, the word is overwritten with 0 right
            // after the store. For example, 0x7FFFFFE0 plus 32 gives 0x80000000, so 0 is stored;
            // 64 plus 32 simply stores 96.
            if ((int)c.V0 >= 0)
            {
                b.WriteU32(c.V1 - 32548u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 - 32548u, c.V0);
                }
            }
            else
            {
                b.WriteU32(c.V1 - 32548u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1 - 32548u, c.V0);
                }
                b.WriteU32(c.V1 - 32548u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V1 - 32548u, 0u);
                }
            }
            // The first pass runs only for a positive count. Each of count rounds scans every
            // index and picks at most one. S7 is the number picked so far and also the next write
            // position in the index list.
            lhs = c.S7;
            rhs = c.T0;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 23, 8, c.V0, lhs, rhs);
            }
            if (c.V0 == 0u)
            {
                c.S3 = c.S7;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 23, c.S3);
                }
            }
            else
            {
                c.S3 = c.S7;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 23, c.S3);
                }
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                old = c.V0;
                // S6 points at a block. Its byte at +17 bounds the index scan, and its word at
                // +148 points at the table of 100-byte entries. FP keeps the index list address
                // for appending.
                c.S6 = c.V0 - 29796u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(22, 2, (short)(-29796), c.S6, old);
                }
                c.V0 = 2148859904u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                old = c.V0;
                c.FP = c.V0 - 29616u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(30, 2, (short)(-29616), c.FP, old);
                }
                // S4 holds the round's best index, with -1 meaning none. S5 holds the best +16
                // word. It starts at 0xFFFFFFFF, so the first eligible entry with any smaller
                // value wins.
                c.S4 = 4294967295u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(20, c.S4);
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.S5 = c.S4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(21, 20, c.S5);
                    }
                    // A zero bound at +17 skips the scan entirely, leaving S4 at -1, so the round
                    // adds nothing.
                    c.V0 = b.ReadU8(c.S6 + 17u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == 0u)
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                    }
                    else
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                        // S1 is the index and S2 its byte offset in the entry table. S2 advances
                        // by 100 with each step, so index 3 sits at offset 300.
                        c.S2 = c.S1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(18, 17, c.S2);
                        }
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // The mask is reloaded from its spill slot on every step because A0 is
                            // overwritten with the index for the call. Index i is considered only
                            // when bit i is set: a mask of 6 admits indices 1 and 2 but not 0. The
                            // shift amount is masked to 31, so index 33 would test bit 1.
                            c.T1 = b.ReadU32(c.SP + 72u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(9, c.SP + 72u, c.T1);
                            }
                            rhs = c.S1;
                            lhs = c.V0;
                            c.V0 = lhs << ((int)rhs & 31);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, (int)rhs & 31, c.V0, lhs);
                            }
                            lhs = c.T1;
                            rhs = c.V0;
                            c.V0 = lhs & rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Bitwise(2, 9, 2, c.V0, lhs, rhs);
                            }
                            if (c.V0 != 0u)
                            {
                                c.V0 = b.ReadU32(c.S6 + 148u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S6 + 148u, c.V0);
                                }
                                lhs = c.V0;
                                rhs = c.S2;
                                c.S0 = lhs + rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(16, 2, 18, c.S0, lhs, rhs);
                                }
                                // The +11 byte is loaded signed. In this pass only an entry whose
                                // byte is exactly zero goes on to the reserve check; any other
                                // value skips the entry.
                                c.V0 = (uint)(sbyte)b.ReadU8(c.S0 + 11u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                if (c.V0 != 0u)
                                {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 17, c.A0);
                                    }
                                }
                                else
                                {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 17, c.A0);
                                    }
                                    c.A1 = c.S7;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 23, c.A1);
                                    }
                                    // T0 is spilled to SP+24 because the call may overwrite it. RA
                                    // is set to the guest return point, so the callee sees the
                                    // return address it expects.
                                    b.WriteU32(c.SP + 24u, c.T0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(8, c.SP + 24u, c.T0);
                                    }
                                    c.RA = 2148528664u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    // iSNDischanreserved receives the index in A0 and the count
                                    // picked so far in A1. A zero result in V0 makes the entry a
                                    // candidate, and any other result skips it.
                                    iSNDischanreserved(c, m);
                                    c.T0 = b.ReadU32(c.SP + 24u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(8, c.SP + 24u, c.T0);
                                    }
                                    if (c.V0 == 0u)
                                    {
                                        c.V1 = b.ReadU32(c.S0 + 16u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
                                        }
                                        // The +16 word is compared unsigned against the best so
                                        // far. The strict less-than keeps the lower index on ties.
                                        // With +16 words of 500 at index 1 and 300 at index 2,
                                        // index 2 is chosen.
                                        lhs = c.V1;
                                        rhs = c.S5;
                                        c.V0 = (uint)(lhs < rhs ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sltu(2, 3, 21, c.V0, lhs, rhs);
                                        }
                                        if (c.V0 != 0u)
                                        {
                                            c.S5 = c.V1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(21, 3, c.S5);
                                            }
                                            c.S4 = c.S1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(20, 17, c.S4);
                                            }
                                        }
                                    }
                                }
                            }
                            // The +17 bound is re-read after every step rather than kept in a
                            // register, so a change made to it by the called routine is picked up.
                            // The loop ends once S1 is no longer below it, compared signed: a
                            // bound of 4 scans indices 0 to 3.
                            c.V0 = b.ReadU8(c.S6 + 17u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            old = c.S1;
                            c.S1 = c.S1 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(17, 17, (short)1, c.S1, old);
                            }
                            lhs = c.S1;
                            rhs = c.V0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                            }
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            old = c.S2;
                            c.S2 = c.S2 + 100u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(18, 18, (short)100, c.S2, old);
                            }
                        }
                        old = c.S2;
                        c.S2 = c.S2 + 100u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(18, 18, (short)100, c.S2, old);
                        }
                    }
                    // A round that found no candidate writes nothing and leaves S7 unchanged.
                    // Otherwise the chosen index is stored at list position S7, and S7 grows by
                    // one.
                    if ((int)c.S4 < 0)
                    {
                        lhs = c.S7;
                        rhs = c.FP;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 23, 30, c.V0, lhs, rhs);
                        }
                    }
                    else
                    {
                        lhs = c.S7;
                        rhs = c.FP;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 23, 30, c.V0, lhs, rhs);
                        }
                        b.WriteU8(c.V0, (byte)c.S4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0, c.S4);
                        }
                        old = c.S7;
                        c.S7 = c.S7 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(23, 23, (short)1, c.S7, old);
                        }
                    }
                    // The round counter runs to count whatever happened in the round, so the first
                    // pass always makes exactly count scans. S4 goes back to -1 before the next
                    // one.
                    old = c.S3;
                    c.S3 = c.S3 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(19, 19, (short)1, c.S3, old);
                    }
                    lhs = c.S3;
                    rhs = c.T0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 19, 8, c.V0, lhs, rhs);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S4 = 4294967295u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(20, c.S4);
                    }
                }
                c.S4 = 4294967295u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(20, c.S4);
                }
                // If the first pass found fewer than count indices, a second pass fills the rest
                // under other rules. S3 starts at the number already found, so at most count minus
                // that many rounds run.
                lhs = c.S7;
                rhs = c.T0;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 23, 8, c.V0, lhs, rhs);
                }
                if (c.V0 == 0u)
                {
                    c.S3 = c.S7;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(19, 23, c.S3);
                    }
                }
                else
                {
                    c.S3 = c.S7;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(19, 23, c.S3);
                    }
                    c.V0 = 2148859904u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    old = c.V0;
                    // FP is reused in this pass for the block holding the +17 bound and the +148
                    // table pointer.
                    c.FP = c.V0 - 29796u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(30, 2, (short)(-29796), c.FP, old);
                    }
                    do
                    {
                        Interrupts.Poll(c, m);
                        // S6 now holds the best +12 byte seen. It starts at 102, so any accepted
                        // value of 100 or less beats it. S5 again holds the tie-breaking +16 word,
                        // and S4 the chosen index.
                        c.S6 = 102u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(22, c.S6);
                        }
                        c.S4 = 4294967295u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(20, c.S4);
                        }
                        c.S5 = c.S4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(21, 20, c.S5);
                        }
                        c.V0 = b.ReadU8(c.FP + 17u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 == 0u)
                        {
                            c.S1 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(17, 0, c.S1);
                            }
                        }
                        else
                        {
                            c.S1 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(17, 0, c.S1);
                            }
                            c.S2 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(18, 17, c.S2);
                            }
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.T1 = b.ReadU32(c.SP + 72u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(9, c.SP + 72u, c.T1);
                                }
                                rhs = c.S1;
                                lhs = c.V0;
                                c.V0 = lhs << ((int)rhs & 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, (int)rhs & 31, c.V0, lhs);
                                }
                                lhs = c.T1;
                                rhs = c.V0;
                                c.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(2, 9, 2, c.V0, lhs, rhs);
                                }
                                // Unlike the first pass, the reserve call comes before the entry
                                // is examined, and the +11 byte is never checked. Entries with a
                                // nonzero +11 byte can therefore be picked here.
                                if (c.V0 == 0u)
                                {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 17, c.A0);
                                    }
                                }
                                else
                                {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 17, c.A0);
                                    }
                                    c.A1 = c.S7;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 23, c.A1);
                                    }
                                    b.WriteU32(c.SP + 24u, c.T0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(8, c.SP + 24u, c.T0);
                                    }
                                    c.RA = 2148528844u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    iSNDischanreserved(c, m);
                                    c.T0 = b.ReadU32(c.SP + 24u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(8, c.SP + 24u, c.T0);
                                    }
                                    if (c.V0 == 0u)
                                    {
                                        c.V0 = b.ReadU32(c.FP + 148u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.FP + 148u, c.V0);
                                        }
                                        lhs = c.V0;
                                        rhs = c.S2;
                                        c.S0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(16, 2, 18, c.S0, lhs, rhs);
                                        }
                                        // The +12 byte must be below 101 to count at all. A
                                        // smaller value than the current best wins outright; an
                                        // equal value wins only with a smaller unsigned +16 word.
                                        // For +12 bytes of 50, 30 and 30 with +16 words of 400,
                                        // 200 and 100, index 2 is picked.
                                        c.V0 = b.ReadU8(c.S0 + 12u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        old = c.V0;
                                        c.V0 = (uint)(c.V0 < 101u ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sltiu(2, 2, (ushort)101, c.V0, old);
                                        }
                                        if (c.V0 != 0u)
                                        {
                                            c.V1 = b.ReadU8(c.S0 + 12u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Invalidate(3);
                                            }
                                            lhs = c.V1;
                                            rhs = c.S6;
                                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Slt(2, 3, 22, c.V0, lhs, rhs);
                                            }
                                            if (c.V0 != 0u)
                                            {
                                                c.S5 = b.ReadU32(c.S0 + 16u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lw(21, c.S0 + 16u, c.S5);
                                                }
                                                c.S6 = c.V1;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Move(22, 3, c.S6);
                                                }
                                                c.S4 = c.S1;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Move(20, 17, c.S4);
                                                }
                                            }
                                            else if (c.V1 == c.S6)
                                            {
                                                c.V1 = b.ReadU32(c.S0 + 16u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
                                                }
                                                lhs = c.V1;
                                                rhs = c.S5;
                                                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sltu(2, 3, 21, c.V0, lhs, rhs);
                                                }
                                                if (c.V0 != 0u)
                                                {
                                                    c.S5 = c.V1;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Move(21, 3, c.S5);
                                                    }
                                                    c.S4 = c.S1;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Move(20, 17, c.S4);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Same bound test as in the first pass: the +17 byte is read
                                // fresh, and the scan stops once S1 is no longer below it.
                                c.V0 = b.ReadU8(c.FP + 17u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                old = c.S1;
                                c.S1 = c.S1 + 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(17, 17, (short)1, c.S1, old);
                                }
                                lhs = c.S1;
                                rhs = c.V0;
                                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slt(2, 17, 2, c.V0, lhs, rhs);
                                }
                                if (c.V0 == 0u)
                                {
                                    break;
                                }
                                old = c.S2;
                                c.S2 = c.S2 + 100u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(18, 18, (short)100, c.S2, old);
                                }
                            }
                            old = c.S2;
                            c.S2 = c.S2 + 100u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(18, 18, (short)100, c.S2, old);
                            }
                        }
                        // A round without a candidate only advances S3 toward count, using up one
                        // of the remaining rounds.
                        if ((int)c.S4 < 0)
                        {
                            c.T1 = 2148859904u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(9, c.T1);
                            }
                        }
                        else
                        {
                            c.T1 = 2148859904u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(9, c.T1);
                            }
                            old = c.T1;
                            c.T1 = c.T1 - 29616u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(9, 9, (short)(-29616), c.T1, old);
                            }
                            // A found index is appended at position S7. The pass stops at once
                            // when S7 reaches count, without waiting for S3 to run out.
                            lhs = c.S7;
                            rhs = c.T1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 23, 9, c.V0, lhs, rhs);
                            }
                            b.WriteU8(c.V0, (byte)c.S4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V0, c.S4);
                            }
                            old = c.S7;
                            c.S7 = c.S7 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(23, 23, (short)1, c.S7, old);
                            }
                            lhs = c.S7;
                            rhs = c.T0;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 23, 8, c.V0, lhs, rhs);
                            }
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                        }
                        old = c.S3;
                        c.S3 = c.S3 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(19, 19, (short)1, c.S3, old);
                        }
                        lhs = c.S3;
                        rhs = c.T0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 19, 8, c.V0, lhs, rhs);
                        }
                    } while (c.V0 != 0u);
                }
            }
            // Allocation succeeds only when exactly count indices were found. Otherwise SP+16
            // still holds -9, and control goes straight to the epilogue, which returns it. A
            // negative count fails here because S7 is 0; a count of zero takes the success path.
            if (c.S7 != c.T0)
            {
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                // aborted records a failed SNDover. After the claim loop it skips the final stamp
                // and the whole linking phase.
                bool aborted = false;
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.A0 = 2148859904u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                // The first list byte, sign-extended, is OR-ed into the counter word bumped by 32
                // near the start, and the result is written through the output pointer from A3.
                // With a counter of 96 and a first index of 5, the word written is 101.
                c.V1 = (uint)(sbyte)b.ReadU8(c.A0 - 29616u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = b.ReadU32(c.V0 - 32548u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 32548u, c.V0);
                }
                c.T1 = b.ReadU32(c.SP + 84u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(9, c.SP + 84u, c.T1);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs | rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                }
                b.WriteU32(c.T1, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.T1, c.V0);
                }
                // The first index, sign-extended, becomes the pending result at SP+16. It stays
                // there unless a later SNDover failure restores -9.
                c.T1 = (uint)(sbyte)b.ReadU8(c.A0 - 29616u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(9);
                }
                c.S3 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 0, c.S3);
                }
                if ((int)c.S7 <= 0)
                {
                    b.WriteU32(c.SP + 16u, c.T1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(9, c.SP + 16u, c.T1);
                    }
                }
                else
                {
                    b.WriteU32(c.SP + 16u, c.T1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(9, c.SP + 16u, c.T1);
                    }
                    c.V0 = 2148859904u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    old = c.V0;
                    // S5 points at the block holding the entry table pointer. S2 walks the index
                    // list one byte at a time, and S3 counts the positions claimed.
                    c.S5 = c.V0 - 29796u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(21, 2, (short)(-29796), c.S5, old);
                    }
                    old = c.A0;
                    c.S2 = c.A0 - 29616u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(18, 4, (short)(-29616), c.S2, old);
                    }
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)(sbyte)b.ReadU8(c.S2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        c.A0 = b.ReadU32(c.S5 + 148u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.S5 + 148u, c.A0);
                        }
                        // The entry address is the table base plus 100 times the index, built from
                        // shifts and adds. v doubled is 2v; plus v gives 3v; shifted by 3 gives
                        // 24v; plus v gives 25v; shifted by 2 gives 100v. Index 7 lands at offset
                        // 700.
                        old = c.V0;
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 2, 1, c.V1, old);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        }
                        old = c.V1;
                        c.V1 = c.V1 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 3, 3, c.V1, old);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V1 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                        }
                        old = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 3, 2, c.V1, old);
                        }
                        lhs = c.A0;
                        rhs = c.V1;
                        c.S0 = lhs + rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(16, 4, 3, c.S0, lhs, rhs);
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // S4 is the entry's signed +11 byte and S1 its first word. Only a +11 byte
                        // of exactly 1 leads to the stop-and-check calls; any other value goes
                        // straight to claiming.
                        c.S4 = (uint)(sbyte)b.ReadU8(c.S0 + 11u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(20);
                        }
                        c.S1 = b.ReadU32(c.S0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(17, c.S0, c.S1);
                        }
                        if (c.S4 == c.V0)
                        {
                            // A negative first word sends the lookup to another entry. The signed
                            // byte at +60 is read as an index, and the first word of that entry,
                            // at base plus 100 times the byte, is used instead. The linking phase
                            // below writes exactly this shape: -1 at +0 and the first index at
                            // +60. V0 is 1 here, so the first shift doubles the byte.
                            if ((int)c.S1 < 0)
                            {
                                c.V1 = (uint)(sbyte)b.ReadU8(c.S0 + 60u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                rhs = c.V0;
                                lhs = c.V1;
                                c.V0 = lhs << ((int)rhs & 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 3, (int)rhs & 31, c.V0, lhs);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                }
                                old = c.V0;
                                c.V0 = c.V0 << 3;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 3, c.V0, old);
                                }
                                lhs = c.V0;
                                rhs = c.V1;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                }
                                old = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 2, c.V0, old);
                                }
                                lhs = c.V0;
                                rhs = c.A0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                                }
                                c.S1 = b.ReadU32(c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(17, c.V0, c.S1);
                                }
                            }
                            // SNDstop and SNDover both receive the resolved word in A0. A0 is
                            // reloaded between the calls because the first call may change it. S1
                            // and S4 are callee-saved, so they still hold the word and 1
                            // afterwards.
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                            c.RA = 2148529192u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            SNDstop(c, m);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                            c.RA = 2148529200u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            SNDover(c, m);
                            // Any SNDover result other than 1 aborts the whole allocation.
                            if (c.V0 != c.S4)
                            {
                                // Rollback walks the list backwards and clears the +11 byte of
                                // every position before the current one. At position 2, positions
                                // 1 and then 0 are cleared; at position 0, nothing is. The current
                                // position has not been marked yet, so it needs no clearing.
                                old = c.S3;
                                c.S3 = c.S3 - 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(19, 19, (short)(-1), c.S3, old);
                                }
                                if ((int)c.S3 < 0)
                                {
                                    old = c.S2;
                                    c.S2 = c.S2 - 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(18, 18, (short)(-1), c.S2, old);
                                    }
                                }
                                else
                                {
                                    old = c.S2;
                                    c.S2 = c.S2 - 1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(18, 18, (short)(-1), c.S2, old);
                                    }
                                    while (true)
                                    {
                                        Interrupts.Poll(c, m);
                                        c.V0 = (uint)(sbyte)b.ReadU8(c.S2);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        old = c.S2;
                                        c.S2 = c.S2 - 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(18, 18, (short)(-1), c.S2, old);
                                        }
                                        old = c.S3;
                                        c.S3 = c.S3 - 1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(19, 19, (short)(-1), c.S3, old);
                                        }
                                        old = c.V0;
                                        c.V1 = c.V0 << 1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(3, 2, 1, c.V1, old);
                                        }
                                        lhs = c.V1;
                                        rhs = c.V0;
                                        c.V1 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                        }
                                        old = c.V1;
                                        c.V1 = c.V1 << 3;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(3, 3, 3, c.V1, old);
                                        }
                                        lhs = c.V1;
                                        rhs = c.V0;
                                        c.V1 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                        }
                                        c.V0 = b.ReadU32(c.S5 + 148u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S5 + 148u, c.V0);
                                        }
                                        old = c.V1;
                                        c.V1 = c.V1 << 2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(3, 3, 2, c.V1, old);
                                        }
                                        lhs = c.V0;
                                        rhs = c.V1;
                                        c.S0 = lhs + rhs;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Add(16, 2, 3, c.S0, lhs, rhs);
                                        }
                                        // The exit test comes after the entry for the current
                                        // position is computed. The last entry, position 0, is
                                        // therefore cleared by the write after the loop rather
                                        // than inside it.
                                        if ((int)c.S3 < 0)
                                        {
                                            break;
                                        }
                                        b.WriteU8(c.S0 + 11u, (byte)0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + 11u, 0u);
                                        }
                                    }
                                    b.WriteU8(c.S0 + 11u, (byte)0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + 11u, 0u);
                                    }
                                }
                                // -9 is stored again because SP+16 held the first index by this
                                // point. The word already written through the output pointer is
                                // left as it is.
                                c.T1 = 4294967287u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(9, c.T1);
                                }
                                b.WriteU32(c.SP + 16u, c.T1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(9, c.SP + 16u, c.T1);
                                }
                                aborted = true;
                                break;
                            }
                        }
                        // Claiming a position: the list pointer and the count advance first. The
                        // entry's +11 byte is then set to 1, and its +16 word is replaced by the
                        // block's word at +68.
                        old = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(18, 18, (short)1, c.S2, old);
                        }
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        old = c.S3;
                        c.S3 = c.S3 + 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(19, 19, (short)1, c.S3, old);
                        }
                        b.WriteU8(c.S0 + 11u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 11u, c.V0);
                        }
                        c.V0 = b.ReadU32(c.S5 + 68u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S5 + 68u, c.V0);
                        }
                        // The first byte of the spilled A2 is the stamp written to +12, the byte
                        // the second pass ranks on. Each entry's stamp is written before the next
                        // iteration, or after the loop for the last entry, so every claimed entry
                        // receives it exactly once.
                        c.T1 = b.ReadU8(c.SP + 80u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(9);
                        }
                        b.WriteU32(c.S0 + 16u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                        }
                        // The loop runs once per found index and ends when S3 reaches S7.
                        lhs = c.S3;
                        rhs = c.S7;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 19, 23, c.V0, lhs, rhs);
                        }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        b.WriteU8(c.S0 + 12u, (byte)c.T1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 12u, c.T1);
                        }
                    }
                    // On a normal exit, the last claimed entry still needs its +12 stamp; after an
                    // abort this write is skipped.
                    if (!aborted)
                    {
                        b.WriteU8(c.S0 + 12u, (byte)c.T1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 12u, c.T1);
                        }
                    }
                }
                // The linking phase runs only when nothing aborted. The first index's entry
                // receives the output word, and every later index is tied back to it.
                if (!aborted)
                {
                    c.S3 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(19, c.S3);
                    }
                    c.V0 = 2148859904u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.A2 = 2148859904u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(6, c.A2);
                    }
                    old = c.V0;
                    c.A1 = c.V0 - 29796u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 2, (short)(-29796), c.A1, old);
                    }
                    c.V1 = (uint)(sbyte)b.ReadU8(c.A2 - 29616u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    c.T1 = b.ReadU32(c.SP + 84u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(9, c.SP + 84u, c.T1);
                    }
                    // S3 is 1 here, so the shift doubles the first index as the start of the
                    // times-100 sequence. V1 then becomes the table base, and the sum is the first
                    // entry's address.
                    rhs = c.S3;
                    lhs = c.V1;
                    c.V0 = lhs << ((int)rhs & 31);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, (int)rhs & 31, c.V0, lhs);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    old = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 3, c.V0, old);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    old = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 2, c.V0, old);
                    }
                    c.V1 = b.ReadU32(c.A1 + 148u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A1 + 148u, c.V1);
                    }
                    // The word written through the output pointer earlier is read back and stored
                    // as the first entry's +0 word.
                    c.A0 = b.ReadU32(c.T1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.T1, c.A0);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    b.WriteU32(c.V0, c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(4, c.V0, c.A0);
                    }
                    lhs = c.S3;
                    rhs = c.S7;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 19, 23, c.V0, lhs, rhs);
                    }
                    // With only one index there is nothing to link. Otherwise T0 is reused to
                    // point at the index list, since the count is no longer read, and A3 holds -1
                    // for the later entries' first word.
                    if (c.V0 != 0u)
                    {
                        old = c.A2;
                        c.T0 = c.A2 - 29616u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(8, 6, (short)(-29616), c.T0, old);
                        }
                        c.A3 = 4294967295u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(7, c.A3);
                        }
                        do
                        {
                            Interrupts.Poll(c, m);
                            c.V1 = (uint)(sbyte)b.ReadU8(c.A2 - 29616u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            // A0 is the address of list position S3. The first entry's address is
                            // recomputed on each pass from list position 0 and the table base.
                            lhs = c.S3;
                            rhs = c.T0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(4, 19, 8, c.A0, lhs, rhs);
                            }
                            old = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 3, 1, c.V0, old);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            old = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 3, c.V0, old);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            c.V1 = b.ReadU32(c.A1 + 148u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.A1 + 148u, c.V1);
                            }
                            old = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 2, c.V0, old);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            c.V1 = b.ReadU8(c.A0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            lhs = c.S3;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 19, 2, c.V0, lhs, rhs);
                            }
                            // The index at position k is stored as a byte at the first entry plus
                            // 3 plus k, so positions 1 and 2 land at +4 and +5. For indices 4, 7
                            // and 2, entry 4 gets 7 at +4 and 2 at +5.
                            b.WriteU8(c.V0 + 3u, (byte)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V0 + 3u, c.V1);
                            }
                            c.V1 = (uint)(sbyte)b.ReadU8(c.A0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            old = c.S3;
                            c.S3 = c.S3 + 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(19, 19, (short)1, c.S3, old);
                            }
                            old = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 3, 1, c.V0, old);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            old = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 3, c.V0, old);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            c.V1 = b.ReadU32(c.A1 + 148u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.A1 + 148u, c.V1);
                            }
                            old = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 2, c.V0, old);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            // The entry for position k gets -1 as its first word; S3 has already
                            // advanced, but A0 still points at position k. A negative first word
                            // is what the claim loop checks before following +60.
                            b.WriteU32(c.V0, c.A3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(7, c.V0, c.A3);
                            }
                            c.V1 = (uint)(sbyte)b.ReadU8(c.A0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(3);
                            }
                            c.A0 = b.ReadU8(c.A2 - 29616u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(4);
                            }
                            old = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 3, 1, c.V0, old);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            old = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 3, c.V0, old);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            c.V1 = b.ReadU32(c.A1 + 148u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.A1 + 148u, c.V1);
                            }
                            old = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 2, c.V0, old);
                            }
                            lhs = c.V0;
                            rhs = c.V1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            // Its +60 byte receives the first index, the back link the claim loop
                            // reads. In the 4, 7, 2 example, entries 7 and 2 both get 4 at +60.
                            b.WriteU8(c.V0 + 60u, (byte)c.A0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.V0 + 60u, c.A0);
                            }
                            // Stops once every found position after the first has been linked,
                            // when S3 reaches S7.
                            lhs = c.S3;
                            rhs = c.S7;
                            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 19, 23, c.V0, lhs, rhs);
                            }
                        } while (c.V0 != 0u);
                    }
                }
            }
            // The result is taken from SP+16: -9 on failure or abort, otherwise the sign-extended
            // first index. The registers are then restored from the offsets they were saved to,
            // and SP rises by 72 to match the prologue.
            c.V0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 16u, c.V0);
            }
            c.RA = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 68u, c.RA);
            }
            c.FP = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(30, c.SP + 64u, c.FP);
            }
            c.S7 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(23, c.SP + 60u, c.S7);
            }
            c.S6 = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.SP + 56u, c.S6);
            }
            c.S5 = b.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 52u, c.S5);
            }
            c.S4 = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 48u, c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 44u, c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            }
            old = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)72, c.SP, old);
            }
        }
    }
}
