using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Function <b>__truncdfsf2</b>: Convert double to single.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __truncdfsf2_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // SP before the 64-byte frame is carved out, handed to the tracker so it can relate
            // the new SP to the old one.
            uint __at_before = c.SP;
            bool zeroResult = false;
            // Prologue
            c.SP = c.SP - 64u;
            // Each tracking call mirrors the operation just done, with the same register numbers
            // and values, and runs only when tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFC0), c.SP, __at_before);
            // lui $v0, 32767
            c.V0 = 2147418112;
            // After the ori, V0 is 0x7FFFFFFF. Masking the high word with it drops the sign bit,
            // so +0.0 and -0.0 both pass the zero test.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // ori $v0, $v0, 65535
            { uint __at = c.V0; c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, __at); }
            // sw $s1, 44($sp)
            mem.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44u, c.S1);
            // sw $s0, 40($sp)
            mem.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40u, c.S0);
            // move $s0, $a0
            c.S0 = c.A0;
            // S0 gets the low word and S1 the high word of the double. They sit in saved registers
            // because the calls below may overwrite A0 to A3.
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // move $s1, $a1
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // and $v0, $s1, $v0
            { uint __rs = c.S1; uint __rt = c.V0; c.V0 = __rs & __rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, __rs, __rt); }
            // sw $ra, 56($sp)
            mem.WriteU32(c.SP + 56u, c.RA);
            // RA must be saved because this body calls _dbl_shift and may call _err_math.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
            // sw $s3, 52($sp)
            mem.WriteU32(c.SP + 52u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52u, c.S3);
            // bnez $v0
            if (c.V0 != 0u) {
                // sw $s2, 48($sp)
                mem.WriteU32(c.SP + 48u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
            } else {
                // sw $s2, 48($sp)
                mem.WriteU32(c.SP + 48u, c.S2);
                // With the high bits clear, a nonzero low word still takes the conversion path.
                // Only when both words are zero is the result zero.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48u, c.S2);
                // bnez $s0
                if (c.S0 != 0u) {
                    // lui $v0, 32768
                    c.V0 = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    // lui $v0, 32768
                    c.V0 = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // and $v0, $s1, $v0  (signed zero)
                    { uint __rs = c.S1; uint __rt = c.V0; c.V0 = __rs & __rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, __rs, __rt); }
                    // V0 now holds just the sign bit, so -0.0 converts to -0.0. The flag skips the
                    // conversion and goes straight to the epilogue.
                    zeroResult = true;
                }
            }
            // S3 is the 11-bit double exponent and S2 is S3 - 896 (1023 - 127), the
            // single-precision exponent. For 1.0 the high word is 0x3FF00000, giving S3 = 1023 and
            // S2 = 127.
            if (!zeroResult) {
                // sra $v0, $s1, 20
                { uint __rt = c.S1; c.V0 = (uint)((int)__rt >> 20); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 17, 20, c.V0, __rt); }
                // andi $s3, $v0, 2047
                { uint __rs = c.V0; c.S3 = c.V0 & 2047u; if (Pgxp.CpuTracking) PgxpCpu.Andi(19, 2, 2047, c.S3, __rs); }
                // addiu $s2, $s3, -896
                { uint __rs = c.S3; c.S2 = c.S3 - 896u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 19, unchecked((short)0xFC80), c.S2, __rs); }
                // lui $v0, 15
                c.V0 = 983040;
                // After the ori, V0 is 0x000FFFFF and keeps the 20 mantissa bits held in the high
                // word.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // ori $v0, $v0, 65535
                { uint __at = c.V0; c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, __at); }
                // addiu $a0, $sp, 32
                { uint __rs = c.SP; c.A0 = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, __rs); }
                // and $v0, $s1, $v0
                { uint __rs = c.S1; uint __rt = c.V0; c.V0 = __rs & __rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, __rs, __rt); }
                // lui $v1, 16
                c.V1 = 1048576u;
                // 0x00100000 puts back the implicit leading 1 just above those 20 bits.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // or $v0, $v0, $v1
                { uint __rs = c.V0; uint __rt = c.V1; c.V0 = __rs | __rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __rs, __rt); }
                // sw $v0, 28($sp)
                mem.WriteU32(c.SP + 28u, c.V0);
                // The high word goes to 28($sp) and the low word to 24($sp). Both are read back
                // into A2/A3 as the double argument pair for _dbl_shift.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
                // li $v0, 4
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sw $s0, 24($sp)
                mem.WriteU32(c.SP + 24u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
                // sw $v0, 16($sp)
                mem.WriteU32(c.SP + 16u, c.V0);
                // 4 goes in the stack argument slot at 16($sp). A0 points at the 8-byte area at
                // 32($sp), and A1 is 0.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                // lw $a2, 24($sp)
                c.A2 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 24u, c.A2);
                // lw $a3, 28($sp)
                c.A3 = mem.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 28u, c.A3);
                // li $a1, 0
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // li $ra, 2148492036
                c.RA = 2148492036u;
                // RA holds the guest return address so the callee sees the value it expects.
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // jal _dbl_shift
                _dbl_shift(c, m);
                // lw $a1, 36($sp)
                c.A1 = mem.ReadU32(c.SP + 36u);
                // The word at 36($sp), the upper half of the area A0 pointed at, is taken as the
                // shifted mantissa.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 36u, c.A1);
                // blez $s2
                if ((int)c.S2 <= 0) {
                    // lui $v0, 65280
                    c.V0 = 4278190080u;
                    // S2 <= 0 means the value is a single-precision denormal. The code adds 1 <<
                    // (1 - S2) as a rounding bias, shifts right by 2 - S2 and sets the exponent to
                    // 0. For S2 = 0 it adds 2 and shifts by 2. Both shift counts are taken mod 32.
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // subu $v0, $zero, $s2
                    { uint __rs = 0u; uint __rt = c.S2; c.V0 = __rs - __rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 18, c.V0, __rs, __rt); }
                    // addiu $a0, $v0, 1
                    { uint __rs = c.V0; c.A0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 1, c.A0, __rs); }
                    // li $v1, 1
                    c.V1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // sllv $v1, $v1, $a0
                    { int __sa = (int)c.A0 & 31; uint __rt = c.V1; c.V1 = __rt << __sa; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, __sa, c.V1, __rt); }
                    // addu $a1, $a1, $v1
                    { uint __rs = c.A1; uint __rt = c.V1; c.A1 = __rs + __rt; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, __rs, __rt); }
                    // addiu $v0, $v0, 2
                    { uint __rs = c.V0; c.V0 = c.V0 + 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, __rs); }
                    // srlv $a1, $a1, $v0
                    { int __sa = (int)c.V0 & 31; uint __rt = c.A1; c.A1 = __rt >> __sa; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, __sa, c.A1, __rt); }
                    // move $s2, $zero
                    c.S2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    // lui $v0, 65407
                    c.V0 = 4286513152u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    // lui $v0, 65280
                    c.V0 = 4278190080u;
                    // For a normal value, +1 followed by >> 1 rounds the dropped bit half up. If
                    // rounding carries into bits 24..31, the mantissa is shifted once more and the
                    // exponent becomes S3 - 895, one higher.
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // addiu $a1, $a1, 1
                    { uint __rs = c.A1; c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, __rs); }
                    // srl $a1, $a1, 1
                    { uint __rt = c.A1; c.A1 = c.A1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 1, c.A1, __rt); }
                    // and $v0, $a1, $v0
                    { uint __rs = c.A1; uint __rt = c.V0; c.V0 = __rs & __rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 5, 2, c.V0, __rs, __rt); }
                    // beqz $v0
                    if (c.V0 == 0u) {
                        // lui $v0, 65407
                        c.V0 = 4286513152u;
                        // After the ori, this is 0xFF7FFFFF. It clears bit 23, the implicit 1,
                        // which the exponent field encodes instead.
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        // lui $v0, 65407
                        c.V0 = 4286513152u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // srl $a1, $a1, 1
                        { uint __rt = c.A1; c.A1 = c.A1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 1, c.A1, __rt); }
                        // addiu $s2, $s3, -895
                        { uint __rs = c.S3; c.S2 = c.S3 - 895u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 19, unchecked((short)0xFC81), c.S2, __rs); }
                    }
                }
                // ori $v0, $v0, 65535
                { uint __at = c.V0; c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, __at); }
                // and $a1, $a1, $v0
                { uint __rs = c.A1; uint __rt = c.V0; c.A1 = __rs & __rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, __rs, __rt); }
                // slti $v0, $s2, 255
                { uint __rs = c.S2; c.V0 = (int)c.S2 < 255 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 255, c.V0, __rs); }
                // bnez $v0
                if (c.V0 != 0u) {
                    // lui $v0, 32768
                    c.V0 = 2147483648u;
                    // An exponent below 255 fits. The result is sign | exponent << 23 | mantissa,
                    // so 1.0 gives 0x3F800000.
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // and $v0, $s1, $v0
                    { uint __rs = c.S1; uint __rt = c.V0; c.V0 = __rs & __rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 17, 2, c.V0, __rs, __rt); }
                    // sll $v1, $s2, 23
                    { uint __rt = c.S2; c.V1 = c.S2 << 23; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 23, c.V1, __rt); }
                    // or $v0, $v0, $v1
                    { uint __rs = c.V0; uint __rt = c.V1; c.V0 = __rs | __rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __rs, __rt); }
                    // or $v0, $v0, $a1
                    { uint __rs = c.V0; uint __rt = c.A1; c.V0 = __rs | __rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, __rs, __rt); }
                } else {
                    // lui $v0, 32768
                    c.V0 = 2147483648u;
                    // An exponent of 255 or more overflows. _err_math is called with 34 and 16,
                    // then the result is infinity with the double's sign.
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // li $a0, 34
                    c.A0 = 34u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // li $a1, 16
                    c.A1 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // li $ra, 2148492148
                    c.RA = 2148492148u;
                    // RA holds the guest return address for _err_math.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // jal _err_math
                    _err_math(c, m);
                    // bgez $s1
                    if ((int)c.S1 >= 0) {
                        // lui $v0, 32640  (+infinity)
                        c.V0 = 2139095040u;
                        // 0x7F800000 is +infinity and 0xFF800000 is -infinity. The sign is taken
                        // from S1, which survived the call.
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        // lui $v0, 32640
                        c.V0 = 2139095040u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // lui $v0, 65408  (-infinity)
                        c.V0 = 4286578688u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
            }
            // Epilogue
            // lw $ra, 56($sp)
            c.RA = mem.ReadU32(c.SP + 56u);
            // Only the saved registers and SP are restored, so the result stays in V0.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
            // lw $s3, 52($sp)
            c.S3 = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
            // lw $s2, 48($sp)
            c.S2 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
            // lw $s1, 44($sp)
            c.S1 = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
            // lw $s0, 40($sp)
            c.S0 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
            // addiu $sp, $sp, 64
            { uint __rs = c.SP; c.SP = c.SP + 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, __rs); }
        }
        /// <summary>
        /// Function <b>__adddf3</b>.
        /// Hookable (virtual) — dispatches through <see cref="__HookSlots"/>.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2108)]
        public static void __adddf3(CpuContext c, IMemory m)
        {
            // Dispatch __adddf3 through its hook slot. Control flow flows back to
            // __adddf3_Orig unless the slot has been replaced.
            var __hook = __HookSlots[2108];
            // A hook installed in slot 2108 replaces the body completely and __adddf3_Orig is not
            // called. A hook that wants the default result must call it itself.
            if (__hook != null) { __hook(c, m); return; }
            __adddf3_Orig(c, m);
            return;
        }
    }
}
