using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Replay_ResetReplay__Fv_Orig(CpuContext c, IMemory m_)
        {
        // This cast throws InvalidCastException if a different IMemory implementation is passed.
        var m = (PSMemory)m_;
            // 0x800A0B24: lw      $v1, 0xE9C($gp)
            c.V1 = m.ReadU32(c.GP + 3740u);
    // Each Pgxp call mirrors the step above into the PGXP tracker when tracking is on. The
    // old-value temporaries are kept so the tracker also sees the value from before the write.
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3740u, c.V1);
            // 0x800A0B28: addiu   $sp, $sp, -0x28
            uint _spOld = c.SP; c.SP = c.SP - 40u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, _spOld);
            // 0x800A0B2C: sw      $ra, 0x20($sp)
            m.WriteU32(c.SP + 32u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            // 0x800A0B30: sw      $s3, 0x1C($sp)
            m.WriteU32(c.SP + 28u, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            // 0x800A0B34: sw      $s2, 0x18($sp)
            m.WriteU32(c.SP + 24u, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // 0x800A0B38: sw      $s1, 0x14($sp)
            m.WriteU32(c.SP + 20u, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // 0x800A0B3C: sltiu   $v0, $v1, 2
            uint _s690 = c.V1;
            c.V0 = (c.V1 < 2u) ? 1u : 0u;
    // This is an unsigned compare, so only the values 0 and 1 take the buffer-clear path.
    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)2), c.V0, _s690);
            // 0x800A0B44: sw      $s0, 0x10($sp)
            m.WriteU32(c.SP + 16u, c.S0);
    // This store comes from the branch delay slot and runs before the branch on both paths. The
    // caller's S0 must be saved before either path reuses S0.
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // 0x800A0B40: beqz    $v0, L_800A0C68
            if (c.V0 == 0u) goto L_800A0C68;
            // 0x800A0B4C: li      $s0, 24575
            c.S0 = 24575u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            // 0x800A0B50: lui     $v0, 0x8012
            c.V0 = 2148663296u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x800A0B54: addiu   $v0, $v0, -0x7BDC
            uint _wOld0 = c.V0;
            c.V0 = c.V0 - 31708u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-31708), c.V0, _wOld0);
            // 0x800A0B58: addu    $v0, $v0, $s0
            uint _aOld1 = c.V0; uint _aOperand2 = c.S0;
            // The loop clears 24576 bytes downward. V0 starts at 0x80118424 + 24575 = 0x8011E423,
            // and with offset 0xA2C the stores run from 0x8011EE4F down to 0x80118E50.
            c.V0 = _aOld1 + _aOperand2;
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, _aOld1, _aOperand2);
        // Polling once per pass lets pending interrupts be serviced during the long clear.
        L_800A0B5C:
            Interrupts.Poll(c, m);
            // 0x800A0B5C: sb      $zero, 0xA2C($v0)
            m.WriteU8(c.V0 + 2604u, (byte)0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2604u, 0u);
            // 0x800A0B60: addiu   $s0, $s0, -0x1
            uint _wOld2 = c.S0;
            c.S0 = c.S0 - 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-1), c.S0, _wOld2);
            // 0x800A0B6C: addiu   $v0, $v0, -0x1
            uint _wOld4 = c.V0;
            c.V0 = c.V0 - 1u;
    // The decrement is the delay slot of the loop branch, so V0 steps even on the final pass. It
    // is not read after the loop.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, _wOld4);
            // 0x800A0B68: bgez    $s0, L_800A0B5C
            if ((int)c.S0 >= 0) goto L_800A0B5C;
            // 0x800A0B70: sw      $zero, 0xEA0($gp)
            m.WriteU32(c.GP + 3744u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3744u, 0u);
            // 0x800A0B74: sw      $zero, 0xEA4($gp)
            m.WriteU32(c.GP + 3748u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3748u, 0u);
            // 0x800A0B78: li      $s0, 1
            c.S0 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            // 0x800A0B7C: b       L_800A0D3C
            goto L_800A0D3C;

        L_800A0C68:
            // 0x800A0C6C: slti    $v0, $v1, 2
            uint _s714 = c.V1;
            // This is reached only when V1 is 2 or more unsigned, so this signed test is true just
            // for values with the top bit set. Those values skip both setup blocks.
            c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, _s714);
            // 0x800A0C74: li      $s0, 1
            c.S0 = 1u;
    // This load sits in the branch delay slot, so S0 is 1 on the negative path as well.
    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            // 0x800A0C70: bnez    $v0, L_800A0D3C
            if (c.V0 != 0u) goto L_800A0D3C;
            // 0x800A0C7C: move    $s0, $zero
            c.S0 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // 0x800A0C80: lui     $v0, 0x8011
            c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x800A0C84: addiu   $s3, $v0, 0x44A4
            uint _wOld5 = c.V0;
            c.S3 = c.V0 + 17572u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)17572), c.S3, _wOld5);
            // 0x800A0C88: lui     $v0, 0x8012
            c.V0 = 2148663296u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x800A0C8C: addiu   $s1, $v0, -0x7CFC
            uint _wOld6 = c.V0;
            c.S1 = c.V0 - 31996u;
    // S1 = 0x80118304, which is 0x20 past the header at 0x801182E4 written below. Each of the two
    // slots is 16 bytes, and its words at +8 and +12 are written on every pass.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)-31996), c.S1, _wOld6);
            // 0x800A0C90: lui     $v0, 0x8011
            c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x800A0C94: addiu   $s2, $v0, 0xD0C
            uint _wOld7 = c.V0;
            c.S2 = c.V0 + 3340u;
    // S2 walks a table of 4-byte pointers, one per slot. The halfword at +8 of the record each
    // pointer names is passed as A1.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, unchecked((short)3340), c.S2, _wOld7);
            // 0x800A0C98: lui     $v0, 0x8012
            c.V0 = 2148663296u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x800A0C9C: sw      $zero, -0x7D1C($v0)
            m.WriteU32(c.V0 - 32028u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 32028u, 0u);
            // 0x800A0CA0: addiu   $v0, $v0, -0x7D1C
            uint _wOld8 = c.V0;
            c.V0 = c.V0 - 32028u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-32028), c.V0, _wOld8);
            // 0x800A0CA4: li      $v1, 2
            c.V1 = 2u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // 0x800A0CA8: sw      $v1, 0x4($v0)
            m.WriteU32(c.V0 + 4u, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4u, c.V1);
            // 0x800A0CAC: li      $v1, 4
            c.V1 = 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // 0x800A0CB0: sw      $zero, 0xEA4($gp)
            m.WriteU32(c.GP + 3748u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3748u, 0u);
            // 0x800A0CB4: sw      $zero, 0x8($v0)
            m.WriteU32(c.V0 + 8u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8u, 0u);
            // 0x800A0CB8: sw      $zero, 0xC($v0)
            m.WriteU32(c.V0 + 12u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 12u, 0u);
            // 0x800A0CBC: sw      $v1, 0x10($v0)
            m.WriteU32(c.V0 + 16u, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 16u, c.V1);
            // 0x800A0CC0: sw      $zero, 0x14($v0)
            m.WriteU32(c.V0 + 20u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 20u, 0u);
            // 0x800A0CC4: sw      $zero, 0x18($v0)
            m.WriteU32(c.V0 + 24u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 24u, 0u);
        L_800A0CD0:
            Interrupts.Poll(c, m);
            // 0x800A0CD0: lw      $v0, 0xE98($gp)
            c.V0 = m.ReadU32(c.GP + 3736u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3736u, c.V0);
            // 0x800A0CD4: beqz    $v0, L_800A0D10
            bool _z0 = c.V0 == 0u;
            // 0x800A0CD8: li      $v0, 1
            c.V0 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The zero test was taken before the delay-slot load of 1, so V0 is 1 on both paths.
            if (_z0) goto L_800A0D10;
            // 0x800A0CE0: lw      $v1, 0xC($s3)
            c.V1 = m.ReadU32(c.S3 + 12u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 12u, c.V1);
            // V0 holds 1 here from the delay slot, so slot 1 calls the camera search only when the
            // word at S3+12 equals 1. Slot 0 (S0 = 0) always calls it.
            if (c.V1 != c.V0 && c.S0 != 0u) goto L_800A0D04;
            // 0x800A0CEC: lw      $v0, 0x0($s2)
            c.V0 = m.ReadU32(c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
            // 0x800A0CF0: lh      $a1, 0x8($v0)
            c.A1 = (uint)(short)m.ReadU16(c.V0 + 8u);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 8u, c.A1);
            // 0x800A0CF4: move    $a0, $s0
            c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // 0x800A0CF8: li      $ra, 0x800B4D00
            c.RA = 2148224256u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // 0x800A0CFC: jal     Replay_ReplayFindClosestCamera__Fii
            Replay_ReplayFindClosestCamera__Fii(c, m);
        // Whatever the camera search left in V0 is overwritten. The slot mode becomes 19 whenever
        // the word at GP+3736 is nonzero, and 4 when it is zero.
        L_800A0D04:
            // 0x800A0D04: li      $v0, 19
            c.V0 = 19u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 0x800A0D08: b       L_800A0D18
            goto L_800A0D18;

        L_800A0D10:
            // 0x800A0D10: li      $v0, 4
            c.V0 = 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        L_800A0D18:
            // 0x800A0D18: sw      $v0, 0x8($s1)
            m.WriteU32(c.S1 + 8u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 8u, c.V0);
            // 0x800A0D1C: sw      $zero, 0xC($s1)
            m.WriteU32(c.S1 + 12u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 12u, 0u);
            // 0x800A0D20: addiu   $s1, $s1, 0x10
            uint _wOld9 = c.S1;
            c.S1 = c.S1 + 16u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)16, c.S1, _wOld9);
            // 0x800A0D24: addiu   $s0, $s0, 0x1
            uint _wOld10 = c.S0;
            c.S0 = c.S0 + 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, _wOld10);
            // 0x800A0D28: slti    $v0, $s0, 2
            uint _s902 = c.S0;
            c.V0 = ((int)c.S0 < 2) ? 1u : 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)2), c.V0, _s902);
            // 0x800A0D30: addiu   $s2, $s2, 0x4
            uint _wOld11 = c.S2;
            c.S2 = c.S2 + 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)4, c.S2, _wOld11);
            // 0x800A0D2C: bnez    $v0, L_800A0CD0
            if (c.V0 != 0u) goto L_800A0CD0;
            // 0x800A0D38: li      $s0, 1
            c.S0 = 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        // Every path arrives here with S0 = 1, so this loop clears exactly two words, 0x8013E6E8
        // then 0x8013E6E4.
        L_800A0D3C:
            // 0x800A0D3C: lui     $v0, 0x8014
            c.V0 = 2148794368u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x800A0D40: addiu   $v0, $v0, -0x1918
            uint _wOld13 = c.V0;
            c.V0 = c.V0 - 6424u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-6424), c.V0, _wOld13);
        L_800A0D48:
            Interrupts.Poll(c, m);
            // 0x800A0D48: sw      $zero, 0x0($v0)
            m.WriteU32(c.V0, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            // 0x800A0D4C: addiu   $s0, $s0, -0x1
            uint _wOld14 = c.S0;
            c.S0 = c.S0 - 1u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-1), c.S0, _wOld14);
            // 0x800A0D58: addiu   $v0, $v0, -0x4
            uint _wOld16 = c.V0;
            c.V0 = c.V0 - 4u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, _wOld16);
            // 0x800A0D54: bgez    $s0, L_800A0D48
            if ((int)c.S0 >= 0) goto L_800A0D48;
            // 0x800A0D5C: lw      $ra, 0x20($sp)
            c.RA = m.ReadU32(c.SP + 32u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            // 0x800A0D60: lw      $s3, 0x1C($sp)
            c.S3 = m.ReadU32(c.SP + 28u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            // 0x800A0D64: lw      $s2, 0x18($sp)
            c.S2 = m.ReadU32(c.SP + 24u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            // 0x800A0D68: lw      $s1, 0x14($sp)
            c.S1 = m.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // 0x800A0D6C: lw      $s0, 0x10($sp)
            c.S0 = m.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // 0x800A0D70: lui     $at, 0x8014
            c.At = 2148794368u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // 0x800A0D74: sw      $zero, -0x1388($at)
            m.WriteU32(c.At - 5000u, 0u);
    // At is used here so the registers just restored stay intact. The two adjacent words
    // 0x8013EC78 and 0x8013EC7C are cleared.
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 5000u, 0u);
            // 0x800A0D78: lui     $at, 0x8014
            c.At = 2148794368u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // 0x800A0D7C: sw      $zero, -0x1384($at)
            m.WriteU32(c.At - 4996u, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 4996u, 0u);
            // 0x800A0D80: addiu   $sp, $sp, 0x28
            uint _spOld0 = c.SP;
            c.SP = c.SP + 40u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, _spOld0);
            // 0x800A0D84: jr      $ra
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Replay_StoringReplay__Fv_Orig(CpuContext c, IMemory m_)
        {
        var m = (PSMemory)m_;
            // 0x800A0444: addiu   $sp, $sp, -0x18
            uint _spOld = c.SP; c.SP = c.SP - 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _spOld);
            // 0x800A0448: sw      $ra, 0x10($sp)
            m.WriteU32(c.SP + 16u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // 0x800A044C: li      $ra, 0x800B4D80
            c.RA = 2148224384u;
    // RA is set to the return address before the call and reloaded from the frame afterwards,
    // since the call overwrites it.
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // 0x800A0450: jal     Replay_SaveReplay__Fv
            Replay_SaveReplay__Fv(c, m);
            // 0x800A0470: lw      $ra, 0x10($sp)
            c.RA = m.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // 0x800A0474: sw      $zero, 0xE98($gp)
            m.WriteU32(c.GP + 3736u, 0u);
    // This clears the word ResetReplay tests at GP+3736. Unless it is set again, a later reset
    // writes mode 4 for both slots.
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3736u, 0u);
            // 0x800A0478: addiu   $sp, $sp, 0x18
            uint _spOld0 = c.SP;
            c.SP = c.SP + 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _spOld0);
            // 0x800A047C: jr      $ra
            return;
        }
        /// <summary>Hookable wrapper for Replay_StoringReplay__Fv. If a hook is registered, call it; otherwise forward to Replay_StoringReplay__Fv_Orig.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1192)]
        public static void Replay_StoringReplay__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1192];
            // A registered hook replaces the body entirely, and the original runs only when slot
            // 1192 is empty. The index here must match the HookSlot attribute.
            if (hook != null) { hook(c, m); return; }
            Replay_StoringReplay__Fv_Orig(c, m);
        }
        /// <summary>Hookable wrapper for Replay_StoringControllerData__FG15tControllerData. If a hook is registered, call it; otherwise forward to Replay_StoringControllerData__FG15tControllerData_Orig.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1193)]
        public static void Replay_StoringControllerData__FG15tControllerData(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1193];
            // The same rule applies to slot 1193: the original runs only when no hook is
            // registered there.
            if (hook != null) { hook(c, m); return; }
            Replay_StoringControllerData__FG15tControllerData_Orig(c, m);
        }
    }
}
