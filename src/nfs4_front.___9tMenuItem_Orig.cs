/*
 * Translated MIPS routines for a menu item object run against a CpuContext register set and
 * IMemory, and each register or memory step is mirrored into Pgxp tracking when CpuTracking is on.
 * Each HookSlot entry point checks its __HookSlots index and runs an installed hook in place of
 * the matching _Orig body. Bodies that call out build a stack frame, save RA, set RA to a fixed
 * return address before each call, then restore RA and SP. A0 carries the object pointer, whose
 * word at offset 0x18 points to a table of call targets and whose halfword at offset 0x8 holds a
 * value clamped to 0..128.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Stores table pointer 0x80011228 (0x80010000 + 0x1228) at A0+0x18 on both paths, then calls
    /// func_800A4910 with the same A0 only when bit 0 of A1 is set. RA is saved in the frame first
    /// because the call overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___9tMenuItem_Orig(CpuContext c, IMemory m)
    {
        { var r=c.SP; c.SP = c.SP - 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)-24, c.SP, r); }
        c.V0 = 0x80010000; if (Pgxp.CpuTracking) Lui(2, c.V0);
        { var r=c.V0; c.V0 = c.V0 + (uint)0x1228; if (Pgxp.CpuTracking) Addi(2, 2, (short)0x1228, c.V0, r); }
        { var r=c.A1; c.A1 = c.A1 & 0x1; if (Pgxp.CpuTracking) Andi(5, 5, (ushort)0x1, c.A1, r); }
        m.WriteU32(c.SP + 0x10, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 0x10, c.RA);
        // Only the low bit counts here: for example A1 = 2 masks to 0, so the table pointer is
        // stored and no call is made.
        if (c.A1 == 0u)
        {
            m.WriteU32(c.A0 + 0x18, c.V0); if (Pgxp.CpuTracking) Sw(2, c.A0 + 0x18, c.V0);
        }
        else
        {
            m.WriteU32(c.A0 + 0x18, c.V0); if (Pgxp.CpuTracking) Sw(2, c.A0 + 0x18, c.V0);
            // The return address is set before the call so that RA holds a valid value while
            // func_800A4910 runs.
            c.RA = 0x800247A8; if (Pgxp.CpuTracking) Const(31, c.RA);
            nfs4_nfs4.func_800A4910(c, m);
        }
        c.RA = m.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) Lw(31, c.SP + 0x10, c.RA);
        { var r=c.SP; c.SP = c.SP + 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)0x18, c.SP, r); }
    }
    [HookSlot(344)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247B8(CpuContext c, IMemory m)
    {
        // An installed hook replaces the _Orig body entirely, so any side effects that callers
        // need must come from the hook itself.
        var hook = __HookSlots[344];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_800247B8_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247B8_Orig(CpuContext c, IMemory m)
    {
        // Returns -1 in V0 (0xFFFFFFFF) and touches nothing else.
        c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) Const(2, c.V0);
    }
    [HookSlot(345)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247C0(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[345];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_800247C0_Orig(c, m);
    }

    /// <summary>
    /// The body is empty, so with no hook installed a call leaves every register and memory value
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247C0_Orig(CpuContext c, IMemory m)
    {
    }
    [HookSlot(346)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateTransition__9tMenuItemb(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[346];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        UpdateTransition__9tMenuItemb_Orig(c, m);
    }

    /// <summary>
    /// Passes A0 and A1 unchanged to UpdateSelFade, so any hook on slot 348 also affects
    /// transitions. RA is saved because that call overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateTransition__9tMenuItemb_Orig(CpuContext c, IMemory m)
    {
        { var r=c.SP; c.SP = c.SP - 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)-24, c.SP, r); }
        m.WriteU32(c.SP + 0x10, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 0x10, c.RA);
        c.RA = 0x800247D8; if (Pgxp.CpuTracking) Const(31, c.RA);
        UpdateSelFade__9tMenuItemb(c, m);
        c.RA = m.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) Lw(31, c.SP + 0x10, c.RA);
        { var r=c.SP; c.SP = c.SP + 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)0x18, c.SP, r); }
    }
    [HookSlot(347)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247E8(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[347];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_800247E8_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800247E8_Orig(CpuContext c, IMemory m)
    {
        // Returns 1 in V0 and has no other effect.
        c.V0 = 1; if (Pgxp.CpuTracking) Const(2, c.V0);
    }
    [HookSlot(348)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateSelFade__9tMenuItemb(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[348];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        UpdateSelFade__9tMenuItemb_Orig(c, m);
    }

    /// <summary>
    /// With A1 nonzero, the halfword at A0+0x8 rises by 0x40; otherwise it falls by 10. The result
    /// is then clamped to 0..128. For example, 100 + 64 = 164 is stored as 128, and 5 - 10 = -5 is
    /// stored as 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateSelFade__9tMenuItemb_Orig(CpuContext c, IMemory m)
    {
        if (c.A1 != 0u)
        {
            // The load is zero-extended, but only the low 16 bits are written back, so the add and
            // subtract wrap the same way as signed halfword arithmetic.
            c.V0 = m.ReadU16(c.A0 + 0x8); if (Pgxp.CpuTracking) Lh(2, c.A0 + 0x8, c.V0);
            { var r=c.V0; c.V0 = c.V0 + (uint)0x40; if (Pgxp.CpuTracking) Addi(2, 2, (short)0x40, c.V0, r); }
        }
        else
        {
            c.V0 = m.ReadU16(c.A0 + 0x8); if (Pgxp.CpuTracking) Lh(2, c.A0 + 0x8, c.V0);
            { var r=c.V0; c.V0 = c.V0 - (uint)0xA; if (Pgxp.CpuTracking) Addi(2, 2, (short)-10, c.V0, r); }
        }
        m.WriteU16(c.A0 + 0x8, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.A0 + 0x8, c.V0);
        // The value is reread sign-extended so that the signed compare treats a wrapped result
        // such as 0xFFFB as -5 and not as a large positive number.
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 0x8); if (Pgxp.CpuTracking) Lh(2, c.A0 + 0x8, c.V0);
        { var r=c.V0; c.V0 = ((int)c.V0 < 129) ? 1u : 0u; if (Pgxp.CpuTracking) Slti(2, 2, (short)129, c.V0, r); }
        // V0 ends as 128 on both branches, but only values of 129 or more are overwritten in
        // memory.
        if (c.V0 != 0u)
        {
            c.V0 = 128; if (Pgxp.CpuTracking) Const(2, c.V0);
        }
        else
        {
            c.V0 = 128; if (Pgxp.CpuTracking) Const(2, c.V0);
            m.WriteU16(c.A0 + 0x8, (ushort)c.V0); if (Pgxp.CpuTracking) Sh(2, c.A0 + 0x8, c.V0);
        }
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 0x8); if (Pgxp.CpuTracking) Lh(2, c.A0 + 0x8, c.V0);
        // The value is reread after the upper clamp so that a negative result is floored to 0. It
        // cannot be both above 128 and below 0.
        if ((int)c.V0 < 0)
        {
            m.WriteU16(c.A0 + 0x8, (ushort)0); if (Pgxp.CpuTracking) Sh(0, c.A0 + 0x8, 0u);
        }
    }
    [HookSlot(349)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__9tMenuItemiib(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[349];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Draw__9tMenuItemiib_Orig(c, m);
    }

    /// <summary>
    /// Adds the signed halfword at table+0x20 to A0 and calls the address stored at table+0x24
    /// through the dispatcher. A1 is replaced by A3, while A2 and A3 pass through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__9tMenuItemiib_Orig(CpuContext c, IMemory m)
    {
        { var r=c.SP; c.SP = c.SP - 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)-24, c.SP, r); }
        m.WriteU32(c.SP + 0x10, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 0x10, c.RA);
        // The table pointer is read fresh from the object each time, so the target follows
        // whichever table a constructor last stored.
        c.V1 = m.ReadU32(c.A0 + 0x18); if (Pgxp.CpuTracking) Lw(3, c.A0 + 0x18, c.V1);
        c.V0 = (uint)(short)m.ReadU16(c.V1 + 0x20); if (Pgxp.CpuTracking) Lh(2, c.V1 + 0x20, c.V0);
        { var a=c.A0; var b=c.V0; c.A0 = a + b; if (Pgxp.CpuTracking) Add(4, 4, 2, c.A0, a, b); }
        c.V0 = m.ReadU32(c.V1 + 0x24); if (Pgxp.CpuTracking) Lw(2, c.V1 + 0x24, c.V0);
        c.A1 = c.A3; if (Pgxp.CpuTracking) Move(5, 7, c.A1);
        c.RA = 0x80024874;
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) Lw(31, c.SP + 0x10, c.RA);
        { var r=c.SP; c.SP = c.SP + 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)0x18, c.SP, r); }
    }
    [HookSlot(350)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__9tMenuItemiiib(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[350];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Draw__9tMenuItemiiib_Orig(c, m);
    }

    /// <summary>
    /// Uses the table entries at +0x30 (the A0 adjustment) and +0x34 (the target). Each argument
    /// register shifts up one place: A3 takes A2 and A2 takes A1. The copies run in this order so
    /// that no register is overwritten before it is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__9tMenuItemiiib_Orig(CpuContext c, IMemory m)
    {
        { var r=c.SP; c.SP = c.SP - 0x20; if (Pgxp.CpuTracking) Addi(29, 29, (short)-32, c.SP, r); }
        m.WriteU32(c.SP + 0x18, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 0x18, c.RA);
        c.V1 = m.ReadU32(c.A0 + 0x18); if (Pgxp.CpuTracking) Lw(3, c.A0 + 0x18, c.V1);
        c.A3 = c.A2; if (Pgxp.CpuTracking) Move(7, 6, c.A3);
        c.V0 = (uint)(short)m.ReadU16(c.V1 + 0x30); if (Pgxp.CpuTracking) Lh(2, c.V1 + 0x30, c.V0);
        c.A2 = c.A1; if (Pgxp.CpuTracking) Move(6, 5, c.A2);
        // Writes zero into the outgoing fifth-argument slot at SP+0x10 of the new 0x20-byte frame
        // before the call.
        m.WriteU32(c.SP + 0x10, 0u); if (Pgxp.CpuTracking) Sw(0, c.SP + 0x10, 0u);
        // SP+0x30 in this frame is the caller's SP+0x10, meaning its fifth-argument slot, and that
        // value becomes the new A1.
        c.A1 = m.ReadU32(c.SP + 0x30); if (Pgxp.CpuTracking) Lw(5, c.SP + 0x30, c.A1);
        { var a=c.A0; var b=c.V0; c.A0 = a + b; if (Pgxp.CpuTracking) Add(4, 4, 2, c.A0, a, b); }
        c.V0 = m.ReadU32(c.V1 + 0x34); if (Pgxp.CpuTracking) Lw(2, c.V1 + 0x34, c.V0);
        c.RA = 0x800248B8;
        Dispatcher.Call(c, m, c.V0);
        c.RA = m.ReadU32(c.SP + 0x18); if (Pgxp.CpuTracking) Lw(31, c.SP + 0x18, c.RA);
        { var r=c.SP; c.SP = c.SP + 0x20; if (Pgxp.CpuTracking) Addi(29, 29, (short)0x20, c.SP, r); }
    }
    [HookSlot(351)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __20tMenuItemInteractiveUi(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[351];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        __20tMenuItemInteractiveUi_Orig(c, m);
    }

    /// <summary>
    /// Runs __9tMenuItemUi on the object, then stores table pointer 0x800111D0 at +0x18 and returns
    /// the object in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __20tMenuItemInteractiveUi_Orig(CpuContext c, IMemory m)
    {
        { var r=c.SP; c.SP = c.SP - 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)-24, c.SP, r); }
        m.WriteU32(c.SP + 0x10, c.S0); if (Pgxp.CpuTracking) Sw(16, c.SP + 0x10, c.S0);
        m.WriteU32(c.SP + 0x14, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 0x14, c.RA);
        // The object is kept in S0 (saved and restored in the frame) because A0 may not survive
        // the call to __9tMenuItemUi.
        c.S0 = c.A0; if (Pgxp.CpuTracking) Move(16, 4, c.S0);
        c.RA = 0x800248DC; if (Pgxp.CpuTracking) Const(31, c.RA);
        __9tMenuItemUi(c, m);
        c.V0 = 0x80010000; if (Pgxp.CpuTracking) Lui(2, c.V0);
        { var r=c.V0; c.V0 = c.V0 + (uint)0x11D0; if (Pgxp.CpuTracking) Addi(2, 2, (short)0x11D0, c.V0, r); }
        // This store must come after the base call, or the base call could replace the table
        // pointer afterwards.
        m.WriteU32(c.S0 + 0x18, c.V0); if (Pgxp.CpuTracking) Sw(2, c.S0 + 0x18, c.V0);
        c.V0 = c.S0; if (Pgxp.CpuTracking) Move(2, 16, c.V0);
        c.RA = m.ReadU32(c.SP + 0x14); if (Pgxp.CpuTracking) Lw(31, c.SP + 0x14, c.RA);
        c.S0 = m.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) Lw(16, c.SP + 0x10, c.S0);
        { var r=c.SP; c.SP = c.SP + 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)0x18, c.SP, r); }
    }
    [HookSlot(352)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800248FC(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[352];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        func_800248FC_Orig(c, m);
    }

    /// <summary>
    /// Stores table pointer 0x800111D0 at A0+0x18 and then calls ___9tMenuItem with the same A0 and
    /// A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800248FC_Orig(CpuContext c, IMemory m)
    {
        { var r=c.SP; c.SP = c.SP - 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)-24, c.SP, r); }
        c.V0 = 0x80010000; if (Pgxp.CpuTracking) Lui(2, c.V0);
        { var r=c.V0; c.V0 = c.V0 + (uint)0x11D0; if (Pgxp.CpuTracking) Addi(2, 2, (short)0x11D0, c.V0, r); }
        m.WriteU32(c.SP + 0x10, c.RA); if (Pgxp.CpuTracking) Sw(31, c.SP + 0x10, c.RA);
        m.WriteU32(c.A0 + 0x18, c.V0); if (Pgxp.CpuTracking) Sw(2, c.A0 + 0x18, c.V0);
        c.RA = 0x80024914; if (Pgxp.CpuTracking) Const(31, c.RA);
        ___9tMenuItem(c, m);
        c.RA = m.ReadU32(c.SP + 0x10); if (Pgxp.CpuTracking) Lw(31, c.SP + 0x10, c.RA);
        { var r=c.SP; c.SP = c.SP + 0x18; if (Pgxp.CpuTracking) Addi(29, 29, (short)0x18, c.SP, r); }
    }
    [HookSlot(353)]

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __24tMenuItemLeftRightChoiceUiP13tListIterator(CpuContext c, IMemory m)
    {
        // Slot 353 is reserved for a hook on the list-iterator variant. Without a hook, the call
        // falls through to its _Orig body.
        var hook = __HookSlots[353];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        __24tMenuItemLeftRightChoiceUiP13tListIterator_Orig(c, m);
    }
}
