/*
 * Runs a set of reset and DMA setup routines on a CpuContext register file and a PSMemory word
 * store. When Pgxp.CpuTracking is on, each register operation is also reported to PgxpCpu, using
 * MIPS register numbers (29 for SP, 31 for RA, 16 and 17 for S0 and S1, 2 to 5 for V0, V1, A0 and
 * A1). Each hooked entry point checks its slot in __HookSlots and either runs the user hook or
 * falls through to its _Orig body. DecDCTReset_Orig calls MDEC_rest, and mode 0 of MDEC_rest calls
 * _MDEC_in_dma twice. Routines pass arguments in A0 and A1 and save RA and S registers in a stack
 * frame they allocate and free.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;
using RecompOne.Runtime.Modding;
#pragma warning disable CA1861

namespace Recompiled;
public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes a mode in A0. When A0 is zero it first calls ResetCallback_nfs4, and for any value it
    /// then passes the same A0 on to MDEC_rest. It allocates a 0x18-byte frame, saving S0 at
    /// SP+0x10 and RA at SP+0x14, and restores both before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static /*global::*/ void DecDCTReset_Orig(CpuContext c, IMemory m)
    {
        var state = (PSMemory)m;
        // prevSp is kept only so the tracking call can report both the old and the new SP.
        uint prevSp = c.SP;
        c.SP -= 0x18;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x18), c.SP, prevSp);
        state.WriteU32(c.SP + 0x10, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x10), c.S0);
        // A0 is copied into S0 so the argument is still there after the ResetCallback_nfs4 call,
        // which may change A0. S0's own value was saved on the line above.
        c.S0 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is stored in both branches, and this must happen before RA is overwritten for the
        // calls that follow. Otherwise the restore at the end would return a wrong RA.
        if (c.S0 != 0)
        {
            state.WriteU32(c.SP + 0x14, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x14), c.RA);
        }
        else
        {
            state.WriteU32(c.SP + 0x14, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x14), c.RA);
            // Each call first loads RA with a fixed value, so callees see the same RA whichever
            // path led here.
            c.RA = 0x800F9340; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            /*jal*/ ResetCallback_nfs4(c, m);
        }
        // This line reloads A0 from S0. In the zero path that turns A0 back to 0 for MDEC_rest.
        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x800F9348; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        /*jal*/ MDEC_rest(c, m);
        // Restores in the reverse of the saves, reading from the same SP offsets, before the frame
        // is released. RA must be read back here because the MDEC_rest call above overwrote it.
        c.RA = state.ReadU32(c.SP + 0x14); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x14), c.RA);
        c.S0 = state.ReadU32(c.SP + 0x10); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x10), c.S0);
        { uint t_ = c.SP; c.SP += 0x18; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t_); }
    }

    /// <summary>
    /// Hook entry. If slot 2154 holds a delegate, that delegate fully replaces DecDCTin_Orig and
    /// gets the same context and memory. Otherwise the default body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2154)]
    public static /*global::*/ void DecDCTin(CpuContext c, IMemory m)
    {
        // hook intercepted: call user hook
        var __h = __HookSlots[2154];
        // When a hook runs, it alone decides the effect on registers and memory. Nothing from
        // DecDCTin_Orig runs after it.
        if (__h != null) { __h(c, m); return; }
        // default: tail through original body
        DecDCTin_Orig(c, m);
    }

    /// <summary>
    /// Default body, passing the same context and memory straight to LibPress.DecDCTin.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static /*global::*/ void DecDCTin_Orig(CpuContext c, IMemory m)
    {
        LibPress.DecDCTin(c, m);
    }

    /// <summary>
    /// Same hook pattern on slot 2155. With no hook set, the call goes to LibPress.DecDCTout.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2155)]
    public static /*global::*/ void DecDCTout(CpuContext c, IMemory m)
    {
        // hook intercepted: call user hook
        var __h = __HookSlots[2155];
        if (__h != null) { __h(c, m); return; }
        // default: tail through original body
        DecDCTout_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static /*global::*/ void DecDCTout_Orig(CpuContext c, IMemory m)
    {
        LibPress.DecDCTout(c, m);
    }

    /// <summary>
    /// Same hook pattern on slot 2156. With no hook set, the call goes to LibPress.DecDCTinSync.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2156)]
    public static /*global::*/ void DecDCTinSync(CpuContext c, IMemory m)
    {
        // hook intercepted: call user hook
        var __h = __HookSlots[2156];
        if (__h != null) { __h(c, m); return; }
        // default: tail through original body
        DecDCTinSync_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static /*global::*/ void DecDCTinSync_Orig(CpuContext c, IMemory m)
    {
        LibPress.DecDCTinSync(c, m);
    }

    /// <summary>
    /// Same hook pattern on slot 2157. With no hook set, the call goes to
    /// LibPress.DecDCToutCallback.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2157)]
    public static /*global::*/ void DecDCToutCallback(CpuContext c, IMemory m)
    {
        // hook intercepted: call user hook
        var __h = __HookSlots[2157];
        if (__h != null) { __h(c, m); return; }
        // default: tail through original body
        DecDCToutCallback_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static /*global::*/ void DecDCToutCallback_Orig(CpuContext c, IMemory m)
    {
        LibPress.DecDCToutCallback(c, m);
    }

    /// <summary>
    /// Hook entry on slot 2158 for MDEC_rest. A hook set here also replaces the behaviour
    /// DecDCTReset_Orig gets, since that routine calls MDEC_rest.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2158)]
    public static /*global::*/ void MDEC_rest(CpuContext c, IMemory m)
    {
        // hook intercepted: call user hook
        var __h = __HookSlots[2158];
        if (__h != null) { __h(c, m); return; }
        // default: tail through original body
        MDEC_rest_Orig(c, m);
    }

    /// <summary>
    /// Picks one of three paths from A0, comparing it as an unsigned value: 0, 1, or anything else.
    /// Mode 0 and mode 1 write through pointers held in words at 0x80137F2C, 0x80137F00 and
    /// 0x80137F0C. Only mode 0 goes on to call _MDEC_in_dma. Every path saves RA at SP+0x10 and the
    /// shared epilogue restores it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static /*global::*/ void MDEC_rest_Orig(CpuContext c, IMemory m)
    {
        var state = (PSMemory)m;
        uint prevSp = c.SP;
        c.SP -= 0x18;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x18), c.SP, prevSp);
        // The mode is moved into A1 so it can be compared while A0 is free to be loaded with call
        // arguments.
        c.A1 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        if (c.A1 == 0)
        {
            state.WriteU32(c.SP + 0x10, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x10), c.RA);
            // This step reads the pointer stored at 0x80137F2C and writes 0x80000000 through it.
            // These addresses hold pointers, so each write lands wherever the pointer word
            // currently points.
            c.V1 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = state.ReadU32(c.V1 + 0x7F2C); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x7F2C, c.V1);
            c.V0 = 0x80000000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            state.WriteU32(c.V1, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            // A0 is set between the loads as the first buffer argument, 0x80130000 + 0x7DE8 =
            // 0x80137DE8. Only V0 and V1 are used as scratch until the call, so A0 stays intact.
            c.V0 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = state.ReadU32(c.V0 + 0x7F00); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x7F00, c.V0);
            c.A0 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { uint t_ = c.A0; c.A0 += 0x7DE8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x7DE8, c.A0, t_); }
            // The targets of the pointers at 0x80137F00 and 0x80137F0C are both cleared to zero.
            state.WriteU32(c.V0, 0x00000000); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0x00000000);
            c.V0 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = state.ReadU32(c.V0 + 0x7F0C); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x7F0C, c.V0);
            // A1 = 0x20 is the length argument for the first _MDEC_in_dma call. In that routine,
            // 0x20 becomes the word 0x10020.
            c.A1 = 0x00000020; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            state.WriteU32(c.V0, 0x00000000); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0x00000000);
            // The pointer at 0x80137F2C is read again rather than reused, because V1 was
            // overwritten in between. It then receives 0x60000000, after the earlier 0x80000000.
            c.V1 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = state.ReadU32(c.V1 + 0x7F2C); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x7F2C, c.V1);
            c.V0 = 0x60000000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            state.WriteU32(c.V1, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.RA = 0x800F94C0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            /*jal*/ _MDEC_in_dma(c, m);
            // Second call, with buffer 0x80137E6C and length 0x20. A1 is loaded again because the
            // first call may have changed it.
            c.A0 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { uint t_ = c.A0; c.A0 += 0x7E6C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x7E6C, c.A0, t_); }
            c.A1 = 0x00000020; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x800F94D0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            /*jal*/ _MDEC_in_dma(c, m);
        }
        else
        {
            state.WriteU32(c.SP + 0x10, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x10), c.RA);
            c.V0 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Mode 1 does the same 0x80000000, zero, zero and 0x60000000 writes as mode 0, but
            // starts no DMA calls.
            if (c.A1 == c.V0)
            {
                c.V0 = 0x80000000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = state.ReadU32(c.V1 + 0x7F2C); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x7F2C, c.V1);
                state.WriteU32(c.V1, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V0 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = state.ReadU32(c.V0 + 0x7F00); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x7F00, c.V0);
                state.WriteU32(c.V0, 0x00000000); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0x00000000);
                c.V0 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = state.ReadU32(c.V0 + 0x7F0C); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x7F0C, c.V0);
                state.WriteU32(c.V0, 0x00000000); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0x00000000);
                c.V0 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = state.ReadU32(c.V0 + 0x7F0C); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x7F0C, c.V0);
                c.V1 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = state.ReadU32(c.V1 + 0x7F2C); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x7F2C, c.V1);
                c.V0 = state.ReadU32(c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V0 = 0x60000000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                state.WriteU32(c.V1, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            }
            else
            {
                // Any mode other than 0 or 1 ends up here. It calls func_801053A8 with A0 =
                // 0x80050000 + 0x7900 = 0x80057900 and V0 = 0x80000000.
                c.V0 = 0x80000000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 0x80050000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                { uint t_ = c.A0; c.A0 += 0x7900; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x7900, c.A0, t_); }
                c.RA = 0x800F9534; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                /*jal*/ func_801053A8(c, m);
            }
        }
        // All three paths stored RA at SP+0x10, so this single restore is valid for every branch.
        c.RA = state.ReadU32(c.SP + 0x10); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x10), c.RA);
        { uint t_ = c.SP; c.SP += 0x18; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, t_); }
    }

    /// <summary>
    /// Hook entry on slot 2159. A hook here also replaces both DMA setups done by MDEC_rest mode 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2159)]
    public static /*global::*/ void _MDEC_in_dma(CpuContext c, IMemory m)
    {
        // hook intercepted: call user hook
        var __h = __HookSlots[2159];
        if (__h != null) { __h(c, m); return; }
        // default: tail through original body
        _MDEC_in_dma_Orig(c, m);
    }

    /// <summary>
    /// Takes a buffer address in A0 and a length in A1. It calls func_800F9660 first, then performs
    /// four pointer-indirect writes. It allocates a 0x20-byte frame and saves S0, S1 and RA at
    /// SP+0x10, SP+0x14 and SP+0x18.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static /*global::*/ void _MDEC_in_dma_Orig(CpuContext c, IMemory m)
    {
        var state = (PSMemory)m;
        uint prevSp = c.SP;
        c.SP -= 0x20;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-0x20), c.SP, prevSp);
        state.WriteU32(c.SP + 0x14, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 0x14), c.S1);
        // The buffer and length are moved into S1 and S0 before the call, so they survive whatever
        // the call does to A0 and A1.
        c.S1 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        state.WriteU32(c.SP + 0x10, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x10), c.S0);
        state.WriteU32(c.SP + 0x18, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x18), c.RA);
        c.S0 = c.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.RA = 0x800F9560; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        /*jal*/ func_800F9660(c, m);
        // Read-modify-write: the word that the pointer at 0x80137F30 points to gets bits 0x88 set,
        // and its other bits are kept.
        c.V1 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = state.ReadU32(c.V1 + 0x7F30); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x7F30, c.V1);
        { uint t_ = c.S0; c.S0 >>= 5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(16, 16, 5, c.S0, t_); }
        c.V0 = state.ReadU32(c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        { uint t_ = c.S0; c.S0 <<= 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, t_); }
        { uint t_ = c.V0; c.V0 |= 0x88; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x88, c.V0, t_); }
        state.WriteU32(c.V1, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        c.V1 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The pointer at 0x80137EF8 receives the buffer address plus 4. For A0 = 0x80137DE8, that
        // value is 0x80137DEC.
        c.V1 = state.ReadU32(c.V1 + 0x7EF8); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x7EF8, c.V1);
        { uint t_ = c.S1; c.V0 = c.S1 + 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)4, c.V0, t_); }
        state.WriteU32(c.V1, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        c.V0 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = state.ReadU32(c.V0 + 0x7EFC); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x7EFC, c.V0);
        { uint t_ = c.S0; c.S0 |= 0x20; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)0x20, c.S0, t_); }
        // S0 was computed as ((A1 >> 5) << 16) | 0x20. For A1 = 0x20 that gives 1 << 16 | 0x20 =
        // 0x10020, and for A1 = 0x40 it gives 0x20020. Lengths below 0x20 give 0 in the upper
        // half, and the low 5 bits of A1 are dropped. From A1 = 0x200000 upward, A1 >> 5 no longer
        // fits in 16 bits, so the high bits are lost in the shift.
        state.WriteU32(c.V0, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
        c.V1 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The first word of the buffer itself, at offset 0, goes to the target of the pointer at
        // 0x80137F28. The buffer address plus 4 was already passed on above.
        c.V1 = state.ReadU32(c.V1 + 0x7F28); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x7F28, c.V1);
        c.V0 = state.ReadU32(c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.A0 = 0x01000000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        state.WriteU32(c.V1, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
        c.V0 = 0x80130000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x01000000 | 0x201 = 0x01000201 is written through the pointer at 0x80137F00. This is
        // the last of the four writes, so it comes after the address, length and first-word
        // writes.
        c.V0 = state.ReadU32(c.V0 + 0x7F00); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x7F00, c.V0);
        { uint t_ = c.A0; c.A0 |= 0x201; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0x201, c.A0, t_); }
        state.WriteU32(c.V0, c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        // This restores RA, S1 and S0 from the offsets they were saved at, then releases the
        // 0x20-byte frame.
        c.RA = state.ReadU32(c.SP + 0x18); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x18), c.RA);
        c.S1 = state.ReadU32(c.SP + 0x14); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 0x14), c.S1);
        c.S0 = state.ReadU32(c.SP + 0x10); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x10), c.S0);
        { uint t_ = c.SP; c.SP += 0x20; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x20, c.SP, t_); }
    }

    /// <summary>
    /// Hook entry on slot 2160. With a hook set, the hook alone runs. Otherwise _MDEC_out_dma_Orig
    /// runs with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2160)]
    public static /*global::*/ void _MDEC_out_dma(CpuContext c, IMemory m)
    {
        // hook intercepted: call user hook
        var __h = __HookSlots[2160];
        if (__h != null) { __h(c, m); return; }
        // default: tail through original body
        _MDEC_out_dma_Orig(c, m);
    }
}
