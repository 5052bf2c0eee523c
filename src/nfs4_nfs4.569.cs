/*
 * Handles the pause side of the simulation on a CpuContext register file and PSMemory guest
 * memory. Sim_CheckForPause__Fi decides whether to enter pause, and Sim_ProcessPause__Fv runs the
 * open pause menu each time it is called. Each public entry point first checks its numbered hook
 * slot and runs any installed handler in place of its _Orig body. The two bodies share guest
 * words: CheckForPause stores the word at 0x80111EF0 plus 4 into GP+3792, and ProcessPause returns
 * at once while the word at 0x80111EF0 is still below that value. ProcessPause also writes the
 * flag word at 0x80120000-3204, which CheckForPause reads as one of its gates.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Dispatches through hook slot 1221: a non-null handler fully replaces the _Orig body, so the
    /// body below runs only when no hook is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1221)]
    public static void Sim_ProcessPause__Fv(CpuContext c, IMemory m) {
        var _slot = __HookSlots[1221];
        if (_slot is not null) { _slot(c, m); return; }
        Sim_ProcessPause__Fv_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Sim_ProcessPause__Fv_Orig(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory.
        PSMemory r = (PSMemory)m;
        c.V0 = 2148597760;
        // Each PgxpCpu call mirrors the register or memory operation just done, only while CPU
        // tracking is enabled, so it never changes the guest result.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = r.ReadU32((uint)(c.GP + 3792));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 3792), c.V1);
        c.V0 = r.ReadU32(c.V0 + 7920);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7920, c.V0);
        uint tmp_0 = c.SP;
        // A 24-byte frame is used: RA is saved at SP+20 and S0 at SP+16, and the shared epilogue
        // at label_1 restores both.
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tmp_0);
        r.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        uint tmp_1 = c.V0;
        uint tmp_2 = c.V1;
        // Signed test of the counter at 0x80111EF0 against the target in GP+3792. While the
        // counter is still below the target, the menu is skipped this call.
        c.V0 = (int)tmp_1 < (int)tmp_2 ? (uint)1 : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp_1, tmp_2);
        if (c.V0 != 0) {
            // S0 is stored on both branches because the epilogue reloads it from SP+16 on every
            // path.
            r.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            goto label_1;
        }
        r.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 = 1 is reused after the calls below as the value written to several flag words, so
        // those calls must leave S0 unchanged.
        c.S0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        // Each RA constant is the guest return address of the call that follows.
        c.RA = 2148235416;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MPause_Logic__Fv(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // The MPause_Logic result in V1 selects the action. 1, 2, 4 and 5 are handled, and any
        // other value returns without calling MPause_EndPauseMenu.
        if (c.V1 == c.S0) goto label_2;
        c.V0 = (2);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto label_3;
        label_2:
        c.V0 = (2);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint tmp_3 = c.V0;
        // S0 now points at the flag block at 0x80120000-3204, which the writes at +0, +4 and +8
        // use.
        c.S0 = c.V0 - 3204;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -3204, c.S0, tmp_3);
        c.V0 = r.ReadU32(c.S0 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
        // func_8007A6A0 runs only when the word at block+16 is zero.
        if (c.V0 != 0) goto label_8;
        c.RA = 2148235460;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8007A6A0(c, m);
        label_8:
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // Result 1 clears the word at 0x80150000-6372, which CheckForPause sets to 1 on entering
        // pause, and clears block+8.
        r.WriteU32(c.At - 6372, (0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 6372, (0));
        r.WriteU32(c.S0 + 8, (0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8, (0));
        c.RA = 2148235476;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800CBF54(c, m);
        goto label_5;
        label_3:
        if (c.V1 != c.V0) {
            uint tmp_11 = c.V1;
            c.V0 = c.V1 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4, c.V0, tmp_11);
            goto label_4;
        }
        uint tmp_4 = c.V1;
        c.V0 = c.V1 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -4, c.V0, tmp_4);
        c.RA = 2148235500;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_UnPauseAndRestart__Fv(c, m);
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint tmp_5 = c.V1;
        c.V0 = c.V1 - 3204;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -3204, c.V0, tmp_5);
        // Result 2 sets block+8, block+4 and block+0 to 1 after restarting audio.
        r.WriteU32(c.V0 + 8, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 8, c.S0);
        r.WriteU32(c.V0 + 4, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 4, c.S0);
        r.WriteU32(c.V1 - 3204, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V1 - 3204, c.S0);
        goto label_5;
        label_4:
        uint tmp_6 = c.V0;
        // The unsigned test accepts only 4 and 5. For example, V1=5 gives V0=1, which passes. V1=3
        // gives V0=0xFFFFFFFF, which fails and returns straight to the epilogue.
        c.V0 = (uint)c.V0 < 2 ? (uint)1 : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, tmp_6);
        if (c.V0 == 0) {
            c.V0 = (5);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto label_1;
        }
        c.V0 = (5);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only result 5 does the extra byte read and store. Result 4 goes directly to the shared
        // quit-out path.
        if (c.V1 == c.V0) goto label_6;
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        goto label_7;
        label_6:
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = r.ReadU8((uint)(c.V0 - 5508));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint tmp_7 = 0;
        uint tmp_8 = c.V0;
        // Turns the byte at 0x80150000-5508 into 0 or 1 (0 < byte) before storing it at
        // 0x80110000+17756.
        c.V0 = (uint)tmp_7 < (uint)tmp_8 ? (uint)1 : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, tmp_7, tmp_8);
        r.WriteU32(c.V1 + 17756, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 17756, c.V0);
        label_7:
        c.RA = 2148235572;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Hud_BTC_QuitOut__Fv(c, m);
        c.RA = 2148235580;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_UnPauseAndRestart__Fv(c, m);
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint tmp_9 = c.V1;
        c.V0 = c.V1 - 3204;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -3204, c.V0, tmp_9);
        c.A0 = (1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // For results 4 and 5, block+8 and block+0 are cleared and block+4 is set to 1. A0 = 1 is
        // the argument passed to func_800B92D8.
        r.WriteU32(c.V0 + 8, (0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8, (0));
        r.WriteU32(c.V0 + 4, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 4, c.S0);
        r.WriteU32(c.V1 - 3204, (0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 - 3204, (0));
        c.RA = 2148235608;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800B92D8(c, m);
        // GP+3800 is set to 1 from S0.
        r.WriteU32(c.GP + 3800, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.GP + 3800, c.S0);
        label_5:
        c.RA = 2148235620;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MPause_EndPauseMenu__Fv(c, m);
        // The epilogue restores RA and S0 and releases the frame. The early return and any
        // unhandled result jump here without ending the pause menu.
        label_1:
        c.RA = r.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = r.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint tmp_10 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmp_10);
    }
    /// <summary>
    /// Dispatches through hook slot 1222 the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1222)]
    public static void Sim_CheckForPause__Fi(CpuContext c, IMemory m) {
        var _slot = __HookSlots[1222];
        if (_slot is not null) { _slot(c, m); return; }
        Sim_CheckForPause__Fi_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Sim_CheckForPause__Fi_Orig(CpuContext c, IMemory m) {
        PSMemory r = (PSMemory)m;
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = r.ReadU32(c.V0 - 6440);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6440, c.V0);
        uint tmp_0 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, tmp_0);
        uint tmp_1 = c.V0;
        // Pausing is considered only when the word at 0x80150000-6440 is below 2 (signed).
        // Otherwise the function just restores RA and returns.
        c.V0 = (int)c.V0 < 2 ? (uint)1 : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)2, c.V0, tmp_1);
        if (c.V0 == 0) {
            r.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            goto label_1;
        }
        r.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A nonzero block+0 word at 0x80120000-3204 blocks a new pause. Sim_ProcessPause__Fv sets
        // this word to 1 for result 2.
        c.V0 = r.ReadU32(c.V0 - 3204);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3204, c.V0);
        if (c.V0 != 0) {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto label_1;
        }
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = r.ReadU32(c.V0 - 3224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
        uint tmp_2 = c.V0;
        // The word at 0x80120000-3224 must be at least 33. For example, 32 returns and 33
        // continues.
        c.V0 = (int)c.V0 < 33 ? (uint)1 : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)33, c.V0, tmp_2);
        if (c.V0 != 0) goto label_1;
        // The argument in A0 picks the trigger. When it is zero, input is not polled and only the
        // word at 0x80150000-5536 is checked. When it is nonzero, Input_Interface is called with
        // A0=6 and A1=1, and a nonzero result pauses directly.
        if (c.A0 != 0) goto label_4;
        c.A0 = (6);
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        goto label_6;
        label_4:
        c.A0 = (6);
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = (1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2148235716;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Input_Interface__FUli(c, m);
        if (c.V0 != 0) {
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto label_8;
        }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        label_6:
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = r.ReadU32(c.V0 - 5536);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5536, c.V0);
        // A zero word at 0x80150000-5536 means no pause this call.
        if (c.V0 != 0) goto label_7;
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        goto label_1;
        label_7:
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        label_8:
        c.V0 = r.ReadU32(c.V0 + 7920);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7920, c.V0);
        uint tmp_3 = c.V0;
        // Stores the counter plus 4 as the target that Sim_ProcessPause__Fv waits for. For
        // example, a counter of 100 stores 104, and the menu is processed once the counter reaches
        // 104.
        c.V0 = c.V0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4, c.V0, tmp_3);
        r.WriteU32(c.GP + 3792, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3792, c.V0);
        c.RA = 2148235768;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_Pause__Fv(c, m);
        c.V1 = (1);
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.At = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        // After pausing audio, sets 0x80150000-6372 and block+8 (0x80120000-3196) to 1, then calls
        // Force_Pause.
        r.WriteU32(c.At - 6372, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 6372, c.V1);
        r.WriteU32(c.V0 - 3196, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 3196, c.V1);
        c.RA = 2148235792;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Force_Pause__Fv(c, m);
        label_1:
        c.RA = r.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint tmp_4 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, tmp_4);
    }
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1223)]
    public static void Sim_MainGameLoop__Fv(CpuContext c, IMemory m) {
        var _slot = __HookSlots[1223];
        if (_slot is not null) { _slot(c, m); return; }
        Sim_MainGameLoop__Fv_Orig(c, m);
    }
}
}
