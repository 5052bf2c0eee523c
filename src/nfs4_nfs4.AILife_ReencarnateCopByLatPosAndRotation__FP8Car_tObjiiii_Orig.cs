/*
 * Repositions and reinitialises the object whose pointer arrives in A0, following the MIPS calling
 * convention over the shared CpuContext registers and PSMemory. A1 is stored as a halfword at
 * offset 8, and A2 (or ±1, chosen from two global flags) goes into the words at 0x550 and 0x554.
 * A3 times that value becomes the first word of a coordinate passed to
 * Newton_SetInitialSlicePositionOrientationEtc. A fifth, stack-passed argument drives xformy,
 * whose matrix is folded into the object's matrix at 0xF0, which is then mirrored to 0x1C4. The
 * road, span and lane helpers are then run in sequence. The second method only routes calls to
 * AILife_IsCoordInThisLiveArea through hook slot 243.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
      /// <summary>
      /// Emulates one MIPS routine; callers must load A0 to A3 and the stack argument at SP+0x10
      /// before calling, and on return every saved register and SP hold their entry values.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_ReencarnateCopByLatPosAndRotation__FP8Car_tObjiiii_Orig(CpuContext c, IMemory m)
        {
            // Typed access is needed for the ReadU32/WriteU32/WriteU8/WriteU16 helpers used
            // throughout.
            var ram = (PSMemory)m;
        uint __sp = c.SP;
        // Reserves a 112-byte frame: locals at 0x10, 0x20 and 0x30, saved S0 to S3 and RA at 0x58
        // to 0x68; the caller's fifth argument then sits at 0x80.
        c.SP -= 112;
        // Each Pgxp line mirrors the preceding instruction into the precision tracker and only
        // runs while tracking is on; it never changes emulated state.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-112), c.SP, __sp);
        // sw $s2,$00000060($sp)
        ram.WriteU32(c.SP + 0x00000060u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x00000060, c.S2);
        // move $s2,$a0
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        // sw $s0,$00000058($sp)
        ram.WriteU32(c.SP + 0x00000058u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x00000058, c.S0);
        // move $s0,$a1
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // sw $s1,$0000005C($sp)
        ram.WriteU32(c.SP + 0x0000005Cu, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x0000005C, c.S1);
        // move $s1,$a2
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        // sw $s3,$00000064($sp)
        ram.WriteU32(c.SP + 0x00000064u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x00000064, c.S3);
        // move $s3,$a3
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
        // addiu $a0,$sp,$00000010
        uint __c007_0 = c.SP;
        // Zero-fills the 12-byte local at SP+0x10; it is later copied into the object at 0xAC, so
        // those three words end up zero.
        c.A0 = c.SP + 0x00000010u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __c007_0);
        // move $a1,$zero
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // sw $ra,$00000068($sp)
        ram.WriteU32(c.SP + 0x00000068u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000068, c.RA);
        // li $a2,$0000000C
        c.A2 = 0x0000000Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // jal memset
        c.RA = 0x80068D0Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // memset receives the pointer in A0, the fill value in A1 and the count in A2, per the
            // register convention.
            memset(c, m);
        // addiu $a0,$sp,$00000020
        uint __c008_0 = c.SP;
        c.A0 = c.SP + 0x00000020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, __c008_0);
        // move $a1,$zero
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // li $a2,$0000000C
        c.A2 = 0x0000000Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // jal memset
        c.RA = 0x80068D1Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Zero-fills the 12-byte coordinate at SP+0x20, so only its first word differs from
            // zero when it is handed to the Newton call.
            memset(c, m);
        // li $v0,$00000001
        c.V0 = 0x00000001u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sb $v0,$00000091($s2)
        ram.WriteU8(c.S2 + 0x00000091u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 0x00000091, c.V0);
        // lui $v0,$8014
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw $v0,$D8E0($v0)
        c.V0 = ram.ReadU32(c.V0 + unchecked((uint)(short)0xD8E0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + unchecked((uint)(short)0xD8E0), c.V0);
        // beql $v0,$zero
        if (c.V0 == 0x00000000u)
        {
            // sh $s0,$0008($s2)
            ram.WriteU16(c.S2 + 0x00000008u, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S2 + 0x00000008, c.S0);
        }
        else
        {
            // sh $s0,$0008($s2)
            ram.WriteU16(c.S2 + 0x00000008u, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S2 + 0x00000008, c.S0);
            // lui $v0,$8011
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lw $v0,$44D4($v0)
            c.V0 = ram.ReadU32(c.V0 + unchecked((uint)(short)0x44D4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + unchecked((uint)(short)0x44D4u), c.V0);
            // Reached only when the first flag is nonzero; this second flag then replaces the A2
            // argument: nonzero gives -1, zero gives 1.
            if (c.V0 != 0x00000000u)
            {
                // addiu $s1,$zero,$FFFF_FFFF
                c.S1 = unchecked((uint)(int)(-1));
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            else
            {
                // addiu $s1,$zero,$FFFF_FFFF
                c.S1 = unchecked((uint)(int)(-1));
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                // addiu $s1,$zero,$0001
                c.S1 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
        }
        // move $a0,$s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // sw $s1,$0554($s2)
        ram.WriteU32(c.S2 + 0x00000554u, c.S1);
        // Both 0x554 and 0x550 receive the same value: the A2 argument, -1 or 1.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 + 0x000554, c.S1);
        // sw $s1,$0550($s2)
        ram.WriteU32(c.S2 + 0x00000550u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S2 + 0x000550, c.S1);
        // sw $zero,$055C($s2)
        ram.WriteU32(c.S2 + 0x0000055Cu, 0);
        // Clears the words at 0x55C and 0x564 before the helper below runs with the object in A0.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x00055C, (uint)(0));
        // sw $zero,$0564($s2)
        ram.WriteU32(c.S2 + 0x00000564u, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 0x000564, (uint)(0));
        // jal $8006D454
        c.RA = 0x80068D68u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with the object pointer; 0x554 is reloaded right after it in case the call
            // changed it.
            func_8006D454(c, m);
        // lw $v0,$0554($s2)
        c.V0 = ram.ReadU32(c.S2 + 0x00000554u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x000554, c.V0);
        // mult $s3,$v0
        long __result000 = (long)(int)c.S3 * (long)(int)c.V0;
        c.LO = (uint)(__result000);
        c.HI = (uint)(__result000 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 2, c.HI, c.LO, c.S3, c.V0, true);
        // move $a0,$s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // mflo $t0
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        // sw $t0,$00000020($sp)
        ram.WriteU32(c.SP + 0x00000020u, c.T0);
        // Fills the first word of the zeroed coordinate; the other two words stay zero.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 0x000020, c.T0);
        // lh $a1,$0008($s2)
        c.A1 = unchecked((uint)(short)ram.ReadU16(c.S2 + 0x00000008u));
        // Offset 8 is read back sign-extended, so an A1 value of 0xFFFF arrives as -1.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S2 + 0x000008, c.A1);
        // lw $a3,$0554($s2)
        c.A3 = ram.ReadU32(c.S2 + 0x00000554u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 0x000554, c.A3);
        // addiu $a2,$sp,$00000020
        uint __c009_0 = c.SP;
        c.A2 = c.SP + 0x00000020u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, __c009_0);
        // jal Newton_SetInitialSlicePositionOrientationEtc
        c.RA = 0x80068D90u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Receives the object, the halfword from offset 8, the coordinate at SP+0x20 and the
            // 0x554 value in A0 to A3.
            Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
        // addiu $s1,$sp,$00000030
        uint __c010_0 = c.SP;
        c.S1 = c.SP + 0x00000030u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)48), c.S1, __c010_0);
        // lw $a1,$0080($sp)
        c.A1 = ram.ReadU32(c.SP + 0x00000080u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x000080, c.A1);
        // move $a0,$s1
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // jal xformy
        c.RA = 0x80068DA0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Writes its result through A0 into SP+0x30, which S1 keeps for the next call.
            xformy(c, m);
        // addiu $s0,$s2,$000000F0
        uint __c011_0 = c.S2;
        c.S0 = c.S2 + 0x000000F0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, unchecked((short)240), c.S0, __c011_0);
        // move $a0,$s0
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // move $a1,$s1
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        // move $a2,$s0
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
        // jal Math_fasttransmult
        c.RA = 0x80068DB4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Source and destination are both object+0xF0, so the matrix at 0xF0 is combined with
            // the one at SP+0x30 in place.
            Math_fasttransmult__FP10matrixtdefN20(c, m);
        // addiu $v0,$s2,$000001C4
        uint __c012_0 = c.S2;
        // V0 is the copy destination at 0x1C4 and V1 marks the end of the source at 0x110, 32
        // bytes past 0xF0.
        c.V0 = c.S2 + 0x000001C4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)452), c.V0, __c012_0);
        // addiu $v1,$s2,$00000110
        uint __c013_0 = c.S2;
        c.V1 = c.S2 + 0x00000110u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 18, unchecked((short)272), c.V1, __c013_0);
        // Copies 16 bytes per pass. Pass 1 moves 0xF0 to 0x1C4 and pass 2 moves 0x100 to 0x1D4,
        // then S0 reaches 0x110 and the loop exits.
        while (true)
        {
        // Lets pending emulated interrupts run on each pass, as for every backward branch.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // lw $t1,$0000($s0)
        c.T1 = ram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0, c.T1);
        // lw $t2,$0004($s0)
        c.T2 = ram.ReadU32(c.S0 + 0x00000004u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S0 + 0x000004, c.T2);
        // lw $t3,$0008($s0)
        c.T3 = ram.ReadU32(c.S0 + 0x00000008u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S0 + 0x000008, c.T3);
        // lw $t0,$000C($s0)
        c.T0 = ram.ReadU32(c.S0 + 0x0000000Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 0x00000C, c.T0);
        // sw $t1,$0000($v0)
        ram.WriteU32(c.V0 + 0x00000000u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 0x000000, c.T1);
        // sw $t2,$0004($v0)
        ram.WriteU32(c.V0 + 0x00000004u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 + 0x000004, c.T2);
        // sw $t3,$0008($v0)
        ram.WriteU32(c.V0 + 0x00000008u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V0 + 0x000008, c.T3);
        // sw $t0,$000C($v0)
        ram.WriteU32(c.V0 + 0x0000000Cu, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0 + 0x00000C, c.T0);
        // addiu $s0,$s0,$0010
        uint __c014_0 = c.S0;
        c.S0 = c.S0 + 0x00000010u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, __c014_0);
        // beq $s0,$v1
        if (c.S0 == c.V1)
        {
            // Leaving here skips the V0 advance, so V0 still points at 0x1D4.
            break;
        }
        // addiu $v0,$v0,$0010
        uint __c020_0 = c.V0;
        c.V0 = c.V0 + 0x00000010u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, __c020_0);
        }
        // addiu $v0,$v0,$0010
        uint __c024_0 = c.V0;
        // Advances V0 to 0x1E4 so the ninth word, at 0x110, lands just after the 32 bytes already
        // copied; 36 bytes are mirrored in total.
        c.V0 = c.V0 + 0x00000010u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, __c024_0);
        // lw $t1,$0000($s0)
        c.T1 = ram.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0, c.T1);
        // sw $t1,$0000($v0)
        ram.WriteU32(c.V0 + 0x00000000u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 0x000000, c.T1);
        // lw $t1,$0010($sp)
        c.T1 = ram.ReadU32(c.SP + 0x00000010u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 0x000010, c.T1);
        // lw $t2,$0014($sp)
        c.T2 = ram.ReadU32(c.SP + 0x00000014u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x000014, c.T2);
        // lw $t3,$0018($sp)
        c.T3 = ram.ReadU32(c.SP + 0x00000018u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 0x000018, c.T3);
        // sw $t1,$00AC($s2)
        ram.WriteU32(c.S2 + 0x000000ACu, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S2 + 0x0000AC, c.T1);
        // sw $t2,$00B0($s2)
        ram.WriteU32(c.S2 + 0x000000B0u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S2 + 0x0000B0, c.T2);
        // sw $t3,$00B4($s2)
        ram.WriteU32(c.S2 + 0x000000B4u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.S2 + 0x0000B4, c.T3);
        // move $a0,$s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // jal AIInit_ClearAICar
        c.RA = 0x80068E14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Runs after the position and matrix are set; each helper below takes only the object
            // pointer in A0.
            AIInit_ClearAICar__FP8Car_tObj(c, m);
        // move $a0,$s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // jal Cars_CalculateRoadPosition
        c.RA = 0x80068E1Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Returns its result in V0, which is stored at three offsets next.
            Cars_CalculateRoadPosition__FP8Car_tObj(c, m);
        // move $a0,$s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // sw $v0,$0718($s2)
        ram.WriteU32(c.S2 + 0x00000718u, c.V0);
        // 0x718, 0x558 and 0x574 all get the same road-position result.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x000718, c.V0);
        // sw $v0,$0558($s2)
        ram.WriteU32(c.S2 + 0x00000558u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x000558, c.V0);
        // sw $v0,$0574($s2)
        ram.WriteU32(c.S2 + 0x00000574u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x000574, c.V0);
        // jal Cars_CalculateRoadSpan
        c.RA = 0x80068E30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Its V0 result is stored at 0x26C; A0 is reloaded first because the call may
            // overwrite it.
            Cars_CalculateRoadSpan__FP8Car_tObj(c, m);
        // move $a0,$s2
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // sw $v0,$026C($a0)
        ram.WriteU32(c.A0 + 0x0000026Cu, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x00026C, c.V0);
        // jal AIWorld_CalculateLaneInfo
        c.RA = 0x80068E3Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Final helper; its V0 is not used here.
            AIWorld_CalculateLaneInfo__FP8Car_tObj(c, m);
        // lw $ra,$0068($sp)
        c.RA = ram.ReadU32(c.SP + 0x00000068u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x000068, c.RA);
        // lw $s3,$0064($sp)
        c.S3 = ram.ReadU32(c.SP + 0x00000064u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x000064, c.S3);
        // lw $s2,$0060($sp)
        c.S2 = ram.ReadU32(c.SP + 0x00000060u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x000060, c.S2);
        // lw $s1,$005C($sp)
        c.S1 = ram.ReadU32(c.SP + 0x0000005Cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00005C, c.S1);
        // lw $s0,$0058($sp)
        c.S0 = ram.ReadU32(c.SP + 0x00000058u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x000058, c.S0);
        // jr $ra
        uint ___c026_0 = c.SP;
        // Pops the 112-byte frame, undoing the entry subtraction.
        c.SP += 0x00000070u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)112), c.SP, ___c026_0);
        return;
    }

      /// <summary>
      /// Hook slot 243 lets a mod replace this routine at run time.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)] [RecompOne.Runtime.Modding.HookSlotAttribute(243)]
        public static void AILife_IsCoordInThisLiveArea__FP8coorddefP8Car_tObj(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a hook installed or removed later takes effect on
            // the next call.
            var __s = __HookSlots[243];
            if (__s is not null)
            {
                // A registered hook fully replaces the routine; the original is not run as well.
                __s(c, m);
                return;
            }
            // With no hook, the registers and memory pass unchanged to the original
            // implementation.
            AILife_IsCoordInThisLiveArea__FP8coorddefP8Car_tObj_Orig(c, m);
        }
    }
}
