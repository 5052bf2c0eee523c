/*
 * Holds three hookable entry points and the original bodies of two of them. Each public wrapper
 * looks up its slot in __HookSlots; when a replacement is present it runs that instead and
 * returns. func_800B4150_Orig only calls MPause_KillMPause__Fv inside a 24-byte frame.
 * func_800B4170_Orig branches on A0 and on a flag word at GP+3716. With a non-zero A0 it does
 * one-time pause setup and runs the pause-menu calls while the word at 0x8013E53C is non-zero;
 * with a zero A0 it either clears a set flag or renders a normal frame with one or two player
 * views. The flag carries over between calls, so the order of calls decides which path runs.
 */
#pragma warning disable CS0649, CS0169, CS8981

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [RecompOne.Runtime.Modding.HookSlot(1177)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4150(CpuContext c, IMemory m)
        {
            // Slot 1177 matches the HookSlot attribute above. A non-null entry fully replaces the
            // original body, which then does not run at all for this call.
            var slot = __HookSlots[1177];
            if (slot != null) { slot(c, m); return; }
            func_800B4150_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4150_Orig(CpuContext c, IMemory m)
        {
            PSMemory _m3 = (PSMemory)m;
            // 0x800B4150: addiu       $sp, $sp, $FFE8
            uint _before0 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, _before0); }
            // 0x800B4154: sw          $ra, $10($sp)
            _m3.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            // RA gets the address after the emulated jal; the caller's RA, saved at SP+16, is
            // reloaded once the call returns.
            c.RA = 0x800B4160u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            MPause_KillMPause__Fv(c, m);
            // 0x800B4160: lw          $ra, $10($sp)
            c.RA = _m3.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }

            // 0x800B4164: jr          $ra
            // 0x800B4168: addiu       $sp, $sp, $18
            uint _before1 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _before1); }
        }
        [RecompOne.Runtime.Modding.HookSlot(1178)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4170(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1178];
            // Same pattern as slot 1177: an installed replacement for slot 1178 runs instead of
            // func_800B4170_Orig.
            if (slot != null) { slot(c, m); return; }
            func_800B4170_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B4170_Orig(CpuContext c, IMemory m)
        {
            PSMemory _m3 = (PSMemory)m;
            // 0x800B4170: addiu       $sp, $sp, $FFE8
            uint _before2 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, _before2); }
            // 0x800B4174: sw          $ra, $14($sp)
            _m3.WriteU32(c.SP + 20, c.RA);
            // The frame layout is RA at SP+20 and S0 at SP+16, restored at the shared exit below.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            // 0x800B4178: beq         $a0, $zero, $800B4224
            // 0x800B417C: sw          $s0, $10($sp)
            if (c.A0 == 0u)
            {
                // The S0 store sits in the branch delay slot, so it runs on both paths and is
                // therefore repeated in each arm.
                _m3.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
                // 0x800B4224: lw          $v0, $E84($gp)
                c.V0 = _m3.ReadU32(c.GP + 3716);
                // The flag at GP+3716 is set to 1 by a non-zero-A0 call that finds it clear, and
                // reset to 0 by the next zero-A0 call.
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 3716, c.V0); }
                // 0x800B422C: beq         $v0, $zero, $800B423C
                // 0x800B4230: lui         $v0, $8011
                if (c.V0 == 0u)
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // 0x800B423C: lw          $v1, $44B0($v0)
                    c.V1 = _m3.ReadU32(c.V0 + 17584);
                    // The word at 0x801144B0 (0x80110000 + 17584) picks the view count: exactly 1
                    // gives two player views, and any other value gives one.
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 17584, c.V1); }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0)
                    {
                        c.RA = 0x800B4258u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Render_StartFrameRender__Fv(c, m);
                        c.RA = 0x800B4260u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Hud_Render__Fv(c, m);
                        // 0x800B4260: lw          $a0, $E74($gp)
                        c.A0 = _m3.ReadU32(c.GP + 3700);
                        // The first view is drawn with the word at GP+3700 as A0 and 0 as A1.
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3700, c.A0); }
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                        c.RA = 0x800B426Cu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Render_RenderPlayerView__Fii(c, m);
                        // 0x800B426C: lw          $a0, $E78($gp)
                        c.A0 = _m3.ReadU32(c.GP + 3704);
                        // Only the arguments of the second view are loaded here. The call itself
                        // is the shared Render_RenderPlayerView__Fii after the if/else, so with
                        // the value 1 the views are (GP+3700, 0) and then (GP+3704, 1).
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3704, c.A0); }
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    }
                    else
                    {
                        // With a single view, the arguments (GP+3700, 0) are left for the shared
                        // call below rather than called here.
                        c.RA = 0x800B4280u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Render_StartFrameRender__Fv(c, m);
                        c.RA = 0x800B4288u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Hud_Render__Fv(c, m);
                        c.A0 = _m3.ReadU32(c.GP + 3700);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3700, c.A0); }
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    }
                    c.RA = 0x800B4298u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // This is the shared player-view call for both cases, followed on every render
                    // path by func_800B4070 and then func_800B40B8.
                    Render_RenderPlayerView__Fii(c, m);
                    c.RA = 0x800B42A0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800B4070(c, m);
                    c.RA = 0x800B42A8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800B40B8(c, m);
                }
                else
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // 0x800B4238: sw          $zero, $E84($gp)
                    _m3.WriteU32(c.GP + 3716, 0u);
                    // With the flag set, this zero-A0 call only clears it and draws nothing. For
                    // example, calls with A0 = 1, 0, 0 do pause setup, then clear the flag, then
                    // render a normal frame.
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 3716, 0u); }
                }
            }
            else
            {
                _m3.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
                // 0x800B4180: lw          $v0, $E84($gp)
                c.V0 = _m3.ReadU32(c.GP + 3716);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 3716, c.V0); }
                // 0x800B4184: nop

                // 0x800B4188: bne         $v0, $zero, $800B41D4
                // 0x800B418C: addiu       $s0, $zero, $1
                if (c.V0 != 0u)
                {
                    // S0 = 1 in both arms comes from the delay slot. In the first-entry arm the
                    // same 1 is also what gets stored to the flag and to 0x8013E53C.
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                }
                else
                {
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                    // 0x800B4190: addiu       $v0, $zero, $140
                    c.V0 = 0x140u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // 0x800B4194: sh          $v0, $E80($gp)
                    _m3.WriteU16(c.GP + 3712, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.GP + 3712, c.V0); }
                    // 0x800B4198: addiu       $v0, $zero, $F0
                    c.V0 = 0xF0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // 0x800B419C: sw          $s0, $E84($gp)
                    _m3.WriteU32(c.GP + 3716, c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.GP + 3716, c.S0); }
                    // 0x800B41A0: sh          $zero, $E7C($gp)
                    _m3.WriteU16(c.GP + 3708, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.GP + 3708, 0u); }
                    // 0x800B41A4: sh          $zero, $E7E($gp)
                    _m3.WriteU16(c.GP + 3710, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.GP + 3710, 0u); }
                    // 0x800B41A8: sh          $v0, $E82($gp)
                    _m3.WriteU16(c.GP + 3714, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.GP + 3714, c.V0); }
                    // 0x800B41B0: addu        $a0, $zero, $zero
                    c.A0 = 0u;
                    // DrawSync_nfs4 is called with A0 = 0.
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.RA = 0x800B41B4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    DrawSync_nfs4(c, m);
                    c.RA = 0x800B41BCu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    RPause_CopyBackToFrontBuffer__Fv(c, m);
                    c.RA = 0x800B41C4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    MPause_StartPauseMenu__Fv(c, m);
                    c.At = 0x80140000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    // After MPause_StartPauseMenu__Fv returns, 0x8013E53C (0x80140000 - 6852) gets
                    // 1 and 0x8013E518 (0x80140000 - 6888) gets 0.
                    _m3.WriteU32(c.At - 6852, c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.At - 6852, c.S0); }
                    c.At = 0x80140000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    _m3.WriteU32(c.At - 6888, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.At - 6888, 0u); }
                }
                // 0x800B41D4: lui         $v1, $8014
                c.V1 = 0x80140000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // 0x800B41D8: lw          $v1, -$1AC4($v1)
                c.V1 = _m3.ReadU32(c.V1 - 6852);
                // This word is read back on every non-zero-A0 call. Right after first entry it is
                // the 1 just stored; on later calls it is whatever other code has left there.
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 6852, c.V1); }
                // 0x800B41DC: addiu       $v0, $zero, $4E
                c.V0 = 0x4Eu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // 0x800B41E0: sh          $v0, $E7C($gp)
                _m3.WriteU16(c.GP + 3708, (ushort)c.V0);
                // These four stores run on each non-zero-A0 call and replace any first-entry
                // values. After return, GP+3708 to 3714 hold 0x4E, 0x62, 0xA4 and 0x8B (78, 98,
                // 164, 139).
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.GP + 3708, c.V0); }
                // 0x800B41E4: addiu       $v0, $zero, $62
                c.V0 = 0x62u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // 0x800B41E8: sh          $v0, $E7E($gp)
                _m3.WriteU16(c.GP + 3710, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.GP + 3710, c.V0); }
                // 0x800B41EC: addiu       $v0, $zero, $A4
                c.V0 = 0xA4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // 0x800B41F0: sh          $v0, $E80($gp)
                _m3.WriteU16(c.GP + 3712, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.GP + 3712, c.V0); }
                // 0x800B41F4: addiu       $v0, $zero, $8B
                c.V0 = 0x8Bu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // 0x800B41F8: sh          $v0, $E82($gp)
                _m3.WriteU16(c.GP + 3714, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.GP + 3714, c.V0); }
                // 0x800B41FC: beq         $v1, $zero, $800B42A8
                if (c.V1 != 0u)
                {
                    c.RA = 0x800B420Cu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    RPause_StartPauseMenu__Fv(c, m);
                    c.RA = 0x800B4214u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Render_RenderPauseMenuView__Fv(c, m);
                    c.RA = 0x800B421Cu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    RPause_StopPauseMenu__Fv(c, m);
                }
            }
            // 0x800B42A8: lw          $ra, $14($sp)
            c.RA = _m3.ReadU32(c.SP + 20);
            // All paths converge here, and RA and S0 come back from SP+20 and SP+16 before the
            // frame is released.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            // 0x800B42AC: lw          $s0, $10($sp)
            c.S0 = _m3.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }

            // 0x800B42B0: jr          $ra
            // 0x800B42B4: addiu       $sp, $sp, $18
            uint _before3 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, _before3); }
        }
        [RecompOne.Runtime.Modding.HookSlot(1179)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FlareThing__Fv(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1179];
            // An installed replacement for slot 1179 runs instead of FlareThing__Fv_Orig, which is
            // then skipped.
            if (slot != null) { slot(c, m); return; }
            FlareThing__Fv_Orig(c, m);
        }
    }
}
