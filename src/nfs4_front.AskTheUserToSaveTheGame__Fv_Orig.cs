/*
 * Runs the post-game prompt that asks whether to save, and turns the answer into a menu
 * transition. All state is a shared CpuContext of emulated registers plus a PSMemory image. The
 * save-and-return routine calls the save prompt, which first consults the cheat check, then builds
 * a yes/no dialog in its own stack frame, runs it and returns its result in V0. A nonzero answer
 * writes the value 2 and a global pointer plus 15000 into the record A0 points at. A zero answer
 * falls back to the plain transition, which writes 2 and that pointer plus 176. Each public entry
 * first checks its numbered slot in __HookSlots and runs the _Orig body only when no hook is
 * registered.
 */
global using RecompOne.Runtime.Context;
global using RecompOne.Runtime.Memory;
global using RecompOne.Runtime.Bios;
namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Returns 0 in V0 when the cheat check returns exactly 1; otherwise it returns the dialog
    /// result, sign-extended from 16 bits. The 192-byte frame holds the dialog from SP+16, with
    /// saved S0 at SP+184 and RA at SP+188, so the highest dialog field (SP+180) ends right where
    /// saved S0 begins.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AskTheUserToSaveTheGame__Fv_Orig(CpuContext c, IMemory m)
    {
        // The cast throws if m is any other IMemory implementation; every read and write below
        // goes through __m.
        var __m = (PSMemory)(m);
        uint _tmp0 = 0u;
        _tmp0 = c.SP;
        c.SP -= 192;
        // Each Pgxp call records the step just performed using MIPS register numbers (29 is SP, 31
        // is RA, 16 is S0), with _tmp holding the old value; when CpuTracking is off it costs only
        // the flag check.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -192, c.SP, _tmp0); }
        __m.WriteU32(c.SP + 188, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 188, c.RA); }
        __m.WriteU32(c.SP + 184, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 184, c.S0); }
        // Before each call, RA is set to the address the emulated jal would leave in register 31.
        c.RA = 2147665068;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        FECheat_IsTheUserACryBabyCheater__Fv(c, m);
        uint _tmp1 = 0u;
        _tmp1 = c.V0;
        // XOR with 1 leaves V0 zero only when the cheat check returned exactly 1; for 0 or any
        // other value it is nonzero and the dialog path at L1 runs.
        c.V0 ^= 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 1, c.V0, _tmp1); }
        if (c.V0 != 0u) { goto L1; }
        // This path returns 0 without showing any dialog, but still passes through the epilogue at
        // L2.
        c.V0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
        goto L2;
        L1:
        c.V0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
        uint _tmp2 = 0u;
        _tmp2 = c.SP;
        // A0 points the dialog routines at the buffer at SP+16 inside this frame, so the dialog
        // lives only until the frame is released at L2.
        c.A0 = c.SP + 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, _tmp2); }
        c.RA = 2147665088;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        __12tDialogYesNo(c, m);
        // The V0 result of TextSys_Word__Fi for 818 is stored at dialog offset 144 below; the
        // values at offsets 160 and 164 are stored as given.
        c.A0 = 818;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        c.RA = 2147665096;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        uint _tmp3 = 0u;
        _tmp3 = c.SP;
        // S0 keeps the dialog address because it is callee-saved across the following calls; A0 is
        // reloaded from it before each one.
        c.S0 = c.SP + 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, 16, c.S0, _tmp3); }
        c.A0 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
        __m.WriteU32(c.S0 + 144, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
        c.V0 = 802;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        __m.WriteU32(c.S0 + 160, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 160, c.V0); }
        c.V0 = 803;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        __m.WriteU32(c.S0 + 164, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 164, c.V0); }
        __m.WriteU16(c.S0 + 136, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 136, 0); }
        c.RA = 2147665132;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        Run__18tDialogInteractive(c, m);
        c.A0 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
        uint _tmp4 = 0u;
        _tmp4 = c.V0;
        // Shifting left 16 and then arithmetic right 16 sign-extends the low half of the result:
        // 0x0000FFFF becomes 0xFFFF0000 and then 0xFFFFFFFF (-1), while 0x00010001 becomes 1.
        c.S0 = c.V0 << (int)(16 & 0x1F);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, (int)(16), c.S0, _tmp4); }
        uint _tmp5 = 0u;
        _tmp5 = c.S0;
        c.S0 = (uint)((int)c.S0 >> (int)(16 & 0x1F));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, (int)(16), c.S0, _tmp5); }
        // ___7tScreen runs on the dialog with A1 = 2; the answer sits in S0 during that call so it
        // survives, then moves to V0 as the return value.
        c.A1 = 2u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
        c.RA = 2147665152;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        ___7tScreen(c, m);
        c.V0 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0); }
        L2:
        c.RA = __m.ReadU32(c.SP + 188);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 188, c.RA); }
        c.S0 = __m.ReadU32(c.SP + 184);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 184, c.S0); }
        uint _tmp6 = 0u;
        _tmp6 = c.SP;
        c.SP += 192;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 192, c.SP, _tmp6); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(469)]
    public static void MenuExtended_TransitionFromPostGameToMainMenu__FR12tMenuCommand(CpuContext c, IMemory m)
    {
        // A hook registered in slot 469 runs in place of the body below, which is then skipped
        // entirely.
        var h = __HookSlots[469];
        if (h is not null) { h(c, m); return; }
        MenuExtended_TransitionFromPostGameToMainMenu__FR12tMenuCommand_Orig(c, m);
    }

    /// <summary>
    /// This leaf routine has no stack frame. It loads a pointer word from 0x80050000+7904 and fills
    /// the two words at A0 with 2 and that pointer plus 176, so A0 must point at writable memory
    /// for both.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void MenuExtended_TransitionFromPostGameToMainMenu__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        var __m = (PSMemory)(m);
        // 2147811328 is 0x80050000; with offset 7904 the word is read from 0x80051EE0.
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = __m.ReadU32(c.V0 + 7904);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 7904, c.V0); }
        c.V1 = 2u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
        __m.WriteU32(c.A0, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0, c.V1); }
        uint _tmp7 = 0u;
        _tmp7 = c.V0;
        // The pointer is offset by 176 here, where the save path adds 15000.
        c.V0 += 176;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 176, c.V0, _tmp7); }
        __m.WriteU32(c.A0 + 4, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4, c.V0); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(470)]
    public static void MenuExtended_TransitionFromPostGameToMainMenuAndSaveGame__FR12tMenuCommand(CpuContext c, IMemory m)
    {
        var h = __HookSlots[470];
        if (h is not null) { h(c, m); return; }
        MenuExtended_TransitionFromPostGameToMainMenuAndSaveGame__FR12tMenuCommand_Orig(c, m);
    }

    /// <summary>
    /// A dialog answer of -1 counts as nonzero and takes the save path; only 0 delegates to the
    /// plain transition.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void MenuExtended_TransitionFromPostGameToMainMenuAndSaveGame__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        var __m = (PSMemory)(m);
        uint _tmp8 = 0u;
        _tmp8 = c.SP;
        c.SP -= 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, _tmp8); }
        __m.WriteU32(c.SP + 16, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        __m.WriteU32(c.SP + 20, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA); }
        // The record address is moved to S0, whose old value was saved at SP+16, because the
        // prompt call clobbers A0.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0); }
        c.RA = 2147665220;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        AskTheUserToSaveTheGame__Fv(c, m);
        // Any nonzero V0 from the prompt selects the save branch; only zero jumps to L1.
        if (c.V0 == 0u) { goto L1; }
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = __m.ReadU32(c.V0 + 7904);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 7904, c.V0); }
        c.V1 = 2u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
        __m.WriteU32(c.S0, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0, c.V1); }
        uint _tmp9 = 0u;
        _tmp9 = c.V0;
        c.V0 += 15000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 15000, c.V0, _tmp9); }
        __m.WriteU32(c.S0 + 4, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
        goto L2;
        L1:
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        // A0 is restored from S0 so the plain transition writes into the same record.
        c.A0 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 2147665260;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // This calls the hook-aware entry, so a hook in slot 469 also replaces this fallback.
        MenuExtended_TransitionFromPostGameToMainMenu__FR12tMenuCommand(c, m);
        L2:
        c.RA = __m.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA); }
        c.S0 = __m.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint _tmp10 = 0u;
        _tmp10 = c.SP;
        c.SP += 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, _tmp10); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(471)]
    public static void MenuExtended_GoToCarSelect__FR12tMenuCommand(CpuContext c, IMemory m)
    {
        // Slot 471 works the same way: a registered hook replaces the call to
        // MenuExtended_GoToCarSelect__FR12tMenuCommand_Orig.
        var h = __HookSlots[471];
        if (h is not null) { h(c, m); return; }
        MenuExtended_GoToCarSelect__FR12tMenuCommand_Orig(c, m);
    }
}
