/*
 * Sets up, tears down and drives the slide-in and slide-out state of a sliding menu item object
 * held in emulated memory, with A0 as the object pointer and V0 as the return value. Each public
 * method checks its hook slot and either runs the installed replacement or falls through to the
 * matching _Orig body. The constructor calls the base item constructor and then fills the slide
 * fields. TransitionOn and TransitionOff set a step, a start position and flags.
 * TransitionIsFinished reads those fields back to decide whether the slide has reached its end.
 * When PGXP CPU tracking is on, every register and memory operation is mirrored to PgxpCpu right
 * after it runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(191)]
    public static void __20tMenuItemSlidingMenuUissssb(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 191 replaces the whole body, and _Orig is skipped. The
        // replacement gets the same CpuContext and memory, so it must keep the stack and
        // saved-register conventions itself.
        var __target = __HookSlots[191];
        if (__target != null)
        {
            __target(c, m);
            return;
        }

        __20tMenuItemSlidingMenuUissssb_Orig(c, m);
    }


    /// <summary>
    /// Takes the object in A0, A2 and A3, and three more arguments on the caller's stack. A1 is
    /// never touched here, so it reaches __9tMenuItemUi unchanged along with A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __20tMenuItemSlidingMenuUissssb_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
var old_sp = c.SP;
// The 48-byte frame shifts the caller's stack arguments: old SP+16, +20 and +24 are read below as
// SP+64, +68 and +72.
c.SP = c.SP - 48;
if (Pgxp.CpuTracking) PgxpCpu.Addi(RecompOne.Runtime.Register.Sp, RecompOne.Runtime.Register.Sp, unchecked((short)-48), c.SP, old_sp);
mem.WriteU32(c.SP + 20, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.S1, c.SP + 20, c.S1);
c.S1 = mem.ReadU32(c.SP + 64);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.S1, c.SP + 64, c.S1);
mem.WriteU32(c.SP + 24, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.S2, c.SP + 24, c.S2);
c.S2 = mem.ReadU32(c.SP + 68);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.S2, c.SP + 68, c.S2);
mem.WriteU32(c.SP + 16, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.S0, c.SP + 16, c.S0);
// S0 keeps the object pointer across the base constructor call, because A0 may not survive that
// call. S4 and S5 hold A2 and A3 for the same reason.
c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(RecompOne.Runtime.Register.S0, RecompOne.Runtime.Register.A0, c.S0);
mem.WriteU32(c.SP + 32, c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.S4, c.SP + 32, c.S4);
c.S4 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(RecompOne.Runtime.Register.S4, RecompOne.Runtime.Register.A2, c.S4);
mem.WriteU32(c.SP + 36, c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.S5, c.SP + 36, c.S5);
mem.WriteU32(c.SP + 28, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.S3, c.SP + 28, c.S3);
c.S3 = mem.ReadU32(c.SP + 72);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.S3, c.SP + 72, c.S3);
mem.WriteU32(c.SP + 40, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.Ra, c.SP + 40, c.RA);
c.S5 = c.A3;
if (Pgxp.CpuTracking) PgxpCpu.Move(RecompOne.Runtime.Register.S5, RecompOne.Runtime.Register.A3, c.S5);
// RA gets a fixed value before the call. The saved RA is reloaded from SP+40 before returning, so
// this constant does not leak to the caller.
c.RA = 2147603196;
if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.Ra, c.RA);
__9tMenuItemUi(c, m);
// The word at +0 is read only after the base constructor has run, so whatever the base stored
// there is kept and just gets bit 128 added.
c.V1 = mem.ReadU32(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.V1, c.S0, c.V1);
c.V0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(RecompOne.Runtime.Register.V0, RecompOne.Runtime.Register.S0, c.V0);
mem.WriteU32(c.V0 + 28, (uint)0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0u, c.V0 + 28, (uint)0);
mem.WriteU32(c.V0 + 32, (uint)0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0u, c.V0 + 32, (uint)0);
// Only the low 16 bits of A2 and A3 are kept, as halfwords at +36 and +38. TransitionOn later
// derives its +42 value from the +38 halfword.
mem.WriteU16(c.V0 + 36, (ushort)c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sh(RecompOne.Runtime.Register.S4, c.V0 + 36, c.S4);
mem.WriteU16(c.V0 + 38, (ushort)c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sh(RecompOne.Runtime.Register.S5, c.V0 + 38, c.S5);
mem.WriteU16(c.V0 + 8, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0u, c.V0 + 8, (uint)0);
var old_V1 = c.V1;
c.V1 = c.V1 | (uint)((ushort)128);
if (Pgxp.CpuTracking) PgxpCpu.Ori(RecompOne.Runtime.Register.V1, RecompOne.Runtime.Register.V1, unchecked((ushort)128), c.V1, old_V1);
mem.WriteU32(c.V0, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.V1, c.V0, c.V1);
// 0x80010000 plus 3648 gives 0x80010E40, the same address the destructor writes at +24.
c.V1 = 2147549184;
if (Pgxp.CpuTracking) PgxpCpu.Lui(RecompOne.Runtime.Register.V1, c.V1);
c.A0 = mem.ReadU32(c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.A0, c.V0, c.A0);
var old_V11 = c.V1;
c.V1 = c.V1 + (uint)(short)3648;
if (Pgxp.CpuTracking) PgxpCpu.Addi(RecompOne.Runtime.Register.V1, RecompOne.Runtime.Register.V1, unchecked((short)3648), c.V1, old_V11);
mem.WriteU32(c.V0 + 24, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.V1, c.V0 + 24, c.V1);
// The stack arguments are stored truncated to halfwords at +60 and +62, while the seventh argument
// keeps all 32 bits at +64.
mem.WriteU16(c.V0 + 60, (ushort)c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sh(RecompOne.Runtime.Register.S1, c.V0 + 60, c.S1);
mem.WriteU16(c.V0 + 62, (ushort)c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sh(RecompOne.Runtime.Register.S2, c.V0 + 62, c.S2);
mem.WriteU32(c.V0 + 64, c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.S3, c.V0 + 64, c.S3);
// A0 was reloaded from +0, which already has bit 128 set, so this OR and store write back the same
// word.
var old_A0 = c.A0;
c.A0 = c.A0 | (uint)((ushort)128);
if (Pgxp.CpuTracking) PgxpCpu.Ori(RecompOne.Runtime.Register.A0, RecompOne.Runtime.Register.A0, unchecked((ushort)128), c.A0, old_A0);
mem.WriteU32(c.V0, c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.A0, c.V0, c.A0);
// The saved registers are restored from the frame in reverse, so the caller sees S0–S5, RA and SP
// as they were on entry.
c.RA = mem.ReadU32(c.SP + 40);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.Ra, c.SP + 40, c.RA);
c.S5 = mem.ReadU32(c.SP + 36);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.S5, c.SP + 36, c.S5);
c.S4 = mem.ReadU32(c.SP + 32);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.S4, c.SP + 32, c.S4);
c.S3 = mem.ReadU32(c.SP + 28);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.S3, c.SP + 28, c.S3);
c.S2 = mem.ReadU32(c.SP + 24);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.S2, c.SP + 24, c.S2);
c.S1 = mem.ReadU32(c.SP + 20);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.S1, c.SP + 20, c.S1);
c.S0 = mem.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.S0, c.SP + 16, c.S0);
var old_SP1 = c.SP;
c.SP = c.SP + 48;
if (Pgxp.CpuTracking) PgxpCpu.Addi(RecompOne.Runtime.Register.Sp, RecompOne.Runtime.Register.Sp, unchecked((short)48), c.SP, old_SP1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(192)]
    public static void ___20tMenuItemSlidingMenu(CpuContext c, IMemory m)
    {
        // Slot 192 works the same way: a non-null delegate replaces the destructor body.
        var __target = __HookSlots[192];
        if (__target != null)
        {
            __target(c, m);
            return;
        }

        ___20tMenuItemSlidingMenu_Orig(c, m);
    }


    /// <summary>
    /// Stores 0x80010E40 at +24 and then runs the base ___9tMenuItem with A0 unchanged. Only RA
    /// needs saving, in a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___20tMenuItemSlidingMenu_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
var old_sp = c.SP;
c.SP = c.SP - 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(RecompOne.Runtime.Register.Sp, RecompOne.Runtime.Register.Sp, unchecked((short)-24), c.SP, old_sp);
c.V0 = 2147549184;
if (Pgxp.CpuTracking) PgxpCpu.Lui(RecompOne.Runtime.Register.V0, c.V0);
var old_V0 = c.V0;
c.V0 = c.V0 + (uint)(short)3648;
if (Pgxp.CpuTracking) PgxpCpu.Addi(RecompOne.Runtime.Register.V0, RecompOne.Runtime.Register.V0, unchecked((short)3648), c.V0, old_V0);
mem.WriteU32(c.SP + 16, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.Ra, c.SP + 16, c.RA);
// The +24 field is written before the base call, so it already holds 0x80010E40 while
// ___9tMenuItem runs.
mem.WriteU32(c.A0 + 24, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.V0, c.A0 + 24, c.V0);
c.RA = 2147603328;
if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.Ra, c.RA);
___9tMenuItem(c, m);
c.RA = mem.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.Ra, c.SP + 16, c.RA);
var old_SP1 = c.SP;
c.SP = c.SP + 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(RecompOne.Runtime.Register.Sp, RecompOne.Runtime.Register.Sp, unchecked((short)24), c.SP, old_SP1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(193)]
    public static void TransitionOff__20tMenuItemSlidingMenu(CpuContext c, IMemory m)
    {
        // Slot 193 works the same way: a non-null delegate replaces TransitionOff.
        var __target = __HookSlots[193];
        if (__target != null)
        {
            __target(c, m);
            return;
        }

        TransitionOff__20tMenuItemSlidingMenu_Orig(c, m);
    }


    /// <summary>
    /// Starts the slide-out. If the word at +28 is zero, it only sets +52 to 1 and leaves the step
    /// at +46 as 0. Otherwise it also sets +48 to 1, the step to +30 and the position at +44 to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TransitionOff__20tMenuItemSlidingMenu_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
c.V0 = mem.ReadU32(c.A0 + 28);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.V0, c.A0 + 28, c.V0);
c.V1 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.V1, c.V1);
// +46 is cleared before the branch, so the zero-+28 path ends with no step at all.
mem.WriteU16(c.A0 + 46, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0u, c.A0 + 46, (uint)0);
if ((int)c.V0 == 0)
{
mem.WriteU32(c.A0 + 52, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.V1, c.A0 + 52, c.V1);
}
else
{
mem.WriteU32(c.A0 + 52, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.V1, c.A0 + 52, c.V1);
// With a positive step, TransitionIsFinished counts the slide as finished once the +44 halfword
// reaches 128. For example, a step of 30 starting from 0 would pass 128 after five steps of 30.
c.V0 = 30;
if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.V0, c.V0);
mem.WriteU32(c.A0 + 48, c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.V1, c.A0 + 48, c.V1);
mem.WriteU16(c.A0 + 46, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(RecompOne.Runtime.Register.V0, c.A0 + 46, c.V0);
mem.WriteU16(c.A0 + 44, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0u, c.A0 + 44, (uint)0);
}
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(194)]
    public static void TransitionOn__20tMenuItemSlidingMenu(CpuContext c, IMemory m)
    {
        // Slot 194 works the same way: a non-null delegate replaces TransitionOn.
        var __target = __HookSlots[194];
        if (__target != null)
        {
            __target(c, m);
            return;
        }

        TransitionOn__20tMenuItemSlidingMenu_Orig(c, m);
    }


    /// <summary>
    /// Starts the slide-in. The step at +46 is set to -30, the position at +44 to 128, +48 to 1,
    /// and +40 and +52 to 0. +42 is set to 1.5 times the +38 halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TransitionOn__20tMenuItemSlidingMenu_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
// ReadU16 zero-extends the halfword. The shift pair below brings back its sign for the halving.
c.V1 = mem.ReadU16(c.A0 + 38);
if (Pgxp.CpuTracking) PgxpCpu.Lh(RecompOne.Runtime.Register.V1, c.A0 + 38, c.V1);
// 4294967266 is -30 as a uint. Stored as the halfword 0xFFE2, it is read back as -30 by the signed
// loads in TransitionIsFinished.
c.V0 = 4294967266;
if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.V0, c.V0);
mem.WriteU16(c.A0 + 46, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(RecompOne.Runtime.Register.V0, c.A0 + 46, c.V0);
c.V0 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.V0, c.V0);
mem.WriteU32(c.A0 + 48, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.V0, c.A0 + 48, c.V0);
c.V0 = 128;
if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.V0, c.V0);
mem.WriteU16(c.A0 + 40, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0u, c.A0 + 40, (uint)0);
mem.WriteU32(c.A0 + 52, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)((ushort)0), c.A0 + 52, (uint)0);
// The position starts at 128 with a negative step. TransitionIsFinished treats the slide as
// finished once +44 drops to 0 or below.
mem.WriteU16(c.A0 + 44, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(RecompOne.Runtime.Register.V0, c.A0 + 44, c.V0);
var old_V1 = c.V1;
// Shifting left by 16 and then arithmetically right by 17 halves the signed 16-bit value, rounding
// toward negative infinity. For example, if +38 holds 100, V0 becomes 50 and 150 is stored at +42.
c.V0 = c.V1 << 16;
if (Pgxp.CpuTracking) PgxpCpu.Sll(RecompOne.Runtime.Register.V0, RecompOne.Runtime.Register.V1, 16, c.V0, old_V1);
var old_V01 = c.V0;
c.V0 = (uint)((int)c.V0 >> 17);
if (Pgxp.CpuTracking) PgxpCpu.Sra(RecompOne.Runtime.Register.V0, RecompOne.Runtime.Register.V0, 17, c.V0, old_V01);
var old_V12 = c.V1;
var old_V02 = c.V0;
c.V1 = old_V12 + old_V02;
if (Pgxp.CpuTracking) PgxpCpu.Add(RecompOne.Runtime.Register.V1, RecompOne.Runtime.Register.V1, RecompOne.Runtime.Register.V0, c.V1, old_V12, old_V02);
mem.WriteU16(c.A0 + 42, (ushort)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sh(RecompOne.Runtime.Register.V1, c.A0 + 42, c.V1);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(195)]
    public static void TransitionIsFinished__20tMenuItemSlidingMenu(CpuContext c, IMemory m)
    {
        // Slot 195 works the same way: a non-null delegate replaces TransitionIsFinished.
        var __target = __HookSlots[195];
        if (__target != null)
        {
            __target(c, m);
            return;
        }

        TransitionIsFinished__20tMenuItemSlidingMenu_Orig(c, m);
    }


    /// <summary>
    /// Leaves 1 in V0 when the slide has settled and 0 while it is still moving, recording the
    /// answer in +48 along the way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TransitionIsFinished__20tMenuItemSlidingMenu_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        bool settled;
// The word at +32 is checked only if +28 is nonzero. If either is zero, the slide counts as
// settled at once and the step at +46 is cleared.
c.V0 = mem.ReadU32(c.A0 + 28);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.V0, c.A0 + 28, c.V0);
if ((int)c.V0 != 0)
{
c.V0 = mem.ReadU32(c.A0 + 32);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.V0, c.A0 + 32, c.V0);
}
if ((int)c.V0 == 0)
{
mem.WriteU16(c.A0 + 46, 0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(0u, c.A0 + 46, (uint)0);
settled = true;
}
else
{
// The step at +46 is read as a signed halfword. A zero step means settled, and its sign picks
// which end of the +44 position is the target.
c.V0 = (uint)(short)mem.ReadU16(c.A0 + 46);
if (Pgxp.CpuTracking) PgxpCpu.Lh(RecompOne.Runtime.Register.V0, c.A0 + 46, c.V0);
settled = c.V0 == 0;
// For a negative step, the slide is settled once +44 is 0 or less. Otherwise V0 is reloaded with
// the negative step, so the branch below only sets V0 to 1.
if (!settled && (int)c.V0 < 0)
{
c.V0 = (uint)(short)mem.ReadU16(c.A0 + 44);
if (Pgxp.CpuTracking) PgxpCpu.Lh(RecompOne.Runtime.Register.V0, c.A0 + 44, c.V0);
if ((int)c.V0 <= 0)
{
settled = true;
}
else
{
c.V0 = (uint)(short)mem.ReadU16(c.A0 + 46);
if (Pgxp.CpuTracking) PgxpCpu.Lh(RecompOne.Runtime.Register.V0, c.A0 + 46, c.V0);
}
}
if (!settled)
{
                if ((int)c.V0 <= 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.V0, c.V0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.V0, c.V0);
                    // For a positive step, SLTI leaves 0 when +44 is 128 or more, which marks the
                    // slide as settled. For example, +44 at 150 settles, while +44 at 90 keeps V0
                    // at 1.
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 44);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(RecompOne.Runtime.Register.V0, c.A0 + 44, c.V0);
                    var old_V0 = c.V0;
                    c.V0 = ((int)c.V0 < (int)128) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(RecompOne.Runtime.Register.V0, RecompOne.Runtime.Register.V0, unchecked((short)128), c.V0, old_V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.V0, c.V0);
                        settled = true;
                    }
                    else
                    {
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(RecompOne.Runtime.Register.V0, c.V0);
    }
}
}
// An unfinished slide stores V0, which is always 1 here, into +48.
if (!settled)
{
mem.WriteU32(c.A0 + 48, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(RecompOne.Runtime.Register.V0, c.A0 + 48, c.V0);
}
}
if (settled)
{
// On the settled path, pending interrupts are polled and then +48 is cleared.
Interrupts.Poll(c, m);
mem.WriteU32(c.A0 + 48, (uint)0);
if (Pgxp.CpuTracking) PgxpCpu.Sw((uint)0, c.A0 + 48, (uint)0);
}
// The result is +48 XOR 1. A cleared +48 (settled) returns 1, and a +48 of 1 (still moving)
// returns 0.
c.V0 = mem.ReadU32(c.A0 + 48);
if (Pgxp.CpuTracking) PgxpCpu.Lw(RecompOne.Runtime.Register.V0, c.A0 + 48, c.V0);
var old_V01 = c.V0;
c.V0 = c.V0 ^ 1;
if (Pgxp.CpuTracking) PgxpCpu.Ori(RecompOne.Runtime.Register.V0, RecompOne.Runtime.Register.V0, unchecked((ushort)1), c.V0, old_V01);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(196)]
    public static void UpdateTransition__20tMenuItemSlidingMenub(CpuContext c, IMemory m)
    {
        // Slot 196 works the same way: a non-null delegate replaces UpdateTransition, and its own
        // _Orig body runs otherwise.
        var __target = __HookSlots[196];
        if (__target != null)
        {
            __target(c, m);
            return;
        }

        UpdateTransition__20tMenuItemSlidingMenub_Orig(c, m);
    }
}
