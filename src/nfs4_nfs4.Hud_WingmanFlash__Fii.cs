/*
 * Sets a per-slot HUD state when the wingman flash is triggered: it records a mode byte and stores
 * a deadline 100 ticks past a global counter into the slot's word-sized timer. It first calls
 * Hud_InitMapFrame__Fii if the slot's flag byte is not yet 1. Each public entry point first checks
 * its hook slot, so a registered mod replaces the whole routine. The _Orig body mimics the guest
 * code on CpuContext registers and PSMemory, and mirrors each register or memory step to the Pgxp
 * tracker when CpuTracking is on. The saved registers and stack frame are restored on every path.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>Recompiled NFS4 functions.</summary>
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Dispatches to the mod hook in slot 1520 if one is set; otherwise runs the recompiled body.
    /// </summary>
    [HookSlot(1520)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_WingmanFlash__Fii(CpuContext c, IMemory m)
    {
        // A non-null hook fully replaces the original, so the _Orig body and its side effects are
        // skipped.
        Action<CpuContext, IMemory> __hook = __HookSlots[1520];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        Hud_WingmanFlash__Fii_Orig(c, m);
    }

    /// <summary>
    /// Takes the slot index in A0 and the mode byte in A1, as guest arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_WingmanFlash__Fii_Orig(CpuContext c, IMemory m)
    {
        PSMemory PSM = (PSMemory)m;
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // This global word gates the whole routine; only a signed value below 2 lets any state
        // change happen.
        c.V0 = PSM.ReadU32(c.V0 - 6440);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 - 6440, c.V0);
        }
        // Opens a 40-byte frame; offsets 16 to 32 hold S0 to S3 and RA, and the epilogue reads all
        // five back.
        uint spBefore = c.SP;
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -40, c.SP, spBefore);
        }
        PSM.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        // The index and mode argument are kept in callee-saved S1 and S3 so they survive the call
        // to Hud_InitMapFrame__Fii.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }
        PSM.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        }
        c.S3 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 5, c.S3);
        }
        PSM.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 32, c.RA);
        }
        PSM.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        }
        uint v0Before = c.V0;
        // Signed compare, so negative values also pass; for example, 1 gives V0 = 1 and the update
        // proceeds, while 2 gives 0 and it is skipped.
        c.V0 = (uint)(((int)c.V0 < (int)2) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 2, 2, c.V0, v0Before);
        }
        // S0 is stored on both branches because the epilogue restores it from SP+16
        // unconditionally.
        if (c.V0 == 0)
        {
            PSM.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
        }
        else
        {
            PSM.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            c.V0 = PSM.ReadU32(c.GP + 5068);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.GP + 5068, c.V0);
            }
            // A nonzero word at GP+5068 skips all table updates; only S2 is set, and the epilogue
            // then restores it.
            if (c.V0 != 0)
            {
                c.S2 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
            }
            else
            {
                c.S2 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint flashHi = c.V0;
                c.V0 = c.V0 - 5224;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -5224, c.V0, flashHi);
                }
                // S0 addresses the slot's flag byte (flag table plus index); it is callee-saved,
                // so it is still valid after the call for the write-back.
                uint flashIndex = c.S1;
                uint flashTable = c.V0;
                c.S0 = flashIndex + flashTable;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 17, 2, c.S0, flashIndex, flashTable);
                }
                c.V0 = PSM.ReadU8(c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // The map frame is initialised only when the flag differs from 1, and the flag is
                // then set to 1, so repeat flashes on the same slot skip the init.
                if (c.V0 != c.S2)
                {
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 18, c.A1);
                    }
                    // RA is set to the guest return address, as the guest call instruction would.
                    c.RA = 2148363248;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // A0 still holds the slot index here, and A1 is 1.
                    Hud_InitMapFrame__Fii(c, m);
                    PSM.WriteU8(c.S0, (byte)c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0, c.S2);
                    }
                }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint modeHi = c.V0;
                c.V0 = c.V0 - 5220;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -5220, c.V0, modeHi);
                }
                uint modeIndex = c.S1;
                uint modeTable = c.V0;
                c.V0 = modeIndex + modeTable;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 17, 2, c.V0, modeIndex, modeTable);
                }
                // The timer table holds 32-bit entries, so the index is scaled by 4 via the left
                // shift; index 2 gives offset 8.
                uint timerIndex = c.S1;
                c.V1 = c.S1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 17, 2, c.V1, timerIndex);
                }
                c.A0 = 2148794368;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                uint timerHi = c.A0;
                c.A0 = c.A0 - 5216;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, -5216, c.A0, timerHi);
                }
                // Stores the low byte of the mode argument into the slot's byte in the table 4
                // bytes past the flag table.
                PSM.WriteU8(c.V0, (byte)c.S3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0, c.S3);
                }
                c.V0 = 2148794368;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = PSM.ReadU32(c.V0 - 4212);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                }
                uint timerOffset = c.V1;
                uint timerTable = c.A0;
                c.V1 = timerOffset + timerTable;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 4, c.V1, timerOffset, timerTable);
                }
                uint frameCount = c.V0;
                // Deadline equals the current global counter plus 100; for example, a counter of
                // 500 stores 600 into the slot's timer word.
                c.V0 = c.V0 + 100;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 100, c.V0, frameCount);
                }
                PSM.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
            }
        }
        // Restore order does not matter because every value comes from its own frame offset; SP is
        // released last.
        c.RA = PSM.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 32, c.RA);
        }
        c.S3 = PSM.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        }
        c.S2 = PSM.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }
        c.S1 = PSM.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = PSM.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint spRestore = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, spRestore);
        }
    }

    /// <summary>
    /// Dispatches to the mod hook in slot 1521 if one is set; otherwise runs
    /// Hud_BuildWingmanInterface__Fi_Orig.
    /// </summary>
    [HookSlot(1521)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hud_BuildWingmanInterface__Fi(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __hook = __HookSlots[1521];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        Hud_BuildWingmanInterface__Fi_Orig(c, m);
    }
}
