/*
 * Multiplies two IEEE 754 doubles held as 32-bit word pairs in the emulated CPU registers, and
 * returns the product in V0 (low word) and V1 (high word). The sign comes from XORing the two
 * high-word sign bits. If either operand has all non-sign bits zero, the result is a signed zero.
 * Otherwise the two 11-bit exponent fields are added, and each 53-bit mantissa, with its leading
 * one restored, is split into pieces. The pieces are multiplied and summed through _dbl_shift_us,
 * _mul_mant_d and _add_mant_d, using 64-bit scratch slots in a 0x80-byte stack frame. The sum is
 * then rounded, shifted and packed into the result, or turned into a signed infinity after
 * _err_math reports that the exponent is too large.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
/// <summary>
/// Inputs follow the register pairs the code reads: the first operand's low word is in A0 and its
/// high word in A1; the second operand's low word is in A2 and its high word in A3. Every S
/// register, FP and RA are saved in the frame and restored before returning.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void __muldf3_Orig(CpuContext c, IMemory m) {
    // All stack traffic goes through b as 32-bit reads and writes. A 64-bit slot keeps its low
    // word at the lower address, for example 0x28 for the low word and 0x2C for the high word.
    var b = (PSMemory)m;
    uint temp_fp;
    uint temp_a2;
    uint temp_a3;
    uint temp_t2;
    uint temp_t3;
    uint temp_t1;
    uint temp_v0;
    uint temp_v1;
    uint temp_a1;
    uint temp_s0;
    uint temp_s1;
    uint temp_s7;
    bool zeroResult;

    // temp_fp and the other temp_ locals only hold a register's old value, so each following
    // PgxpCpu call can get both the input and the result of the step just done. Setting temp_fp
    // here does not touch the FP register.
    temp_fp = c.SP;
    c.SP = c.SP - 0x80;
    if (CpuTracking) PgxpCpu.Addi(29, 29, -0x80, c.SP, temp_fp);
    // T2 becomes 0x7FFFFFFF, which masks off the sign bit so the exponent and mantissa bits can be
    // tested for zero.
    c.T2 = 0x7FFF0000;
    if (CpuTracking) PgxpCpu.Lui(10, c.T2);
    temp_fp = c.T2;
    c.T2 = c.T2 | 0xFFFF;
    if (CpuTracking) PgxpCpu.Ori(10, 10, 0xFFFF, c.T2, temp_fp);
    c.T0 = c.A0;
    if (CpuTracking) PgxpCpu.Move(8, 4, c.T0);
    c.T1 = c.A1;
    if (CpuTracking) PgxpCpu.Move(9, 5, c.T1);
    c.V0 = 0x80000000;
    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
    temp_fp = c.T1;
    temp_v0 = c.V0;
    c.V1 = temp_fp & temp_v0;
    if (CpuTracking) PgxpCpu.Bitwise(3, 9, 2, c.V1, temp_fp, temp_v0);
    temp_a2 = c.A3;
    temp_v0 = c.V0;
    c.V0 = temp_a2 & temp_v0;
    if (CpuTracking) PgxpCpu.Bitwise(2, 7, 2, c.V0, temp_a2, temp_v0);
    b.WriteU32((uint)(c.SP + 0x78), c.FP);
    if (CpuTracking) PgxpCpu.Sw(30, c.SP + 0x78, c.FP);
    temp_v1 = c.V1;
    temp_v0 = c.V0;
    // FP is 0x80000000 when exactly one operand is negative and 0 otherwise. It is ORed into the
    // finite result and chooses between the two infinity words.
    c.FP = temp_v1 ^ temp_v0;
    if (CpuTracking) PgxpCpu.Bitwise(30, 3, 2, c.FP, temp_v1, temp_v0);
    temp_t1 = c.T1;
    temp_t2 = c.T2;
    c.V0 = temp_t1 & temp_t2;
    if (CpuTracking) PgxpCpu.Bitwise(2, 9, 10, c.V0, temp_t1, temp_t2);
    b.WriteU32((uint)(c.SP + 0x7C), c.RA);
    if (CpuTracking) PgxpCpu.Sw(31, c.SP + 0x7C, c.RA);
    b.WriteU32((uint)(c.SP + 0x74), c.S7);
    if (CpuTracking) PgxpCpu.Sw(23, c.SP + 0x74, c.S7);
    b.WriteU32((uint)(c.SP + 0x70), c.S6);
    if (CpuTracking) PgxpCpu.Sw(22, c.SP + 0x70, c.S6);
    b.WriteU32((uint)(c.SP + 0x6C), c.S5);
    if (CpuTracking) PgxpCpu.Sw(21, c.SP + 0x6C, c.S5);
    b.WriteU32((uint)(c.SP + 0x68), c.S4);
    if (CpuTracking) PgxpCpu.Sw(20, c.SP + 0x68, c.S4);
    b.WriteU32((uint)(c.SP + 0x64), c.S3);
    if (CpuTracking) PgxpCpu.Sw(19, c.SP + 0x64, c.S3);
    b.WriteU32((uint)(c.SP + 0x60), c.S2);
    if (CpuTracking) PgxpCpu.Sw(18, c.SP + 0x60, c.S2);
    b.WriteU32((uint)(c.SP + 0x5C), c.S1);
    if (CpuTracking) PgxpCpu.Sw(17, c.SP + 0x5C, c.S1);
    // The first operand counts as zero only when its high word without the sign bit and its whole
    // low word are both 0. The store of S0 happens on both paths, so the frame is fully saved
    // either way.
    if (c.V0 != 0) {
        b.WriteU32((uint)(c.SP + 0x58), c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 0x58, c.S0);
        zeroResult = false;
    } else {
        b.WriteU32((uint)(c.SP + 0x58), c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 0x58, c.S0);
        zeroResult = c.T0 == 0;
    }
    if (!zeroResult) {
        temp_t2 = c.T2;
        temp_a3 = c.A3;
        c.V0 = temp_a3 & temp_t2;
        if (CpuTracking) PgxpCpu.Bitwise(2, 7, 10, c.V0, temp_a3, temp_t2);
        temp_fp = c.T1;
        c.V1 = (uint) ((int) c.T1 >> 0x14);
        if (CpuTracking) PgxpCpu.Sra(3, 9, 20, c.V1, temp_fp);
        temp_fp = c.V1;
        c.V1 = c.V1 & 0x7FF;
        if (CpuTracking) PgxpCpu.Andi(3, 3, 0x7FF, c.V1, temp_fp);
        // The second operand is tested the same way, using A3 for the high word and A2 for the low
        // word.
        zeroResult = c.V0 == 0 && c.A2 == 0;
    }
    // A zero operand gives high word = FP and low word = 0, which is a zero carrying the XORed
    // sign. No helper is called on this path.
    if (zeroResult) {
        b.WriteU32((uint)(c.SP + 0x4C), c.FP);
        if (CpuTracking) PgxpCpu.Sw(30, c.SP + 0x4C, c.FP);
        b.WriteU32((uint)(c.SP + 0x48), 0);
        if (CpuTracking) PgxpCpu.Sw(0, c.SP + 0x48, 0);
    } else {
        temp_a3 = c.A3;
        c.V0 = (uint) ((int) c.A3 >> 0x14);
        if (CpuTracking) PgxpCpu.Sra(2, 7, 20, c.V0, temp_a3);
        temp_fp = c.V0;
        c.V0 = c.V0 & 0x7FF;
        if (CpuTracking) PgxpCpu.Andi(2, 2, 0x7FF, c.V0, temp_fp);
        temp_a3 = c.V1;
        temp_v0 = c.V0;
        // V1 becomes the sum of the two exponent fields. For example, 1.5 has field 0x3FF and 2.0
        // has field 0x400, so the sum is 0x7FF.
        c.V1 = temp_a3 + temp_v0;
        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_a3, temp_v0);
        temp_a3 = c.V1;
        c.S7 = c.V1 + 0xFFFFFC02;
        if (CpuTracking) PgxpCpu.Addi(23, 3, -0x3FE, c.S7, temp_a3);
        b.WriteU32((uint)(c.SP + 0x50), c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, c.SP + 0x50, c.V1);
        c.V1 = 0xF0000;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        temp_fp = c.V1;
        c.V1 = c.V1 | 0xFFFF;
        if (CpuTracking) PgxpCpu.Ori(3, 3, 0xFFFF, c.V1, temp_fp);
        temp_fp = c.SP;
        // S4 points to the scratch slot SP+0x38/0x3C. Every _dbl_shift_us call writes its output
        // there.
        c.S4 = c.SP + 0x38;
        if (CpuTracking) PgxpCpu.Addi(20, 29, 0x38, c.S4, temp_fp);
        c.A0 = c.S4;
        if (CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        temp_t1 = c.T1;
        temp_v1 = c.V1;
        // Each mantissa is the high word's low 20 bits ORed with 0x100000, which restores the
        // leading one above the 52 stored bits.
        c.V0 = temp_t1 & temp_v1;
        if (CpuTracking) PgxpCpu.Bitwise(2, 9, 3, c.V0, temp_t1, temp_v1);
        c.A1 = 0x100000;
        if (CpuTracking) PgxpCpu.Lui(5, c.A1);
        temp_v0 = c.V0;
        temp_a1 = c.A1;
        c.V0 = temp_v0 | temp_a1;
        if (CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, temp_v0, temp_a1);
        temp_fp = c.A3;
        temp_v1 = c.V1;
        c.V1 = temp_fp & temp_v1;
        if (CpuTracking) PgxpCpu.Bitwise(3, 7, 3, c.V1, temp_fp, temp_v1);
        temp_fp = c.V1;
        temp_a1 = c.A1;
        c.V1 = temp_fp | temp_a1;
        if (CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, temp_fp, temp_a1);
        c.S3 = 0x15;
        if (CpuTracking) PgxpCpu.Const(19, c.S3);
        // The first mantissa goes to SP+0x28/0x2C and the second to SP+0x30/0x34. They are then
        // reloaded as register pairs to pass them by value.
        b.WriteU32((uint)(c.SP + 0x2C), c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x2C, c.V0);
        b.WriteU32((uint)(c.SP + 0x28), c.T0);
        if (CpuTracking) PgxpCpu.Sw(8, c.SP + 0x28, c.T0);
        b.WriteU32((uint)(c.SP + 0x34), c.V1);
        if (CpuTracking) PgxpCpu.Sw(3, c.SP + 0x34, c.V1);
        b.WriteU32((uint)(c.SP + 0x30), c.A2);
        if (CpuTracking) PgxpCpu.Sw(6, c.SP + 0x30, c.A2);
        // SP+0x10 serves as the fifth-argument slot. Each helper call that needs it is preceded by
        // a new store there: the count, or the high word of an addend.
        b.WriteU32((uint)(c.SP + 0x10), c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 0x10, c.S3);
        c.A2 = b.ReadU32((uint)(c.SP + 0x28));
        if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x28, c.A2);
        c.A3 = b.ReadU32((uint)(c.SP + 0x2C));
        if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x2C, c.A3);
        c.A1 = 1;
        if (CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800F6D20;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // The first call uses A0 = SP+0x38, A1 = 1, the first mantissa in A2:A3 and the count 21.
        // Only the low word of its output, kept in S6, is used afterward.
        _dbl_shift_us(c, m);
        c.S6 = b.ReadU32((uint)(c.SP + 0x38));
        if (CpuTracking) PgxpCpu.Lw(22, c.SP + 0x38, c.S6);
        c.A0 = c.S4;
        if (CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        b.WriteU32((uint)(c.SP + 0x10), c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 0x10, c.S3);
        c.A2 = b.ReadU32((uint)(c.SP + 0x30));
        if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x30, c.A2);
        c.A3 = b.ReadU32((uint)(c.SP + 0x34));
        if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x34, c.A3);
        c.A1 = 1;
        if (CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800F6D3C;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        _dbl_shift_us(c, m);
        c.V0 = 0x1F0000;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        temp_fp = c.V0;
        c.V0 = c.V0 | 0xFFFF;
        if (CpuTracking) PgxpCpu.Ori(2, 2, 0xFFFF, c.V0, temp_fp);
        temp_fp = c.SP;
        c.A0 = c.SP + 0x18;
        if (CpuTracking) PgxpCpu.Addi(4, 29, 0x18, c.A0, temp_fp);
        c.A1 = c.S6;
        if (CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        // S2 and S6 are kept in saved registers because they feed three _mul_mant_d calls spread
        // across other helper calls.
        c.S2 = b.ReadU32((uint)(c.SP + 0x38));
        if (CpuTracking) PgxpCpu.Lw(18, c.SP + 0x38, c.S2);
        c.S0 = b.ReadU32((uint)(c.SP + 0x28));
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
        c.S1 = b.ReadU32((uint)(c.SP + 0x30));
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 0x30, c.S1);
        c.A2 = c.S2;
        if (CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        temp_s0 = c.S0;
        temp_v0 = c.V0;
        // S0 and S1 become the low 21 bits of the first and second mantissa's low words.
        c.S0 = temp_s0 & temp_v0;
        if (CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, temp_s0, temp_v0);
        temp_s1 = c.S1;
        temp_v0 = c.V0;
        c.S1 = temp_s1 & temp_v0;
        if (CpuTracking) PgxpCpu.Bitwise(17, 17, 2, c.S1, temp_s1, temp_v0);
        c.RA = 0x800F6D68;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // _mul_mant_d gets a destination in A0 and two words in A1 and A2. This first call
        // combines S6 and S2 into the running total at SP+0x18/0x1C.
        _mul_mant_d(c, m);
        temp_fp = c.SP;
        c.S5 = c.SP + 0x40;
        if (CpuTracking) PgxpCpu.Addi(21, 29, 0x40, c.S5, temp_fp);
        c.A0 = c.S5;
        if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = c.S0;
        if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = c.S2;
        if (CpuTracking) PgxpCpu.Move(6, 18, c.A2);
        c.RA = 0x800F6D7C;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // The second term combines S0, the low piece of the first mantissa, with S2, the second
        // mantissa's word. It goes to SP+0x40/0x44 so the running total at SP+0x18 is left alone.
        _mul_mant_d(c, m);
        c.A0 = c.S4;
        if (CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        b.WriteU32((uint)(c.SP + 0x10), c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 0x10, c.S3);
        c.A2 = b.ReadU32((uint)(c.SP + 0x40));
        if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x40, c.A2);
        c.A3 = b.ReadU32((uint)(c.SP + 0x44));
        if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x44, c.A3);
        c.A1 = 1;
        if (CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800F6D94;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // The term is passed through _dbl_shift_us with count 21 into SP+0x38 before being added.
        _dbl_shift_us(c, m);
        c.V0 = b.ReadU32((uint)(c.SP + 0x3C));
        if (CpuTracking) PgxpCpu.Lw(2, c.SP + 0x3C, c.V0);
        b.WriteU32((uint)(c.SP + 0x10), c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.A3 = b.ReadU32((uint)(c.SP + 0x38));
        if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x38, c.A3);
        c.A1 = b.ReadU32((uint)(c.SP + 0x18));
        if (CpuTracking) PgxpCpu.Lw(5, c.SP + 0x18, c.A1);
        c.A2 = b.ReadU32((uint)(c.SP + 0x1C));
        if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x1C, c.A2);
        temp_fp = c.SP;
        c.A0 = c.SP + 0x18;
        if (CpuTracking) PgxpCpu.Addi(4, 29, 0x18, c.A0, temp_fp);
        c.RA = 0x800F6DB4;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // _add_mant_d takes the destination in A0, the running total in A1:A2, and the shifted
        // term as A3 (low word) plus the SP+0x10 slot (high word). The result is written back into
        // SP+0x18.
        _add_mant_d(c, m);
        c.A0 = c.S5;
        if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
        c.A1 = c.S1;
        if (CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.S6;
        if (CpuTracking) PgxpCpu.Move(6, 22, c.A2);
        c.RA = 0x800F6DC4;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // The third term pairs S1, the low piece of the second mantissa, with S6. It takes the
        // same shift-then-add route.
        _mul_mant_d(c, m);
        c.A0 = c.S4;
        if (CpuTracking) PgxpCpu.Move(4, 20, c.A0);
        b.WriteU32((uint)(c.SP + 0x10), c.S3);
        if (CpuTracking) PgxpCpu.Sw(19, c.SP + 0x10, c.S3);
        c.A2 = b.ReadU32((uint)(c.SP + 0x40));
        if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x40, c.A2);
        c.A3 = b.ReadU32((uint)(c.SP + 0x44));
        if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x44, c.A3);
        c.A1 = 1;
        if (CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800F6DDC;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        _dbl_shift_us(c, m);
        c.V0 = b.ReadU32((uint)(c.SP + 0x3C));
        if (CpuTracking) PgxpCpu.Lw(2, c.SP + 0x3C, c.V0);
        b.WriteU32((uint)(c.SP + 0x10), c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.A3 = b.ReadU32((uint)(c.SP + 0x38));
        if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x38, c.A3);
        c.A1 = b.ReadU32((uint)(c.SP + 0x18));
        if (CpuTracking) PgxpCpu.Lw(5, c.SP + 0x18, c.A1);
        c.A2 = b.ReadU32((uint)(c.SP + 0x1C));
        if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x1C, c.A2);
        temp_fp = c.SP;
        c.A0 = c.SP + 0x18;
        if (CpuTracking) PgxpCpu.Addi(4, 29, 0x18, c.A0, temp_fp);
        c.RA = 0x800F6DFC;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        _add_mant_d(c, m);
        c.V0 = b.ReadU32((uint)(c.SP + 0x1C));
        if (CpuTracking) PgxpCpu.Lw(2, c.SP + 0x1C, c.V0);
        // Bit 31 of the total's high word picks the rounding increment and the final shift count:
        // 0x200 with count 10 or 11 when the bit is clear, and 0x400 with count 11 when it is set.
        if ((int) c.V0 >= 0) {
            c.S0 = 0x80000000;
            if (CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.V0 = 0x200;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // The increment is built as a 64-bit value in SP+0x20/0x24. Its low word 0x200 goes in
            // A3, and its high word 0 goes in the SP+0x10 slot.
            b.WriteU32((uint)(c.SP + 0x24), 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.SP + 0x24, 0);
            b.WriteU32((uint)(c.SP + 0x20), c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
            b.WriteU32((uint)(c.SP + 0x10), 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0);
            c.A3 = b.ReadU32((uint)(c.SP + 0x20));
            if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x20, c.A3);
            c.A1 = b.ReadU32((uint)(c.SP + 0x18));
            if (CpuTracking) PgxpCpu.Lw(5, c.SP + 0x18, c.A1);
            c.A2 = b.ReadU32((uint)(c.SP + 0x1C));
            if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x1C, c.A2);
            temp_fp = c.SP;
            c.A0 = c.SP + 0x18;
            if (CpuTracking) PgxpCpu.Addi(4, 29, 0x18, c.A0, temp_fp);
            c.RA = 0x800F6E70;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            _add_mant_d(c, m);
            c.V0 = b.ReadU32((uint)(c.SP + 0x1C));
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 0x1C, c.V0);
            temp_v0 = c.V0;
            temp_s0 = c.S0;
            c.V0 = temp_v0 & temp_s0;
            if (CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, temp_v0, temp_s0);
            // After rounding, bit 31 still clear means the count is 10 and the exponent is taken
            // from sum - 0x3FF. If rounding carried into bit 31, the count becomes 11 and S7 stays
            // sum - 0x3FE.
            if (c.V0 == 0) {
                temp_fp = c.SP;
                c.A0 = c.SP + 0x18;
                if (CpuTracking) PgxpCpu.Addi(4, 29, 0x18, c.A0, temp_fp);
                c.A1 = 1;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = 0xA;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32((uint)(c.SP + 0x10), c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                c.A2 = b.ReadU32((uint)(c.SP + 0x18));
                if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x18, c.A2);
                c.T3 = b.ReadU32((uint)(c.SP + 0x50));
                if (CpuTracking) PgxpCpu.Lw(11, c.SP + 0x50, c.T3);
                c.A3 = b.ReadU32((uint)(c.SP + 0x1C));
                if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x1C, c.A3);
                temp_t3 = c.T3;
                c.S7 = c.T3 + 0xFFFFFC01;
                if (CpuTracking) PgxpCpu.Addi(23, 11, -0x3FF, c.S7, temp_t3);
            } else {
                temp_fp = c.SP;
                c.A0 = c.SP + 0x18;
                if (CpuTracking) PgxpCpu.Addi(4, 29, 0x18, c.A0, temp_fp);
                c.V0 = 0xB;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32((uint)(c.SP + 0x10), c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                c.A2 = b.ReadU32((uint)(c.SP + 0x18));
                if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x18, c.A2);
                c.A3 = b.ReadU32((uint)(c.SP + 0x1C));
                if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x1C, c.A3);
                c.A1 = 1;
                if (CpuTracking) PgxpCpu.Const(5, c.A1);
            }
        } else {
            // When bit 31 was set before rounding, 0x400 is added and the count is 11. In both
            // cases the increment is 2 to the power of the count minus one.
            c.S0 = 0x80000000;
            if (CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.V0 = 0x400;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32((uint)(c.SP + 0x24), 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.SP + 0x24, 0);
            b.WriteU32((uint)(c.SP + 0x20), c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x20, c.V0);
            b.WriteU32((uint)(c.SP + 0x10), 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10, 0);
            c.A3 = b.ReadU32((uint)(c.SP + 0x20));
            if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x20, c.A3);
            c.A1 = b.ReadU32((uint)(c.SP + 0x18));
            if (CpuTracking) PgxpCpu.Lw(5, c.SP + 0x18, c.A1);
            c.A2 = b.ReadU32((uint)(c.SP + 0x1C));
            if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x1C, c.A2);
            temp_fp = c.SP;
            c.A0 = c.SP + 0x18;
            if (CpuTracking) PgxpCpu.Addi(4, 29, 0x18, c.A0, temp_fp);
            c.RA = 0x800F6E30;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            _add_mant_d(c, m);
            temp_fp = c.SP;
            c.A0 = c.SP + 0x18;
            if (CpuTracking) PgxpCpu.Addi(4, 29, 0x18, c.A0, temp_fp);
            c.V0 = 0xB;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32((uint)(c.SP + 0x10), c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            c.A2 = b.ReadU32((uint)(c.SP + 0x18));
            if (CpuTracking) PgxpCpu.Lw(6, c.SP + 0x18, c.A2);
            c.A3 = b.ReadU32((uint)(c.SP + 0x1C));
            if (CpuTracking) PgxpCpu.Lw(7, c.SP + 0x1C, c.A3);
            c.A1 = 1;
            if (CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        // This one call serves all three paths. Each path has already set A0 = SP+0x18, A1 = 1,
        // A2:A3 = the total, and the count at SP+0x10. The shift writes its output back into
        // SP+0x18.
        c.RA = 0x800F6EC0;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        _dbl_shift_us(c, m);
        // 0xFFEFFFFF clears bit 20, the leading one, so only the stored mantissa bits get ORed
        // into the high word.
        c.V1 = 0xFFEF0000;
        if (CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = b.ReadU32((uint)(c.SP + 0x1C));
        if (CpuTracking) PgxpCpu.Lw(2, c.SP + 0x1C, c.V0);
        temp_v1 = c.V1;
        c.V1 = temp_v1 | 0xFFFF;
        if (CpuTracking) PgxpCpu.Ori(3, 3, 0xFFFF, c.V1, temp_v1);
        temp_v0 = c.V0;
        temp_v1 = c.V1;
        c.V1 = temp_v0 & temp_v1;
        if (CpuTracking) PgxpCpu.Bitwise(3, 2, 3, c.V1, temp_v0, temp_v1);
        temp_s7 = c.S7;
        // S7 below 0x7FF means the exponent fits the 11-bit field. Values of 0x7FF or more take
        // the overflow path.
        c.V0 = (uint) ((int) c.S7 < 0x7FF ? 1 : 0);
        if (CpuTracking) PgxpCpu.Slti(2, 23, 0x7FF, c.V0, temp_s7);
        if (c.V0 != 0) {
            b.WriteU32((uint)(c.SP + 0x1C), c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.SP + 0x1C, c.V1);
            temp_s7 = c.S7;
            c.V0 = c.S7 << 0x14;
            if (CpuTracking) PgxpCpu.Sll(2, 23, 20, c.V0, temp_s7);
            temp_fp = c.FP;
            temp_v0 = c.V0;
            c.V0 = temp_fp | temp_v0;
            if (CpuTracking) PgxpCpu.Bitwise(2, 30, 2, c.V0, temp_fp, temp_v0);
            temp_v0 = c.V0;
            temp_v1 = c.V1;
            c.V0 = temp_v0 | temp_v1;
            if (CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0, temp_v1);
            b.WriteU32((uint)(c.SP + 0x4C), c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x4C, c.V0);
            c.T3 = b.ReadU32((uint)(c.SP + 0x18));
            if (CpuTracking) PgxpCpu.Lw(11, c.SP + 0x18, c.T3);
            b.WriteU32((uint)(c.SP + 0x48), c.T3);
            if (CpuTracking) PgxpCpu.Sw(11, c.SP + 0x48, c.T3);
        } else {
            b.WriteU32((uint)(c.SP + 0x1C), c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.SP + 0x1C, c.V1);
            c.A0 = 0x22;
            if (CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0xD;
            if (CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x800F6EE8;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // _err_math is called with 0x22 in A0 and 0xD in A1 before the overflowed result is
            // built.
            _err_math(c, m);
            // The result becomes infinity with the product's sign: the high word is 0x7FF00000, or
            // 0xFFF00000 when FP is nonzero, and the low word is 0.
            if (c.FP == 0) {
                c.V0 = 0x7FF00000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x7FF00000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 0xFFF00000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            b.WriteU32((uint)(c.SP + 0x4C), c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 0x4C, c.V0);
            b.WriteU32((uint)(c.SP + 0x48), 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.SP + 0x48, 0);
        }
    }
    // Every path leaves the result in SP+0x48 (low word) and SP+0x4C (high word). They are loaded
    // into V0 and V1 here.
    c.V0 = b.ReadU32((uint)(c.SP + 0x48));
    if (CpuTracking) PgxpCpu.Lw(2, c.SP + 0x48, c.V0);
    c.V1 = b.ReadU32((uint)(c.SP + 0x4C));
    if (CpuTracking) PgxpCpu.Lw(3, c.SP + 0x4C, c.V1);
    // The saved registers are reloaded from the same offsets used at function entry, 0x58 through
    // 0x7C.
    c.RA = b.ReadU32((uint)(c.SP + 0x7C));
    if (CpuTracking) PgxpCpu.Lw(31, c.SP + 0x7C, c.RA);
    c.FP = b.ReadU32((uint)(c.SP + 0x78));
    if (CpuTracking) PgxpCpu.Lw(30, c.SP + 0x78, c.FP);
    c.S7 = b.ReadU32((uint)(c.SP + 0x74));
    if (CpuTracking) PgxpCpu.Lw(23, c.SP + 0x74, c.S7);
    c.S6 = b.ReadU32((uint)(c.SP + 0x70));
    if (CpuTracking) PgxpCpu.Lw(22, c.SP + 0x70, c.S6);
    c.S5 = b.ReadU32((uint)(c.SP + 0x6C));
    if (CpuTracking) PgxpCpu.Lw(21, c.SP + 0x6C, c.S5);
    c.S4 = b.ReadU32((uint)(c.SP + 0x68));
    if (CpuTracking) PgxpCpu.Lw(20, c.SP + 0x68, c.S4);
    c.S3 = b.ReadU32((uint)(c.SP + 0x64));
    if (CpuTracking) PgxpCpu.Lw(19, c.SP + 0x64, c.S3);
    c.S2 = b.ReadU32((uint)(c.SP + 0x60));
    if (CpuTracking) PgxpCpu.Lw(18, c.SP + 0x60, c.S2);
    c.S1 = b.ReadU32((uint)(c.SP + 0x5C));
    if (CpuTracking) PgxpCpu.Lw(17, c.SP + 0x5C, c.S1);
    c.S0 = b.ReadU32((uint)(c.SP + 0x58));
    if (CpuTracking) PgxpCpu.Lw(16, c.SP + 0x58, c.S0);
    // Releasing the 0x80-byte frame returns SP to the value it had on entry.
    temp_fp = c.SP;
    c.SP = c.SP + 0x80;
    if (CpuTracking) PgxpCpu.Addi(29, 29, 0x80, c.SP, temp_fp);
}
}
}
