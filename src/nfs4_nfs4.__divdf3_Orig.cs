/*
 * Divides one IEEE-754 double by another, done entirely in integer registers. The dividend arrives
 * as A0 (low word) and A1 (high word), the divisor as A2 and A3, and the quotient is returned as
 * V0 (low) and V1 (high). A zero divisor and a zero dividend are handled first. Otherwise both
 * mantissas are unpacked into a 104-byte stack frame and run through a bit-at-a-time long-division
 * loop built from the helpers _comp_mant, _mainasu, _add_mant_d, _dbl_shift and _dbl_shift_us. The
 * helpers share 64-bit values with this routine through stack slots and pointer arguments. The
 * quotient is then rounded, repacked with the combined sign and the exponent, or replaced by a
 * signed-infinity pattern after calling _err_math when the exponent reaches 2047.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __divdf3_Orig(CpuContext ctx, IMemory mem)
        {
            // The memory is cast to PSMemory so the routine can use its word reads and writes.
            // Every helper call here passes pointers into the stack frame, so this memory is also
            // how values move between this routine and the helpers.
            var ram = (PSMemory)mem;
            // These two hold each instruction's source values from before the write, so the Pgxp
            // tracking calls see the inputs even when the destination register is also a source.
            uint lhs, rhs;
            lhs = ctx.SP;
            // Opens a 104-byte frame. Offsets 72 to 96 hold the saved S0–S5 and RA, and offsets 16
            // to 68 are scratch for 64-bit values and the fifth helper argument.
            ctx.SP = ctx.SP - 104U;
            // Every Pgxp line mirrors the operation just performed into the tracker using MIPS
            // register numbers (29 is SP, 4–7 are A0–A3, 8–11 are T0–T3), and only when
            // CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, ctx.SP, lhs);
            // The incoming operands are copied into T0–T3 because A0–A3 get reused as helper
            // arguments. Later code reads the original dividend and divisor words from the T
            // registers.
            ctx.T0 = ctx.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, ctx.T0);
            ctx.T1 = ctx.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, ctx.T1);
            ctx.T2 = ctx.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 6, ctx.T2);
            ctx.T3 = ctx.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 7, ctx.T3);
            lhs = ctx.T1;
            // Pulls the 11-bit biased exponent from the dividend's high word: shift right by 20,
            // then mask with 2047, which also drops the sign bit. For 6.0 (high word 0x40180000)
            // this gives 1025.
            ctx.V1 = (uint)((int)ctx.T1 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 20, ctx.V1, lhs);
            lhs = ctx.V1;
            ctx.V1 = ctx.V1 & 2047U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 2047, ctx.V1, lhs);
            lhs = ctx.T3;
            // Extracts the divisor's exponent the same way. For 3.0 (high word 0x40080000) this
            // gives 1024.
            ctx.V0 = (uint)((int)ctx.T3 >> 20);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 11, 20, ctx.V0, lhs);
            lhs = ctx.V0;
            ctx.V0 = ctx.V0 & 2047U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2047, ctx.V0, lhs);
            lhs = ctx.V1;
            rhs = ctx.V0;
            // Exponent difference of dividend minus divisor. It can be negative, and S1 is treated
            // as signed from here on.
            ctx.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, ctx.V1, lhs, rhs);
            ram.WriteU32(ctx.SP + 76U, ctx.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ctx.SP + 76U, ctx.S1);
            lhs = ctx.V1;
            // Working result exponent, the difference plus 1022. One more is added later unless
            // the mantissas need a pre-shift. For 6.0/3.0 this is 1 + 1022 = 1023.
            ctx.S1 = ctx.V1 + 1022U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, 1022, ctx.S1, lhs);
            ctx.V1 = 2147418112U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
            lhs = ctx.V1;
            // Builds the mask 0x7FFFFFFF, which clears the sign bit of a high word.
            ctx.V1 = ctx.V1 | 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, ctx.V1, lhs);
            // 0x80000000 isolates the sign bits of both operands, in A0 and V0.
            ctx.V0 = 2147483648U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            lhs = ctx.T1;
            rhs = ctx.V0;
            ctx.A0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 9, 2, ctx.A0, lhs, rhs);
            lhs = ctx.T3;
            rhs = ctx.V0;
            ctx.V0 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 11, 2, ctx.V0, lhs, rhs);
            // S4 is saved before it is replaced by the result sign on the next instruction.
            ram.WriteU32(ctx.SP + 88U, ctx.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, ctx.SP + 88U, ctx.S4);
            lhs = ctx.A0;
            rhs = ctx.V0;
            // The result sign is the XOR of the two sign bits, so only bit 31 of S4 can be set. It
            // is ORed straight into the final high word and chooses between the positive and
            // negative special patterns.
            ctx.S4 = lhs ^ rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(20, 4, 2, ctx.S4, lhs, rhs);
            lhs = ctx.T3;
            rhs = ctx.V1;
            // Divisor high word without its sign, used by the zero-divisor test below.
            ctx.V1 = lhs & rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 11, 3, ctx.V1, lhs, rhs);
            // RA is saved because the helper calls below overwrite it. It is restored before exit.
            ram.WriteU32(ctx.SP + 96U, ctx.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 96U, ctx.RA);
            ram.WriteU32(ctx.SP + 92U, ctx.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, ctx.SP + 92U, ctx.S5);
            ram.WriteU32(ctx.SP + 84U, ctx.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, ctx.SP + 84U, ctx.S3);
            ram.WriteU32(ctx.SP + 80U, ctx.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ctx.SP + 80U, ctx.S2);
            ram.WriteU32(ctx.SP + 72U, ctx.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 72U, ctx.S0);
            ctx.V0 = 2147418112U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            // Divisor magnitude is zero, meaning both words are zero apart from the sign. This
            // test comes before the dividend test, so 0/0 also takes this path.
            if (ctx.V1 == 0U && ctx.T2 == 0U)
            {
                // For a negative combined sign the result is all ones in both words.
                if (ctx.S4 != 0U)
                {
                    ctx.S3 = 4294967295U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, ctx.S3);
                }
                else
                {
                    // The first assignment is overwritten at once. S3 ends up as 0x7FFFFFFF, so a
                    // positive sign gives 0x7FFFFFFF:FFFFFFFF, an exponent-all-ones,
                    // mantissa-all-ones pattern.
                    ctx.S3 = 4294967295U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, ctx.S3);
                    ctx.S3 = 2147418112U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(19, ctx.S3);
                    lhs = ctx.S3;
                    ctx.S3 = ctx.S3 | 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 65535, ctx.S3, lhs);
                }
                // Low word of the zero-divisor result, all ones for either sign.
                ctx.S2 = 4294967295U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, ctx.S2);
            }
            else
            {
                lhs = ctx.V0;
                ctx.V0 = ctx.V0 | 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, ctx.V0, lhs);
                lhs = ctx.T1;
                rhs = ctx.V0;
                // Dividend high word without its sign, for the zero-dividend test.
                ctx.V0 = lhs & rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 9, 2, ctx.V0, lhs, rhs);
                // 0x000FFFFF masks the 20 mantissa bits held in a high word.
                ctx.A3 = 983040U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, ctx.A3);
                lhs = ctx.A3;
                ctx.A3 = ctx.A3 | 65535U;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 65535, ctx.A3, lhs);
                // A dividend with zero magnitude gives a zero result that keeps only the combined
                // sign: high word is S4, low word is 0.
                if (ctx.V0 == 0U && ctx.T0 == 0U)
                {
                    ctx.S3 = ctx.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, ctx.S3);
                    ctx.S2 = 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, ctx.S2);
                }
                else
                {
                    ctx.A0 = ctx.T0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, ctx.A0);
                    lhs = ctx.T1;
                    rhs = ctx.A3;
                    ctx.A1 = lhs & rhs;
                    // Keeps the dividend's 20 high mantissa bits. The next OR adds the implicit
                    // leading bit 0x00100000 (bit 20), so the mantissa is a 53-bit integer.
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 9, 7, ctx.A1, lhs, rhs);
                    ctx.V0 = 1048576U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    lhs = ctx.A1;
                    rhs = ctx.V0;
                    ctx.A1 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, ctx.A1, lhs, rhs);
                    ctx.A2 = ctx.T2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 10, ctx.A2);
                    lhs = ctx.T3;
                    rhs = ctx.A3;
                    // The divisor mantissa is built the same way, with the same implicit bit ORed
                    // in.
                    ctx.A3 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 11, 7, ctx.A3, lhs, rhs);
                    lhs = ctx.A3;
                    rhs = ctx.V0;
                    ctx.A3 = lhs | rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 2, ctx.A3, lhs, rhs);
                    // Mantissas are stored as 64-bit pairs, low word first. The dividend, which is
                    // the running remainder, goes at SP+48/52 and the divisor at SP+56/60. The
                    // loop and helpers reread them from these slots.
                    ram.WriteU32(ctx.SP + 52U, ctx.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, ctx.SP + 52U, ctx.A1);
                    ram.WriteU32(ctx.SP + 48U, ctx.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.SP + 48U, ctx.T0);
                    ram.WriteU32(ctx.SP + 60U, ctx.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, ctx.SP + 60U, ctx.A3);
                    ram.WriteU32(ctx.SP + 56U, ctx.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, ctx.SP + 56U, ctx.T2);
                    // Each helper call is preceded by loading RA with a fixed return address, as a
                    // jump-and-link would. The caller's RA is recovered from SP+96 at exit.
                    ctx.RA = 2148493332U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    // _comp_mant receives dividend low/high in A0/A1 and divisor low/high in
                    // A2/A3. Its signed result in V0 decides the branch that follows.
                    _comp_mant(ctx, mem);
                    // A non-negative comparison needs no adjustment. S5 becomes the pointer to the
                    // dividend slot, and later _add_mant_d calls write their result through it.
                    if ((int)ctx.V0 >= 0)
                    {
                        lhs = ctx.SP;
                        ctx.S5 = ctx.SP + 48U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, 48, ctx.S5, lhs);
                    }
                    else
                    {
                        // A negative comparison takes this branch. The dividend is passed to
                        // _dbl_shift by pointer (SP+48) and by value (A2/A3), with 0 in A1 and 1
                        // as the fifth argument at SP+16, and the exponent is lowered by one to
                        // make up for the shift.
                        lhs = ctx.SP;
                        ctx.S5 = ctx.SP + 48U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, 48, ctx.S5, lhs);
                        lhs = ctx.SP;
                        ctx.A0 = ctx.SP + 48U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, ctx.A0, lhs);
                        ctx.A1 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, ctx.A1);
                        ctx.V0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        ram.WriteU32(ctx.SP + 16U, ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 16U, ctx.V0);
                        ctx.A2 = ram.ReadU32(ctx.SP + 48U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.SP + 48U, ctx.A2);
                        ctx.A3 = ram.ReadU32(ctx.SP + 52U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.SP + 52U, ctx.A3);
                        lhs = ctx.S1;
                        ctx.S1 = ctx.S1 - 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, ctx.S1, lhs);
                        ctx.RA = 2148493372U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                        _dbl_shift(ctx, mem);
                        lhs = ctx.SP;
                        // S5 is set again after the call since the helper may have changed
                        // caller-saved registers.
                        ctx.S5 = ctx.SP + 48U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, 48, ctx.S5, lhs);
                    }
                    // S0 holds 1, used as the fifth (shift-count) argument for the two shifts in
                    // each loop pass.
                    ctx.S0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, ctx.S0);
                    // The quotient-bit mask at SP+32/36 starts with only 0x00200000 set in its
                    // high word, bit 53 of the 64-bit value. The quotient accumulator at SP+24/28
                    // starts at zero.
                    ctx.V0 = 2097152U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    ram.WriteU32(ctx.SP + 36U, ctx.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 36U, ctx.V0);
                    ram.WriteU32(ctx.SP + 32U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 32U, 0U);
                    ram.WriteU32(ctx.SP + 24U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 24U, 0U);
                    ram.WriteU32(ctx.SP + 28U, 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 28U, 0U);
                    // Long-division loop. Each pass compares the remainder with the divisor,
                    // subtracts and sets the current mask bit when the remainder is not smaller,
                    // then shifts the remainder and the mask. The loop ends only when the mask
                    // becomes zero.
                    while (true)
                    {
                        // Interrupts are polled once per pass so pending interrupts can still be
                        // serviced during the loop.
                        Interrupts.Poll(ctx, mem);
                        ctx.A0 = ram.ReadU32(ctx.SP + 48U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.SP + 48U, ctx.A0);
                        ctx.A1 = ram.ReadU32(ctx.SP + 52U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.SP + 52U, ctx.A1);
                        ctx.A2 = ram.ReadU32(ctx.SP + 56U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.SP + 56U, ctx.A2);
                        ctx.A3 = ram.ReadU32(ctx.SP + 60U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.SP + 60U, ctx.A3);
                        ctx.RA = 2148493424U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                        _comp_mant(ctx, mem);
                        // A negative comparison skips this pass's quotient bit and subtraction. A0
                        // is set only so both branches leave SP+64 in A0.
                        if ((int)ctx.V0 < 0)
                        {
                            lhs = ctx.SP;
                            ctx.A0 = ctx.SP + 64U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, ctx.A0, lhs);
                        }
                        else
                        {
                            lhs = ctx.SP;
                            ctx.A0 = ctx.SP + 64U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, ctx.A0, lhs);
                            ctx.A1 = ram.ReadU32(ctx.SP + 56U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.SP + 56U, ctx.A1);
                            ctx.A2 = ram.ReadU32(ctx.SP + 60U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.SP + 60U, ctx.A2);
                            ctx.V0 = ram.ReadU32(ctx.SP + 28U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 28U, ctx.V0);
                            ctx.A3 = ram.ReadU32(ctx.SP + 36U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.SP + 36U, ctx.A3);
                            ctx.V1 = ram.ReadU32(ctx.SP + 24U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.SP + 24U, ctx.V1);
                            ctx.T0 = ram.ReadU32(ctx.SP + 32U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.SP + 32U, ctx.T0);
                            // ORs the current mask bit into the quotient, high words and low words
                            // separately, then stores the quotient back to SP+24/28.
                            lhs = ctx.V0;
                            rhs = ctx.A3;
                            ctx.V0 = lhs | rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, ctx.V0, lhs, rhs);
                            lhs = ctx.V1;
                            rhs = ctx.T0;
                            ctx.V1 = lhs | rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, ctx.V1, lhs, rhs);
                            ram.WriteU32(ctx.SP + 28U, ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 28U, ctx.V0);
                            ram.WriteU32(ctx.SP + 24U, ctx.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.SP + 24U, ctx.V1);
                            ctx.RA = 2148493476U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                            // _mainasu gets SP+64 as its output location and the divisor words in
                            // A1/A2. The two words it leaves at SP+64/68 are the second operand of
                            // the add that follows.
                            _mainasu(ctx, mem);
                            // The word at SP+68 becomes the fifth argument and the word at SP+64
                            // goes in A3, so _add_mant_d adds that 64-bit value to the remainder
                            // in A1/A2.
                            ctx.V0 = ram.ReadU32(ctx.SP + 68U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 68U, ctx.V0);
                            ram.WriteU32(ctx.SP + 16U, ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 16U, ctx.V0);
                            ctx.A3 = ram.ReadU32(ctx.SP + 64U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.SP + 64U, ctx.A3);
                            ctx.A1 = ram.ReadU32(ctx.SP + 48U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.SP + 48U, ctx.A1);
                            ctx.A2 = ram.ReadU32(ctx.SP + 52U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.SP + 52U, ctx.A2);
                            // The sum goes through S5 back into the remainder slot SP+48/52, which
                            // the next pass reads.
                            ctx.A0 = ctx.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, ctx.A0);
                            ctx.RA = 2148493508U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                            _add_mant_d(ctx, mem);
                        }
                        lhs = ctx.SP;
                        ctx.A0 = ctx.SP + 48U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, ctx.A0, lhs);
                        ram.WriteU32(ctx.SP + 16U, ctx.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 16U, ctx.S0);
                        ctx.A2 = ram.ReadU32(ctx.SP + 48U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.SP + 48U, ctx.A2);
                        ctx.A3 = ram.ReadU32(ctx.SP + 52U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.SP + 52U, ctx.A3);
                        ctx.A1 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, ctx.A1);
                        ctx.RA = 2148493532U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                        _dbl_shift(ctx, mem);
                        // The mask moves one bit per pass through _dbl_shift_us with A1 = 1 and
                        // count 1. The loop count therefore depends on the mask's starting
                        // position.
                        lhs = ctx.SP;
                        ctx.A0 = ctx.SP + 32U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, ctx.A0, lhs);
                        ram.WriteU32(ctx.SP + 16U, ctx.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 16U, ctx.S0);
                        ctx.A2 = ram.ReadU32(ctx.SP + 32U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.SP + 32U, ctx.A2);
                        ctx.A3 = ram.ReadU32(ctx.SP + 36U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.SP + 36U, ctx.A3);
                        ctx.A1 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                        ctx.RA = 2148493556U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                        _dbl_shift_us(ctx, mem);
                        ctx.V0 = ram.ReadU32(ctx.SP + 36U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 36U, ctx.V0);
                        // Both words of the mask must be zero to leave the loop. A zero high word
                        // alone keeps it going.
                        if (ctx.V0 == 0U)
                        {
                            ctx.V0 = ram.ReadU32(ctx.SP + 32U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 32U, ctx.V0);
                            if (ctx.V0 == 0U) break;
                        }
                    }
                    // A negative exponent marks a result too small for a normal exponent. The
                    // quotient is rounded at a bit position set by how far below zero the exponent
                    // is, and the exponent field becomes 0.
                    if ((int)ctx.S1 < 0)
                    {
                        lhs = ctx.SP;
                        ctx.A0 = ctx.SP + 24U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, ctx.A0, lhs);
                        lhs = 0U;
                        rhs = ctx.S1;
                        // S0 = -S1 is the number of extra bits to drop. For S1 = -2, S0 is 2.
                        ctx.S0 = lhs - rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 17, ctx.S0, lhs, rhs);
                        ctx.V0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        lhs = ctx.S0;
                        rhs = ctx.V0;
                        // The rounding increment is 1 << S0, with the shift amount taken mod 32 as
                        // in the MIPS shift. For S0 = 2 it is 4, stored as a 64-bit value with
                        // high word 0 at SP+40/44.
                        ctx.V0 = rhs << ((int)lhs & 31);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, (int)lhs & 31, ctx.V0, rhs);
                        ram.WriteU32(ctx.SP + 44U, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 44U, 0U);
                        ram.WriteU32(ctx.SP + 40U, ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 40U, ctx.V0);
                        // The fifth argument, the high word of the addend, is 0. A3 supplies the
                        // low word from SP+40.
                        ram.WriteU32(ctx.SP + 16U, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 16U, 0U);
                        ctx.A3 = ram.ReadU32(ctx.SP + 40U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.SP + 40U, ctx.A3);
                        ctx.A1 = ram.ReadU32(ctx.SP + 24U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.SP + 24U, ctx.A1);
                        ctx.A2 = ram.ReadU32(ctx.SP + 28U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.SP + 28U, ctx.A2);
                        // The exponent field is forced to zero for this result.
                        ctx.S1 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, ctx.S1);
                        ctx.RA = 2148493684U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                        // Adds the increment to the quotient at SP+24/28 in place, since A0 points
                        // there.
                        _add_mant_d(ctx, mem);
                        lhs = ctx.SP;
                        ctx.A0 = ctx.SP + 24U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, ctx.A0, lhs);
                        // The final shift count is one more than the rounding position. For S1 =
                        // -2 the quotient is shifted by 3.
                        lhs = ctx.S0;
                        ctx.S0 = ctx.S0 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, ctx.S0, lhs);
                    }
                    else
                    {
                        lhs = ctx.SP;
                        ctx.A0 = ctx.SP + 24U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, ctx.A0, lhs);
                        // Normal exponent: the increment is 1 and the later shift count is 1.
                        ctx.S0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, ctx.S0);
                        ram.WriteU32(ctx.SP + 44U, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 44U, 0U);
                        ram.WriteU32(ctx.SP + 40U, ctx.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 40U, ctx.S0);
                        ram.WriteU32(ctx.SP + 16U, 0U);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 16U, 0U);
                        ctx.A3 = ram.ReadU32(ctx.SP + 40U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.SP + 40U, ctx.A3);
                        ctx.A1 = ram.ReadU32(ctx.SP + 24U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.SP + 24U, ctx.A1);
                        ctx.A2 = ram.ReadU32(ctx.SP + 28U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.SP + 28U, ctx.A2);
                        lhs = ctx.S1;
                        // Completes the exponent bias. For 6.0/3.0 with no pre-shift, 1023 + 1 =
                        // 1024.
                        ctx.S1 = ctx.S1 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, ctx.S1, lhs);
                        ctx.RA = 2148493632U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                        _add_mant_d(ctx, mem);
                        lhs = ctx.SP;
                        ctx.A0 = ctx.SP + 24U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, ctx.A0, lhs);
                    }
                    // The quotient is shifted by S0 bits through _dbl_shift_us with A1 = 1, the
                    // same call form used on the mask, which drops the rounding bits.
                    ram.WriteU32(ctx.SP + 16U, ctx.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 16U, ctx.S0);
                    ctx.A2 = ram.ReadU32(ctx.SP + 24U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.SP + 24U, ctx.A2);
                    ctx.A3 = ram.ReadU32(ctx.SP + 28U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.SP + 28U, ctx.A3);
                    ctx.A1 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                    ctx.RA = 2148493712U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    _dbl_shift_us(ctx, mem);
                    // Builds 0xFFEFFFFF, which clears bit 20 of the quotient's high word. That bit
                    // is implicit in the packed format.
                    ctx.V1 = 4293853184U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                    ctx.V0 = ram.ReadU32(ctx.SP + 28U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.SP + 28U, ctx.V0);
                    lhs = ctx.V1;
                    ctx.V1 = ctx.V1 | 65535U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 65535, ctx.V1, lhs);
                    lhs = ctx.V0;
                    rhs = ctx.V1;
                    ctx.V1 = lhs & rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 3, ctx.V1, lhs, rhs);
                    lhs = ctx.S1;
                    // Signed test of the final exponent. Values of 2047 or more take the overflow
                    // path. S1 is never negative here because the small-exponent path set it to 0.
                    ctx.V0 = (uint)((int)ctx.S1 < 2047 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2047, ctx.V0, lhs);
                    ram.WriteU32(ctx.SP + 28U, ctx.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.SP + 28U, ctx.V1);
                    if (ctx.V0 != 0U)
                    {
                        lhs = ctx.S1;
                        // The exponent goes into bits 20–30 of the high word. For 1024 this is
                        // 0x40000000, and with a zero mantissa and positive sign 6.0/3.0 packs to
                        // 0x40000000:00000000, which is 2.0.
                        ctx.V0 = ctx.S1 << 20;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 20, ctx.V0, lhs);
                        lhs = ctx.S4;
                        rhs = ctx.V0;
                        ctx.V0 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 20, 2, ctx.V0, lhs, rhs);
                        lhs = ctx.V0;
                        rhs = ctx.V1;
                        // The high word combines sign, exponent and the 20 mantissa bits. The low
                        // word is taken unchanged from the quotient's low word.
                        ctx.S3 = lhs | rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(19, 2, 3, ctx.S3, lhs, rhs);
                        ctx.S2 = ram.ReadU32(ctx.SP + 24U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ctx.SP + 24U, ctx.S2);
                    }
                    else
                    {
                        // Overflow path: _err_math is called with 34 in A0 and 15 in A1 before the
                        // fixed result is chosen.
                        ctx.A0 = 34U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                        ctx.A1 = 15U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                        ctx.RA = 2148493752U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                        _err_math(ctx, mem);
                        // 0x7FF00000 with a zero low word is an exponent-all-ones, zero-mantissa
                        // pattern. A negative combined sign switches the high word to 0xFFF00000.
                        ctx.V0 = 2146435072U;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        if (ctx.S4 != 0U)
                        {
                            ctx.V0 = 4293918720U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        }
                        ctx.S3 = ctx.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, ctx.S3);
                        ctx.S2 = 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, ctx.S2);
                    }
                }
            }
            // Every path leaves its result in S2 (low) and S3 (high). They are copied to V0/V1
            // here because the saved S registers are restored next.
            ctx.V0 = ctx.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, ctx.V0);
            ctx.V1 = ctx.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 19, ctx.V1);
            // Restores RA and S0–S5 from the slots written in the prologue, then the frame is
            // released.
            ctx.RA = ram.ReadU32(ctx.SP + 96U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 96U, ctx.RA);
            ctx.S5 = ram.ReadU32(ctx.SP + 92U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, ctx.SP + 92U, ctx.S5);
            ctx.S4 = ram.ReadU32(ctx.SP + 88U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, ctx.SP + 88U, ctx.S4);
            ctx.S3 = ram.ReadU32(ctx.SP + 84U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, ctx.SP + 84U, ctx.S3);
            ctx.S2 = ram.ReadU32(ctx.SP + 80U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ctx.SP + 80U, ctx.S2);
            ctx.S1 = ram.ReadU32(ctx.SP + 76U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ctx.SP + 76U, ctx.S1);
            ctx.S0 = ram.ReadU32(ctx.SP + 72U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 72U, ctx.S0);
            lhs = ctx.SP;
            ctx.SP = ctx.SP + 104U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, ctx.SP, lhs);
        }
    }
}
