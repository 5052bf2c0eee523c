/*
 * Menu-item routines for a left/right slider, run on an emulated CPU context: each public entry
 * first checks its numbered hook slot and runs the hook instead of the routine if one is
 * installed, otherwise it calls the matching _Orig body. The initializer runs the interactive-item
 * setup, then stores its third argument at object offset 28, sets flag 0x80 in the word at offset
 * 0 and stores 0x80011120 at offset 24. ProcessInput later reads the offset-28 pointer to find a
 * handler table for key values 0x800 and 0x1000. Every register change is mirrored to PgxpCpu when
 * CPU tracking is on, using MIPS register numbers (29 = SP, 31 = RA, 16 = S0).
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_front {
    [HookSlot(357)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __24tMenuItemLeftRightSliderUiP13tListIterator(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __HookFn = __HookSlots[357];
        // A non-null hook replaces the body completely, so a hook that wants the default behaviour
        // must call the _Orig method itself.
        if (__HookFn != null) { __HookFn(c, m); return; }
        __24tMenuItemLeftRightSliderUiP13tListIterator_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __24tMenuItemLeftRightSliderUiP13tListIterator_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        Unsafe.SkipInit(out uint temp_v1);
        Unsafe.SkipInit(out uint temp_a0);
        uint old_sp = c.SP;
        // A 32-byte frame: S0, S1 and RA are saved at offsets 16, 20 and 24 and restored in
        // reverse order before SP is raised again.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, old_sp);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+16, c.S0);
        // S0 and S1 keep the object pointer and the third argument across the nested call, since
        // the argument registers are not preserved over it.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+20, c.S1);
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+24, c.RA);
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        // RA is set to the guest return address before each call so callees that save and restore
        // RA see the value they expect.
        c.RA = 0x80024B34;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        __20tMenuItemInteractiveUi(c, m);
        // The flag word at offset 0 is read only after the interactive-item setup has run, so this
        // read sees what that call wrote.
        c.V1 = mem.ReadU32(c.S0 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        // V0 holds the object pointer when the routine returns, so the caller gets the object
        // back.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
        // The pointer stored at offset 28 is the one ProcessInput reads back from A0+28 to reach
        // its handler table.
        mem.WriteU32(c.V0 + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0+28, c.S1);
        temp_v1 = c.V1;
        c.V1 = c.V1 | 0x80;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x80, c.V1, temp_v1);
        mem.WriteU32(c.V0 + 0u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
        // 0x80010000 + 4384 (0x1120) gives 0x80011120, the same value func_80024B74 stores at
        // offset 24.
        c.V1 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = mem.ReadU32(c.V0 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
        temp_v1 = c.V1;
        c.V1 = c.V1 + 4384;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4384, c.V1, temp_v1);
        mem.WriteU32(c.V0 + 24u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0+24, c.V1);
        temp_a0 = c.A0;
        c.A0 = c.A0 | 0x80;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x80, c.A0, temp_a0);
        mem.WriteU32(c.V0 + 0u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+16, c.S0);
        uint temp_sp = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp);
    }
    [HookSlot(358)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024B74(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __HookFn = __HookSlots[358];
        if (__HookFn != null) { __HookFn(c, m); return; }
        func_80024B74_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024B74_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint old_sp = c.SP;
        // Only RA needs saving here, at SP+16 of a 24-byte frame.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old_sp);
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0 = c.V0;
        c.V0 = c.V0 + 4384;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4384, c.V0, temp_v0);
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+16, c.RA);
        // Offset 24 is overwritten before the call, and A0 still holds the object pointer when
        // func_800248FC runs.
        mem.WriteU32(c.A0 + 24u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0+24, c.V0);
        c.RA = 0x80024B8C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800248FC(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+16, c.RA);
        uint temp_sp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp);
    }
    [HookSlot(359)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024B9C(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __HookFn = __HookSlots[359];
        if (__HookFn != null) { __HookFn(c, m); return; }
        func_80024B9C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024B9C_Orig(CpuContext c, IMemory m) {
        // Returns the constant 0x600 in V0 without touching the stack or memory.
        c.V0 = 0x600;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    [HookSlot(360)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__24tMenuItemLeftRightSlider7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __HookFn = __HookSlots[360];
        if (__HookFn != null) { __HookFn(c, m); return; }
        ProcessInput__24tMenuItemLeftRightSlider7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__24tMenuItemLeftRightSlider7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint old_sp = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, old_sp);
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+28, c.RA);
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+24, c.S0);
        // If bit 0 of the word at offset 0 is set, the item ignores input: no handler is called,
        // no sound plays and the key value is left unchanged.
        c.V0 = mem.ReadU32(c.A0 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        uint temp_v0 = c.V0;
        c.V0 = c.V0 & 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1, c.V0, temp_v0);
        if (c.V0 != 0) {
            // Both branches copy the key-type pointer into S0, so it is available on every path
            // and survives the calls below.
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        } else {
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            // The key value is compared with 0x800 and 0x1000, and only these two values take
            // effect.
            c.V1 = mem.ReadU32(c.S0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = 0x800;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            bool matched = true;
            if (c.V1 == c.V0) {
                c.V0 = 0x1000;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Both branches follow this[28] to a table pointer at +12, then load a signed
                // halfword adjustment and a code address: 0x800 uses +40/+44 and 0x1000 uses
                // +32/+36.
                c.V1 = mem.ReadU32(c.A0 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0+28, c.V1);
                c.V0 = mem.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1+12, c.V0);
                // The halfword is sign-extended, so a stored 0xFFFC becomes -4.
                c.A0 = unchecked((uint)(short)mem.ReadU16(c.V0 + 40u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0+40, c.A0);
                c.V0 = mem.ReadU32(c.V0 + 44u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0+44, c.V0);
            } else {
                c.V0 = 0x1000;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V1 = mem.ReadU32(c.A0 + 28u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0+28, c.V1);
                    c.V0 = mem.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1+12, c.V0);
                    c.A0 = unchecked((uint)(short)mem.ReadU16(c.V0 + 32u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0+32, c.A0);
                    c.V0 = mem.ReadU32(c.V0 + 36u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0+36, c.V0);
                } else {
                    // Any other key value falls through with no call, no sound and no write to the
                    // key value.
                    matched = false;
                }
            }
            if (matched) {
                uint temp_v1 = c.V1;
                uint temp_a0 = c.A0;
                // The call's first argument is the offset-28 pointer plus the signed adjustment.
                // For example, 0x80100000 with -4 gives 0x800FFFFC.
                c.A0 = temp_v1 + temp_a0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, temp_v1, temp_a0);
                c.RA = 0x80024C28;
                // The target address is only known at run time, so the call goes through the
                // dispatcher.
                Dispatcher.Call(c, m, c.V0);
                // Arguments 0x15 and 0x40 are passed to the front-end sound call.
                c.A0 = 0x15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A1 = 0x40;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // After the handler returns, 1 is written into the caller's key-type location
                // through S0. The value in S0 survives because S0 is callee-saved.
                mem.WriteU32(c.S0 + 0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
                c.RA = 0x80024C3C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.AudioCmn_PlayFESFXVol__Fii(c, m);
            }
        }
        // RA and S0 come back from SP+28 and SP+24 on every path, whether or not a key matched.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+28, c.RA);
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+24, c.S0);
        uint temp_sp = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp);
    }

    [HookSlot(361)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawSlider__FsssssssssbT9ss(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> __HookFn = __HookSlots[361];
        // Same hook check as the other entries: an installed slot-361 hook takes the call instead
        // of the default draw routine.
        if (__HookFn != null) { __HookFn(c, m); return; }
        DrawSlider__FsssssssssbT9ss_Orig(c, m);
    }
}
