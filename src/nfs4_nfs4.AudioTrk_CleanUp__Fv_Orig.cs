/*
 * Translated routines run against an emulated CPU context and memory: arguments arrive in
 * registers such as A0 and A1, and results go back into V0 or into memory. After most register or
 * memory steps, the same operation is reported to PgxpCpu while Pgxp.CpuTracking is set. The audio
 * cleanup resets state, then walks a 16-entry table whose pointer sits at GP+524, frees a voice
 * channel for each entry in use, releases the table and clears the pointer. The hook wrappers let
 * a delegate in __HookSlots replace the matching _Orig body. Other routines compute a scaled
 * squared xz distance and refresh per-view context through quad and slice searches.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Saves RA, S2, S1 and S0 in a 32-byte stack frame, because the loop keeps its index, byte
    /// offset and sentinel in S0–S2 across calls to freeVoiceChannel__Fi, and restores them before
    /// returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioTrk_CleanUp__Fv_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var s0 = c.SP;
        c.SP = (uint)(c.SP + -32);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, s0); }
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // RA is loaded with the address after the call, so the callee sees the same return address
        // the original machine code would have set.
        c.RA = 0x8007DEEC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        AudioTrk_Reset__Fv(c, m);
        // A zero pointer at GP+524 means there is no table, so the loop, the purge and the
        // clearing are all skipped.
        c.V0 = mem.ReadU32(c.GP + 524);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 524, c.V0); }
        if (c.V0 != 0)
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            // S2 holds all ones. It is both the marker for an unused entry and the value written
            // back once an entry's channel is freed.
            c.S2 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            do
            {
                // Interrupts are polled on every pass, so pending ones are serviced while the 16
                // entries are processed.
                Interrupts.Poll(c, m);
                // The table pointer is reread from GP+524 on each pass rather than kept in a
                // register across the call.
                c.V0 = mem.ReadU32(c.GP + 524);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 524, c.V0); }
                var v1 = c.S0;
                // Entries are 16 bytes, and the word at offset 4 of each entry is tested. For
                // example, index 3 gives S1 = 48, so the word at table+52 is read.
                c.S1 = (uint)(c.S0 << 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 16, 4, c.S1, v1); }
                var t06 = c.V0;
                var t07 = c.S1;
                c.V0 = (uint)(c.V0 + c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, t06, t07); }
                c.V0 = mem.ReadU32((uint)(c.V0 + 4));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4, c.V0); }
                if (c.V0 != c.S2)
                {
                    var t08 = c.S0;
                    // The channel number passed is the entry index plus 55, so entry 0 frees
                    // channel 55 and entry 15 frees channel 70.
                    c.A0 = (uint)(c.S0 + 55);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 55, c.A0, t08); }
                    c.RA = 0x8007DF24;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    freeVoiceChannel__Fi(c, m);
                    // After the call, the entry's word at offset 4 is set back to all ones, which
                    // marks it unused.
                    c.V0 = mem.ReadU32(c.GP + 524);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 524, c.V0); }
                    var t09 = c.V0;
                    var t010 = c.S1;
                    c.V0 = (uint)(c.V0 + c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, t09, t010); }
                    mem.WriteU32((uint)(c.V0 + 4), c.S2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.V0 + 4, c.S2); }
                }
                var t011 = c.S0;
                c.S0 = (uint)(c.S0 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, t011); }
                var t012 = c.S0;
                // The signed compare against 16 ends the loop after S0 has run from 0 through 15,
                // which is 16 passes.
                c.V0 = ((int)c.S0 < 16 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 16, c.V0, t012); }
            }
            while (c.V0 != 0);
            // The table pointer goes to purgememadr in A0. The GP+524 slot is then zeroed, so a
            // later cleanup call takes the skip path.
            c.A0 = mem.ReadU32(c.GP + 524);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 524, c.A0); }
            c.RA = 0x8007DF50;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            purgememadr(c, m);
            mem.WriteU32(c.GP + 524, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 524, 0); }
        }
        else
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        }
        // Saved registers are reloaded from the frame and the 32 bytes are popped, undoing the
        // prologue.
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        var t013 = c.SP;
        c.SP = (uint)(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, t013); }
    }
    
    /// <summary>
    /// If slot 582 holds a delegate, it runs with the same context and memory, and the _Orig body
    /// is skipped. Otherwise the _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(582)]
    public static void xzsquaredist32__FP8coorddefT0(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[582];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        xzsquaredist32__FP8coorddefT0_Orig(c, m);
    }
    
    /// <summary>
    /// A0 and A1 point to coordinate records, and their words at offsets 0 and 8 are used as x and
    /// z. V0 gets ((dx&gt;&gt;12)² &gt;&gt; 6) + ((dz&gt;&gt;12)² &gt;&gt; 6). For example, dx =
    /// 0x40000 gives 64, then 4096, then 64; dx = 0x5000 gives 5, then 25, then 0. Only the low 32
    /// bits of each product, in LO, are used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void xzsquaredist32__FP8coorddefT0_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.A1 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 0, c.V0); }
        c.V1 = mem.ReadU32(c.A0 + 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0, c.V1); }
        var t0 = c.V0;
        var t1 = c.V1;
        c.V0 = (uint)(c.V0 - c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t0, t1); }
        var t2 = c.V0;
        // The arithmetic shift keeps the sign of the difference before squaring, so a negative
        // difference squares to the same value as a positive one.
        c.V0 = (uint)((int)c.V0 >> 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 12, c.V0, t2); }
        var t3 = c.V0;
        var t4 = c.V0;
        { var _r = (long)(int)t3 * (long)(int)t4; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, t3, t4, true); }
        c.V0 = mem.ReadU32(c.A1 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 + 8, c.V0); }
        c.V1 = mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 8, c.V1); }
        c.A2 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
        var t5 = c.V0;
        var t6 = c.V1;
        c.V0 = (uint)(c.V0 - c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t5, t6); }
        var t7 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 12, c.V0, t7); }
        var t8 = c.V0;
        var t9 = c.V0;
        { var _r = (long)(int)t8 * (long)(int)t9; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); }
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 2, c.HI, c.LO, t8, t9, true); }
        var t10 = c.A2;
        // The first square, parked in A2, is scaled down by 64 before it is added. A2 and T0 are
        // left changed when the routine returns.
        c.V1 = (uint)((int)c.A2 >> 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 6, 6, c.V1, t10); }
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
        var t11 = c.T0;
        c.V0 = (uint)((int)c.T0 >> 6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 8, 6, c.V0, t11); }
        var t12 = c.V1;
        var t13 = c.V0;
        c.V0 = (uint)(c.V1 + c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, t12, t13); }
    }
    
    /// <summary>
    /// If slot 583 holds a delegate, it replaces the _Orig body entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(583)]
    public static void UpdateContext__FP13DRender_tViewi(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[583];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        UpdateContext__FP13DRender_tViewi_Orig(c, m);
    }
    
    /// <summary>
    /// A0 is a view pointer, kept in S1, and A1 is an integer, kept in S0. SetContext__Fi receives
    /// that integer before any other work is done.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateContext__FP13DRender_tViewi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var s0 = c.SP;
        c.SP = (uint)(c.SP + -32);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, s0); }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x8007DFD0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SetContext__Fi(c, m);
        // Both branches set S0 to view+8, the coordinate passed to the searches below. Only when
        // the integer is zero is the signed 16-bit value at offset 4 of the record pointed to by
        // GP+584 stored in the GP+604 slot.
        if (c.S0 != 0)
        {
            var t0 = c.S1;
            c.S0 = (uint)(c.S1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 17, 8, c.S0, t0); }
        }
        else
        {
            var t1 = c.S1;
            c.S0 = (uint)(c.S1 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 17, 8, c.S0, t1); }
            c.V0 = mem.ReadU32(c.GP + 584);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 584, c.V0); }
            c.V0 = (uint)(short)mem.ReadU16((uint)(c.V0 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 4, c.V0); }
            mem.WriteU32(c.GP + 604, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 604, c.V0); }
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        // The quad search receives the coordinate at view+8, the address at offset 4 of the GP+584
        // record, and 1 in A2.
        c.A1 = mem.ReadU32(c.GP + 584);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 584, c.A1); }
        c.A2 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        var t2 = c.A1;
        c.A1 = (uint)(c.A1 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 4, c.A1, t2); }
        c.RA = 0x8007E000;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);
        c.A1 = mem.ReadU32(c.GP + 584);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 584, c.A1); }
        // When the signed byte at offset 94 of the record is nonzero, a crude slice search is run,
        // followed by a second quad search with the same arguments as the first.
        c.V0 = (uint)(sbyte)mem.ReadU8((uint)(c.A1 + 94));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 != 0)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            var t3 = c.A1;
            c.A1 = (uint)(c.A1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 4, c.A1, t3); }
            c.RA = 0x8007E020;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FindAbsClosestSliceCrude__FP8coorddefP12BWorldSm_Pos(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = mem.ReadU32(c.GP + 584);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 584, c.A1); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            var t4 = c.A1;
            c.A1 = (uint)(c.A1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 4, c.A1, t4); }
            c.RA = 0x8007E034;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);
        }
        else
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        }
        c.V1 = mem.ReadU32(c.GP + 584);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 584, c.V1); }
        // The byte at offset 121 is zero-extended and compared with the word at offset 136. The
        // word is written only when they differ, so either way it ends up equal to the byte.
        c.A0 = mem.ReadU8((uint)(c.V1 + 121));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.V0 = mem.ReadU32((uint)(c.V1 + 136));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 136, c.V0); }
        if (c.V0 != c.A0)
        {
            mem.WriteU32((uint)(c.V1 + 136), c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 136, c.A0); }
        }
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        var t5 = c.SP;
        c.SP = (uint)(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, t5); }
    }
    
    /// <summary>
    /// If slot 584 holds a delegate, it runs with the same context in place of the _Orig routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(584)]
    public static void BWorld_BuildGlareEffects__FP13DRender_tViewP11Draw_DCacheP5Group(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[584];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        BWorld_BuildGlareEffects__FP13DRender_tViewP11Draw_DCacheP5Group_Orig(c, m);
    }
    
}
