/*
 * Implements a menu-options screen as operations on a MIPS register context (CpuContext) and
 * PSMemory. Each public method first checks its numbered entry in __HookSlots and, if a hook is
 * installed, runs that hook instead of the body method. TransitionOff and TransitionOn both stamp
 * the object (byte +118, flag +112 = 1, +124 = the word at 0x8013EF8C) and play a front-end sound,
 * and TransitionOn first walks a zero-terminated pointer list at +16, calling through each
 * eligible entry. TransitionIsFinished later compares that same shared word against the +124
 * stamp, so it is only meaningful after one of the transitions has run. ProcessInput remaps one
 * key code before deferring to the tMenuNFS4 handler, and the short func_ methods return 1, do
 * nothing, or forward to func_80024974.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front {
    /// <summary>
    /// Hook slot 157. An installed delegate replaces the body entirely, so a hook that wants the
    /// default behaviour must call TransitionOff__12tMenuOptions_Orig itself. The same pattern
    /// holds for every wrapper below.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(157)]
    public static void TransitionOff__12tMenuOptions(CpuContext c, IMemory m) { var h = __HookSlots[157]; if (h != null) { h(c, m); return; } TransitionOff__12tMenuOptions_Orig(c, m); }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionOff__12tMenuOptions_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var sp = c.SP;
        // Opens a 24-byte frame, whose only used slot is SP+16, which keeps the caller's RA across
        // the sound call. When Pgxp.CpuTracking is on, each step is mirrored into PgxpCpu with its
        // register numbers (29 = SP, 31 = RA, 2 = V0) so the tracking stays in step with the
        // registers.
        c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
        c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Only the low byte of uint.MaxValue is stored, so byte +118 becomes 0xFF, whereas
        // TransitionOn sets the same byte to 1.
        mem.WriteU8(c.A0 + 118u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 118u, c.V0);
        c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80140000 - 4212 is 0x8013EF8C, and the word read there is the reference that
        // TransitionIsFinished later subtracts the stamp from.
        c.V1 = mem.ReadU32(c.V0 - 4212u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Flag +112 = 1 and start stamp +124 are the pair that TransitionIsFinished reads and
        // rewrites.
        mem.WriteU32(c.A0 + 112u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 112u, c.V0);
        mem.WriteU32(c.A0 + 124u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 124u, c.V1);
        // A0 = 18 is the only argument to AudioCmn_PlayFESFX__Fi. RA is set to the guest address
        // after the call, the link value a jal would leave.
        c.A0 = 18u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x8001BF50u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, mem);
        // Restores the caller's RA and pops the frame, leaving V0 as the sound call returned it.
        c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var sp_epi1 = c.SP;
        c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sp_epi1);
        return;
    }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(158)]
    public static void TransitionOn__12tMenuOptions(CpuContext c, IMemory m) { var h = __HookSlots[158]; if (h != null) { h(c, m); return; } TransitionOn__12tMenuOptions_Orig(c, m); }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionOn__12tMenuOptions_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var sp = c.SP;
        // Opens a 32-byte frame holding S0 (+16), S1 (+20) and RA (+24). S0 and S1 carry state
        // across the calls below and must be handed back unchanged.
        c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, sp);
        mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 keeps the object pointer for the tail. S0 starts equal to it and advances by 4 each
        // pass, so the loop reads the words at object+16, +20, +24 and onward.
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
        mem.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        while (true) { Interrupts.Poll(c, mem);
        // Stops at the first zero word, so with a zero at object+16 no entry is visited.
        // Interrupts.Poll runs at the top of each pass so pending interrupts are serviced however
        // long the list is.
        c.V1 = mem.ReadU32(c.S0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 16u, c.V1);
        if (c.V1 == 0)
        { c.A0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); break; }
        // A0 = 15 is set on both paths. On the break it becomes the sound argument, and inside the
        // loop it is overwritten only when an entry is called.
        c.A0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = mem.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        var t_gen0 = c.V0;
        c.V0 = c.V0 ^ 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t_gen0);
        var t_gen1 = c.V0;
        // (word ^ 1) & 1 is nonzero exactly when bit 0 of the entry's first word is clear, so
        // entries with bit 0 set are skipped. Example: first word 6 gives 7 & 1 = 1 and is called,
        // while 5 gives 4 & 1 = 0 and is skipped.
        c.V0 = (uint)(c.V0 & 1); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, t_gen1);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.V1 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 24u, c.V0);
            // Through the pointer at entry+24, a signed halfword at +64 is added to the entry
            // pointer to form A0, and the word at +68 is the guest address that Dispatcher.Call
            // jumps to. Example: entry 0x80100000 with offset -8 passes A0 = 0x800FFFF8.
            c.A0 = (uint)((short)mem.ReadU16(c.V0 + 64u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 64u, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 68u, c.V0);
            var new_a0 = (uint)(c.V1 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, new_a0, c.V1, c.A0);
            c.A0 = new_a0;
            c.RA = 0x8001BFBCu;
            Dispatcher.Call(c, mem, c.V0);
        }
        // The walk position lives in S0, which callees preserve under the MIPS convention, and V1
        // is reloaded each pass, so a callee's use of V1 does not matter.
        var old_s0 = c.S0;
        c.S0 = c.S0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, old_s0);
        }
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Byte +118 is set to 1 here, against 0xFF in TransitionOff. Then comes the same +112/+124
        // stamp, and sound 15 is played with A0 still 15 from the loop exit.
        mem.WriteU8(c.S1 + 118u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 118u, c.V0);
        c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = mem.ReadU32(c.V0 - 4212u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.S1 + 112u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 112u, c.V0);
        mem.WriteU32(c.S1 + 124u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124u, c.V1);
        c.RA = 0x8001BFE4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, mem);
        // Restores RA, S1 and S0 from the slots saved in the prologue before freeing the 32 bytes.
        c.RA = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var sp_epi2 = c.SP;
        c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, sp_epi2);
        return;
    }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(159)]
    public static void TransitionIsFinished__12tMenuOptions(CpuContext c, IMemory m) { var h = __HookSlots[159]; if (h != null) { h(c, m); return; } TransitionIsFinished__12tMenuOptions_Orig(c, m); }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionIsFinished__12tMenuOptions_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Leaf method with no frame that reads the shared word at 0x8013EF8C and the object's
        // start stamp at +124.
        c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 4212u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
        c.V1 = mem.ReadU32(c.A0 + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 124u, c.V1);
        var s_sub0 = c.V0;
        var t_sub1 = c.V1;
        // The subtraction wraps as unsigned, so the elapsed amount stays right across a wrap of
        // the shared word. If the stamp is larger than the current word, the difference wraps to a
        // large value and counts as finished.
        c.V0 = (uint)unchecked(s_sub0 - t_sub1); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, s_sub0, t_sub1);
        var t_gen0 = c.V0;
        // Flag +112 becomes 1 while fewer than 32 units have passed and 0 afterwards, and V0 is
        // returned inverted. Example: stamp 100 and current 120 give 20, flag 1, result 0, while
        // current 140 gives 40, flag 0, result 1.
        c.V0 = c.V0 < (uint)(ushort)32 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 32, c.V0, t_gen0);
        mem.WriteU32(c.A0 + 112u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 112u, c.V0);
        var t_gen2 = c.V0;
        c.V0 = c.V0 ^ 1u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t_gen2);
        return;
    }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(160)]
    public static void ProcessInput__12tMenuOptions7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) { var h = __HookSlots[160]; if (h != null) { h(c, m); return; } ProcessInput__12tMenuOptions7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m); }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__12tMenuOptions7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var sp = c.SP;
        c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
        mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // A2 points to the key-type word. A value of 8 is rewritten in place to 16 before the
        // tMenuNFS4 handler sees it, and any other value passes through unchanged.
        c.V1 = mem.ReadU32(c.A2); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
        c.V0 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
        c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
        c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.A2, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
        }
        c.RA = 0x8001C040u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Forwards with A0, A1, A2 and A3 unchanged, so the base handler works on the same object,
        // player, key and command references.
        ProcessInput__9tMenuNFS47tPlayerR13tInputKeyTypeR12tMenuCommand(c, mem);
        c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var sp_epi3 = c.SP;
        c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sp_epi3);
        return;
    }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(161)]
    public static void func_8001C050(CpuContext c, IMemory m) { var h = __HookSlots[161]; if (h != null) { h(c, m); return; } func_8001C050_Orig(c, m); }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C050_Orig(CpuContext c, IMemory m) {
        // Returns 1 in V0 with no other effect.
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        return;
    }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(162)]
    public static void func_8001C058(CpuContext c, IMemory m) { var h = __HookSlots[162]; if (h != null) { h(c, m); return; } func_8001C058_Orig(c, m); }

    /// <summary>
    /// With no hook installed, the empty body leaves every register and all memory unchanged.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C058_Orig(CpuContext c, IMemory m) {
    }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(163)]
    public static void func_8001C060(CpuContext c, IMemory m) { var h = __HookSlots[163]; if (h != null) { h(c, m); return; } func_8001C060_Orig(c, m); }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C060_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var sp = c.SP;
        c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
        mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Keeps RA in a 24-byte frame around the call to func_80024974. The arguments and the V0
        // result pass through untouched.
        c.RA = 0x8001C070u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80024974(c, mem);
        c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var sp_epi4 = c.SP;
        c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sp_epi4);
        return;
    }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(164)]
    public static void func_8001C080(CpuContext c, IMemory m) { var h = __HookSlots[164]; if (h != null) { h(c, m); return; } func_8001C080_Orig(c, m); }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C080_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var sp = c.SP;
        c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, sp);
        mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        // Same forwarder as func_8001C060, differing only in the RA constant passed to
        // func_80024974.
        c.RA = 0x8001C090u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80024974(c, mem);
        c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        var sp_epi5 = c.SP;
        c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, sp_epi5);
        return;
    }

    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(165)]
    public static void func_8001C0A0(CpuContext c, IMemory m) { var h = __HookSlots[165]; if (h != null) { h(c, m); return; } func_8001C0A0_Orig(c, m); }

    /// <summary>
    /// Empty body, like func_8001C058.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001C0A0_Orig(CpuContext c, IMemory m) {
    }

    /// <summary>
    /// Hook slot 166. With no hook installed it runs CalcPulsateYellow__Fv_Orig on the caller's
    /// registers.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(166)]
    public static void CalcPulsateYellow__Fv(CpuContext c, IMemory m) { var h = __HookSlots[166]; if (h != null) { h(c, m); return; } CalcPulsateYellow__Fv_Orig(c, m); }

}
