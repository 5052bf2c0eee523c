/*
 * Recompiled MIPS routines for a car-select screen object. Each takes the emulated registers in a
 * CpuContext and guest RAM through IMemory, with the object pointer arriving in A0. Each _Orig
 * routine builds a stack frame in guest memory and saves its callee-saved registers and RA there.
 * It calls other recompiled routines as plain C# methods, then restores the registers and releases
 * the frame. When Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu with
 * MIPS register numbers (4 = a0, 16 = s0, 17 = s1, 29 = sp, 31 = ra). The hook entries check a
 * slot first so a handler can replace the body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Calls Platform_ResetDCTBuffer__Fv, then clears the 32-bit word at offset 48 of the object
    /// passed in A0, using a 24-byte frame with S0 at SP+16 and RA at SP+20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FreeAsyncBuffer__16tScreenCarSelect_Orig(CpuContext c, IMemory m)
    {
        PSMemory _mem = ((PSMemory)m);
        uint _old_sp_enter = c.SP;
        // Moving SP down 24 bytes reserves the frame, and the exit adds the same 24 back, so SP is
        // balanced on return.
        c.SP = c.SP - 24U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, _old_sp_enter);
        }
        _mem.WriteU32(c.SP + 16U, c.S0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        }
        _mem.WriteU32(c.SP + 20U, c.RA);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20U, c.RA);
        }
        // A0 is caller-saved and may be changed by the callee, so the object pointer is kept in
        // callee-saved S0 across the call. S0 was stored first so the caller's value can be
        // restored.
        c.S0 = c.A0;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        }
        // RA gets a fixed constant before the call, as a MIPS jump-and-link would set it. Control
        // still comes back here through the normal C# return.
        c.RA = 2147729300U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.Platform_ResetDCTBuffer__Fv(c, m);
        // Uses S0, not A0, as the base because the call may have changed A0.
        _mem.WriteU32(c.S0 + 48U, (uint)0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 48U, 0U);
        }
        // Restores RA and S0 from the slots they were saved in before the frame is released.
        c.RA = _mem.ReadU32(c.SP + 20U);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20U, c.RA);
        }
        c.S0 = _mem.ReadU32(c.SP + 16U);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        }
        uint _old_sp_exit = c.SP;
        c.SP = c.SP + 24U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, _old_sp_exit);
        }
        return;
    }

    /// <summary>
    /// Hot-patchable entry. Dispatches via <see cref="__HookSlots"/> when a handler is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(647)]
    public static void InitializeVideoWall__16tScreenCarSelect(CpuContext c, IMemory m)
    {
        // A non-null handler in slot 647 runs instead of the original and the method returns at
        // once, so the _Orig body runs only when the handler itself calls it.
        var h = __HookSlots[647];
        if (h != null) { h(c, m); return; }
        InitializeVideoWall__16tScreenCarSelect_Orig(c, m);
    }

    /// <summary>
    /// Sets up the video wall embedded at offset 772 of the screen object, then sets its text and
    /// icon. When bit 0 of the halfword at offset 58 is set, it also refreshes the wall's images
    /// and stores 1 at offset 900. The 48-byte frame holds stack arguments at SP+16..SP+24, S0 at
    /// SP+32, S1 at SP+36 and RA at SP+40.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InitializeVideoWall__16tScreenCarSelect_Orig(CpuContext c, IMemory m)
    {
        PSMemory _mem = ((PSMemory)m);
        uint _old_sp_enter = c.SP;
        c.SP = c.SP - 48U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -48, c.SP, _old_sp_enter);
        }
        _mem.WriteU32(c.SP + 36U, c.S1);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 36U, c.S1);
        }
        // S1 keeps the screen object pointer for the whole method, since A0 is reloaded before
        // each call.
        c.S1 = c.A0;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        }
        _mem.WriteU32(c.SP + 32U, c.S0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32U, c.S0);
        }
        uint _old_s1_wall = c.S1;
        // S0 = this + 772 is the wall pointer passed as A0 to every later call. For example, an
        // object at 0x80100000 gives a wall at 0x80100304.
        c.S0 = c.S1 + 772U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 17, 772, c.S0, _old_s1_wall);
        }
        c.A0 = c.S0;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
        }
        uint _old_s1_config = c.S1;
        c.A1 = c.S1 + 292U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 17, 292, c.A1, _old_s1_config);
        }
        c.V0 = 10U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // Under the MIPS calling convention, arguments after the fourth go on the stack from
        // SP+16. The values 10, the address built below, and 150 are therefore the fifth to
        // seventh arguments of the Initialize call.
        _mem.WriteU32(c.SP + 16U, c.V0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16U, c.V0);
        }
        // The address is built in two steps, an upper constant plus 9236, as a lui/addiu pair
        // does.
        c.V0 = 2147811328U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint _old_v0_addr = c.V0;
        c.V0 = c.V0 + 9236U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 9236, c.V0, _old_v0_addr);
        }
        _mem.WriteU32(c.SP + 20U, c.V0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20U, c.V0);
        }
        c.V0 = 150U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // RA can be saved this late because nothing earlier in the method changes it.
        _mem.WriteU32(c.SP + 40U, c.RA);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 40U, c.RA);
        }
        _mem.WriteU32(c.SP + 24U, c.V0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24U, c.V0);
        }
        // The third argument is the word at offset 40 of the screen object, and the fourth is
        // zero.
        c.A2 = _mem.ReadU32(c.S1 + 40U);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S1 + 40U, c.A2);
        }
        c.A3 = (uint)0;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
        }
        c.RA = 2147729392U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss(c, m);
        c.A0 = c.S0;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
        }
        // A0 is reloaded from S0 because the previous call may have changed it. SetAvailableText
        // then gets 249, 320 and 80 in A1 to A3.
        c.A1 = 249U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        }
        c.A2 = 320U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        }
        c.A3 = 80U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
        }
        c.RA = 2147729412U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        SetAvailableText__10tVideoWallsss(c, m);
        c.A0 = c.S0;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
        }
        c.A1 = 28U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        }
        c.A2 = 10U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        }
        c.V0 = 60U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        // The stack slots are reused for SetAvailableIcon. SP+16 now holds 60 and SP+20 holds the
        // word at offset 0 of the screen object, after 28, 10 and 310 in A1 to A3.
        _mem.WriteU32(c.SP + 16U, c.V0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16U, c.V0);
        }
        c.V0 = _mem.ReadU32(c.S1);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1, c.V0);
        }
        c.A3 = 310U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
        }
        _mem.WriteU32(c.SP + 20U, c.V0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20U, c.V0);
        }
        c.RA = 2147729448U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        SetAvailableIcon__10tVideoWallssssP18tTexture_ShapeInfo(c, m);
        // ReadU16 zero-extends, while the tracked op is a signed halfword load. Only bit 0 is kept
        // afterward, so both give the same result.
        c.V0 = _mem.ReadU16(c.S1 + 58U);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 58U, c.V0);
        }
        uint _old_v0_flags = c.V0;
        c.V0 = c.V0 & 1U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, _old_v0_flags);
        }
        // The images are refreshed and offset 900 is set only when that bit is 1. Otherwise the
        // method just restores its registers and returns.
        if (c.V0 != 0U)
        {
            c.A0 = c.S0;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2147729476U;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            UpdateImages__10tVideoWall(c, m);
            c.V0 = 1U;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            _mem.WriteU32(c.S1 + 900U, c.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 900U, c.V0);
            }
        }
        // Restores RA, S1 and S0, then releases the 48-byte frame so SP matches its value on
        // entry.
        c.RA = _mem.ReadU32(c.SP + 40U);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 40U, c.RA);
        }
        c.S1 = _mem.ReadU32(c.SP + 36U);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 36U, c.S1);
        }
        c.S0 = _mem.ReadU32(c.SP + 32U);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 32U, c.S0);
        }
        uint _old_sp_exit = c.SP;
        c.SP = c.SP + 48U;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 48, c.SP, _old_sp_exit);
        }
        return;
    }

    /// <summary>
    /// Hot-patchable entry. Dispatches via <see cref="__HookSlots"/> when a handler is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(648)]
    public static void Initialize__16tScreenCarSelect(CpuContext c, IMemory m)
    {
        // Uses the same dispatch as slot 647. A handler in slot 648 replaces
        // Initialize__16tScreenCarSelect_Orig entirely, and with none installed the original runs
        // with the unchanged context.
        var h = __HookSlots[648];
        if (h != null) { h(c, m); return; }
        Initialize__16tScreenCarSelect_Orig(c, m);
    }
}
