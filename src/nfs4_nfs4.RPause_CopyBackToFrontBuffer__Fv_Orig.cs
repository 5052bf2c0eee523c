/*
 * Pause-menu drawing routines that run on an emulated CPU context. Each one reads and writes guest
 * memory through PSMemory, takes arguments in A0–A3, gets results in V0, and keeps RA in a stack
 * frame that it reserves on entry and releases on exit. The hookable wrappers run an installed
 * slot hook in place of the _Orig body. Stopping the pause menu puts a display environment, waits
 * on DrawSync and VSync, copies an image between buffers, draws an ordering table picked by two
 * global indices, runs systemtask, and then replaces one of those indices k with 1 - k. When
 * Pgxp.CpuTracking is on, each register and memory step is also reported to PgxpCpu with its
 * register numbers.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Moves a rectangle of image data. It fetches the environment for argument 1 and takes the
    /// first 8 bytes of the returned block as four halfwords. It offsets the first two by global
    /// halfwords and replaces the last two with two more globals. It then fetches the environment
    /// for argument 0 and calls MoveImage_nfs4 with that rectangle and a destination point built
    /// from the second block plus the same offsets.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RPause_CopyBackToFrontBuffer__Fv_Orig(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
    {
        PSMemory o = (PSMemory)m; uint t;
        // Reserves a 32-byte frame: RA is saved at SP+24, and the four-halfword rectangle lives at
        // SP+16..23.
        t = c.SP; c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t);
        c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // This word is the first argument to both Draw_GetDRAWENV__Fii calls. It is reloaded
        // before the second call because A0 is not preserved across calls in this calling
        // convention.
        c.A0 = o.ReadU32(c.A0 - 6480u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6480u, c.A0);
        o.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        c.A1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // RA holds the guest return address, as a jump-and-link would leave it, before each call.
        c.RA = 2148391656u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_GetDRAWENV__Fii(c, m);
        // The left/right pairs assemble two words from the block that V0 points to without needing
        // alignment. PGXP loses track of T0 and T1 here.
        c.T0 = o.ReadWordLeft(c.T0, c.V0 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = o.ReadWordRight(c.T0, c.V0 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = o.ReadWordLeft(c.T1, c.V0 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = o.ReadWordRight(c.T1, c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // Writes those 8 bytes to SP+16 with the matching unaligned stores, giving the rectangle
        // its starting contents.
        o.WriteWordLeft(c.SP + 19u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
        o.WriteWordRight(c.SP + 16u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
        o.WriteWordLeft(c.SP + 23u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.T1);
        o.WriteWordRight(c.SP + 20u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);
        // Only the low 16 bits of the sum are stored back, so a carry past a halfword is dropped.
        // Example: a halfword of 100 plus a global of 8 stores 108.
        c.V0 = o.ReadU16(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16u, c.V0);
        c.V1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = o.ReadU16(c.V1 - 6472u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 6472u, c.V1);
        c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = o.ReadU32(c.A0 - 6480u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6480u, c.A0);
        c.A2 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        // Width and height of the rectangle come from these two globals, not from the returned
        // block.
        c.A2 = o.ReadU16(c.A2 - 6468u); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2 - 6468u, c.A2);
        c.A3 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A3 = o.ReadU16(c.A3 - 6466u); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.A3 - 6466u, c.A3);
        { uint _mcnd5o = (uint)c.V0; uint _mcnd5b = (uint)c.V1; c.V0 = _mcnd5o + _mcnd5b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _mcnd5o, _mcnd5b); }
        o.WriteU16(c.SP + 16u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16u, c.V0);
        c.V0 = o.ReadU16(c.SP + 18u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18u, c.V0);
        c.V1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = o.ReadU16(c.V1 - 6470u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 - 6470u, c.V1);
        // A1 = 0 selects the other environment for the second Draw_GetDRAWENV__Fii call.
        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        o.WriteU16(c.SP + 20u, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 20u, c.A2);
        o.WriteU16(c.SP + 22u, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 22u, c.A3);
        { uint _mcnd6o = (uint)c.V0; uint _mcnd6b = (uint)c.V1; c.V0 = _mcnd6o + _mcnd6b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _mcnd6o, _mcnd6b); }
        o.WriteU16(c.SP + 18u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18u, c.V0);
        c.RA = 2148391768u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_GetDRAWENV__Fii(c, m);
        // A0 points at the rectangle built above and is the first MoveImage_nfs4 argument.
        t = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
        // The destination x and y are the second block's first two halfwords, sign-extended, plus
        // the same global offsets used for the source. Example: -4 plus 8 gives 4.
        c.V1 = (uint)(short)o.ReadU16(c.V0 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 0u, c.V1);
        c.A1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A1 = (uint)(short)o.ReadU16(c.A1 - 6472u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 - 6472u, c.A1);
        c.V0 = (uint)(short)o.ReadU16(c.V0 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 2u, c.V0);
        c.A2 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A2 = (uint)(short)o.ReadU16(c.A2 - 6470u); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A2 - 6470u, c.A2);
        { uint _mcnd7o = (uint)c.V1; uint _mcnd7b = (uint)c.A1; c.A1 = _mcnd7o + _mcnd7b; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 5, c.A1, _mcnd7o, _mcnd7b); }
        { uint _mcnd8o = (uint)c.V0; uint _mcnd8b = (uint)c.A2; c.A2 = _mcnd8o + _mcnd8b; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 6, c.A2, _mcnd8o, _mcnd8b); }
        c.RA = 2148391808u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        MoveImage_nfs4(c, m);
        // Restores RA and releases the frame, leaving SP as it was on entry.
        c.RA = o.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        t = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t);
    }

    /// <summary>
    /// If slot 1589 holds a hook, runs it and returns. Otherwise falls through to
    /// RPause_StartPauseMenu__Fv_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1589)]
    public static void RPause_StartPauseMenu__Fv(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
    {
        if (__HookSlots[1589] is { } hook) { hook(c, m); return; }
        RPause_StartPauseMenu__Fv_Orig(c, m);
    }

    /// <summary>
    /// Only starts a frame render through Draw_StartFrameRender__Fv, inside a 24-byte frame that
    /// keeps RA at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RPause_StartPauseMenu__Fv_Orig(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
    {
        PSMemory o = (PSMemory)m; uint t;
        t = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
        o.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.RA = 2148391840u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_StartFrameRender__Fv(c, m);
        c.RA = o.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        t = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t);
    }

    /// <summary>
    /// If slot 1590 holds a hook, runs it instead and returns. Otherwise runs
    /// RPause_StopPauseMenu__Fv_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1590)]
    public static void RPause_StopPauseMenu__Fv(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
    {
        if (__HookSlots[1590] is { } hook) { hook(c, m); return; }
        RPause_StopPauseMenu__Fv_Orig(c, m);
    }

    /// <summary>
    /// Ends the pause menu by showing a display environment, waiting for drawing and a vertical
    /// sync, and copying between buffers. It then draws one ordering table and advances the system
    /// task.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RPause_StopPauseMenu__Fv_Orig(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
    {
        PSMemory o = (PSMemory)m; uint t;
        t = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
        // A0 is a fixed guest address passed as the display environment to PutDispEnv_nfs4.
        c.A0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        o.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        t = c.A0; c.A0 = c.A0 + 1836u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1836, c.A0, t);
        c.RA = 2148391876u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PutDispEnv_nfs4(c, m);
        // DrawSync(0) and VSync(0) run before the copy, so pending drawing finishes and a vertical
        // blank passes before the image is moved.
        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2148391884u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawSync_nfs4(c, m);
        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2148391892u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        VSync_nfs4(c, m);
        c.RA = 2148391900u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        RPause_CopyBackToFrontBuffer__Fv(c, m);
        // A1 is the base of a table of 200-byte records, 188 bytes below a fixed address.
        c.A1 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t = c.A1; c.A1 = c.A1 - 188u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -188, c.A1, t);
        c.V1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = o.ReadU32(c.V1 - 5476u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5476u, c.V1);
        c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A0 = o.ReadU32(c.A0 - 6452u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6452u, c.A0);
        { uint _mcnd9r = (uint)c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, _mcnd9r, (uint)c.V1); c.V1 = _mcnd9r; }
        { uint _mcnd9r = (uint)c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, _mcnd9r, (uint)c.A0); c.V0 = _mcnd9r; }
        { uint _mcnd10o = (uint)c.V0; uint _mcnd10b = (uint)c.A0; c.V0 = _mcnd10o + _mcnd10b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _mcnd10o, _mcnd10b); }
        { uint _mcnd11r = (uint)c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, _mcnd11r, (uint)c.V0); c.V0 = _mcnd11r; }
        { uint _mcnd12o = (uint)c.V0; uint _mcnd12b = (uint)c.A0; c.V0 = _mcnd12o + _mcnd12b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _mcnd12o, _mcnd12b); }
        { uint _mcnd13r = (uint)c.V0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, _mcnd13r, (uint)c.V0); c.V0 = _mcnd13r; }
        { uint _mcnd14o = (uint)c.V1; uint _mcnd14b = (uint)c.V0; c.V1 = _mcnd14o + _mcnd14b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _mcnd14o, _mcnd14b); }
        { uint _mcnd15o = (uint)c.V1; uint _mcnd15b = (uint)c.A1; c.V1 = _mcnd15o + _mcnd15b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _mcnd15o, _mcnd15b); }
        { uint _mcnd16o = (uint)c.V0; uint _mcnd16b = (uint)c.A1; c.V0 = _mcnd16o + _mcnd16b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _mcnd16o, _mcnd16b); }
        // V0 becomes the word at the start of record n, used as an entry count. A0 becomes the
        // word at offset 192 + 4k in the same record, used as a base address.
        c.V0 = o.ReadU32(c.V0 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0u, c.V0);
        c.A0 = o.ReadU32(c.V1 + 192u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 192u, c.A0);
        { uint _mcnd17r = (uint)c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, _mcnd17r, (uint)c.V0); c.V0 = _mcnd17r; }
        { uint _mcnd18o = (uint)c.A0; uint _mcnd18b = (uint)c.V0; c.A0 = _mcnd18o + _mcnd18b; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _mcnd18o, _mcnd18b); }
        t = c.A0; c.A0 = c.A0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4, c.A0, t);
        c.RA = 2148391984u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawOTag_nfs4(c, m);
        // systemtask is called with A0 = 0 after the ordering table is queued.
        c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2148391992u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        systemtask(c, m);
        // k is read again after the calls and replaced with 1 − k, so 0 becomes 1 and 1 becomes 0.
        // Restoring RA in between leaves V0 and V1 untouched.
        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = o.ReadU32(c.V1 - 5476u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 5476u, c.V1);
        c.RA = o.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        { uint _mcnd19o = (uint)c.V0; uint _mcnd19b = (uint)c.V1; c.V0 = _mcnd19o - _mcnd19b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _mcnd19o, _mcnd19b); }
        c.At = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
        o.WriteU32(c.At - 5476u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 5476u, c.V0);
        t = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t);
    }

    /// <summary>
    /// If slot 1591 holds a hook, runs it and returns. Otherwise falls through to
    /// Sfx_Transform__FP8coorddefP7SVECTORT0_Orig with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1591)]
    public static void Sfx_Transform__FP8coorddefP7SVECTORT0(global::RecompOne.Runtime.Context.CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
    {
        if (__HookSlots[1591] is { } hook) { hook(c, m); return; }
        Sfx_Transform__FP8coorddefP7SVECTORT0_Orig(c, m);
    }
}
