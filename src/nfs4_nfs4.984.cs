/*
 * Performs single-precision IEEE float division in software on raw bit patterns: the dividend bits
 * come in A0, the divisor bits in A1, and the quotient bits are returned in V0. It builds a
 * 24-byte stack frame, saves S0 and RA there and restores both before returning. Every path
 * through the body ends at that shared epilogue. Each register operation is mirrored to PgxpCpu
 * with MIPS register numbers whenever Pgxp.CpuTracking is set. The second method dispatches
 * through hook slot 2120: a registered hook fully replaces __fixdfsi_Orig, and the original runs
 * only when the slot is empty.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void __divsf3_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var memory = (RecompOne.Runtime.Memory.PSMemory)(object)m;
        uint spOnEntry = c.SP;
        // The frame holds two words: S0 at SP+16 and RA at SP+20. The epilogue reads both back, so
        // each branch must store RA before reaching it.
        c.SP = c.SP - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spOnEntry); }
        c.A2 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 4, c.A2); }
        uint dividendBits = c.A2;
        // The arithmetic shift drags the sign bit into the high bits, so the mask on the next step
        // is what isolates the 8-bit biased exponent.
        c.V1 = (uint)((int)c.A2 >> 23);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 6, 23, c.V1, dividendBits); }
        uint dividendExpRaw = c.V1;
        c.V1 = c.V1 & 255u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, (ushort)255, c.V1, dividendExpRaw); }
        uint divisorBits = c.A1;
        c.V0 = (uint)((int)c.A1 >> 23);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 5, 23, c.V0, divisorBits); }
        uint divisorExpRaw = c.V0;
        c.V0 = c.V0 & 255u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)255, c.V0, divisorExpRaw); }
        uint dividendExp = c.V1;
        uint divisorExp = c.V0;
        // The subtraction is unsigned and wraps when the divisor exponent is larger. A3 is tested
        // later with a signed cast, so a wrapped value reads as negative.
        c.T0 = dividendExp - divisorExp;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(8, 3, 2, c.T0, dividendExp, divisorExp); }
        uint expDiff = c.T0;
        // 126 is one less than the bias of 127. The normal rounding path adds the missing 1 back,
        // so for 6.0/2.0 (exponents 129 and 128) A3 = 127 here and becomes 128 later.
        c.A3 = c.T0 + 126u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 8, (short)126, c.A3, expDiff); }
        // 0x7FFF0000 combined with 0xFFFF on the next step gives the 0x7FFFFFFF magnitude mask,
        // which drops only the sign bit for the zero tests.
        c.A0 = 2147418112u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
        uint absMaskHigh = c.A0;
        c.A0 = c.A0 | 65535u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, absMaskHigh); }
        c.V0 = 2147483648u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        uint dividendSignSource = c.A2;
        uint dividendSignMask = c.V0;
        c.V1 = dividendSignSource & dividendSignMask;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 6, 2, c.V1, dividendSignSource, dividendSignMask); }
        uint divisorSignSource = c.A1;
        uint divisorSignMask = c.V0;
        c.V0 = divisorSignSource & divisorSignMask;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 5, 2, c.V0, divisorSignSource, divisorSignMask); }
        // S0 is stored before it is overwritten with the result sign so that the epilogue can hand
        // the caller its old value.
        memory.WriteU32(c.SP + 16u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        uint dividendSign = c.V1;
        uint divisorSign = c.V0;
        // The XOR of the two sign bits gives 0x80000000 for a negative result and 0 otherwise. It
        // is ORed directly into the packed result later.
        c.S0 = dividendSign ^ divisorSign;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(16, 3, 2, c.S0, dividendSign, divisorSign); }
        uint divisorAbsSource = c.A1;
        uint divisorAbsMask = c.A0;
        c.V0 = divisorAbsSource & divisorAbsMask;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 5, 4, c.V0, divisorAbsSource, divisorAbsMask); }
        // A divisor whose magnitude bits are all zero (+0 or -0) skips the division and takes the
        // fixed-constant path at the outer else.
        if (c.V0 != 0u)
        {
            memory.WriteU32(c.SP + 20u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            uint dividendAbsSource = c.A2;
            uint dividendAbsMask = c.A0;
            c.V0 = dividendAbsSource & dividendAbsMask;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 6, 4, c.V0, dividendAbsSource, dividendAbsMask); }
            // A zero dividend with a nonzero divisor skips the loop and returns only the sign in
            // S0, i.e. a signed zero.
            if (c.V0 != 0u)
            {
                // 0x7F0000 combined with 0xFFFF gives the 23-bit mantissa mask 0x7FFFFF.
                c.V0 = 8323072u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                uint mantissaMaskHigh = c.V0;
                c.V0 = c.V0 | 65535u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, mantissaMaskHigh); }
                uint dividendMantSource = c.A2;
                uint dividendMantMask = c.V0;
                c.V1 = dividendMantSource & dividendMantMask;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 6, 2, c.V1, dividendMantSource, dividendMantMask); }
                // 0x800000 is the implicit leading 1 of a normal float. Both mantissas get it, so
                // each operand lies in [2^23, 2^24).
                c.A0 = 8388608u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                uint dividendMant = c.V1;
                uint dividendImplicitBit = c.A0;
                c.A2 = dividendMant | dividendImplicitBit;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(6, 3, 4, c.A2, dividendMant, dividendImplicitBit); }
                uint divisorMantSource = c.A1;
                uint divisorMantMask = c.V0;
                c.V0 = divisorMantSource & divisorMantMask;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 5, 2, c.V0, divisorMantSource, divisorMantMask); }
                uint divisorMant = c.V0;
                uint divisorImplicitBit = c.A0;
                c.A1 = divisorMant | divisorImplicitBit;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(5, 2, 4, c.A1, divisorMant, divisorImplicitBit); }
                uint compareDividend = c.A2;
                uint compareDivisor = c.A1;
                // Both values are below 2^24, so the signed comparison is exact.
                c.V0 = (uint)((int)compareDividend < (int)compareDivisor ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 6, 5, c.V0, compareDividend, compareDivisor); }
                // When the dividend mantissa is already at least the divisor mantissa, their ratio
                // lies in [1, 2). The first quotient bit then gets weight 2^24 and the exponent
                // needs no change.
                if (c.V0 == 0u)
                {
                    c.V1 = 16777216u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
                }
                else
                {
                    // Otherwise the dividend is doubled so that the ratio lands in [1, 2) again.
                    // The exponent base drops from T0+126 to T0+125 to compensate.
                    c.V1 = 16777216u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
                    uint dividendBeforeShift = c.A2;
                    c.A2 = c.A2 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 1, c.A2, dividendBeforeShift); }
                    uint expDiffForShift = c.T0;
                    c.A3 = c.T0 + 125u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 8, (short)125, c.A3, expDiffForShift); }
                }
                // A0 accumulates the quotient bits. V1 is the weight of the current bit, starting
                // at 2^24.
                c.A0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0); }
                // Restoring long division produces 25 quotient bits as V1 goes from 2^24 down to
                // 1. The remainder always stays below twice the divisor, so the left shifts never
                // reach the sign bit. For 6.0/2.0 (0xC00000 / 0x800000) the quotient ends as
                // 0x1800000.
                while (true)
                {
                    // Interrupts are polled on each iteration of the loop.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    uint loopRemainder = c.A2;
                    uint loopDivisor = c.A1;
                    c.V0 = (uint)((int)loopRemainder < (int)loopDivisor ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 6, 5, c.V0, loopRemainder, loopDivisor); }
                    if (c.V0 == 0u)
                    {
                        uint quotientBefore = c.A0;
                        uint quotientBit = c.V1;
                        c.A0 = quotientBefore | quotientBit;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 3, c.A0, quotientBefore, quotientBit); }
                        uint remainderBefore = c.A2;
                        uint divisorToSubtract = c.A1;
                        c.A2 = remainderBefore - divisorToSubtract;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 6, 5, c.A2, remainderBefore, divisorToSubtract); }
                    }
                    uint bitBefore = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 1, c.V1, bitBefore); }
                    // The loop exits before the shift, so the remainder is shifted exactly once
                    // per produced bit after the first.
                    if (c.V1 == 0u) break;
                    uint remainderToShift = c.A2;
                    c.A2 = c.A2 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 1, c.A2, remainderToShift); }
                }
                uint finalRemainder = c.A2;
                c.A2 = c.A2 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 1, c.A2, finalRemainder); }
                // A negative A3 means the result is below the normal range, so it is packed as a
                // subnormal with exponent field 0.
                if ((int)c.A3 < 0)
                {
                    // The rounding position is -A3 and the right shift is -A3+1. For A3 = -2, the
                    // code adds 4 to the quotient and shifts it right by 3, which is two bits more
                    // than the normal path.
                    uint zeroForNegate = 0u;
                    uint negativeExp = c.A3;
                    c.V1 = zeroForNegate - negativeExp;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 7, c.V1, zeroForNegate, negativeExp); }
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    uint shiftAmount = c.V1;
                    uint one = c.V0;
                    c.V0 = one << ((int)shiftAmount & 31);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (int)shiftAmount & 31, c.V0, one); }
                    uint quotientToAdjust = c.A0;
                    uint roundingBit = c.V0;
                    c.A0 = quotientToAdjust + roundingBit;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, quotientToAdjust, roundingBit); }
                    uint shiftToIncrement = c.V1;
                    c.V1 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)1, c.V1, shiftToIncrement); }
                    uint denormShift = c.V1;
                    uint denormQuotient = c.A0;
                    c.A0 = (uint)((int)denormQuotient >> ((int)denormShift & 31));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, (int)denormShift & 31, c.A0, denormQuotient); }
                    c.A3 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3); }
                }
                else
                {
                    uint zeroForNegateElse = 0u;
                    uint expToNegate = c.A3;
                    c.V1 = zeroForNegateElse - expToNegate;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 7, c.V1, zeroForNegateElse, expToNegate); }
                    // In the normal path, adding 1 before the single right shift rounds the 25-bit
                    // quotient to 24 bits, with halves rounding up. For 6.0/2.0, 0x1800000 becomes
                    // 0x1800001, and after the shift it is 0xC00000 with A3 = 128.
                    uint quotientToRound = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, quotientToRound); }
                    uint expToIncrement = c.A3;
                    c.A3 = c.A3 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)1, c.A3, expToIncrement); }
                    uint roundedQuotient = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 1, c.A0, roundedQuotient); }
                }
                // 0xFF7FFFFF clears bit 23, the implicit leading 1, so that it does not leak into
                // the exponent field. For 6.0/2.0, 0xC00000 becomes 0x400000.
                c.V0 = 4286513152u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                uint clearMaskHigh = c.V0;
                c.V0 = c.V0 | 65535u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, clearMaskHigh); }
                uint quotientToMask = c.A0;
                uint clearMask = c.V0;
                c.A0 = quotientToMask & clearMask;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 4, 2, c.A0, quotientToMask, clearMask); }
                uint resultExp = c.A3;
                // Exponent values of 255 or more cannot be encoded and are routed to the overflow
                // handling.
                c.V0 = (uint)((int)c.A3 < 255 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 7, (short)255, c.V0, resultExp); }
                if (c.V0 != 0u)
                {
                    // The packed result is sign | exponent << 23 | mantissa. For 6.0/2.0 this is
                    // 0x40000000 | 0x400000 = 0x40400000, which is 3.0.
                    uint exponentToPlace = c.A3;
                    c.V0 = c.A3 << 23;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 23, c.V0, exponentToPlace); }
                    uint resultSign = c.S0;
                    uint exponentBits = c.V0;
                    c.V0 = resultSign | exponentBits;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 16, 2, c.V0, resultSign, exponentBits); }
                    uint signAndExponent = c.V0;
                    uint mantissa = c.A0;
                    c.A2 = signAndExponent | mantissa;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(6, 2, 4, c.A2, signAndExponent, mantissa); }
                }
                else
                {
                    uint overflowExponent = c.A3;
                    c.V0 = c.A3 << 23;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 23, c.V0, overflowExponent); }
                    // A0 = 34 and A1 = 14 are passed to _err_math as its arguments. RA is loaded
                    // with a fixed return address first, as a call instruction would set it.
                    c.A0 = 34u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                    c.A1 = 14u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
                    c.RA = 2148495700u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    _err_math(c, m);
                    // The result sign held in S0 is read after the call. The result is 0x7F800000
                    // (+infinity) when the sign is clear and 0xFF800000 (-infinity) when it is
                    // set.
                    if (c.S0 == 0u)
                    {
                        c.A0 = 2139095040u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                    }
                    else
                    {
                        c.A0 = 2139095040u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                        c.A0 = 4286578688u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                    }
                    c.A2 = c.A0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 4, c.A2); }
                }
                // Both the normal and the overflow branches leave their packed result in A2, and
                // it is copied into V0 as the return value.
                c.V0 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 6, c.V0); }
            }
            else
            {
                c.V0 = 8323072u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                // The mask loaded just before is overwritten, so the returned value is only the
                // sign bit: 0x00000000 or 0x80000000.
                c.V0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
            }
        }
        else
        {
            // With a zero divisor no error routine is called. V0 gets one fixed constant, replaced
            // by a second one when the result sign in S0 is set, whatever the dividend is.
            memory.WriteU32(c.SP + 20u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            c.V0 = 1325400064u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            if (c.S0 != 0u)
            {
                c.V0 = 1333788672u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            }
        }
        // The epilogue restores RA and S0 from the slots written on entry and releases the 24-byte
        // frame. It is shared by all three outer branches.
        c.RA = memory.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = memory.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint spBeforeRestore = c.SP;
        c.SP = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, spBeforeRestore); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2120)]
    public static void __fixdfsi(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // A non-null entry in slot 2120 handles the call and returns at once, so __fixdfsi_Orig
        // runs only when no hook is installed.
        var hook = __HookSlots[2120];
        if (hook != null) { hook(c, m); return; }
        __fixdfsi_Orig(c, m);
    }
}
