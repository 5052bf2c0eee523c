/*
 * Picks a target object for the object passed in A0, scans onward from it for a better one, and
 * then sets the first object's direction and a 16-bit position from the target. A shared state
 * word is multiplied by a fixed-location multiplier three times. The first pass picks a start
 * pointer from a word table and a direction of 1 or -1. The second sets the direction stored at
 * offset 1364, which a global flag can override, and the third draws an offset of 28 to 35 units.
 * Between the first and second passes, a loop walks a second pointer table in the chosen
 * direction, advancing the target to each flagged entry that passes the visibility and
 * spline-distance tests, and stopping at the first that fails. Results go to offsets 1400, 1364,
 * 1360 and 8 of the object, and most register or memory steps are followed by a matching PgxpCpu
 * call when tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AILife_RCPickSliceAndDirection__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass that
        // concrete memory type.
        PSMemory b = (PSMemory)m;
        uint old, lhs, rhs;
        long product;
        // The 72-byte frame holds S0 to S7 at offsets 32 to 60 and RA at 64, and uses bytes 16 to
        // 27 as scratch for the 12-byte coordinate passed to the visibility call. Every exit runs
        // the restore sequence at the end, so the frame layout must stay in step with it.
        old = c.SP;
        c.SP = c.SP - 72;
        // Each guarded PgxpCpu call repeats the step just done, with the same register numbers and
        // values, and does not change c or memory.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-72), c.SP, old);
        b.WriteU32(c.SP + 44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
        // The object pointer moves to S3 because A0 is reused for arithmetic and call arguments;
        // every later access to offsets 1400, 1364, 1360 and 8 goes through S3.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        // First state step: the word at 2148794368 - 7212 is multiplied by the word at 2148794368
        // - 7204, and the signed 64-bit product keeps only its low 32 bits in LO.
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 7212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212, c.V1);
        c.A0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = b.ReadU32(c.A0 - 7204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 7204, c.A0);
        lhs = c.V1;
        rhs = c.A0;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)(product);
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        old = c.V1;
        c.A2 = c.V1 & (65535);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 3, (ushort)65535, c.A2, old);
        lhs = c.A2;
        rhs = c.A0;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)(product);
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 4, c.HI, c.LO, lhs, rhs, true);
        // 16711680 | 65280 forms the mask 0xFFFF00, which keeps bits 8 to 23 of a product so they
        // can be shifted down into a 16-bit value.
        c.A3 = 16711680;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // The word at 2148794368 - 9468 is the entry count used to scale the first draw into a
        // table index.
        c.A1 = b.ReadU32(c.A1 - 9468);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1 - 9468, c.A1);
        old = c.A3;
        c.A3 = c.A3 | (65280);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65280, c.A3, old);
        b.WriteU32(c.SP + 52, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
        // S5 holds the direction and starts at 1. The first draw can flip it to -1, and the chosen
        // pointer's word at offset 1364 can replace it.
        c.S5 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        b.WriteU32(c.SP + 64, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
        lhs = c.V1;
        rhs = c.A3;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 7, c.V0, lhs, rhs);
        old = c.V0;
        c.V0 = c.V0 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, old);
        lhs = c.A1;
        rhs = c.V0;
        // Multiplying the 16-bit middle value by the count and keeping bits 16 and up gives an
        // index in 0 to count-1 for a positive count. For example, with count 10 and middle value
        // 32768, the product is 327680, and shifting right by 16 gives index 5, which is byte
        // offset 20.
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)(product);
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true);
        b.WriteU32(c.SP + 60, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60, c.S7);
        b.WriteU32(c.SP + 56, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
        b.WriteU32(c.SP + 48, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
        b.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        b.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        b.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 7208, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208, c.V1);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 7212, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.At - 7212, c.A2);
        // The base of the first pointer table is 2148597760 + 3484, with 4-byte entries.
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0;
        c.V0 = c.V0 + 3484;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3484, c.V0, old);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 7208, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.At - 7208, c.A0);
        c.T4 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
        old = c.T4;
        c.V1 = c.T4 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 12, 16, c.V1, old);
        old = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        old = c.A0;
        c.V0 = c.A0 & (65535);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)65535, c.V0, old);
        lhs = c.A0;
        rhs = c.A3;
        c.A0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 7, c.A0, lhs, rhs);
        old = c.A0;
        c.A0 = c.A0 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 4, 8, c.A0, old);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 7212, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212, c.V0);
        old = c.A0;
        // The shift, subtract and add sequence computes middle*1000: (32 - 1) * 4 + 1 = 125, and
        // 125 * 8 = 1000. Shifting right by 16 then maps the 16-bit middle value to 0 to 999. For
        // example, 32768 gives 500.
        c.V0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, old);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
        old = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        old = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, old);
        old = c.V0;
        c.V0 = c.V0 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, old);
        // The entry loaded from the table, at index times 4 from the base, becomes the current
        // target pointer.
        c.V1 = b.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1, c.V1);
        old = c.V0;
        // A draw below 500 sets the direction to -1. A draw of 500 or more leaves it at 1, so each
        // direction takes half of the 0 to 999 range.
        c.V0 = ((int)old < 500) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)500, c.V0, old);
        // Both branches store the drawn pointer at offset 1400. Only the direction change differs.
        if (c.V0 == 0) { 
            b.WriteU32(c.S3 + 1400, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 1400, c.V1);
        }
        else {
            b.WriteU32(c.S3 + 1400, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 1400, c.V1);
            c.S5 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        }
        c.A0 = b.ReadU32(c.S3 + 1400);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 1400, c.A0);
        // The target's word at offset 1380 is compared by absolute value with 1966080. Only a
        // strictly larger magnitude triggers the override.
        c.V1 = b.ReadU32(c.A0 + 1380);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 1380, c.V1);
        c.V0 = 1966080;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The value is negated when negative. For 0x80000000, negation gives the same bits, which
        // still read as negative, so the comparison below comes out false and the direction is not
        // overridden.
        if ((int)(c.V1) < 0) {
            lhs = 0;
            rhs = c.V1;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
        // When the magnitude exceeds the threshold, the target's own word at offset 1364 replaces
        // the drawn direction. That word can be any value, not just 1 or -1.
        if (c.V0 != 0) {
            c.S5 = b.ReadU32(c.A0 + 1364);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.A0 + 1364, c.S5);
        }
        // The target's word at offset 604 is the start index for the scan, and S4 counts the
        // passes made.
        c.S6 = b.ReadU32(c.A0 + 604);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.A0 + 604, c.S6);
        c.S4 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        old = c.V0;
        // The base of the second pointer table is 2148597760 + 3520, and it is indexed by the scan
        // position.
        c.S7 = c.V0 + 3520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, (short)3520, c.S7, old);
        old = c.S5;
        // S2 = (S5*8 + S5)*4 = 36*S5, the step applied to a position value. For example, direction
        // -1 gives -36, and direction 1 gives 36.
        c.V0 = c.S5 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 3, c.V0, old);
        lhs = c.V0;
        rhs = c.S5;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs);
        old = c.V0;
        c.S2 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 2, c.S2, old);
        while (true) {
            // The runtime's interrupt poll runs once at the top of every pass, before any of that
            // pass's work.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The count at 2148794368 - 9496 is reloaded on every pass and both bounds the pass
            // counter and serves as the modulus for the index.
            c.V1 = b.ReadU32(c.V1 - 9496);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9496, c.V1);
            lhs = c.S4;
            rhs = c.V1;
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 20, 3, c.V0, lhs, rhs);
            // The loop ends after count passes. With a count of zero or less, no pass runs,
            // because S4 starts at 0.
            if (c.V0 == 0) {
                lhs = c.S6;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 3, c.V0, lhs, rhs);
                break;
            }
            lhs = c.S6;
            rhs = c.V1;
            // The index is (S6 + count) mod count. Adding count first makes S6 from -count up to
            // -1 give a non-negative index. For example, S6 = -1 with count 10 gives 9 % 10 = 9.
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 3, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.V1;
            // The divide follows the register rules: a zero divisor leaves LO and HI unchanged,
            // and int.MinValue / -1 gives LO = int.MinValue and HI = 0 instead of throwing.
            if (rhs != 0) {
                if (lhs == 2147483648 && rhs == uint.MaxValue) {
                    c.LO = 2147483648;
                    c.HI = 0;
                }
                else {
                    c.LO = (uint)((int)lhs / (int)rhs);
                    c.HI = (uint)((int)lhs % (int)rhs);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, lhs, rhs, true);
            // Inside the loop the count is at least 1, because the loop condition is S4 < count
            // with S4 >= 0, so neither Bios.Break check can trigger here.
            if (c.V1 == 0) {
                Bios.Break(c,m);
            }
            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V1 != c.At) {
                c.At = 2147483648;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else {
                c.At = 2147483648;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V0 == c.At) {
                    Bios.Break(c,m);
                }
            }
            // HI holds the remainder, which takes the sign of the dividend under C# rules. It is
            // scaled by 4 and added to the second table's base to fetch the candidate pointer.
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            old = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, old);
            lhs = c.V1;
            rhs = c.S7;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 23, c.V1, lhs, rhs);
            c.S0 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V1, c.S0);
            // Candidates equal to the object itself or to the current target are skipped and the
            // scan moves on. S6 and S4 still advance.
            if (c.S0 != c.S3) {
                c.V1 = b.ReadU32(c.S3 + 1400);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 1400, c.V1);
                if (c.S0 != c.V1) {
                    // Only candidates whose word at offset 608 has bit 256 set are tested. Others
                    // are passed over without ending the scan.
                    c.V0 = b.ReadU32(c.S0 + 608);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 608, c.V0);
                    old = c.V0;
                    c.V0 = c.V0 & (256);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)256, c.V0, old);
                    if (c.V0 != 0) {
                        // The current target's halfword at offset 8 is read as signed, and
                        // 36*direction is added to it.
                        c.V0 = (uint)(short)b.ReadU16(c.V1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 8, c.V0);
                        // For a negative step, a sum below zero is wrapped once by adding the
                        // length word at 2148794368 - 9540. For example, with length 1000,
                        // position 10 and step -36, the sum is -26, which becomes 974.
                        if ((int)(c.S2) < 0) {
                            lhs = c.V0;
                            rhs = c.S2;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 18, c.V1, lhs, rhs);
                            c.V0 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            if ((int)(c.V1) < 0) {
                                c.V0 = 2148794368;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = b.ReadU32(c.V0 - 9540);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540, c.V0);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                c.V0 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            }
                        }
                        else {
                            // For a positive or zero step, a sum of at least the length word is
                            // wrapped once by subtracting it. For example, position 990 plus 36
                            // gives 1026, which becomes 26 with length 1000.
                            lhs = c.V0;
                            rhs = c.S2;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 18, c.V1, lhs, rhs);
                            c.A0 = 2148794368;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A0 = b.ReadU32(c.A0 - 9540);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9540, c.A0);
                            lhs = c.V1;
                            rhs = c.A0;
                            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs);
                            if (c.V0 != 0) {
                                c.V0 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            }
                            else {
                                c.V0 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                                lhs = c.V1;
                                rhs = c.A0;
                                c.V1 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                                c.V0 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            }
                        }
                        // S1 marks whether this candidate is accepted. It stays 0 unless both
                        // calls below pass.
                        c.S1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        old = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, old);
                        c.V1 = 2148794368;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // The wrapped position selects a 32-byte record in the table whose address
                        // is the word at 2148794368 - 9548. The record's first 12 bytes are copied
                        // to the frame at SP + 16, so the visibility call gets a pointer to a
                        // stable copy.
                        c.V1 = b.ReadU32(c.V1 - 9548);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
                        old = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, old);
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        c.T0 = b.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
                        c.T1 = b.ReadU32(c.V0 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4, c.T1);
                        c.T2 = b.ReadU32(c.V0 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8, c.T2);
                        b.WriteU32(c.SP + 16, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16, c.T0);
                        b.WriteU32(c.SP + 20, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20, c.T1);
                        b.WriteU32(c.SP + 24, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 24, c.T2);
                        // The visibility call gets A0 = pointer to the copied coordinate and A1 =
                        // the candidate pointer.
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        // Before each call, RA is set to a fixed return value as the register
                        // convention expects. The C# call itself returns here in any case.
                        c.RA = 0x80068118;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        AILife_IsCoordInThisVisibleArea__FP8coorddefP8Car_tObj(c, m);
                        // The distance test runs only if the visibility call returned a nonzero
                        // V0. Otherwise S1 stays 0 and the scan ends.
                        if (c.V0 != 0) {
                            c.A1 = b.ReadU32(c.S3 + 1400);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 1400, c.A1);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x8006812C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The distance call gets A0 = candidate and A1 = current target, and
                            // its signed result comes back in V0.
                            AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
                            c.V1 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                            // The distance is divided by 65536, rounding toward zero. Negative
                            // values have 65535 added before the arithmetic shift. For example,
                            // -65537 becomes -2, which shifts to -1 rather than -2. In that
                            // branch, the first shift's result is overwritten.
                            if ((int)(c.V1) >= 0) {
                                old = c.V1;
                                c.V0 = (uint)((int)old >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, old);
                            }
                            else {
                                old = c.V1;
                                c.V0 = (uint)((int)old >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, old);
                                old = 0;
                                c.V0 = 65535;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, old);
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                old = c.V1;
                                c.V0 = (uint)((int)old >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, old);
                            }
                            // Only the low word of direction times whole distance is tested, and a
                            // strictly positive product accepts the candidate. A distance that
                            // rounds to 0 is rejected.
                            lhs = c.S5;
                            rhs = c.V0;
                            product = (long)(int)lhs * (long)(int)rhs;
                            c.LO = (uint)(product);
                            c.HI = (uint)(product >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(21, 2, c.HI, c.LO, lhs, rhs, true);
                            c.T0 = c.LO;
                            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                            if ((int)(c.T0) > 0) {
                                c.S1 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                            }
                        }
                        // The first flagged candidate that fails either test ends the whole scan,
                        // so the target only moves through an unbroken run of accepted candidates.
                        if (c.S1 == 0) {
                            break;
                        }
                        // An accepted candidate becomes the new target at offset 1400. Later
                        // passes measure the position step and the distance from it.
                        b.WriteU32(c.S3 + 1400, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + 1400, c.S0);
                    }
                }
            }
            // The scan index moves by the direction, which need not be ±1 if it came from offset
            // 1364, and the pass counter goes up by one.
            lhs = c.S6;
            rhs = c.S5;
            c.S6 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 21, c.S6, lhs, rhs);
            old = c.S4;
            c.S4 = c.S4 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, old);
        }
        // Second state step after the loop: the stored low 16 bits are multiplied by the
        // multiplier again, the product goes to offset 7208, and its low 16 bits go to offset
        // 7212.
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 7212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212, c.V1);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 7204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7204, c.V0);
        lhs = c.V1;
        rhs = c.V0;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)(product);
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        old = c.V1;
        c.V0 = c.V1 & (65535);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, old);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 7208, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208, c.V1);
        old = c.V1;
        // Bits 8 to 23 of the product, scaled by 1000 and shifted right by 16 as in the first
        // draw, give a value from 0 to 999.
        c.V1 = c.V1 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, old);
        old = c.V1;
        c.V1 = c.V1 & (65535);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, old);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 7212, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212, c.V0);
        old = c.V1;
        c.V0 = c.V1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, old);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        old = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, old);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        old = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, old);
        old = c.V0;
        c.V0 = c.V0 >> 16;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, old);
        old = c.V0;
        c.V0 = ((int)old < 500) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)500, c.V0, old);
        // A draw of 500 or more stores 1 at offset 1364, and a draw below 500 stores -1. In the
        // first branch, the -1 loaded just before is replaced.
        if (c.V0 == 0) {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        b.WriteU32(c.S3 + 1364, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 1364, c.V0);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // When the word at 2148794368 - 10016 is nonzero, the draw is overridden. Offset 1364
        // becomes -1 if the word at 2148597760 + 17620 is nonzero, and 1 otherwise.
        c.V0 = b.ReadU32(c.V0 - 10016);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10016, c.V0);
        if (c.V0 == 0) {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 + 17620);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620, c.V0);
            if (c.V0 != 0) {
                c.V1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            else {
                c.V1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V1 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            b.WriteU32(c.S3 + 1364, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 1364, c.V1);
        }
        // Third state step, which updates offsets 7208 and 7212 the same way.
        c.V1 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 - 7212);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212, c.V1);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 - 7204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7204, c.V0);
        lhs = c.V1;
        rhs = c.V0;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)(product);
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        old = c.V1;
        // Bits 21 to 23 of the product plus 28 give a magnitude of 28 to 35. It is multiplied by
        // S5, the scan direction, not the value stored at offset 1364.
        c.V0 = c.V1 >> 21;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 21, c.V0, old);
        old = c.V0;
        c.V0 = c.V0 & (7);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, old);
        old = c.V0;
        c.V0 = c.V0 + 28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)28, c.V0, old);
        lhs = c.V0;
        rhs = c.S5;
        product = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)(product);
        c.HI = (uint)(product >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 21, c.HI, c.LO, lhs, rhs, true);
        c.V0 = b.ReadU32(c.S3 + 1364);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1364, c.V0);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 7208, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208, c.V1);
        old = c.V1;
        c.V1 = c.V1 & (65535);
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, old);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        b.WriteU32(c.At - 7212, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7212, c.V1);
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
        // The sign of the offset chooses how the target's position plus the offset is wrapped. In
        // both branches, the value at offset 1364 is first copied to offset 1360.
        if ((int)(c.A0) < 0) {
            b.WriteU32(c.S3 + 1360, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 1360, c.V0);
            c.V0 = b.ReadU32(c.S3 + 1400);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1400, c.V0);
            // This halfword read is not sign-extended. The check below uses the sign-extended
            // value, and the result is kept only as a 16-bit store.
            c.V0 = b.ReadU16(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8, c.V0);
            lhs = c.V0;
            rhs = c.A0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 4, c.A1, lhs, rhs);
            old = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old);
            old = c.V0;
            c.V0 = (uint)((int)old >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            // A negative sum is wrapped once by adding the 16-bit length at 2148794368 - 9540. For
            // example, position 10 with offset -33 gives -23, which becomes 977 with length 1000.
            if ((int)(c.V0) >= 0) {
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
            }
            else {
                c.V1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU16(c.V0 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 9540, c.V0);
                lhs = c.V0;
                rhs = c.A1;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 5, c.V1, lhs, rhs);
            }
            // Only the low 16 bits of the result are written to the object's halfword at offset 8.
            b.WriteU16(c.S3 + 8, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S3 + 8, c.V1);
        }
        else {
            b.WriteU32(c.S3 + 1360, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 1360, c.V0);
            c.V0 = b.ReadU32(c.S3 + 1400);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1400, c.V0);
            c.V0 = (ushort)(short)b.ReadU16(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8, c.V0);
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = b.ReadU32(c.V1 - 9540);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9540, c.V1);
            lhs = c.V0;
            rhs = c.A0;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 4, c.A2, lhs, rhs);
            old = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, old);
            old = c.V0;
            c.V0 = (uint)((int)old >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, old);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            // A positive or zero offset is compared with the full length word. A sum of at least
            // the length is reduced once by the 16-bit length. For example, 990 + 30 = 1020
            // becomes 20 with length 1000.
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0) {
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            }
            else {
                c.A1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU16(c.V0 - 9540);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 - 9540, c.V0);
                lhs = c.A2;
                rhs = c.V0;
                c.A1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 6, 2, c.A1, lhs, rhs);
            }
            // The object's position halfword at offset 8 receives the low 16 bits of the wrapped
            // sum.
            b.WriteU16(c.S3 + 8, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S3 + 8, c.A1);
        }
        // The debug call gets A0 = 2147811328 + 23264, A1 = the target's word at offset 596, A2 =
        // the target's signed position at offset 8, and A3 = the object's new signed position at
        // offset 8.
        c.A0 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = b.ReadU32(c.S3 + 1400);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 1400, c.V0);
        c.A3 = (uint)(short)b.ReadU16(c.S3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3 + 8, c.A3);
        c.A1 = b.ReadU32(c.V0 + 596);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 596, c.A1);
        c.A2 = (uint)(short)b.ReadU16(c.V0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 8, c.A2);
        old = c.A0;
        c.A0 = c.A0 + 23264;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23264, c.A0, old);
        c.RA = 0x800682F0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AILife_Debug__FPce(c, m);
        // S0 to S7 and RA are reloaded from the same frame offsets they were saved to, and the
        // stack pointer is restored. This returns the caller's registers, while the results stay
        // in memory.
        c.RA = b.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        c.S7 = b.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60, c.S7);
        c.S6 = b.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
        c.S5 = b.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
        c.S4 = b.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
        c.S3 = b.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
        c.S2 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        old = c.SP;
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, old);
    }
}
