/*
 * Manages a scene pointer kept in the word at GP+3760 and a list of custom objects built from it.
 * The code runs on an emulated CPU context: registers live in CpuContext, data lives in PSMemory,
 * calls take arguments in A0–A3, and results come back in V0. Each public entry checks its
 * __HookSlots entry and runs that hook instead of the _Orig body when one is set.
 * Scene_LoadSceneFile__Fi_Orig fills the slot from func_800E63D4's result,
 * Scene_BuildCustomSceneList__Fv_Orig walks the 92-byte elements it points to, and
 * Scene_PurgeScene__Fv_Orig passes it to purgememadr and then zeroes it. When Pgxp.CpuTracking is
 * on, every register or memory step is also reported to PgxpCpu by register number, such as 29 for
 * SP and 31 for RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1204)]
    public static void Scene_Init__Fi(CpuContext c, IMemory m) {
        // A non-null hook in slot 1204 fully replaces the body, and Scene_Init__Fi_Orig does not
        // run unless the hook calls it itself.
        var hook = __HookSlots[1204];
        if (hook != null) { hook(c, m); return; }
        Scene_Init__Fi_Orig(c, m);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Scene_Init__Fi_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        // The test is signed, so A0 of 0, or any value with the top bit set such as 0xFFFFFFFF,
        // leaves the scene slot untouched. Only positive values clear it, and clearing here drops
        // the pointer without calling purgememadr.
        if ((int)c.A0 > 0) {
            memory.WriteU32(c.GP + 3760, 0);
            // Register 0 always reads as zero, so the tracker records a store of zero.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3760, 0);
        }
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1205)]
    public static void func_800B6C64(CpuContext c, IMemory m) {
        var hook = __HookSlots[1205];
        if (hook != null) { hook(c, m); return; }
        func_800B6C64_Orig(c, m);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B6C64_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        // Opens a 24-byte frame and saves RA at SP+16, because the call below overwrites RA. The
        // frame is popped by the same 24 bytes once RA is reloaded.
        uint temp_sp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp);
        memory.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // RA is set to the address just after the call, so a callee that saves or reads RA sees
        // the value the emulated code expects.
        c.RA = 0x800B6C74;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Scene_PurgeScene__Fv(c, m);
        c.RA = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint temp_sp_2 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp_2);
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1206)]
    public static void Scene_PurgeScene__Fv(CpuContext c, IMemory m) {
        var hook = __HookSlots[1206];
        if (hook != null) { hook(c, m); return; }
        Scene_PurgeScene__Fv_Orig(c, m);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Scene_PurgeScene__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        // The scene pointer is loaded before the frame is opened, and A0 then serves directly as
        // purgememadr's argument.
        c.A0 = memory.ReadU32(c.GP + 3760);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3760, c.A0);
        uint temp_sp = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp);
        memory.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // Only a non-zero pointer is released and zeroed. A second call in a row therefore skips
        // purgememadr and only clears custom objects again.
        if (c.A0 != 0) {
            c.RA = 0x800B6C9C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
            memory.WriteU32(c.GP + 3760, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3760, 0);
        }
        c.RA = 0x800B6CA8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Runs whether or not a scene pointer was set.
        Object_ClearCustomObjects__Fv(c, m);
        c.RA = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint temp_sp_2 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp_2);
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1207)]
    public static void Scene_BuildCustomSceneList__Fv(CpuContext c, IMemory m) {
        var hook = __HookSlots[1207];
        if (hook != null) { hook(c, m); return; }
        Scene_BuildCustomSceneList__Fv_Orig(c, m);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Scene_BuildCustomSceneList__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        uint temp_sp = c.SP;
        // Uses a 32-byte frame with RA at SP+28 and S2, S1 and S0 below it. These saved registers
        // carry the result, the element pointer and the index across the Object_AddCustomObject
        // calls.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
        memory.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        memory.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.RA = 0x800B6CD0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Existing custom objects are cleared before any new ones are added.
        Object_ClearCustomObjects__Fv(c, m);
        c.V0 = memory.ReadU32(c.GP + 3760);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3760, c.V0);
        // Sets the default result to 0xFFFFFFFF (-1), which is returned in V0 when no scene
        // pointer is set.
        c.S2 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        if (c.V0 != 0) {
            uint temp_v0 = c.V0;
            // In the scene header, the word at +4 is the element count and the word at +8 is both
            // copied to 0x8013E5B0 and returned. The first element starts at +16.
            c.S1 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 16, c.S1, temp_v0);
            c.S2 = memory.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.V0 + 8, c.S2);
            c.V0 = memory.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
            c.At = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At - 6736, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.At - 6736, c.S2);
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // A count of zero or a negative count skips the loop entirely.
            if ((int)c.V0 > 0) {
                while (true) {
                    // Pending interrupts are polled once per element.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V1 = memory.ReadU32(c.S1 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                    uint temp_v1 = c.V1;
                    // Elements whose first word is 0, 1 or 2 are added with the element pointer in
                    // A0 and A1 = 1. Negative values and values of 3 or more are skipped.
                    c.V0 = (int)c.V1 < 3 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 3, c.V0, temp_v1);
                    if (c.V0 != 0) {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        if ((int)c.V1 >= 0) {
                            c.A1 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 0x800B6D20;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Object_AddCustomObject__FP9SceneElemi(c, m);
                        }
                    }
                    // The count is reloaded through GP+3760 on every pass instead of being kept in
                    // a register, so the bound follows whatever the header holds after each
                    // Object_AddCustomObject call.
                    c.V0 = memory.ReadU32(c.GP + 3760);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3760, c.V0);
                    c.V0 = memory.ReadU32(c.V0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 4, c.V0);
                    uint temp_s0 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, temp_s0);
                    uint temp_lhs = c.S0;
                    uint temp_rhs = c.V0;
                    // This is a signed compare of the incremented index against the count. For
                    // example, a count of 3 visits elements at header+16, +108 and +200, then
                    // stops when S0 reaches 3.
                    c.V0 = (int)temp_lhs < (int)temp_rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, temp_lhs, temp_rhs);
                    if (c.V0 == 0) break;
                    uint temp_s1 = c.S1;
                    // Each element is 92 bytes.
                    c.S1 = c.S1 + 92;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 92, c.S1, temp_s1);
                }
                uint temp_s1_2 = c.S1;
                c.S1 = c.S1 + 92;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 92, c.S1, temp_s1_2);
            }
        }
        // The result is the header word at +8, or -1 when no scene pointer was set.
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        c.RA = memory.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint temp_sp_2 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp_2);
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1208)]
    public static void Scene_LoadSceneFile__Fi(CpuContext c, IMemory m) {
        var hook = __HookSlots[1208];
        if (hook != null) { hook(c, m); return; }
        Scene_LoadSceneFile__Fi_Orig(c, m);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Scene_LoadSceneFile__Fi_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        uint temp_sp = c.SP;
        // Uses a 160-byte frame. SP+16 to SP+143 is a 128-byte text buffer, SP+144 is a word
        // shared with the helper calls, S0 is saved at SP+152 and RA at SP+156.
        c.SP = c.SP - 160;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -160, c.SP, temp_sp);
        memory.WriteU32(c.SP + 152, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 152, c.S0);
        memory.WriteU32(c.SP + 156, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 156, c.RA);
        // The int argument is kept in S0 because A0 is reused as each call's first argument.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 0x800B6D6C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Object_ClearCustomObjects__Fv(c, m);
        uint temp_sp_2 = c.SP;
        // The first sprintf call gets the buffer at SP+16, A1 = 0x80056D4C and A2 = the word at
        // 0x80117738.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_2);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A2 = memory.ReadU32(c.V0 + 30520);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30520, c.A2);
        uint temp_a1 = c.A1;
        c.A1 = c.A1 + 27980;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 27980, c.A1, temp_a1);
        // The word at SP+144 is zeroed before its address is passed to func_800EB354 in A3.
        // Whatever it holds afterwards is handed to func_800EB3CC at the end.
        memory.WriteU32(c.SP + 144, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 144, 0);
        c.RA = 0x800B6D88;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m);
        uint temp_sp_3 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_3);
        // func_800EB354 receives the buffer, 16 and 100.
        c.A1 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 100;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint temp_sp_4 = c.SP;
        c.A3 = c.SP + 144;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 144, c.A3, temp_sp_4);
        c.RA = 0x800B6D9C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800EB354(c, m);
        uint temp_sp_5 = c.SP;
        // The second sprintf call writes into the same buffer, with A1 = 0x80056D58, A2 = the word
        // at 0x801144E0 and A3 = the saved argument.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_5);
        c.A1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint temp_a1_2 = c.A1;
        c.A1 = c.A1 + 27992;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 27992, c.A1, temp_a1_2);
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A2 = memory.ReadU32(c.V0 + 17632);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 17632, c.A2);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
        c.RA = 0x800B6DB8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m);
        uint temp_sp_6 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_6);
        // The scene slot is zeroed before func_800E63D4 runs, so it reads as zero during that
        // call. Any earlier pointer is dropped here without going through purgememadr.
        memory.WriteU32(c.GP + 3760, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3760, 0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 0x800B6DC8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800E63D4(c, m);
        c.A0 = memory.ReadU32(c.SP + 144);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 144, c.A0);
        // func_800E63D4's V0 becomes the new scene pointer. A zero result leaves the slot at zero,
        // which the other methods treat as no scene.
        memory.WriteU32(c.GP + 3760, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3760, c.V0);
        // func_800EB3CC receives the word read back from SP+144 and the same 100 that was passed
        // to func_800EB354.
        c.A1 = 100;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x800B6DD8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800EB3CC(c, m);
        // S0 and RA are restored from the frame before it is released, so the caller gets its S0
        // back unchanged.
        c.RA = memory.ReadU32(c.SP + 156);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 156, c.RA);
        c.S0 = memory.ReadU32(c.SP + 152);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 152, c.S0);
        uint temp_sp_7 = c.SP;
        c.SP = c.SP + 160;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 160, c.SP, temp_sp_7);
        return;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1209)]
    public static void GetPlaneY__FPC8coorddefN20(CpuContext c, IMemory m) {
        // This is hook slot 1209. With no hook set, GetPlaneY__FPC8coorddefN20_Orig handles the
        // call with the registers as given.
        var hook = __HookSlots[1209];
        if (hook != null) { hook(c, m); return; }
        GetPlaneY__FPC8coorddefN20_Orig(c, m);
    }
}
