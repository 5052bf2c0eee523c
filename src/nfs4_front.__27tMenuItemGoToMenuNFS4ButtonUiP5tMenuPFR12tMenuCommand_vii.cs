using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(111)]
    public static void __27tMenuItemGoToMenuNFS4ButtonUiP5tMenuPFR12tMenuCommand_vii(CpuContext c, IMemory m)
    {
        // An installed override replaces the whole routine, and the original is not run
        // afterwards.
        var slot = __HookSlots[111]; if (slot != null) { slot(c, m); return; }
        __27tMenuItemGoToMenuNFS4ButtonUiP5tMenuPFR12tMenuCommand_vii_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __27tMenuItemGoToMenuNFS4ButtonUiP5tMenuPFR12tMenuCommand_vii_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint __frame = c.SP;
        c.SP = c.SP - 32;
        // Each tracking call follows the write it mirrors and receives the new value, so keep
        // every pair in this order.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, __frame);
        // ARCHIVED instruction: sw         $s2, 0x18($sp)
        ps.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // ARCHIVED instruction: lw         $s2, 0x30($sp)
        c.S2 = ps.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
        // ARCHIVED instruction: sw         $s0, 0x10($sp)
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // ARCHIVED instruction: sw         $s1, 0x14($sp)
        ps.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // ARCHIVED instruction: lw         $s1, 0x34($sp)
        c.S1 = ps.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
        // ARCHIVED instruction: sw         $ra, 0x1C($sp)
        ps.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        // ARCHIVED instruction: or         $s0, $a0, $zero
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA gets the address the original call would have returned to, so the callee sees the
        // same return address.
        c.RA = 0x8001A630u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __23tMenuItemGoToMenuButtonUiP5tMenuPFR12tMenuCommand_v(c, m);
        // ARCHIVED instruction: or         $v0, $s0, $zero
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        // ARCHIVED instruction: lui        $v1, 0x8001
        c.V1 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // ARCHIVED instruction: addiu      $v1, $v1, 0x900
        var __alu1_prev = c.V1; c.V1 = (uint)((int)c.V1 + (int)(short)unchecked((short)2304)); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)2304), c.V1, __alu1_prev);
        // ARCHIVED instruction: sw         $v1, 0x18($v0)
        ps.WriteU32(c.V0 + 24u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 24u, c.V1);
        // ARCHIVED instruction: addiu      $v1, $zero, 0xE
        c.V1 = 14u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // ARCHIVED instruction: sh         $v1, 0x24($v0)
        ps.WriteU16(c.V0 + 36u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 36u, c.V1);
        // ARCHIVED instruction: sh         $zero, 0x26($v0)
        ps.WriteU16(c.V0 + 38u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 38u, 0u);
        // ARCHIVED instruction: sh         $zero, 0x28($v0)
        ps.WriteU16(c.V0 + 40u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 40u, 0u);
        // ARCHIVED instruction: sh         $zero, 0x2A($v0)
        ps.WriteU16(c.V0 + 42u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 42u, 0u);
        // ARCHIVED instruction: sw         $s1, 0x10($v0)
        ps.WriteU32(c.V0 + 16u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 16u, c.S1);
        // ARCHIVED instruction: sw         $s2, 0xC($v0)
        ps.WriteU32(c.V0 + 12u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 + 12u, c.S2);
        // ARCHIVED instruction: lw         $ra, 0x1C($sp)
        c.RA = ps.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        // ARCHIVED instruction: lw         $s2, 0x18($sp)
        c.S2 = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        // ARCHIVED instruction: lw         $s1, 0x14($sp)
        c.S1 = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        // ARCHIVED instruction: lw         $s0, 0x10($sp)
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // ARCHIVED instruction: jr         $ra
        // ARCHIVED instruction: addiu      $sp, $sp, 0x20
        var __frame_bump = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, __frame_bump); }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(112)]
    public static void func_8001A674(CpuContext c, IMemory m)
    {
        // An override here also skips the original entirely.
        var slot = __HookSlots[112]; if (slot != null) { slot(c, m); return; }
        func_8001A674_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001A674_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint __frame = c.SP;
        // Only RA is saved, at SP+16. A0 is passed to the callee as it arrived and is not kept.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __frame);
        // ARCHIVED instruction: lui        $v0, 0x8001
        c.V0 = 0x80010000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // ARCHIVED instruction: addiu      $v0, $v0, 0x900
        var __alu3_prev = c.V0; c.V0 = (uint)((int)c.V0 + (int)(short)unchecked((short)2304)); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2304), c.V0, __alu3_prev);
        // ARCHIVED instruction: sw         $ra, 0x10($sp)
        ps.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // ARCHIVED instruction: sw         $v0, 0x18($a0)
        ps.WriteU32(c.A0 + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24u, c.V0);
        c.RA = 0x8001A68Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ___23tMenuItemGoToMenuButton(c, m);
        // ARCHIVED instruction: lw         $ra, 0x10($sp)
        c.RA = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        // ARCHIVED instruction: jr         $ra
        // ARCHIVED instruction: addiu      $sp, $sp, 0x18
        var __frame_bump = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, __frame_bump); }
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(113)]
    public static void Draw__27tMenuItemGoToMenuNFS4Buttoniib(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[113]; if (slot != null) { slot(c, m); return; }
        Draw__27tMenuItemGoToMenuNFS4Buttoniib_Orig(c, m);
    }
}
