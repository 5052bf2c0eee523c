using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Tests whether the double in A1:A0 is less than the double in A3:A2 (A1 and A3 hold the
        /// sign, exponent and high mantissa bits). V0 ends as 0xFFFFFFFF when the first is smaller
        /// and as 0 otherwise, so equal values and +0 against -0 both give 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __ltdf2_Orig(CpuContext c, IMemory m)
        {
            c.T0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0); // move $t0, $a0
            c.T1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 5, c.T1); // move $t1, $a1
            bool highDiffers = c.T1 != c.A3; // bne $t1, $a3
            // This load runs before the branch outcome takes effect, so V1 holds 0x7FFF0000 on
            // every path.
            c.V1 = 2147418112u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // lui $v1, 32767
            if (!highDiffers)
            {
                // When both words match, the values are bit-for-bit equal and cannot be less.
                if (c.T0 == c.A2) // bne $t0, $a2
                {
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
                    return; // jr $ra
                }
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
            }

            // The tracker call needs the operand as it was before the destination register is
            // overwritten. The same holds for every saved copy below.
            uint upperMask = c.V1;
            c.V1 = c.V1 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, upperMask); // ori $v1, $v1, 0xffff
            c.V0 = c.T1 & c.V1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 9, 3, c.V0, (uint)c.T1, (uint)c.V1); // and $v0, $t1, $v1
            bool firstNonZero = c.V0 != 0u; // bne $v0, $zero
            c.V0 = 2147483648u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 32768
            // 0x7FFFFFFF strips the sign, so this and the next test return 0 only when both values
            // are zeros of either sign. Example: -0 (A1=0x80000000, A0=0) against +0 gives 0.
            if (!firstNonZero && c.T0 == 0u) // beq $t0, $zero
            {
                c.V0 = c.A3 & c.V1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 3, c.V0, (uint)c.A3, (uint)c.V1); // and $v0, $a3, $v1
                bool secondNonZero = c.V0 != 0u; // bne $v0, $zero
                c.V0 = 2147483648u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 32768
                if (!secondNonZero && c.A2 == 0u) // bne $a2, $zero
                {
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
                    return; // jr $ra
                }
            }

            c.V1 = c.T1 & c.V0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 9, 2, c.V1, (uint)c.T1, (uint)c.V0); // and $v1, $t1, $v0
            uint signMask = c.V0;
            c.V0 = c.A3 & c.V0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 2, c.V0, (uint)c.A3, signMask); // and $v0, $a3, $v0
            bool signsEqual = c.V1 == c.V0; // bne $v1, $v0
            // This shift runs whether or not the signs differ. Its result is discarded on the
            // differing-sign path.
            c.V0 = (uint)((int)c.T1 >> 20); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 20, c.V0, (uint)c.T1); // sra $v0, $t1, 20
            if (!signsEqual)
            {
                // With differing signs, only the sign decides the result: a negative first value
                // is smaller, and a positive one is not.
                if (c.V1 != 0u) // bne $v1, $zero
                {
                    c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li $v0, 0xFFFFFFFF
                    return; // jr $ra
                }
                // The first write executes before control reaches the shared return. Only the 0
                // written next survives.
                c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li $v0, 0xFFFFFFFF
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
                return; // jr $ra
            }

            // The mask drops the bits copied in by the arithmetic shift. Example: A1=0xC0080000
            // (-3.0) shifts to 0xFFFFFC00, and the mask leaves exponent 1024.
            c.A0 = c.V0 & 2047u; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)2047, c.A0, (uint)c.V0); // andi $a0, $v0, 2047
            c.V0 = (uint)((int)c.A3 >> 20); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 20, c.V0, (uint)c.A3); // sra $v0, $a3, 20
            c.V1 = c.V0 & 2047u; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)2047, c.V1, (uint)c.V0); // andi $v1, $v0, 2047
            // A signed compare is fine because both exponents lie in 0..2047.
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, (uint)c.A0, (uint)c.V1); // slt $v0, $a0, $v1
            bool notLess = c.V0 == 0u; // bne $v0, $zero
            if (notLess)
            {
                bool exponentsDiffer = c.A0 != c.V1; // bne $a0, $v1
                c.V0 = 983040u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 15
                if (!exponentsDiffer)
                {
                    uint mantissaMask = c.V0;
                    c.V0 = c.V0 | 65535u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, mantissaMask); // ori $v0, $v0, 0xffff
                    c.V1 = c.T1 & c.V0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 9, 2, c.V1, (uint)c.T1, (uint)c.V0); // and $v1, $t1, $v0
                    // 0x100000 is the implicit leading bit. Both operands get it, so their order
                    // is kept.
                    c.A0 = 1048576u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // lui $a0, 16
                    uint firstMantissa = c.V1;
                    c.V1 = c.V1 | c.A0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 4, c.V1, firstMantissa, (uint)c.A0); // or $v1, $v1, $a0
                    uint fullMask = c.V0;
                    c.V0 = c.A3 & c.V0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 7, 2, c.V0, (uint)c.A3, fullMask); // and $v0, $a3, $v0
                    uint implicitBit = c.A0;
                    c.A0 = c.V0 | c.A0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 2, 4, c.A0, (uint)c.V0, implicitBit); // or $a0, $v0, $a0
                    c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, (uint)c.V1, (uint)c.A0); // slt $v0, $v1, $a0
                    if (c.V0 == 0u) // bne $v0, $zero
                    {
                        bool mantissasDiffer = c.V1 != c.A0; // bne $v1, $a0
                        // Low words use all 32 bits, so they need an unsigned compare.
                        c.V0 = (uint)(c.T0 < c.A2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 8, 6, c.V0, (uint)c.T0, (uint)c.A2); // sltu $v0, $t0, $a2
                        if (!mantissasDiffer && c.V0 != 0u) notLess = false; // bne $v0, $zero
                    }
                    else
                    {
                        notLess = false;
                    }
                }
            }

            // Here the first magnitude is smaller. For positive values that means less, and for
            // negative values it means greater.
            if (!notLess)
            {
                if ((int)c.T1 < 0) // bltz $t1
                {
                    c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
                    return; // jr $ra
                }
                // Only the later 0xFFFFFFFF survives.
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
                c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li $v0, 0xFFFFFFFF
                return; // jr $ra
            }

            // Here the first magnitude is strictly larger, because bit-equal values already
            // returned. That is less only when the value is negative.
            if ((int)c.T1 < 0) // bltz $t1
            {
                c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li $v0, 0xFFFFFFFF
                return; // jr $ra
            }
            // Only the later 0 survives.
            c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li $v0, 0xFFFFFFFF
            c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0); // move $v0, $zero
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1895)]
        public static void iSPCH_EACrandom(CpuContext c, IMemory m)
        {
            // A registered handler replaces the original routine completely, and the original is
            // then not run.
            var handler = __HookSlots[1895];
            if (handler != null) { handler(c, m); return; }
            iSPCH_EACrandom_Orig(c, m);
        }

        /// <summary>
        /// Advances the state words at offsets 0..20 of a fixed block and returns the new word 0 in
        /// V0. Example: with all words 0 except word 20 = 5, words 16, 12, 8, 4 and 0 all become 5,
        /// word 20 becomes 6, and 5 is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_EACrandom_Orig(CpuContext c, IMemory m)
        {
            // This cast throws if the memory object is not a PSMemory.
            var ps = (PSMemory)m;
            c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui $v0, 32786
            uint stateBase = c.V0;
            c.V0 = c.V0 + 18660u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)18660, c.V0, stateBase); // addiu $v0, $v0, 18660
            c.V1 = ps.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 20u, c.V1); // lw $v1, 20($v0)
            c.V0 = ps.ReadU32(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 16u, c.V0); // lw $v0, 16($v0)
            c.A2 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, (uint)c.V1, (uint)c.V0); // addu $a2, $v1, $v0
            uint firstAddend = c.V1;
            // An unsigned sum that wrapped is smaller than either addend. A3 carries that bit into
            // the next word.
            c.V1 = (uint)(c.A2 < c.V1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 6, 3, c.V1, (uint)c.A2, firstAddend); // sltu $v1, $a2, $v1
            c.A3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3); // move $a3, $zero
            bool carry = c.V1 != 0u; // bne $v1, $zero
            // The second check runs only when the first found no carry. T1 must be set on both
            // paths because every later address is built from it.
            if (!carry)
            {
                uint secondAddend = c.V0;
                c.V0 = (uint)(c.A2 < c.V0 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 2, c.V0, (uint)c.A2, secondAddend); // sltu $v0, $a2, $v0
                carry = c.V0 != 0u; // bne $v0, $zero
                c.T1 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1); // lui $t1, 32786
            }
            if (carry)
            {
                c.A3 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3); // li $a3, 1
                c.T1 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1); // lui $t1, 32786
            }

            c.T0 = c.T1 + 18660u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 9, (short)18660, c.T0, (uint)c.T1); // addiu $t0, $t1, 18660
            c.V1 = ps.ReadU32(c.T0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T0 + 12u, c.V1); // lw $v1, 12($t0)
            c.A0 = ps.ReadU32(c.T0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T0 + 8u, c.A0); // lw $a0, 8($t0)
            c.A1 = ps.ReadU32(c.T0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 4u, c.A1); // lw $a1, 4($t0)
            ps.WriteU32(c.T0 + 16u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T0 + 16u, c.A2); // sw $a2, 16($t0)
            // Each word adds the word just updated below it plus the carry. The order 16, 12, 8,
            // 4, 0 lets the carry ripple upward.
            c.V0 = c.A2 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 3, c.V0, (uint)c.A2, (uint)c.V1); // addu $v0, $a2, $v1
            c.A2 = c.V0 + c.A3; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 7, c.A2, (uint)c.V0, (uint)c.A3); // addu $a2, $v0, $a3
            c.A3 = (uint)(c.A2 < c.V1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(7, 6, 3, c.A3, (uint)c.A2, (uint)c.V1); // sltu $a3, $a2, $v1
            c.V0 = c.A2 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 4, c.V0, (uint)c.A2, (uint)c.A0); // addu $v0, $a2, $a0
            ps.WriteU32(c.T0 + 12u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T0 + 12u, c.A2); // sw $a2, 12($t0)
            c.A2 = c.V0 + c.A3; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 7, c.A2, (uint)c.V0, (uint)c.A3); // addu $a2, $v0, $a3
            c.A3 = (uint)(c.A2 < c.A0 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(7, 6, 4, c.A3, (uint)c.A2, (uint)c.A0); // sltu $a3, $a2, $a0
            c.V0 = c.A2 + c.A1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 5, c.V0, (uint)c.A2, (uint)c.A1); // addu $v0, $a2, $a1
            ps.WriteU32(c.T0 + 8u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T0 + 8u, c.A2); // sw $a2, 8($t0)
            c.A2 = c.V0 + c.A3; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 7, c.A2, (uint)c.V0, (uint)c.A3); // addu $a2, $v0, $a3
            // T1+18660 equals T0+0, so this reads word 0.
            c.V1 = ps.ReadU32(c.T1 + 18660u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1 + 18660u, c.V1); // lw $v1, 18660($t1)
            c.V0 = ps.ReadU32(c.T0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 20u, c.V0); // lw $v0, 20($t0)
            c.A3 = (uint)(c.A2 < c.A1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(7, 6, 5, c.A3, (uint)c.A2, (uint)c.A1); // sltu $a3, $a2, $a1
            ps.WriteU32(c.T0 + 4u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T0 + 4u, c.A2); // sw $a2, 4($t0)
            uint lastWord = c.V1;
            c.V1 = c.A2 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, (uint)c.A2, lastWord); // addu $v1, $a2, $v1
            c.A2 = c.V1 + c.A3; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 7, c.A2, (uint)c.V1, (uint)c.A3); // addu $a2, $v1, $a3
            uint counter = c.V0;
            // Word 20 is a counter that is never part of the sum chain.
            c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counter); // addiu $v0, $v0, 1
            ps.WriteU32(c.T1 + 18660u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.T1 + 18660u, c.A2); // sw $a2, 18660($t1)
            ps.WriteU32(c.T0 + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 20u, c.V0); // sw $v0, 20($t0)
            // The words are incremented as one multi-word counter with word 20 lowest. Each higher
            // word changes only when the word below it wrapped to 0.
            if (c.V0 == 0u) // bne $v0, $zero
            {
                c.V0 = ps.ReadU32(c.T0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 16u, c.V0); // lw $v0, 16($t0)
                counter = c.V0;
                c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counter); // addiu $v0, $v0, 1
                ps.WriteU32(c.T0 + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 16u, c.V0); // sw $v0, 16($t0)
                if (c.V0 == 0u) // bne $v0, $zero
                {
                    c.V0 = ps.ReadU32(c.T0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 12u, c.V0); // lw $v0, 12($t0)
                    counter = c.V0;
                    c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counter); // addiu $v0, $v0, 1
                    ps.WriteU32(c.T0 + 12u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 12u, c.V0); // sw $v0, 12($t0)
                    if (c.V0 == 0u) // bne $v0, $zero
                    {
                        c.V0 = ps.ReadU32(c.T0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 8u, c.V0); // lw $v0, 8($t0)
                        counter = c.V0;
                        c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counter); // addiu $v0, $v0, 1
                        ps.WriteU32(c.T0 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 8u, c.V0); // sw $v0, 8($t0)
                        if (c.V0 == 0u) // bne $v0, $zero
                        {
                            c.V0 = ps.ReadU32(c.T0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0 + 4u, c.V0); // lw $v0, 4($t0)
                            counter = c.V0;
                            c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, counter); // addiu $v0, $v0, 1
                            ps.WriteU32(c.T0 + 4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0 + 4u, c.V0); // sw $v0, 4($t0)
                            if (c.V0 == 0u) // bne $v0, $zero
                            {
                                // Word 0 is bumped from the value just computed, so the returned
                                // A2 includes this +1.
                                c.V0 = c.A2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, (short)1, c.V0, (uint)c.A2); // addiu $v0, $a2, 1
                                ps.WriteU32(c.T1 + 18660u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1 + 18660u, c.V0); // sw $v0, 18660($t1)
                                c.A2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2); // move $a2, $v0
                            }
                        }
                    }
                }
            }
            c.V0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0); // move $v0, $a2
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1896)]
        public static void iSPCH_EACseedrandom(CpuContext c, IMemory m)
        {
            // As above, a registered handler fully replaces seeding.
            var handler = __HookSlots[1896];
            if (handler != null) { handler(c, m); return; }
            iSPCH_EACseedrandom_Orig(c, m);
        }
    }
}
