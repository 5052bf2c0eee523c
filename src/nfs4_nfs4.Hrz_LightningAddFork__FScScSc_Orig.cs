/*
 * Emulates a guest routine that fills one 6-byte record in a table and, depending on a chosen
 * kind, calls itself to fill more records, so one call can build a branching chain. The three
 * byte-sized arguments arrive in A0, A1 and A2 (param_1, param_2, param_3) and are kept in S4, S2
 * and S0 across the nested calls. Each call takes the table slot given by a byte counter at
 * base+100 and then increments that counter. The kind comes from param_3 and from random: 0 gives
 * kind 3, 1, 2 or a negative value gives a random value mod 3, and 3 or more gives kind 2. Kinds
 * 0, 1 and 3 recurse with param_3+1, and kind 2 never recurses, so the nesting depth is bounded.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Hrz_LightningAddFork__FScScSc_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            var mem = (PSMemory)m;
            uint prev;
            uint lhs;
            uint rhs;
            ulong product;
            // Cleared only on the branches that leave the record's byte at +4 unwritten. The final
            // sign test still runs on those branches.
            bool writeKind = true;

            // Hrz_LightningAddFork__FScScSc ( signed char param_1, signed char param_2, signed char param_3 )
            prev = c.SP;
            // The 40-byte frame holds S0 to S4 at +16 to +32 and RA at +36. Restoring them at the
            // end is what lets a caller trust S0 to S4 after each recursive call.
            c.SP = c.SP - 40u;
            // Every Pgxp line mirrors the operation just done into the PGXP tracker, using the
            // same register numbers, and runs only while CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, prev);
            mem.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            // S4, S2 and S0 keep param_1, param_2 and param_3, because A0 to A2 are overwritten by
            // the table setup and the outgoing call arguments.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            prev = c.A2;
            // Shifting left then arithmetically right by 24 sign-extends the low byte. For
            // example, 0x000000FE becomes -2, so only the char value of param_3 counts.
            c.A2 = c.A2 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 24, c.A2, prev);
            prev = c.A2;
            c.V0 = (uint)((int)c.A2 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 24, c.V0, prev);
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);

            // Picks the kind into A1. Zero gives 3; otherwise the code below gives 2 or a random
            // remainder.
            if (c.V0 == 0u)
            {
                c.A1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                prev = c.V0;
                // The compare is signed, so a negative param_3 also takes the random branch, not
                // only 1 and 2.
                c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)3, c.V0, prev);
                c.A1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                if (c.V0 != 0u)
                {
                    // RA is loaded before each call because the callee stores it in its own frame.
                    c.RA = 2148339552u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    random(c, m);
                    // With V1 from this LUI/ORI pair, the high word of the product shifted right
                    // by one is used as the quotient by 3, and the remainder follows. For random =
                    // 7, HI is 4, the quotient is 2, 2*2+2 = 6, and A1 = 7 - 6 = 1.
                    c.V1 = 2863267840u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    prev = c.V1;
                    c.V1 = c.V1 | 43691u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)43691, c.V1, prev);

                    lhs = c.V0;
                    rhs = c.V1;
                    product = (ulong)lhs * rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, false);

                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    prev = c.A3;
                    c.A0 = c.A3 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 7, 1, c.A0, prev);
                    prev = c.A0;
                    c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.A0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.A1 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 2, 3, c.A1, lhs, rhs);
                }
            }

            // A0 is the table base used by every record address below.
            c.A0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 + 7084u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)7084, c.A0, prev);
            // V1 keeps the counter value from before the increment, so this call fills slot number
            // V1. The stored byte wraps from 255 to 0.
            c.V1 = mem.ReadU8(c.A0 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.S3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            prev = c.V1;
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, prev);
            mem.WriteU8(c.A0 + 100u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 100u, c.V0);
            prev = c.V1;
            // S1 = base + 6 * counter, built as (c*2 + c) << 1. For example, a counter of 5 gives
            // base+30.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.S1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 4, c.S1, lhs, rhs);

            prev = c.S2;
            // Halfword +0 gets the sign-extended param_2 times 15, computed as (x << 4) - x. For
            // example, param_2 = -2 stores -30, which is 0xFFE2.
            c.V1 = c.S2 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 24, c.V1, prev);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, prev);
            prev = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);

            prev = c.S0;
            // The same times-15 scaling is applied to param_3 for halfword +2. Its computation is
            // interleaved with the store of halfword +0.
            c.V1 = c.S0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 24, c.V1, prev);
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, prev);
            mem.WriteU16(c.S1, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1, c.V0);
            prev = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);

            prev = c.A1;
            // Only the low byte of the kind is compared. S3 was set to 1 above so it can serve as
            // the comparison value.
            c.V1 = c.A1 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, (ushort)255, c.V1, prev);

            mem.WriteU16(c.S1 + 2u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2u, c.V0);

            // Kind 1 makes two recursive calls that differ in direction: (-1, param_2-1,
            // param_3+1) and then (1, param_2+1, param_3+1). This record's byte becomes 6.
            if (c.V1 == c.S3)
            {
                // The all-ones value acts as -1 when added to param_2 and is also left in A0 as
                // the first argument of the first call.
                c.A0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                lhs = c.S2;
                rhs = c.A0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 4, c.A1, lhs, rhs);
                prev = c.A1;
                c.A1 = c.A1 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 24, c.A1, prev);
                prev = c.A1;
                c.A1 = (uint)((int)c.A1 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 24, c.A1, prev);
                prev = c.S0;
                // S0 itself is advanced to param_3+1, so that value survives the first call and is
                // reused by the second.
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                prev = c.S0;
                c.S0 = c.S0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 24, c.S0, prev);
                prev = c.S0;
                c.S0 = (uint)((int)c.S0 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 24, c.S0, prev);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 2148339820u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The callee restores S0 to S4 before returning, so S1 still points at this call's
                // record after both nested calls.
                Hrz_LightningAddFork__FScScSc(c, m);

                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                lhs = c.S2;
                rhs = c.A0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 4, c.A1, lhs, rhs);
                prev = c.A1;
                c.A1 = c.A1 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 24, c.A1, prev);
                prev = c.A1;
                c.A1 = (uint)((int)c.A1 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 24, c.A1, prev);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 2148339844u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Hrz_LightningAddFork__FScScSc(c, m);

                c.V0 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                prev = c.V1;
                // The masked kind lies in 0 to 255 and 1 was handled above, so passing this test
                // means kind 0.
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, prev);
                if (c.V0 != 0u)
                {
                    if (c.V1 == 0u)
                    {
                        // Kind 0 recurses once with (param_1, param_2+param_1, param_3+1), each
                        // value sign-extended. It then stores 2 or 3 depending on the low bit of
                        // random.
                        prev = c.S4;
                        c.A0 = c.S4 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 20, 24, c.A0, prev);
                        prev = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, prev);
                        lhs = c.S2;
                        rhs = c.S4;
                        c.A1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 20, c.A1, lhs, rhs);
                        prev = c.A1;
                        c.A1 = c.A1 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 24, c.A1, prev);
                        prev = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 24, c.A1, prev);
                        prev = c.S0;
                        c.A2 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, (short)1, c.A2, prev);
                        prev = c.A2;
                        c.A2 = c.A2 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 24, c.A2, prev);
                        prev = c.A2;
                        c.A2 = (uint)((int)c.A2 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 24, c.A2, prev);
                        c.RA = 2148339764u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hrz_LightningAddFork__FScScSc(c, m);
                        c.RA = 2148339772u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        random(c, m);
                        prev = c.V0;
                        c.V0 = c.V0 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.V0 + 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, prev);
                    }
                    else
                    {
                        prev = c.S4;
                        c.A0 = c.S4 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 20, 24, c.A0, prev);
                        prev = c.S4;
                        c.V0 = c.S4 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 24, c.V0, prev);
                        writeKind = false;
                    }
                }
                else
                {
                    // Kind 2 makes no nested call and stores 4 or 5, taken from the low bit of
                    // random.
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.RA = 2148339860u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        random(c, m);
                        prev = c.V0;
                        c.V0 = c.V0 & 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
                        prev = c.V0;
                        c.V0 = c.V0 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, prev);
                    }
                    else
                    {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Kind 3 first picks a random direction, recurses once along it, and
                        // stores a random 0 or 1.
                        if (c.V1 == c.V0)
                        {
                            prev = c.S4;
                            c.V0 = c.S4 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 24, c.V0, prev);

                            c.RA = 2148339880u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            random(c, m);
                            prev = c.V0;
                            c.V0 = c.V0 & 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
                            prev = c.V0;
                            // The direction is 1 - 2*(random & 1), which is 1 for an even value
                            // and 0xFFFFFFFF (-1) for an odd one.
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                            lhs = c.S3;
                            rhs = c.V0;
                            c.V0 = lhs - rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 19, 2, c.V0, lhs, rhs);
                            // Overwriting S4 means the final sign test uses this random direction,
                            // not param_1. The nested call restores S4 to this value, not to
                            // param_1.
                            c.S4 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                            prev = c.V0;
                            c.A0 = c.V0 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 24, c.A0, prev);
                            prev = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, prev);
                            // The nested call gets (direction, param_2+direction, param_3+1), each
                            // sign-extended to a char.
                            lhs = c.S2;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                            prev = c.V0;
                            c.V0 = c.V0 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, prev);
                            prev = c.V0;
                            c.A1 = (uint)((int)c.V0 >> 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 24, c.A1, prev);
                            prev = c.S0;
                            c.A2 = c.S0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, (short)1, c.A2, prev);
                            prev = c.A2;
                            c.A2 = c.A2 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 24, c.A2, prev);
                            prev = c.A2;
                            c.A2 = (uint)((int)c.A2 >> 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 24, c.A2, prev);
                            c.RA = 2148339932u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Hrz_LightningAddFork__FScScSc(c, m);
                            c.RA = 2148339940u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            random(c, m);
                            prev = c.V0;
                            // The low bit of a second random call becomes the record's byte.
                            c.V0 = c.V0 & 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
                        }
                        else
                        {
                            prev = c.S4;
                            c.V0 = c.S4 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 24, c.V0, prev);
                            writeKind = false;
                        }
                    }
                }
            }

            if (writeKind)
            {
                // Stores the value chosen by the kind branch into byte +4. The next shift puts the
                // low byte of S4 at the top of V0, so its sign decides the test below.
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, c.V0);
                prev = c.S4;
                c.V0 = c.S4 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 24, c.V0, prev);
            }

            // A negative top byte adds 8 to byte +4 by reading it back. For example, kind 2 with
            // an odd random value and param_1 = -3 gives 5 + 8 = 13. The byte store wraps past
            // 255.
            if ((int)c.V0 < 0)
            {
                c.V0 = mem.ReadU8(c.S1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.V0;
                c.V0 = c.V0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, prev);
                mem.WriteU8(c.S1 + 4u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4u, c.V0);
            }

            // Restores RA and S0 to S4 from the frame slots written at entry and then releases the
            // 40 bytes, matching the entry layout.
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, prev);
        }
    }
}
