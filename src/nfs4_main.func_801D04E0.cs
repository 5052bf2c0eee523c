/*
 * Implements a set of hookable entry points, each a public wrapper that runs a registered hook
 * from __HookSlots or else falls back to its matching _Orig body, which operates on the register
 * context and emulated memory. Most bodies are small: some load T2 and T1 and jump through
 * Dispatcher.Call, one forwards to LibEtc.VSync, and four read a function address from a table and
 * call it. func_801D0698_Orig is the only one with a loop: it polls interrupts until a counter
 * word reaches a target or a countdown runs out. When Pgxp.CpuTracking is on, each register or
 * memory change is mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

public static partial class nfs4_main {

    /// <summary>
    /// A non-null hook fully replaces func_801D04E0_Orig, so a hook that still wants the default
    /// behaviour must call it itself. In every wrapper here the __HookSlots index matches the
    /// HookSlot number, so change the two together.
    /// </summary>
    [HookSlot(5)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D04E0(CpuContext c, IMemory m) {
        var hook = __HookSlots[5];
        if (hook != null) { hook(c, m); return; }
        func_801D04E0_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D04E0_Orig(CpuContext c, IMemory m) {
        // T2 becomes the dispatch target and T1 is left in the context for that target; this code
        // never reads T1. The stubs here use only three targets (160, 176, 192) and differ in
        // their T1 value.
        c.T2 = 160u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
        c.T1 = 68u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
        // Nothing runs after the call, so whatever the target leaves in the context is what the
        // caller sees.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    [HookSlot(6)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D04F0(CpuContext c, IMemory m) {
        var hook = __HookSlots[6];
        if (hook != null) { hook(c, m); return; }
        func_801D04F0_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D04F0_Orig(CpuContext c, IMemory m) {
        // Same target as func_801D04E0_Orig; only the T1 value differs.
        c.T2 = 160u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
        c.T1 = 113u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    [HookSlot(7)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0508(CpuContext c, IMemory m) {
        var hook = __HookSlots[7];
        if (hook != null) { hook(c, m); return; }
        func_801D0508_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0508_Orig(CpuContext c, IMemory m) {
        c.T2 = 160u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
        c.T1 = 114u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    [HookSlot(8)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSync_main(CpuContext c, IMemory m) {
        var hook = __HookSlots[8];
        if (hook != null) { hook(c, m); return; }
        VSync_main_Orig(c, m);
    }

    /// <summary>
    /// Forwards the context and memory unchanged, with no stack frame or register setup of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSync_main_Orig(CpuContext c, IMemory m) {
        global::RecompOne.Runtime.Sdk.LibEtc.VSync(c, m);
    }

    [HookSlot(9)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0698(CpuContext c, IMemory m) {
        var hook = __HookSlots[9];
        if (hook != null) { hook(c, m); return; }
        func_801D0698_Orig(c, m);
    }

    /// <summary>
    /// Waits until the signed counter word at the fixed address plus 26864 is at least A0, polling
    /// interrupts on each pass and giving up after a countdown built from A1. On timeout it calls
    /// func_801D0758, func_801D0730 and func_801D0740 in that order. It returns nothing in a
    /// defined register.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0698_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint spBefore = c.SP;
        // The 32-byte frame holds the countdown at SP+16 and the saved RA at SP+24, and it is
        // released at the end on every path.
        c.SP = c.SP - 32u;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-32), c.SP, spBefore); }
        uint a1Before = c.A1;
        // Countdown = A1 * 32768, truncated to 32 bits. For example A1 = 2 gives 65536, while A1 =
        // 0x20000 shifts out to 0, which times out on the first pass.
        c.A1 = c.A1 << 15;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 15, c.A1, a1Before); }
        // The countdown lives in the frame rather than a register and is reloaded from SP+16 on
        // each pass.
        mem.WriteU32(c.SP + 16u, c.A1);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.SP + 16u, c.A1); }
        c.V0 = 2149384192u;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 + 26864u);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 26864u, c.V0); }
        uint counter = c.V0;
        uint target = c.A0;
        // The comparison is signed, so counter and target values at or above 0x80000000 count as
        // negative.
        c.V0 = (int)counter < (int)target ? 1u : 0u;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, counter, target); }

        // RA must be saved here because the timeout path overwrites it before each of its three
        // calls; it is reloaded from SP+24 before returning.
        mem.WriteU32(c.SP + 24u, c.RA);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        // If the counter already meets the target, the loop is skipped, and neither the countdown
        // nor the timeout calls are used.
        if (c.V0 != 0u) {
            // V1 holds the value the countdown reaches when it is decremented from 0.
            c.V1 = uint.MaxValue;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1); }
            for (;;) {
                // The counter is reread only after this poll, and nothing else in the loop writes
                // it, so any change must come from work done during Poll or outside this method.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.SP + 16u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 16u, c.V0); }
                uint timeoutBefore = c.V0;
                c.V0 = c.V0 - 1u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.V0, timeoutBefore); }
                mem.WriteU32(c.SP + 16u, c.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                c.V0 = mem.ReadU32(c.SP + 16u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 16u, c.V0); }
                // Timeout happens on the pass that decrements 0. With a starting countdown of
                // 65536, that is the 65537th pass if the counter never reaches the target.
                if (c.V0 == c.V1) {
                    // A0 gets the same fixed base value that the counter address is built from,
                    // and it becomes the argument to func_801D0758. Overwriting the target in A0
                    // is harmless because the loop exits right after.
                    c.A0 = 2149384192u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0); }
                    uint a0Before = c.A0;
                    c.A0 = c.A0;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)0, c.A0, a0Before); }
                    // Each call gets a fixed RA first, so the callee sees a return address just as
                    // it would after a hardware call.
                    c.RA = 2149385964u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    func_801D0758(c, m);
                    // func_801D0730 runs with A0 = 0, and then func_801D0740 runs with A0 = 3 and
                    // A1 = 0. This order follows func_801D0758.
                    c.A0 = 0u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0); }
                    c.RA = 2149385972u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    func_801D0730(c, m);
                    c.A0 = 3u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                    c.A1 = 0u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1); }
                    c.RA = 2149385984u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    func_801D0740(c, m);
                    // After a timeout the counter is not checked again, and the method returns
                    // without having met the target.
                    break;
                }
                c.V0 = 2149384192u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                // This rereads the counter after the poll and compares it to the target still held
                // in A0.
                c.V0 = mem.ReadU32(c.V0 + 26864u);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 26864u, c.V0); }
                uint current = c.V0;
                uint wanted = c.A0;
                c.V0 = (int)current < (int)wanted ? 1u : 0u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, current, wanted); }
                // Leaves as soon as the counter is at least the target. Otherwise the next pass
                // polls and decrements again.
                if (c.V0 == 0u) { break; }
            }
        }

        // Restoring RA and SP here covers both exits: reaching the target and timing out.
        c.RA = mem.ReadU32(c.SP + 24u);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
        uint spAfter = c.SP;
        c.SP = c.SP + 32u;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, spAfter); }
    }

    [HookSlot(10)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0730(CpuContext c, IMemory m) {
        var hook = __HookSlots[10];
        if (hook != null) { hook(c, m); return; }
        func_801D0730_Orig(c, m);
    }

    /// <summary>
    /// Shares target 176 with func_801D0758_Orig and differs only in T1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0730_Orig(CpuContext c, IMemory m) {
        c.T2 = 176u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
        c.T1 = 91u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    [HookSlot(11)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0740(CpuContext c, IMemory m) {
        var hook = __HookSlots[11];
        if (hook != null) { hook(c, m); return; }
        func_801D0740_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0740_Orig(CpuContext c, IMemory m) {
        // This is the only stub here that uses target 192.
        c.T2 = 192u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
        c.T1 = 10u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    [HookSlot(12)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0758(CpuContext c, IMemory m) {
        var hook = __HookSlots[12];
        if (hook != null) { hook(c, m); return; }
        func_801D0758_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D0758_Orig(CpuContext c, IMemory m) {
        c.T2 = 176u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(10, c.T2); }
        c.T1 = 63u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1); }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T2);
    }

    [HookSlot(13)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetCallback_main(CpuContext c, IMemory m) {
        var hook = __HookSlots[13];
        if (hook != null) { hook(c, m); return; }
        ResetCallback_main_Orig(c, m);
    }

    /// <summary>
    /// Loads a table pointer from the fixed address plus 26800, then calls the function address
    /// stored at offset 12 of that table. A0 and A1 reach the callee unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetCallback_main_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2149384192u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        // The table pointer is read before the frame is made. This is safe because the read does
        // not touch the stack.
        c.V0 = mem.ReadU32(c.V0 + 26800u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 26800u, c.V0); }
        uint spBefore = c.SP;
        c.SP = c.SP - 24u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spBefore); }
        // RA is saved because the following line replaces it with a fixed return address for the
        // callee.
        mem.WriteU32(c.SP + 16u, c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.V0 = mem.ReadU32(c.V0 + 12u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12u, c.V0); }
        c.RA = 2149386128u;
        // V0 holds the address loaded from the table, so the call goes wherever that entry points;
        // if the entry changes, so does the callee.
        Dispatcher.Call(c, m, c.V0);
        // Restores the caller's RA and frame whatever the callee did to them in the context.
        c.RA = mem.ReadU32(c.SP + 16u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint spAfter = c.SP;
        c.SP = c.SP + 24u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, spAfter); }
    }

    [HookSlot(14)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InterruptCallback_main(CpuContext c, IMemory m) {
        var hook = __HookSlots[14];
        if (hook != null) { hook(c, m); return; }
        InterruptCallback_main_Orig(c, m);
    }

    /// <summary>
    /// Works like ResetCallback_main_Orig but calls the entry at table offset 8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InterruptCallback_main_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2149384192u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 + 26800u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 26800u, c.V0); }
        uint spBefore = c.SP;
        c.SP = c.SP - 24u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spBefore); }
        mem.WriteU32(c.SP + 16u, c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.V0 = mem.ReadU32(c.V0 + 8u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 8u, c.V0); }
        c.RA = 2149386176u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint spAfter = c.SP;
        c.SP = c.SP + 24u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, spAfter); }
    }

    [HookSlot(15)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DMACallback_main(CpuContext c, IMemory m) {
        var hook = __HookSlots[15];
        if (hook != null) { hook(c, m); return; }
        DMACallback_main_Orig(c, m);
    }

    /// <summary>
    /// Works like ResetCallback_main_Orig but calls the entry at table offset 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DMACallback_main_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 2149384192u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 + 26800u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 26800u, c.V0); }
        uint spBefore = c.SP;
        c.SP = c.SP - 24u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spBefore); }
        mem.WriteU32(c.SP + 16u, c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.V0 = mem.ReadU32(c.V0 + 4u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 4u, c.V0); }
        c.RA = 2149386224u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint spAfter = c.SP;
        c.SP = c.SP + 24u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, spAfter); }
    }

    [HookSlot(16)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallback_main(CpuContext c, IMemory m) {
        var hook = __HookSlots[16];
        if (hook != null) { hook(c, m); return; }
        VSyncCallback_main_Orig(c, m);
    }

    /// <summary>
    /// Calls the entry at table offset 20. Unlike the other three table calls, it reshuffles the
    /// arguments: the caller's A0 moves to A1 and A0 becomes 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallback_main_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint spBefore = c.SP;
        c.SP = c.SP - 24u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spBefore); }
        c.V0 = 2149384192u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU32(c.V0 + 26800u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 26800u, c.V0); }
        // A1 is copied from A0 before A0 is overwritten on the following lines. Reversing this
        // order would pass 4 in both registers.
        c.A1 = c.A0; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1); }
        mem.WriteU32(c.SP + 16u, c.RA); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.V0 = mem.ReadU32(c.V0 + 20u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 20u, c.V0); }
        // The callee receives 4 as its first argument and the caller's original A0 as its second,
        // while the caller's A1 is lost.
        c.A0 = 4u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        c.RA = 2149386276u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = mem.ReadU32(c.SP + 16u); if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint spAfter = c.SP;
        c.SP = c.SP + 24u; if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, spAfter); }
    }

    /// <summary>
    /// When slot 17 is empty, this runs VSyncCallbacks_main_Orig with the same context and memory.
    /// </summary>
    [HookSlot(17)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void VSyncCallbacks_main(CpuContext c, IMemory m) {
        var hook = __HookSlots[17];
        if (hook != null) { hook(c, m); return; }
        VSyncCallbacks_main_Orig(c, m);
    }
}
