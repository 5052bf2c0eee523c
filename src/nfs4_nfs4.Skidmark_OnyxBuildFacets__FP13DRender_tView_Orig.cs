/*
 * Runs a group of skidmark routines against a MIPS-style CPU context and emulated memory. Init
 * reserves a block through reservememadr, sized at 688 times a value that is 16, or 8 when a word
 * at a fixed address equals 1. It stores the block pointer in the global at GP+5484 and zeroes the
 * words at GP+5488 and GP+5492. Restart and the facet builder read that pointer, so Init must run
 * first; Kill passes the block to purgememadr and zeroes the pointer. Each public entry point can
 * be replaced by a hook in __HookSlots, and each register operation is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Builds a record in an 80-byte stack frame and passes it to Draw_kCtrlSkidmark. The record
    /// runs from SP+16 to SP+71, and RA is saved at SP+72.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Skidmark_OnyxBuildFacets__FP13DRender_tView_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t_sp_save = c.SP;
        c.SP = c.SP - 80;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-80), c.SP, t_sp_save); }
        // V1 keeps the argument pointer because A0 is reused below to point at the stack record.
        c.V1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
        // These two globals, the word at GP+5488 and the block pointer at GP+5484, end up at
        // record offsets 48 and 52 (SP+64 and SP+68).
        c.V0 = (uint)(mem.ReadU32(c.GP + 5488));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5488, c.V0); }
        c.A1 = (uint)(mem.ReadU32(c.GP + 5484));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 5484, c.A1); }
        uint t_sp_5 = c.SP;
        c.A0 = t_sp_5 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, t_sp_5); }
        mem.WriteU32(c.SP + 72, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 72, c.RA); }
        // Words at argument offsets 8, 12 and 16 are copied to SP+52, SP+56 and SP+60, which are
        // record offsets 36, 40 and 44.
        c.A3 = (uint)(mem.ReadU32(c.V1 + 8));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1 + 8, c.A3); }
        c.T0 = (uint)(mem.ReadU32(c.V1 + 12));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1 + 12, c.T0); }
        c.T1 = (uint)(mem.ReadU32(c.V1 + 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V1 + 16, c.T1); }
        mem.WriteU32(c.SP + 52, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 52, c.A3); }
        mem.WriteU32(c.SP + 56, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 56, c.T0); }
        mem.WriteU32(c.SP + 60, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 60, c.T1); }
        mem.WriteU32(c.A0 + 48, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 48, c.V0); }
        mem.WriteU32(c.A0 + 52, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0 + 52, c.A1); }
        // Three triples at argument offsets 68, 80 and 92 go to record offsets 0, 12 and 24. In
        // each triple the first and third words are copied unchanged and the middle word is
        // negated as 0 - x in unsigned arithmetic. For example, 5 becomes 0xFFFFFFFB, which is -5
        // in two's complement, and 0 stays 0.
        c.A1 = (uint)(mem.ReadU32(c.V1 + 68));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 68, c.A1); }
        c.V0 = (uint)(mem.ReadU32(c.V1 + 72));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 72, c.V0); }
        c.A2 = (uint)(mem.ReadU32(c.V1 + 76));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 76, c.A2); }
        uint t_zero_20 = 0;
        uint t_v0_21 = c.V0;
        c.V0 = t_zero_20 - t_v0_21;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t_zero_20, t_v0_21); }
        mem.WriteU32(c.SP + 16, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 16, c.A1); }
        mem.WriteU32(c.A0 + 4, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 4, c.V0); }
        mem.WriteU32(c.A0 + 8, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 8, c.A2); }
        c.A1 = (uint)(mem.ReadU32(c.V1 + 80));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 80, c.A1); }
        c.V0 = (uint)(mem.ReadU32(c.V1 + 84));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 84, c.V0); }
        c.A2 = (uint)(mem.ReadU32(c.V1 + 88));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 88, c.A2); }
        uint t_zero_28 = 0;
        uint t_v0_29 = c.V0;
        c.V0 = t_zero_28 - t_v0_29;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t_zero_28, t_v0_29); }
        mem.WriteU32(c.A0 + 12, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0 + 12, c.A1); }
        mem.WriteU32(c.A0 + 16, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 16, c.V0); }
        mem.WriteU32(c.A0 + 20, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 20, c.A2); }
        c.A1 = (uint)(mem.ReadU32(c.V1 + 92));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 92, c.A1); }
        c.V0 = (uint)(mem.ReadU32(c.V1 + 96));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 96, c.V0); }
        c.A2 = (uint)(mem.ReadU32(c.V1 + 100));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 100, c.A2); }
        uint t_zero_36 = 0;
        uint t_v0_37 = c.V0;
        c.V0 = t_zero_36 - t_v0_37;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t_zero_36, t_v0_37); }
        mem.WriteU32(c.A0 + 24, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0 + 24, c.A1); }
        mem.WriteU32(c.A0 + 28, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 28, c.V0); }
        mem.WriteU32(c.A0 + 32, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 32, c.A2); }
        // RA gets the fixed return address the callee sees in the link register.
        c.RA = 2148401408;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A0 still holds SP+16, so the callee receives the stack record. The record lives in this
        // frame and is only valid for the duration of the call.
        Draw_kCtrlSkidmark__FP18Draw_tCtrlSkidmark(c, m);
        // RA is restored and the 80 bytes are released in the same order they were taken.
        c.RA = (uint)(mem.ReadU32(c.SP + 72));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 72, c.RA); }
        uint t_sp_46 = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)80, c.SP, t_sp_46); }
    }


    /// <summary>
    /// Dispatches through
    /// <c>__HookSlots[1606]</c> if a mod has registered one, otherwise runs
    /// the original body via <see cref="Skidmark_InitSkidmark__Fv_Orig"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1606)]
    public static void Skidmark_InitSkidmark__Fv(CpuContext c, IMemory m)
    {
        // A non-null slot replaces the body entirely and the _Orig routine is not run afterward. A
        // hook that wants the default behaviour has to call it itself.
        var __hook = __HookSlots[1606];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        Skidmark_InitSkidmark__Fv_Orig(c, m);
    }


    /// <summary>
    /// Computes the size from the value at GP+5496, reserves the block and resets the state the
    /// other routines read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Skidmark_InitSkidmark__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint t_sp_save = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, t_sp_save); }
        // GP+5496 defaults to 16. It is lowered to 8 only when the word at V0+17584 equals exactly
        // 1; any other value keeps 16.
        c.V0 = 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.GP + 5496, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5496, c.V0); }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V1 = (uint)(mem.ReadU32(c.V0 + 17584));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 17584, c.V1); }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Both branches save RA at SP+16; they differ only in whether GP+5496 is overwritten.
        if (c.V1 != c.V0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            c.V0 = 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(c.GP + 5496, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5496, c.V0); }
        }
        // A0 is a fixed address made of an upper constant plus a sign-extended 16-bit offset.
        // Because 29112 is below 32768, the offset adds as a positive value.
        c.A0 = 2147811328;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint t_a0_3 = c.A0;
        uint t_a0_4 = c.A0;
        c.A0 = t_a0_4 + unchecked((uint)((short)29112));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)29112, c.A0, t_a0_3); }
        c.V0 = (uint)(mem.ReadU32(c.GP + 5496));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5496, c.V0); }
        // The third argument to reservememadr is 0.
        c.A2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        // This shift, add and subtract chain multiplies v by 688 without a multiply: 2v, plus v
        // gives 3v, shift by 2 gives 12v, minus v gives 11v, shift by 2 gives 44v, minus v gives
        // 43v, and shift by 4 gives 688v. For 16 the result is 11008, and for 8 it is 5504.
        uint t_v0_11 = c.V0;
        uint t_v0_12 = c.V0;
        c.A1 = t_v0_12 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 2, 1, c.A1, t_v0_11); }
        uint t_a1_15 = c.A1;
        uint t_a1_16 = c.A1;
        uint t_v0_17 = c.V0;
        c.A1 = t_a1_16 + t_v0_17;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, t_a1_15, t_v0_17); }
        uint t_a1_18 = c.A1;
        uint t_a1_19 = c.A1;
        c.A1 = t_a1_19 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, t_a1_18); }
        uint t_a1_21 = c.A1;
        uint t_a1_22 = c.A1;
        uint t_v0_23 = c.V0;
        c.A1 = t_a1_22 - t_v0_23;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 2, c.A1, t_a1_21, t_v0_23); }
        uint t_a1_24 = c.A1;
        uint t_a1_25 = c.A1;
        c.A1 = t_a1_25 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, t_a1_24); }
        uint t_a1_27 = c.A1;
        uint t_a1_28 = c.A1;
        uint t_v0_29 = c.V0;
        c.A1 = t_a1_28 - t_v0_29;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 2, c.A1, t_a1_27, t_v0_29); }
        uint t_a1_30 = c.A1;
        uint t_a1_31 = c.A1;
        c.A1 = t_a1_31 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 4, c.A1, t_a1_30); }
        // RA gets the fixed return address the callee sees in the link register.
        c.RA = 2148401512;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        reservememadr(c, m);
        // The value reservememadr leaves in V0 is used as the block address: its halfword at
        // offset 12 is cleared, and the address is stored at GP+5484.
        mem.WriteU16(c.V0 + 12, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 12, 0); }
        c.RA = (uint)(mem.ReadU32(c.SP + 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        mem.WriteU32(c.GP + 5484, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5484, c.V0); }
        // Both globals start at 0; the facet builder later copies GP+5488 into its record.
        mem.WriteU32(c.GP + 5488, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5488, 0); }
        mem.WriteU32(c.GP + 5492, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5492, 0); }
        uint t_sp_64 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t_sp_64); }
    }


    /// <summary>
    /// Dispatches through
    /// <c>__HookSlots[1607]</c> if a mod has registered one, otherwise runs
    /// the original body via <see cref="Skidmark_RestartSkidmark__Fv_Orig"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1607)]
    public static void Skidmark_RestartSkidmark__Fv(CpuContext c, IMemory m)
    {
        // The slot is read once per call, and a hook runs instead of the _Orig body.
        var __hook = __HookSlots[1607];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        Skidmark_RestartSkidmark__Fv_Orig(c, m);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Skidmark_RestartSkidmark__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // This routine has no stack frame and makes no calls. It writes through the pointer at
        // GP+5484, so Init must have stored a block first. It repeats the resets Init performs
        // after reserving the block, without reserving anything new.
        c.V0 = (uint)(mem.ReadU32(c.GP + 5484));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 5484, c.V0); }
        mem.WriteU32(c.GP + 5488, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5488, 0); }
        mem.WriteU32(c.GP + 5492, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5492, 0); }
        mem.WriteU16(c.V0 + 12, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 12, 0); }
    }


    /// <summary>
    /// Dispatches through
    /// <c>__HookSlots[1608]</c> if a mod has registered one, otherwise runs
    /// the original body via <see cref="Skidmark_KillSkidmark__Fv_Orig"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1608)]
    public static void Skidmark_KillSkidmark__Fv(CpuContext c, IMemory m)
    {
        // The slot is read once per call, and a hook runs instead of the _Orig body.
        var __hook = __HookSlots[1608];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        Skidmark_KillSkidmark__Fv_Orig(c, m);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Skidmark_KillSkidmark__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The pointer is read before the frame is set up. A zero pointer skips purgememadr, so
        // calling Kill again, or before Init, only writes 0 to GP+5484 once more.
        c.A0 = (uint)(mem.ReadU32(c.GP + 5484));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 5484, c.A0); }
        uint t_sp_3 = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, t_sp_3); }
        if (c.A0 == 0)
        {
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            // RA gets the fixed return address the callee sees in the link register.
            c.RA = 2148401584;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 still holds the pointer read from GP+5484, so that block is what purgememadr
            // receives.
            purgememadr(c, m);
        }
        c.RA = (uint)(mem.ReadU32(c.SP + 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        // GP+5484 is cleared on both paths and stays 0 until Init stores a new block pointer.
        mem.WriteU32(c.GP + 5484, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 5484, 0); }
        uint t_sp_36 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t_sp_36); }
    }


    /// <summary>
    /// Dispatches through
    /// <c>__HookSlots[1609]</c> if a mod has registered one, otherwise runs
    /// the original body via <see cref="Texture_InitPaletteSharing__Fv_Orig"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1609)]
    public static void Texture_InitPaletteSharing__Fv(CpuContext c, IMemory m)
    {
        // The palette-sharing entry uses the same dispatch; the slot is read once per call.
        var __hook = __HookSlots[1609];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        Texture_InitPaletteSharing__Fv_Orig(c, m);
    }
}
