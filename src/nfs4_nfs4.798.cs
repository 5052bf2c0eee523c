/*
 * Sets up, tears down and resets palette-sharing state kept in guest memory at fixed offsets from
 * GP. The code runs as translated guest CPU code over a CpuContext and PSMemory. Init zeroes the
 * words at GP+5560 and GP+5564, then calls reservememadr four times and stores each returned V0 in
 * GP+5568, 5572, 5576 and 5580. DeInit hands those four words, in the same order, to purgememadr,
 * and Reset zeroes only the two leading words. Whenever Pgxp.CpuTracking is on, each register and
 * memory step is mirrored to PgxpCpu using MIPS register numbers.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Builds a 24-byte frame and saves RA at SP+16, because each reservememadr call overwrites RA;
    /// both are restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_InitPaletteSharing__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory pm = (PSMemory)m;
        uint addr;

        addr = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, addr);
        }
        // Each request passes A0 as the Lui base plus an offset (29124, 29136, 29148, 29160, which
        // are 12 apart), A1 alternating 2048 and 256, and A2 always 16.
        c.A0 = 2147811328;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        addr = c.A0;
        c.A0 = c.A0 + 29124;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 29124, c.A0, addr);
        }
        c.A1 = 2048;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        pm.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        // Both leading words are cleared before any reservation, which is the same effect
        // Texture_ResetPaletteSharing has.
        pm.WriteU32(c.GP + 5560, (uint)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.GP + 5560, (uint)0);
        }
        pm.WriteU32(c.GP + 5564, (uint)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.GP + 5564, (uint)0);
        }
        c.A2 = 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        // RA gets a guest return address so the callee sees the register state it expects; the C#
        // call itself returns to the next line either way.
        c.RA = 2148401636;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        reservememadr(c, m);
        c.A0 = 2147811328;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        addr = c.A0;
        c.A0 = c.A0 + 29136;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 29136, c.A0, addr);
        }
        c.A1 = 256;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        // The V0 from the previous reservememadr call is stored only now, mixed into the next
        // call's argument setup. Moving this store after the next call would lose the first
        // pointer, since that call overwrites V0.
        pm.WriteU32(c.GP + 5568, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.GP + 5568, c.V0);
        }
        c.A2 = 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        c.RA = 2148401660;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        reservememadr(c, m);
        c.A0 = 2147811328;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        addr = c.A0;
        c.A0 = c.A0 + 29148;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 29148, c.A0, addr);
        }
        c.A1 = 2048;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        pm.WriteU32(c.GP + 5572, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.GP + 5572, c.V0);
        }
        c.A2 = 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        c.RA = 2148401684;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        reservememadr(c, m);
        c.A0 = 2147811328;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        addr = c.A0;
        c.A0 = c.A0 + 29160;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 29160, c.A0, addr);
        }
        c.A1 = 256;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        pm.WriteU32(c.GP + 5576, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.GP + 5576, c.V0);
        }
        c.A2 = 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        c.RA = 2148401708;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        reservememadr(c, m);
        // RA is restored before the last V0 store, and that store still holds the fourth call's
        // result.
        c.RA = pm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        pm.WriteU32(c.GP + 5580, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.GP + 5580, c.V0);
        }
        addr = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, addr);
        }
    }

    /// <summary>
    /// Slot 1610: a registered hook fully replaces the original body, which runs only when the slot
    /// is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1610)]
    public static void Texture_DeInitPaletteSharing__Fv(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[1610];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Texture_DeInitPaletteSharing__Fv_Orig(c, m);
    }

    /// <summary>
    /// Releases the four words saved by Init in the same slot order, each loaded into A0 just
    /// before its purgememadr call. The results mean something only after Init has filled GP+5568
    /// through GP+5580.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_DeInitPaletteSharing__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory pm = (PSMemory)m;
        uint addr;

        // The first word is read before the frame is built; this load does not depend on SP, so
        // the order does not matter.
        c.A0 = pm.ReadU32(c.GP + 5568);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.GP + 5568, c.A0);
        }
        addr = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, addr);
        }
        pm.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        c.RA = 2148401744;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        purgememadr(c, m);
        c.A0 = pm.ReadU32(c.GP + 5572);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.GP + 5572, c.A0);
        }
        c.RA = 2148401756;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        purgememadr(c, m);
        c.A0 = pm.ReadU32(c.GP + 5576);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.GP + 5576, c.A0);
        }
        c.RA = 2148401768;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        purgememadr(c, m);
        c.A0 = pm.ReadU32(c.GP + 5580);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.GP + 5580, c.A0);
        }
        c.RA = 2148401780;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        purgememadr(c, m);
        c.RA = pm.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        addr = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, addr);
        }
    }

    /// <summary>
    /// Slot 1611: a non-null hook runs instead of the reset body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1611)]
    public static void Texture_ResetPaletteSharing__Fv(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[1611];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Texture_ResetPaletteSharing__Fv_Orig(c, m);
    }

    /// <summary>
    /// Clears only the words at GP+5560 and GP+5564 and leaves the four stored pointers as they
    /// are. Nothing is reserved or purged here, so no frame or RA save is needed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Texture_ResetPaletteSharing__Fv_Orig(CpuContext c, IMemory m) {
        PSMemory pm = (PSMemory)m;

        pm.WriteU32(c.GP + 5560, (uint)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.GP + 5560, (uint)0);
        }
        pm.WriteU32(c.GP + 5564, (uint)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.GP + 5564, (uint)0);
        }
    }

    /// <summary>
    /// Slot 1612: a set hook replaces the check entirely; otherwise the _Orig routine runs with the
    /// same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1612)]
    public static void Texture_CheckForSharedPalette__FiPcP12Draw_tPixMapi(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory> hook = __HookSlots[1612];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Texture_CheckForSharedPalette__FiPcP12Draw_tPixMapi_Orig(c, m);
    }

};
