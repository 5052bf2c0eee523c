/*
 * Sets up and tears down rendering state on an emulated MIPS-style CPU, whose registers live in a
 * CpuContext and whose memory is an IMemory cast to PSMemory. Each method carrying a HookSlot
 * attribute looks up its numbered entry in __HookSlots and runs the delegate there in place of its
 * _Orig body when one is set. The _Orig bodies keep the register convention: arguments arrive in
 * A0–A3 or on the stack, S registers and RA are saved in a frame below SP and reloaded before SP
 * is raised again, and RA gets a fixed value before each call. The word at GP+4704 is shared
 * state, set to 4294967295 by both Draw_InitRenderEngine__Fiiiiii_Orig and
 * Draw_DeInitRenderEngine__Fv_Orig. Each register and memory step is also reported to PgxpCpu
 * while Pgxp.CpuTracking is on, passing register numbers such as 29 for SP, 31 for RA and 0 for a
 * literal zero.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Fills two records spaced 24 bytes apart at a fixed address with SetDefDispEnv_nfs4, then
    /// calls func_800BF0E4 with A0 = 0. The 48-byte frame holds an outgoing stack slot at SP+16,
    /// S0–S4 at SP+24 through SP+40, and RA at SP+44.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw_InitRenderEngine__Fiiiiii_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
{
            PSMemory b = (PSMemory)m;
            uint spBefore = c.SP;
            // The frame must be reserved before any spill, because every save below writes at an
            // offset from the lowered SP.
            c.SP = c.SP - 48u;
            // Tracking calls receive the new and old values, so each must run after the register
            // it mirrors has been updated.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,(short)(-48),c.SP,spBefore); }
            // A0 and A1 are copied to V0 and V1 because A0 and A1 are overwritten before the first
            // call, which needs them in A1 and A2.
            c.V0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0); }
            c.V1 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 5, c.V1); }
            // S3 and S4 are saved before being loaded with A2 and A3, so both values survive the
            // first call and can be used by the second.
            b.WriteU32(c.SP + 36u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 36u, c.S3); }
            c.S3 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 6, c.S3); }
            b.WriteU32(c.SP + 40u, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 40u, c.S4); }
            c.S4 = c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 7, c.S4); }
            b.WriteU32(c.SP + 24u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24u, c.S0); }
            // S0 gets a fixed base; the +1812 below gives the address of the first record, and S0
            // is kept across calls for the second.
            c.S0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0); }
            uint s0Before = c.S0;
            c.S0 = c.S0 + 1812u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16,16,(short)1812,c.S0,s0Before); }
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1); }
            b.WriteU32(c.SP + 28u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28u, c.S1); }
            // With SP already 48 lower, SP+64 and SP+68 are the caller's SP+16 and SP+20. For
            // example, entry SP 1000 gives a frame at 952 and reads from 1016 and 1020.
            c.S1 = b.ReadU32(c.SP + 64u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 64u, c.S1); }
            c.A2 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 3, c.A2); }
            b.WriteU32(c.SP + 32u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32u, c.S2); }
            // S1 and S2 must be saved before these loads replace them; the saved values are
            // reloaded at the end.
            c.S2 = b.ReadU32(c.SP + 68u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 68u, c.S2); }
            // 4294967295 is the 32-bit pattern of -1.
            c.V0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            b.WriteU32(c.SP + 44u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 44u, c.RA); }
            // This word at GP+4704 is also written by Draw_DeInitRenderEngine__Fv_Orig.
            b.WriteU32(c.GP + 4704u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GP + 4704u, c.V0); }
            // Offsets 20 and 44 are the same field, offset 20, in the records at S0 and S0+24,
            // cleared before either SetDefDispEnv_nfs4 call.
            b.WriteU32(c.S0 + 20u, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 20u, 0u); }
            b.WriteU32(c.S0 + 44u, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 44u, 0u); }
            c.A3 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3); }
            // The value loaded from the caller's SP+20 is passed in this frame's outgoing slot at
            // SP+16. A3 carries the value from SP+16.
            b.WriteU32(c.SP + 16u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 16u, c.S2); }
            // RA is given a fixed value before each call; the real one was saved at SP+44 and is
            // reloaded before returning.
            c.RA = 2148266944u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            SetDefDispEnv_nfs4(c, m);
            uint a0Base = c.S0;
            // The second record starts 24 bytes after the first and reuses S1 and S2, but takes A2
            // and A3 of this method, kept in S3 and S4.
            c.A0 = c.S0 + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4,16,(short)24,c.A0,a0Base); }
            c.A1 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1); }
            c.A2 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 20, c.A2); }
            c.A3 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3); }
            // Rewritten so the slot holds S2 at the second call, whatever the first call left
            // there.
            b.WriteU32(c.SP + 16u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 16u, c.S2); }
            c.RA = 2148266968u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            SetDefDispEnv_nfs4(c, m);
            // func_800BF0E4 receives 0 in A0; no result is read back from it.
            c.A0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 2148266976u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            func_800BF0E4(c, m);
            // Reloaded from the same slots they were saved to, so the caller sees S0–S4 and RA
            // unchanged.
            c.RA = b.ReadU32(c.SP + 44u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
            c.S4 = b.ReadU32(c.SP + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 40u, c.S4); }
            c.S3 = b.ReadU32(c.SP + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
            c.S2 = b.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
            c.S1 = b.ReadU32(c.SP + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
            uint spEnd = c.SP;
            // Raising SP by exactly the 48 it was lowered by hands the caller back its own stack
            // pointer.
            c.SP = c.SP + 48u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,(short)48,c.SP,spEnd); }
            return;
}

    /// <summary>
    /// Runs the delegate in slot 1354 if set, otherwise func_800BF400_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1354)]
    public static void func_800BF400(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1354];
            if (__hook is not null) {
        __hook(c, m);
    } else {
        func_800BF400_Orig(c, m);
    }
        }

    /// <summary>
    /// Returns at once, so with slot 1354 empty a call changes no registers or memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800BF400_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            return;
        }

    /// <summary>
    /// Runs the delegate in slot 1355 if set, otherwise Draw_DeInitRenderEngine__Fv_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1355)]
    public static void Draw_DeInitRenderEngine__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1355];
            if (__hook is not null) {
        __hook(c, m);
    } else {
        Draw_DeInitRenderEngine__Fv_Orig(c, m);
    }
        }

    /// <summary>
    /// Calls ClearPlatformPrimitivesBuffer__Fv, then sets the word at GP+4704 to 4294967295.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw_DeInitRenderEngine__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
{
        PSMemory b = (PSMemory)m;
        uint spBefore = c.SP;
        c.SP = c.SP - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,(short)(-24),c.SP,spBefore); }
        // RA must be saved before it is given the fixed value for the call below.
        b.WriteU32(c.SP + 16u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.RA = 2148267032u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        ClearPlatformPrimitivesBuffer__Fv(c, m);
        c.RA = b.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        // The store comes after the call, so the word holds 4294967295 when this method returns,
        // whatever the call did with it.
        c.V0 = 4294967295u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        b.WriteU32(c.GP + 4704u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GP + 4704u, c.V0); }
        uint spEnd = c.SP;
        c.SP = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,(short)24,c.SP,spEnd); }
        return;
}

    /// <summary>
    /// Runs the delegate in slot 1356 if set, otherwise Draw_InitLibRender__Fv_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1356)]
    public static void Draw_InitLibRender__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1356];
            if (__hook is not null) {
        __hook(c, m);
    } else {
        Draw_InitLibRender__Fv_Orig(c, m);
    }
        }

    /// <summary>
    /// Stores 1 in the word at GP+4708 and then calls InitGeom, saving RA across the call in a
    /// 24-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw_InitLibRender__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
{
        PSMemory b = (PSMemory)m;
        uint spBefore = c.SP;
        c.SP = c.SP - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,(short)(-24),c.SP,spBefore); }
        c.V0 = 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        b.WriteU32(c.SP + 16u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        // The store happens before InitGeom runs, so that call already sees the word as 1.
        b.WriteU32(c.GP + 4708u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GP + 4708u, c.V0); }
        c.RA = 2148267076u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        InitGeom(c, m);
        c.RA = b.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint spEnd = c.SP;
        c.SP = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,(short)24,c.SP,spEnd); }
        return;
}

    /// <summary>
    /// Runs the delegate in slot 1357 if set, otherwise ChangeTPage__FPUsi_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1357)]
    public static void ChangeTPage__FPUsi(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1357];
            if (__hook is not null) {
        __hook(c, m);
    } else {
        ChangeTPage__FPUsi_Orig(c, m);
    }
        }

    /// <summary>
    /// Rewrites a 16-bit value in place at A0, setting bits 5 and 6 from A1. No stack frame is
    /// needed because nothing is called or spilled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ChangeTPage__FPUsi_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
{
        PSMemory b = (PSMemory)m;
        // A0 is used as the address of the halfword, so it must point into the memory b covers.
        c.V0 = b.ReadU16(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.A0,c.V0); }
        uint a1Before = c.A1;
        // Shifting by 5 moves A1's low bits to bits 5 and above, for example A1 = 2 becomes 64.
        c.A1 = c.A1 << 5;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 5, c.A1, a1Before); }
        uint v0Before = c.V0;
        // 65439 is 65535 minus 96, so this clears bits 5 and 6 (values 32 and 64) and keeps the
        // rest.
        c.V0 = c.V0 & 65439u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2,2,(ushort)65439,c.V0,v0Before); }
        uint maskedPage = c.V0;
        uint shiftedValue = c.A1;
        // Worked example: halfword 255 and A1 = 2 give 255 & 65439 = 159, then 159 | 64 = 223. A1
        // is not masked, so A1 = 4 (128) would set bit 7 instead.
        c.V0 = maskedPage | shiftedValue;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2,2,5,c.V0,maskedPage,shiftedValue); }
        // Only the low 16 bits of V0 are written back, to the same address.
        b.WriteU16(c.A0, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.A0,c.V0); }
        return;
}

    /// <summary>
    /// Runs the delegate in slot 1358 if set, otherwise func_800BF46C_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1358)]
    public static void func_800BF46C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            Action<CpuContext, IMemory>? __hook = __HookSlots[1358];
            if (__hook is not null) {
        __hook(c, m);
    } else {
        func_800BF46C_Orig(c, m);
    }
        }

    /// <summary>
    /// Returns at once, so with slot 1358 empty a call has no effect.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800BF46C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            return;
        }

    /// <summary>
    /// Runs the delegate in slot 1359 if set, otherwise DrawC_ReadLightingData__Fv_Orig, passing
    /// the same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1359)]
    public static void DrawC_ReadLightingData__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        Action<CpuContext, IMemory>? __hook = __HookSlots[1359];
        if (__hook is not null) {
    __hook(c, m);
} else {
    DrawC_ReadLightingData__Fv_Orig(c, m);
}
    }
}
