using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Builds the status text for one entry. A0 is the entry record and A1 and A2 point to
        /// 16-bit widths. A3 and the fifth argument receive text pointers. The words at
        /// record+0x64, 0x68 and 0x6C pick which texts and widths are produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004830C_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint prev, lhs, rhs;
            prev = c.SP;
            // The 64-byte frame keeps S0-S7 and RA at 0x18..0x38. Slot 0x10 carries the int fifth
            // argument to GetTrophyName, which follows the o32 layout where the first 16 bytes
            // shadow A0-A3.
            c.SP -= 64u; // addiu $sp, $sp, -0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, prev);
            b.WriteU32(c.SP + 36u, c.S3); // sw $s3, 0x24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            c.S3 = c.A0; // move $s3, $a0
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            c.T0 = c.A1; // move $t0, $a1
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 5, c.T0);
            b.WriteU32(c.SP + 52u, c.S7); // sw $s7, 0x34($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 52u, c.S7);
            c.S7 = c.A2; // move $s7, $a2
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 6, c.S7);
            b.WriteU32(c.SP + 24u, c.S0); // sw $s0, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // S0 holds the A3 destination only until the store after sprintf. It is then reused
            // for the trophy buffer and the loop index.
            c.S0 = c.A3; // move $s0, $a3
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
            // 0x80115D90 is passed as the this argument to the tTournamentManager methods below.
            c.A0 = 2148597760u; // lui $a0, 0x8011
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 + 23952u; // addiu $a0, $a0, 0x5d90
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23952, c.A0, prev);
            b.WriteU32(c.SP + 56u, c.RA); // sw $ra, 0x38($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
            b.WriteU32(c.SP + 48u, c.S6); // sw $s6, 0x30($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 48u, c.S6);
            b.WriteU32(c.SP + 44u, c.S5); // sw $s5, 0x2c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 44u, c.S5);
            b.WriteU32(c.SP + 40u, c.S4); // sw $s4, 0x28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
            b.WriteU32(c.SP + 32u, c.S2); // sw $s2, 0x20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            b.WriteU32(c.SP + 28u, c.S1); // sw $s1, 0x1c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.V1 = b.ReadU32(c.A0 + 4u); // lw $v1, 0x4($a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
            c.A1 = b.ReadU32(c.A0 + 24u); // lw $a1, 0x18($a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 24u, c.A1);
            prev = c.V1;
            // V0 = V1*12, built as ((V1<<1)+V1)<<2. V1 = 3 gives 36, so the byte read below sits
            // at +2 of a 12-byte element of the table at A1.
            c.V0 = c.V1 << 1; // sll $v0, $v1, 1
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs; // addu $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.A1;
            rhs = c.V0;
            c.V0 = lhs + rhs; // addu $v0, $a1, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
            c.V1 = b.ReadU8(c.V0 + 2u); // lbu $v1, 0x2($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = b.ReadU32(c.A0 + 8u); // lw $v0, 0x8($a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
            // Both words are cleared before branching. The 3/4 path sets 0x74 and the other path
            // sets 0x70, so at most one ends nonzero.
            b.WriteU32(c.S3 + 116u, 0u); // sw $zero, 0x74($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 116u, 0u);
            b.WriteU32(c.S3 + 112u, 0u); // sw $zero, 0x70($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 112u, 0u);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs; // addu $v1, $v1, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1;
            c.V0 = c.V1 << 2; // sll $v0, $v1, 2
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs; // addu $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs; // addu $v0, $v0, $v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 2; // sll $v0, $v0, 2
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + 36u; // addiu $v0, $v0, 0x24
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)36, c.V0, prev);
            lhs = c.A1;
            rhs = c.V0;
            // S4 = A1 + 84*x + 36, where x is the byte read above plus the word at manager+8. The
            // shifts build 84*x as ((((x<<2)+x)<<2)+x)<<2. For x = 2 that is 168 + 36 = 204 bytes
            // past A1. S4 is passed as the tTourneyInfo pointer.
            c.S4 = lhs + rhs; // addu $s4, $a1, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Add(20, 5, 2, c.S4, lhs, rhs);
            c.V0 = b.ReadU32(c.S3 + 100u); // lw $v0, 0x64($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 100u, c.V0);
            // 0x50 in this frame is the caller's 0x10 slot, which is the fifth argument.
            c.S6 = b.ReadU32(c.SP + 80u); // lw $s6, 0x50($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80u, c.S6);
            // The width is 22 when the word at 0x64 is nonzero and 43 otherwise.
            if (c.V0 != 0u)
            {
                c.A0 = 22u; // li $a0, 0x16
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
                c.A0 = 22u; // li $a0, 0x16
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // The 22 above is overwritten, so 43 is the width stored on this path.
                c.A0 = 43u; // li $a0, 0x2b
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            c.V0 = 2147811328u; // lui $v0, 0x8005
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU16(c.T0, (ushort)c.A0); // sh $a0, 0x0($t0)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.T0, c.A0);
            prev = c.V0;
            // sprintf writes into the fixed global at 0x80052DF4. The same address is then stored
            // to *A3, so every call of this routine rewrites the text that earlier callers were
            // handed.
            c.A0 = c.V0 + 11764u; // addiu $a0, $v0, 0x2df4
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)11764, c.A0, prev);
            c.V0 = 2147549184u; // lui $v0, 0x8001
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = b.ReadU32(c.S3 + 100u); // lw $v1, 0x64($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 100u, c.V1);
            // The format is the same on both paths. Only the first string argument changes,
            // following the same 0x64 test as the width.
            if (c.V1 != 0u)
            {
                prev = c.V0;
                c.A1 = c.V0 + 8756u; // addiu $a1, $v0, 0x2234
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)8756, c.A1, prev);
                c.V0 = 2147549184u; // lui $v0, 0x8001
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.A2 = c.V0 + 8772u; // addiu $a2, $v0, 0x2244
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)8772, c.A2, prev);
            }
            else
            {
                prev = c.V0;
                c.A1 = c.V0 + 8756u; // addiu $a1, $v0, 0x2234
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)8756, c.A1, prev);
                c.V0 = 2147549184u; // lui $v0, 0x8001
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.A2 = c.V0 + 8764u; // addiu $a2, $v0, 0x223c
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)8764, c.A2, prev);
            }
            c.V0 = 2148597760u; // lui $v0, 0x8011
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The last sprintf argument is a single byte, zero-extended.
            c.A3 = b.ReadU8(c.V0 + 23544u); // lbu $a3, 0x5bf8($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            // RA holds the address just after this call site, as a jal there would set it.
            c.RA = 2147779564u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
            c.V0 = 2147811328u; // lui $v0, 0x8005
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 11764u; // addiu $v0, $v0, 0x2df4
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)11764, c.V0, prev);
            b.WriteU32(c.S0, c.V0); // sw $v0, 0x0($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.V0 = b.ReadU32(c.S3 + 104u); // lw $v0, 0x68($s3)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 104u, c.V0);
            prev = c.V0;
            // Subtracting 3 and then comparing unsigned is a range test. Only 3 and 4 pass. Values
            // 0, 1 and 2 wrap to large numbers and go to the ranking path below.
            c.V0 = c.V0 - 3u; // addiu $v0, $v0, -0x3
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-3), c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 < 2u ? 1u : 0u; // sltiu $v0, $v0, 0x2
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prev);
            if (c.V0 != 0u)
            {
                c.V0 = 1u; // li $v0, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = b.ReadU32(c.S3 + 108u); // lw $v1, 0x6c($s3)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 108u, c.V1);
                // When 0x6C is 1, this takes the trophy name at size 0 with -1 as the int
                // argument. When it is 2, it uses a fixed string and width 10. Any other value
                // zeroes both outputs.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2u; // li $v0, 0x2
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 2148597760u; // lui $a0, 0x8011
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 + 23952u; // addiu $a0, $a0, 0x5d90
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23952, c.A0, prev);
                    c.A1 = c.S4; // move $a1, $s4
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.A2 = 0u; // move $a2, $zero
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.S0 = 2147811328u; // lui $s0, 0x8005
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    prev = c.S0;
                    c.S0 = c.S0 + 11748u; // addiu $s0, $s0, 0x2de4
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)11748, c.S0, prev);
                    c.A3 = c.S0; // move $a3, $s0
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                    c.V0 = 32u; // li $v0, 0x20
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The width of 32 goes to *A2 and to 0x74 before the call, so it does not
                    // depend on GetTrophyName.
                    b.WriteU16(c.S7, (ushort)c.V0); // sh $v0, 0x0($s7)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7, c.V0);
                    c.V0 = 32u; // li $v0, 0x20
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.S3 + 116u, c.V0); // sw $v0, 0x74($s3)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 116u, c.V0);
                    c.V0 = uint.MaxValue; // li $v0, -0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32(c.SP + 16u, c.V0); // sw $v0, 0x10($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.RA = 2147779848u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci(c, m);
                    // S0 is callee-saved, so it still holds 0x80052DE4, the char* passed to
                    // GetTrophyName. That buffer becomes the second text pointer.
                    b.WriteU32(c.S6, c.S0); // sw $s0, 0x0($s6)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S6, c.S0);
                }
                else
                {
                    c.V0 = 2u; // li $v0, 0x2
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 10u; // li $v0, 0xa
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU16(c.S7, (ushort)c.V0); // sh $v0, 0x0($s7)
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7, c.V0);
                        c.V0 = 10u; // li $v0, 0xa
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S3 + 116u, c.V0); // sw $v0, 0x74($s3)
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 116u, c.V0);
                        c.V0 = 2147549184u; // lui $v0, 0x8001
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 8780u; // addiu $v0, $v0, 0x224c
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8780, c.V0, prev);
                        b.WriteU32(c.S6, c.V0); // sw $v0, 0x0($s6)
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6, c.V0);
                    }
                    else
                    {
                        c.V0 = 10u; // li $v0, 0xa
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // A null pointer and zero width are the result for any other 0x6C value.
                        // 0x74 stays as cleared.
                        b.WriteU32(c.S6, 0u); // sw $zero, 0x0($s6)
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S6, 0u);
                        b.WriteU16(c.S7, 0); // sh $zero, 0x0($s7)
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S7, 0u);
                    }
                }
            }
            else
            {
                c.V0 = 1u; // li $v0, 0x1
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 900 is the ranking index passed on when no index in the loop matches.
                c.S2 = 900u; // li $s2, 0x384
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.A0 = 2148597760u; // lui $a0, 0x8011
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                prev = c.A0;
                c.V0 = c.A0 + 23952u; // addiu $v0, $a0, 0x5d90
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)23952, c.V0, prev);
                c.V1 = b.ReadU8(c.S4 + 5u); // lbu $v1, 0x5($s4)
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // The loop count is the signed halfword at manager+0x10, plus 1 if the byte at
                // S4+5 is nonzero. The sum is cut to 16 bits and sign-extended, so 7 with a
                // nonzero byte gives 8, and 0x7FFF plus 1 becomes -32768. Zero or below skips the
                // loop and leaves S2 at 900.
                c.V0 = (uint)(short)b.ReadU16(c.V0 + 16u); // lh $v0, 0x10($v0)
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 16u, c.V0);
                lhs = 0u;
                rhs = c.V1;
                c.V1 = lhs < rhs ? 1u : 0u; // sltu $v1, $zero, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 0, 3, c.V1, lhs, rhs);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs; // addu $v0, $v0, $v1
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 16; // sll $v0, $v0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16); // sra $v0, $v0, 16
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                if ((int)c.V0 <= 0)
                {
                    c.S0 = 1u; // li $s0, 0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
                else
                {
                    c.S0 = 1u; // li $s0, 0x1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    c.S5 = c.A0; // move $s5, $a0
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
                    c.S1 = c.V0; // move $s1, $v0
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    prev = c.S5;
                    c.A0 = c.S5 + 23952u; // addiu $a0, $s5, 0x5d90
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)23952, c.A0, prev);
                    // Tries ranking indices 1..count in order. S2 ends as the last index whose
                    // result matched, so a later match replaces an earlier one.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        prev = c.S0;
                        // The index is narrowed to a signed 16-bit value to fit PlayerRanking's
                        // short parameter.
                        c.A1 = c.S0 << 16; // sll $a1, $s0, 16
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 16, c.A1, prev);
                        prev = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 16); // sra $a1, $a1, 16
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, prev);
                        c.RA = 2147779668u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        PlayerRanking__18tTournamentManagers(c, m);
                        prev = c.V0;
                        // Only the low halfword of the result is tested. A return of 0x00010000
                        // counts as a match.
                        c.V0 = c.V0 << 16; // sll $v0, $v0, 16
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                        if (c.V0 == 0u)
                        {
                            c.S2 = c.S0; // move $s2, $s0
                            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                        }
                        prev = c.S0;
                        c.S0 = c.S0 + 1u; // addiu $s0, $s0, 0x1
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                        lhs = c.S1;
                        rhs = c.S0;
                        // This is a signed compare, so the loop exits once S0 passes S1. The last
                        // call is made with S0 equal to S1.
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u; // slt $v0, $s1, $s0
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 16, c.V0, lhs, rhs);
                        if (c.V0 != 0u)
                        {
                            break;
                        }
                        prev = c.S5;
                        c.A0 = c.S5 + 23952u; // addiu $a0, $s5, 0x5d90
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)23952, c.A0, prev);
                    }
                    prev = c.S5;
                    c.A0 = c.S5 + 23952u; // addiu $a0, $s5, 0x5d90
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)23952, c.A0, prev);
                    // Both paths reach the shared add below with A0 = 0x80110000, which yields the
                    // manager address 0x80115D90.
                    c.A0 = 2148597760u; // lui $a0, 0x8011
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                prev = c.A0;
                c.A0 = c.A0 + 23952u; // addiu $a0, $a0, 0x5d90
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23952, c.A0, prev);
                c.A1 = c.S4; // move $a1, $s4
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                // Trophy size is 2 here, against 0 on the 3/4 path. The fifth argument is the
                // chosen index or 900.
                c.A2 = 2u; // li $a2, 0x2
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.S0 = 2147811328u; // lui $s0, 0x8005
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                prev = c.S0;
                c.S0 = c.S0 + 11748u; // addiu $s0, $s0, 0x2de4
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)11748, c.S0, prev);
                c.A3 = c.S0; // move $a3, $s0
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                b.WriteU32(c.SP + 16u, c.S2); // sw $s2, 0x10($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16u, c.S2);
                c.RA = 2147779736u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci(c, m);
                c.V0 = 32u; // li $v0, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S6, c.S0); // sw $s0, 0x0($s6)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S6, c.S0);
                b.WriteU16(c.S7, (ushort)c.V0); // sh $v0, 0x0($s7)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S7, c.V0);
                c.V0 = 32u; // li $v0, 0x20
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // This path reports its width through 0x70, and the 3/4 path through 0x74.
                b.WriteU32(c.S3 + 112u, c.V0); // sw $v0, 0x70($s3)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 112u, c.V0);
            }
            // The restore offsets must match the saves in the prologue exactly. Callers rely on
            // S0-S7 and RA being unchanged.
            c.RA = b.ReadU32(c.SP + 56u); // lw $ra, 0x38($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
            c.S7 = b.ReadU32(c.SP + 52u); // lw $s7, 0x34($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 52u, c.S7);
            c.S6 = b.ReadU32(c.SP + 48u); // lw $s6, 0x30($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 48u, c.S6);
            c.S5 = b.ReadU32(c.SP + 44u); // lw $s5, 0x2c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 44u, c.S5);
            c.S4 = b.ReadU32(c.SP + 40u); // lw $s4, 0x28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
            c.S3 = b.ReadU32(c.SP + 36u); // lw $s3, 0x24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
            c.S2 = b.ReadU32(c.SP + 32u); // lw $s2, 0x20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            c.S1 = b.ReadU32(c.SP + 28u); // lw $s1, 0x1c($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u); // lw $s0, 0x18($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            prev = c.SP;
            c.SP += 64u; // addiu $sp, $sp, 0x40
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, prev);
        }
    }
}
