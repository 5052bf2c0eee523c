/*
 * Translated MIPS routines that read and write emulated registers through CpuContext and emulated
 * RAM through IMemory, taking arguments in A0–A3 and returning results in V0. Three GP-relative
 * words at offsets 460, 464 and 468 form shared state: InitThunder clears them, PlayThunder fills
 * them when the new A0 is larger than the stored one, and UpdateThunder counts the third word
 * down, plays a sound when it goes negative, then moves the first word by a random step and
 * re-arms the countdown. InitAsyncSfx fills a fixed 32-entry table, and func_80076E60 scales A0
 * piecewise linearly. When Pgxp.CpuTracking is set, each register or memory write is mirrored to
 * PgxpCpu with its MIPS register numbers.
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
        /// <summary>
        /// The public entry checks hook slot 494 first; a registered hook runs in place of the body
        /// and the body is skipped, otherwise the _Orig method runs. Every wrapper in this class
        /// has this shape with its own slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(494)]
        public static void func_80076E60(CpuContext c, IMemory m) { var __hook = __HookSlots[494]; if (__hook != null) { __hook(c, m); return; } func_80076E60_Orig(c, m); }
        /// <summary>
        /// When A0 is below 85 (signed) V0 = A0 * 96 &gt;&gt; 7, three quarters of A0; otherwise V1
        /// becomes 2 * A0 - 84 and V0 = V1 * 96 &gt;&gt; 7, doubling the slope. Examples: A0 = 40
        /// gives 3840 &gt;&gt; 7 = 30; A0 = 84 gives 63; A0 = 85 gives V1 = 86 and 8256 &gt;&gt; 7
        /// = 64; A0 = 100 gives V1 = 116 and 11136 &gt;&gt; 7 = 87. The arithmetic shift keeps
        /// negative inputs negative, and V1 is left changed on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80076E60_Orig(CpuContext c, IMemory m)
        {
    // func_80076E60 // returns: { $v0 }
    { uint pgxpTmp1 = c.A0; c.V0 = (uint)(((int)c.A0 < 85)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)85), c.V0, pgxpTmp1); } }
    // slti $v0, $a0, 0x55
    if (c.V0 == 0u)
    {
        { uint pgxpTmp1 = c.A0; c.V1 = unchecked(c.A0 << 1); if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, pgxpTmp1); } }
        // sll $v1, $a0, 1
    }
    else
    {
        { uint pgxpTmp1 = c.A0; c.V1 = unchecked(c.A0 << 1); if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 1, c.V1, pgxpTmp1); } }
        // sll $v1, $a0, 1
        { uint pgxpTmp1 = c.A0; c.V0 = unchecked(c.A0 << 1); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, pgxpTmp1); } }
        // sll $v0, $a0, 1
        { uint pgxpTmp1 = c.V0; uint pgxpTmp2 = c.A0; c.V0 = unchecked(c.V0 + c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, pgxpTmp1, pgxpTmp2); } }
        // addu $v0, $v0, $a0
        { uint pgxpTmp1 = c.V0; c.V0 = unchecked(c.V0 << 5); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, pgxpTmp1); } }
        // sll $v0, $v0, 5
        { uint pgxpTmp1 = c.V0; c.V0 = (uint)(0u + ((int)c.V0 >> 7)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, pgxpTmp1); } }
        // sra $v0, $v0, 7
        return;
    }
    // addiu $v1, $v1, -0x54
    { uint pgxpTmp1 = c.V1; c.V1 = unchecked(c.V1 - 84u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(-84)), c.V1, pgxpTmp1); } }
    // sll $v0, $v1, 1
    { uint pgxpTmp1 = c.V1; c.V0 = unchecked(c.V1 << 1); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, pgxpTmp1); } }
    // addu $v0, $v0, $v1
    { uint pgxpTmp1 = c.V0; uint pgxpTmp2 = c.V1; c.V0 = unchecked(c.V0 + c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, pgxpTmp1, pgxpTmp2); } }
    // sll $v0, $v0, 5
    { uint pgxpTmp1 = c.V0; c.V0 = unchecked(c.V0 << 5); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, pgxpTmp1); } }
    // sra $v0, $v0, 7
    { uint pgxpTmp1 = c.V0; c.V0 = (uint)(0u + ((int)c.V0 >> 7)); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 7, c.V0, pgxpTmp1); } }
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(495)]
        public static void AudioCmn_GetTrackRecordLapTime__Fv(CpuContext c, IMemory m) { var __hook = __HookSlots[495]; if (__hook != null) { __hook(c, m); return; } AudioCmn_GetTrackRecordLapTime__Fv_Orig(c, m); }
        /// <summary>
        /// Reads one word of emulated RAM at 0x8020456C (0x80200000 plus 17804) and returns it in
        /// V0, with no other side effects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_GetTrackRecordLapTime__Fv_Orig(CpuContext c, IMemory m)
        {
    // AudioCmn_GetTrackRecordLapTime__Fv // returns: { $v0 }
    var __ms = (PSMemory)m;
    // lui $v0, 0x8020
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    // lw $v0, 0x456c($v0)
    c.V0 = __ms.ReadU32(c.V0 + 17804u);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 17804u, c.V0); }
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(496)]
        public static void AudioCmn_InitThunder__Fv(CpuContext c, IMemory m) { var __hook = __HookSlots[496]; if (__hook != null) { __hook(c, m); return; } AudioCmn_InitThunder__Fv_Orig(c, m); }
        /// <summary>
        /// Zeroes the three words at GP+460, GP+464 and GP+468, so UpdateThunder's positive check
        /// on the first word fails until PlayThunder stores a larger value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_InitThunder__Fv_Orig(CpuContext c, IMemory m)
        {
    // AudioCmn_InitThunder__Fv
    var __ms = (PSMemory)m;
    // sw $zero, 0x1cc($gp)
    __ms.WriteU32(c.GP + 460u, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 460u, 0u); }
    // sw $zero, 0x1d0($gp)
    __ms.WriteU32(c.GP + 464u, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 464u, 0u); }
    // sw $zero, 0x1d4($gp)
    __ms.WriteU32(c.GP + 468u, 0u);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 468u, 0u); }
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(497)]
        public static void AudioCmn_PlayThunder__Fii(CpuContext c, IMemory m) { var __hook = __HookSlots[497]; if (__hook != null) { __hook(c, m); return; } AudioCmn_PlayThunder__Fii_Orig(c, m); }
        /// <summary>
        /// Accepts a request only when the stored word at GP+460 is signed-less than A0; otherwise
        /// memory is untouched and V0 is 135. On acceptance it stores A0 at GP+460, A1 at GP+464
        /// and 135 - A0 at GP+468, also returning that difference in V0. Example: stored 0, A0 =
        /// 40, A1 = 7 stores 40, 7 and 95; a larger A0 gives a shorter countdown before
        /// UpdateThunder plays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_PlayThunder__Fii_Orig(CpuContext c, IMemory m)
        {
    // AudioCmn_PlayThunder__Fii
    var __ms = (PSMemory)m;
    // lw $v0, 0x1cc($gp)
    c.V0 = __ms.ReadU32(c.GP + 460u);
    // The comparison is signed, so a negative stored value loses to any non-negative A0.
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 460u, c.V0); }
    { uint pgxpTmp1 = c.V0; uint pgxpTmp2 = c.A0; c.V0 = (uint)(((int)pgxpTmp1 < (int)pgxpTmp2)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, pgxpTmp1, pgxpTmp2); } }
    // slt $v0, $v0, $a0
    if (c.V0 == 0u)
    {
        // li $v0, 0x87
        c.V0 = 135u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // A request with an equal or smaller A0 returns here with nothing written.
        return;
    }
    // li $v0, 0x87
    c.V0 = 135u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    { uint pgxpTmp1 = c.V0; uint pgxpTmp2 = c.A0; c.V0 = unchecked(pgxpTmp1 - pgxpTmp2); if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, pgxpTmp1, pgxpTmp2); } }
    // subu $v0, $v0, $a0
    // sw $a0, 0x1cc($gp)
    __ms.WriteU32(c.GP + 460u, c.A0);
    // All three stores follow the comparison, so a rejected request never partly overwrites the
    // stored state.
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 460u, c.A0); }
    // sw $a1, 0x1d0($gp)
    __ms.WriteU32(c.GP + 464u, c.A1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.GP + 464u, c.A1); }
    // sw $v0, 0x1d4($gp)
    __ms.WriteU32(c.GP + 468u, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 468u, c.V0); }
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(498)]
        public static void AudioCmn_UpdateThunder__Fv(CpuContext c, IMemory m) { var __hook = __HookSlots[498]; if (__hook != null) { __hook(c, m); return; } AudioCmn_UpdateThunder__Fv_Orig(c, m); }
        /// <summary>
        /// Called repeatedly: while the word at GP+460 is positive, each call decrements the
        /// countdown at GP+468, and when it drops below zero it calls AudioCmn_PlaySound__Fiiiii,
        /// moves GP+460 by a random step and reloads the countdown. Example: after PlayThunder
        /// stored 95, the sound fires on the 96th call, when the countdown reaches -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_UpdateThunder__Fv_Orig(CpuContext c, IMemory m)
        {
    // AudioCmn_UpdateThunder__Fv
    var __ms = (PSMemory)m;
    // lw $a3, 0x1cc($gp)
    c.A3 = __ms.ReadU32(c.GP + 460u);
    // A3 is not touched again before the call, so the GP+460 value becomes the fourth argument of
    // AudioCmn_PlaySound__Fiiiii.
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.GP + 460u, c.A3); }
    // addiu $sp, $sp, -0x20
    { uint pgxpTmp1 = c.SP; c.SP = unchecked(c.SP - 32u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, pgxpTmp1); } }
    // A zero or negative value skips all work; the RA save and restore run on both paths, keeping
    // the 32-byte frame balanced.
    if ((int)c.A3 <= 0)
    {
        // sw $ra, 0x18($sp)
        __ms.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
    }
    else
    {
        // sw $ra, 0x18($sp)
        __ms.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        // lw $v0, 0x1d4($gp)
        c.V0 = __ms.ReadU32(c.GP + 468u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 468u, c.V0); }
        { uint pgxpTmp1 = c.V0; c.V0 = unchecked(pgxpTmp1 - 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, pgxpTmp1); } }
        // addiu $v0, $v0, -1
        // sw $v0, 0x1d4($gp)
        __ms.WriteU32(c.GP + 468u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 468u, c.V0); }
        // A countdown still at zero or above just falls through to the epilogue after its store.
        if ((int)c.V0 >= 0)
        {
            // li $v0, 0x40
            c.V0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            // li $v0, 0x40
            c.V0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // sw $v0, 0x10($sp)
            __ms.WriteU32(c.SP + 16u, c.V0);
            // 64 goes to SP+16, the stack slot for a fifth argument under the MIPS calling
            // convention, while A0–A3 carry the first four.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
            // lui $v0, 0x8020
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // lw $a2, 0x1d0($gp)
            c.A2 = __ms.ReadU32(c.GP + 464u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.GP + 464u, c.A2); }
            // lw $a0, -0x470($v0)
            c.A0 = __ms.ReadU32(c.V0 - 1136u);
            // A0 is the word at 0x801FFB90 (0x80200000 - 1136), A1 is 22 and A2 is the GP+464
            // value stored by PlayThunder.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 - 1136u, c.A0); }
            // li $a1, 0x16
            c.A1 = 22u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // $ra = 0x80080708
            c.RA = 2147970856u;
            // RA is set to the MIPS return address the callee expects; control still comes back
            // through the C# call, and RA is restored from the stack before exit.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AudioCmn_PlaySound__Fiiiii(c, m);
            // lw $v0, 0x1cc($gp)
            c.V0 = __ms.ReadU32(c.GP + 460u);
            // GP+460 is reloaded since V0 no longer holds it, and it picks the step: at 46 or more
            // the new value is old + 3 - (random & 15), below 46 it is old + 2 - (random & 7).
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 460u, c.V0); }
            { uint pgxpTmp1 = c.V0; c.V0 = (uint)(((int)c.V0 < 46)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)46), c.V0, pgxpTmp1); } }
            // slti $v0, $v0, 0x2e
            if (c.V0 == 0u)
            {
                c.RA = 2147970884u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Example: stored 50 and random returning 26 gives 26 & 15 = 10, so 50 + 3 - 10 =
                // 43; the step ranges from +3 down to -12.
                random(c, m);
                // lw $v1, 0x1cc($gp)
                c.V1 = __ms.ReadU32(c.GP + 460u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 460u, c.V1); }
                { uint pgxpTmp1 = c.V0; c.V0 = unchecked(c.V0 & 15u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)15), c.V0, pgxpTmp1); } }
                // andi $v0, $v0, 0xf
                { uint pgxpTmp1 = c.V1; c.V1 = unchecked(c.V1 + 3u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, pgxpTmp1); } }
                // addiu $v1, $v1, 3
            }
            else
            {
                c.RA = 2147970908u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Example: stored 30 and random returning 13 gives 13 & 7 = 5, so 30 + 2 - 5 = 27;
                // the step ranges from +2 down to -5, so the value can cross zero and stop later
                // updates.
                random(c, m);
                // lw $v1, 0x1cc($gp)
                c.V1 = __ms.ReadU32(c.GP + 460u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 460u, c.V1); }
                { uint pgxpTmp1 = c.V0; c.V0 = unchecked(c.V0 & 7u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, pgxpTmp1); } }
                // andi $v0, $v0, 7
                { uint pgxpTmp1 = c.V1; c.V1 = unchecked(c.V1 + 2u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)2), c.V1, pgxpTmp1); } }
                // addiu $v1, $v1, 2
            }
            // subu $v1, $v1, $v0
            {
                uint pgxpTmp1 = c.V1;
                uint pgxpTmp2 = c.V0;
                c.V1 = unchecked(c.V1 - c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, pgxpTmp1, pgxpTmp2); }
            }
            // sw $v1, 0x1cc($gp)
            __ms.WriteU32(c.GP + 460u, c.V1);
            // The new value is stored before returning so the next call's positive check sees it.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 460u, c.V1); }
            c.RA = 2147970936u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The countdown is reloaded with (random + 20) & 3, always between 0 and 3, so while
            // the value stays positive the sound repeats every one to four calls.
            random(c, m);
            // addiu $v0, $v0, 0x14
            { uint pgxpTmp1 = c.V0; c.V0 = unchecked(c.V0 + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)20), c.V0, pgxpTmp1); } }
            // andi $v0, $v0, 3
            { uint pgxpTmp1 = c.V0; c.V0 = unchecked(c.V0 & 3u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, pgxpTmp1); } }
            // sw $v0, 0x1d4($gp)
            __ms.WriteU32(c.GP + 468u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 468u, c.V0); }
        }
    }
    // lw $ra, 0x18($sp)
    c.RA = __ms.ReadU32(c.SP + 24u);
    // Restores the RA saved on entry, which the nested calls replaced.
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
    // addiu $sp, $sp, 0x20
    { uint pgxpTmp1 = c.SP; c.SP = unchecked(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, pgxpTmp1); } }
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(499)]
        public static void AudioCmn_InitAsyncSfx__Fv(CpuContext c, IMemory m) { var __hook = __HookSlots[499]; if (__hook != null) { __hook(c, m); return; } AudioCmn_InitAsyncSfx__Fv_Orig(c, m); }
        /// <summary>
        /// Walks 32 entries of 24 bytes from 0x801FFDF8 (0x80200000 - 520), setting the words at
        /// offsets 4 and 8 to -1 and the word at offset 20 to 0; offsets 0, 12 and 16 are not
        /// written. On return A0 is 33 and V1 points 768 bytes past the start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_InitAsyncSfx__Fv_Orig(CpuContext c, IMemory m)
        {
    // AudioCmn_InitAsyncSfx__Fv
    var __ms = (PSMemory)m;
    // move $a0, $zero
    c.A0 = 0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
    // li $a1, -0x1
    c.A1 = unchecked((uint)(-1));
    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
    // lui $v0, 0x8020
    c.V0 = 2148597760u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    // addiu $v1, $v0, -0x208
    { uint pgxpTmp1 = c.V0; c.V1 = unchecked(c.V0 - 520u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-520)), c.V1, pgxpTmp1); } }
    while (true)
    {
        // Interrupts.Poll runs at the top of every pass, including the final pass that only tests
        // the counter and exits.
        Interrupts.Poll(c, m);
        // slti $v0, $a0, 0x20
        { uint pgxpTmp1 = c.A0; c.V0 = (uint)(((int)c.A0 < 32)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)32), c.V0, pgxpTmp1); } }
        // The test uses A0 before its increment, so entries are written for counts 0 through 31
        // and the pass that sees 32 exits.
        if (c.V0 == 0u)
        {
            // addiu $a0, $a0, 1
            { uint pgxpTmp1 = c.A0; c.A0 = unchecked(c.A0 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, pgxpTmp1); } }
            // The increment also runs on the exit path, as the MIPS delay-slot addiu does, which
            // is why A0 ends at 33.
            return;
        }
        // addiu $a0, $a0, 1
        { uint pgxpTmp1 = c.A0; c.A0 = unchecked(c.A0 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, pgxpTmp1); } }
        // sw $a1, 0x4($v1)
        __ms.WriteU32(c.V1 + 4u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V1 + 4u, c.A1); }
        // sw $a1, 0x8($v1)
        __ms.WriteU32(c.V1 + 8u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V1 + 8u, c.A1); }
        // sw $zero, 0x14($v1)
        __ms.WriteU32(c.V1 + 20u, 0u);
        // V1 steps by the 24-byte entry size after the three stores.
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 20u, 0u); }
        { uint pgxpTmp1 = c.V1; c.V1 = unchecked(c.V1 + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)24), c.V1, pgxpTmp1); } }
        // addiu $v1, $v1, 0x18
    }
}

        /// <summary>
        /// Slot 500 gate: a registered hook replaces the call, otherwise the _Orig body for this
        /// entry runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(500)]
        public static void AudioCmn_RemoveAsyncSfx__Fi(CpuContext c, IMemory m) { var __hook = __HookSlots[500]; if (__hook != null) { __hook(c, m); return; } AudioCmn_RemoveAsyncSfx__Fi_Orig(c, m); }
    }
}
