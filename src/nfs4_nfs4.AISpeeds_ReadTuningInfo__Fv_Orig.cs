using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AISpeeds_ReadTuningInfo__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            
            uint entrySp = c.SP;
            // The frame is 168 bytes. SP+0..0xF is the argument area the MIPS convention reserves
            // for callees. 0x10..0x7F holds the formatted file name (112 bytes). 0x80..0x8B holds
            // the three per-track values. 0x90..0xA3 holds the saved S0-S3 and RA.
            c.SP += unchecked((uint)(-168));
            // PGXP calls use MIPS register numbers (29 SP, 4 A0, 18 S2). When a register write
            // changes, its tracking call has to change with it.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-168)), c.SP, entrySp); }
            // addiu $a0, $sp, 0x10
            uint nameSp = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, nameSp); }
            // lui $a1, 0x8005
            c.A1 = 2147811328;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            // lui $v0, 0x8011
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // lw $a2, 0x7728($v0)
            c.A2 = mem.ReadU32(c.V0 + 30504);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 30504, c.A2); }
            // addiu $a1, $a1, 0x5ca0
            uint formatHi = c.A1;
            c.A1 += 23712;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 23712, c.A1, formatHi); }
            // sw $s2, 0x98($sp)
            mem.WriteU32(c.SP + 152, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 152, c.S2); }
            // move $s2, $zero
            c.S2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            // sw $ra, 0xa0($sp)
            mem.WriteU32(c.SP + 160, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 160, c.RA); }
            // sw $s3, 0x9c($sp)
            mem.WriteU32(c.SP + 156, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 156, c.S3); }
            // sw $s1, 0x94($sp)
            mem.WriteU32(c.SP + 148, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 148, c.S1); }
            // sw $s0, 0x90($sp)
            mem.WriteU32(c.SP + 144, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 144, c.S0); }
            // jal sprintf
            c.RA = 2147933728;
            // RA is set to the return address before each call, as jal would set it. Callees that
            // save and restore RA rely on this.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Formats into SP+0x10 using the format at 0x80055CA0 and the word loaded from
            // 0x80117728. The file opened below depends on that word.
            sprintf(c, m);
            // addiu $a0, $sp, 0x10
            uint openSp = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, openSp); }
            // move $a1, $s2 (MOVE)
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            // li $a2, 0x1 (LI)
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // jal Udff_Opena
            c.RA = 2147933744;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_Opena__FPcT0i(c, m);
            // move $s1, $v0 (MOVE)
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
            // move $a0, $s1 (MOVE)
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // jal Udff_GetInt
            c.RA = 2147933756;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The first integer in the file comes before the six speed entries and is read only to
            // move past it.
            Udff_GetInt__FP10Udff_tInfo(c, m);
            // lui $v0, 0x8011
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // addiu $s0, $v0, -0x15f0
            uint speedTableHi = c.V0;
            c.S0 = c.V0 + unchecked((uint)(-5616));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)(-5616)), c.S0, speedTableHi); }
            // Six entries of four words are written from 0x8010EA10 to 0x8010EA6F. The exit test
            // compares signed values.
            while (true)
            {
                Interrupts.Poll(c, m);
                // slti $v0, $s2, 0x6
                uint speedIndex = c.S2;
                c.V0 = ((int)c.S2 < 6) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 6, c.V0, speedIndex); }
                // lui $v1, 0x8011
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // beqz $v0
                if (c.V0 == 0)
                {
                    break;
                }
                // move $a0, $s1 (MOVE)
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                // jal Udff_GetInt
                c.RA = 2147933784;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Udff_GetInt__FP10Udff_tInfo(c, m);
                // move $a0, $s1 (MOVE)
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                // sll $v0, $v0, 5
                uint shiftSource = c.V0;
                // Stored times 32, so 3 is stored as 96. Inputs at or above 2^27 lose their high
                // bits.
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, shiftSource); }
                // sw $v0, 0x0($s0)
                mem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                // jal Udff_GetInt
                c.RA = 2147933800;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Udff_GetInt__FP10Udff_tInfo(c, m);
                // move $a0, $s1 (MOVE)
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                // sw $v0, 0x4($s0)
                mem.WriteU32(c.S0 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
                // jal Udff_GetInt
                c.RA = 2147933812;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Udff_GetInt__FP10Udff_tInfo(c, m);
                // move $a0, $s1 (MOVE)
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                // sw $v0, 0x8($s0)
                mem.WriteU32(c.S0 + 8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 8, c.V0); }
                // jal Udff_GetInt
                c.RA = 2147933824;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Udff_GetInt__FP10Udff_tInfo(c, m);
                // lui $a0, 0x1
                c.A0 = 65536;
                // A0 takes 0x10000 here as rdiv's first operand. It is set back to the file handle
                // at the top of the loop.
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                // sll $a1, $v0, 21
                uint divisorSource = c.V0;
                // Only the low 11 bits of the value survive a 21-bit shift: 3 becomes 0x600000,
                // while 2048 becomes 0. rdiv gets 0x10000 as its first operand and this as its
                // second, so a zero here reaches rdiv as zero.
                c.A1 = c.V0 << 21;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 2, 21, c.A1, divisorSource); }
                // jal rdiv
                c.RA = 2147933836;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                rdiv(c, m);
                // sw $v0, 0xc($s0)
                mem.WriteU32(c.S0 + 12, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12, c.V0); }
                // addiu $s0, $s0, 0x10
                uint previousEntry = c.S0;
                // The 16-byte stride matches the four words at +0, +4, +8 and +12 of each entry.
                c.S0 += 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 16, c.S0, previousEntry); }
                // addiu $s2, $s2, 0x1
                uint previousSpeedIndex = c.S2;
                c.S2 += 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, previousSpeedIndex); }
            }
            // lw $v0, 0x44a4($v1)
            c.V0 = mem.ReadU32(c.V1 + 17572);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 17572, c.V0); }
            // Stays true when the word at 0x801144A4 is nonzero, or when the count read from
            // 0x8013DAF8 is zero or less. Only the pick loop clears it.
            bool discardTrackEntries = true;
            // bnez $v0
            if (c.V0 != 0)
            {
                // move $s0, $zero
                c.S0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            }
            else
            {
                // move $s0, $zero
                c.S0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                // lui $v0, 0x8014
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // lw $v0, -0x2508($v0)
                c.V0 = mem.ReadU32(c.V0 - 9480);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9480, c.V0); }
                // blez $v0
                if ((int)c.V0 <= 0)
                {
                    // lui $v0, 0x8011
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    // lui $v0, 0x8011
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // lw $v0, 0xd30($v0)
                    c.V0 = mem.ReadU32(c.V0 + 3376);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 3376, c.V0); }
                    // move $s0, $zero
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    // lw $v0, 0x288($v0)
                    c.V0 = mem.ReadU32(c.V0 + 648);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 648, c.V0); }
                    // addiu $s2, $v1, 0x44a4
                    uint settingsHi = c.V1;
                    // S2 is free again after the speed loop and now holds the settings block base
                    // 0x801144A4.
                    c.S2 = c.V1 + 17572;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 3, 17572, c.S2, settingsHi); }
                    // lw $s3, 0x0($v0)
                    c.S3 = mem.ReadU32(c.V0);
                    // S3 comes through two pointer loads: the word at 0x80110D30, then the word at
                    // +0x288 from there, then the word that points to.
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.V0, c.S3); }
                    // S3 stays fixed for all 22 passes, so at most one entry is stored. An S3
                    // below 0 or above 21 matches none and leaves +0x10 of the block unchanged.
                    do
                    {
                        Interrupts.Poll(c, m);
                        // move $a0, $s1 (MOVE)
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        // jal Udff_GetInt
                        c.RA = 2147933916;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Udff_GetInt__FP10Udff_tInfo(c, m);
                        // move $a0, $s1 (MOVE)
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        // sw $v0, 0x80($sp)
                        mem.WriteU32(c.SP + 128, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 128, c.V0); }
                        // jal Udff_GetInt
                        c.RA = 2147933928;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Udff_GetInt__FP10Udff_tInfo(c, m);
                        // move $a0, $s1 (MOVE)
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        // sw $v0, 0x84($sp)
                        mem.WriteU32(c.SP + 132, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 132, c.V0); }
                        // jal Udff_GetInt
                        c.RA = 2147933940;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Udff_GetInt__FP10Udff_tInfo(c, m);
                        // sw $v0, 0x88($sp)
                        mem.WriteU32(c.SP + 136, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 136, c.V0); }
                        // beq $s0, $s3
                        if (c.S0 == c.S3)
                        {
                            // lw $v0, 0x8($s2)
                            c.V0 = mem.ReadU32(c.S2 + 8);
                            // On the entry whose index equals S3, the word at +8 of the settings
                            // block picks one of the three values just read: 0, 1 or 2 reads
                            // SP+0x80, 0x84 or 0x88. For example, 2 gives SP + 2*4 + 0x80 =
                            // SP+0x88. The picked value goes to +0x10 of the block.
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 8, c.V0); }
                            // sll $v0, $v0, 2
                            uint slotIndex = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, slotIndex); }
                            // addu $v0, $sp, $v0
                            uint stackBase = c.SP;
                            uint slotOffset = c.V0;
                            c.V0 = stackBase + slotOffset;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, stackBase, slotOffset); }
                            // lw $v0, 0x80($v0)
                            c.V0 = mem.ReadU32(c.V0 + 128);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 128, c.V0); }
                            // sw $v0, 0x10($s2)
                            mem.WriteU32(c.S2 + 16, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 16, c.V0); }
                        }
                        // addiu $s0, $s0, 0x1
                        uint previousTrack = c.S0;
                        c.S0 += 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, previousTrack); }
                        // slti $v0, $s0, 0x16
                        uint trackCount = c.S0;
                        c.V0 = ((int)c.S0 < 22) ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 22, c.V0, trackCount); }
                    }
                    while (c.V0 != 0);
                    discardTrackEntries = false;
                }
            }
            // Both paths read 22 entries of three integers. This path reads them and drops them so
            // the mode entries and the falloff step that follow are read from the right place in
            // the file.
            if (discardTrackEntries)
            {
                do
                {
                    Interrupts.Poll(c, m);
                    // move $a0, $s1 (MOVE)
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    // jal Udff_GetInt
                    c.RA = 2147934008;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Udff_GetInt__FP10Udff_tInfo(c, m);
                    // move $a0, $s1 (MOVE)
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    // jal Udff_GetInt
                    c.RA = 2147934016;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Udff_GetInt__FP10Udff_tInfo(c, m);
                    // move $a0, $s1 (MOVE)
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    // jal Udff_GetInt
                    c.RA = 2147934024;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Udff_GetInt__FP10Udff_tInfo(c, m);
                    // addiu $s0, $s0, 0x1
                    uint previousSkipped = c.S0;
                    c.S0 += 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, previousSkipped); }
                    // slti $v0, $s0, 0x16
                    uint skippedCount = c.S0;
                    c.V0 = ((int)c.S0 < 22) ? 1U : 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 22, c.V0, skippedCount); }
                }
                while (c.V0 != 0);
            }
            // sw $zero, 0x68($gp)
            mem.WriteU32(c.GP + 104, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 104, 0); }
            // move $s0, $zero
            c.S0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            // lui $v0, 0x8011
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // addiu $s3, $v0, 0x44a4
            uint modeSettingsHi = c.V0;
            c.S3 = c.V0 + 17572;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, 17572, c.S3, modeSettingsHi); }
            // GP+0x68 was cleared just before this loop. If the selector at +0x3C is outside
            // 0..11, it stays 0 rather than keeping an older value.
            while (true)
            {
                Interrupts.Poll(c, m);
                // slti $v0, $s0, 0xc
                uint modeIndex = c.S0;
                c.V0 = ((int)c.S0 < 12) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 12, c.V0, modeIndex); }
                // beqz $v0
                if (c.V0 == 0)
                {
                    break;
                }
                // move $a0, $s1 (MOVE)
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                // jal Udff_GetInt
                c.RA = 2147934076;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // The first of the three values in each mode entry is read only to move past it.
                Udff_GetInt__FP10Udff_tInfo(c, m);
                // move $a0, $s1 (MOVE)
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                // jal Udff_GetInt
                c.RA = 2147934084;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Udff_GetInt__FP10Udff_tInfo(c, m);
                // move $a0, $s1 (MOVE)
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                // move $s2, $v0 (MOVE)
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                // jal Udff_GetInt
                c.RA = 2147934096;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Udff_GetInt__FP10Udff_tInfo(c, m);
                // lw $v1, 0x54($s3)
                c.V1 = mem.ReadU32(c.S3 + 84);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 84, c.V1); }
                // When the word at +0x54 is zero, the third value is ignored and fixedmult gets
                // 0x10000 as its second operand. Otherwise it gets the third value. All twelve
                // entries are read either way, so the file position comes out the same.
                if (c.V1 != 0)
                {
                    // move $a1, $v0 (MOVE)
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                }
                else
                {
                    // move $a1, $v0
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                    // lui $a1, 0x1
                    c.A1 = 65536;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                }
                // lw $v0, 0x3c($s3)
                c.V0 = mem.ReadU32(c.S3 + 60);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 60, c.V0); }
                // bne $s0, $v0
                if (c.S0 == c.V0)
                {
                    // move $a0, $s2 (MOVE)
                    c.A0 = c.S2;
                    // The existing note names the branch that skips this block. The body runs only
                    // when the mode index equals the word at +0x3C of the settings block. Each
                    // index comes up once, so at most one entry writes GP+0x68.
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                    // jal fixedmult
                    c.RA = 2147934140;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    // sw $v0, 0x68($gp)
                    mem.WriteU32(c.GP + 104, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 104, c.V0); }
                }
                // addiu $s0, $s0, 0x1
                uint previousMode = c.S0;
                c.S0 += 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, previousMode); }
            }
            // move $a0, $s1 (MOVE)
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // jal Udff_GetInt
            c.RA = 2147934160;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // This one integer sets the step added to the accumulator between falloff entries.
            Udff_GetInt__FP10Udff_tInfo(c, m);
            // move $a2, $v0 (MOVE)
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
            // move $a1, $zero (MOVE)
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
            // lui $a3, 0x1
            c.A3 = 65536;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
            // lw $a0, 0x64($gp)
            c.A0 = mem.ReadU32(c.GP + 100);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 100, c.A0); }
            // move $v1, $a1 (MOVE)
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
            // Writes 65 words: entry k = 0x10000 - (k * step / 64, rounded toward zero) for k =
            // 0..64. With step 1024 the entries are 65536, 65520, and so on down to 65536 - 1024 =
            // 64512. A negative step gives entries above 0x10000. The accumulator adds in 32 bits
            // and wraps. The table at the address held in GP+0x64 needs 260 bytes.
            while (true)
            {
                Interrupts.Poll(c, m);
                // bltz $v1
                if ((int)c.V1 >= 0)
                {
                    // move $v0, $v1 (MOVE)
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                }
                else
                {
                    // move $v0, $v1
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                    // addiu $v0, $v1, 0x3f
                    uint negativeValue = c.V1;
                    // Adding 63 before the arithmetic shift makes negative accumulators round
                    // toward zero, like signed division by 64. For example, -1 becomes 62 >> 6 = 0
                    // rather than -1, and -64 becomes -1.
                    c.V0 = c.V1 + 63;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 63, c.V0, negativeValue); }
                }
                // sra $v0, $v0, 6
                uint unshifted = c.V0;
                // The int cast makes this an arithmetic shift. The same shift on the uint would
                // fill with zeros and turn negative values into large positive ones.
                c.V0 = (uint)((int)c.V0 >> 6);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 6, c.V0, unshifted); }
                // subu $v0, $a3, $v0
                uint unity = c.A3;
                uint falloff = c.V0;
                c.V0 = unity - falloff;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 7, 2, c.V0, unity, falloff); }
                // sw $v0, 0x0($a0)
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
                // addiu $a0, $a0, 0x4
                uint previousSlot = c.A0;
                c.A0 += 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, previousSlot); }
                // addiu $a1, $a1, 0x1
                uint previousStep = c.A1;
                c.A1 += 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, previousStep); }
                // slti $v0, $a1, 0x41
                uint stepCount = c.A1;
                c.V0 = ((int)c.A1 < 65) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 65, c.V0, stepCount); }
                // bnez $v0
                if (c.V0 == 0)
                {
                    // The loop ends once A1 reaches 65, right after the 65th store. The existing
                    // note names the branch that continues the loop.
                    break;
                }
                // addu $v1, $v1, $a2
                uint accumulated = c.V1;
                uint increment = c.A2;
                c.V1 = accumulated + increment;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, accumulated, increment); }
            }
            // addu $v1, $v1, $a2
            uint finalAccumulated = c.V1;
            uint finalIncrement = c.A2;
            c.V1 = finalAccumulated + finalIncrement;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, finalAccumulated, finalIncrement); }
            // move $a0, $s1 (MOVE)
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // lui $a1, 0x8011
            c.A1 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            // addiu $a1, $a1, -0x16c4
            uint firstNameHi = c.A1;
            // The three names go into consecutive 16-byte slots at 0x8010E93C, 0x8010E94C and
            // 0x8010E95C, with 16 bytes requested for each.
            c.A1 = c.A1 - 5828;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-5828)), c.A1, firstNameHi); }
            // li $a2, 0x10 (LI)
            c.A2 = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // jal Udff_GetBuffer
            c.RA = 2147934244;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetBuffer__FP10Udff_tInfoPci(c, m);
            // move $a0, $s1 (MOVE)
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // lui $a1, 0x8011
            c.A1 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            // addiu $a1, $a1, -0x16b4
            uint secondNameHi = c.A1;
            c.A1 = c.A1 - 5812;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-5812)), c.A1, secondNameHi); }
            // li $a2, 0x10 (LI)
            c.A2 = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // jal Udff_GetBuffer
            c.RA = 2147934264;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetBuffer__FP10Udff_tInfoPci(c, m);
            // move $a0, $s1 (MOVE)
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // lui $a1, 0x8011
            c.A1 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            // addiu $a1, $a1, -0x16a4
            uint thirdNameHi = c.A1;
            c.A1 = c.A1 - 5796;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(-5796)), c.A1, thirdNameHi); }
            // li $a2, 0x10 (LI)
            c.A2 = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // jal Udff_GetBuffer
            c.RA = 2147934284;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Udff_GetBuffer__FP10Udff_tInfoPci(c, m);
            // move $a0, $s1 (MOVE)
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // jal Udff_Close
            c.RA = 2147934292;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Closes the handle in S1 that every read above used, so it has to stay after the last
            // read.
            Udff_Close__FP10Udff_tInfo(c, m);
            // lw $ra, 0xa0($sp)
            c.RA = mem.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 160, c.RA); }
            // lw $s3, 0x9c($sp)
            c.S3 = mem.ReadU32(c.SP + 156);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 156, c.S3); }
            // lw $s2, 0x98($sp)
            c.S2 = mem.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 152, c.S2); }
            // lw $s1, 0x94($sp)
            c.S1 = mem.ReadU32(c.SP + 148);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 148, c.S1); }
            // lw $s0, 0x90($sp)
            c.S0 = mem.ReadU32(c.SP + 144);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 144, c.S0); }
            // addiu $sp, $sp, 0xa8
            uint frameSp = c.SP;
            // The restores above read the slots written on entry, which gives the caller back the
            // S0-S3 this routine reused. The release has to match the 168 bytes taken.
            c.SP += 168;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 168, c.SP, frameSp); }
        }
    }
}
