/*
 * Builds 12-word event records on the stack and passes each one to SPCH_AddEvent. Each _Orig
 * routine opens a 72-byte frame and saves RA at SP+64. It then zeroes the words from SP+16 to
 * SP+60, writes its own event code to SP+16, fills the next slots from its arguments or from the
 * words they point to, and calls SPCH_AddEvent with A0 = SP+16. Each public wrapper checks a
 * numbered hook slot and runs the _Orig body only when that slot is empty. When Pgxp.CpuTracking
 * is on, every register and memory step is mirrored to PgxpCpu, using MIPS register numbers such
 * as 29 for SP and 31 for RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Record layout: event code 365 at SP+16, the word A0 points to at SP+20, the word A1 points
    /// to at SP+24, and A2 itself at SP+28. All other slots up to SP+60 stay zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SPCHNFS_C_D_RDBLK_FAILED_Orig(CpuContext c, IMemory m) {
        // The double cast throws InvalidCastException if m is some other IMemory implementation.
        // Every access below goes through b.
        PSMemory b = (PSMemory)(object)(m);
        // Opens a 72-byte frame. vram keeps the old SP only so the Pgxp trace can record the
        // source value.
        uint vram = c.SP; c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, vram);
        // RA must be saved here because it is overwritten before the call to SPCH_AddEvent and
        // restored from SP+64 afterwards.
        b.WriteU32(c.SP + 64, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        c.V1 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        uint vram1 = c.SP; c.V0 = c.SP + 60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, vram1);
        // The counter starts at 11, and each pass writes a zero before decrementing. The loop
        // exits on the pass where the counter goes from 0 to -1, so 12 words are cleared: SP+60,
        // SP+56 and so on down to SP+16 (60 - 11*4 = 16).
        while (true) {
            Interrupts.Poll(c, m);
            b.WriteU32(c.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            uint vram2 = c.V1; c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, vram2);
            // The counter is tested as a signed int, so the loop stops at -1 instead of wrapping
            // to a huge unsigned value.
            if ((int)c.V1 < 0) break;
            uint vram3 = c.V0; c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram3);
        }
        // V0 sits at SP+16 after the loop, so this step leaves SP+12. That value is replaced by
        // the event code on the next line and never reaches the record.
        uint vram4 = c.V0; c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram4);
        c.V0 = 365;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // A0 and A1 are used as pointers and dereferenced here. A0 must be read before it is
        // repointed at the record below.
        c.V0 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        b.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = b.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        // SPCH_AddEvent gets the record's start address, SP+16, as its only argument in A0.
        uint vram5 = c.SP; c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, vram5);
        b.WriteU32(c.SP + 28, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28, c.A2);
        b.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        // RA is set to a fixed value just before the call, the way a guest call instruction would
        // set it. The caller's RA is restored from SP+64 afterwards.
        c.RA = 2148090136;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        // Restores RA and then releases the frame, so SP returns to its entry value.
        c.RA = b.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        uint vram6 = c.SP; c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, vram6);
    }
    /// <summary>
    /// If __HookSlots[748] holds a delegate, it runs with the same context and memory, and the
    /// _Orig body is skipped entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(748)]
    public static void func_80094128(CpuContext c, IMemory m) {
        var __hook = __HookSlots[748];
        if (__hook != null) { __hook(c, m); return; }
        func_80094128_Orig(c, m);
    }

    /// <summary>
    /// Record layout: code 367 at SP+20 minus 4, that is SP+16, then *A0 at SP+20, *A1 at SP+24, A2
    /// at SP+28 and *A3 at SP+32. Two more values come from the caller's stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80094128_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)(object)(m);
        uint vram = c.SP; c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, vram);
        b.WriteU32(c.SP + 64, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        c.T0 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        uint vram1 = c.SP; c.V0 = c.SP + 60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, vram1);
        while (true) {
            Interrupts.Poll(c, m);
            b.WriteU32(c.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            uint vram2 = c.T0; c.T0 = c.T0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -1, c.T0, vram2);
            if ((int)c.T0 < 0) break;
            uint vram3 = c.V0; c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram3);
        }
        uint vram4 = c.V0; c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram4);
        c.V0 = 367;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        b.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = b.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        b.WriteU32(c.SP + 28, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28, c.A2);
        b.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        // SP+88 inside the 72-byte frame is the entry SP+16, the first stack-passed argument slot
        // under the MIPS o32 convention. Its word is copied unchanged into SP+36.
        c.V0 = b.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);
        // A3 is treated as a pointer, and the word it points to goes to SP+32.
        c.V1 = b.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
        b.WriteU32(c.SP + 36, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
        // This reads the entry SP+20, the next stack argument, as a pointer. The word it points to
        // is loaded on the next line and stored at SP+40.
        c.V0 = b.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 92, c.V0);
        b.WriteU32(c.SP + 32, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 32, c.V1);
        c.V0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        uint vram5 = c.SP; c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, vram5);
        b.WriteU32(c.SP + 40, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
        // The fixed return value is reloaded before the call, and the saved RA is restored right
        // after it.
        c.RA = 2148090252;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = b.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        uint vram6 = c.SP; c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, vram6);
    }
    /// <summary>
    /// A hook in slot 749 replaces the _Orig body entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(749)]
    public static void SPCHNFS_D_C_BKUP_REQUEST_GRANT_REPLY(CpuContext c, IMemory m) {
        var __hook = __HookSlots[749];
        if (__hook != null) { __hook(c, m); return; }
        SPCHNFS_D_C_BKUP_REQUEST_GRANT_REPLY_Orig(c, m);
    }

    /// <summary>
    /// Record layout: code 370 at SP+16, *A0 at SP+20, *A1 at SP+24, and the raw values of A2 at
    /// SP+28 and A3 at SP+32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SPCHNFS_D_C_BKUP_REQUEST_GRANT_REPLY_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)(object)(m);
        uint vram = c.SP; c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, vram);
        b.WriteU32(c.SP + 64, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        c.V1 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        uint vram1 = c.SP; c.V0 = c.SP + 60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, vram1);
        while (true) {
            Interrupts.Poll(c, m);
            b.WriteU32(c.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            uint vram2 = c.V1; c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, vram2);
            if ((int)c.V1 < 0) break;
            uint vram3 = c.V0; c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram3);
        }
        uint vram4 = c.V0; c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram4);
        c.V0 = 370;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        b.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = b.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        uint vram5 = c.SP; c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, vram5);
        b.WriteU32(c.SP + 28, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28, c.A2);
        // A3 is stored as a value here, not dereferenced as it is in func_80094128_Orig.
        b.WriteU32(c.SP + 32, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 32, c.A3);
        b.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        c.RA = 2148090344;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = b.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        uint vram6 = c.SP; c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, vram6);
    }
    /// <summary>
    /// A hook in slot 750 replaces the _Orig body entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(750)]
    public static void SPCHNFS_D_C_BKUP_REQUEST_DENIED_REPLY(CpuContext c, IMemory m) {
        var __hook = __HookSlots[750];
        if (__hook != null) { __hook(c, m); return; }
        SPCHNFS_D_C_BKUP_REQUEST_DENIED_REPLY_Orig(c, m);
    }

    /// <summary>
    /// Only the event code 372 is written, so every other slot of the record stays zero and no
    /// argument register is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SPCHNFS_D_C_BKUP_REQUEST_DENIED_REPLY_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)(object)(m);
        uint vram = c.SP; c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, vram);
        b.WriteU32(c.SP + 64, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        c.V1 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        uint vram1 = c.SP; c.V0 = c.SP + 60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, vram1);
        while (true) {
            Interrupts.Poll(c, m);
            b.WriteU32(c.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            uint vram2 = c.V1; c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, vram2);
            if ((int)c.V1 < 0) break;
            uint vram3 = c.V0; c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram3);
        }
        uint vram4 = c.V0; c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram4);
        c.V0 = 372;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Setting A0 before the store is harmless because the store addresses the slot through SP.
        uint vram5 = c.SP; c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, vram5);
        b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.RA = 2148090408;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = b.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        uint vram6 = c.SP; c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, vram6);
    }
    /// <summary>
    /// A hook in slot 751 replaces the _Orig body entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(751)]
    public static void func_80094238(CpuContext c, IMemory m) {
        var __hook = __HookSlots[751];
        if (__hook != null) { __hook(c, m); return; }
        func_80094238_Orig(c, m);
    }

    /// <summary>
    /// Record layout: code 375 at SP+16, *A0 at SP+20, and the raw value of A1 at SP+24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80094238_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory)(object)(m);
        uint vram = c.SP; c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, vram);
        b.WriteU32(c.SP + 64, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64, c.RA);
        c.V1 = 11;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        uint vram1 = c.SP; c.V0 = c.SP + 60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, vram1);
        while (true) {
            Interrupts.Poll(c, m);
            b.WriteU32(c.V0, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            uint vram2 = c.V1; c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, vram2);
            if ((int)c.V1 < 0) break;
            uint vram3 = c.V0; c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram3);
        }
        uint vram4 = c.V0; c.V0 = c.V0 - 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, vram4);
        c.V0 = 375;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // *A0 has to be loaded before A0 is overwritten with SP+16 on the following line.
        c.V0 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        uint vram5 = c.SP; c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, vram5);
        b.WriteU32(c.SP + 24, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 24, c.A1);
        b.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.RA = 2148090484;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_AddEvent(c, m);
        c.RA = b.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
        uint vram6 = c.SP; c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, vram6);
    }
    /// <summary>
    /// If __HookSlots[752] is set, it runs in place of SPCHNFS_C_D_PERP_SIGHTED_Orig with the same
    /// context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(752)]
    public static void SPCHNFS_C_D_PERP_SIGHTED(CpuContext c, IMemory m) {
        var __hook = __HookSlots[752];
        if (__hook != null) { __hook(c, m); return; }
        SPCHNFS_C_D_PERP_SIGHTED_Orig(c, m);
    }
}
