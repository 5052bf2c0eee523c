/*
 * Computes an approximate squared length of a vector of three signed 32-bit integers read from the
 * address in A0, running on the emulated MIPS CpuContext and memory and returning the result in
 * V0. All three components are first halved together until none has a magnitude above 0x1000000,
 * with S3 counting the halvings. Each component is then squared through fixedmult; if a quarter of
 * the summed squares exceeds 0x40000000, the halving and re-squaring continue. The sum of the
 * three squares is then multiplied by 4 once per halving. Callee-saved S0–S6 and RA live in a
 * 0x30-byte stack frame for the duration, and a second method routes the normalize routine through
 * a replaceable hook slot.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Recompiled from Math_VectorLength2__FP8coorddef.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Math_VectorLength2__FP8coorddef_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the caller passes a PSMemory; any other IMemory implementation
            // makes this line throw InvalidCastException before any register or memory is touched.
            PSMemory memory = (PSMemory)m;
            // The old SP is kept only so the PGXP tracker can be told both the source and result
            // values of the stack adjustment.
            uint __sp_before = c.SP;
            // addiu $sp, $sp, -0x30
            c.SP = c.SP + 0xFFFFFFD0;
            // Every PGXP call mirrors the preceding operation using standard MIPS register
            // numbers: 29 is SP, 31 is RA, 16–22 are S0–S6, 2 and 3 are V0 and V1, and 4–6 are
            // A0–A2.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-0x30), c.SP, __sp_before); }
            // sw $s3, 0x1c($sp)
            memory.WriteU32(c.SP + 0x1C, c.S3);
            // The frame slots 0x10–0x2C hold S0 through S6 and RA; the loads at the end read the
            // same offsets, so any change to this layout must be made on both sides.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x1C, c.S3); }
            // move $s3, $zero
            c.S3 = 0;
            // S3 counts how many times the components are halved, in both scaling loops; the final
            // step multiplies the sum by 4 that many times.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            // sw $ra, 0x2c($sp)
            memory.WriteU32(c.SP + 0x2C, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x2C, c.RA); }
            // sw $s6, 0x28($sp)
            memory.WriteU32(c.SP + 0x28, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 0x28, c.S6); }
            // sw $s5, 0x24($sp)
            memory.WriteU32(c.SP + 0x24, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 0x24, c.S5); }
            // sw $s4, 0x20($sp)
            memory.WriteU32(c.SP + 0x20, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 0x20, c.S4); }
            // sw $s2, 0x18($sp)
            memory.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x18, c.S2); }
            // sw $s1, 0x14($sp)
            memory.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x14, c.S1); }
            // sw $s0, 0x10($sp)
            memory.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x10, c.S0); }
            // lw $s2, 0x0($a0)
            c.S2 = memory.ReadU32(c.A0 + 0x0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.A0, c.S2); }
            // lw $s1, 0x4($a0)
            c.S1 = memory.ReadU32(c.A0 + 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.A0 + 0x4, c.S1); }
            // lw $s0, 0x8($a0)
            c.S0 = memory.ReadU32(c.A0 + 0x8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.A0 + 0x8, c.S0); }
            // bgez $s2
            if ((int)(c.S2) >= 0) {
                // move $v0, $s2
                c.V0 = c.S2;
                // For a non-negative x the magnitude is the value itself; negative values take the
                // branch below.
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
            }
            else
            {
                // move $v0, $s2
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                // subu $v0, $zero, $v0
                {
                    uint __a=((uint)(0));
                    uint __b=c.V0;
                    // Negation is 0 minus the value in unsigned arithmetic, e.g. x = -5
                    // (0xFFFFFFFB) gives 0 - 0xFFFFFFFB = 5.
                    c.V0 = (uint)(__a - __b);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __a, __b); }
                }
            }
            // lui $v1, 0x100
            c.V1 = 16777216U;
            // V1 holds the component limit 0x1000000 (16777216); the comparisons are signed and
            // strict, so a magnitude of exactly 0x1000000 does not cause a halving.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Each pass tests |x|, then |y|, then |z| against the limit; the first that exceeds it
            // jumps straight to the halving step, and the loop ends only when all three are within
            // the limit. Example: (0x3000000, 0, 0) halves to 0x1800000 (S3 = 1), then to 0xC00000
            // (S3 = 2); y and z then pass and the loop exits with S3 = 2.
            while (true)
            {
                // slt $v0, $v1, $v0
                {
                    uint __a=c.V1;
                    uint __b=c.V0;
                    // slt yields 1 when the limit is below the magnitude, i.e. when the component
                    // is still too large.
                    c.V0 = (uint)(((int)__a) < ((int)__b) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, __a, __b); }
                }
                // bne $v0, $zero
                if (c.V0 == 0U)
                {
                    // bgez $s1
                    if ((int)(c.S1) >= 0) {
                        // move $v0, $s1
                        c.V0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
                    }
                    else
                    {
                        // move $v0, $s1
                        c.V0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
                        // subu $v0, $zero, $v0
                        {
                            uint __a=((uint)(0));
                            uint __b=c.V0;
                            c.V0 = (uint)(__a - __b);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __a, __b); }
                        }
                    }
                    // slt $v0, $v1, $v0
                    {
                        uint __a=c.V1;
                        uint __b=c.V0;
                        c.V0 = (uint)(((int)__a) < ((int)__b) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, __a, __b); }
                    }
                    // bne $v0, $zero
                    if (c.V0 == 0U)
                    {
                        // bgez $s0
                        if ((int)(c.S0) >= 0) {
                            // move $v0, $s0
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                        }
                        else
                        {
                            // move $v0, $s0
                            c.V0 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                            // subu $v0, $zero, $v0
                            {
                                uint __a=((uint)(0));
                                uint __b=c.V0;
                                c.V0 = (uint)(__a - __b);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __a, __b); }
                            }
                        }
                        // slt $v0, $v1, $v0
                        {
                            uint __a=c.V1;
                            uint __b=c.V0;
                            c.V0 = (uint)(((int)__a) < ((int)__b) ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, __a, __b); }
                        }
                        // bne $v0, $zero
                        // move $a0, $s2
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        if (c.V0 == 0U) {
                            break;
                        }
                    }
                }
                // Polling once per pass lets emulated interrupts be serviced while the scaling
                // loop runs.
                Interrupts.Poll(c, m);
                // sra $s2, $s2, 1
                {
                    uint __a=c.S2;
                    // Arithmetic shifts keep the sign, so negative components round toward
                    // negative infinity, e.g. -3 >> 1 = -2.
                    c.S2 = (uint)(((int)(c.S2)) >> 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 18, 1, c.S2, __a); }
                }
                // sra $s1, $s1, 1
                {
                    uint __a=c.S1;
                    c.S1 = (uint)(((int)(c.S1)) >> 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 1, c.S1, __a); }
                }
                // sra $s0, $s0, 1
                {
                    uint __a=c.S0;
                    c.S0 = (uint)(((int)(c.S0)) >> 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 1, c.S0, __a); }
                }
                // addiu $s3, $s3, 0x1
                {
                    uint __a=c.S3;
                    c.S3 = c.S3 + 1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)(1), c.S3, __a); }
                }
                // bgez $s2
                if ((int)(c.S2) >= 0) {
                    // move $v0, $s2
                    c.V0 = c.S2;
                    // Only |x| is recomputed here because the loop top starts with x; |y| and |z|
                    // are recomputed inside the tests when x passes.
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                }
                else
                {
                    // move $v0, $s2
                    c.V0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
                    // subu $v0, $zero, $v0
                    {
                        uint __a=((uint)(0));
                        uint __b=c.V0;
                        c.V0 = (uint)(__a - __b);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, __a, __b); }
                    }
                }
                // lui $v1, 0x100
                c.V1 = 16777216U;
                // V1 is loaded again each pass, so the limit is in place for the comparison at the
                // loop top.
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            }
            // move $a1, $s2
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            // jal fixedmult
            c.RA = ((uint)(2148131832));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            // move $s5, $v0
            c.S5 = c.V0;
            // S5, S4 and A2 end up holding the fixedmult products of x with x, y with y and z with
            // z respectively.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
            // move $a0, $s1
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // move $a1, $s1
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            // jal fixedmult
            c.RA = ((uint)(2148131848));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            // move $s4, $v0
            c.S4 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
            // move $a0, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // move $a1, $s0
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            // jal fixedmult
            c.RA = ((uint)(2148131864));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            fixedmult(c, m);
            // move $a2, $v0
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
            // srl $v0, $s5, 2
            c.V0 = c.S5 >> 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 21, 2, c.V0, c.S5); }
            // srl $a0, $s4, 2
            c.A0 = c.S4 >> 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 20, 2, c.A0, c.S4); }
            // srl $a1, $a2, 2
            c.A1 = c.A2 >> 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 6, 2, c.A1, c.A2); }
            // addu $v1, $v0, $a0
            c.V1 = (uint)((uint)(c.V0) + (uint)(c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 4, c.V1, c.V0, c.A0); }
            // addu $v1, $v1, $a1
            {
                uint __a=c.V1;
                uint __b=c.A1;
                c.V1 = (uint)(__a + __b);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, __a, __b); }
            }
            // lui $v0, 0x4000
            c.V0 = 1073741824U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // sltu $v0, $v0, $v1
            {
                uint __a=c.V0;
                uint __b=c.V1;
                // The quarter-sum is compared unsigned against 0x40000000; above it, four times
                // that value would exceed 2^32, so the full sum of squares would no longer fit.
                c.V0 = (uint)(__a < __b ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 2, 3, c.V0, __a, __b); }
            }
            // bne $v0, $zero
            if (c.V0 == 0U) {
                // addu $v0, $s5, $s4
                c.V0 = (uint)((uint)(c.S5) + (uint)(c.S4));
                // S5 + S4 is formed on both paths; A2 is added after the branch.
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 21, 20, c.V0, c.S5, c.S4); }
            }
            else
            {
                // addu $v0, $s5, $s4
                c.V0 = (uint)((uint)(c.S5) + (uint)(c.S4));
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 21, 20, c.V0, c.S5, c.S4); }
                // lui $s6, 0x4000
                c.S6 = 1073741824U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(22, c.S6); }
                // Each pass halves all three components, bumps S3 and squares them again, which
                // cuts every product by about 4, until the quarter-sum no longer exceeds
                // 0x40000000.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // sra $s2, $s2, 1
                    {
                        uint __a=c.S2;
                        c.S2 = (uint)(((int)(c.S2)) >> 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 18, 1, c.S2, __a); }
                    }
                    // sra $s1, $s1, 1
                    {
                        uint __a=c.S1;
                        c.S1 = (uint)(((int)(c.S1)) >> 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 1, c.S1, __a); }
                    }
                    // sra $s0, $s0, 1
                    {
                        uint __a=c.S0;
                        c.S0 = (uint)(((int)(c.S0)) >> 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 1, c.S0, __a); }
                    }
                    // addiu $s3, $s3, 0x1
                    {
                        uint __a=c.S3;
                        c.S3 = c.S3 + 1U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)(1), c.S3, __a); }
                    }
                    // move $a0, $s2
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    // move $a1, $s2
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
                    // jal fixedmult
                    c.RA = ((uint)(2148131936));
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    // move $s5, $v0
                    c.S5 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
                    // move $a0, $s1
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    // move $a1, $s1
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                    // jal fixedmult
                    c.RA = ((uint)(2148131952));
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    // move $s4, $v0
                    c.S4 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 2, c.S4); }
                    // move $a0, $s0
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    // move $a1, $s0
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    // jal fixedmult
                    c.RA = ((uint)(2148131968));
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    // move $a2, $v0
                    c.A2 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
                    // srl $v0, $s5, 2
                    c.V0 = c.S5 >> 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 21, 2, c.V0, c.S5); }
                    // srl $a0, $s4, 2
                    c.A0 = c.S4 >> 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(4, 20, 2, c.A0, c.S4); }
                    // srl $a1, $a2, 2
                    c.A1 = c.A2 >> 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 6, 2, c.A1, c.A2); }
                    // addu $v0, $v0, $a0
                    {
                        uint __a=c.V0;
                        uint __b=c.A0;
                        c.V0 = (uint)(__a + __b);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, __a, __b); }
                    }
                    // addu $v0, $v0, $a1
                    {
                        uint __a=c.V0;
                        uint __b=c.A1;
                        c.V0 = (uint)(__a + __b);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, __a, __b); }
                    }
                    // sltu $v0, $s6, $v0
                    {
                        uint __a=c.S6;
                        uint __b=c.V0;
                        // Here S6 holds 0x40000000, so the test matches the one before the loop.
                        c.V0 = (uint)(__a < __b ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltu(2, 22, 2, c.V0, __a, __b); }
                    }
                    // bne $v0, $zero
                    if (c.V0 == 0U) {
                        // On exit S5, S4 and A2 hold the products from the latest halving, and
                        // these are what the result is built from.
                        break;
                    }
                    // addu $v0, $s5, $s4
                    c.V0 = (uint)((uint)(c.S5) + (uint)(c.S4));
                    // This sum is overwritten at the next pass and recomputed after the loop.
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 21, 20, c.V0, c.S5, c.S4); }
                }
                // addu $v0, $s5, $s4
                c.V0 = (uint)((uint)(c.S5) + (uint)(c.S4));
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 21, 20, c.V0, c.S5, c.S4); }
            }
            // bne $s3, $zero
            if (c.S3 == 0U) {
                // addu $v0, $v0, $a2
                {
                    uint __a=c.V0;
                    uint __b=c.A2;
                    c.V0 = (uint)(__a + __b);
                    // With no halvings the plain sum of the three products is returned unscaled.
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, __a, __b); }
                }
            }
            else
            {
                // addu $v0, $v0, $a2
                {
                    uint __a=c.V0;
                    uint __b=c.A2;
                    c.V0 = (uint)(__a + __b);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, __a, __b); }
                }
                // The loop decrements S3 and shifts only while it stays non-zero, and the shift
                // after the loop adds one more, so the sum is shifted left by 2 exactly S3 times.
                // Example: S3 = 2 gives one shift inside and one after, multiplying by 16. The
                // shifts are 32-bit, so bits moved past bit 31 are discarded.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // addiu $s3, $s3, -0x1
                    {
                        uint __a=c.S3;
                        c.S3 = c.S3 - 1U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)(-1), c.S3, __a); }
                    }
                    // beq $s3, $zero
                    if (c.S3 == 0U) {
                        break;
                    }
                    // sll $v0, $v0, 2
                    {
                        uint __a=c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __a); }
                    }
                }
                // sll $v0, $v0, 2
                {
                    uint __a=c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __a); }
                }
            }
            // lw $ra, 0x2c($sp)
            c.RA = memory.ReadU32(c.SP + 0x2C);
            // Restoring from the frame gives the caller back its S0–S6, including S3, which was
            // used as the halving counter; only V0, V1, A0–A2 and SP stay changed.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x2C, c.RA); }
            // lw $s6, 0x28($sp)
            c.S6 = memory.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 0x28, c.S6); }
            // lw $s5, 0x24($sp)
            c.S5 = memory.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x24, c.S5); }
            // lw $s4, 0x20($sp)
            c.S4 = memory.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x20, c.S4); }
            // lw $s3, 0x1c($sp)
            c.S3 = memory.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x1C, c.S3); }
            // lw $s2, 0x18($sp)
            c.S2 = memory.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18, c.S2); }
            // lw $s1, 0x14($sp)
            c.S1 = memory.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }
            // lw $s0, 0x10($sp)
            c.S0 = memory.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }
            // addiu $sp, $sp, 0x30
            {
                uint __opSp=c.SP;
                // Adding 48 (0x30) releases exactly the frame reserved at entry.
                c.SP = (uint)((uint)(c.SP) + (uint)(short)(48));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(48), c.SP, __opSp); }
            }
            // jr $ra
            return; // (ret)
        }

        /// <summary>
        /// Entry point for the normalize routine that goes through hook slot 941 instead of calling
        /// its _Orig body directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(941)]
        public static void Math_NormalizeVector__FP8coorddef(CpuContext c, IMemory m)
        {
            // The slot is read once per call; a non-null delegate handles the call in place of the
            // _Orig body.
            var __hook = __HookSlots[941];
            if (__hook != null) { __hook(c, m); return; }
            // With no hook installed, the call goes straight to the _Orig body with the same
            // context and memory.
            Math_NormalizeVector__FP8coorddef_Orig(c, m);
        }
    }
}
