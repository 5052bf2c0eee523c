using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>Original implementation of <c>func_80041004 (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80041004_Orig(CpuContext c, IMemory m) {
        // Control passes to the routine at 0x80055560 through the address dispatcher. Registers
        // and memory go through unchanged, and no stack frame is set up here.
        Dispatcher.Call(c, m, 0x80055560);
    }

    /// <summary>Hookable entry point for <c>func_80041FFC (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(33)]
    public static void func_80041FFC(CpuContext c, IMemory m) {
        // The slot is read into a local once, so a hook removed on another thread between the null
        // check and the call cannot become a null invocation. This index must stay equal to the
        // HookSlot number on the method.
        Action<CpuContext, IMemory>? __slot = __HookSlots[33];
        // An installed hook runs instead of the _Orig body, which is then skipped entirely. A hook
        // that wants the default behaviour has to call the _Orig method itself.
        if (__slot != null) { __slot(c, m); return; }
        func_80041FFC_Orig(c, m);
    }

    /// <summary>Original implementation of <c>func_80041FFC (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80041FFC_Orig(CpuContext c, IMemory m) {
        // This dispatches to the same target as func_80041004_Orig.
        Dispatcher.Call(c, m, 0x80055560);
    }

    /// <summary>Hookable entry point for <c>func_8005816C (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(34)]
    public static void func_8005816C(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __slot = __HookSlots[34];
        if (__slot != null) { __slot(c, m); return; }
        // The fallback body is empty, so without a hook this call changes no register and no
        // memory.
        func_8005816C_Orig(c, m);
    }

    /// <summary>Original implementation of <c>func_8005816C (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005816C_Orig(CpuContext c, IMemory m) { return; }

    /// <summary>Hookable entry point for <c>func_80058174 (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(35)]
    public static void func_80058174(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __slot = __HookSlots[35];
        if (__slot != null) { __slot(c, m); return; }
        func_80058174_Orig(c, m);
    }

    /// <summary>Original implementation of <c>func_80058174 (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058174_Orig(CpuContext c, IMemory m) { return; }

    /// <summary>Hookable entry point for <c>func_8005817C (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(36)]
    public static void func_8005817C(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __slot = __HookSlots[36];
        if (__slot != null) { __slot(c, m); return; }
        func_8005817C_Orig(c, m);
    }

    /// <summary>Original implementation of <c>func_8005817C (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005817C_Orig(CpuContext c, IMemory m) { return; }

    /// <summary>Hookable entry point for <c>AI_CarAvoidance__FP8Car_tObj (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(37)]
    public static void AI_CarAvoidance__FP8Car_tObj(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __slot = __HookSlots[37];
        if (__slot != null) { __slot(c, m); return; }
        AI_CarAvoidance__FP8Car_tObj_Orig(c, m);
    }

    /// <summary>Original implementation of <c>AI_CarAvoidance__FP8Car_tObj (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_CarAvoidance__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        // This throws InvalidCastException if the memory passed in is any IMemory other than
        // PSMemory. Every routine here that builds a stack frame relies on this cast.
        PSMemory sb = (PSMemory)m;
        uint save_sp = c.SP;
        // This opens a 24-byte frame. S0 is saved at SP+0x10 and RA at SP+0x14, and the lower 16
        // bytes are left to the callees. The exit must add the same 0x18 back, or the caller's
        // stack pointer ends up wrong.
        c.SP -= 0x18u;
        // Each PgxpCpu call repeats the step just before it with the same value, so the precision
        // tracker follows the same data. The register numbers are 29 SP, 16 S0, 31 RA, 4 A0, 2 V0
        // and 0 for the zero register. When a step changes, its Pgxp line must change to match.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, save_sp);
        sb.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        sb.WriteU32(c.SP + 0x14u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14u, c.RA);
        // The car pointer arrives in A0, but A0 is not preserved across calls. It is kept in S0,
        // which is callee-saved and therefore saved above, and copied back into A0 before each
        // later step.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is set to the emulated return address before every call. A callee or hook that saves
        // and restores RA then sees the value the console would have seen.
        c.RA = 0x80058198;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The five passes run in this fixed order on the same car, and each can read what the
        // earlier ones wrote, so reordering them changes the result. Each call goes through its
        // hookable entry point, so a replaced step still runs at this position.
        AI_SetupOncomingLaneDemerits__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800581A0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_CalculateLaneSpeeds__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800581A8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_CalcMeritsBasedOnSpeed__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800581B0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_CheckForClearLanes__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800581B8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_CheckForCarsOnSide__FP8Car_tObj(c, m);
        // RA and S0 are reloaded before SP is raised, because once the frame is released the next
        // call may overwrite those slots.
        c.RA = sb.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14u, c.RA);
        c.S0 = sb.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint prev_sp = c.SP;
        c.SP += 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_sp);
    }

    /// <summary>Hookable entry point for <c>AI_WorldAvoidance__FP8Car_tObj (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(38)]
    public static void AI_WorldAvoidance__FP8Car_tObj(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __slot = __HookSlots[38];
        if (__slot != null) { __slot(c, m); return; }
        AI_WorldAvoidance__FP8Car_tObj_Orig(c, m);
    }

    /// <summary>Original implementation of <c>AI_WorldAvoidance__FP8Car_tObj (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_WorldAvoidance__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        PSMemory sb = (PSMemory)m;
        uint save_sp = c.SP;
        c.SP -= 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, save_sp);
        sb.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        sb.WriteU32(c.SP + 0x14u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14u, c.RA);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 0x800581DC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The frame layout and car-pointer handling are the same as in AI_CarAvoidance. The six
        // passes run in this order, each through its hook slot.
        AI_CheckForBarriers__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800581E4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_HandleChangeInNumLanes__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800581EC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_HandleShouldersAndOffRoad__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800581F4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_CalcBestLineMerits__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800581FC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_AvoidObjects__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80058204;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_AvoidSpikeBelt__FP8Car_tObj(c, m);
        c.RA = sb.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14u, c.RA);
        c.S0 = sb.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint prev_sp = c.SP;
        c.SP += 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_sp);
    }

    /// <summary>Hookable entry point for <c>AI_InitAIInfo__FP8Car_tObj (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(39)]
    public static void AI_InitAIInfo__FP8Car_tObj(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __slot = __HookSlots[39];
        if (__slot != null) { __slot(c, m); return; }
        AI_InitAIInfo__FP8Car_tObj_Orig(c, m);
    }

    /// <summary>Original implementation of <c>AI_InitAIInfo__FP8Car_tObj (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_InitAIInfo__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        PSMemory sb = (PSMemory)m;
        uint save_sp = c.SP;
        c.SP -= 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, save_sp);
        // Worked example: S0 = 0x80110000 - 0x26B4 = 0x8010D94C, a fixed block that does not
        // depend on the car pointer in A0. The Pgxp immediate -9908 is the same 0x26B4 written in
        // decimal.
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        sb.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        c.S0 = c.V0 - 0x26B4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -9908, c.S0, c.V0);
        sb.WriteU32(c.SP + 0x14u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14u, c.RA);
        // These six stores zero the 24 bytes from S0+0x00 to S0+0x17. The store through V0 -
        // 0x26B4 is offset 0, and the zero comes from register 0.
        sb.WriteU32(c.S0 + 8u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 8u, 0u);
        sb.WriteU32(c.S0 + 4u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
        sb.WriteU32(c.V0 - 0x26B4u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 0x26B4u, 0u);
        sb.WriteU32(c.S0 + 0x14u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x14u, 0u);
        sb.WriteU32(c.S0 + 0x10u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x10u, 0u);
        sb.WriteU32(c.S0 + 0xCu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0xCu, 0u);
        c.RA = 0x80058244;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 still holds the caller's argument, because nothing above touches it. S0 survives the
        // call since S registers are callee-saved, so the result in V0 is stored into the same
        // block at +0x44.
        AIWorld_CalculateDeltaRoadYaw__FP8Car_tObj(c, m);
        sb.WriteU32(c.S0 + 0x44u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x44u, c.V0);
        // +0x3C is cleared only after the call, so the callee still sees its previous value.
        sb.WriteU32(c.S0 + 0x3Cu, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0x3Cu, 0u);
        c.RA = sb.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14u, c.RA);
        c.S0 = sb.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint prev_sp = c.SP;
        c.SP += 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_sp);
    }

    /// <summary>Hookable entry point for <c>AI_GenericBeginCycle__FP8Car_tObj (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(40)]
    public static void AI_GenericBeginCycle__FP8Car_tObj(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __slot = __HookSlots[40];
        if (__slot != null) { __slot(c, m); return; }
        AI_GenericBeginCycle__FP8Car_tObj_Orig(c, m);
    }

    /// <summary>Original implementation of <c>AI_GenericBeginCycle__FP8Car_tObj (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_GenericBeginCycle__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        PSMemory sb = (PSMemory)m;
        uint save_sp = c.SP;
        c.SP -= 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, save_sp);
        // Only RA is saved, because this routine keeps nothing in S0. The car pointer in A0 passes
        // straight through to AI_InitAIInfo.
        sb.WriteU32(c.SP + 0x10u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA);
        c.RA = 0x8005826C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_InitAIInfo__FP8Car_tObj(c, m);
        c.RA = 0x80058274;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_ClearLaneMerits__Fv(c, m);
        c.RA = sb.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA);
        uint prev_sp = c.SP;
        c.SP += 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_sp);
    }

    /// <summary>Hookable entry point for <c>AI_GenericCycle__FP8Car_tObj (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(41)]
    public static void AI_GenericCycle__FP8Car_tObj(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __slot = __HookSlots[41];
        if (__slot != null) { __slot(c, m); return; }
        AI_GenericCycle__FP8Car_tObj_Orig(c, m);
    }

    /// <summary>Original implementation of <c>AI_GenericCycle__FP8Car_tObj (general function)</c>. Does not participate in modded-call dispatch (cannot be hooked or replaced).</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AI_GenericCycle__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        PSMemory sb = (PSMemory)m;
        uint save_sp = c.SP;
        c.SP -= 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, save_sp);
        sb.WriteU32(c.SP + 0x10u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10u, c.S0);
        sb.WriteU32(c.SP + 0x14u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14u, c.RA);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 0x80058298;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The per-cycle order is lane slack, reactions, finished-car push, lane keeping and
        // honking, with car avoidance and then world avoidance last. This way both avoidance
        // passes see the state the earlier steps left. Each call goes through its hook slot, 37
        // and 38 for the two avoidance passes.
        AI_MaybeChangeLaneSlack__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800582A0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_DoReactionsAndBehavior__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800582A8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_PushFinishedCarsToSide__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800582B0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_KeepCarsInLane__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800582B8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_HandleTrafficHonking__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800582C0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_CarAvoidance__FP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800582C8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AI_WorldAvoidance__FP8Car_tObj(c, m);
        c.RA = sb.ReadU32(c.SP + 0x14u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14u, c.RA);
        c.S0 = sb.ReadU32(c.SP + 0x10u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10u, c.S0);
        uint prev_sp = c.SP;
        c.SP += 0x18u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_sp);
    }

    /// <summary>Hookable entry point for <c>AI_GenericEndCycle__FP8Car_tObj (general function)</c>: runs the installed hook if set, otherwise the original implementation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(42)]
    public static void AI_GenericEndCycle__FP8Car_tObj(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? __slot = __HookSlots[42];
        if (__slot != null) { __slot(c, m); return; }
        AI_GenericEndCycle__FP8Car_tObj_Orig(c, m);
    }
}
