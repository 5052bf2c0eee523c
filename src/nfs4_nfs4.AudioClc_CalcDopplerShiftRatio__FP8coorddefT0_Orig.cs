namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

/// <summary>
/// Recompiled functions for module nfs4_nfs4.
/// </summary>
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Builds a direction from the coord at A0 minus a global coord, with each difference divided
    /// by 256, and normalizes it in place on the stack. It then dots it with up to two optional
    /// vectors and passes a constant pair built from that result to rdiv. Callee-saved S0, S1 and
    /// RA are restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioClc_CalcDopplerShiftRatio__FP8coorddefT0_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the memory to be a PSMemory, otherwise it throws InvalidCastException.
        var b = (PSMemory)m;
        uint sp;
        uint tmp;
        uint lhs;
        uint rhs;

        sp = c.SP;
        // The 48-byte frame holds the direction vector at 16..27, S0 at 32, S1 at 36 and RA at 40.
        c.SP = c.SP - 48u;
        // Each PgxpCpu call must follow the operation it mirrors, because it receives the
        // already-updated register value along with the old one.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, sp); // addiu $sp, $sp, -0x30
        b.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1); // sw          $s1, 0x24($sp)
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1); // addu        $s1, $zero, $a1
        c.A1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); // lui         $a1, $8010        # 2148597760
        b.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA); // sw          $ra, 0x28($sp)
        b.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0); // sw          $s0, 0x20($sp)
        c.V0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0); // lw          $v0, 0x0($a0)
        // The load uses the address before A1 is moved down by 0x914. After the move, A1 points at
        // that global coord and the y and z loads below use offsets 4 and 8 from it.
        c.V1 = b.ReadU32(c.A1 - 2324u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 2324u, c.V1); // lw          $v1, -0x914($a1)
        tmp = c.A1;
        c.A1 = c.A1 - 2324u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -2324, c.A1, tmp); // addiu       $a1, $a1, -0x914
        lhs = c.V0;
        rhs = c.V1;
        // These first three differences are shifted without the 255 bias, so a negative difference
        // rounds toward minus infinity. For example, -1 becomes -1 here.
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); // subu        $v0, $v0, $v1
        tmp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp); // sra         $v0, $v0, 8
        b.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0); // sw          $v0, 0x10($sp)
        c.V0 = b.ReadU32(c.A0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4u, c.V0); // lw          $v0, 0x4($a0)
        c.V1 = b.ReadU32(c.A1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1); // lw          $v1, 0x4($a1)
        // S0 and S1 are callee-saved, so the two optional vector pointers survive the
        // NormalizeVector call. The direction is kept on the stack because the argument and result
        // registers do not survive it.
        c.S0 = b.ReadU32(c.GP + 192u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.GP + 192u, c.S0); // lw          $s0, 0xC0($gp)
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); // subu        $v0, $v0, $v1
        tmp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp); // sra         $v0, $v0, 8
        b.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0); // sw          $v0, 0x14($sp)
        c.V0 = b.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0); // lw          $v0, 0x8($a0)
        c.V1 = b.ReadU32(c.A1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8u, c.V1); // lw          $v1, 0x8($a1)
        tmp = c.SP;
        // A0 points NormalizeVector at the stack vector, so the call rewrites the three words at
        // SP+16 in place.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmp); // addiu       $a0, $sp, 0x10
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs); // subu        $v0, $v0, $v1
        tmp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp); // sra         $v0, $v0, 8
        b.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0); // sw          $v0, 0x18($sp)
        // RA is set to the return address the original call would have used before each callee
        // runs, and it is restored from the stack at the end because these calls overwrite it.
        c.RA = 2147963608u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Math_NormalizeVector__FP8coorddef(c, m);
        // A null vector pointer in S1 skips its dot product and leaves the accumulated term at 0.
        // The A2 = 0 in both branches is the branch delay slot, which runs either way.
        if (c.S1 == 0u) // beq         $s1, $zero, L_00032CF8
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2); // addu        $a2, $zero, $zero
        }
        else
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2); // addu        $a2, $zero, $zero
            c.V1 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1); // lw          $v1, 0x10($sp)
            // Adding 255 to a negative value before the arithmetic shift by 8 makes the division
            // by 256 round toward zero instead of toward minus infinity. For example, -1 gives 0
            // rather than -1, and -300 gives -1 rather than -2. Each component of both dot
            // products is scaled this way.
            if ((int)c.V1 < 0) // bltz        $v1, L_00032C98
            {
                tmp = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp); // addiu       $v1, $v1, 0xFF
            }
            // Each component of the vector at S1 gets the same toward-zero division by 256 before
            // the multiply.
            c.V0 = b.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0); // lw          $v0, 0x0($s1)
            if ((int)c.V0 >= 0) // bgez        $v0, L_00032CB4
            {
                tmp = c.V1;
                c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, tmp); // sra         $a0, $v1, 8
            }
            else
            {
                tmp = c.V1;
                c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, tmp); // sra         $a0, $v1, 8
                tmp = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp); // addiu       $v0, $v0, 0xFF
            }
            tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp); // sra         $v0, $v0, 8
            lhs = c.A0;
            rhs = c.V0;
            // The signed 64-bit product mirrors MIPS mult. HI is filled for fidelity, but only LO
            // is read afterward.
            long result1 = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)result1;
            c.HI = (uint)(result1 >> 32);
            // mult        $a0, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
            c.V1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1); // lw          $v1, 0x14($sp)
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO); // mflo        $a0
            if ((int)c.V1 < 0) // bltz        $v1, L_00032D20
            {
                tmp = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp); // addiu       $v1, $v1, 0xFF
            }
            c.V0 = b.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4u, c.V0); // lw          $v0, 0x4($s1)
            if ((int)c.V0 >= 0) // bgez        $v0, L_00032D3C
            {
                tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp); // sra         $v1, $v1, 8
            }
            else
            {
                tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp); // sra         $v1, $v1, 8
                tmp = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp); // addiu       $v0, $v0, 0xFF
            }
            tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp); // sra         $v0, $v0, 8
            lhs = c.V1;
            rhs = c.V0;
            long result2 = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)result2;
            c.HI = (uint)(result2 >> 32);
            // mult        $v1, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            c.V1 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1); // lw          $v1, 0x18($sp)
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO); // mflo        $a3
            // The z term's bias is applied only in the negative branch. The x+y sum is computed in
            // both branches because the original had it as the delay slot.
            if ((int)c.V1 >= 0) // bgez        $v1, L_00032DA8
            {
                lhs = c.A0;
                rhs = c.A3;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 7, c.A1, lhs, rhs); // addu        $a1, $a0, $a3
            }
            else
            {
                lhs = c.A0;
                rhs = c.A3;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 4, 7, c.A1, lhs, rhs); // addu        $a1, $a0, $a3
                tmp = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp); // addiu       $v1, $v1, 0xFF
            }
            c.V0 = b.ReadU32(c.S1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8u, c.V0); // lw          $v0, 0x8($s1)
            if ((int)c.V0 >= 0) // bgez        $v0, L_00032DC4
            {
                tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp); // sra         $v1, $v1, 8
            }
            else
            {
                tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp); // sra         $v1, $v1, 8
                tmp = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp); // addiu       $v0, $v0, 0xFF
            }
            tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp); // sra         $v0, $v0, 8
            lhs = c.V1;
            rhs = c.V0;
            long result3 = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)result3;
            c.HI = (uint)(result3 >> 32);
            // mult        $v1, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO); // mflo        $a3
            lhs = c.A1;
            rhs = c.A3;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 5, 7, c.A2, lhs, rhs); // addu        $a2, $a1, $a3
        }
        // A null pointer loaded from gp+0xC0 skips this second dot product, so A2 keeps only the
        // first term.
        if (c.S0 != 0u) // beq         $s0, $zero, L_00032EC0
        {
            c.V1 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1); // lw          $v1, 0x10($sp)
            if ((int)c.V1 < 0) // bltz        $v1, L_00032E54
            {
                tmp = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp); // addiu       $v1, $v1, 0xFF
            }
            c.V0 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0); // lw          $v0, 0x0($s0)
            if ((int)c.V0 >= 0) // bgez        $v0, L_00032E70
            {
                tmp = c.V1;
                c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, tmp); // sra         $a0, $v1, 8
            }
            else
            {
                tmp = c.V1;
                c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, tmp); // sra         $a0, $v1, 8
                tmp = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp); // addiu       $v0, $v0, 0xFF
            }
            tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp); // sra         $v0, $v0, 8
            lhs = c.A0;
            rhs = c.V0;
            long result4 = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)result4;
            c.HI = (uint)(result4 >> 32);
            // mult        $a0, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true);
            c.V1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20u, c.V1); // lw          $v1, 0x14($sp)
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO); // mflo        $a0
            if ((int)c.V1 < 0) // bltz        $v1, L_00032E98
            {
                tmp = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp); // addiu       $v1, $v1, 0xFF
            }
            c.V0 = b.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0); // lw          $v0, 0x4($s0)
            if ((int)c.V0 >= 0) // bgez        $v0, L_00032EB4
            {
                tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp); // sra         $v1, $v1, 8
            }
            else
            {
                tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp); // sra         $v1, $v1, 8
                tmp = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp); // addiu       $v0, $v0, 0xFF
            }
            tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp); // sra         $v0, $v0, 8
            lhs = c.V1;
            rhs = c.V0;
            long result5 = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)result5;
            c.HI = (uint)(result5 >> 32);
            // mult        $v1, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            c.V1 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1); // lw          $v1, 0x18($sp)
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO); // mflo        $a3
            if ((int)c.V1 >= 0) // bgez        $v1, L_00032F10
            {
                lhs = c.A0;
                rhs = c.A3;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, lhs, rhs); // addu        $a0, $a0, $a3
            }
            else
            {
                lhs = c.A0;
                rhs = c.A3;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 7, c.A0, lhs, rhs); // addu        $a0, $a0, $a3
                tmp = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp); // addiu       $v1, $v1, 0xFF
            }
            c.V0 = b.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0); // lw          $v0, 0x8($s0)
            if ((int)c.V0 >= 0) // bgez        $v0, L_00032F2C
            {
                tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp); // sra         $v1, $v1, 8
            }
            else
            {
                tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp); // sra         $v1, $v1, 8
                tmp = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp); // addiu       $v0, $v0, 0xFF
            }
            tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp); // sra         $v0, $v0, 8
            lhs = c.V1;
            rhs = c.V0;
            long result6 = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)result6;
            c.HI = (uint)(result6 >> 32);
            // mult        $v1, $v0
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO); // mflo        $a3
            lhs = c.A0;
            rhs = c.A3;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 7, c.V0, lhs, rhs); // addu        $v0, $a0, $a3
            // The result is the first dot product minus the second. Each product keeps only LO, so
            // products and sums wrap modulo 2^32 instead of saturating.
            lhs = c.A2;
            rhs = c.V0;
            c.A2 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, lhs, rhs); // subu        $a2, $a2, $v0
        }
        // The same constant goes to rdiv in A0 and, offset by the dot-product difference, in A1.
        // For example, a difference of 0 passes two equal operands, and a difference of 0x100
        // makes A1 0x100 larger than A0.
        c.A0 = 22282240u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // lui         $a0, $1540        # 22282240
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1); // addu        $a1, $zero, $a0
        lhs = c.A2;
        rhs = c.A1;
        c.A1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, lhs, rhs); // addu        $a1, $a2, $a1
        c.RA = 2147963948u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        rdiv(c, m);
        c.RA = b.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA); // lw          $ra, 0x28($sp)
        c.S1 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1); // lw          $s1, 0x24($sp)
        c.S0 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0); // lw          $s0, 0x20($sp)
        sp = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, sp); // addiu       $sp, $sp, 0x30
        return;
    }

    /// <summary>
    /// Hook slot 481 is both the attribute index and the array index. They must stay equal, or an
    /// installed hook will never run here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(481)]
    public static void AudioClc_CalcDistance__FP17DRender_tCalcViewP8coorddef(CpuContext c, IMemory m)
    {
        // An installed hook fully replaces the original routine, which is then not called. With no
        // hook, the original runs unchanged.
        Action<CpuContext, IMemory> h = __HookSlots[481];
        if (h != null)
        {
            h(c, m);
            return;
        }
        AudioClc_CalcDistance__FP17DRender_tCalcViewP8coorddef_Orig(c, m);
    }
}
