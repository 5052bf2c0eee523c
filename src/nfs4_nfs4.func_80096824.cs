/*
 * Recompiled MIPS routines run against an emulated CPU context and memory, each public entry
 * either running a hook installed in its slot in __HookSlots or falling through to its _Orig body.
 * Most _Orig bodies here are empty, so those entries do nothing unless hooked. Promote relinks a
 * speaker record so it follows the record returned by Dispatch__6Speech in a chain linked through
 * offset 72. Speech_Server makes an indirect call through a table reached from that same record.
 * SetDelayedStatus stores two arguments into a record reached through a global pointer. When
 * Pgxp.CpuTracking is on, every register and memory step is mirrored to PgxpCpu, using MIPS
 * register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Bios;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Hook entry for slot 808: a non-null slot replaces the original body entirely, and only an
    /// empty slot runs func_80096824_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(808)]
    public static void func_80096824(CpuContext c, IMemory m)
    {
        // The slot is read on every call, so a hook installed or cleared at runtime applies from
        // the next call onward.
        var s = __HookSlots[808];
        if (s != null) { s(c, m); return; }
        func_80096824_Orig(c, m);
    }

    /// <summary>
    /// Empty body, so an unhooked call changes neither registers nor memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80096824_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(809)]
    public static void func_8009682C(CpuContext c, IMemory m)
    {
        var s = __HookSlots[809];
        if (s != null) { s(c, m); return; }
        func_8009682C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009682C_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(810)]
    public static void func_80096834(CpuContext c, IMemory m)
    {
        var s = __HookSlots[810];
        if (s != null) { s(c, m); return; }
        func_80096834_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80096834_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(811)]
    public static void func_8009683C(CpuContext c, IMemory m)
    {
        var s = __HookSlots[811];
        if (s != null) { s(c, m); return; }
        func_8009683C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009683C_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(812)]
    public static void func_80096844(CpuContext c, IMemory m)
    {
        var s = __HookSlots[812];
        if (s != null) { s(c, m); return; }
        func_80096844_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80096844_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(813)]
    public static void func_8009684C(CpuContext c, IMemory m)
    {
        var s = __HookSlots[813];
        if (s != null) { s(c, m); return; }
        func_8009684C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009684C_Orig(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Same hook-or-original pattern as the entries above, through slot 814.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(814)]
    public static void func_80096854(CpuContext c, IMemory m)
    {
        var s = __HookSlots[814];
        if (s != null) { s(c, m); return; }
        func_80096854_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80096854_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(815)]
    public static void func_8009685C(CpuContext c, IMemory m)
    {
        var s = __HookSlots[815];
        if (s != null) { s(c, m); return; }
        func_8009685C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009685C_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(816)]
    public static void func_80096864(CpuContext c, IMemory m)
    {
        var s = __HookSlots[816];
        if (s != null) { s(c, m); return; }
        func_80096864_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80096864_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(817)]
    public static void func_8009686C(CpuContext c, IMemory m)
    {
        var s = __HookSlots[817];
        if (s != null) { s(c, m); return; }
        func_8009686C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009686C_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(818)]
    public static void func_80096874(CpuContext c, IMemory m)
    {
        var s = __HookSlots[818];
        if (s != null) { s(c, m); return; }
        func_80096874_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80096874_Orig(CpuContext c, IMemory m)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(819)]
    public static void Promote__Q26Speech7Speaker(CpuContext c, IMemory m)
    {
        var s = __HookSlots[819];
        if (s != null) { s(c, m); return; }
        Promote__Q26Speech7Speaker_Orig(c, m);
    }

    /// <summary>
    /// Walks the chain from the Dispatch__6Speech result to the node whose link points at the
    /// speaker in A0, unlinks the speaker there, and reinserts it directly after the result of a
    /// fresh Dispatch__6Speech call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Promote__Q26Speech7Speaker_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        var __sp = c.SP;
        // Opens a 24-byte frame, with S0 saved at SP+16 and RA at SP+20; both are restored before
        // the frame is released, so callers see them unchanged.
        c.SP = c.SP - 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __sp);
        ram.WriteU32((c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
        ram.WriteU32((c.SP + 20), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20U, c.RA);
        // The speaker is kept in S0 because A0 is overwritten with the chain head and later with
        // each visited node.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is loaded with a return address before the call, as a MIPS jump-and-link would do.
        c.RA = 2148100240U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatch__6Speech(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        while (true)
        {
            // Pending interrupts get serviced on every pass, so a long chain cannot starve them.
            Interrupts.Poll(c, m);
            // V1 is the link word at offset 72 of the current node.
            c.V1 = ram.ReadU32((c.A0 + 72U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 72U, c.V1);
            // A null link sets V0 to 0, which ends the walk at the last node.
            if (c.V1 == 0U)
            {
                c.V0 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                var __lhs = c.V1;
                var __rhs = c.S0;
                // XOR followed by an unsigned 0 < x test gives 1 exactly when V1 differs from S0.
                // For example, V1 == S0 gives 0 and stops the walk, so A0 is left on the node that
                // points at the speaker.
                c.V0 = __lhs ^ __rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 16, (c.V0), __lhs, __rhs);
                var __lhs1 = 0U;
                var __rhs1 = c.V0;
                c.V0 = __lhs1 < __rhs1 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, (c.V0), __lhs1, __rhs1);
            }
            // If the speaker is not in the chain, the walk stops at the last node, and the steps
            // below then overwrite that node's link with the speaker's link.
            if (c.V0 == 0U) break;
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        }
        // Splices the speaker out by copying its link into its predecessor's link.
        c.V0 = ram.ReadU32((c.S0 + 72U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 72U, c.V0);
        ram.WriteU32((c.A0 + 72U), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 72U, c.V0);
        c.RA = 2148100296U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatch__6Speech(c, m);
        // The speaker takes over the head's current successor; that link has to be read before the
        // head's link is overwritten below.
        c.V0 = ram.ReadU32((c.V0 + 72U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72U, c.V0);
        ram.WriteU32((c.S0 + 72U), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 72U, c.V0);
        c.RA = 2148100308U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatch__6Speech(c, m);
        // The head now points at the speaker, which completes the move. V0 still holds the head
        // when the routine returns.
        ram.WriteU32((c.V0 + 72U), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 72U, c.S0);
        c.RA = ram.ReadU32((c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20U, c.RA);
        c.S0 = ram.ReadU32((c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
        {
            var __sp1 = c.SP;
            c.SP = c.SP + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp1);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(820)]
    public static void Speech_Server__Fv(CpuContext c, IMemory m)
    {
        var s = __HookSlots[820];
        if (s != null) { s(c, m); return; }
        Speech_Server__Fv_Orig(c, m);
    }

    /// <summary>
    /// Fetches a pointer from offset 76 of the Dispatch__6Speech result, then makes an indirect
    /// call with A0 set to that result plus a signed offset from the table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Speech_Server__Fv_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        var __sp = c.SP;
        c.SP = c.SP - 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __sp);
        ram.WriteU32((c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
        c.RA = 2148100344U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatch__6Speech(c, m);
        c.V1 = ram.ReadU32((c.V0 + 76U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 76U, c.V1);
        // The halfword at offset 16 is sign-extended, so 0xFFF8 becomes -8 and A0 ends up 8 bytes
        // below the record address.
        c.A0 = unchecked((uint)(short)ram.ReadU16((c.V1 + 16U)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 16U, c.A0);
        // The word at offset 20 is the target address, passed to Dispatcher.Call instead of a
        // direct method call.
        c.V1 = ram.ReadU32((c.V1 + 20U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 20U, c.V1);
        {
            var __lhs = c.V0;
            var __rhs = c.A0;
            // For example, a record at 0x1000 with an offset of 4 gives A0 = 0x1004.
            c.A0 = __lhs + __rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, (c.A0), __lhs, __rhs);
        }
        c.RA = 2148100372U;
        // RA is set first so the called code finds a valid return address. Only RA is restored
        // afterwards, so V0 and the other registers keep whatever the called code left in them.
        Dispatcher.Call(c, m, c.V1);
        c.RA = ram.ReadU32((c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16U, c.RA);
        {
            var __sp1 = c.SP;
            c.SP = c.SP + 24U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp1);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(821)]
    public static void SetDelayedStatus__6SpeechPQ26Speech7Speakeri(CpuContext c, IMemory m)
    {
        var s = __HookSlots[821];
        if (s != null) { s(c, m); return; }
        SetDelayedStatus__6SpeechPQ26Speech7Speakeri_Orig(c, m);
    }

    /// <summary>
    /// A leaf routine with no stack frame. It reads a pointer from GP+2108, follows the word at
    /// +928 of that pointer to a record, and stores A1 at offset 84 and A2 at offset 80 of it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDelayedStatus__6SpeechPQ26Speech7Speakeri_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        c.V0 = ram.ReadU32((c.GP + 2108U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108U, c.V0);
        c.V1 = ram.ReadU32((c.V0 + 928U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 928U, c.V1);
        ram.WriteU32((c.V1 + 84U), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V1 + 84U, c.A1);
        // The +928 word is read a second time after the first store, so if that store changed the
        // word, the A2 write follows the new value.
        c.V0 = ram.ReadU32((c.V0 + 928U));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 928U, c.V0);
        ram.WriteU32((c.V0 + 80U), c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 + 80U, c.A2);
    }

    /// <summary>
    /// Hook entry for slot 822; an empty slot runs Activate__Q26Speech15DispatchSpeakeri_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(822)]
    public static void Activate__Q26Speech15DispatchSpeakeri(CpuContext c, IMemory m)
    {
        var s = __HookSlots[822];
        if (s != null) { s(c, m); return; }
        Activate__Q26Speech15DispatchSpeakeri_Orig(c, m);
    }
}
