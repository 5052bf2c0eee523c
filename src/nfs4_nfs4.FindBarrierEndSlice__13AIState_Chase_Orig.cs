/*
 * Picks a wrapped index by scanning outward from a start index. The start is the signed halfword
 * at offset 8 of the record whose address is the first word at c.A0. A short first loop settles a
 * starting lane value S4. A forward scan and then a backward scan each step 4 indices at a time
 * and call AIWorld_CheckForBarrierBetweenLanes__Fiii at every step. Each scan stops when the
 * returned bits and a per-index nibble pair forbid moving on. The result in c.V0 is six past the
 * nearer forward stop, or six before the backward stop, wrapped by a global length.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Context.CpuContext;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// The JIT never inlines this method, so every caller reaches it as a separate static call
        /// that works only through the shared register file c and the guest memory m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FindBarrierEndSlice__13AIState_Chase_Orig(CpuContext c, IMemory m)
        {
            // The memory is read and written through PSMemory. A direct cast throws
            // InvalidCastException if m is some other IMemory.
            var b = (PSMemory)m;
            // The pre-decrement SP is kept only so the Pgxp record of this add gets its source
            // value.
            uint original = c.SP;
            // Reserves a 64-byte frame. SP+24..SP+60 hold saved registers, and SP+16 and SP+20
            // serve as two local words.
            c.SP = c.SP - 64;
            // Each operation is mirrored to PgxpCpu when Pgxp.CpuTracking is on. The integer
            // arguments are register numbers in the standard MIPS numbering, for example 29 for SP
            // and 31 for RA.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, original); }
            // RA, FP and S7 down to S0 are spilled here because the body overwrites all of them.
            // They are reloaded from the same offsets just before the frame is released.
            b.WriteU32(c.SP + 60, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 60, c.RA); }
            b.WriteU32(c.SP + 56, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 56, c.FP); }
            b.WriteU32(c.SP + 52, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 52, c.S7); }
            b.WriteU32(c.SP + 48, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 48, c.S6); }
            b.WriteU32(c.SP + 44, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 44, c.S5); }
            b.WriteU32(c.SP + 40, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 40, c.S4); }
            b.WriteU32(c.SP + 36, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36, c.S3); }
            b.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32, c.S2); }
            b.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28, c.S1); }
            b.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24, c.S0); }
            // Two pointers are taken from the argument: V1 is the word at A0 and V0 the word at
            // A0+72. From here on the original A0 value is gone.
            c.V1 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
            c.V0 = b.ReadU32(c.A0 + 72);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 72, c.V0); }
            // Each pointed-to record supplies the word at offset 1732, and these two values bound
            // the first loop.
            c.A3 = b.ReadU32(c.V1 + 1732);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1 + 1732, c.A3); }
            c.A0 = b.ReadU32(c.V0 + 1732);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 1732, c.A0); }
            // S5 becomes the sign-extended halfword at V1+8. It is the centre index for both scans
            // and keeps its value until the epilogue.
            c.S5 = (uint)(short)b.ReadU16(c.V1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(21, c.V1 + 8, c.S5); }
            uint lhs = c.A0;
            uint rhs = c.A3;
            // All comparisons in this method cast to int, so they are signed. A value such as
            // 4294967295 counts as -1.
            c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 7, c.V0, lhs, rhs); }
            // Orders the two offset-1732 values so that A1 ends up as the smaller and S0 as the
            // larger. Equal values take the else branch and give both the same value. Example:
            // A0=7, A3=3 goes to the else branch, giving A1=3 and S0=7.
            if (c.V0 != 0)
            {
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                c.S0 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 7, c.S0); }
            }
            else
            {
                // The first move is overwritten at once; only the A3 copy counts.
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                c.A1 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 7, c.A1); }
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            }

            // S4 starts at the lower bound. It is later used as the starting S2 for both scans.
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 5, c.S4); }
            uint lhs_3728 = c.S4;
            uint rhs_3728 = c.S0;
            c.V0 = (int)lhs_3728 < (int)rhs_3728 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 20, 16, c.V0, lhs_3728, rhs_3728); }
            // The first loop runs only when lower < upper strictly. With equal bounds S4 stays at
            // that value and no call is made.
            if (c.V0 != 0)
            {
                // T0 = 83 is set on every path. 83 is both the scan limit and the default distance
                // stored for a scan that finds no stop.
                c.T0 = 83;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                while (true)
                {
                    // Interrupts are polled once per pass, at the head of every loop in this
                    // method.
                    Interrupts.Poll(c, m);
                    // Each pass calls AIWorld_CheckForBarrierBetweenLanes__Fiii with A0=S5 and
                    // with A1 and A2 both set to S4. RA receives a fixed return-address value
                    // first.
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
                    c.A2 = c.S4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 20, c.A2); }
                    c.RA = 2147948144;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    AIWorld_CheckForBarrierBetweenLanes__Fiii(c, m);
                    // A non-zero result ends the loop with S4 at the value that produced it.
                    if (c.V0 != 0)
                    {
                        c.T0 = 83;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                        break;
                    }
                    c.T0 = 83;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                    uint in_17 = c.S4;
                    // Otherwise S4 advances by one, and the loop ends when it reaches the upper
                    // bound. Example: bounds 3 and 5 with zero results calls for 3 and 4, then
                    // leaves S4=5.
                    c.S4 = c.S4 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, (short)1, c.S4, in_17); }
                    uint is_3 = c.S4;
                    uint on_4 = c.S0;
                    c.V0 = (int)is_3 < (int)on_4 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 20, 16, c.V0, is_3, on_4); }
                    if (c.V0 == 0)
                    {
                        // A0 is reloaded from S5 on every path so the next call and later code
                        // again see the centre index there.
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                        c.T0 = 83;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                        break;
                    }
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 21, c.A0); }
                }
            }
            else
            {
                c.T0 = 83;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            }

            // T1 copies the 83 as well. Both stack slots start at 83, which the final comparison
            // reads as "no stop found".
            c.T1 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(9, 8, c.T1); }
            // N is the word at a fixed global address. Every index sum below is brought back into
            // range by adding or subtracting N once, so a result lands in range only while the
            // offset is smaller than N.
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = b.ReadU32(c.V1 - 9540);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9540, c.V1); }
            uint op_2504 = c.S5;
            uint op_3738 = c.T0;
            // S7 is the default forward point, S5+83. It stays the forward result if the forward
            // scan never stops early.
            c.S7 = op_2504 + op_3738;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 21, 8, c.S7, op_2504, op_3738); }
            // SP+20 will hold the backward stop distance. It is preset to 83.
            b.WriteU32(c.SP + 20, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 20, c.T0); }
            uint lhs_3761 = c.S7;
            uint rhs_3761 = c.V1;
            c.V0 = (int)lhs_3761 < (int)rhs_3761 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 23, 3, c.V0, lhs_3761, rhs_3761); }
            // Both branches store 83 in SP+16, the forward distance slot. Only when S5+83 >= N is
            // N subtracted. Example: N=100 and S5=40 give 123, which becomes 23.
            if (c.V0 != 0)
            {
                b.WriteU32(c.SP + 16, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 16, c.T1); }
            }
            else
            {
                b.WriteU32(c.SP + 16, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 16, c.T1); }
                uint op_3783 = c.S7;
                uint op_3784 = c.V1;
                c.S7 = op_3783 - (uint)op_3784;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(23, 23, 3, c.S7, op_3783, op_3784); }
            }

            uint op_3790 = c.S5;
            // S6 is the default backward point, S5-83. It is wrapped up by N when negative.
            // Example: N=100 and S5=40 give -43, which becomes 57.
            c.S6 = c.S5 - 83;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 21, unchecked((short)-83), c.S6, op_3790); }
            if ((int)c.S6 >= 0)
            {
                // The forward scan's current lane S2 starts at S4 on both branches.
                c.S2 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 20, c.S2); }
            }
            else
            {
                c.S2 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 20, c.S2); }
                uint op_3811 = c.S6;
                uint op_3812 = c.V1;
                c.S6 = op_3811 + op_3812;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(22, 22, 3, c.S6, op_3811, op_3812); }
            }

            // S3 is the forward offset from S5 and FP holds the constant 6, which is the base of
            // the lower bound computed from each record.
            c.S3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            c.FP = 6;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
            while (true)
            {
                Interrupts.Poll(c, m);
                uint lhs_3819 = c.S3;
                // The loop runs for S3 = 0, 4, …, 80, which is 21 passes at most. It exits with
                // S3=84 if nothing stops it.
                c.V0 = (int)c.S3 < 83 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, (short)83, c.V0, lhs_3819); }
                if (c.V0 == 0)
                {
                    break;
                }
                // For a negative offset the index S5+S3 can only fall below zero, so only the
                // add-N wrap is checked.
                if ((int)c.S3 < 0)
                {
                    uint op_3823 = c.S5;
                    uint op_3824 = c.S3;
                    c.S0 = op_3823 + op_3824;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 21, 19, c.S0, op_3823, op_3824); }
                    if ((int)c.S0 >= 0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 - 9540);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9540, c.V0); }
                        uint op_3857 = c.S0;
                        uint op_3858 = c.V0;
                        c.S0 = op_3857 + op_3858;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, op_3857, op_3858); }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                }
                else
                {
                    // For a non-negative offset S0 = S5+S3 can only overshoot, so N is subtracted
                    // once when S0 >= N. A0 receives the wrapped index.
                    uint op_3828 = c.S5;
                    uint op_3829 = c.S3;
                    c.S0 = op_3828 + op_3829;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 21, 19, c.S0, op_3828, op_3829); }
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V1 = b.ReadU32(c.V1 - 9540);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9540, c.V1); }
                    uint lhs_3831 = c.S0;
                    uint rhs_3831 = c.V1;
                    c.V0 = (int)lhs_3831 < (int)rhs_3831 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 3, c.V0, lhs_3831, rhs_3831); }
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        uint op_3852 = c.S0;
                        uint op_3853 = c.V1;
                        c.S0 = op_3852 - (uint)op_3853;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 3, c.S0, op_3852, op_3853); }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                }

                uint op_3863 = c.S2;
                // The call receives index S0, the lane above (S2+1) in A1 and the lane below
                // (S2-1) in A2. S1 keeps S2-1 for the tests that follow.
                c.A1 = c.S2 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, (short)1, c.A1, op_3863); }
                uint op_3865 = c.S2;
                c.S1 = c.S2 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 18, unchecked((short)-1), c.S1, op_3865); }
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                c.RA = 2147948328;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIWorld_CheckForBarrierBetweenLanes__Fiii(c, m);
                uint op_3875 = c.V0;
                // Three bits of the result are read separately: 4 goes to A0, 2 to V1 and 1 to A1.
                c.A0 = c.V0 & 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 2, (ushort)4, c.A0, op_3875); }
                uint op_3877 = c.V0;
                c.V1 = c.V0 & 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, (ushort)2, c.V1, op_3877); }
                // When bit 2 is set nothing else is tested. Control drops to the offset step at
                // the loop bottom and S2 is unchanged.
                if (c.V1 != 0)
                {
                    uint op_3879 = c.V0;
                    c.A1 = c.V0 & 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)1, c.A1, op_3879); }
                }
                else
                {
                    uint op_3882 = c.V0;
                    c.A1 = c.V0 & 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)1, c.A1, op_3882); }
                    // With bit 4 clear the move down to S2-1 is not tried, and control goes
                    // straight to the bit-1 test. The shifted V1 here is not read again before
                    // being recomputed.
                    if (c.A0 == 0)
                    {
                        uint op_3884 = c.S0;
                        c.V1 = c.S0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, op_3884); }
                    }
                    else
                    {
                        uint op_3889 = c.S0;
                        // The record for index S0 is 32 bytes long. Its address is S0 shifted left
                        // by 5 plus a table base read from another fixed global, and the byte at
                        // offset 29 is used.
                        c.V1 = c.S0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, op_3889); }
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 - 9548);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9548, c.V0); }
                        uint op_3893 = c.V1;
                        uint op_3894 = c.V0;
                        c.V1 = op_3893 + op_3894;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, op_3893, op_3894); }
                        c.V1 = b.ReadU8(c.V1 + 29);
                        // Byte loads are not mirrored; Pgxp is told register 3 no longer holds a
                        // tracked value.
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        uint op_3899 = c.V1;
                        // The high nibble sets a lower bound of 6 - high, taken from FP, and the
                        // low nibble sets an upper bound of low + 7.
                        c.V0 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, op_3899); }
                        uint op_3901 = c.FP;
                        uint op_3902 = c.V0;
                        c.V0 = op_3901 - (uint)op_3902;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 30, 2, c.V0, op_3901, op_3902); }
                        uint lhs_3904 = c.S1;
                        uint rhs_3904 = c.V0;
                        c.V0 = (int)lhs_3904 < (int)rhs_3904 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, lhs_3904, rhs_3904); }
                        // If S2-1 is below the lower bound the move down is refused, and control
                        // falls to the bit-1 test.
                        if (c.V0 != 0)
                        {
                            uint op_3910 = c.V1;
                            c.V0 = c.V1 & 15;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)15, c.V0, op_3910); }
                        }
                        else
                        {
                            uint op_3912 = c.V1;
                            c.V0 = c.V1 & 15;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)15, c.V0, op_3912); }
                            uint op_3913 = c.V0;
                            // If S2-1 is also at most low+7, S2 moves down to S2-1 and the scan
                            // continues at the next offset. Example: byte 37 gives high 2 and low
                            // 5, so the bounds are 4..12, and S2=6 moves to 5.
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)7, c.V0, op_3913); }
                            uint lhs_3915 = c.V0;
                            uint rhs_3915 = c.S1;
                            c.V0 = (int)lhs_3915 < (int)rhs_3915 ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, lhs_3915, rhs_3915); }
                            if (c.V0 == 0)
                            {
                                c.S2 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 17, c.S2); }
                                uint op_3956 = c.S3;
                                c.S3 = c.S3 + 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)4, c.S3, op_3956); }
                                continue;
                            }
                        }
                    }

                    // Reaching this test means the move down was not taken. With bit 1 clear there
                    // is no move up either, and the scan stops at this index.
                    if (c.A1 == 0)
                    {
                        uint op_3919 = c.S0;
                        c.V1 = c.S0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, op_3919); }
                    }
                    else
                    {
                        uint op_3924 = c.S0;
                        c.V1 = c.S0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, op_3924); }
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 - 9548);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9548, c.V0); }
                        uint op_3928 = c.V1;
                        uint op_3929 = c.V0;
                        c.V1 = op_3928 + op_3929;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, op_3928, op_3929); }
                        c.V1 = b.ReadU8(c.V1 + 29);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        uint op_3934 = c.S2;
                        // A1 held bit 1 until here. It is now reused for the candidate lane S2+1,
                        // which is checked against the same two nibble bounds.
                        c.A1 = c.S2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, (short)1, c.A1, op_3934); }
                        uint op_3936 = c.V1;
                        c.V0 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, op_3936); }
                        uint op_3937 = c.FP;
                        uint op_3938 = c.V0;
                        c.V0 = op_3937 - (uint)op_3938;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 30, 2, c.V0, op_3937, op_3938); }
                        uint lhs_3940 = c.A1;
                        uint rhs_3940 = c.V0;
                        c.V0 = (int)lhs_3940 < (int)rhs_3940 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, lhs_3940, rhs_3940); }
                        // If S2+1 is below the lower bound, S2 is left unchanged and the scan
                        // stops.
                        if (c.V0 != 0)
                        {
                            uint op_3946 = c.V1;
                            c.V0 = c.V1 & 15;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)15, c.V0, op_3946); }
                        }
                        else
                        {
                            uint op_3948 = c.V1;
                            c.V0 = c.V1 & 15;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)15, c.V0, op_3948); }
                            uint op_3949 = c.V0;
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)7, c.V0, op_3949); }
                            uint lhs_3951 = c.V0;
                            uint rhs_3951 = c.A1;
                            c.V0 = (int)lhs_3951 < (int)rhs_3951 ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, lhs_3951, rhs_3951); }
                            // If S2+1 lies within both bounds, S2 moves up to it and the scan goes
                            // on.
                            if (c.V0 == 0)
                            {
                                c.S2 = c.A1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
                                uint op_3957 = c.S3;
                                c.S3 = c.S3 + 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)4, c.S3, op_3957); }
                                continue;
                            }
                            else
                            {
                                // If S2+1 is above the upper bound, S2 still takes the value
                                // before the scan stops. S2 is not read again after the stop,
                                // since the backward scan restarts it from S4.
                                c.S2 = c.A1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
                            }
                        }
                    }

                    // On a stop the stopping index replaces the default forward point in S7, and
                    // the offset S3 replaces 83 in SP+16 as the forward distance.
                    c.S7 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 16, c.S7); }
                    b.WriteU32(c.SP + 16, c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 16, c.S3); }
                    break;
                }

                // This is the bit-2 path: advance the offset by 4 and test the same S2 at the next
                // index.
                uint op_3955 = c.S3;
                c.S3 = c.S3 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)4, c.S3, op_3955); }
            }

            // The backward scan starts again from S4, not from wherever the forward scan left S2.
            // S4 is then free to hold the constant 6 that FP held before.
            c.S2 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 20, c.S2); }
            c.S3 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            c.S4 = 6;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
            while (true)
            {
                Interrupts.Poll(c, m);
                uint lhs_3970 = c.S3;
                c.V0 = (int)c.S3 < 83 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, (short)83, c.V0, lhs_3970); }
                if (c.V0 == 0)
                {
                    // On exhaustion V0 gets -S3. That value is not used because every path after
                    // the loop overwrites V0.
                    uint op_3968 = 0;
                    uint op_3969 = c.S3;
                    c.V0 = op_3968 - (uint)op_3969;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 19, c.V0, op_3968, op_3969); }
                    break;
                }
                uint op_3971 = 0;
                uint op_3972 = c.S3;
                // -S3 is negative for every S3 > 0. In that case S0 = S5-S3 can only underflow, so
                // N is added once when S0 < 0.
                c.V0 = op_3971 - (uint)op_3972;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 19, c.V0, op_3971, op_3972); }
                if ((int)c.V0 < 0)
                {
                    uint op_3973 = c.S5;
                    uint op_3974 = c.S3;
                    c.S0 = op_3973 - (uint)op_3974;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 21, 19, c.S0, op_3973, op_3974); }
                    if ((int)c.S0 >= 0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 - 9540);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9540, c.V0); }
                        uint op_3985 = c.S0;
                        uint op_3986 = c.V0;
                        c.S0 = op_3985 + op_3986;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, op_3985, op_3986); }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                }
                else
                {
                    // When S3 is 0, S0 is S5 itself, and only the subtract-N check for S0 >= N
                    // applies.
                    uint op_3976 = c.S5;
                    uint op_3977 = c.S3;
                    c.S0 = op_3976 - (uint)op_3977;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 21, 19, c.S0, op_3976, op_3977); }
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V1 = b.ReadU32(c.V1 - 9540);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 9540, c.V1); }
                    uint lhs_3980 = c.S0;
                    uint rhs_3980 = c.V1;
                    c.V0 = (int)lhs_3980 < (int)rhs_3980 ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 3, c.V0, lhs_3980, rhs_3980); }
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        uint op_3983 = c.S0;
                        uint op_3984 = c.V1;
                        c.S0 = op_3983 - (uint)op_3984;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 3, c.S0, op_3983, op_3984); }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                }

                uint op_3990 = c.S2;
                // The query and bit tests repeat the forward pass exactly, around the backward
                // index. Here the lower bound is 6 - high, taken from S4.
                c.A1 = c.S2 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, (short)1, c.A1, op_3990); }
                uint op_3992 = c.S2;
                c.S1 = c.S2 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 18, unchecked((short)-1), c.S1, op_3992); }
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
                c.RA = 2147948616;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AIWorld_CheckForBarrierBetweenLanes__Fiii(c, m);
                uint op_4000 = c.V0;
                c.A0 = c.V0 & 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 2, (ushort)4, c.A0, op_4000); }
                uint op_4002 = c.V0;
                c.V1 = c.V0 & 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, (ushort)2, c.V1, op_4002); }
                if (c.V1 != 0)
                {
                    uint op_4004 = c.V0;
                    c.A1 = c.V0 & 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)1, c.A1, op_4004); }
                }
                else
                {
                    uint op_4007 = c.V0;
                    c.A1 = c.V0 & 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)1, c.A1, op_4007); }
                    if (c.A0 == 0)
                    {
                        uint op_4009 = c.S0;
                        c.V1 = c.S0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, op_4009); }
                    }
                    else
                    {
                        uint op_4014 = c.S0;
                        c.V1 = c.S0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, op_4014); }
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 - 9548);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9548, c.V0); }
                        uint op_4018 = c.V1;
                        uint op_4019 = c.V0;
                        c.V1 = op_4018 + op_4019;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, op_4018, op_4019); }
                        c.V1 = b.ReadU8(c.V1 + 29);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        uint op_4024 = c.V1;
                        c.V0 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, op_4024); }
                        uint op_4026 = c.S4;
                        uint op_4027 = c.V0;
                        c.V0 = op_4026 - (uint)op_4027;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 2, c.V0, op_4026, op_4027); }
                        uint lhs_4029 = c.S1;
                        uint rhs_4029 = c.V0;
                        c.V0 = (int)lhs_4029 < (int)rhs_4029 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, lhs_4029, rhs_4029); }
                        if (c.V0 != 0)
                        {
                            uint op_4035 = c.V1;
                            c.V0 = c.V1 & 15;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)15, c.V0, op_4035); }
                        }
                        else
                        {
                            uint op_4037 = c.V1;
                            c.V0 = c.V1 & 15;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)15, c.V0, op_4037); }
                            uint op_4038 = c.V0;
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)7, c.V0, op_4038); }
                            uint lhs_4040 = c.V0;
                            uint rhs_4040 = c.S1;
                            c.V0 = (int)lhs_4040 < (int)rhs_4040 ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, lhs_4040, rhs_4040); }
                            if (c.V0 == 0)
                            {
                                c.S2 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 17, c.S2); }
                                uint op_4082 = c.S3;
                                c.S3 = c.S3 + 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)4, c.S3, op_4082); }
                                continue;
                            }
                        }
                    }

                    if (c.A1 == 0)
                    {
                        uint op_4044 = c.S0;
                        c.V1 = c.S0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, op_4044); }
                    }
                    else
                    {
                        uint op_4049 = c.S0;
                        c.V1 = c.S0 << 5;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 5, c.V1, op_4049); }
                        c.V0 = 2148794368;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = b.ReadU32(c.V0 - 9548);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9548, c.V0); }
                        uint op_4053 = c.V1;
                        uint op_4054 = c.V0;
                        c.V1 = op_4053 + op_4054;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, op_4053, op_4054); }
                        c.V1 = b.ReadU8(c.V1 + 29);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        uint op_4059 = c.S2;
                        c.A1 = c.S2 + 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, (short)1, c.A1, op_4059); }
                        uint op_4061 = c.V1;
                        c.V0 = c.V1 >> 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, op_4061); }
                        uint op_4062 = c.S4;
                        uint op_4063 = c.V0;
                        c.V0 = op_4062 - (uint)op_4063;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 2, c.V0, op_4062, op_4063); }
                        uint lhs_4065 = c.A1;
                        uint rhs_4065 = c.V0;
                        c.V0 = (int)lhs_4065 < (int)rhs_4065 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, lhs_4065, rhs_4065); }
                        if (c.V0 != 0)
                        {
                            uint op_4071 = c.V1;
                            c.V0 = c.V1 & 15;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)15, c.V0, op_4071); }
                        }
                        else
                        {
                            uint op_4073 = c.V1;
                            c.V0 = c.V1 & 15;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)15, c.V0, op_4073); }
                            uint op_4074 = c.V0;
                            c.V0 = c.V0 + 7;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)7, c.V0, op_4074); }
                            uint lhs_4076 = c.V0;
                            uint rhs_4076 = c.A1;
                            c.V0 = (int)lhs_4076 < (int)rhs_4076 ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, lhs_4076, rhs_4076); }
                            if (c.V0 == 0)
                            {
                                c.S2 = c.A1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
                                uint op_4083 = c.S3;
                                c.S3 = c.S3 + 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)4, c.S3, op_4083); }
                                continue;
                            }
                            else
                            {
                                c.S2 = c.A1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
                            }
                        }
                    }

                    // On a stop the backward index replaces the default in S6, and its offset goes
                    // to SP+20 as the backward distance.
                    c.S6 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 16, c.S6); }
                    b.WriteU32(c.SP + 20, c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 20, c.S3); }
                    break;
                }

                uint op_4081 = c.S3;
                c.S3 = c.S3 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)4, c.S3, op_4081); }
            }

            // T0 holds the forward distance and T1 the backward distance. Each is 83 when its scan
            // ran out.
            c.T0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 16, c.T0); }
            c.T1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 20, c.T1); }
            uint lhs_4093 = c.T0;
            uint rhs_4093 = c.T1;
            c.V0 = (int)lhs_4093 < (int)rhs_4093 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 8, 9, c.V0, lhs_4093, rhs_4093); }
            // Only a strictly smaller forward distance picks the forward side; a tie picks the
            // backward side. Example: forward stop 8 and backward stop 12 gives the forward side.
            if (c.V0 != 0)
            {
                uint op_4103 = c.S7;
                c.V1 = c.S7 + 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 23, (short)6, c.V1, op_4103); }
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A0 = b.ReadU32(c.A0 - 9540);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 9540, c.A0); }
                uint lhs_4105 = c.V1;
                uint rhs_4105 = c.A0;
                c.V0 = (int)lhs_4105 < (int)rhs_4105 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, lhs_4105, rhs_4105); }
                if (c.V0 == 0)
                {
                    uint op_4109 = c.A0;
                    // The forward result is S7+6, wrapped once. When S7+6 >= N it is computed as
                    // S7-(N-6). Example: N=100 and S7=98 give 98-94=4.
                    c.V0 = c.A0 - 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)-6, c.V0, op_4109); }
                    uint op_4119 = c.S7;
                    uint op_4120 = c.V0;
                    c.V0 = op_4119 - (uint)op_4120;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 23, 2, c.V0, op_4119, op_4120); }
                }
                else
                {
                    uint op_4111 = c.A0;
                    c.V0 = c.A0 - 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)-6, c.V0, op_4111); }
                    // In range: the result is S7+6 as computed into V1.
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                }
            }
            else
            {
                uint op_4097 = c.S7;
                // V1 is computed but not read again; on this side the result is S6-6.
                c.V1 = c.S7 + 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 23, (short)6, c.V1, op_4097); }
                uint op_4124 = c.S6;
                c.V0 = c.S6 - 6;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 22, unchecked((short)-6), c.V0, op_4124); }
                // A negative S6-6 is wrapped by adding N-6 to S6. Example: N=100 and S6=3 give
                // 3+94=97.
                if ((int)c.V0 < 0)
                {
                    c.V0 = 2148794368;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 - 9540);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9540, c.V0); }
                    uint op_4134 = c.V0;
                    c.V0 = c.V0 - 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-6, c.V0, op_4134); }
                    uint op_4136 = c.S6;
                    uint op_4137 = c.V0;
                    c.V0 = op_4136 + op_4137;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 2, c.V0, op_4136, op_4137); }
                }
            }

            // Restores every spilled register from the offsets used at entry. V0 is not touched
            // and carries the result out.
            c.RA = b.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 60, c.RA); }
            c.FP = b.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 56, c.FP); }
            c.S7 = b.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 52, c.S7); }
            c.S6 = b.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 48, c.S6); }
            c.S5 = b.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 44, c.S5); }
            c.S4 = b.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40, c.S4); }
            c.S3 = b.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36, c.S3); }
            c.S2 = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
            c.S1 = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
            c.S0 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
            uint op_4140 = c.SP;
            // Releases the 64-byte frame, so SP is back to its value at entry.
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)64, c.SP, op_4140); }
            return;
        }
    }
}
