namespace Recompiled;

using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Gte;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Draws the forked bolt only while the signed word at s1+96 is positive. It projects one point
    /// to the screen and then draws one textured quad for each 6-byte entry at s1, offset from that
    /// point. Each call that draws lowers the word by 16.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hrz_BuildForkLightning__FP11Draw_DCache_Orig(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory) m;
        uint t0;
        uint t1;
        uint t2;
        uint t3;
        uint t4;
        uint t5;
        uint at;
        uint t6;
        uint t7;
        uint t8;
        uint t9;
        bool more;
        t6 = c.SP;
        // The 64-byte frame holds s0, s1, s2 and ra at 48..60, a 12-byte coord at 32..43, the
        // projected screen point at 24..27 and the per-quad DVECTOR at 16..19.
        c.SP = c.SP - 64;                       // addiu $sp, $sp, -64
        if (CpuTracking)
            Addi(29, 29, -64, c.SP, t6);             // TRACK: addiu $sp, $sp, -64
        c.V0 = 2148663296u;                          // lui $v0, 0x8012
        if (CpuTracking)
            Lui(2, c.V0);                      // TRACK: lui $v0, 0x8012
        rdram.WriteU32(c.SP + 52, c.S1);        // sw $s1, 52($sp)
        if (CpuTracking)
            Sw(17, c.SP + 52, c.S1);                 // TRACK: sw $s1, 52($sp)
        at = c.V0;
        // s1 is the base of the bolt data: 6-byte entries from offset 0, a word at +96 and a count
        // byte at +100. It sits in a callee-saved register so that it survives the calls below.
        c.S1 = c.V0 + 7084;                        // addiu $s1, $v0, 7084
        if (CpuTracking)
            Addi(17, 2, 7084, c.S1, at);             // TRACK: addiu $s1, $v0, 7084
        rdram.WriteU32(c.SP + 60, c.RA);        // sw $ra, 60($sp)
        if (CpuTracking)
            Sw(31, c.SP + 60, c.RA);                 // TRACK: sw $ra, 60($sp)
        rdram.WriteU32(c.SP + 56, c.S2);        // sw $s2, 56($sp)
        if (CpuTracking)
            Sw(18, c.SP + 56, c.S2);                 // TRACK: sw $s2, 56($sp)
        rdram.WriteU32(c.SP + 48, c.S0);        // sw $s0, 48($sp)
        if (CpuTracking)
            Sw(16, c.SP + 48, c.S0);                 // TRACK: sw $s0, 48($sp)
        c.V0 = rdram.ReadU32(c.S1 + 96);        // lw $v0, 96($s1)
        if (CpuTracking)
            Lw(2, c.S1 + 96, c.V0);                  // TRACK: lw $v0, 96($s1)
        c.S2 = c.A0;                               // addu $s2, $a0, $zero
        if (CpuTracking)
            Move(18, 4, c.S2);                       // TRACK: addu $s2, $a0, $zero
        // Signed test. Zero or negative draws nothing and also skips the decrement, so the word
        // never falls further than one step below zero.
        if ((int)c.V0 > 0)
        {
            t6 = c.SP;
            c.S0 = c.SP + 32;                          // addiu $s0, $sp, 32
            if (CpuTracking)
                Addi(16, 29, 32, c.S0, t6);              // TRACK: addiu $s0, $sp, 32
            c.A0 = c.S0;                               // addu $a0, $s0, $zero
            if (CpuTracking)
                Move(4, 16, c.A0);                       // TRACK: addu $a0, $s0, $zero
            c.A1 = 0;                                  // addu $a1, $zero, $zero
            if (CpuTracking)
                Move(5, 0, c.A1);                        // TRACK: addu $a1, $zero, $zero
            c.V0 = 2148794368u;                          // lui $v0, 0x8014
            if (CpuTracking)
                Lui(2, c.V0);                      // TRACK: lui $v0, 0x8014
            // The word loaded here, less 2, goes into s2+148 before any quad is drawn, so every
            // Hrz_TextureQuad call that gets s2 sees the new value.
            c.V0 = rdram.ReadU32(c.V0 - 5480);      // lw $v0, -5480($v0)
            if (CpuTracking)
                Lw(2, c.V0 - 5480, c.V0);                // TRACK: lw $v0, -5480($v0)
            // memset(sp+32, 0, 12) clears the whole coord, so HrzSetPsxTranslation reads no stale
            // stack bytes.
            c.A2 = 12;                                 // addiu $a2, $zero, 12
            if (CpuTracking)
                Const(6, c.A2);                    // TRACK: addiu $a2, $zero, 12
            t0 = c.V0;
            c.V0 = c.V0 - 2;                           // addiu $v0, $v0, -2
            if (CpuTracking)
                Addi(2, 2, -2, c.V0, t0);                // TRACK: addiu $v0, $v0, -2
            rdram.WriteU32(c.S2 + 148, c.V0);       // sw $v0, 148($s2)
            if (CpuTracking)
                Sw(2, c.S2 + 148, c.V0);                 // TRACK: sw $v0, 148($s2)
            c.RA = 2148340724u;
            if (CpuTracking)
                Const(31, c.RA);
            memset(c, m);
            c.A0 = c.S0;                               // addu $a0, $s0, $zero
            if (CpuTracking)
                Move(4, 16, c.A0);                       // TRACK: addu $a0, $s0, $zero
            c.RA = 2148340732u;
            if (CpuTracking)
                Const(31, c.RA);
            // This has to run before the RTPS below, which projects with whatever translation the
            // GTE holds at that moment.
            HrzSetPsxTranslation__FP8coorddef(c, m);
            c.T0 = 2148794368u;                          // lui $t0, 0x8014
            if (CpuTracking)
                Lui(8, c.T0);                      // TRACK: lui $t0, 0x8014
            at = c.T0;
            c.T0 = c.T0 - 5252;                        // addiu $t0, $t0, -5252
            if (CpuTracking)
                Addi(8, 8, -5252, c.T0, at);             // TRACK: addiu $t0, $t0, -5252
            // These two words load GTE data registers 0 and 1 (VXY0 and VZ0), the vector that RTPS
            // projects.
            t1 = rdram.ReadU32(c.T0);               // lwc2 $0, 0($t0)
            Write(0, t1);
            Lwc2(0, c.T0, t1);
            t2 = rdram.ReadU32(c.T0 + 4);           // lwc2 $1, 4($t0)
            Write(1, t2);
            Lwc2(1, c.T0 + 4, t2);
            Rtps(12, false);                   // cop2 0x180001
            t3 = c.SP;
            c.V0 = c.SP + 24;                          // addiu $v0, $sp, 24
            if (CpuTracking)
                Addi(2, 29, 24, c.V0, t3);               // TRACK: addiu $v0, $sp, 24
            // Register 14 is SXY2. Its low half is screen x and its high half is screen y, so
            // after the store x is at sp+24 and y is at sp+26.
            t4 = Read(14);
            rdram.WriteU32(c.V0, t4);               // swc2 $14, 0($v0)
            Swc2(14, c.V0, t4);
            // This is the entry count. Zero skips the loop. Otherwise the do-while runs at least
            // once, even though the count is tested only at the bottom.
            c.V0 = rdram.ReadU8(c.S1 + 100);        // lbu $v0, 100($s1)
            if (CpuTracking)
                Invalidate(2);          // TRACK: lbu $v0, 100($s1)
            c.S0 = 0;                                  // addu $s0, $zero, $zero
            if (CpuTracking)
                Move(16, 0, c.S0);                       // TRACK: addu $s0, $zero, $zero
            if (c.V0 != 0)
            {
                t5 = c.SP;
                c.A0 = c.SP + 16;                          // addiu $a0, $sp, 16
                if (CpuTracking)
                    Addi(4, 29, 16, c.A0, t5);               // TRACK: addiu $a0, $sp, 16
                do
                {
                    Poll(c, m);
                    t6 = c.S0;
                    // The index is masked to a byte here and again in the loop test, so at most
                    // 255 entries are drawn.
                    c.V0 = c.S0 & 255;                         // andi $v0, $s0, 255
                    if (CpuTracking)
                        Andi(2, 16, 255, c.V0, t6);              // TRACK: andi $v0, $s0, 255
                    at = c.V0;
                    // The offset is i*6, built as (i*2+i)*2. For example, i=3 gives 18, so entry 3
                    // starts at s1+18.
                    c.V1 = c.V0 << 1;                          // sll $v1, $v0, 1
                    if (CpuTracking)
                        Sll(3, 2, 1, c.V1, at);                  // TRACK: sll $v1, $v0, 1
                    t7 = c.V1;
                    t8 = c.V0;
                    c.V1 = t7 + t8;                            // addu $v1, $v1, $v0
                    if (CpuTracking)
                        Add(3, 3, 2, c.V1, t7, t8);           // TRACK: addu $v1, $v1, $v0
                    t9 = c.V1;
                    c.V1 = c.V1 << 1;                          // sll $v1, $v1, 1
                    if (CpuTracking)
                        Sll(3, 3, 1, c.V1, t9);                  // TRACK: sll $v1, $v1, 1
                    at = c.V1;
                    t4 = c.S1;
                    c.V1 = at + t4;                            // addu $v1, $v1, $s1
                    if (CpuTracking)
                        Add(3, 3, 17, c.V1, at, t4);           // TRACK: addu $v1, $v1, $s1
                    // The loads zero-extend, but only the low 16 bits of each sum are stored. The
                    // result is the same as a signed 16-bit add, and it wraps at 16 bits.
                    c.V0 = rdram.ReadU16(c.V1);             // lh $v0, 0($v1)
                    if (CpuTracking)
                        Lh(2, c.V1, c.V0);                       // TRACK: lh $v0, 0($v1)
                    c.A1 = rdram.ReadU16(c.SP + 24);        // lh $a1, 24($sp)
                    if (CpuTracking)
                        Lh(5, c.SP + 24, c.A1);                  // TRACK: lh $a1, 24($sp)
                    t9 = c.S0;
                    c.S0 = c.S0 + 1;                           // addiu $s0, $s0, 1
                    if (CpuTracking)
                        Addi(16, 16, 1, c.S0, t9);               // TRACK: addiu $s0, $s0, 1
                    t8 = c.V0;
                    t5 = c.A1;
                    c.V0 = t8 + t5;                            // addu $v0, $v0, $a1
                    if (CpuTracking)
                        Add(2, 2, 5, c.V0, t8, t5);           // TRACK: addu $v0, $v0, $a1
                    // x at sp+16 and y at sp+18 form the DVECTOR that a0 points to for the quad
                    // call.
                    rdram.WriteU16(c.SP + 16, (ushort)c.V0);  // sh $v0, 16($sp)
                    if (CpuTracking)
                        Sh(2, c.SP + 16, c.V0);                  // TRACK: sh $v0, 16($sp)
                    c.V0 = rdram.ReadU16(c.V1 + 2);         // lh $v0, 2($v1)
                    if (CpuTracking)
                        Lh(2, c.V1 + 2, c.V0);                   // TRACK: lh $v0, 2($v1)
                    c.A1 = rdram.ReadU16(c.SP + 26);        // lh $a1, 26($sp)
                    if (CpuTracking)
                        Lh(5, c.SP + 26, c.A1);                  // TRACK: lh $a1, 26($sp)
                    // On this little-endian layout, this byte is the low byte of the word at +96.
                    // It shrinks along with that word: a word of 100 passes 100 here, and the next
                    // call passes 84.
                    c.A2 = rdram.ReadU8(c.S1 + 96);         // lbu $a2, 96($s1)
                    if (CpuTracking)
                        Invalidate(6);          // TRACK: lbu $a2, 96($s1)
                    t7 = c.V0;
                    at = c.A1;
                    c.V0 = t7 + at;                            // addu $v0, $v0, $a1
                    if (CpuTracking)
                        Add(2, 2, 5, c.V0, t7, at);           // TRACK: addu $v0, $v0, $a1
                    rdram.WriteU16(c.SP + 18, (ushort)c.V0);  // sh $v0, 18($sp)
                    if (CpuTracking)
                        Sh(2, c.SP + 18, c.V0);                  // TRACK: sh $v0, 18($sp)
                    // Each entry's byte at +4 becomes the second argument. Its two halfwords at +0
                    // and +2 were the x and y offsets.
                    c.A1 = rdram.ReadU8(c.V1 + 4);          // lbu $a1, 4($v1)
                    if (CpuTracking)
                        Invalidate(5);          // TRACK: lbu $a1, 4($v1)
                    // This passes on the pointer that the caller gave in a0, kept in s2 across the
                    // loop.
                    c.A3 = c.S2;                               // addu $a3, $s2, $zero
                    if (CpuTracking)
                        Move(7, 18, c.A3);                       // TRACK: addu $a3, $s2, $zero
                    c.RA = 2148340860u;
                    if (CpuTracking)
                        Const(31, c.RA);
                    Hrz_TextureQuad__FP7DVECTORccP11Draw_DCache(c, m);
                    // The count is read from memory again after the call, because v and a
                    // registers are not preserved across it. This also means a count changed
                    // during the call takes effect at once.
                    c.V1 = rdram.ReadU8(c.S1 + 100);        // lbu $v1, 100($s1)
                    if (CpuTracking)
                        Invalidate(3);          // TRACK: lbu $v1, 100($s1)
                    t6 = c.S0;
                    c.V0 = c.S0 & 255;                         // andi $v0, $s0, 255
                    if (CpuTracking)
                        Andi(2, 16, 255, c.V0, t6);              // TRACK: andi $v0, $s0, 255
                    t7 = c.V0;
                    at = c.V1;
                    c.V0 = (uint)(t7 < at ? 1 : 0);         // sltu $v0, $v0, $v1
                    if (CpuTracking)
                        Sltu(2, 2, 3, c.V0, t7, at);         // TRACK: sltu $v0, $v0, $v1
                    // The branch is decided before the a0 reload, which belongs to the branch
                    // delay slot. a0 is set again on every pass because the callee may change it.
                    more = c.V0 != 0;                          // bnez $v0
                    t9 = c.SP;
                    c.A0 = c.SP + 16;                          // addiu $a0, $sp, 16
                    if (CpuTracking)
                        Addi(4, 29, 16, c.A0, t9);               // TRACK: addiu $a0, $sp, 16
                } while (more);
            }
            c.V1 = 2148663296u;                          // lui $v1, 0x8012
            if (CpuTracking)
                Lui(3, c.V1);                      // TRACK: lui $v1, 0x8012
            at = c.V1;
            c.V1 = c.V1 + 7084;                        // addiu $v1, $v1, 7084
            if (CpuTracking)
                Addi(3, 3, 7084, c.V1, at);              // TRACK: addiu $v1, $v1, 7084
            // The base is rebuilt in v1 here. Each drawing call lowers the word by 16: starting
            // from 100 it goes 84, 68, 52, 36, 20, 4, -12, so 7 calls draw and the eighth stops.
            c.V0 = rdram.ReadU32(c.V1 + 96);        // lw $v0, 96($v1)
            if (CpuTracking)
                Lw(2, c.V1 + 96, c.V0);                  // TRACK: lw $v0, 96($v1)
            t8 = c.V0;
            c.V0 = c.V0 - 16;                          // addiu $v0, $v0, -16
            if (CpuTracking)
                Addi(2, 2, -16, c.V0, t8);               // TRACK: addiu $v0, $v0, -16
            rdram.WriteU32(c.V1 + 96, c.V0);        // sw $v0, 96($v1)
            if (CpuTracking)
                Sw(2, c.V1 + 96, c.V0);                  // TRACK: sw $v0, 96($v1)
        }
        // The order of the restores doesn't matter, but each register must come back from the same
        // slot it was saved to, before sp moves back by 64.
        c.RA = rdram.ReadU32(c.SP + 60);        // lw $ra, 60($sp)
        if (CpuTracking)
            Lw(31, c.SP + 60, c.RA);                 // TRACK: lw $ra, 60($sp)
        c.S2 = rdram.ReadU32(c.SP + 56);        // lw $s2, 56($sp)
        if (CpuTracking)
            Lw(18, c.SP + 56, c.S2);                 // TRACK: lw $s2, 56($sp)
        c.S1 = rdram.ReadU32(c.SP + 52);        // lw $s1, 52($sp)
        if (CpuTracking)
            Lw(17, c.SP + 52, c.S1);                 // TRACK: lw $s1, 52($sp)
        c.S0 = rdram.ReadU32(c.SP + 48);        // lw $s0, 48($sp)
        if (CpuTracking)
            Lw(16, c.SP + 48, c.S0);                 // TRACK: lw $s0, 48($sp)
        t9 = c.SP;
        c.SP = c.SP + 64;                          // addiu $sp, $sp, 64
        if (CpuTracking)
            Addi(29, 29, 64, c.SP, t9);              // TRACK: addiu $sp, $sp, 64
        return;
    }

    /// <summary>
    /// A non-null hook in slot 1477 replaces the routine completely, and the original body does not
    /// run at all.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1477)]
    public static void Hrz_LightningFlicker__Fi(CpuContext c, IMemory m)
    {
        {
            var __h = __HookSlots[1477];
            if (__h != null) { __h(c, m); return; }
        }
        Hrz_LightningFlicker__Fi_Orig(c, m);
    }

    /// <summary>
    /// a0 selects the action: 0 restores the normal sky, 1 sets the bright flash colour, and any
    /// other value sets the dim colour. The flash paths do nothing when the byte flag they test is
    /// nonzero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hrz_LightningFlicker__Fi_Orig(CpuContext c, IMemory m)
    {
        PSMemory rdram = (PSMemory) m;
        uint at;
        uint t4;
        bool more;
        t4 = c.SP;
        c.SP = c.SP - 24;                       // addiu $sp, $sp, -24
        if (CpuTracking)
            Addi(29, 29, -24, c.SP, t4);             // TRACK: addiu $sp, $sp, -24
        rdram.WriteU32(c.SP + 16, c.RA);        // sw $ra, 16($sp)
        if (CpuTracking)
            Sw(31, c.SP + 16, c.RA);                 // TRACK: sw $ra, 16($sp)
        // Any nonzero a0 other than 1 takes the dim-colour path, including negative values.
        if (c.A0 != 0)
        {
            c.V0 = 1;                                  // addiu $v0, $zero, 1
            if (CpuTracking)
                Const(2, c.V0);                    // TRACK: addiu $v0, $zero, 1
            if (c.A0 == c.V0)
            {
                c.V0 = 2148794368u;                          // lui $v0, 0x8014
                if (CpuTracking)
                    Lui(2, c.V0);                      // TRACK: lui $v0, 0x8014
                c.V0 = rdram.ReadU8(c.V0 - 4776);       // lbu $v0, -4776($v0)
                if (CpuTracking)
                    Invalidate(2);          // TRACK: lbu $v0, -4776($v0)
                // When this flag is set, only v0 is loaded. Nothing is written, so the sky colour
                // and the table keep their current values.
                if (c.V0 != 0)
                {
                    c.V0 = 16711680u;                              // lui $v0, 0xFF
                    if (CpuTracking)
                        Lui(2, c.V0);                      // TRACK: lui $v0, 0xFF
                }
                else
                {
                    c.V0 = 16711680u;                              // lui $v0, 0xFF
                    if (CpuTracking)
                        Lui(2, c.V0);                      // TRACK: lui $v0, 0xFF
                    at = c.V0;
                    // 0xFF0000 | 0xC0C0 gives 0x00FFC0C0. The same value goes to the sky word and
                    // to every table entry.
                    c.V0 = c.V0 | 49344;                          // ori $v0, $v0, 49344
                    if (CpuTracking)
                        Ori(2, 2, 49344, c.V0, at);              // TRACK: ori $v0, $v0, 49344
                    c.A2 = 16711680u;                          // lui $a2, 0xFF
                    if (CpuTracking)
                        Lui(6, c.A2);                      // TRACK: lui $a2, 0xFF
                    at = c.A2;
                    c.A2 = c.A2 | 49344;                          // ori $a2, $a2, 49344
                    if (CpuTracking)
                        Ori(6, 6, 49344, c.A2, at);              // TRACK: ori $a2, $a2, 49344
                    c.A1 = 84;                                 // addiu $a1, $zero, 84
                    if (CpuTracking)
                        Const(5, c.A1);                    // TRACK: addiu $a1, $zero, 84
                    c.V1 = 2148663296u;                          // lui $v1, 0x8012
                    if (CpuTracking)
                        Lui(3, c.V1);                      // TRACK: lui $v1, 0x8012
                    at = c.V1;
                    // The table starts at 0x80120000 + 6416, and +336 moves to its last word (84 *
                    // 4), because the fill runs downward.
                    c.V1 = c.V1 + 6416;                        // addiu $v1, $v1, 6416
                    if (CpuTracking)
                        Addi(3, 3, 6416, c.V1, at);              // TRACK: addiu $v1, $v1, 6416
                    // The colour goes into word +8 of the block that the pointer at gp+4920 refers
                    // to.
                    c.A0 = rdram.ReadU32(c.GP + 4920);      // lw $a0, 4920($gp)
                    if (CpuTracking)
                        Lw(4, c.GP + 4920, c.A0);                // TRACK: lw $a0, 4920($gp)
                    at = c.V1;
                    c.V1 = c.V1 + 336;                         // addiu $v1, $v1, 336
                    if (CpuTracking)
                        Addi(3, 3, 336, c.V1, at);               // TRACK: addiu $v1, $v1, 336
                    rdram.WriteU32(c.A0 + 8, c.V0);         // sw $v0, 8($a0)
                    if (CpuTracking)
                        Sw(2, c.A0 + 8, c.V0);                   // TRACK: sw $v0, 8($a0)
                    // 85 words are filled, from the last entry down to the first.
                    do
                    {
                        Poll(c, m);
                        rdram.WriteU32(c.V1, c.A2);             // sw $a2, 0($v1)
                        if (CpuTracking)
                            Sw(6, c.V1, c.A2);                       // TRACK: sw $a2, 0($v1)
                        at = c.A1;
                        c.A1 = c.A1 - 1;                           // addiu $a1, $a1, -1
                        if (CpuTracking)
                            Addi(5, 5, -1, c.A1, at);                // TRACK: addiu $a1, $a1, -1
                        // The test uses a1 after its decrement but before the pointer moves back
                        // (the delay slot). a1 runs from 84 down to -1, which gives 85 stores.
                        more = (int)c.A1 >= 0;                     // bltz $a1
                        at = c.V1;
                        c.V1 = c.V1 - 4;                           // addiu $v1, $v1, -4
                        if (CpuTracking)
                            Addi(3, 3, -4, c.V1, at);                // TRACK: addiu $v1, $v1, -4
                    } while (more);
                }
            }
            else
            {
                c.V0 = 2148794368u;                          // lui $v0, 0x8014
                if (CpuTracking)
                    Lui(2, c.V0);                      // TRACK: lui $v0, 0x8014
                c.V0 = rdram.ReadU8(c.V0 - 4776);       // lbu $v0, -4776($v0)
                if (CpuTracking)
                    Invalidate(2);          // TRACK: lbu $v0, -4776($v0)
                if (c.V0 != 0)
                {
                    c.V0 = 12582912u;                            // lui $v0, 0xC0
                    if (CpuTracking)
                        Lui(2, c.V0);                      // TRACK: lui $v0, 0xC0
                }
                else
                {
                    c.V0 = 12582912u;                            // lui $v0, 0xC0
                    if (CpuTracking)
                        Lui(2, c.V0);                      // TRACK: lui $v0, 0xC0
                    at = c.V0;
                    // 0xC00000 | 0x2828 gives 0x00C02828, the dim flash colour. It is used for
                    // both the sky word and the table.
                    c.V0 = c.V0 | 10280;                          // ori $v0, $v0, 10280
                    if (CpuTracking)
                        Ori(2, 2, 10280, c.V0, at);              // TRACK: ori $v0, $v0, 10280
                    c.A2 = 12582912u;                          // lui $a2, 0xC0
                    if (CpuTracking)
                        Lui(6, c.A2);                      // TRACK: lui $a2, 0xC0
                    at = c.A2;
                    c.A2 = c.A2 | 10280;                          // ori $a2, $a2, 10280
                    if (CpuTracking)
                        Ori(6, 6, 10280, c.A2, at);              // TRACK: ori $a2, $a2, 10280
                    c.A1 = 84;                                 // addiu $a1, $zero, 84
                    if (CpuTracking)
                        Const(5, c.A1);                    // TRACK: addiu $a1, $zero, 84
                    c.V1 = 2148663296u;                          // lui $v1, 0x8012
                    if (CpuTracking)
                        Lui(3, c.V1);                      // TRACK: lui $v1, 0x8012
                    at = c.V1;
                    c.V1 = c.V1 + 6416;                        // addiu $v1, $v1, 6416
                    if (CpuTracking)
                        Addi(3, 3, 6416, c.V1, at);              // TRACK: addiu $v1, $v1, 6416
                    c.A0 = rdram.ReadU32(c.GP + 4920);      // lw $a0, 4920($gp)
                    if (CpuTracking)
                        Lw(4, c.GP + 4920, c.A0);                // TRACK: lw $a0, 4920($gp)
                    at = c.V1;
                    c.V1 = c.V1 + 336;                         // addiu $v1, $v1, 336
                    if (CpuTracking)
                        Addi(3, 3, 336, c.V1, at);               // TRACK: addiu $v1, $v1, 336
                    rdram.WriteU32(c.A0 + 8, c.V0);         // sw $v0, 8($a0)
                    if (CpuTracking)
                        Sw(2, c.A0 + 8, c.V0);                   // TRACK: sw $v0, 8($a0)
                    do
                    {
                        Poll(c, m);
                        rdram.WriteU32(c.V1, c.A2);             // sw $a2, 0($v1)
                        if (CpuTracking)
                            Sw(6, c.V1, c.A2);                       // TRACK: sw $a2, 0($v1)
                        at = c.A1;
                        c.A1 = c.A1 - 1;                           // addiu $a1, $a1, -1
                        if (CpuTracking)
                            Addi(5, 5, -1, c.A1, at);                // TRACK: addiu $a1, $a1, -1
                        more = (int)c.A1 >= 0;                     // bltz $a1
                        at = c.V1;
                        c.V1 = c.V1 - 4;                           // addiu $v1, $v1, -4
                        if (CpuTracking)
                            Addi(3, 3, -4, c.V1, at);                // TRACK: addiu $v1, $v1, -4
                    } while (more);
                }
            }
        }
        else
        {
            c.V0 = 2148794368u;                          // lui $v0, 0x8014
            if (CpuTracking)
                Lui(2, c.V0);                      // TRACK: lui $v0, 0x8014
            // The restore copies a saved word into the same +8 slot and then leaves the rest to
            // Hrz_InitSkyColor. The colour table isn't written directly here.
            c.V1 = rdram.ReadU32(c.GP + 4920);      // lw $v1, 4920($gp)
            if (CpuTracking)
                Lw(3, c.GP + 4920, c.V1);                // TRACK: lw $v1, 4920($gp)
            c.V0 = rdram.ReadU32(c.V0 - 2420);      // lw $v0, -2420($v0)
            if (CpuTracking)
                Lw(2, c.V0 - 2420, c.V0);                // TRACK: lw $v0, -2420($v0)
            rdram.WriteU32(c.V1 + 8, c.V0);         // sw $v0, 8($v1)
            if (CpuTracking)
                Sw(2, c.V1 + 8, c.V0);                   // TRACK: sw $v0, 8($v1)
            c.RA = 2148341132u;
            if (CpuTracking)
                Const(31, c.RA);
            Hrz_InitSkyColor__Fv(c, m);
        }
        c.RA = rdram.ReadU32(c.SP + 16);        // lw $ra, 16($sp)
        if (CpuTracking)
            Lw(31, c.SP + 16, c.RA);                 // TRACK: lw $ra, 16($sp)
        t4 = c.SP;
        c.SP = c.SP + 24;                          // addiu $sp, $sp, 24
        if (CpuTracking)
            Addi(29, 29, 24, c.SP, t4);              // TRACK: addiu $sp, $sp, 24
        return;
    }
}
