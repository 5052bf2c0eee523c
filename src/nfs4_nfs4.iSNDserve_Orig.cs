/*
 * Runs one service pass over a table of 44-byte channel records at 0x80148D2C and a parallel table
 * of 16-byte entries reached through the pointer stored at 0x80148C54+0x510, covering as many
 * channels as the byte at 0x80148BAD holds. Before the pass it calls the routine whose address is
 * stored at 0x80148C54+0x720, if that word is nonzero. For each channel it acts on the record's
 * state byte at +0x1D. State 2 advances the record's counters and, once the entry's halfword at
 * +0xC has fallen to zero, releases the channel (and possibly a linked one) through iSNDfreechan.
 * State 3 either resets the entry or marks the channel in a stack word, and a record flagged at
 * +0x1C with state 0 is started through iSNDstartvoice. Channel bits gathered in the stack word
 * and in register S3 are then passed, in that order, to func_800FFB14 and func_800FFAEC, and the
 * saved registers are restored from the 0x40-byte frame before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes all input from the CpuContext registers and guest memory and returns nothing
        /// directly. It works as a guest routine: it builds its own stack frame and keeps S0-S7, FP
        /// and RA intact for its caller. It may call back into other guest code through the
        /// dispatcher and through iSNDfreechan, iSNDstartvoice and the two func_ routines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDserve_Orig(CpuContext c, IMemory m)
        {
            // The direct cast throws InvalidCastException if the memory object is not a PSMemory;
            // the typed reference is used for every read and write below.
            PSMemory b = (PSMemory)m;

            // old_sp keeps the pre-decrement value so the tracking call can record both the source
            // and the result of the stack adjustment.
            uint old_sp = c.SP;
            // Reserves a 0x40-byte frame: 0x10 holds a local channel mask, 0x18-0x3C hold the
            // saved S0-S7, FP and RA, and the words below 0x10 are left unused here.
            c.SP = c.SP - 0x40;
            // Every PgxpCpu call in this routine mirrors the register or memory operation just
            // performed into the tracking model, and only when Pgxp.CpuTracking is on; the leading
            // integers are register numbers (29 is SP, 2 is V0, 16 is S0, 31 is RA), and skipping
            // these calls never changes the guest values.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, old_sp);
            }

            // Loads only the upper half; the subtraction two steps down completes the address
            // 0x80150000 - 0x73AC = 0x80148C54.
            c.V0 = 0x80150000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // S0 is saved before it is reused, because the caller expects it unchanged on return.
            b.WriteU32(c.SP + 0x18u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, (c.SP + 0x18), c.S0);
            }
            uint v0_hi = c.V0;
            // S0 becomes the base 0x80148C54; its word at +0x720 is the optional callback address,
            // and after the callback it is copied into FP as the base for the +0x510 table
            // pointer.
            c.S0 = c.V0 - 0x73ac;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 2, unchecked((short)-29612), c.S0, v0_hi);
            }
            // RA has to be saved because every call below overwrites it with a return address.
            b.WriteU32(c.SP + 0x3cu, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, (c.SP + 0x3c), c.RA);
            }
            // FP, S7 down to S1 are saved because the loops use them as long-lived values that
            // must survive the calls made inside them.
            b.WriteU32(c.SP + 0x38u, c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(30, (c.SP + 0x38), c.FP);
            }
            b.WriteU32(c.SP + 0x34u, c.S7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(23, (c.SP + 0x34), c.S7);
            }
            b.WriteU32(c.SP + 0x30u, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, (c.SP + 0x30), c.S6);
            }
            b.WriteU32(c.SP + 0x2cu, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, (c.SP + 0x2c), c.S5);
            }
            b.WriteU32(c.SP + 0x28u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, (c.SP + 0x28), c.S4);
            }
            b.WriteU32(c.SP + 0x24u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, (c.SP + 0x24), c.S3);
            }
            b.WriteU32(c.SP + 0x20u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, (c.SP + 0x20), c.S2);
            }
            b.WriteU32(c.SP + 0x1cu, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, (c.SP + 0x1c), c.S1);
            }
            // The word at SP+0x10 collects channel bits for state-3 channels whose entry halfword
            // is still nonzero; it lives in memory rather than a register so no call can overwrite
            // it, and it starts at zero for each run.
            b.WriteU32(c.SP + 0x10u, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, (c.SP + 0x10), 0u);
            }
            // Reads the optional callback address from 0x80148C54+0x720 (that is, 0x80149374).
            c.V0 = b.ReadU32(c.S0 + 0x720u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, (c.S0 + 0x720), c.V0);
            }
            // A zero word means no callback: S3 is cleared on both paths, so the only difference
            // is whether the call is made.
            if (c.V0 == 0)
            {
                c.S3 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 0, c.S3);
                }
            }
            else
            {
                // S3 accumulates the channel bits later passed to func_800FFAEC; it is cleared
                // before the call, and the code after the call reads it as still zero, which
                // relies on S3 keeping its value across calls.
                c.S3 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(19, 0, c.S3);
                }
                // RA gets the guest return address before the indirect call so the called routine
                // sees a normal return address; Dispatcher.Call then runs whatever guest code
                // lives at the address in V0.
                c.RA = 0x801004f0;
                Dispatcher.Call(c, m, c.V0);
            }
            // V0 is rebuilt because the callback may have overwritten it; 0x80150000 - 0x7453
            // addresses the channel-count byte at 0x80148BAD.
            c.V0 = 0x80150000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // ReadU8 zero-extends, so the count is 0 to 255 and the signed comparison that follows
            // acts like an unsigned one.
            c.V0 = b.ReadU8(c.V0 - 0x7453u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            uint s3_lo = c.S3;
            uint v0_lo = c.V0;
            // S3 is zero here, so the test is simply count > 0; a count of 0 skips the whole
            // channel loop and, with both masks still zero, neither func_ routine is called at the
            // end.
            c.V0 = ((int)s3_lo < (int)v0_lo) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 19, 2, c.V0, s3_lo, v0_lo);
            }
            if (c.V0 == 0)
            {
                c.S5 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(21, 0, c.S5);
                }
            }
            else
            {
                // S5 is the channel index used for the entry offset (S5*16), the mask bit (1 <<
                // S5) and the argument to iSNDstartvoice.
                c.S5 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(21, 0, c.S5);
                }
                // FP keeps the 0x80148C54 base for the whole loop; the called routines must
                // preserve it, which lets the table pointer at FP+0x510 be reloaded after each
                // call.
                c.FP = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(30, 16, c.FP);
                }
                // S7 is the byte offset of the current record and stays equal to S5*44, since it
                // is increased by 0x2C each time S5 is increased by 1.
                c.S7 = c.S5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(23, 21, c.S7);
                }
                // One pass per channel; the count byte is re-read at the bottom of every pass, so
                // the loop bound is not fixed at entry.
                while (true)
                {
                    // Interrupts.Poll is called at the top of every pass of both loops, so the
                    // runtime gets a chance to act between channels however long the loop runs.
                    Interrupts.Poll(c, m);
                    c.A1 = 0x80150000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    uint a1_pre = c.A1;
                    // A1 = 0x80150000 - 0x72D4 = 0x80148D2C, the start of the 44-byte record
                    // table; A1 is rebuilt on every pass because the calls below are free to
                    // overwrite it.
                    c.A1 = c.A1 - 0x72d4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, unchecked((short)-29396), c.A1, a1_pre);
                    }
                    uint s7_pre = c.S7;
                    uint a1_pre2 = c.A1;
                    // S0 = record address; for example channel 2 has S7 = 88, giving 0x80148D2C +
                    // 0x58 = 0x80148D84.
                    c.S0 = s7_pre + a1_pre2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(16, 23, 5, c.S0, s7_pre, a1_pre2);
                    }
                    // The word at FP+0x510 points to the table of 16-byte entries; it is loaded
                    // from memory each time, never cached in a register across calls.
                    c.V1 = b.ReadU32(c.FP + 0x510u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, (c.FP + 0x510), c.V1);
                    }
                    uint s5_pre = c.S5;
                    c.V0 = c.S5 << 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 21, 4, c.V0, s5_pre);
                    }
                    uint v1_pre = c.V1;
                    uint v0_pre = c.V0;
                    // S4 = entry address = table pointer + S5*16; for channel 2 that is the
                    // pointer plus 0x20.
                    c.S4 = v1_pre + v0_pre;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(20, 3, 2, c.S4, v1_pre, v0_pre);
                    }
                    // The byte at record+0x1D selects the work: 2 runs the counter and release
                    // path, 3 the reset path, and any other value skips straight to the start
                    // check.
                    c.V1 = b.ReadU8(c.S0 + 0x1Du);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0)
                    {
                        // Only zero versus nonzero is tested, so reading the halfword
                        // zero-extended instead of sign-extended makes no difference here.
                        c.V0 = b.ReadU16(c.S4 + 0xCu);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, (c.S4 + 0xC), c.V0);
                        }
                        // A zero halfword can lead to the release path; a nonzero one only sets
                        // the +0x26 marker, so release happens once the halfword reads zero after
                        // +0x26 has been set.
                        if (c.V0 == 0)
                        {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // The V0 = 1 above is overwritten at once by this read; the value that
                            // matters is the +0x26 marker.
                            c.V0 = b.ReadU8(c.S0 + 0x26u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 != 0)
                            {
                                // Release also requires the +0x21 byte to be zero; any nonzero
                                // value there leaves the channel untouched this pass.
                                c.V0 = b.ReadU8(c.S0 + 0x21u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                if (c.V0 == 0)
                                {
                                    c.V0 = b.ReadU8(c.S0 + 0x27u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    uint v0_pre2 = c.V0;
                                    // Shifting the byte left by 24 puts its bit 0x80 in the sign
                                    // position, so the signed test that follows is true exactly
                                    // when +0x27 has that bit set; the same bit picks wrap or
                                    // clamp in the limit check further down.
                                    c.V0 = c.V0 << 24;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sll(2, 2, 24, c.V0, v0_pre2);
                                    }
                                    if ((int)c.V0 < 0)
                                    {
                                        // The +0x1F byte is the number of inner-loop passes; a
                                        // value of 2 makes the first pass handle the channel whose
                                        // index is stored at +0x20 before the current one.
                                        c.V0 = b.ReadU8(c.S0 + 0x1Fu);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        // S6 keeps the current record's offset because S0 is
                                        // pointed at another record when a linked channel is
                                        // released.
                                        c.S6 = c.S7;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(22, 23, c.S6);
                                        }
                                        uint v0_pre3 = c.V0;
                                        // The AND with 0xFF is redundant after a byte load but
                                        // keeps S2 in the range 0 to 255.
                                        c.S2 = c.V0 & 0xFF;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(18, 2, 255, c.S2, v0_pre3);
                                        }
                                        // Each inner pass clears one record's +0x1D and +0x1C,
                                        // calls iSNDfreechan with its index, resets its 16-byte
                                        // entry and sets its bit in S3. For a +0x1F value of 2,
                                        // the first pass handles the linked channel and the second
                                        // handles the current one. For 0 or 1, a single pass
                                        // handles only the current channel.
                                        while (true)
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = 2;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            // Only the pass on which S2 is exactly 2 uses the
                                            // linked channel; every other pass uses the current
                                            // channel's index S5 and its record S6 + 0x80148D2C.
                                            if (c.S2 != c.V0)
                                            {
                                                c.S1 = c.S5;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Move(17, 21, c.S1);
                                                }
                                                c.A1 = 0x80150000;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lui(5, c.A1);
                                                }
                                                uint a1_pre5 = c.A1;
                                                c.A1 = c.A1 - 0x72d4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(5, 5, unchecked((short)-29396), c.A1, a1_pre5);
                                                }
                                                uint s6_pre = c.S6;
                                                uint a1_pre6 = c.A1;
                                                c.S0 = s6_pre + a1_pre6;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(16, 22, 5, c.S0, s6_pre, a1_pre6);
                                                }
                                            }
                                            else
                                            {
                                                // This S1 = S5 is overwritten a few steps later by
                                                // the linked index; only the A1 base set here is
                                                // actually used.
                                                c.S1 = c.S5;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Move(17, 21, c.S1);
                                                }
                                                c.A1 = 0x80150000;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lui(5, c.A1);
                                                }
                                                uint a1_pre3 = c.A1;
                                                c.A1 = c.A1 - 0x72d4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(5, 5, unchecked((short)-29396), c.A1, a1_pre3);
                                                }
                                                // S0 still points at the current record here, so
                                                // both reads take the linked index from the current
                                                // record's +0x20 byte; the two copies become S1 (the
                                                // index) and the value used to compute the linked
                                                // record address.
                                                c.V0 = b.ReadU8(c.S0 + 0x20u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Invalidate(2);
                                                }
                                                c.V1 = b.ReadU8(c.S0 + 0x20u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Invalidate(3);
                                                }
                                                uint v0_pre4 = c.V0;
                                                c.V0 = c.V0 << 24;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 2, 24, c.V0, v0_pre4);
                                                }
                                                uint v0_pre5 = c.V0;
                                                // Shift left 24 then arithmetic shift right 24
                                                // sign-extends the byte: 0x03 stays 3, while 0xFF
                                                // becomes -1 (0xFFFFFFFF).
                                                c.S1 = (uint)((int)c.V0 >> 24);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sra(17, 2, 24, c.S1, v0_pre5);
                                                }
                                                uint v1_pre2 = c.V1;
                                                c.V1 = c.V1 << 24;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(3, 3, 24, c.V1, v1_pre2);
                                                }
                                                uint v1_pre3 = c.V1;
                                                c.V1 = (uint)((int)c.V1 >> 24);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sra(3, 3, 24, c.V1, v1_pre3);
                                                }
                                                uint v1_pre4 = c.V1;
                                                // The following shifts, adds and subtracts compute
                                                // index*44 without a multiply: for index 3 the steps
                                                // give 6, 9, 36, 33 and finally 132, so S0 =
                                                // 0x80148D2C + 132, the fourth record.
                                                c.V0 = c.V1 << 1;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 3, 1, c.V0, v1_pre4);
                                                }
                                                uint v0_pre6 = c.V0;
                                                uint v1_pre5 = c.V1;
                                                c.V0 = v0_pre6 + v1_pre5;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(2, 2, 3, c.V0, v0_pre6, v1_pre5);
                                                }
                                                uint v0_pre7 = c.V0;
                                                c.V0 = c.V0 << 2;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 2, 2, c.V0, v0_pre7);
                                                }
                                                uint v0_pre8 = c.V0;
                                                uint v1_pre6 = c.V1;
                                                c.V0 = v0_pre8 - v1_pre6;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sub(2, 2, 3, c.V0, v0_pre8, v1_pre6);
                                                }
                                                uint v0_pre9 = c.V0;
                                                c.V0 = c.V0 << 2;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 2, 2, c.V0, v0_pre9);
                                                }
                                                uint v0_pre10 = c.V0;
                                                uint a1_pre4 = c.A1;
                                                c.S0 = v0_pre10 + a1_pre4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(16, 2, 5, c.S0, v0_pre10, a1_pre4);
                                                }
                                            }
                                            // A0 carries the channel index to iSNDfreechan; S1
                                            // keeps it for the entry and mask work after the call,
                                            // since S registers survive calls.
                                            c.A0 = c.S1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 17, c.A0);
                                            }
                                            // The record's +0x1D state and +0x1C flag are cleared
                                            // before the release call, so the channel is no longer
                                            // in state 2 or flagged for start on later passes.
                                            b.WriteU8(c.S0 + 0x1Du, (byte)0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.InvalidateMem(c.S0 + 0x1D, 0);
                                            }
                                            b.WriteU8(c.S0 + 0x1Cu, (byte)0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.InvalidateMem(c.S0 + 0x1C, 0);
                                            }
                                            uint s2_pre = c.S2;
                                            // S2 is counted down before the call and tested only
                                            // after the entry writes, so every pass, including the
                                            // last, resets its entry first.
                                            c.S2 = c.S2 - 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(18, 18, unchecked((short)-1), c.S2, s2_pre);
                                            }
                                            // RA is set to the guest return address as for any
                                            // guest call.
                                            c.RA = 0x801005fc;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            iSNDfreechan(c, m);
                                            uint s1_pre = c.S1;
                                            // A0 = index*16, the entry offset; the table pointer
                                            // is reloaded after the call rather than kept from
                                            // before it.
                                            c.A0 = c.S1 << 4;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(4, 17, 4, c.A0, s1_pre);
                                            }
                                            c.V1 = b.ReadU32(c.FP + 0x510u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(3, (c.FP + 0x510), c.V1);
                                            }
                                            c.V0 = 0x200;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            uint a0_pre = c.A0;
                                            uint v1_pre7 = c.V1;
                                            c.V1 = a0_pre + v1_pre7;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 4, 3, c.V1, a0_pre, v1_pre7);
                                            }
                                            // The entry's halfword at +6 is set to 0x200 for the
                                            // released channel.
                                            b.WriteU16(c.V1 + 0x6u, (ushort)c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sh(2, (c.V1 + 0x6), c.V0);
                                            }
                                            c.V0 = 1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            uint s1_pre2 = c.S1;
                                            uint v0_pre11 = c.V0;
                                            // Only the low five bits of the index pick the bit, so
                                            // indices 0-31 map to distinct bits and a
                                            // sign-extended -1 would map to bit 31; the bit joins
                                            // S3 for the final func_800FFAEC call.
                                            c.V0 = v0_pre11 << (int)(s1_pre2 & 31);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 2, (int)(s1_pre2 & 31), c.V0, v0_pre11);
                                            }
                                            c.V1 = b.ReadU32(c.FP + 0x510u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(3, (c.FP + 0x510), c.V1);
                                            }
                                            uint s3_pre = c.S3;
                                            uint v0_pre12 = c.V0;
                                            c.S3 = s3_pre | v0_pre12;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Bitwise(19, 19, 2, c.S3, s3_pre, v0_pre12);
                                            }
                                            uint a0_pre2 = c.A0;
                                            uint v1_pre8 = c.V1;
                                            c.V1 = a0_pre2 + v1_pre8;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(3, 4, 3, c.V1, a0_pre2, v1_pre8);
                                            }
                                            // The entry's halfword at +0 is cleared, and +2 is
                                            // cleared just below.
                                            b.WriteU16(c.V1 + 0x0u, (ushort)0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sh(0, c.V1 + 0x0, 0u);
                                            }
                                            c.V0 = b.ReadU32(c.FP + 0x510u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lw(2, (c.FP + 0x510), c.V0);
                                            }
                                            uint a0_pre3 = c.A0;
                                            uint v0_pre13 = c.V0;
                                            // A0 becomes the absolute entry address so the +2
                                            // write can be made either inside the loop or after it
                                            // exits.
                                            c.A0 = a0_pre3 + v0_pre13;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(4, 4, 2, c.A0, a0_pre3, v0_pre13);
                                            }
                                            // Leaves once S2 has dropped to 0 or below: a starting
                                            // count of 1 gives one pass, 2 gives two, and 0 still
                                            // gives one pass and ends at -1. Since S2 is at most 1
                                            // on the last pass, that pass always uses the current
                                            // channel and S0 ends on the current record.
                                            if ((int)c.S2 <= 0)
                                            {
                                                break;
                                            }
                                            // Written here when another pass follows, and once
                                            // after the loop for the last pass, so every released
                                            // entry has its +2 halfword cleared.
                                            b.WriteU16(c.A0 + 0x2u, (ushort)0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sh(0, c.A0 + 0x2, 0u);
                                            }
                                        }
                                        b.WriteU16(c.A0 + 0x2u, (ushort)0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(0, c.A0 + 0x2, 0u);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Marks the record while its entry halfword at +0xC is nonzero, which
                            // arms the release path for the pass on which the halfword reads zero;
                            // nothing here clears it again.
                            b.WriteU8(c.S0 + 0x26u, (byte)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0 + 0x26, c.V0);
                            }
                        }
                        // A nonzero +0x28 byte requests a one-time recompute of the entry's +4
                        // halfword from the record's +0x8 word; the flag is cleared afterwards, so
                        // the recompute happens once per request.
                        c.V0 = b.ReadU8(c.S0 + 0x28u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x4A4D0000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, c.V1);
                            }
                        }
                        else
                        {
                            c.V1 = 0x4A4D0000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            c.V0 = b.ReadU32(c.S0 + 0x8u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, (c.S0 + 0x8), c.V0);
                            }
                            uint v1_hi = c.V1;
                            // Completes the 32-bit constant 0x4A4DC96F in V1 (upper half from the
                            // load above, lower half 0xC96F here).
                            c.V1 = c.V1 | 0xC96F;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Ori(3, 3, 51567, c.V1, v1_hi);
                            }
                            uint v0_copy = c.V0;
                            uint v1_copy = c.V1;
                            // The full unsigned 64-bit product is formed and split into LO and HI;
                            // only HI, the upper 32 bits, is used below.
                            ulong acc_value = (ulong)v0_copy * v1_copy;
                            c.LO = (uint)acc_value;
                            c.HI = (uint)(acc_value >> 32);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mult(2, 3, c.HI, c.LO, v0_copy, v1_copy, false);
                            }
                            c.A1 = c.HI;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mfhi(5, c.A1, c.HI);
                            }
                            uint a1_pre7 = c.A1;
                            // entry+4 = HI >> 7. For example, a +0x8 word of 0x10000 gives a
                            // product of 0x4A4DC96F0000, HI = 0x4A4D (19021), and 19021 >> 7 =
                            // 148.
                            c.V0 = c.A1 >> 7;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Srl(2, 5, 7, c.V0, a1_pre7);
                            }
                            // Only the low 16 bits of the result are stored.
                            b.WriteU16(c.S4 + 0x4u, (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, (c.S4 + 0x4), c.V0);
                            }
                            b.WriteU8(c.S0 + 0x28u, (byte)0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0 + 0x28, 0);
                            }
                        }
                        // While the signed +0x10 word is above zero it counts down by the +0x8
                        // step each pass and +0xC is left alone; for example 50 with a step of 20
                        // gives 30, 10 and then -10, and from then on the other branch runs.
                        c.V0 = b.ReadU32(c.S0 + 0x10u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, (c.S0 + 0x10), c.V0);
                        }
                        if ((int)c.V0 > 0)
                        {
                            c.V0 = b.ReadU32(c.S0 + 0x10u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, (c.S0 + 0x10), c.V0);
                            }
                            c.V1 = b.ReadU32(c.S0 + 0x8u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, (c.S0 + 0x8), c.V1);
                            }
                            uint v0_pre14 = c.V0;
                            uint v1_pre9 = c.V1;
                            c.V0 = v0_pre14 - v1_pre9;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 2, 3, c.V0, v0_pre14, v1_pre9);
                            }
                            b.WriteU32(c.S0 + 0x10u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, (c.S0 + 0x10), c.V0);
                            }
                        }
                        else
                        {
                            // Once the countdown is spent, +0xC is advanced by the same +0x8 step
                            // on each pass.
                            c.V0 = b.ReadU32(c.S0 + 0xCu);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, (c.S0 + 0xC), c.V0);
                            }
                            c.V1 = b.ReadU32(c.S0 + 0x8u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, (c.S0 + 0x8), c.V1);
                            }
                            uint v0_pre15 = c.V0;
                            uint v1_pre10 = c.V1;
                            c.V0 = v0_pre15 + v1_pre10;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 2, 3, c.V0, v0_pre15, v1_pre10);
                            }
                            b.WriteU32(c.S0 + 0xCu, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, (c.S0 + 0xC), c.V0);
                            }
                            c.V0 = b.ReadU32(c.S0 + 0xCu);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, (c.S0 + 0xC), c.V0);
                            }
                            c.V1 = b.ReadU32(c.S0 + 0x14u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, (c.S0 + 0x14), c.V1);
                            }
                            uint v0_cmp = c.V0;
                            uint v1_cmp = c.V1;
                            // The comparison is unsigned, so a +0xC value that has wrapped past
                            // 0xFFFFFFFF reads as small and does not count as reaching the +0x14
                            // limit.
                            c.V0 = (v0_cmp < v1_cmp) ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltu(2, 2, 3, c.V0, v0_cmp, v1_cmp);
                            }
                            // At or above the limit, the 0x80 bit of +0x27 chooses what happens:
                            // clear subtracts the limit (wrap) and set pins +0xC to the limit
                            // (clamp).
                            if (c.V0 == 0)
                            {
                                c.V0 = b.ReadU8(c.S0 + 0x27u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                uint v0_pre16 = c.V0;
                                c.V0 = c.V0 << 24;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 24, c.V0, v0_pre16);
                                }
                                if ((int)c.V0 >= 0)
                                {
                                    c.V0 = b.ReadU32(c.S0 + 0xCu);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, (c.S0 + 0xC), c.V0);
                                    }
                                    c.V1 = b.ReadU32(c.S0 + 0x14u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(3, (c.S0 + 0x14), c.V1);
                                    }
                                    uint v0_pre17 = c.V0;
                                    uint v1_pre11 = c.V1;
                                    // Wrap case: with +0xC at 90, a step of 20 and a limit of 100,
                                    // the sum 110 reaches the limit and becomes 10.
                                    c.V0 = v0_pre17 - v1_pre11;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, v0_pre17, v1_pre11);
                                    }
                                    b.WriteU32(c.S0 + 0xCu, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, (c.S0 + 0xC), c.V0);
                                    }
                                }
                                else
                                {
                                    // Clamp case: the same numbers leave +0xC at exactly 100.
                                    c.V0 = b.ReadU32(c.S0 + 0x14u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, (c.S0 + 0x14), c.V0);
                                    }
                                    b.WriteU32(c.S0 + 0xCu, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, (c.S0 + 0xC), c.V0);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        c.V1 = b.ReadU8(c.S0 + 0x1Du);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        c.V0 = 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // State 3 never releases through iSNDfreechan; it either marks the channel
                        // in the stack mask or resets the record and entry in place.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = b.ReadU16(c.S4 + 0xCu);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, (c.S4 + 0xC), c.V0);
                            }
                            // While the entry halfword is nonzero, the channel's bit goes into the
                            // stack word at SP+0x10, which is later passed to func_800FFB14.
                            if (c.V0 != 0)
                            {
                                c.V0 = 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // The mask is read, updated and written back to memory because no
                                // call preserves A1; duplicate channel indices simply set the same
                                // bit again.
                                c.A1 = b.ReadU32(c.SP + 0x10u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(5, (c.SP + 0x10), c.A1);
                                }
                                uint s5_pre2 = c.S5;
                                uint v0_pre20 = c.V0;
                                c.V0 = v0_pre20 << (int)(s5_pre2 & 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, (int)(s5_pre2 & 31), c.V0, v0_pre20);
                                }
                                uint a1_pre8 = c.A1;
                                uint v0_pre21 = c.V0;
                                c.A1 = a1_pre8 | v0_pre21;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(5, 5, 2, c.A1, a1_pre8, v0_pre21);
                                }
                                b.WriteU32(c.SP + 0x10u, c.A1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(5, (c.SP + 0x10), c.A1);
                                }
                            }
                            else
                            {
                                // When the halfword is zero, the channel's bit goes into S3, its
                                // state is cleared, and its entry gets the same values the release
                                // loop writes (+6 = 0x200, +0 = 0, +2 = 0), without calling
                                // iSNDfreechan.
                                c.V0 = 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                uint s5_shift = c.S5;
                                uint v0_pre18 = c.V0;
                                c.V0 = v0_pre18 << (int)(s5_shift & 31);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, (int)(s5_shift & 31), c.V0, v0_pre18);
                                }
                                uint s3_pre = c.S3;
                                uint v0_pre19 = c.V0;
                                c.S3 = s3_pre | v0_pre19;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(19, 19, 2, c.S3, s3_pre, v0_pre19);
                                }
                                c.V0 = 0x200;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                b.WriteU8(c.S0 + 0x1Du, (byte)0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S0 + 0x1D, 0);
                                }
                                b.WriteU16(c.S4 + 0x6u, (ushort)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, (c.S4 + 0x6), c.V0);
                                }
                                b.WriteU16(c.S4 + 0x0u, (ushort)0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(0, c.S4 + 0x0, 0u);
                                }
                                b.WriteU16(c.S4 + 0x2u, (ushort)0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(0, c.S4 + 0x2, 0u);
                                }
                            }
                        }
                    }
                    // Start check: the record needs its +0x1C byte equal to 1 and its +0x1D state
                    // equal to 0, which also holds for a channel released earlier in this same
                    // pass only if something set +0x1C again.
                    c.V1 = b.ReadU8(c.S0 + 0x1Cu);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint v1_pre12 = c.V1;
                    uint v0_pre22 = c.V0;
                    if (v1_pre12 != v0_pre22)
                    {
                        // Every path through this tail leaves V0 = 0x80150000, which the count
                        // re-read at the bottom of the pass needs as its base.
                        c.V0 = 0x80150000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 0x80150000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = b.ReadU8(c.S0 + 0x1Du);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80150000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 0x80150000;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            c.V0 = b.ReadU8(c.S0 + 0x1Fu);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            uint v0_pre23 = c.V0;
                            // A +0x1F value below 2 starts the voice directly; 2 or more first
                            // checks the linked channel named by +0x20.
                            c.V0 = (v0_pre23 < 2) ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, v0_pre23);
                            }
                            // startVoice is cleared only when the linked channel is found still
                            // active.
                            bool startVoice = true;
                            if (c.V0 == 0)
                            {
                                c.V0 = b.ReadU8(c.S0 + 0x20u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                uint v0_pre24 = c.V0;
                                c.V0 = c.V0 << 24;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 2, 24, c.V0, v0_pre24);
                                }
                                uint v0_pre25 = c.V0;
                                // Sign-extends the linked index exactly as the release loop does,
                                // then turns it into index*44 by the same shift, add and subtract
                                // steps.
                                c.V0 = (uint)((int)c.V0 >> 24);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 2, 24, c.V0, v0_pre25);
                                }
                                uint v0_pre26 = c.V0;
                                c.V1 = c.V0 << 1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 2, 1, c.V1, v0_pre26);
                                }
                                uint v1_pre13 = c.V1;
                                uint v0_pre27 = c.V0;
                                c.V1 = v1_pre13 + v0_pre27;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 2, c.V1, v1_pre13, v0_pre27);
                                }
                                uint v1_pre14 = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 3, 2, c.V1, v1_pre14);
                                }
                                uint v1_pre15 = c.V1;
                                uint v0_pre28 = c.V0;
                                c.V1 = v1_pre15 - v0_pre28;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(3, 3, 2, c.V1, v1_pre15, v0_pre28);
                                }
                                uint v1_pre16 = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(3, 3, 2, c.V1, v1_pre16);
                                }
                                uint v1_pre17 = c.V1;
                                uint s8v_pre = c.FP;
                                // Adding FP (0x80148C54) and then reading at +0xF5 lands on
                                // 0x80148D49 + index*44, which is the linked record's +0x1D state
                                // byte (0x80148D2C + 0x1D).
                                c.V1 = v1_pre17 + s8v_pre;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 30, c.V1, v1_pre17, s8v_pre);
                                }
                                c.V0 = b.ReadU8(c.V1 + 0xF5u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                // A linked channel whose state is nonzero blocks the start; the
                                // check repeats on later passes while the +0x1C flag stays 1.
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x80150000;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    startVoice = false;
                                }
                                else
                                {
                                    c.V0 = 0x80150000;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                            }
                            if (startVoice)
                            {
                                // iSNDstartvoice receives the channel index in A0.
                                c.A0 = c.S5;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 21, c.A0);
                                }
                                c.RA = 0x801007c8;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                iSNDstartvoice(c, m);
                                uint s3_pre = c.S3;
                                uint v0_pre29 = c.V0;
                                // Whatever iSNDstartvoice returns in V0 is OR'ed into S3, so a
                                // zero return adds no bits.
                                c.S3 = s3_pre | v0_pre29;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Bitwise(19, 19, 2, c.S3, s3_pre, v0_pre29);
                                }
                                c.V0 = 0x80150000;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                            }
                        }
                    }
                    // The count is re-read here on every pass, so a change made by one of the
                    // called routines moves the loop bound.
                    c.V0 = b.ReadU8(c.V0 - 0x7453u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    uint s5_pre3 = c.S5;
                    c.S5 = c.S5 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(21, 21, unchecked((short)1), c.S5, s5_pre3);
                    }
                    uint s5_lo = c.S5;
                    uint v0_lo2 = c.V0;
                    // The signed compare ends the loop once S5 reaches the count; the count is at
                    // most 255, so S5 stays small and positive.
                    c.V0 = ((int)s5_lo < (int)v0_lo2) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 21, 2, c.V0, s5_lo, v0_lo2);
                    }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    uint s7_pre2 = c.S7;
                    // Keeps S7 = S5*44 for the next pass.
                    c.S7 = c.S7 + 0x2C;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(23, 23, unchecked((short)44), c.S7, s7_pre2);
                    }
                }
                uint s7_pre3 = c.S7;
                c.S7 = c.S7 + 0x2C;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(23, 23, unchecked((short)44), c.S7, s7_pre3);
                }
            }
            // Bits from state-3 channels whose entry halfword was nonzero; the call is skipped
            // when none were set.
            c.A1 = b.ReadU32(c.SP + 0x10u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, (c.SP + 0x10), c.A1);
            }
            if (c.A1 != 0)
            {
                c.A0 = c.A1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 5, c.A0);
                }
                // RA holds the guest return address for the call, and A0 holds the mask.
                c.RA = 0x801007fc;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800FFB14(c, m);
            }
            // S3 holds bits from released channels, reset state-3 channels and iSNDstartvoice
            // results; it is passed after the stack mask and skipped when zero.
            if (c.S3 != 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 19, c.A0);
                }
                c.RA = 0x8010080c;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800FFAEC(c, m);
            }
            // The saved registers are reloaded from the same frame slots used at entry, so the
            // caller gets back its RA, FP and S0-S7.
            c.RA = b.ReadU32(c.SP + 0x3cu);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (c.SP + 0x3c), c.RA);
            }
            c.FP = b.ReadU32(c.SP + 0x38u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(30, (c.SP + 0x38), c.FP);
            }
            c.S7 = b.ReadU32(c.SP + 0x34u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(23, (c.SP + 0x34), c.S7);
            }
            c.S6 = b.ReadU32(c.SP + 0x30u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, (c.SP + 0x30), c.S6);
            }
            c.S5 = b.ReadU32(c.SP + 0x2cu);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, (c.SP + 0x2c), c.S5);
            }
            c.S4 = b.ReadU32(c.SP + 0x28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, (c.SP + 0x28), c.S4);
            }
            c.S3 = b.ReadU32(c.SP + 0x24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, (c.SP + 0x24), c.S3);
            }
            c.S2 = b.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, (c.SP + 0x20), c.S2);
            }
            c.S1 = b.ReadU32(c.SP + 0x1cu);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (c.SP + 0x1c), c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (c.SP + 0x18), c.S0);
            }
            uint epc = c.SP;
            // Releasing the 0x40-byte frame leaves SP exactly as it was on entry.
            c.SP = c.SP + 0x40;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, epc);
            }
        }
    }
}
