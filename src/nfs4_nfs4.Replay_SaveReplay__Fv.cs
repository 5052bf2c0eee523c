/*
 * Emulates replay routines on a CpuContext register file and a PSMemory bus. Each routine sits
 * behind a hook-slot wrapper that runs a registered replacement instead of the _Orig body when one
 * is set. The word at GP+3740 is shared state: Replay_SaveReplay skips refreshing the word at
 * GP+3732 when it is nonzero, and Replay_DoReplay uses it to choose between Replay_SaveInput and
 * Replay_GetInput. Replay_SaveReplay copies a 2600-byte block between two fixed regions and then
 * writes the value 2 and the GP+3732 word into the destination. Every register or memory step is
 * mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class nfs4_nfs4
    {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1197)] public static void Replay_SaveReplay__Fv(CpuContext c, IMemory m) {
        // A non-null slot fully replaces the routine, so the _Orig body does not run after the
        // hook returns.
        if (__HookSlots[1197] is { } Replay_SaveReplay__Fv_hook) { Replay_SaveReplay__Fv_hook(c, m); return; }
        Replay_SaveReplay__Fv_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Replay_SaveReplay__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory bus = (PSMemory) m;

        // Only the zero case copies the word at 2148663296-3224 into GP+3732; a nonzero value
        // keeps whatever GP+3732 already holds, and that word is written out at the end.
        c.V0 = bus.ReadU32(c.GP+3740);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP+3740, c.V0);
        if (c.V0 != 0)
        {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = bus.ReadU32(c.V0-3224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0-3224, c.V0);
            bus.WriteU32(c.GP+3732, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP+3732, c.V0);
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // V1 is the destination cursor (2148663296-31708) and V0 becomes the source cursor
        // (2148597760+17572).
        c.V1 = c.V0-31708;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -31708, c.V1, c.V0);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint addend = c.V0;
            c.V0 = c.V0+17572;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 17572, c.V0, addend);
        }
        // A0 is the loop end, 2592 bytes past the source start, so the loop below runs 2592/16 =
        // 162 times.
        c.A0 = c.V0+2592;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 2592, c.A0, c.V0);
        // Each pass moves four words (16 bytes) and polls interrupts, so a long copy still lets
        // pending interrupts be serviced.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A1 = bus.ReadU32(c.V0+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0+0, c.A1);
            c.A2 = bus.ReadU32(c.V0+4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0+4, c.A2);
            c.A3 = bus.ReadU32(c.V0+8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0+8, c.A3);
            c.T0 = bus.ReadU32(c.V0+12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0+12, c.T0);
            bus.WriteU32(c.V1+0, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1+0, c.A1);
            bus.WriteU32(c.V1+4, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1+4, c.A2);
            bus.WriteU32(c.V1+8, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1+8, c.A3);
            bus.WriteU32(c.V1+12, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1+12, c.T0);
            {
                uint addend = c.V0;
                c.V0 = c.V0+16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, addend);
            }
            // The exit test comes before V1 advances, so after the last pass V1 still points at
            // the last block written.
            if (c.V0 == c.A0) break;
            {
                uint addend = c.V1;
                c.V1 = c.V1+16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, addend);
            }
        }
        {
            // This catches V1 up to destination+2592 so that the tail lands right after the 162
            // copied blocks.
            uint addend = c.V1;
            c.V1 = c.V1+16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, addend);
        }
        // Two more words finish the copy at 2592+8 = 2600 bytes in total.
        c.A1 = bus.ReadU32(c.V0+0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0+0, c.A1);
        c.A2 = bus.ReadU32(c.V0+4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0+4, c.A2);
        bus.WriteU32(c.V1+0, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1+0, c.A1);
        bus.WriteU32(c.V1+4, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1+4, c.A2);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            uint addend = c.V0;
            c.V0 = c.V0-31708;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -31708, c.V0, addend);
        }
        c.A0 = bus.ReadU32(c.GP+3732);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP+3732, c.A0);
        c.V1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Offset 36 lies inside the copied block, so this overwrites the word just copied there
        // with 2.
        bus.WriteU32(c.V0+36, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0+36, c.V1);
        // Offset 2600 is the first word past the copied block.
        bus.WriteU32(c.V0+2600, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0+2600, c.A0);
    }

    /// <summary>
    /// Dispatches to hook slot 1198 when set; otherwise runs func_800B5CF8_Orig, whose body does
    /// nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1198)] public static void func_800B5CF8(CpuContext c, IMemory m) {
        if (__HookSlots[1198] is { } func_800B5CF8_hook) { func_800B5CF8_hook(c, m); return; }
        func_800B5CF8_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B5CF8_Orig(CpuContext c, IMemory m) {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1199)] public static void Replay_DoReplay__FP8Car_tObj(CpuContext c, IMemory m) {
        if (__HookSlots[1199] is { } Replay_DoReplay__FP8Car_tObj_hook) { Replay_DoReplay__FP8Car_tObj_hook(c, m); return; }
        Replay_DoReplay__FP8Car_tObj_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Replay_DoReplay__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        PSMemory bus = (PSMemory) m;

        c.V0 = bus.ReadU32(c.GP+3740);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP+3740, c.V0);
        {
            uint addend = c.SP;
            c.SP = c.SP-24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, addend);
        }
        {
            uint before = c.V0;
            // The comparison is unsigned, so mode 0 or 1 goes to Replay_SaveInput, and every value
            // of 2 or more goes to Replay_GetInput.
            c.V0 = (c.V0 < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, before);
        }
        if (c.V0 == 0)
        {
            // RA is saved in the 24-byte frame because the call below overwrites it with its own
            // return address.
            bus.WriteU32(c.SP+16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+16, c.RA);
            // On entry A0 is a pointer; the callee receives the word at offset 600 of it in place
            // of that pointer.
            c.A0 = bus.ReadU32(c.A0+600);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0+600, c.A0);
            c.RA = 2148228404;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.Replay_GetInput__Fi(c, m);
        }
        else
        {
            bus.WriteU32(c.SP+16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+16, c.RA);
            c.A0 = bus.ReadU32(c.A0+600);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0+600, c.A0);
            c.RA = 2148228384;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.Replay_SaveInput__Fi(c, m);
        }
        // Restoring RA and SP after either call leaves the caller's return address and stack
        // unchanged.
        c.RA = bus.ReadU32(c.SP+16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+16, c.RA);
        {
            uint addend = c.SP;
            c.SP = c.SP+24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, addend);
        }
    }

    /// <summary>
    /// Dispatches to hook slot 1200 when a replacement is registered, otherwise to
    /// Replay_GetInterfaceKey__Fv_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1200)] public static void Replay_GetInterfaceKey__Fv(CpuContext c, IMemory m) {
        if (__HookSlots[1200] is { } Replay_GetInterfaceKey__Fv_hook) { Replay_GetInterfaceKey__Fv_hook(c, m); return; }
        Replay_GetInterfaceKey__Fv_Orig(c, m);
    }
}
