using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Builds one player's gauge needle for this frame. A0 is the player index: 0 and nonzero pick
    /// different record pointers, colour sources and screen offsets, and the index also selects a
    /// 180-byte record. The gauge record is updated and three primitives are linked at the front of
    /// the drawing list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BuildTach__Fi_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        uint src, lhs, rhs;
        // The 88-byte frame holds the saved registers at SP+48..84. It also holds locals: the
        // fifth call argument at SP+16, the two fixedsincos results at SP+24/28, the record
        // pointer at SP+32, an offset at SP+36 and the chosen colour at SP+40.
        src = c.SP;
        c.SP -= 88;
        /* 	addiu      $sp, $sp, -0x58 */
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-88), c.SP, src);
        b.WriteU32(c.SP + 52, c.S1);
        /* 	sw         $s1, 0x34($sp) */
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
        // The index lives in S1 because A0 is reused as an argument for every call below.
        c.S1 = c.A0;
        /* 	or         $s1, $a0, $zero */
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32(c.SP + 84, c.RA);
        /* 	sw         $ra, 0x54($sp) */
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);
        b.WriteU32(c.SP + 80, c.FP);
        /* 	sw         $fp, 0x50($sp) */
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 80u, c.FP);
        b.WriteU32(c.SP + 76, c.S7);
        /* 	sw         $s7, 0x4c($sp) */
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 76u, c.S7);
        b.WriteU32(c.SP + 72, c.S6);
        /* 	sw         $s6, 0x48($sp) */
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 72u, c.S6);
        b.WriteU32(c.SP + 68, c.S5);
        /* 	sw         $s5, 0x44($sp) */
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68u, c.S5);
        b.WriteU32(c.SP + 64, c.S4);
        /* 	sw         $s4, 0x40($sp) */
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64u, c.S4);
        b.WriteU32(c.SP + 60, c.S3);
        /* 	sw         $s3, 0x3c($sp) */
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60u, c.S3);
        b.WriteU32(c.SP + 56, c.S2);
        /* 	sw         $s2, 0x38($sp) */
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56u, c.S2);
        /* 	beq        $s1, $zero, .L00054C08 */
        if (c.S1 == 0)
        {
            /* 	sw         $s0, 0x30($sp) */
            b.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
            /* 	lw         $t4, 0x18d4($gp) */
            c.T4 = b.ReadU32(c.GP + 6356);
            // Index 0 takes the record pointer at GP+6356, any other index GP+6360; the S0 save
            // runs on both paths. The pointer is parked at SP+32 because T4 is not preserved
            // across the calls, so it is reloaded from there each time it is needed.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.GP + 6356u, c.T4);
            /* 	sw         $t4, 0x20($sp) */
            b.WriteU32(c.SP + 32, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 32u, c.T4);
        }
        else
        {
            /* 	sw         $s0, 0x30($sp) */
            b.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
            /* 	lw         $t4, 0x18d8($gp) */
            c.T4 = b.ReadU32(c.GP + 6360);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.GP + 6360u, c.T4);
            /* 	sw         $t4, 0x20($sp) */
            b.WriteU32(c.SP + 32, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 32u, c.T4);
        }

        /* 	lui        $v0, 0x8011 */
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* 	addiu      $a1, $v0, 0x44a4 */
        src = c.V0;
        // A1 = 0x801144A4, the base of the per-index records; A1+84 is read again below as a flag.
        c.A1 = c.V0 + 17572U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)17572, c.A1, src);
        /* 	sll        $v1, $s1, 1 */
        src = c.S1;
        // index*3, then *16-*1 = *45, then *4, so the record stride is 180 bytes; index 1 gives 3,
        // 45, 180.
        c.V1 = c.S1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 1, c.V1, src);
        /* 	addu       $v1, $v1, $s1 */
        lhs = c.V1;
        rhs = c.S1;
        c.V1 += c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
        /* 	sll        $v0, $v1, 4 */
        src = c.V1;
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, src);
        /* 	subu       $v0, $v0, $v1 */
        lhs = c.V0;
        rhs = c.V1;
        c.V0 -= c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        /* 	sll        $v0, $v0, 2 */
        src = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, src);
        /* 	addu       $v0, $v0, $a1 */
        lhs = c.V0;
        rhs = c.A1;
        c.V0 += c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
        /* 	lw         $v1, 0x3d4($v0) */
        c.V1 = b.ReadU32(c.V0 + 980);
        // The word 980 bytes into the selected record is the table index used for the colour
        // lookup.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 980u, c.V1);
        /* 	slti       $v0, $v1, 0x1e */
        src = c.V1;
        // Signed compare: values 30 and up are clamped to 29, while negative values pass through
        // unclamped.
        c.V0 = (uint)((int)c.V1 < 30 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)30, c.V0, src);
        /* 	bne        $v0, $zero, .L00054C6C */
        if (c.V0 == 0)
        {
            /* 	addiu      $a0, $zero, 0x1d */
            c.A0 = 29U;
            // Both paths load 29 first; the else path then replaces it with the loaded value when
            // it was below 30.
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        else
        {
            /* 	addiu      $a0, $zero, 0x1d */
            c.A0 = 29U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            /* 	or         $a0, $v1, $zero */
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        }

        /* 	lw         $v0, 0x54($a1) */
        c.V0 = b.ReadU32(c.A1 + 84);
        // A zero flag at record base+84 selects the table at 0x80121CAC, nonzero the one at
        // 0x80121D24.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 84u, c.V0);
        /* 	beq        $v0, $zero, .L00054C98 */
        if (c.V0 == 0)
        {
            /* 	lui        $v1, 0x8012 */
            c.V1 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            /* 	lui        $v1, 0x8012 */
            c.V1 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            /* 	addiu      $v1, $v1, 0x1cac */
            src = c.V1;
            c.V1 = c.V1 + 7340U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)7340, c.V1, src);
        }
        else
        {
            /* 	lui        $v1, 0x8012 */
            c.V1 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            /* 	addiu      $v1, $v1, 0x1d24 */
            src = c.V1;
            // The two tables are 7460-7340 = 120 bytes apart, i.e. 30 words each, which matches
            // the 0..29 clamp above.
            c.V1 = c.V1 + 7460U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)7460, c.V1, src);
        }

        /* 	sll        $v0, $a0, 2 */
        src = c.A0;
        // Entry = table + index*4; the word read is kept at SP+40 as the needle colour, because V0
        // is overwritten before it is used.
        c.V0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, src);
        /* 	addu       $v0, $v0, $v1 */
        lhs = c.V0;
        rhs = c.V1;
        c.V0 += c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        /* 	lw         $v0, 0x0($v0) */
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        /* 	sw         $v0, 0x28($sp) */
        b.WriteU32(c.SP + 40, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
        /* 	lui        $v1, 0xc22e */
        c.V1 = 3257794560U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        /* 	lui        $v0, 0x8011 */
        c.V0 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* 	lw         $v0, 0x3a28($v0) */
        c.V0 = b.ReadU32(c.V0 + 14888);
        // This word at 0x80113A28 drives the needle position.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 14888u, c.V0);
        /* 	ori        $v1, $v1, 0x4507 */
        src = c.V1;
        c.V1 = c.V1 | 17671U;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)17671, c.V1, src);
        /* 	sll        $v0, $v0, 16 */
        src = c.V0;
        // Only the low 16 bits of the loaded word survive this shift, read as signed; values of
        // 32768 and up come out negative and end at the lower clamp.
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, src);
        /* 	mult       $v0, $v1 */
        lhs = c.V0;
        rhs = c.V1;
        // Signed multiply by 3257812231, take HI, add the dividend and shift right 13. This is a
        // division by 10800, so the step yields (x<<16)/10800. Example: x = 5400 gives
        // 353894400/10800 = 32768.
        long result = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)result;
        c.HI = (uint)(result >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
        /* 	mfhi       $t4 */
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        /* 	addu       $v1, $t4, $v0 */
        lhs = c.T4;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 12, 2, c.V1, lhs, rhs);
        /* 	sra        $v1, $v1, 0xd */
        src = c.V1;
        c.V1 = (uint)((int)c.V1 >> 13);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 13, c.V1, src);
        /* 	sra        $v0, $v0, 0x1f */
        src = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, src);
        /* 	subu       $v1, $v1, $v0 */
        lhs = c.V1;
        rhs = c.V0;
        // Subtracting the dividend's sign (0 or -1) makes a negative quotient round toward zero
        // instead of down.
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        /* 	addiu      $fp, $v1, 0x5999 */
        src = c.V1;
        // The angle is the quotient plus 22937, so 5400 gives 55705.
        c.FP = c.V1 + 22937U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 3, (short)22937, c.FP, src);
        /* 	slti       $v0, $fp, 0x5999 */
        src = c.FP;
        // Lower clamp: FP can fall under 22937 only when the quotient is negative.
        c.V0 = (uint)((int)c.FP < 22937 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, (short)22937, c.V0, src);
        /* 	bne        $v0, $zero, .L00054D0C */
        if (c.V0 == 0)
        {
            /* 	lui        $v0, 0x1 */
            c.V0 = 65536U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            /* 	lui        $v0, 0x1 */
            c.V0 = 65536U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* 	addiu      $fp, $zero, 0x5999 */
            c.FP = 22937U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
        }

        /* 	ori        $v0, $v0, 0x3334 */
        src = c.V0;
        c.V0 = c.V0 | 13108U;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)13108, c.V0, src);
        /* 	slt        $v0, $v0, $fp */
        lhs = c.V0;
        rhs = c.FP;
        // Upper clamp at 0x13334 = 78644, so the angle always ends in 22937..78644; x = 10000
        // gives 60681+22937 = 83618, clamped to 78644.
        c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 30, c.V0, lhs, rhs);
        /* 	bne        $v0, $zero, .L00054D14 */
        if (c.V0 == 0)
        {
            /* 	or         $a0, $fp, $zero */
            c.A0 = c.FP;
            // A0 gets the angle on both paths; the clamped path copies it again after FP is set to
            // 78644.
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
        }
        else
        {
            /* 	or         $a0, $fp, $zero */
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
            /* 	lui        $fp, 0x1 */
            c.FP = 65536U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(30, c.FP);
            /* 	ori        $fp, $fp, 0x3334 */
            src = c.FP;
            c.FP = c.FP | 13108U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(30, 30, (ushort)13108, c.FP, src);
            /* 	or         $a0, $fp, $zero */
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
        }

        /* 	addiu      $a1, $sp, 0x18 */
        src = c.SP;
        // fixedsincos writes its two results through these pointers, to SP+24 and SP+28.
        c.A1 = c.SP + 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, src);
        /* 	addiu      $a2, $sp, 0x1c */
        src = c.SP;
        c.A2 = c.SP + 28U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)28, c.A2, src);
        /* 	jal        fixedsincos */
        c.RA = 2148354952U;
        // Each RA constant is the return address that follows its call and is kept as given.
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedsincos(c, m);
        /* 	beq        $s1, $zero, .L00054D60 */
        if (c.S1 == 0)
        {
            /* 	lui        $v0, 0x8011 */
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* 	lui        $v0, 0x8011 */
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* 	addiu      $v0, $v0, 0x2970 */
            src = c.V0;
            c.V0 = c.V0 + 10608U;
            // Index 0 reads the word at 0x80112970, any other index 0x80112998.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10608, c.V0, src);
        }
        else
        {
            /* 	lui        $v0, 0x8011 */
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            /* 	addiu      $v0, $v0, 0x2998 */
            src = c.V0;
            c.V0 = c.V0 + 10648U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10648, c.V0, src);
        }

        /* 	addiu      $a1, $zero, 0x1d */
        c.A1 = 29U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        /* 	lw         $s0, 0x0($v0) */
        c.S0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);
        /* 	lui        $v0, 0xffff */
        c.V0 = 4294901760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* 	lw         $a0, 0x1c($sp) */
        c.A0 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 28u, c.A0);
        /* 	and        $s0, $s0, $v0 */
        lhs = c.S0;
        rhs = c.V0;
        // Only the upper halfword of that word is kept; the low 16 bits receive the packed needle
        // position below.
        c.S0 = c.S0 & c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, lhs, rhs);
        /* 	jal        fixedmult */
        c.RA = 2148355000U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // S7 = result at SP+28 scaled by 29, S4 = result at SP+24 scaled by 29; both sit in saved
        // registers so later calls leave them intact.
        fixedmult(c, m);
        /* 	addiu      $a1, $zero, 0x1d */
        c.A1 = 29U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        /* 	lw         $a0, 0x18($sp) */
        c.A0 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
        /* 	or         $s7, $v0, $zero */
        c.S7 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 2, c.S7);
        /* 	jal        fixedmult */
        c.RA = 2148355016U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        /* 	or         $s4, $v0, $zero */
        c.S4 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
        /* 	addiu      $v1, $s7, 0x1d */
        src = c.S7;
        c.V1 = c.S7 + 29U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 23, (short)29, c.V1, src);
        /* 	addiu      $v0, $s4, 0x9d */
        src = c.S4;
        // Packing puts S4+157 in bits 8..15 and the first coordinate in bits 0..7. It relies on
        // each sum staying in 0..255, since a negative sum would set bits across the whole word.
        c.V0 = c.S4 + 157U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, (short)157, c.V0, src);
        /* 	sll        $v0, $v0, 8 */
        src = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, src);
        /* 	beq        $s1, $zero, .L00054DD8 */
        if (c.S1 == 0)
        {
            /* 	or         $s0, $s0, $v0 */
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, lhs, rhs);
            /* 	or         $s0, $s0, $v1 */
            lhs = c.S0;
            rhs = c.V1;
            c.S0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 3, c.S0, lhs, rhs);
        }
        else
        {
            /* 	or         $s0, $s0, $v0 */
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, lhs, rhs);
            /* 	addiu      $v0, $s7, 0x75 */
            src = c.S7;
            // Nonzero index uses 117 instead of 29 for the low-byte coordinate; 0 with S7 = 10 and
            // S4 = -5 packs (152<<8)|39.
            c.V0 = c.S7 + 117U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, (short)117, c.V0, src);
            /* 	or         $s0, $s0, $v0 */
            lhs = c.S0;
            rhs = c.V0;
            c.S0 = lhs | rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, lhs, rhs);
        }

        /* 	addiu      $a1, $zero, 0xa */
        c.A1 = 10U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        /* 	lw         $t4, 0x20($sp) */
        c.T4 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 32u, c.T4);
        /* 	lui        $s3, 0xff */
        c.S3 = 16711680U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        /* 	sw         $s0, 0x34($t4) */
        b.WriteU32(c.T4 + 52, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.T4 + 52u, c.S0);
        /* 	lw         $a0, 0x1c($sp) */
        c.A0 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 28u, c.A0);
        /* 	ori        $s3, $s3, 0xffff */
        src = c.S3;
        c.S3 = c.S3 | 65535U;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, (ushort)65535, c.S3, src);
        /* 	jal        fixedmult */
        c.RA = 2148355084U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        /* 	addiu      $a1, $zero, 0xa */
        c.A1 = 10U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        /* 	lw         $a0, 0x18($sp) */
        c.A0 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
        /* 	addiu      $v0, $v0, 0xe */
        src = c.V0;
        // Both results at radius 10 are shifted by 14; the first is kept at SP+36 and the second
        // in S6, and they become the third and fourth arguments of both Hud_BuildF3 calls.
        c.V0 = c.V0 + 14U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)14, c.V0, src);
        /* 	sw         $v0, 0x24($sp) */
        b.WriteU32(c.SP + 36, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
        /* 	jal        fixedmult */
        c.RA = 2148355104U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        /* 	lui        $t3, 0x1f80 */
        c.T3 = 528482304U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
        /* 	ori        $t3, $t3, 0x4 */
        src = c.T3;
        // T3 = 0x1F800004, the word holding the next free primitive address; T1 below is the list
        // head read through 0x1F800000.
        c.T3 = c.T3 | 4U;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, (ushort)4, c.T3, src);
        /* 	lui        $t2, 0x48 */
        c.T2 = 4718592U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
        /* 	ori        $t2, $t2, 0x4848 */
        src = c.T2;
        c.T2 = c.T2 | 18504U;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, (ushort)18504, c.T2, src);
        /* 	lui        $s5, 0x8011 */
        c.S5 = 2148597760U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
        /* 	addiu      $s5, $s5, 0x2984 */
        src = c.S5;
        c.S5 = c.S5 + 10628U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)10628, c.S5, src);
        /* 	addu       $a1, $s5, $zero */
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        /* 	addiu      $s6, $v0, 0xe */
        src = c.V0;
        c.S6 = c.V0 + 14U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, (short)14, c.S6, src);
        /* 	addu       $a3, $s6, $zero */
        c.A3 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
        /* 	lui        $t4, 0xff00 */
        c.T4 = 4278190080U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        /* 	addiu      $s1, $zero, 0xe */
        c.S1 = 14U;
        // The index in S1 is no longer needed; S1 now holds 14, the centre used for every needle
        // vertex, and survives the calls.
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        /* 	lw         $a2, 0x24($sp) */
        c.A2 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 36u, c.A2);
        /* 	lw         $s2, 0x0($t3) */
        c.S2 = b.ReadU32(c.T3);
        // S2 is the first new primitive, 20 bytes long; T0 = S2+20 is the second, 16 bytes long.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.T3, c.S2);
        /* 	lui        $t1, 0x1f80 */
        /* 	lw         $t1, 0x0($t1) */
        c.T1 = 528482304U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        c.T1 = b.ReadU32(c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T1, c.T1);
        /* 	addiu      $t0, $s2, 0x14 */
        src = c.S2;
        c.T0 = c.S2 + 20U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 18, (short)20, c.T0, src);
        /* 	lw         $v1, 0x0($s2) */
        c.V1 = b.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
        /* 	lw         $v0, 0x0($t1) */
        c.V0 = b.ReadU32(c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
        /* 	and        $v1, $v1, $t4 */
        lhs = c.V1;
        rhs = c.T4;
        // Link: S2's low 24 bits take the head's current next, and its high byte is kept; then the
        // head points at S2. Each insertion goes in front, so later blocks end up earlier in the
        // list.
        c.V1 = c.V1 & c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 12, c.V1, lhs, rhs);
        /* 	and        $v0, $v0, $s3 */
        lhs = c.V0;
        rhs = c.S3;
        c.V0 = c.V0 & c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, lhs, rhs);
        /* 	or         $v1, $v1, $v0 */
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = c.V1 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        /* 	sw         $v1, 0x0($s2) */
        b.WriteU32(c.S2, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
        /* 	lw         $v0, 0x0($t1) */
        c.V0 = b.ReadU32(c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
        /* 	and        $v1, $s2, $s3 */
        lhs = c.S2;
        rhs = c.S3;
        c.V1 = c.S2 & c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 18, 19, c.V1, lhs, rhs);
        /* 	sw         $t0, 0x0($t3) */
        b.WriteU32(c.T3, c.T0);
        // The cursor is moved to S2+20 before S2+20 is itself claimed and then moved on to S2+36.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.T3, c.T0);
        /* 	and        $v0, $v0, $t4 */
        lhs = c.V0;
        rhs = c.T4;
        c.V0 = c.V0 & c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 12, c.V0, lhs, rhs);
        /* 	or         $v0, $v0, $v1 */
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = c.V0 | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        /* 	sw         $v0, 0x0($t1) */
        b.WriteU32(c.T1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
        /* 	lw         $v1, 0x14($s2) */
        c.V1 = b.ReadU32(c.S2 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 20u, c.V1);
        /* 	and        $v0, $v0, $s3 */
        lhs = c.V0;
        rhs = c.S3;
        c.V0 = c.V0 & c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, lhs, rhs);
        /* 	and        $v1, $v1, $t4 */
        lhs = c.V1;
        rhs = c.T4;
        c.V1 = c.V1 & c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 12, c.V1, lhs, rhs);
        /* 	or         $v1, $v1, $v0 */
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = c.V1 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        /* 	sw         $v1, 0x14($s2) */
        b.WriteU32(c.S2 + 20, c.V1);
        // S2+20 now links to S2, because the head's low 24 bits were just set to S2.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 20u, c.V1);
        /* 	lw         $v0, 0x0($t1) */
        c.V0 = b.ReadU32(c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T1, c.V0);
        /* 	addiu      $v1, $s2, 0x24 */
        src = c.S2;
        c.V1 = c.S2 + 36U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, (short)36, c.V1, src);
        /* 	sw         $v1, 0x0($t3) */
        b.WriteU32(c.T3, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
        /* 	and        $v1, $t0, $s3 */
        lhs = c.T0;
        rhs = c.S3;
        c.V1 = c.T0 & c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 8, 19, c.V1, lhs, rhs);
        /* 	and        $v0, $v0, $t4 */
        lhs = c.V0;
        rhs = c.T4;
        c.V0 = c.V0 & c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 12, c.V0, lhs, rhs);
        /* 	or         $v0, $v0, $v1 */
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = c.V0 | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        /* 	sw         $v0, 0x0($t1) */
        b.WriteU32(c.T1, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T1, c.V0);
        /* 	addiu      $v0, $zero, 0x3 */
        c.V0 = 3U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        /* 	sb         $v0, 0x3($t0) */
        b.WriteU8(c.T0 + 3, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.T0 + 3u, c.V0);
        /* 	lw         $t4, 0x28($sp) */
        c.T4 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 40u, c.T4);
        /* 	lui        $v0, 0x4200 */
        c.V0 = 1107296256U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        /* 	addu       $t2, $t4, $t2 */
        lhs = c.T4;
        rhs = c.T2;
        // Adds 0x484848 to the colour bytewise and sets 0x42 in the top byte. Each colour byte
        // must be at most 0xB7 or it carries into its neighbour; 0x00102030 becomes 0x42586878.
        c.T2 = c.T4 + c.T2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(10, 12, 10, c.T2, lhs, rhs);
        /* 	or         $t2, $t2, $v0 */
        lhs = c.T2;
        rhs = c.V0;
        c.T2 = c.T2 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(10, 10, 2, c.T2, lhs, rhs);
        /* 	subu       $v0, $s1, $s7 */
        lhs = c.S1;
        rhs = c.S7;
        // The 16-byte block gets two coordinate pairs: (14-S7, 14-S4) at +8 and the two 14-offset
        // values from SP+36 and S6 at +12.
        c.V0 = c.S1 - c.S7;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 23, c.V0, lhs, rhs);
        /* 	sh         $v0, 0x8($t0) */
        b.WriteU16(c.T0 + 8, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 8u, c.V0);
        /* 	subu       $v0, $s1, $s4 */
        lhs = c.S1;
        rhs = c.S4;
        c.V0 = c.S1 - c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 20, c.V0, lhs, rhs);
        /* 	sw         $t2, 0x4($t0) */
        b.WriteU32(c.T0 + 4, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.T0 + 4u, c.T2);
        /* 	sh         $v0, 0xa($t0) */
        b.WriteU16(c.T0 + 10, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 10u, c.V0);
        /* 	lh         $t4, 0x24($sp) */
        c.T4 = b.ReadU16(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(12, c.SP + 36u, c.T4);
        /* 	sh         $s6, 0xe($t0) */
        b.WriteU16(c.T0 + 14, (ushort)c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.T0 + 14u, c.S6);
        /* 	sh         $t4, 0xc($t0) */
        b.WriteU16(c.T0 + 12, (ushort)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(12, c.T0 + 12u, c.T4);
        /* 	lui        $t4, 0xff00 */
        c.T4 = 4278190080U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        /* 	lw         $s0, 0x0($t3) */
        c.S0 = b.ReadU32(c.T3);
        // A third block, 20 bytes long, is claimed at the cursor (S2+36) and linked in front the
        // same way.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.T3, c.S0);
        /* 	lui        $t0, 0x1f80 */
        c.T0 = 528482304U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        /* 	lw         $t0, 0x0($t0) */
        c.T0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0, c.T0);
        /* 	lw         $v1, 0x0($s0) */
        c.V1 = b.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        /* 	lw         $v0, 0x0($t0) */
        c.V0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
        /* 	and        $v1, $v1, $t4 */
        lhs = c.V1;
        rhs = c.T4;
        c.V1 = c.V1 & c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 12, c.V1, lhs, rhs);
        /* 	and        $v0, $v0, $s3 */
        lhs = c.V0;
        rhs = c.S3;
        c.V0 = c.V0 & c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, lhs, rhs);
        /* 	or         $v1, $v1, $v0 */
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = c.V1 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        /* 	sw         $v1, 0x0($s0) */
        b.WriteU32(c.S0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
        /* 	lw         $v0, 0x0($t0) */
        c.V0 = b.ReadU32(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
        /* 	addiu      $v1, $s0, 0x14 */
        src = c.S0;
        c.V1 = c.S0 + 20U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)20, c.V1, src);
        /* 	sw         $v1, 0x0($t3) */
        b.WriteU32(c.T3, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T3, c.V1);
        /* 	and        $v1, $s0, $s3 */
        lhs = c.S0;
        rhs = c.S3;
        c.V1 = c.S0 & c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 16, 19, c.V1, lhs, rhs);
        /* 	and        $v0, $v0, $t4 */
        lhs = c.V0;
        rhs = c.T4;
        c.V0 = c.V0 & c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 12, c.V0, lhs, rhs);
        /* 	or         $v0, $v0, $v1 */
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = c.V0 | c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
        /* 	sw         $v0, 0x0($t0) */
        b.WriteU32(c.T0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.T0, c.V0);
        /* 	lw         $t4, 0x28($sp) */
        c.T4 = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 40u, c.T4);
        /* 	addu       $a0, $s2, $zero */
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        /* 	sw         $t4, 0x10($sp) */
        b.WriteU32(c.SP + 16, c.T4);
        // The fifth argument goes at SP+16; it is the colour from SP+40.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 16u, c.T4);
        /* 	jal        Hud_BuildF3 */
        c.RA = 2148355404U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The first triangle is built in S2 using the shape at 0x80112984.
        Hud_BuildF3__FP7POLY_F3P13HudPmx_tShapeiiUl(c, m);
        /* 	addu       $a0, $s0, $zero */
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        /* 	addu       $a1, $s5, $zero */
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
        /* 	lw         $a2, 0x24($sp) */
        c.A2 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 36u, c.A2);
        /* 	addu       $a3, $s6, $zero */
        c.A3 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 22, c.A3);
        /* 	sw         $zero, 0x10($sp) */
        b.WriteU32(c.SP + 16, 0U);
        // The second triangle uses the same shape and offsets but passes 0 as the colour.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
        /* 	jal        Hud_BuildF3 */
        c.RA = 2148355428U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_BuildF3__FP7POLY_F3P13HudPmx_tShapeiiUl(c, m);
        /* 	addiu      $a0, $fp, -0x200 */
        src = c.FP;
        // The two remaining vertices come from the needle angle minus and plus 512, at radius 32
        // around (14,14).
        c.A0 = c.FP - 512U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 30, (short)(-512), c.A0, src);
        /* 	addiu      $s6, $sp, 0x18 */
        src = c.SP;
        c.S6 = c.SP + 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, (short)24, c.S6, src);
        /* 	addu       $a1, $s6, $zero */
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        /* 	addiu      $s5, $sp, 0x1c */
        src = c.SP;
        c.S5 = c.SP + 28U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 29, (short)28, c.S5, src);
        /* 	lbu        $v0, 0x7($s2) */
        c.V0 = b.ReadU8(c.S2 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        /* 	addu       $a2, $s5, $zero */
        c.A2 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
        /* 	andi       $v0, $v0, 0xfd */
        src = c.V0;
        // Clears bit 1 of byte 7 of S2 only; it comes after the call so this bit is not left as
        // the call wrote it.
        c.V0 = c.V0 & 253U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)253, c.V0, src);
        /* 	sb         $v0, 0x7($s2) */
        b.WriteU8(c.S2 + 7, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 7u, c.V0);
        /* 	jal        fixedsincos */
        c.RA = 2148355464U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedsincos(c, m);
        /* 	lw         $a0, 0x1c($sp) */
        c.A0 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 28u, c.A0);
        /* 	addiu      $a1, $zero, 0x20 */
        c.A1 = 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        /* 	jal        fixedmult */
        c.RA = 2148355476U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        /* 	addiu      $a1, $zero, 0x20 */
        c.A1 = 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        /* 	lw         $a0, 0x18($sp) */
        c.A0 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
        /* 	subu       $v0, $s1, $v0 */
        lhs = c.S1;
        rhs = c.V0;
        // This value is written to both triangles so they share vertices; only S0's copy is
        // shifted afterwards.
        c.V0 = c.S1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, lhs, rhs);
        /* 	sh         $v0, 0xc($s2) */
        b.WriteU16(c.S2 + 12, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 12u, c.V0);
        /* 	sh         $v0, 0xc($s0) */
        b.WriteU16(c.S0 + 12, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 12u, c.V0);
        /* 	jal        fixedmult */
        c.RA = 2148355500U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        /* 	addiu      $a0, $fp, 0x200 */
        src = c.FP;
        // A0 for the next fixedsincos is set before the pending result is stored, since it does
        // not use V0.
        c.A0 = c.FP + 512U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 30, (short)512, c.A0, src);
        /* 	addu       $a1, $s6, $zero */
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        /* 	addu       $a2, $s5, $zero */
        c.A2 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
        /* 	subu       $v0, $s1, $v0 */
        lhs = c.S1;
        rhs = c.V0;
        c.V0 = c.S1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, lhs, rhs);
        /* 	sh         $v0, 0xe($s2) */
        b.WriteU16(c.S2 + 14, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 14u, c.V0);
        /* 	sh         $v0, 0xe($s0) */
        b.WriteU16(c.S0 + 14, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 14u, c.V0);
        /* 	jal        fixedsincos */
        c.RA = 2148355528U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedsincos(c, m);
        /* 	lw         $a0, 0x1c($sp) */
        c.A0 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 28u, c.A0);
        /* 	addiu      $a1, $zero, 0x20 */
        c.A1 = 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        /* 	jal        fixedmult */
        c.RA = 2148355540U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        /* 	addiu      $a1, $zero, 0x20 */
        c.A1 = 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        /* 	lw         $a0, 0x18($sp) */
        c.A0 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
        /* 	subu       $v0, $s1, $v0 */
        lhs = c.S1;
        rhs = c.V0;
        c.V0 = c.S1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, lhs, rhs);
        /* 	sh         $v0, 0x10($s2) */
        b.WriteU16(c.S2 + 16, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 16u, c.V0);
        /* 	sh         $v0, 0x10($s0) */
        b.WriteU16(c.S0 + 16, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16u, c.V0);
        /* 	jal        fixedmult */
        c.RA = 2148355564U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        /* 	subu       $s1, $s1, $v0 */
        lhs = c.S1;
        rhs = c.V0;
        // S1's centre value is used up here; nothing later needs 14.
        c.S1 = c.S1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 2, c.S1, lhs, rhs);
        /* 	sh         $s1, 0x12($s2) */
        b.WriteU16(c.S2 + 18, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S2 + 18u, c.S1);
        /* 	sh         $s1, 0x12($s0) */
        b.WriteU16(c.S0 + 18, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + 18u, c.S1);
        /* 	addu       $v1, $s1, $zero */
        c.V1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
        /* 	lh         $v0, 0xa($s0) */
        c.V0 = b.ReadU16(c.S0 + 10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10u, c.V0);
        /* 	lui        $a0, 0x1f80 */
        c.A0 = 528482304U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        /* 	lw         $a0, 0x0($a0) */
        c.A0 = b.ReadU32(c.A0);
        // T0 and T1 were overwritten by the calls, so the list head is read again through
        // 0x1F800000.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0, c.A0);
        /* 	addiu      $v0, $v0, 0x2 */
        src = c.V0;
        // S0's second coordinates at +10, +14 and +18 each gain 2, offsetting the zero-colour copy
        // from the S2 triangle. +18 is taken from S1 rather than reloaded.
        c.V0 = c.V0 + 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, src);
        /* 	sh         $v0, 0xa($s0) */
        b.WriteU16(c.S0 + 10, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 10u, c.V0);
        /* 	lh         $v0, 0xe($s0) */
        c.V0 = b.ReadU16(c.S0 + 14);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 14u, c.V0);
        /* 	addiu      $v1, $v1, 0x2 */
        src = c.V1;
        c.V1 = c.V1 + 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, src);
        /* 	sh         $v1, 0x12($s0) */
        b.WriteU16(c.S0 + 18, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 18u, c.V1);
        /* 	addiu      $v0, $v0, 0x2 */
        src = c.V0;
        c.V0 = c.V0 + 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, src);
        /* 	sh         $v0, 0xe($s0) */
        b.WriteU16(c.S0 + 14, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 14u, c.V0);
        /* 	lw         $t4, 0x20($sp) */
        c.T4 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 32u, c.T4);
        /* 	lw         $v0, 0x0($a0) */
        c.V0 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        /* 	lw         $v1, 0x28($t4) */
        c.V1 = b.ReadU32(c.T4 + 40);
        // Last link: the gauge record's block at record+40 goes in front, ahead of the three
        // primitives built above.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T4 + 40u, c.V1);
        /* 	lui        $t4, 0xff00 */
        c.T4 = 4278190080U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        /* 	and        $v0, $v0, $s3 */
        lhs = c.V0;
        rhs = c.S3;
        c.V0 = c.V0 & c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, lhs, rhs);
        /* 	and        $v1, $v1, $t4 */
        lhs = c.V1;
        rhs = c.T4;
        c.V1 = c.V1 & c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 12, c.V1, lhs, rhs);
        /* 	lw         $t4, 0x20($sp) */
        c.T4 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 32u, c.T4);
        /* 	or         $v1, $v1, $v0 */
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = c.V1 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        /* 	sw         $v1, 0x28($t4) */
        b.WriteU32(c.T4 + 40, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T4 + 40u, c.V1);
        /* 	lw         $v1, 0x0($a0) */
        c.V1 = b.ReadU32(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        /* 	lui        $t4, 0xff00 */
        c.T4 = 4278190080U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
        /* 	and        $v1, $v1, $t4 */
        lhs = c.V1;
        rhs = c.T4;
        c.V1 = c.V1 & c.T4;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 12, c.V1, lhs, rhs);
        /* 	lw         $t4, 0x20($sp) */
        c.T4 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 32u, c.T4);
        /* 	addiu      $v0, $t4, 0x28 */
        src = c.T4;
        c.V0 = c.T4 + 40U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 12, (short)40, c.V0, src);
        /* 	and        $v0, $v0, $s3 */
        lhs = c.V0;
        rhs = c.S3;
        c.V0 = c.V0 & c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, lhs, rhs);
        /* 	or         $v1, $v1, $v0 */
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = c.V1 | c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
        /* 	sw         $v1, 0x0($a0) */
        b.WriteU32(c.A0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
        /* 	lw         $ra, 0x54($sp) */
        c.RA = b.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
        /* 	lw         $fp, 0x50($sp) */
        c.FP = b.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 80u, c.FP);
        /* 	lw         $s7, 0x4c($sp) */
        c.S7 = b.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 76u, c.S7);
        /* 	lw         $s6, 0x48($sp) */
        c.S6 = b.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 72u, c.S6);
        /* 	lw         $s5, 0x44($sp) */
        c.S5 = b.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68u, c.S5);
        /* 	lw         $s4, 0x40($sp) */
        c.S4 = b.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64u, c.S4);
        /* 	lw         $s3, 0x3c($sp) */
        c.S3 = b.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
        /* 	lw         $s2, 0x38($sp) */
        c.S2 = b.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
        /* 	lw         $s1, 0x34($sp) */
        c.S1 = b.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
        /* 	lw         $s0, 0x30($sp) */
        c.S0 = b.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
        /* 	jr         $ra */
        /* 	addiu      $sp, $sp, 0x58 */
        src = c.SP;
        c.SP += 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, src);
        return;
    }
}
