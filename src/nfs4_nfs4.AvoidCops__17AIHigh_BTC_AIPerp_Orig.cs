/*
 * Decides a 0-or-1 flag and stores it at +632 of the car that word 0 of the passed record points
 * to; the record's word at +164 points to a second, followed car. The flag can become 1 only after
 * a chain of gates on both cars and on [record+168]. Two signed products then pick one byte of a
 * five-by-three table: its bit 0 enables a random test that can set the flag, and its bit 1 a
 * second random test that can negate the car's +1360 word instead. Both tests advance one random
 * state kept at fixed addresses. Every path ends by writing +632.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AvoidCops__17AIHigh_BTC_AIPerp_Orig(CpuContext c, IMemory m) {
            // The method works only on a PSMemory; the cast throws InvalidCastException for any
            // other IMemory, before anything is read or written.
            PSMemory b = (PSMemory)m;
            // T1 holds the record pointer for the whole method; A0 and the other argument
            // registers are reused for loaded values, so every later access to the record goes
            // through T1.
            c.T1 = c.A0;
            // Each Pgxp call mirrors the register write just before it into the precision tracker,
            // by MIPS register number (9 is t1, 4 is a0). It must stay paired with that write.
            // Byte loads call Invalidate instead, because no tracked value comes with them.
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            // A0 holds the followed car pointer only briefly; it is overwritten by the second
            // product later, which is why the pointer is read again from the record at each later
            // use.
            c.A0 = b.ReadU32(c.T1 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1 + 164u, c.A0);
            // If there is no followed car (the word at +164 is 0), or the followed car has a
            // nonzero word at +1120, the result is 0 stored at +632.
            if (c.A0 == 0u) {
                // An assignment that appears in both arms of a branch runs on either path, so it
                // must be kept in both.
                c.T2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
                // This early exit skips both random tests, so the random state is left as it was.
                goto L1;
            } else c.T2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 0, c.T2);
            c.V0 = b.ReadU32(c.A0 + 1120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1120u, c.V0);
            if (c.V0 != 0u) goto L1;
            // A2 takes the own car from word 0 of the record, and A1 keeps the followed car's
            // +1364 word; A1 is the multiplier for both products below.
            c.A2 = b.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T1, c.A2);
            c.A1 = b.ReadU32(c.A0 + 1364u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 1364u, c.A1);
            c.V0 = b.ReadU32(c.A2 + 1364u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 1364u, c.V0);
            // Both cars must hold the same value at +1364; otherwise the decision is 0.
            if (c.A1 != c.V0) {
                c.V1 = 32702464u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 32702464u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A3 = b.ReadU32(c.T1 + 168u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T1 + 168u, c.A3);
                uint tmp0 = c.V1, tmp1;
                c.V1 = c.V1 | 65535u;
                // ORI zero-extends its immediate, so 0xFFFF fills the low half without touching
                // the upper half 0x01F3.
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, c.V1, tmp0);
                // Takes the absolute value of [T1+168], which must not exceed 0x01F3FFFF
                // (32767999) or the decision is 0. Negating 0x80000000 leaves it negative, so that
                // value passes this test.
                if ((int)c.A3 >= 0) {
                    // Only V0 gets the absolute value; A3 keeps the signed [record+168], so the
                    // product formed from it below carries its sign.
                    c.V0 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                } else {
                    c.V0 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                    tmp1 = 0u;
                    tmp0 = c.V0;
                    c.V0 = tmp1 - tmp0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp1, tmp0);
                }
                tmp0 = c.V1;
                tmp1 = c.V0;
                // V1 becomes 1 when the absolute value exceeds 32767999, and the block is then
                // skipped with T2 still 0. Example: 40000000 gives 1 and a 0 verdict; 32767999
                // gives 0 and the checks go on.
                c.V1 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, tmp0, tmp1);
                if (c.V1 == 0u) {
                    c.V1 = b.ReadU32(c.A2 + 1396u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 1396u, c.V1);
                    c.V0 = b.ReadU32(c.A0 + 1396u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 1396u, c.V0);
                    tmp0 = c.V1;
                    tmp1 = c.V0;
                    // The difference is taken in 32 bits and read as signed by the multiply, so a
                    // followed car with the larger +1396 gives a negative difference and a
                    // negative product.
                    c.V1 = tmp0 - tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp0, tmp1);
                    tmp0 = c.V1;
                    tmp1 = c.A1;
                    // Signed 32 by 32 multiply as on the MIPS MULT instruction: the 64-bit product
                    // is split into HI and LO, and only LO is ever read, so any part above 32 bits
                    // is lost.
                    ulong mul_res = (ulong)((long)(int)tmp0 * (int)tmp1);
                    c.LO = (uint)mul_res;
                    c.HI = (uint)(mul_res >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 5, c.HI, c.LO, tmp0, tmp1, true);
                    // Example: [own+1396] = 5000, [followed+1396] = 3000 and [+1364] = 2 give V1 =
                    // (5000 - 3000) * 2 = 4000.
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    tmp0 = c.A3;
                    tmp1 = c.A1;
                    // The second product, signed [record+168] times the shared +1364 value, is the
                    // one compared against the row bounds at L2.
                    mul_res = (ulong)((long)(int)tmp0 * (int)tmp1);
                    c.LO = (uint)mul_res;
                    c.HI = (uint)(mul_res >> 32);
                    // Example: [record+168] = 900000 and [+1364] = 2 give 1800000, which later
                    // picks row 0.
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 5, c.HI, c.LO, tmp0, tmp1, true);
                    // A2 is overwritten with the followed car's +308 word, so the own car pointer
                    // is no longer in a register after this load.
                    c.A2 = b.ReadU32(c.A0 + 308u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 308u, c.A2);
                    // Picks the column. V1 is ([own+1396] - [target+1396]) * [target+1364],
                    // keeping only the low 32 bits. Below -[target+308] gives column 0, above
                    // [target+308] gives column 2, and anything else gives column 1.
                    tmp0 = 0u;
                    tmp1 = c.A2;
                    c.V0 = tmp0 - tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, tmp0, tmp1);
                    tmp0 = c.V1;
                    tmp1 = c.V0;
                    // Example: with [+308] = 1000, V1 = -1500 is below -1000, so V0 becomes 1 and
                    // column 0 is chosen at once.
                    c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, tmp0, tmp1);
                    // LO still holds [T1+168] * [+1364] from the second multiply, because nothing
                    // in between writes LO.
                    c.A0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                    if (c.V0 != 0u) {
                        // T2 is still 0 on every path that reaches here, so this copies column 0
                        // into T0.
                        c.T0 = c.T2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 10, c.T0);
                        goto L2;
                    } else c.T0 = c.T2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 10, c.T0);
                    tmp0 = c.A2;
                    tmp1 = c.V1;
                    // Example: with [+308] = 1000, V1 = 4000 makes 1000 < 4000 true and picks
                    // column 2, while V1 = 500 or 1000 gives column 1.
                    c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, tmp0, tmp1);
                    if (c.V0 == 0u) {
                        c.T0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    } else {
                        c.T0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                        c.T0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                    }
                L2:
                    c.V0 = 1638400u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    tmp0 = c.V0;
                    tmp1 = c.A0;
                    // Example: A0 = 2000000 exceeds 1638400 and picks row 0 without reading +316.
                    c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, tmp0, tmp1);
                    if (c.V0 != 0u) {
                        c.A2 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        goto L3;
                    } else c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.V0 = b.ReadU32(c.T1 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 164u, c.V0);
                    // The followed car's +316 word stays in V1 for the split between rows 2 and 3,
                    // where its negative is the dividing edge.
                    c.V1 = b.ReadU32(c.V0 + 316u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 316u, c.V1);
                    tmp0 = c.V1;
                    tmp1 = c.A0;
                    // Row 1 is tested before row 4, so with a negative [+316] a product such as
                    // -2000000 above it lands in row 1, not row 4.
                    c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, tmp0, tmp1);
                    if (c.V0 != 0u) {
                        c.A2 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        goto L3;
                    } else c.A2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // 0xFFE70000 read as a signed word is -1638400, the negative of the row-0
                    // bound.
                    c.V0 = 4293328896u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    tmp0 = c.A0;
                    tmp1 = c.V0;
                    c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, tmp0, tmp1);
                    // Example: A0 = -2000000 with [+316] = 100000 is not above 100000 and is below
                    // -1638400, so it gives row 4.
                    if (c.V0 != 0u) {
                        c.A2 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        goto L3;
                    } else c.A2 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // Example: with [+316] = 100000, A0 = 0 is at or above -100000 and gives row
                    // 2, while A0 = -500000 falls below it and gives row 3.
                    tmp0 = 0u;
                    tmp1 = c.V1;
                    c.V0 = tmp0 - tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 3, c.V0, tmp0, tmp1);
                    tmp0 = c.A0;
                    tmp1 = c.V0;
                    c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, tmp0, tmp1);
                    if (c.V0 == 0u) {
                        c.A2 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        goto L3;
                    } else c.A2 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A2 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                L3:
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    tmp0 = c.V0;
                    c.V0 = c.V0 - 9512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -9512, c.V0, tmp0);
                    tmp0 = c.A2;
                    c.V1 = c.A2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, tmp0);
                    tmp0 = c.V1;
                    tmp1 = c.A2;
                    c.V1 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, tmp0, tmp1);
                    tmp0 = c.T0;
                    tmp1 = c.V1;
                    c.V1 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 3, c.V1, tmp0, tmp1);
                    tmp0 = c.V1;
                    tmp1 = c.V0;
                    c.V1 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp0, tmp1);
                    c.V0 = b.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    tmp0 = c.V0;
                    // Bit 0 of the cell enables the first random test; when it is clear no random
                    // step is taken here and control moves to the bit-1 test.
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, tmp0);
                    if (c.V0 == 0u) {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L0;
                    } else c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Advances the shared random state. The seed at 0x80140000 - 7212 is
                    // multiplied by the word at -7204. The full product goes to -7208, and its low
                    // 16 bits become the next seed. Both random tests advance this state, so one
                    // call consumes zero, one or two steps.
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 7212u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7212u, c.V0);
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // This method only reads the multiplier word at -7204, here and in the second
                    // step; it never writes it.
                    c.V1 = b.ReadU32(c.V1 - 7204u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7204u, c.V1);
                    uint tmp2 = c.V0, tmp3 = c.V1;
                    ulong mult = (ulong)((long)(int)tmp2 * (int)tmp3);
                    c.LO = (uint)mult;
                    c.HI = (uint)(mult >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, tmp2, tmp3, true);
                    // A3 takes the own car pointer between the multiply and the LO read; it is
                    // kept for the own car's +1380 check further down.
                    c.A3 = b.ReadU32(c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T1, c.A3);
                    // A0 is the own car's +632 word as left by the previous call, read before this
                    // call's final write replaces it.
                    c.A0 = b.ReadU32(c.A3 + 632u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A3 + 632u, c.A0);
                    // LO still holds the random product here, since the loads in between do not
                    // touch LO.
                    c.V0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                    tmp0 = c.V0;
                    c.V1 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65535, c.V1, tmp0);
                    c.At = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // The product is stored before V0 is shifted, and the seed store uses V1, so
                    // each store takes its value before the register is reused.
                    b.WriteU32(c.At - 7208u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7208u, c.V0);
                    tmp0 = c.V0;
                    // Example: a product of 0x12345678 stores 0x5678 as the next seed, and
                    // (0x12345678 >> 8) & 0xFFFF = 0x3456 = 13398 leads to a roll of 13398 * 1000
                    // >> 16 = 204.
                    c.V0 = c.V0 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, tmp0);
                    tmp0 = c.V0;
                    c.V0 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, tmp0);
                    c.At = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    b.WriteU32(c.At - 7212u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7212u, c.V1);
                    tmp0 = c.V0;
                    // The roll is (((product >> 8) & 0xFFFF) * 1000) >> 16, which lies in 0..999.
                    // The shifts and adds build the * 1000, and the largest intermediate value,
                    // 65535000, fits in 32 bits. Example: 32768 gives a roll of 500.
                    c.V1 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 5, c.V1, tmp0);
                    tmp0 = c.V1;
                    tmp1 = c.V0;
                    c.V1 = tmp0 - tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp0, tmp1);
                    tmp0 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmp0);
                    tmp0 = c.V1;
                    tmp1 = c.V0;
                    c.V1 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp0, tmp1);
                    tmp0 = c.V1;
                    c.V1 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, tmp0);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The same word at 0x80140000 - 10172 scales both tests: it is multiplied by 7
                    // here and by the table word in the second test.
                    c.V0 = b.ReadU32(c.V0 - 10172u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10172u, c.V0);
                    tmp0 = c.V1;
                    c.V1 = c.V1 >> 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 16, c.V1, tmp0);
                    tmp0 = c.V0;
                    // The threshold is 7 * [0x80140000 - 10172] + 500 * the previous value at
                    // +632. Example: with 20 stored there, a car holding 0 passes on a roll below
                    // 140 (14%), while one holding 1 passes below 640 (64%). So a stored 1 makes
                    // the next 1 more likely. The compare is unsigned, so a negative threshold
                    // passes every roll.
                    c.A1 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 3, c.A1, tmp0);
                    tmp0 = c.A1;
                    tmp1 = c.V0;
                    c.A1 = tmp0 - tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, tmp0, tmp1);
                    tmp0 = c.A0;
                    c.V0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 5, c.V0, tmp0);
                    tmp0 = c.V0;
                    tmp1 = c.A0;
                    c.V0 = tmp0 - tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, tmp0, tmp1);
                    tmp0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp0);
                    tmp0 = c.V0;
                    tmp1 = c.A0;
                    c.V0 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmp0, tmp1);
                    tmp0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp0);
                    tmp0 = c.A1;
                    tmp1 = c.V0;
                    c.A1 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, tmp0, tmp1);
                    tmp0 = c.V1;
                    tmp1 = c.A1;
                    // V1 = 1 means the roll is below the threshold and the +1380 checks follow; a
                    // roll at or above it goes through L4 to the bit-1 test.
                    c.V1 = (uint)(tmp0 < tmp1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 5, c.V1, tmp0, tmp1);
                    if (c.V1 == 0u) {
                        // Both cars must have |[+1380]| above 1166364 (0x0011C71C) for evasion to
                        // be set. If either is at or below it, control falls through to the bit-1
                        // test at L0.
                        c.V1 = 1114112u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        goto L4;
                    } else c.V1 = 1114112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = b.ReadU32(c.T1 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 164u, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 1380u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1380u, c.V0);
                    tmp0 = c.V1;
                    c.V1 = c.V1 | 50972u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 50972, c.V1, tmp0);
                    // A followed car word of 0x80000000 stays negative after negation, so it never
                    // passes the signed above-bound test.
                    if ((int)c.V0 < 0) {
                        tmp0 = 0u;
                        tmp1 = c.V0;
                        c.V0 = tmp0 - tmp1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp0, tmp1);
                    }
                    tmp0 = c.V1;
                    tmp1 = c.V0;
                    c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, tmp0, tmp1);
                    // Example: a followed car with +1380 = -1200000 has absolute value 1200000,
                    // above 1166364, and passes.
                    if (c.V0 == 0u) {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L0;
                    }
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A3 still holds the own car pointer loaded during the random step, so no
                    // reload from the record is needed.
                    c.V0 = b.ReadU32(c.A3 + 1380u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 1380u, c.V0);
                    if ((int)c.V0 < 0) {
                        tmp0 = 0u;
                        tmp1 = c.V0;
                        c.V0 = tmp0 - tmp1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp0, tmp1);
                    }
                    tmp0 = c.V1;
                    tmp1 = c.V0;
                    c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, tmp0, tmp1);
                    // An own car failing the bound sends control to L0 as well, so a call can take
                    // both random steps even though the first roll passed.
                    if (c.V0 == 0u) {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L0;
                    }
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // This is the only place T2 becomes nonzero, and therefore the only way +632
                    // receives 1.
                    c.T2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
                    // Jumping straight to L1 skips the bit-1 test, so a call that sets the flag
                    // consumes only one random step.
                    goto L1;
                    L4: c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Every path reaches L0 with V0 = 0x80110000. The address computed here
                    // therefore hits the same table byte as at L3, and only the tested bit
                    // differs.
                    L0: tmp0 = c.V0;
                    c.V0 = c.V0 - 9512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -9512, c.V0, tmp0);
                    tmp0 = c.A2;
                    c.V1 = c.A2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, tmp0);
                    tmp0 = c.V1;
                    tmp1 = c.A2;
                    c.V1 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, tmp0, tmp1);
                    tmp0 = c.T0;
                    tmp1 = c.V1;
                    c.V1 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 3, c.V1, tmp0, tmp1);
                    tmp0 = c.V1;
                    tmp1 = c.V0;
                    c.V1 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp0, tmp1);
                    c.V0 = b.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    tmp0 = c.V0;
                    // Bit 1 of the same cell enables the second test; a cell value of 3 enables
                    // both tests, and 1 only the first.
                    c.V0 = c.V0 & 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, tmp0);
                    // If bit 1 is clear, the second test is skipped and T2 is still 0, so 0 is
                    // stored.
                    if (c.V0 == 0u) {
                        // A0 is set to 0x80110000 on both arms; only the continuing path uses it
                        // as the base of the word table.
                        c.A0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        goto L1;
                    } else c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V1 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // When the first random test ran, this reads the seed it wrote, so the two
                    // rolls of one call are consecutive steps of the same sequence.
                    c.V1 = b.ReadU32(c.V1 - 7212u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 7212u, c.V1);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 7204u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 7204u, c.V0);
                    tmp2 = c.V1; tmp3 = c.V0;
                    mult = (ulong)((long)(int)tmp2 * (int)tmp3);
                    c.LO = (uint)mult;
                    c.HI = (uint)(mult >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp2, tmp3, true);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The second test takes a word from the table at 0x80110000 - 9496, indexed by
                    // the word at 0x80110000 + 17580 times 4. That word is multiplied by
                    // [0x80140000 - 10172], keeping the low 32 bits. The product is compared
                    // unsigned against a fresh roll in 0..999.
                    c.V0 = b.ReadU32(c.V0 + 17580u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17580u, c.V0);
                    tmp0 = c.A0;
                    c.A0 = c.A0 - 9496u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -9496, c.A0, tmp0);
                    tmp0 = c.V0;
                    // Times 4 because the table holds 32-bit words: index 3 reads the word 12
                    // bytes past 0x80110000 - 9496.
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp0);
                    tmp0 = c.V0;
                    tmp1 = c.A0;
                    c.V0 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmp0, tmp1);
                    c.A0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                    // The random product must be taken from LO here, before the next multiply
                    // replaces LO with the threshold.
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 10172u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10172u, c.V0);
                    tmp0 = c.A0; tmp1 = c.V0;
                    // The threshold is a signed product, but it is compared unsigned, so a
                    // negative product acts as a very large threshold that every roll in 0..999 is
                    // below.
                    mult = (ulong)((long)(int)tmp0 * (int)tmp1);
                    c.LO = (uint)mult;
                    c.HI = (uint)(mult >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, tmp0, tmp1, true);
                    tmp0 = c.V1;
                    c.V0 = c.V1 & 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 65535, c.V0, tmp0);
                    c.At = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    b.WriteU32(c.At - 7208u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 7208u, c.V1);
                    tmp0 = c.V1;
                    c.V1 = c.V1 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 8, c.V1, tmp0);
                    tmp0 = c.V1;
                    c.V1 = c.V1 & 65535u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, tmp0);
                    c.At = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    b.WriteU32(c.At - 7212u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 7212u, c.V0);
                    tmp0 = c.V1;
                    c.V0 = c.V1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 5, c.V0, tmp0);
                    tmp0 = c.V0;
                    tmp1 = c.V1;
                    c.V0 = tmp0 - tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp0, tmp1);
                    tmp0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp0);
                    tmp0 = c.V0;
                    tmp1 = c.V1;
                    c.V0 = tmp0 + tmp1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp0, tmp1);
                    tmp0 = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, tmp0);
                    tmp0 = c.V0;
                    // V0 is now the second roll in 0..999, computed exactly like the first.
                    c.V0 = c.V0 >> 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 16, c.V0, tmp0);
                    // The roll uses only shifts, adds and subtracts, which leave LO alone, so LO
                    // still holds the threshold when A1 reads it.
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    tmp0 = c.V0;
                    tmp1 = c.A1;
                    c.V0 = (uint)(tmp0 < tmp1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 5, c.V0, tmp0, tmp1);
                    // A roll at or above the second threshold leaves the steering value untouched
                    // and stores 0.
                    if (c.V0 == 0u) {
                        // A0 is set to 0x00110000 on both arms; the continuing arm ORs 0xC71C into
                        // it to form the bound 1166364.
                        c.A0 = 1114112u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        goto L1;
                    } else c.A0 = 1114112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V0 = b.ReadU32(c.T1 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1 + 164u, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 1380u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 1380u, c.V0);
                    tmp0 = c.A0;
                    c.A0 = c.A0 | 50972u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 50972, c.A0, tmp0);
                    // The followed car's +1380 is checked first and the own car's second, both
                    // against the same bound in A0.
                    if ((int)c.V0 < 0) {
                        tmp0 = 0u;
                        tmp1 = c.V0;
                        c.V0 = tmp0 - tmp1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp0, tmp1);
                    }
                    tmp0 = c.A0;
                    tmp1 = c.V0;
                    c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, tmp0, tmp1);
                    // If the followed car fails the bound, the +1360 update is skipped and 0 is
                    // still stored.
                    if (c.V0 != 0u) {
                        // V1 takes the own car pointer from word 0 of the record and keeps it for
                        // the +1360 store.
                        c.V1 = b.ReadU32(c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1, c.V1);
                        c.V0 = b.ReadU32(c.V1 + 1380u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1380u, c.V0);
                        if ((int)c.V0 < 0) {
                            tmp0 = 0u;
                            tmp1 = c.V0;
                            c.V0 = tmp0 - tmp1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp0, tmp1);
                        }
                        tmp0 = c.A0;
                        tmp1 = c.V0;
                        c.V0 = ((int)tmp0 < (int)tmp1) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, tmp0, tmp1);
                        if (c.V0 != 0u) {
                            // Passing the second test never sets evasion; the value stored at +632
                            // afterwards is 0. It negates +1360 only while +1360 still equals
                            // +1364. Once +1360 has been negated it no longer matches, so a later
                            // pass leaves it as it is.
                            c.A0 = b.ReadU32(c.V1 + 1364u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 1364u, c.A0);
                            c.V0 = b.ReadU32(c.V1 + 1360u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 1360u, c.V0);
                            // Example: +1364 = 5 and +1360 = 5 store -5 at +1360; on a later pass
                            // +1360 = -5 no longer matches and nothing is written. The negation is
                            // computed on both arms, but only the matching arm stores it.
                            if (c.A0 != c.V0) {
                                tmp0 = 0u;
                                tmp1 = c.A0;
                                c.V0 = tmp0 - tmp1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, tmp0, tmp1);
                            } else {
                                tmp0 = 0u;
                                tmp1 = c.A0;
                                c.V0 = tmp0 - tmp1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, tmp0, tmp1);
                                b.WriteU32(c.V1 + 1360u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1360u, c.V0);
                            }
                        }
                    }
                }
            }
        // T2 holds the verdict: 0 stores 0 at +632 and any other value stores 1. [T1] is read
        // again because A3 and V1 do not hold the car pointer on every path that reaches here.
        L1: if (c.T2 == 0u) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L7;
            } else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = b.ReadU32(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1, c.V1);
                b.WriteU32(c.V1 + 632u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 632u, c.V0);
                return;
            }
        L7: c.V0 = b.ReadU32(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
            b.WriteU32(c.V0 + 632u, 0u);
            // The tracker records this store as coming from register 0, since the value written is
            // the constant 0.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 632u, 0u);
        }
    }
}
