/*
 * Runs a group of MIPS routines against a CpuContext register file and PSMemory. When
 * Pgxp.CpuTracking is on, each operation is followed by a matching PgxpCpu call that passes
 * register numbers, so the precision tracker sees the same data flow. func_801076FC_Orig splits a
 * byte count into chunks of at most 32768 and calls _SN_write once per chunk. It adds the returned
 * counts into V0 and stops early on a short write or a -1 result. Three small stubs load T2 and T1
 * and hand control to Dispatcher.Call, and _dbl_shift_Orig shifts a 64-bit value held as two words
 * left or right by one bit per loop pass. Each public wrapper runs the hook in its __HookSlots
 * entry instead of the original when one is installed, and every loop pass calls Interrupts.Poll.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801076FC_Orig(CpuContext c, IMemory m)
        {
            // The word read and write helpers live on PSMemory, so an IMemory of any other type
            // makes this cast throw InvalidCastException.
            PSMemory b = (PSMemory)m;
            uint oldSp;
            uint lhs;
            uint rhs;
            uint zero;
            // This flag is set only when _SN_write returns -1. It stops the epilogue from
            // replacing that -1 in V0 with the running total.
            bool writeFailed = false;

            oldSp = c.SP;
            // Reserves a 48-byte frame. Offsets 16 through 40 hold S0 to S6 and offset 44 holds
            // RA; the epilogue reloads them all from these slots before giving the frame back.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, oldSp);
            b.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            // A0 is copied to S4 and A1 to S3 so both values outlive the _SN_write calls. S3 is
            // later advanced past each chunk that gets written.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            b.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 tracks how many bytes are still to write, and S2 holds the running total that
            // ends up in V0.
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            b.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            b.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            b.WriteU32(c.SP + 40u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
            b.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            // With a count of 0 the loop is skipped and the function returns 0 from S2. S1 is
            // saved on both paths because it is restored unconditionally in the epilogue.
            if (c.S0 == 0u)
            {
                b.WriteU32(c.SP + 20u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            else
            {
                b.WriteU32(c.SP + 20u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                zero = 0u;
                // S6 is the chunk limit of 32768. S5 is the -1 value that each _SN_write result is
                // compared against.
                c.S6 = 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(22, 0, 32768, c.S6, zero);
                c.S5 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                lhs = c.S6;
                rhs = c.S0;
                // V0 becomes 1 when more than 32768 bytes remain. The top of the loop uses it to
                // pick the chunk size.
                c.V0 = (uint)(lhs < rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 22, 16, c.V0, lhs, rhs);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The chunk size S1 is min(remaining, 32768). For example, a count of 73728
                    // gives chunks of 32768, 32768 and 8192. S0 then reaches 0 and 73728 is
                    // returned if every write was full.
                    if (c.V0 == 0u)
                    {
                        c.S1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                    }
                    else
                    {
                        c.S1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                        zero = 0u;
                        c.S1 = 32768u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 0, 32768, c.S1, zero);
                    }
                    // The arguments to _SN_write are 0 in A0, the first caller argument in A1, the
                    // chunk size in A2 and the current position from the second caller argument in
                    // A3. RA is set to a fixed return address for the emulated callee.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                    c.A3 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
                    c.RA = 2148562784u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    _SN_write(c, m);
                    // A -1 result ends the loop at once. V0 is forced to -1 and writeFailed keeps
                    // it as the return value. S2 is reloaded from the frame afterward, so the sum
                    // computed here is not returned.
                    if (c.V0 == c.S5)
                    {
                        lhs = c.S2;
                        rhs = c.V0;
                        c.S2 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, lhs, rhs);
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        writeFailed = true;
                        break;
                    }
                    else
                    {
                        lhs = c.S2;
                        rhs = c.V0;
                        c.S2 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 2, c.S2, lhs, rhs);
                    }
                    // After a successful write, the position moves forward and the remaining count
                    // drops by the number of bytes the call reports.
                    lhs = c.S3;
                    rhs = c.V0;
                    c.S3 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, lhs, rhs);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.S0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.S1;
                    // This is a signed compare. A result smaller than the requested chunk ends the
                    // loop, and the partial total in S2 is returned.
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 17, c.V0, lhs, rhs);
                    if (c.V0 != 0u) break;
                    // When nothing is left the loop ends. Otherwise V0 is recomputed so the next
                    // pass picks a full or final chunk.
                    if (c.S0 == 0u)
                    {
                        lhs = c.S6;
                        rhs = c.S0;
                        c.V0 = (uint)(lhs < rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 22, 16, c.V0, lhs, rhs);
                        break;
                    }
                    lhs = c.S6;
                    rhs = c.S0;
                    c.V0 = (uint)(lhs < rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 22, 16, c.V0, lhs, rhs);
                }
            }

            // Both a normal finish and a short-write exit return the total number of bytes
            // written.
            if (!writeFailed)
            {
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            }

            // Reloads the callee-saved registers and RA from the offsets the prologue used, then
            // releases the 48-byte frame.
            c.RA = (uint)b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            c.S6 = (uint)b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
            c.S5 = (uint)b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            c.S4 = (uint)b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = (uint)b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = (uint)b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = (uint)b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = (uint)b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            oldSp = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, oldSp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801077BC_Orig(CpuContext c, IMemory m)
        {
            // Puts 176 in T2 and 12 in T1, then transfers control to the address in T2 through
            // Dispatcher.Call. A0 to A3 pass through untouched, and T1 stays set for the code at
            // that address.
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x0000099f)]
        public static void func_801077BC(CpuContext c, IMemory m)
        {
            // If slot 0x99f holds a hook, it replaces the original completely. The original runs
            // only when the slot is empty.
            Action<CpuContext, IMemory> h = __HookSlots[0x0000099f];
            if (h != null) { h(c, m); return; }
            func_801077BC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801077CC_Orig(CpuContext c, IMemory m)
        {
            // Same shape as func_801077BC_Orig, except that T1 is 8.
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x000009a0)]
        public static void func_801077CC(CpuContext c, IMemory m)
        {
            // If slot 0x9a0 holds a hook, it runs instead of func_801077CC_Orig.
            Action<CpuContext, IMemory> h = __HookSlots[0x000009a0];
            if (h != null) { h(c, m); return; }
            func_801077CC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801077DC_Orig(CpuContext c, IMemory m)
        {
            // Same shape as func_801077BC_Orig, except that T1 is 13.
            c.T2 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x000009a1)]
        public static void func_801077DC(CpuContext c, IMemory m)
        {
            // If slot 0x9a1 holds a hook, it runs instead of func_801077DC_Orig.
            Action<CpuContext, IMemory> h = __HookSlots[0x000009a1];
            if (h != null) { h(c, m); return; }
            func_801077DC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _dbl_shift_Orig(CpuContext c, IMemory m)
        {
            // The stack slot reads and writes below need PSMemory, so any other IMemory makes this
            // cast throw.
            PSMemory b = (PSMemory)m;
            int count;
            uint prev;
            uint lhs;
            uint rhs;

            // A2 and A3 are stored in their home slots at SP+8 and SP+12 in the caller's frame,
            // and together they form the 64-bit value. SP+8 holds the low word and SP+12 the high
            // word, and all shifting is done in place on these two slots.
            b.WriteU32(c.SP + 8u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 8u, c.A2);
            // The shift count is the fifth argument, read from the caller's stack at SP+16. A2
            // must be saved first because this load overwrites it.
            c.A2 = (uint)b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 16u, c.A2);
            // T0 keeps the destination pointer because A0 is reused below as the loop counter.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            // A nonzero A1 selects an arithmetic right shift. Zero selects a left shift.
            if (c.A1 != 0u)
            {
                b.WriteU32(c.SP + 12u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12u, c.A3);
                count = (int)c.A2;
                // A count of 0, or any count that is negative as a signed int, skips the loop, so
                // the value is stored unchanged.
                if (count <= 0)
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }
                else
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    // A3 is reloaded with the top-bit mask 0x80000000. Its earlier value is
                    // already saved at SP+12.
                    c.A3 = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = b.ReadU32(c.SP + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 8u, c.V0);
                        c.A1 = b.ReadU32(c.SP + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 12u, c.A1);
                        prev = c.V0;
                        // The low word shifts right logically, and a 1 in the high word's bottom
                        // bit moves into the low word's top bit. For example, low 0x00000003 and
                        // high 0x00000001 shifted once give low 0x80000001 and high 0.
                        c.V1 = c.V0 >> 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 1, c.V1, prev);
                        prev = c.A1;
                        c.V0 = c.A1 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 1, c.V0, prev);
                        if (c.V0 == 0u)
                        {
                            b.WriteU32(c.SP + 8u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 8u, c.V1);
                        }
                        else
                        {
                            b.WriteU32(c.SP + 8u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 8u, c.V1);
                            lhs = c.V1;
                            rhs = c.A3;
                            c.V0 = lhs | rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 7, c.V0, lhs, rhs);
                            b.WriteU32(c.SP + 8u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 8u, c.V0);
                        }
                        prev = c.A1;
                        // The high word shifts arithmetically, so its sign bit is copied in. For
                        // example, 0x80000000 becomes 0xC0000000, and repeated shifts of a
                        // negative value fill it with ones.
                        c.V0 = (uint)((int)c.A1 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 1, c.V0, prev);
                        b.WriteU32(c.SP + 12u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 12u, c.V0);
                        prev = c.A0;
                        // A0 counts up to the signed count in A2 and each pass moves one bit, so a
                        // count of 40 takes 40 passes with an interrupt poll in each.
                        c.A0 = c.A0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                        lhs = c.A0;
                        rhs = c.A2;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, lhs, rhs);
                    } while (c.V0 != 0u);
                }
            }
            else
            {
                b.WriteU32(c.SP + 12u, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 12u, c.A3);
                count = (int)c.A2;
                if (count <= 0)
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }
                else
                {
                    // The left-shift path reuses the same counter and the same 0x80000000 mask,
                    // this time to test the low word's top bit.
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.A3 = 2147483648u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)b.ReadU32(c.SP + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 12u, c.V0);
                        c.A1 = (uint)b.ReadU32(c.SP + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 8u, c.A1);
                        prev = c.V0;
                        // The high word shifts left, and the low word's top bit becomes the high
                        // word's bit 0. For example, low 0x80000000 and high 0 shifted once give
                        // low 0 and high 1.
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
                        lhs = c.A1;
                        rhs = c.A3;
                        c.V0 = lhs & rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 7, c.V0, lhs, rhs);
                        if (c.V0 == 0u)
                        {
                            b.WriteU32(c.SP + 12u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 12u, c.V1);
                        }
                        else
                        {
                            b.WriteU32(c.SP + 12u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 12u, c.V1);
                            prev = c.V1;
                            c.V0 = c.V1 | 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 1, c.V0, prev);
                            b.WriteU32(c.SP + 12u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 12u, c.V0);
                        }
                        prev = c.A1;
                        // The low word shifts left, and a zero fills its bottom bit.
                        c.V0 = c.A1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, prev);
                        b.WriteU32(c.SP + 8u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 8u, c.V0);
                        prev = c.A0;
                        c.A0 = c.A0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                        lhs = c.A0;
                        rhs = c.A2;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 6, c.V0, lhs, rhs);
                    } while (c.V0 != 0u);
                }
            }

            // Writes the result to the destination, with the low word at T0 and the high word at
            // T0+4, and returns the destination pointer in V0.
            c.V0 = (uint)b.ReadU32(c.SP + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 8u, c.V0);
            c.V1 = (uint)b.ReadU32(c.SP + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 12u, c.V1);
            b.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
            b.WriteU32(c.T0 + 4u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T0 + 4u, c.V1);
            c.V0 = c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x000009a2)]
        public static void _dbl_shift(CpuContext c, IMemory m)
        {
            // If slot 0x9a2 holds a hook, it runs instead of _dbl_shift_Orig.
            Action<CpuContext, IMemory> h = __HookSlots[0x000009a2];
            if (h != null) { h(c, m); return; }
            _dbl_shift_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0x000009a3)]
        public static void _mainasu(CpuContext c, IMemory m)
        {
            // If slot 0x9a3 holds a hook, it runs instead of _mainasu_Orig.
            Action<CpuContext, IMemory> h = __HookSlots[0x000009a3];
            if (h != null) { h(c, m); return; }
            _mainasu_Orig(c, m);
        }
    }
}
