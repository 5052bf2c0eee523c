using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [HookSlot(667)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_ReplayUpdate__FiP15Camera_tCamSlot(CpuContext c, IMemory m)
    {
        // A registered hook replaces the routine entirely, and the _Orig body runs only when slot
        // 667 is empty. A hook that wants the recorded-data update must call _Orig itself.
        var hook = __HookSlots[667];
        if (hook is not null) { hook(c, m); return; }
        Camera_ReplayUpdate__FiP15Camera_tCamSlot_Orig(c, m);
    }

    /// <summary>
    /// A0 is the camera slot index, and A1 points to the recorded frame. Slots are 272 bytes apart,
    /// starting at 0x80110570.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_ReplayUpdate__FiP15Camera_tCamSlot_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // 80057d2c addiu       sp, sp, 0xFFD8
        uint T_sp_tmp_addiu_80057d2c = c.SP;
        c.SP = T_sp_tmp_addiu_80057d2c - 40u;
        // Each CPU step is mirrored to the precision tracker only while tracking is on. The mirror
        // needs each input value from before its register was overwritten, which is why the T_
        // temporaries exist.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), c.SP, T_sp_tmp_addiu_80057d2c);
        // 80057d30 lui         $v0, 0x8011
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        // 80057d34 sw          $s3, 0x1c($sp)
        p.WriteU32((c.SP + 28u), c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // 80057d38 addiu       $s3, $v0, 0x570
        uint T_v0_tmp_addiu_80057d38 = c.V0;
        c.S3 = c.V0 + 1392u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(19, 2, 1392, c.S3, T_v0_tmp_addiu_80057d38);
        // 80057d3c sll         $v0, $a0, 4
        uint T_a0_tmp_sll_80057d3c = c.A0;
        // The slot address is built without a multiply. (index << 4) + index = index * 17, and the
        // << 4 below makes that index * 272. For index 2 this gives 34, then 544 (0x220), so S0 =
        // 0x80110570 + 0x220 = 0x80110790.
        c.V0 = c.A0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 4, 4, c.V0, T_a0_tmp_sll_80057d3c);
        // 80057d40 addu        $v0, $v0, $a0
        uint T_v0_tmp_addu_80057d40 = c.V0;
        uint T_a0_tmp_addu_80057d40 = c.A0;
        c.V0 = T_v0_tmp_addu_80057d40 + T_a0_tmp_addu_80057d40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 4, c.V0, T_v0_tmp_addu_80057d40, T_a0_tmp_addu_80057d40);
        // 80057d44 sw          $s2, 0x18($sp)
        p.WriteU32((c.SP + 24u), c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // 80057d48 sll         $s2, $v0, 4
        uint T_v0_tmp_sll_80057d48 = c.V0;
        c.S2 = c.V0 << 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(18, 2, 4, c.S2, T_v0_tmp_sll_80057d48);
        // 80057d4c sw          $s0, 0x10($sp)
        p.WriteU32((c.SP + 16u), c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // 80057d50 addu        $s0, $s2, $s3
        uint T_s2_tmp_addu_80057d50 = c.S2;
        uint T_s3_tmp_addu_80057d50 = c.S3;
        c.S0 = T_s2_tmp_addu_80057d50 + T_s3_tmp_addu_80057d50;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(16, 18, 19, c.S0, T_s2_tmp_addu_80057d50, T_s3_tmp_addu_80057d50);
        // 80057d54 sw          $ra, 0x20($sp)
        p.WriteU32((c.SP + 32u), c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        // 80057d58 sw          $s1, 0x14($sp)
        p.WriteU32((c.SP + 20u), c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // 80057d5c lbu         $v0, 0x74($s0)
        c.V0 = (uint)p.ReadU8((c.S0 + 116u));
        // Byte loads and stores are only invalidated in the tracker, never mirrored as values.
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        // 80057d64 andi        $v0, $v0, 0x1
        uint T_v0_tmp_andi_80057d64 = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)0x1, c.V0, T_v0_tmp_andi_80057d64);
        // 80057d68 beqz        $v0, L_80057d90
        if (c.V0 != 0u)
        {
            // 80057d6c move        $s1, $a1
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 5, c.S1);
        }
        else
        {
            // 80057d6c move        $s1, $a1
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 5, c.S1);
            // 80057d74 lbu         $a1, 0x0($s1)
            c.A1 = (uint)p.ReadU8(c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(5);
            // 80057d78 jal         0x8005794c
            c.RA = 0x80086644u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The arguments are the slot index, still in A0, and the mode byte from record offset
            // 0. S0 to S3 are read after this call, so the callee must preserve them.
            Camera_SetMode__Fii(c, m);
            // 80057d7c lui         $a1, 0xf9ff
            c.A1 = 0xF9FF0000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            // 80057d80 ori         $a1, $a1, 0xffff
            uint T_a1_tmp_ori_80057d80 = c.A1;
            c.A1 = c.A1 | 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(5, 5, (ushort)0xFFFF, c.A1, T_a1_tmp_ori_80057d80);
            // 80057d84 li          $a0, 0xfffffff7
            c.A0 = 4294967287u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            // 80057d88 lw          $v1, 0x74($s0)
            c.V1 = p.ReadU32((c.S0 + 116u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
            // 80057d8c lw          $v0, 0x0($s1)
            c.V0 = p.ReadU32(c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S1, c.V0);
            // 80057d90 and         $v1, $v1, $a0
            uint T_v1_tmp_and_80057d90 = c.V1;
            uint T_a0_tmp_and_80057d90 = c.A0;
            c.V1 = T_v1_tmp_and_80057d90 & T_a0_tmp_and_80057d90;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 4, c.V1, T_v1_tmp_and_80057d90, T_a0_tmp_and_80057d90);
            // 80057da0 srl         $v0, $v0, 5
            uint T_v0_tmp_srl_80057da0 = c.V0;
            // Bit 8 of record word 0 moves to bit 3 of the flag word, via >> 5 and then & 8.
            // Example: a word of 0x100 gives 8.
            c.V0 = c.V0 >> 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 5, c.V0, T_v0_tmp_srl_80057da0);
            // 80057da4 andi        $v0, $v0, 0x8
            uint T_v0_tmp_andi_80057da4 = c.V0;
            c.V0 = c.V0 & 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort)0x8, c.V0, T_v0_tmp_andi_80057da4);
            // 80057da8 or          $v1, $v1, $v0
            uint T_v1_tmp_or_80057da8 = c.V1;
            uint T_v0_tmp_or_80057da8 = c.V0;
            c.V1 = T_v1_tmp_or_80057da8 | T_v0_tmp_or_80057da8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 2, c.V1, T_v1_tmp_or_80057da8, T_v0_tmp_or_80057da8);
            // 80057dac sw          $v1, 0x74($s0)
            p.WriteU32((c.S0 + 116u), c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.S0 + 116u, c.V1);
            // 80057db0 lw          $v0, 0x0($s1)
            c.V0 = p.ReadU32(c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S1, c.V0);
            // 80057db4 and         $v1, $v1, $a1
            uint T_v1_tmp_and_80057db4 = c.V1;
            uint T_a1_tmp_and_80057db4 = c.A1;
            c.V1 = T_v1_tmp_and_80057db4 & T_a1_tmp_and_80057db4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 5, c.V1, T_v1_tmp_and_80057db4, T_a1_tmp_and_80057db4);
            // 80057db8 srl         $v0, $v0, 9
            uint T_v0_tmp_srl_80057db8 = c.V0;
            // Bits 9 and 10 of record word 0 become bits 25 and 26 of the flag word. Example:
            // 0x600 gives 3 << 25 = 0x06000000, exactly the bits cleared by the mask.
            c.V0 = c.V0 >> 9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 9, c.V0, T_v0_tmp_srl_80057db8);
            // 80057dbc andi        $v0, $v0, 0x3
            uint T_v0_tmp_andi_80057dbc = c.V0;
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort)0x3, c.V0, T_v0_tmp_andi_80057dbc);
            // 80057dc0 sll         $v0, $v0, 25
            uint T_v0_tmp_sll_80057dc0 = c.V0;
            c.V0 = c.V0 << 25;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 25, c.V0, T_v0_tmp_sll_80057dc0);
            // 80057dc4 or          $v1, $v1, $v0
            uint T_v1_tmp_or_80057dc4 = c.V1;
            uint T_v0_tmp_or_80057dc4 = c.V0;
            c.V1 = T_v1_tmp_or_80057dc4 | T_v0_tmp_or_80057dc4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 2, c.V1, T_v1_tmp_or_80057dc4, T_v0_tmp_or_80057dc4);
            // 80057dc8 sw          $v1, 0x74($s0)
            p.WriteU32((c.S0 + 116u), c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.S0 + 116u, c.V1);
            // 80057dcc lw          $v0, 0x0($s1)
            c.V0 = p.ReadU32(c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S1, c.V0);
            // 80057dd0 srl         $v0, $v0, 11
            uint T_v0_tmp_srl_80057dd0 = c.V0;
            // Bits 11 to 13 of record word 0 give a value from 0 to 7, stored as a byte at slot
            // offset +126.
            c.V0 = c.V0 >> 11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 11, c.V0, T_v0_tmp_srl_80057dd0);
            // 80057dd4 andi        $v0, $v0, 0x7
            uint T_v0_tmp_andi_80057dd4 = c.V0;
            c.V0 = c.V0 & 7u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort)0x7, c.V0, T_v0_tmp_andi_80057dd4);
            // 80057dd8 sb          $v0, 0x7e($s0)
            p.WriteU8((c.S0 + 126u), (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.S0 + 126u, c.V0);
            // 80057ddc lh          $v1, 0x2($s1)
            c.V1 = (uint)(short)p.ReadU16((c.S1 + 2u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.S1 + 2u, c.V1);
            // 80057de0 lw          $t0, 0x4($s1)
            c.T0 = p.ReadU32((c.S1 + 4u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.S1 + 4u, c.T0);
            // 80057de4 lw          $t1, 0x8($s1)
            c.T1 = p.ReadU32((c.S1 + 8u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(9, c.S1 + 8u, c.T1);
            // 80057de8 lw          $t2, 0xc($s1)
            c.T2 = p.ReadU32((c.S1 + 12u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(10, c.S1 + 12u, c.T2);
            // 80057df0 sw          $t0, 0x8($s0)
            p.WriteU32((c.S0 + 8u), c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(8, c.S0 + 8u, c.T0);
            // 80057df4 sw          $t1, 0xc($s0)
            p.WriteU32((c.S0 + 12u), c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(9, c.S0 + 12u, c.T1);
            // 80057df8 sw          $t2, 0x10($s0)
            p.WriteU32((c.S0 + 16u), c.T2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(10, c.S0 + 16u, c.T2);
            // 80057dfc lw          $v0, 0x10($s1)
            c.V0 = p.ReadU32((c.S1 + 16u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S1 + 16u, c.V0);
            // 80057e04 addiu       $a0, $s3, 0x30
            uint T_s3_tmp_addiu_80057e04 = c.S3;
            // A0 becomes the matrix inside the slot at offset 48, which is base + 48 + index *
            // 272. S2 already holds index * 272, so only the add below is needed. For index 2 this
            // is 0x801107C0.
            c.A0 = c.S3 + 48u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 19, 48, c.A0, T_s3_tmp_addiu_80057e04);
            // 80057e08 sw          $v0, 0x2c($s0)
            p.WriteU32((c.S0 + 44u), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 44u, c.V0);
            // 80057e0c lh          $a1, 0x18($s1)
            c.A1 = (uint)(short)p.ReadU16((c.S1 + 24u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(5, c.S1 + 24u, c.A1);
            // 80057e10 lh          $a2, 0x1a($s1)
            c.A2 = (uint)(short)p.ReadU16((c.S1 + 26u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(6, c.S1 + 26u, c.A2);
            // 80057e14 lh          $a3, 0x1c($s1)
            c.A3 = (uint)(short)p.ReadU16((c.S1 + 28u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(7, c.S1 + 28u, c.A3);
            // 80057e18 addiu       $t7, $gp, 0x294
            // 80057e20 sw          $v1, 0x0($t7)
            p.WriteU32((c.GP + 660u), c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.GP + 660u, c.V1);
            // 80057e24 addu        $a0, $s2, $a0
            uint T_s2_tmp_addu_80057e24 = c.S2;
            uint T_a0_tmp_addu_80057e24 = c.A0;
            c.A0 = T_s2_tmp_addu_80057e24 + T_a0_tmp_addu_80057e24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 18, 4, c.A0, T_s2_tmp_addu_80057e24, T_a0_tmp_addu_80057e24);
            // 80057e28 jal         0x8003473c
            c.RA = 0x800866DCu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            EulerToMat__FP10matrixtdefiii(c, m);
            // 80057e2c nop
        }
        // 80057e30 lw          $ra, 0x20($sp)
        c.RA = p.ReadU32((c.SP + 32u));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        // 80057e34 lw          $s3, 0x1c($sp)
        c.S3 = p.ReadU32((c.SP + 28u));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        // 80057e38 lw          $s2, 0x18($sp)
        c.S2 = p.ReadU32((c.SP + 24u));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        // 80057e3c lw          $s1, 0x14($sp)
        c.S1 = p.ReadU32((c.SP + 20u));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        // 80057e40 lw          $s0, 0x10($sp)
        c.S0 = p.ReadU32((c.SP + 16u));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // 80057e44 addiu       $sp, $sp, 0x28
        uint T_sp_tmp_addiu_80057e44 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 40, c.SP, T_sp_tmp_addiu_80057e44);
    }

    [HookSlot(668)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_ResetRelPos__Fi(CpuContext c, IMemory m)
    {
        // If a hook is registered in slot 668, it alone runs.
        var hook = __HookSlots[668];
        if (hook is not null) { hook(c, m); return; }
        Camera_ResetRelPos__Fi_Orig(c, m);
    }

    /// <summary>
    /// A0 is a bit mask. Bit 0 resets slot 0, bit 1 resets slot 1, and other bits are ignored. A
    /// mask of 0 writes no memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_ResetRelPos__Fi_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // 80057e4c move        $a1, $a0
        c.A1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 4, c.A1);
        // 80057e50 andi        $v0, $a1, 0x1
        uint T_a1_tmp_andi_80057e50 = c.A1;
        c.V0 = c.A1 & 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 5, (ushort)0x1, c.V0, T_a1_tmp_andi_80057e50);
        // 80057e54 beqz        $v0, L_80057e70
        if (c.V0 == 0u)
        {
            // 80057e58 lui         $v1, 0x8011
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            // 80057e58 lui         $v1, 0x8011
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            // 80057e5c lw          $a0, 0x570($v1)
            c.A0 = p.ReadU32((c.V1 + 1392u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.V1 + 1392u, c.A0);
            // 80057e60 lw          $v0, 0x108($a0)
            c.V0 = p.ReadU32((c.A0 + 264u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + 264u, c.V0);
            // 80057e64 addiu       $v1, $v1, 0x570
            uint T_v1_tmp_addiu_80057e64 = c.V1;
            c.V1 = c.V1 + 1392u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, 1392, c.V1, T_v1_tmp_addiu_80057e64);
            // 80057e68 sll         $v0, $v0, 2
            uint T_v0_tmp_sll_80057e68 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, T_v0_tmp_sll_80057e68);
            // 80057e6c subu        $v0, $zero, $v0
            uint T_zero_tmp_subu_80057e6c = 0u;
            uint T_v0_tmp_subu_80057e6c = c.V0;
            c.V0 = T_zero_tmp_subu_80057e6c - T_v0_tmp_subu_80057e6c;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 0, 2, c.V0, T_zero_tmp_subu_80057e6c, T_v0_tmp_subu_80057e6c);
            // 80057e84 sw          $v0, 0x14($v1)
            p.WriteU32((c.V1 + 20u), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 20u, c.V0);
            // 80057e88 lw          $v0, 0x10c($a0)
            c.V0 = p.ReadU32((c.A0 + 268u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + 268u, c.V0);
            // 80057e8c sll         $v0, $v0, 2
            uint T_v0_tmp_sll_80057e8c = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, T_v0_tmp_sll_80057e8c);
            // 80057e90 subu        $v0, $zero, $v0
            uint T_zero_tmp_subu_80057e90 = 0u;
            uint T_v0_tmp_subu_80057e90 = c.V0;
            c.V0 = T_zero_tmp_subu_80057e90 - T_v0_tmp_subu_80057e90;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 0, 2, c.V0, T_zero_tmp_subu_80057e90, T_v0_tmp_subu_80057e90);
            // 80057e98 sw          $v0, 0x18($v1)
            p.WriteU32((c.V1 + 24u), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 24u, c.V0);
            // 80057e9c lw          $v0, 0x110($a0)
            c.V0 = p.ReadU32((c.A0 + 272u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + 272u, c.V0);
            // 80057ea0 sll         $v0, $v0, 2
            uint T_v0_tmp_sll_80057ea0 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, T_v0_tmp_sll_80057ea0);
            // 80057ea4 subu        $v0, $zero, $v0
            uint T_zero_tmp_subu_80057ea4 = 0u;
            uint T_v0_tmp_subu_80057ea4 = c.V0;
            c.V0 = T_zero_tmp_subu_80057ea4 - T_v0_tmp_subu_80057ea4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 0, 2, c.V0, T_zero_tmp_subu_80057ea4, T_v0_tmp_subu_80057ea4);
            // 80057ea8 sw          $v0, 0x1c($v1)
            p.WriteU32((c.V1 + 28u), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 28u, c.V0);
        }
        // 80057eac andi        $v0, $a1, 0x2
        uint T_a1_tmp_andi_80057eac = c.A1;
        c.V0 = c.A1 & 2u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 5, (ushort)0x2, c.V0, T_a1_tmp_andi_80057eac);
        // 80057eb0 beqz        $v0, L_80057edc
        if (c.V0 == 0u)
        {
            // 80057eb4 lui         $v1, 0x8011
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            // 80057eb4 lui         $v1, 0x8011
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            // 80057eb8 addiu       $v1, $v1, 0x570
            uint T_v1_tmp_addiu_80057eb8 = c.V1;
            c.V1 = c.V1 + 1392u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, 1392, c.V1, T_v1_tmp_addiu_80057eb8);
            // 80057ebc lw          $a0, 0x110($v1)
            c.A0 = p.ReadU32((c.V1 + 272u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.V1 + 272u, c.A0);
            // 80057ec0 lw          $v0, 0x108($a0)
            c.V0 = p.ReadU32((c.A0 + 264u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + 264u, c.V0);
            // 80057ec4 sll         $v0, $v0, 2
            uint T_v0_tmp_sll_80057ec4 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, T_v0_tmp_sll_80057ec4);
            // 80057ec8 subu        $v0, $zero, $v0
            uint T_zero_tmp_subu_80057ec8 = 0u;
            uint T_v0_tmp_subu_80057ec8 = c.V0;
            c.V0 = T_zero_tmp_subu_80057ec8 - T_v0_tmp_subu_80057ec8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 0, 2, c.V0, T_zero_tmp_subu_80057ec8, T_v0_tmp_subu_80057ec8);
            // 80057ecc sw          $v0, 0x124($v1)
            p.WriteU32((c.V1 + 292u), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 292u, c.V0);
            // 80057ed0 lw          $v0, 0x10c($a0)
            c.V0 = p.ReadU32((c.A0 + 268u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + 268u, c.V0);
            // 80057ed4 sll         $v0, $v0, 2
            uint T_v0_tmp_sll_80057ed4 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, T_v0_tmp_sll_80057ed4);
            // 80057ed8 subu        $v0, $zero, $v0
            uint T_zero_tmp_subu_80057ed8 = 0u;
            uint T_v0_tmp_subu_80057ed8 = c.V0;
            c.V0 = T_zero_tmp_subu_80057ed8 - T_v0_tmp_subu_80057ed8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 0, 2, c.V0, T_zero_tmp_subu_80057ed8, T_v0_tmp_subu_80057ed8);
            // 80057ee0 sw          $v0, 0x128($v1)
            p.WriteU32((c.V1 + 296u), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 296u, c.V0);
            // 80057ee4 lw          $v0, 0x110($a0)
            c.V0 = p.ReadU32((c.A0 + 272u));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + 272u, c.V0);
            // 80057ee8 sll         $v0, $v0, 2
            uint T_v0_tmp_sll_80057ee8 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, T_v0_tmp_sll_80057ee8);
            // 80057eec subu        $v0, $zero, $v0
            uint T_zero_tmp_subu_80057eec = 0u;
            uint T_v0_tmp_subu_80057eec = c.V0;
            c.V0 = T_zero_tmp_subu_80057eec - T_v0_tmp_subu_80057eec;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 0, 2, c.V0, T_zero_tmp_subu_80057eec, T_v0_tmp_subu_80057eec);
            // 80057ef0 sw          $v0, 0x12c($v1)
            p.WriteU32((c.V1 + 300u), c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 300u, c.V0);
        }
    }

    [HookSlot(669)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cars_DoGravityEffectsOnAcc__FP8Car_tObji(CpuContext c, IMemory m)
    {
        // If a hook is registered in slot 669, it alone runs.
        var hook = __HookSlots[669];
        if (hook is not null) { hook(c, m); return; }
        Cars_DoGravityEffectsOnAcc__FP8Car_tObji_Orig(c, m);
    }
}
