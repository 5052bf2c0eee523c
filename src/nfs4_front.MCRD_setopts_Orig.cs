/*
 * Fills a fixed block, called H here (the base constant plus 12792), from a caller's options
 * record, and a second fixed block, called B here (H plus 608), from a file record.
 * MCRD_setopts_Orig writes H+0..H+47 from the record at A0, choosing bytes H+4 and H+5 and a
 * 10-byte field at H+6 from the record's first two words. MCRD_loadfile sends control to the hook
 * in slot 897 when one is set, else to MCRD_loadfile_Orig, which prepares B, stores into it, calls
 * with H+4 as source when its third argument is nonzero, copies fields from the record at A1 and
 * writes H+48 and H+52. Both routines keep pointers in callee-saved registers so they survive the
 * calls made, saving and restoring those registers in a stack frame. When Pgxp.CpuTracking is on,
 * each register or memory step is mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Takes the options record address in A0 and writes into H, returning nothing. Word +4 of the
    /// record picks the path: zero clears H+0 and the byte at H+4; nonzero sets H+4 to 66, sets H+5
    /// from word +0 (1 gives 73, 2 gives 69, 0 or any other value gives 65), fills the field at H+6
    /// through a call, writes zero at H+16 and stores word +0 at H+0. Both paths then copy record
    /// words +8 and +12 through +32 into H+20..H+47.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MCRD_setopts_Orig(CpuContext c, IMemory m)
    {
        // All memory access goes through M; the cast throws InvalidCastException if m is not a
        // PSMemory.
        PSMemory M = (PSMemory)m;
        // 0x8006AB90: addiu $sp, $sp, -0x20
        uint t18 = c.SP;
        // 32-byte frame; slots +16, +20 and +24 hold S0, S1 and RA until the epilogue reloads
        // them.
        c.SP = c.SP - 32u;
        // SP is already updated, so the tracker gets the old value from t18 as the source operand.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, t18); }
        // 0x8006AB94: sw      $s1, 0x14($sp)
        M.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // 0x8006AB98: addu    $s1, $a0, $zero
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        // 0x8006AB9C: sw      $ra, 0x18($sp)
        M.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        // 0x8006ABA0: sw      $s0, 0x10($sp)
        M.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // 0x8006ABA4: lw      $v0, 0x4($s1)
        c.V0 = M.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 4u, c.V0); }
        // Example: a record whose word +4 is 0 only clears H+0 and the byte at H+4, leaving
        // H+5..H+19 as they were; the shared tail below still runs.
        if ((c.V0) == 0u)
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint t63 = c.V1;
            // V0 becomes H while V1 keeps the bare base, so the word store at V1+12792 hits the
            // same address as H+0.
            c.V0 = c.V1 + 12792u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)12792), c.V0, t63); }
            M.WriteU8(c.V0 + 4u, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 4u, 0u); }
            M.WriteU32(c.V1 + 12792u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 12792u, 0u); }
        }
        else
        {
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint t135 = c.V0;
            // A0 holds H in this branch for the byte stores at +4 and +5.
            c.A0 = c.V0 + 12792u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)12792), c.A0, t135); }
            c.V0 = 66u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            M.WriteU8(c.A0 + 4u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0); }
            // Word +0 selects the byte for H+5. Trace: word 2 fails the test for 1, fails the test
            // for 0, matches 2, and 69 is stored at H+5.
            c.V1 = M.ReadU32(c.S1 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0u, c.V1); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0)
            {
                c.V0 = 73u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                M.WriteU8(c.A0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5u, c.V0); }
            }
            else
            {
                c.V0 = 73u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if ((c.V1) == 0u)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // This arm addresses base plus 12797, which is H+5, the same byte the other
                    // arms reach as A0+5.
                    c.V1 = 2147811328u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V0 = 65u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    M.WriteU8(c.V1 + 12797u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 12797u, c.V0); }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0)
                    {
                        c.V1 = 2147811328u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V0 = 69u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        M.WriteU8(c.A0 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5u, c.V0); }
                    }
                    else
                    {
                        // Any value other than 0, 1 and 2 lands here and gets 65, the same byte as
                        // word 0.
                        c.V1 = 2147811328u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V0 = 65u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        M.WriteU8(c.V1 + 12797u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 12797u, c.V0); }
                    }
                }
            }
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            uint t40 = c.S0;
            // S0 becomes H+6 and, being callee-saved, is still valid after the call for the stores
            // at H+16 and H+0.
            c.S0 = c.S0 + 12798u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)12798), c.S0, t40); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // Arguments are A0 = H+6, A1 = record word +4 (the nonzero value that chose this
            // branch) and A2 = 10.
            c.A1 = M.ReadU32(c.S1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 4u, c.A1); }
            c.A2 = 10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // RA is set to a fixed constant before the call; the entry RA stays in frame slot +24
            // and is reloaded before return.
            c.RA = 2147810060u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.func_800F6A60(c, m);
            // Written after the call, so the byte at H+16 (10 past H+6) is zero whatever the call
            // left there.
            M.WriteU8(c.S0 + 10u, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 10u, 0u); }
            c.V0 = M.ReadU32(c.S1 + 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0u, c.V0); }
            // S0-6 is H+0. Word +0 is read again rather than taken from V1, which is not kept
            // across the call.
            M.WriteU32(c.S0 - 6u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 - 6u, c.V0); }
        }
        // V0 is rebuilt as H because both branches leave it holding other values.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V1 = M.ReadU32(c.S1 + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 20u, c.V1); }
        uint t70 = c.V0;
        c.V0 = c.V0 + 12792u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)12792), c.V0, t70); }
        // Record words +20, +24, +28 and +32 go to H+32, H+36, H+40 and H+44.
        M.WriteU32(c.V0 + 32u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 32u, c.V1); }
        c.V1 = M.ReadU32(c.S1 + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 24u, c.V1); }
        M.WriteU32(c.V0 + 36u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 36u, c.V1); }
        c.V1 = M.ReadU32(c.S1 + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 28u, c.V1); }
        M.WriteU32(c.V0 + 40u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 40u, c.V1); }
        c.V1 = M.ReadU32(c.S1 + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 32u, c.V1); }
        M.WriteU32(c.V0 + 44u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 44u, c.V1); }
        c.V1 = M.ReadU32(c.S1 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 8u, c.V1); }
        M.WriteU32(c.V0 + 20u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 20u, c.V1); }
        // Each left/right pair assembles one 32-bit word from an address that need not be
        // 4-aligned: +15/+12 gives the word at record +12, +19/+16 the word at +16. A3 and T0 are
        // overwritten here and not restored.
        c.A3 = M.ReadWordLeft(c.A3, c.S1 + 15u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.A3 = M.ReadWordRight(c.A3, c.S1 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.T0 = M.ReadWordLeft(c.T0, c.S1 + 19u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = M.ReadWordRight(c.T0, c.S1 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        // The matching store pairs put those words at H+24 and H+28, so record bytes +12..+19 land
        // at H+24..H+31 with no alignment assumed.
        M.WriteWordLeft(c.V0 + 27u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 27u, c.A3); }
        M.WriteWordRight(c.V0 + 24u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 24u, c.A3); }
        M.WriteWordLeft(c.V0 + 31u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 31u, c.T0); }
        M.WriteWordRight(c.V0 + 28u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 28u, c.T0); }
        // Reloads RA, S1 and S0 from the slots written at entry, so the caller sees them
        // unchanged.
        c.RA = M.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
        c.S1 = M.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = M.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint t154 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, t154); }
        return;
    }

    /// <summary>0x8006AD68: addiu $sp, $sp, -0x28</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(897)]
    public static void MCRD_loadfile(CpuContext c, IMemory m)
    {
        // The slot index 897 is the same number as the HookSlot attribute on this method.
        var hook = __HookSlots[897];
        // A set hook runs in place of MCRD_loadfile_Orig, which is then not called; a null slot
        // falls through to it.
        if (hook != null) { hook(c, m); return; }
        MCRD_loadfile_Orig(c, m);
    }

    /// <summary>0x8006AD68: addiu $sp, $sp, -0x28</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MCRD_loadfile_Orig(CpuContext c, IMemory m)
    {
        // Arguments: the A0 value is stored at B+0, A1 points to the source record and is kept in
        // S4, and A2 is a flag kept in S1. The 40-byte frame saves S0 through S4 and RA at
        // +16..+36.
        PSMemory M = (PSMemory)m;
        // 0x8006AD68: addiu   $sp, $sp, -0x28
        uint t49 = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, t49); }
        // 0x8006AD6C: sw      $s2, 0x18($sp)
        M.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        // 0x8006AD70: addu    $s2, $a0, $zero
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        // 0x8006AD74: sw      $s4, 0x20($sp)
        M.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        // 0x8006AD78: addu    $s4, $a1, $zero
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 5, c.S4); }
        // 0x8006AD7C: sw      $s1, 0x14($sp)
        M.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // 0x8006AD80: addu    $s1, $a2, $zero
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        // 0x8006AD84: sw      $s0, 0x10($sp)
        M.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // 0x8006AD88: lui     $s0, 0x8009
        c.S0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        // 0x8006AD8C: sw      $s3, 0x1C($sp)
        M.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        // 0x8006AD90: addiu   $s3, $s0, 0x3468
        uint t195 = c.S0;
        // S3 = B, the base plus 13400, which is H plus 608; it is callee-saved, so it stays valid
        // across all three calls.
        c.S3 = c.S0 + 13400u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 16, unchecked((short)13400), c.S3, t195); }
        // 0x8006AD94: addu    $a0, $s3, $zero
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
        // 0x8006AD98: sw      $ra, 0x24($sp)
        M.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
        // 0x8006AD9C: addiu   $a1, $zero, 0x23C
        c.A1 = 572u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        // 0x8006ADA0: jal     0x800F24D4
        c.RA = 2147810268u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.func_800F24D4(c, m);
        // 0x8006ADA8: beqz    $s1, .L8006ADD8
        if ((c.S1) == 0u)
        {
            // 0x8006ADC0: sw      $s2, 0x3468($s0)
            M.WriteU32(c.S0 + 13400u, c.S2);
            // Both arms store the A0 value at B+0; only the nonzero-flag arm also makes the call
            // with H+4 as source.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S0 + 13400u, c.S2); }
        }
        else
        {
            // 0x8006ADAC: sw      $s2, 0x3468($s0)
            M.WriteU32(c.S0 + 13400u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S0 + 13400u, c.S2); }
            // 0x8006ADB4: addiu   $a0, $s3, 0x4
            uint t74 = c.S3;
            // Only a nonzero A2 reaches this call, with destination block+4. The source, block-604,
            // is 0x800931FC, which is header+4 of MCRD_setopts_Orig: the byte set there, then the
            // +5 byte, then the field from +6 ending in the zero at +16.
            c.A0 = c.S3 + 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 19, unchecked((short)4), c.A0, t74); }
            // 0x8006ADB8: addiu   $a1, $s3, -0x25C
            uint t77 = c.S3;
            c.A1 = c.S3 - 604u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 19, unchecked((short)(-604)), c.A1, t77); }
            // 0x8006ADBC: jal     0x800E6714
            c.RA = 2147810288u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.func_800E6714(c, m);
        }
        // 0x8006ADC4: lw      $a1, 0x0($s4)
        c.A1 = M.ReadU32(c.S4 + 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S4 + 0u, c.A1); }
        // 0x8006ADCC: addiu   $a0, $s3, 0x4
        uint t94 = c.S3;
        // The call named strcat runs after either arm, with A0 = B+4 and A1 = the word read from
        // record +0.
        c.A0 = c.S3 + 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 19, unchecked((short)4), c.A0, t94); }
        // 0x8006ADD0: jal     0x800F24BC
        c.RA = 2147810300u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.strcat(c, m);
        // 0x8006ADD8: lw      $v0, 0x4($s4)
        c.V0 = M.ReadU32(c.S4 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 4u, c.V0); }
        // Record words +4, +8 and +12 go to B+28, B+32 and B+36; words +24, +28 and +32 go to
        // B+560, B+564 and B+568.
        M.WriteU32(c.S3 + 28u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 28u, c.V0); }
        c.V0 = M.ReadU32(c.S4 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 8u, c.V0); }
        M.WriteU32(c.S3 + 32u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 32u, c.V0); }
        c.V0 = M.ReadU32(c.S4 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 12u, c.V0); }
        M.WriteU32(c.S3 + 36u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 36u, c.V0); }
        c.V0 = M.ReadU32(c.S4 + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 24u, c.V0); }
        M.WriteU32(c.S3 + 560u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 560u, c.V0); }
        c.V0 = M.ReadU32(c.S4 + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 28u, c.V0); }
        M.WriteU32(c.S3 + 564u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 564u, c.V0); }
        c.V0 = M.ReadU32(c.S4 + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 32u, c.V0); }
        M.WriteU32(c.S3 + 568u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 568u, c.V0); }
        // 0x8006AE38: lw      $v0, 0x14($s4)
        c.V0 = M.ReadU32(c.S4 + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S4 + 20u, c.V0); }
        // 0x8006AE3C: addiu   $v1, $s3, -0x260
        uint t161 = c.S3;
        // V1 = B-608, which is H, used for the two stores at H+48 and H+52.
        c.V1 = c.S3 - 608u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 19, unchecked((short)(-608)), c.V1, t161); }
        // 0x8006AE4C: sw      $v0, 0x22C($s3)
        M.WriteU32(c.S3 + 556u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 556u, c.V0); }
        // 0x8006AE50: addiu   $v0, $s3, 0x2E
        uint t169 = c.S3;
        c.V0 = c.S3 + 46u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, unchecked((short)46), c.V0, t169); }
        // 0x8006AE54: sw      $v0, 0x24($s4)
        M.WriteU32(c.S4 + 36u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S4 + 36u, c.V0); }
        // 0x8006AE58: addiu   $v0, $s3, 0x2F
        uint t174 = c.S3;
        c.V0 = c.S3 + 47u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 19, unchecked((short)47), c.V0, t174); }
        // 0x8006AE5C: sw      $v0, 0x28($s4)
        M.WriteU32(c.S4 + 40u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S4 + 40u, c.V0); }
        // 0x8006AE60: addiu   $v0, $zero, 0x3
        c.V0 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x8006AE64: sw      $v0, 0x30($v1)
        M.WriteU32(c.V1 + 48u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 48u, c.V0); }
        // 0x8006AE68: sw      $zero, 0x34($v1)
        M.WriteU32(c.V1 + 52u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 52u, 0u); }
        // 0x8006AE6C: lw      $ra, 0x24($sp)
        c.RA = M.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        // 0x8006AE70: lw      $s4, 0x20($sp)
        c.S4 = M.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        // 0x8006AE74: lw      $s3, 0x1C($sp)
        c.S3 = M.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        // 0x8006AE78: lw      $s2, 0x18($sp)
        c.S2 = M.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        // 0x8006AE7C: lw      $s1, 0x14($sp)
        c.S1 = M.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        // 0x8006AE80: lw      $s0, 0x10($sp)
        c.S0 = M.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        // 0x8006AE84: addiu   $sp, $sp, 0x28
        uint t270 = c.SP;
        // Frame released; with S0-S4 and RA reloaded above, the caller sees its registers and SP
        // as before the call.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, t270); }
        // 0x8006AE88: jr      $ra
        return;
    }
}
