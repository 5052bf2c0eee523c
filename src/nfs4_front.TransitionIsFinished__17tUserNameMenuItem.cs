/*
 * Holds three menu-item routines that run over emulated CPU registers and memory. Each public
 * entry point first checks its numbered hook slot and runs a registered replacement instead of the
 * built-in _Orig body when one is present. The transition check reads two signed halfwords of the
 * item, at offsets 130 and 132, writes a 0-or-1 flag at offset 136 and returns the inverse of that
 * flag in V0. The transition update adds the halfword at 132 to the one at 130, clamps the sum to
 * 0..128 and stores it back at 130. It then calls a routine found through the item's pointer at
 * offset 24 and finishes with the base menu-item update. Each register change is mirrored to the
 * Pgxp tracker only while CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using PSMemory = RecompOne.Runtime.Memory.PSMemory;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// When slot 245 holds a hook, it replaces the built-in check and alone decides the result in
    /// V0; otherwise the _Orig body runs.
    /// </summary>
    [RecompOne.Runtime.Modding.HookSlot(245)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionIsFinished__17tUserNameMenuItem(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[245];
        if (__hook != null) {
            __hook(c, m);
            return;
        }
        TransitionIsFinished__17tUserNameMenuItem_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionIsFinished__17tUserNameMenuItem_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        bool __skipCheck = false;
        bool __store = false;
        // Offset 132 is read sign-extended and its sign picks the branch; both branches clear the
        // flag at 136 first, so it ends as either 0 or a stored 1.
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 132u);
        if (Pgxp.CpuTracking) Lh(2, c.A0 + 132u, c.V0);
        if ((int)c.V0 >= 0)
        {
            m.WriteU32(c.A0 + 136u, 0u);
            if (Pgxp.CpuTracking) Sw(0, c.A0 + 136u, 0u);
        }
        else
        {
            m.WriteU32(c.A0 + 136u, 0u);
            if (Pgxp.CpuTracking) Sw(0, c.A0 + 136u, 0u);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 130u);
            if (Pgxp.CpuTracking) Lh(2, c.A0 + 130u, c.V0);
            // With a negative value at 132, a positive halfword at 130 sets the flag at once: for
            // example 132 = -4 and 130 = 10 store 1 and return 0.
            __skipCheck = (int)c.V0 > 0;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) Const(2, c.V0);
        }
        if (__skipCheck)
        {
            __store = true;
        }
        else
        {
            // Reached when 132 is zero or positive, or negative with 130 not positive; only a
            // positive 132 can still set the flag, so the other cases return 1.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 132u);
            if (Pgxp.CpuTracking) Lh(2, c.A0 + 132u, c.V0);
            if ((int)c.V0 > 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 130u);
                if (Pgxp.CpuTracking) Lh(2, c.A0 + 130u, c.V0);
                {
                    uint __slti_s = c.V0;
                    // A positive 132 with 130 below 128 sets the flag; at 128 or above, the
                    // halfword at 0x80050000 + 6624 decides instead.
                    c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
                    if (Pgxp.CpuTracking) Slti(2, 2, unchecked((short)128), c.V0, __slti_s);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    __store = true;
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) Const(2, c.V0);
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) Lui(2, c.V0);
                    // This read is not sign-extended, so any nonzero bit pattern sets the flag.
                    c.V0 = mem.ReadU16(c.V0 + 6624u);
                    if (Pgxp.CpuTracking) Lh(2, c.V0 + 6624u, c.V0);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) Const(2, c.V0);
                        __store = true;
                    }
                }
            }
        }
        if (__store)
        {
            m.WriteU32(c.A0 + 136u, c.V0);
            if (Pgxp.CpuTracking) Sw(2, c.A0 + 136u, c.V0);
        }
        // Reading the flag back and XORing it with 1 returns 1 when nothing was stored and 0 when
        // a 1 was stored.
        c.V0 = m.ReadU32(c.A0 + 136u);
        if (Pgxp.CpuTracking) Lw(2, c.A0 + 136u, c.V0);
        {
            uint __ori_s = c.V0;
            c.V0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) Ori(2, 2, unchecked((ushort)1), c.V0, __ori_s);
        }
    }

    /// <summary>
    /// When slot 246 holds a hook, it replaces the whole update; otherwise the _Orig body runs.
    /// </summary>
    [RecompOne.Runtime.Modding.HookSlot(246)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void UpdateTransition__17tUserNameMenuItemb(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[246];
        if (__hook != null) {
            __hook(c, m);
            return;
        }
        UpdateTransition__17tUserNameMenuItemb_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void UpdateTransition__17tUserNameMenuItemb_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        {
            uint __addiu_s = c.SP;
            // Allocates a 32-byte frame and saves S0, S1 and RA, which the two nested calls would
            // otherwise overwrite; they are restored before the frame is released.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)(-32)), c.SP, __addiu_s);
        }
        m.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) Move(16, 4, c.S0);
        m.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) Sw(31, c.SP + 24u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) Sw(17, c.SP + 20u, c.S1);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 130u);
        if (Pgxp.CpuTracking) Lh(2, c.S0 + 130u, c.V0);
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 132u);
        if (Pgxp.CpuTracking) Lh(3, c.S0 + 132u, c.V1);
        {
            uint __addu_s = c.V0;
            uint __addu_t = c.V1;
            // The sum of the halfwords at 130 and 132 is clamped to 0..128 before being stored
            // into 130: for example 120 + 16 = 136 becomes 128, and 5 + (-8) = -3 becomes 0.
            c.V1 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) Add(3, 2, 3, c.V1, __addu_s, __addu_t);
        }
        uint __addu_s1 = c.V1;
        c.V0 = ((int)c.V1 < 129) ? 1u : 0u;
        if (Pgxp.CpuTracking) Slti(2, 3, unchecked((short)129), c.V0, __addu_s1);
        if (c.V0 != 0u)
        {
            // S1 keeps the caller's A1 across the indirect call so it can be passed on to the base
            // update.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) Move(17, 5, c.S1);
        }
        else
        {
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) Move(17, 5, c.S1);
            c.V1 = 128u;
            if (Pgxp.CpuTracking) Const(3, c.V1);
        }
        if ((int)c.V1 < 0)
        {
            c.V1 = 0u;
            if (Pgxp.CpuTracking) Move(3, 0, c.V1);
        }
        // The word at offset 24 points to a table; the halfword at 72 of that table is added to
        // the item address to form A0, and the word at 76 is the routine address sent through the
        // dispatcher.
        c.V0 = m.ReadU32(c.S0 + 24u);
        if (Pgxp.CpuTracking) Lw(2, c.S0 + 24u, c.V0);
        m.WriteU16(c.S0 + 130u, (ushort)c.V1);
        if (Pgxp.CpuTracking) Sh(3, c.S0 + 130u, c.V1);
        c.A0 = (uint)(short)mem.ReadU16(c.V0 + 72u);
        if (Pgxp.CpuTracking) Lh(4, c.V0 + 72u, c.A0);
        c.V0 = m.ReadU32(c.V0 + 76u);
        if (Pgxp.CpuTracking) Lw(2, c.V0 + 76u, c.V0);
        {
            uint __addu_s = c.S0;
            uint __addu_t = c.A0;
            c.A0 = c.S0 + c.A0;
            if (Pgxp.CpuTracking) Add(4, 16, 4, c.A0, __addu_s, __addu_t);
        }
        // RA is set to the return address the emulated code expects before each call.
        c.RA = 2147617244u;
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) Move(4, 16, c.A0);
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) Move(5, 17, c.A1);
        c.RA = 2147617256u;
        if (Pgxp.CpuTracking) Const(31, c.RA);
        // The base menu-item update runs after the clamp and the table call, receiving the
        // original item and A1.
        UpdateTransition__9tMenuItemb(c, m);
        c.RA = m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) Lw(31, c.SP + 24u, c.RA);
        c.S1 = m.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = m.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) Lw(16, c.SP + 16u, c.S0);
        {
            uint __addiu_s = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) Addi(29, 29, unchecked((short)32), c.SP, __addiu_s);
        }
    }

    /// <summary>
    /// When slot 247 holds a hook, it takes over the draw entirely; otherwise the _Orig body runs.
    /// </summary>
    [RecompOne.Runtime.Modding.HookSlot(247)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Draw__19tMemoryCardMenuItemb(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[247];
        if (__hook != null) {
            __hook(c, m);
            return;
        }
        Draw__19tMemoryCardMenuItemb_Orig(c, m);
    }
}
