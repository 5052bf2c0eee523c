namespace Recompiled;

using System;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front {

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(698)]
    public static void Cleanup__18tScreenTournSelect(CpuContext c, IMemory m) {
        // A registered hook replaces the whole step and the original body never runs, so the hook
        // must keep the stack and saved registers balanced itself.
        Action<CpuContext, IMemory>? __hook = __HookSlots[698];
        if (__hook != null) { __hook(c, m); return; }
        Cleanup__18tScreenTournSelect_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Cleanup__18tScreenTournSelect_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory) m;

        uint spOld = c.SP;
        c.SP -= 24U;
        // TRACK PGXP: addiu $sp, $sp, -24
        if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, spOld);
        mem.WriteU32(c.SP + 16, c.S0); if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);                  // sw         $s0, 0x10($sp)
        c.S0 = c.A0;  if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);     //  addu       $s0, $a0, $zero
        mem.WriteU32(c.SP + 20, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);                  // sw         $ra, 0x14($sp)
        // a0 is reloaded from +100 after each call because calls may clobber a0, while s0 keeps
        // the screen pointer across them.
        c.A0 = mem.ReadU32(c.S0 + 100); if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 100, c.A0);                // lw         $a0, 0x64($s0)
        c.RA = 0x8003FED4;  if (CpuTracking) PgxpCpu.Const(31, c.RA);
        VIDEO_destroy__Fi(c, m);
        // The video is destroyed before the same address is handed to purgememadr, so its memory
        // is released only after the video stops using it.
        c.A0 = mem.ReadU32(c.S0 + 100); if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 100, c.A0);                // lw         $a0, 0x64($s0)
        c.RA = 0x8003FEE0;  if (CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.purgememadr(c, m);
        c.A0 = c.S0;  if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);       //  addu       $a0, $s0, $zero
        c.RA = 0x8003FEE8;  if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // The base screen cleanup runs last, after this screen's own resources are gone.
        Cleanup__7tScreen(c, m);
        c.RA = mem.ReadU32(c.SP + 20); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);                 // lw         $ra, 0x14($sp)
        c.S0 = mem.ReadU32(c.SP + 16); if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);                 // lw         $s0, 0x10($sp)
        uint spEnd = c.SP; c.SP += 24; if (CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spEnd);            // addiu      $sp, $sp, 0x18
        return; /* jr         $ra */
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(699)]
    public static void UpdateVideoWall__18tScreenTournSelectP12tTourneyInfo(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __hook = __HookSlots[699];
        if (__hook != null) { __hook(c, m); return; }
        UpdateVideoWall__18tScreenTournSelectP12tTourneyInfo_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void UpdateVideoWall__18tScreenTournSelectP12tTourneyInfo_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory) m;

        uint spOld = c.SP;
        c.SP -= 48U;
        // TRACK PGXP: addiu $sp, $sp, -48
        if (CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, spOld);
        mem.WriteU32(c.SP + 28, c.S1); if (CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);                // sw         $s1, 0x1C($sp)
        c.S1 = c.A0;  if (CpuTracking) PgxpCpu.Move(17, 4, c.S1);     //  addu       $s1, $a0, $zero
        mem.WriteU32(c.SP + 32, c.S2); if (CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);                // sw         $s2, 0x20($sp)
        c.S2 = c.A1;  if (CpuTracking) PgxpCpu.Move(18, 5, c.S2);     //  addu       $s2, $a1, $zero
        mem.WriteU32(c.SP + 40, c.RA); if (CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);                // sw         $ra, 0x28($sp)
        mem.WriteU32(c.SP + 36, c.S3); if (CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);                // sw         $s3, 0x24($sp)
        mem.WriteU32(c.SP + 24, c.S0); if (CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);                // sw         $s0, 0x18($sp)
        c.V1 = mem.ReadU8(c.S2 + 22);
        // TRACK PGXP: invalidate load-derived r3
        if (CpuTracking) PgxpCpu.Invalidate(3);
        // Loads the stored id sign-extended but the new id at +22 unsigned, so a stored byte of
        // 0x80 or more, such as 0xFF read as 0xFFFFFFFF, never matches and always forces a reload.
        c.V0 = (uint)(int)(sbyte)mem.ReadU8(c.S1 + 698);
        // TRACK PGXP: invalidate load-derived r2
        if (CpuTracking) PgxpCpu.Invalidate(2);
        // When the id is unchanged, only a0 is set and nothing is loaded or reset.
        if (c.V1 == c.V0) {
            c.A0 = 2148597760U; if (CpuTracking) PgxpCpu.Lui(4, c.A0);               // lui        $a0, 0x8011
        } else {
            c.A0 = 2148597760U; if (CpuTracking) PgxpCpu.Lui(4, c.A0);               // lui        $a0, 0x8011
            // 0x80110000 + 0x5D90 = 0x80115D90 is passed as the first argument to GetTrophyName;
            // a1 still holds the tourney info from the caller.
            uint tprev_um = c.A0; c.A0 += 23952U; if (CpuTracking) PgxpCpu.Addi(4, 4, 23952, c.A0, tprev_um); // addiu      $a0, $a0, 0x5D90
            c.S3 = 4294967295U; if (CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S0 = 2147811328U; if (CpuTracking) PgxpCpu.Lui(16, c.S0);                   // lui        $s0, 0x8005
            uint tprev_yc = c.S0; c.S0 += 12576U; if (CpuTracking) PgxpCpu.Addi(16, 16, 12576, c.S0, tprev_yc); // addiu      $s0, $s0, 0x3120
            c.A2 = 1U; if (CpuTracking) PgxpCpu.Const(6, c.A2);
            // The same buffer at 0x80053120 receives the trophy name and is then passed to
            // AsyncLoadSwapShapeFile as the file to load.
            c.A3 = c.S0;  if (CpuTracking) PgxpCpu.Move(7, 16, c.A3);     //  addu       $a3, $s0, $zero
            // The fifth argument goes on the stack at sp+16; s3 keeps -1 for the later store to
            // +696.
            mem.WriteU32(c.SP + 16, c.S3); if (CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);                // sw         $s3, 0x10($sp)
            c.RA = 0x8003FF4C;  if (CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci(c, m);
            c.A0 = c.S1;  if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);       //  addu       $a0, $s1, $zero
            c.A1 = c.S0;  if (CpuTracking) PgxpCpu.Move(5, 16, c.A1);       //  addu       $a1, $s0, $zero
            c.RA = 0x8003FF58;  if (CpuTracking) PgxpCpu.Const(31, c.RA);
            AsyncLoadSwapShapeFile__7tScreenPc(c, m);
            // Zeroes +700 on every id change, even when +696 is negative.
            mem.WriteU32(c.S1 + 700, 0U); if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 700, 0U);                  // sw         $zero, 0x2BC($s1)
            // v0 was clobbered by the calls, so the new id is read again before it is stored.
            c.V0 = mem.ReadU8(c.S2 + 22);
            // TRACK PGXP: invalidate load-derived r2
            if (CpuTracking) PgxpCpu.Invalidate(2);
            // +696 is read as signed, so 0xFFFF counts as -1 and skips the reset block.
            c.V1 = (uint)(short)mem.ReadU16(c.S1 + 696);
            // TRACK PGXP: lh $v1, 0x2B8($s1)
            if (CpuTracking) PgxpCpu.Lh(3, c.S1 + 696, c.V1);
            // Both branches record the new id at +698, which makes the next call with the same id
            // a no-op.
            if ((int)c.V1 < 0) {
                mem.WriteU8(c.S1 + 698, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 698, c.V0); // sb         $v0, 0x2BA($s1)
            } else {
                mem.WriteU8(c.S1 + 698, (byte)c.V0); if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 698, c.V0); // sb         $v0, 0x2BA($s1)
                c.V0 = 2148794368U; if (CpuTracking) PgxpCpu.Lui(2, c.V0);               // lui        $v0, 0x8014
                // 0x80140000 - 0x1074 = 0x8013EF8C; the word there is copied into +692 while +696
                // is set to -1.
                uint lprev_g = c.V0 - 4212U; c.V0 = mem.ReadU32(lprev_g); if (CpuTracking) PgxpCpu.Lw(2, lprev_g, c.V0); // lw         $v0, -0x1074($v0)
                mem.WriteU16(c.S1 + 696, (ushort)c.S3); if (CpuTracking) PgxpCpu.Sh(19, c.S1 + 696, c.S3);       // sh         $s3, 0x2B8($s1)
                mem.WriteU32(c.S1 + 692, c.V0); if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 692, c.V0);              // sw         $v0, 0x2B4($s1)
            }
        }
        c.RA = mem.ReadU32(c.SP + 40); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);                 // lw         $ra, 0x28($sp)
        c.S3 = mem.ReadU32(c.SP + 36); if (CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);                 // lw         $s3, 0x24($sp)
        c.S2 = mem.ReadU32(c.SP + 32); if (CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);                 // lw         $s2, 0x20($sp)
        c.S1 = mem.ReadU32(c.SP + 28); if (CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);                 // lw         $s1, 0x1C($sp)
        c.S0 = mem.ReadU32(c.SP + 24); if (CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);                 // lw         $s0, 0x18($sp)
        uint spEnd = c.SP; c.SP += 48; if (CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, spEnd);            // addiu      $sp, $sp, 0x30
        return; /* jr         $ra */
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), RecompOne.Runtime.Modding.HookSlot(700)]
    public static void DrawVideoWall__18tScreenTournSelect(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __hook = __HookSlots[700];
        if (__hook != null) { __hook(c, m); return; }
        DrawVideoWall__18tScreenTournSelect_Orig(c, m);
    }
}
