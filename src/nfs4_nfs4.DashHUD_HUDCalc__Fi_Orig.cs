/*
 * Updates a block of status words at 0x801139E8 for one object, chosen by the index in A0 from a
 * pointer table at 0x80110D0C. The object pointer stays in S1. Its fields at 0x354 through 0x390
 * are read against the global word at 0x8011F368. That comparison decides whether the block's
 * 0x34, 0x14, 0x5C and 0x18 fields are reset or copied, and whether the flag word at GP+0x187C is
 * set or cleared. Four calls then receive S1 and pointers into the block, and two of their V0
 * results are stored in it. RA, S0 and S1 are saved in a 32-byte frame and restored before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Inputs come through the emulated registers: A0 is the table index and GP must already point
    /// at the global area holding the flag at +0x187C. No meaningful result is left in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DashHUD_HUDCalc__Fi_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory. Every read and write below
        // goes through this concrete instance.
        var b = (PSMemory)(object)m;
        // addiu $sp, $sp, -0x20
        { var op__ = c.SP;
        // The frame holds S0 at +16, S1 at +20 and RA at +24. The closing lines restore these and
        // add the same 32 back to SP.
        c.SP -= 32;
        // Each PgxpCpu call repeats the step just executed, by register number (29 is SP, 2 is V0,
        // 5 is A1, 31 is RA), with its result and source values. It runs only while tracking is
        // on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, op__); }

        // lui $v0, 0x8011
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // addiu $a1, $v0, 0x3a04
        { var op__ = c.V0;
        // A1 becomes 0x80113A04. Subtracting 0x1C later gives 0x801139E8, the base of the block
        // that the rest of the routine fills.
        c.A1 = c.V0 + 14852;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 14852, c.A1, op__); }
        // sw $ra, 0x18($sp)
        b.WriteU32(c.SP + 24, c.RA);
        // RA must be saved here because each emulated jal below overwrites c.RA with its own
        // return address.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // sw $s1, 0x14($sp)
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // Both arms store S0 into the frame. All of the routine's work sits in the else arm, which
        // runs when A1 is nonzero.
        if (c.A1 == 0)
        {
            // sw $s0, 0x10($sp)
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        else
        {
            // sw $s0, 0x10($sp)
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // lui $v0, 0x8011
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu $v0, $v0, 0xd0c
            { var op__ = c.V0;
            c.V0 = c.V0 + 3340;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3340, c.V0, op__); }
            // sll $v1, $a0, 2
            { var op__ = c.A0;
            // The index is scaled by 4 to address a table of 32-bit pointers at 0x80110D0C. For A0
            // = 2, the entry is read from 0x80110D14.
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, op__); }
            // addu $v1, $v1, $v0
            { var op1__ = c.V1; var op2__ = c.V0;
            c.V1 = op1__ + op2__;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, op1__, op2__); }
            // lw $s1, 0x0($v1)
            c.S1 = b.ReadU32(c.V1 + 0);
            // The object pointer goes into callee-saved S1, so it survives the four calls near the
            // end and is passed to three of them.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V1 + 0, c.S1);
            // lw $v0, 0x360($s1)
            c.V0 = b.ReadU32(c.S1 + 864);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 864, c.V0);
            // addiu $a0, $a1, -0x1c
            { var op__ = c.A1;
            // A0 now holds 0x801139E8. Offsets such as 0x14, 0x34, 0x38 and 0x5C below are
            // relative to this block.
            c.A0 = c.A1 - 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, -28, c.A0, op__); }
            // addiu $v0, $v0, 0x1
            { var op__ = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, op__); }
            // Block 0x38 becomes S1's 0x360 field plus one, clamped to at least 1. A stored -3
            // gives -2, so 1 is written instead. Both arms perform the first store, and only the
            // non-positive arm overwrites it.
            if ((int)c.V0 > 0)
            {
                // sw $v0, 0x38($a0)
                b.WriteU32(c.A0 + 56, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 56, c.V0);
            }
            else
            {
                // sw $v0, 0x38($a0)
                b.WriteU32(c.A0 + 56, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 56, c.V0);
                // addiu $v0, $zero, 0x1
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sw $v0, 0x38($a0)
                b.WriteU32(c.A0 + 56, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 56, c.V0);
            }
            // lw $v0, 0x38($a0)
            c.V0 = b.ReadU32(c.A0 + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 56, c.V0);
            // lw $v1, 0x3c($a0)
            c.V1 = b.ReadU32(c.A0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 60, c.V1);
            // slt $v0, $v1, $v0
            { var op1__ = c.V1; var op2__ = c.V0;
            // Block 0x3C acts as an upper limit on 0x38 (signed compare). With 0x360 = 6 and a
            // limit of 4, 0x38 goes from 7 to 4. When the limit is at least 1, 0x38 ends in [1,
            // limit].
            c.V0 = (int)op1__ < (int)op2__ ? (uint)1 : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, op1__, op2__); }
            // V0 is set to 0x80120000 on both sides so that the -0xC98 load below reads the global
            // word at 0x8011F368.
            if (c.V0 == 0)
            {
                // lui $v0, 0x8012
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                // lui $v0, 0x8012
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // sw $v1, 0x38($a0)
                b.WriteU32(c.A0 + 56, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 56, c.V1);
            }
            // lw $v1, -0xc98($v0)
            c.V1 = b.ReadU32(c.V0 - 3224);
            // This global word is the reference value for every distance test that follows. It is
            // read again later because V0 and V1 are reused in between.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 3224, c.V1);
            // slti $v0, $v1, 0x200
            { var op__ = c.V1;
            // A signed value below 512 takes the short path. The block's 0x34 and 0x14 fields are
            // zeroed, the flag at GP+0x187C is left untouched, and the final tests still run.
            c.V0 = (int)c.V1 < 512 ? (uint)1 : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 512, c.V0, op__); }
            // skipReload means V0 already holds 0x80120000 for the final reload of the global.
            // clearGpFlag requests a zero store to GP+0x187C after the selection.
            bool skipReload = false;
            bool clearGpFlag = false;
            if (c.V0 != 0)
            {
                // sw $zero, 0x34($a0)
                b.WriteU32(c.A0 + 52, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 52, 0);
                // sw $zero, 0x14($a0)
                b.WriteU32(c.A0 + 20, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 20, 0);
            }
            else
            {
                // lw $a1, 0x360($s1)
                c.A1 = b.ReadU32(c.S1 + 864);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 864, c.A1);
                // A reset is chosen when S1's 0x360 field is zero. It is also chosen when the
                // global is 320 or more past S1's 0x364 field and S1's 0x390 field is not 2. Every
                // other case uses the array path.
                bool doReset = false;
                if (c.A1 != 0)
                {
                    // lw $v0, 0x364($s1)
                    c.V0 = b.ReadU32(c.S1 + 868);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 868, c.V0);
                    // subu $v0, $v1, $v0
                    { var op1__ = c.V1; var op2__ = c.V0;
                    // This is the signed distance from S1's 0x364 field to the global. With 900
                    // and 700 the difference is 200, under 320, so the array path is kept whatever
                    // 0x390 holds.
                    c.V0 = op1__ - op2__;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, op1__, op2__); }
                    // slti $v0, $v0, 0x140
                    { var op__ = c.V0;
                    c.V0 = (int)c.V0 < 320 ? (uint)1 : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 320, c.V0, op__); }
                    if (c.V0 != 0)
                    {
                        // addiu $v0, $a1, -0x1
                        { var op__ = c.A1;
                        // V0 becomes the 0x360 count minus one, used as the index into S1's word
                        // array at 0x368. The 0x390 == 2 arm recomputes the same value.
                        c.V0 = c.A1 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, op__); }
                    }
                    else
                    {
                        // addiu $v0, $a1, -0x1
                        { var op__ = c.A1;
                        c.V0 = c.A1 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, op__); }
                        // lw $v1, 0x390($s1)
                        c.V1 = b.ReadU32(c.S1 + 912);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 912, c.V1);
                        // addiu $v0, $zero, 0x2
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // A 0x390 field other than 2 sends a stale distance to the reset path. V1
                        // is already loaded with 0x80110000 for that path's block address.
                        if (c.V1 != c.V0)
                        {
                            // lui $v1, 0x8011
                            c.V1 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            doReset = true;
                        }
                        else
                        {
                            // lui $v1, 0x8011
                            c.V1 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // addiu $v0, $a1, -0x1
                            { var op__ = c.A1;
                            c.V0 = c.A1 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, op__); }
                        }
                    }
                    if (!doReset)
                    {
                        // sll $v0, $v0, 2
                        { var op__ = c.V0;
                        // This reads element (count - 1) of the word array at S1+0x368 into V1,
                        // which is then stored to block 0x34. A count of 3 reads S1+0x370.
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, op__); }
                        // addu $v0, $s1, $v0
                        { var op1__ = c.S1; var op2__ = c.V0;
                        c.V0 = op1__ + op2__;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, op1__, op2__); }
                        // lw $v1, 0x368($v0)
                        c.V1 = b.ReadU32(c.V0 + 872);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 872, c.V1);
                        // lui $v0, 0x8011
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // addiu $a2, $v0, 0x44a4
                        { var op__ = c.V0;
                        // A2 is set to 0x801144A4. The word there, and later the word at A2+0xBC
                        // (0x80114560), are each compared with the 4 held in A1.
                        c.A2 = c.V0 + 17572;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, 17572, c.A2, op__); }
                        // sw $v1, 0x34($a0)
                        b.WriteU32(c.A0 + 52, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 52, c.V1);
                        // lw $v0, 0x44a4($v0)
                        c.V0 = b.ReadU32(c.V0 + 17572);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17572, c.V0);
                        // addiu $a1, $zero, 0x4
                        c.A1 = 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        // doCompare stays true unless the copy below runs. The copy is never tried
                        // when the word at 0x801144A4 equals 4, or when the signed word at
                        // 0x8013E6D8 is 2 or more.
                        bool doCompare = true;
                        if (c.V0 == c.A1)
                        {
                            // lui $v0, 0x8011
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            // lui $v0, 0x8011
                            c.V0 = 2148597760;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // lui $v0, 0x8014
                            c.V0 = 2148794368;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // lw $v0, -0x1928($v0)
                            c.V0 = b.ReadU32(c.V0 - 6440);
                            // V0 was 0x80140000, so this load reads 0x8013E6D8.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6440, c.V0);
                            // slti $v0, $v0, 0x2
                            { var op__ = c.V0;
                            c.V0 = (int)c.V0 < 2 ? (uint)1 : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, op__); }
                            if (c.V0 == 0)
                            {
                                // lui $v0, 0x8011
                                c.V0 = 2148597760;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                            else
                            {
                                // lui $v0, 0x8011
                                c.V0 = 2148597760;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // lw $v0, 0x5c($a0)
                                c.V0 = b.ReadU32(c.A0 + 92);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 92, c.V0);
                                // Within this branch the copy runs in three cases: block 0x5C is
                                // zero, the new 0x34 value is signed-less than 0x5C, or the word
                                // at 0x80114560 equals 4.
                                bool doCopy = true;
                                if (c.V0 == 0)
                                {
                                    // slt $v0, $v1, $v0
                                    { var op1__ = c.V1; var op2__ = c.V0;
                                    c.V0 = (int)op1__ < (int)op2__ ? (uint)1 : 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, op1__, op2__); }
                                    // lui $v0, 0x8011
                                    c.V0 = 2148597760;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    // slt $v0, $v1, $v0
                                    { var op1__ = c.V1; var op2__ = c.V0;
                                    c.V0 = (int)op1__ < (int)op2__ ? (uint)1 : 0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, op1__, op2__); }
                                    if (c.V0 != 0)
                                    {
                                        // lui $v0, 0x8011
                                        c.V0 = 2148597760;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    }
                                    else
                                    {
                                        // lui $v0, 0x8011
                                        c.V0 = 2148597760;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        // lw $v0, 0xbc($a2)
                                        c.V0 = b.ReadU32(c.A2 + 188);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 188, c.V0);
                                        if (c.V0 != c.A1)
                                        {
                                            // lui $v0, 0x8011
                                            c.V0 = 2148597760;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            doCopy = false;
                                        }
                                        else
                                        {
                                            // lui $v0, 0x8011
                                            c.V0 = 2148597760;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            // lui $v0, 0x8011
                                            c.V0 = 2148597760;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        }
                                    }
                                }
                                // The copy sets block 0x14 to 1 and records 0x34 into 0x5C. It
                                // skips the compare and flag logic, so GP+0x187C keeps its value
                                // and V0 is reset for the final reload.
                                if (doCopy)
                                {
                                    // addiu $v0, $v0, 0x39e8
                                    { var op__ = c.V0;
                                    // V0 becomes 0x801139E8, the same block base that A0 held, so
                                    // the 0x14, 0x34 and 0x5C offsets address the same fields.
                                    c.V0 = c.V0 + 14824;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 14824, c.V0, op__); }
                                    // lw $a0, 0x34($v0)
                                    c.A0 = b.ReadU32(c.V0 + 52);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 52, c.A0);
                                    // addiu $v1, $zero, 0x1
                                    c.V1 = 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                    // sw $v1, 0x14($v0)
                                    b.WriteU32(c.V0 + 20, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 20, c.V1);
                                    // sw $a0, 0x5c($v0)
                                    b.WriteU32(c.V0 + 92, c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 92, c.A0);
                                    doCompare = false;
                                }
                            }
                        }
                        if (doCompare)
                        {
                            // addiu $a0, $v0, 0x39e8
                            { var op__ = c.V0;
                            c.A0 = c.V0 + 14824;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 14824, c.A0, op__); }
                            // lw $v1, 0x5c($a0)
                            c.V1 = b.ReadU32(c.A0 + 92);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 92, c.V1);
                            // lw $v0, 0x34($a0)
                            c.V0 = b.ReadU32(c.A0 + 52);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 52, c.V0);
                            // Block 0x14 is set to 1 when the recorded 0x5C equals the current
                            // 0x34. When they differ, 0x14 keeps whatever value it had.
                            if (c.V1 != c.V0)
                            {
                                // lui $v1, 0x8012
                                c.V1 = 2148663296;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            }
                            else
                            {
                                // lui $v1, 0x8012
                                c.V1 = 2148663296;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                // addiu $v0, $zero, 0x1
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // sw $v0, 0x14($a0)
                                b.WriteU32(c.A0 + 20, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 20, c.V0);
                            }
                            // lw $v0, 0x354($s1)
                            c.V0 = b.ReadU32(c.S1 + 852);
                            // Block 0x14 is forced to 0 once the global exceeds S1's 0x354 field
                            // plus 192. With 0x354 = 1000, a global of 1193 clears it and 1192
                            // does not.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 852, c.V0);
                            // lw $v1, -0xc98($v1)
                            c.V1 = b.ReadU32(c.V1 - 3224);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 3224, c.V1);
                            // addiu $v0, $v0, 0xc0
                            { var op__ = c.V0;
                            c.V0 = c.V0 + 192;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 192, c.V0, op__); }
                            // slt $v0, $v0, $v1
                            { var op1__ = c.V0; var op2__ = c.V1;
                            c.V0 = (int)op1__ < (int)op2__ ? (uint)1 : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, op1__, op2__); }
                            if (c.V0 != 0)
                            {
                                // sw $zero, 0x14($a0)
                                b.WriteU32(c.A0 + 20, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 20, 0);
                            }
                            // lw $v0, 0x14($a0)
                            c.V0 = b.ReadU32(c.A0 + 20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20, c.V0);
                            // GP+0x187C is made to follow (block 0x14 is nonzero) AND (bit 4 of
                            // the global is set). It is set to 1 when both hold, and otherwise
                            // cleared if it is nonzero. While 0x14 stays 1, the flag is 1 for
                            // globals 528 to 543 and 0 for 544 to 559.
                            bool checkGpFlag = true;
                            if (c.V0 == 0)
                            {
                                // andi $v0, $v1, 0x10
                                { var op__ = c.V1;
                                c.V0 = c.V1 & 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, op__); }
                            }
                            else
                            {
                                // andi $v0, $v1, 0x10
                                { var op__ = c.V1;
                                c.V0 = c.V1 & 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, op__); }
                                if (c.V0 != 0)
                                {
                                    // Both conditions hold here. Each inner path leaves V0 at
                                    // 0x80120000, so the reload setup is skipped and the flag is
                                    // not cleared.
                                    checkGpFlag = false;
                                    skipReload = true;
                                    // lw $v0, 0x187c($gp)
                                    c.V0 = b.ReadU32(c.GP + 6268);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6268, c.V0);
                                    if (c.V0 != 0)
                                    {
                                        // lui $v0, 0x8012
                                        c.V0 = 2148663296;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    }
                                    else
                                    {
                                        // lui $v0, 0x8012
                                        c.V0 = 2148663296;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        // addiu $v0, $zero, 0x1
                                        c.V0 = 1;
                                        // The flag is written only when it was zero, so an
                                        // existing nonzero value is kept rather than rewritten.
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        // sw $v0, 0x187c($gp)
                                        b.WriteU32(c.GP + 6268, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6268, c.V0);
                                        // lui $v0, 0x8012
                                        c.V0 = 2148663296;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                            }
                            if (checkGpFlag)
                            {
                                // lw $v0, 0x187c($gp)
                                c.V0 = b.ReadU32(c.GP + 6268);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6268, c.V0);
                                // A zero flag needs no store, and V0 is already set for the
                                // reload. A nonzero flag is cleared by the clearGpFlag store after
                                // the selection.
                                if (c.V0 == 0)
                                {
                                    // lui $v0, 0x8012
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    skipReload = true;
                                }
                                else
                                {
                                    // lui $v0, 0x8012
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    clearGpFlag = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // lui $v1, 0x8011
                    c.V1 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    doReset = true;
                }
                // The reset clears block 0x14 and sets block 0x34 to the global minus S1's 0x364
                // field (900 and 700 give 200). It clears the GP flag only if that flag was
                // nonzero.
                if (doReset)
                {
                    // addiu $v1, $v1, 0x39e8
                    { var op__ = c.V1;
                    c.V1 = c.V1 + 14824;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 14824, c.V1, op__); }
                    // lw $a1, 0x364($s1)
                    c.A1 = b.ReadU32(c.S1 + 868);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 868, c.A1);
                    // lui $v0, 0x8012
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // sw $zero, 0x14($v1)
                    b.WriteU32(c.V1 + 20, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 20, 0);
                    // lw $v0, -0xc98($v0)
                    c.V0 = b.ReadU32(c.V0 - 3224);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
                    // lw $a0, 0x187c($gp)
                    c.A0 = b.ReadU32(c.GP + 6268);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 6268, c.A0);
                    // subu $v0, $v0, $a1
                    { var op1__ = c.V0; var op2__ = c.A1;
                    c.V0 = op1__ - op2__;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, op1__, op2__); }
                    if (c.A0 == 0)
                    {
                        // sw $v0, 0x34($v1)
                        b.WriteU32(c.V1 + 52, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 52, c.V0);
                    }
                    else
                    {
                        // sw $v0, 0x34($v1)
                        b.WriteU32(c.V1 + 52, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 52, c.V0);
                        clearGpFlag = true;
                    }
                }
                // This one zero store serves both the reset path and the compare path whenever
                // either found the flag nonzero.
                if (clearGpFlag)
                {
                    // sw $zero, 0x187c($gp)
                    b.WriteU32(c.GP + 6268, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 6268, 0);
                }
            }
            // Paths that may have left another value in V0 get 0x80120000 here, so the load below
            // reads the global again.
            if (!skipReload)
            {
                // lui $v0, 0x8012
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // lw $v0, -0xc98($v0)
            c.V0 = b.ReadU32(c.V0 - 3224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
            // lw $v1, 0x364($s1)
            c.V1 = b.ReadU32(c.S1 + 868);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 868, c.V1);
            // subu $v0, $v0, $v1
            { var op1__ = c.V0; var op2__ = c.V1;
            c.V0 = op1__ - op2__;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, op1__, op2__); }
            // slti $v0, $v0, 0x140
            { var op__ = c.V0;
            // This repeats the 320 distance test against S1's 0x364 field, using the value after
            // any changes above, to decide block 0x18.
            c.V0 = (int)c.V0 < 320 ? (uint)1 : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 320, c.V0, op__); }
            // Block 0x18 becomes 1 only when the distance is under 320 and block 0x38 equals its
            // limit at 0x3C. In every other case the zero store at 0x80113A00, which is that same
            // block+0x18 word, runs instead.
            bool clearHudFlag = true;
            if (c.V0 == 0)
            {
                // lui $v0, 0x8011
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lui $v0, 0x8011
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                // lui $v0, 0x8011
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // addiu $a0, $v0, 0x39e8
                { var op__ = c.V0;
                c.A0 = c.V0 + 14824;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 14824, c.A0, op__); }
                // lw $v1, 0x38($a0)
                c.V1 = b.ReadU32(c.A0 + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 56, c.V1);
                // lw $v0, 0x3c($a0)
                c.V0 = b.ReadU32(c.A0 + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 60, c.V0);
                if (c.V1 != c.V0)
                {
                    // lui $v0, 0x8011
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    // lui $v0, 0x8011
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // addiu $v0, $zero, 0x1
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // sw $v0, 0x18($a0)
                    b.WriteU32(c.A0 + 24, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24, c.V0);
                    clearHudFlag = false;
                }
            }
            if (clearHudFlag)
            {
                // sw $zero, 0x3a00($v0)
                b.WriteU32(c.V0 + 14848, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 14848, 0);
            }
            // move $a0, $s1
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // jal Stats_GetPosition__FP8Car_tObj
            c.RA = 0x8009BD8C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Stats_GetPosition__FP8Car_tObj(c, m);
            // lui $s0, 0x8011
            c.S0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // addiu $s0, $s0, 0x39e8
            { var op__ = c.S0;
            // S0 now holds the block base 0x801139E8. Being callee-saved, it stays valid across
            // the remaining calls that fill block fields.
            c.S0 = c.S0 + 14824;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 14824, c.S0, op__); }
            // sw $v0, 0x54($s0)
            b.WriteU32(c.S0 + 84, c.V0);
            // The V0 result of Stats_GetPosition__FP8Car_tObj is stored at block 0x54.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 84, c.V0);
            // jal Stats_GetNumOpponents__Fv
            c.RA = 0x8009BD9C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Stats_GetNumOpponents__Fv(c, m);
            // move $a0, $s1
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // addiu $a1, $s0, 0x44
            { var op__ = c.S0;
            c.A1 = c.S0 + 68;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 68, c.A1, op__); }
            // addiu $a2, $s0, 0x50
            { var op__ = c.S0;
            // Cars_InitDashData__FP8Car_tObjPiT1 receives S1 in A0 and pointers to block+0x44 and
            // block+0x50 in A1 and A2. These are set before the 0x58 store, matching the
            // instruction order on the target.
            c.A2 = c.S0 + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, 80, c.A2, op__); }
            // sw $v0, 0x58($s0)
            b.WriteU32(c.S0 + 88, c.V0);
            // The V0 result of Stats_GetNumOpponents__Fv is stored at block 0x58.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
            // jal Cars_InitDashData__FP8Car_tObjPiT1
            c.RA = 0x8009BDB0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_InitDashData__FP8Car_tObjPiT1(c, m);
            // move $a0, $s1
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // addiu $a1, $s0, 0x40
            { var op__ = c.S0;
            c.A1 = c.S0 + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 64, c.A1, op__); }
            // addiu $a2, $s0, 0x48
            { var op__ = c.S0;
            c.A2 = c.S0 + 72;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, 72, c.A2, op__); }
            // addiu $a3, $s0, 0x4c
            { var op__ = c.S0;
            // Cars_GetDashData__FP8Car_tObjPiN21 receives S1 and pointers to block+0x40, +0x48 and
            // +0x4C, which are read back immediately after it returns.
            c.A3 = c.S0 + 76;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, 76, c.A3, op__); }
            // jal Cars_GetDashData__FP8Car_tObjPiN21
            c.RA = 0x8009BDC4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cars_GetDashData__FP8Car_tObjPiN21(c, m);
            // lw $v0, 0x4c($s0)
            c.V0 = b.ReadU32(c.S0 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 76, c.V0);
            // lh $v1, 0x52($s0)
            c.V1 = (uint)(short)b.ReadU16(c.S0 + 82);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 82, c.V1);
            // Block 0x4C is replaced by its absolute value, so -250 becomes 250. 0x80000000 stays
            // unchanged because the 32-bit negation wraps.
            if ((int)c.V0 < 0)
            {
                // subu $v0, $zero, $v0
                { var op1__ = 0u; var op2__ = c.V0;
                c.V0 = op1__ - op2__;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, op1__, op2__); }
            }
            // sw $v0, 0x4c($s0)
            b.WriteU32(c.S0 + 76, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 76, c.V0);
            // sw $v1, 0x50($s0)
            b.WriteU32(c.S0 + 80, c.V1);
            // The signed halfword read from 0x52 lies inside the word at 0x50. It is written back
            // over that whole word, sign-extended, so a halfword of 0xFFFE makes the word -2.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 80, c.V1);
        }
        // lw $ra, 0x18($sp)
        c.RA = b.ReadU32(c.SP + 24);
        // RA, S1 and S0 are reloaded from the same frame offsets used at entry. The callers'
        // values are restored even though the calls above changed these registers.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        // lw $s1, 0x14($sp)
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        // lw $s0, 0x10($sp)
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // addiu $sp, $sp, 0x20
        { var op__ = c.SP;
        // This releases exactly the 32 bytes reserved at entry, returning SP to its value on
        // entry.
        c.SP += 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, op__); }
    }
}
