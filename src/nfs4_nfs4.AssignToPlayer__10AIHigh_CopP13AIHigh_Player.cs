/*
 * Runs two AI cop routines against emulated CPU registers and memory, each behind a numbered hook
 * slot that either hands control to a registered replacement or falls through to the matching
 * _Orig body. The _Orig bodies take their arguments from A0 and A1 and keep them in saved
 * registers. They spill those registers into a 32-byte stack frame and reload them before
 * releasing it. AssignToPlayer__10AIHigh_CopP13AIHigh_Player replaces the word at object offset
 * 88, passing the old value to RemoveChaser and the new one to AddChaser, while
 * GetCheckChasePosition__10AIHigh_CopP8coorddef refreshes offset 96 and copies a 12-byte table
 * entry to a caller buffer. When CpuTracking is on, each register or memory step is mirrored to
 * Pgxp.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// A non-null entry in __HookSlots runs in place of the body and returns at once, so the _Orig
    /// method runs only when no hook is set; a hook that still wants the default behaviour has to
    /// call AssignToPlayer__10AIHigh_CopP13AIHigh_Player_Orig itself.
    /// </summary>
    [HookSlot(200)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AssignToPlayer__10AIHigh_CopP13AIHigh_Player(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[200]; if (slot != null) { slot(c, m); return; } AssignToPlayer__10AIHigh_CopP13AIHigh_Player_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AssignToPlayer__10AIHigh_CopP13AIHigh_Player_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        var ps = (PSMemory)m;
        uint prevValue = c.SP;
        // Opens a 32-byte frame with S0 at SP+16, S1 at SP+20 and RA at SP+24; the reloads at the
        // end use the same offsets, so both places must change together.
        c.SP = c.SP - 32;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, prevValue);
        ps.WriteU32(c.SP + 16, (c.S0));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, c.SP + 16, (c.S0));
        // S0 keeps the object pointer for the whole body because A0 is reused for call arguments.
        c.S0 = (c.A0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 4, (c.S0));
        ps.WriteU32(c.SP + 24, (c.RA));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 24, (c.RA));
        ps.WriteU32(c.SP + 20, (c.S1));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, c.SP + 20, (c.S1));
        // Zero at offset 88 means there is no old value, so RemoveChaser is skipped.
        c.A0 = ps.ReadU32((c.S0 + 88));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.S0 + 88, (c.A0));
        if (c.A0 == 0)  // beq a0, zero
        {
            // Both branches copy the second argument into S1 first, because A1 is overwritten
            // below by the word at offset 28.
            c.S1 = (c.A1);  // move s1, a1
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 5, (c.S1));
        }
        else
        {
        c.S1 = (c.A1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 5, (c.S1));
        // RemoveChaser gets the old word at offset 88 in A0, the word at offset 28 in A1, the word
        // at offset 24 in A3, and in A2 the word at offset 596 of the object that offset 0 points
        // to.
        c.A1 = ps.ReadU32((c.S0 + 28));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(5, c.S0 + 28, (c.A1));
        c.V0 = ps.ReadU32((c.S0));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S0, (c.V0));
        c.A3 = ps.ReadU32((c.S0 + 24));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(7, c.S0 + 24, (c.A3));
        c.A2 = ps.ReadU32((c.V0 + 596));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(6, c.V0 + 596, (c.A2));
        // RA is given a fixed value before the call; the caller's own RA stays saved at SP+24 and
        // is restored at the end.
        c.RA = 0x80066044;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, (c.RA));
        RemoveChaser__16AIHigh_BasicPerpii7copType(c, m);
        }
        // Offset 32 is examined only when the new value is zero: a value of 1 is left as it is and
        // any other value is cleared, so 1 stays 1 while 2 becomes 0.
        if (c.S1 != 0)  // bne s1, zero
        {
            c.V0 = 0x1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, (c.V0));
        }
        else
        {
        c.V0 = 0x1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, (c.V0));
        c.V1 = ps.ReadU32((c.S0 + 32));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S0 + 32, (c.V1));
        if (c.V1 != c.V0)  // bne v1, v0
        {
            ps.WriteU32((c.S0 + 32), (0));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, c.S0 + 32, (0));
        }
        }
        // Both branches store the new value at offset 88. The store comes after RemoveChaser has
        // been given the old value and before AddChaser runs.
        if (c.S1 == 0)  // beq s1, zero
        {
            ps.WriteU32((c.S0 + 88), (c.S1));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, c.S0 + 88, (c.S1));
        }
        else
        {
        ps.WriteU32((c.S0 + 88), (c.S1));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, c.S0 + 88, (c.S1));
        // AddChaser receives the same A1, A2 and A3 loads as RemoveChaser, with A0 set to the new
        // nonzero value instead of the old one.
        c.A1 = ps.ReadU32((c.S0 + 28));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(5, c.S0 + 28, (c.A1));
        c.V0 = ps.ReadU32((c.S0));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S0, (c.V0));
        c.A3 = ps.ReadU32((c.S0 + 24));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(7, c.S0 + 24, (c.A3));
        c.A2 = ps.ReadU32((c.V0 + 596));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(6, c.V0 + 596, (c.A2));
        c.A0 = c.S1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, (c.A0));
        c.RA = 0x80066080;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, (c.RA));
        AddChaser__16AIHigh_BasicPerpii7copType(c, m);
        }
        // Reloads RA, S1 and S0 from the frame and frees the 32 bytes, leaving SP as it was on
        // entry.
        c.RA = ps.ReadU32((c.SP + 24));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 24, (c.RA));
        c.S1 = ps.ReadU32((c.SP + 20));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 20, (c.S1));
        c.S0 = ps.ReadU32((c.SP + 16));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 16, (c.S0));
        prevValue = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, prevValue);
    }

    /// <summary>
    /// Slot 201 dispatch works the same way: a registered hook fully replaces
    /// GetCheckChasePosition__10AIHigh_CopP8coorddef_Orig.
    /// </summary>
    [HookSlot(201)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCheckChasePosition__10AIHigh_CopP8coorddef(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[201]; if (slot != null) { slot(c, m); return; } GetCheckChasePosition__10AIHigh_CopP8coorddef_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCheckChasePosition__10AIHigh_CopP8coorddef_Orig(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint prevValue = c.SP;
        // The frame holds S0 at SP+16, S1 at SP+20, S2 at SP+24 and RA at SP+28. S0 keeps the
        // object pointer, and S2 keeps the destination buffer passed in A1.
        c.SP = c.SP - 32;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, prevValue);
        ps.WriteU32(c.SP + 16, (c.S0));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, c.SP + 16, (c.S0));
        c.S0 = (c.A0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(16, 4, (c.S0));
        ps.WriteU32(c.SP + 24, (c.S2));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(18, c.SP + 24, (c.S2));
        c.S2 = (c.A1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(18, 5, (c.S2));
        ps.WriteU32(c.SP + 28, (c.RA));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, c.SP + 28, (c.RA));
        ps.WriteU32(c.SP + 20, (c.S1));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, c.SP + 20, (c.S1));
        // CheckChaserPosition receives the word at offset 88, the word at offset 28, and the word
        // at offset 596 of the object that offset 0 points to.
        c.V0 = ps.ReadU32((c.S0));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S0, (c.V0));
        c.A0 = ps.ReadU32((c.S0 + 88));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, c.S0 + 88, (c.A0));
        c.A1 = ps.ReadU32((c.S0 + 28));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(5, c.S0 + 28, (c.A1));
        c.A2 = ps.ReadU32((c.V0 + 596));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(6, c.V0 + 596, (c.A2));
        // S1 starts at 0 and becomes the result flag returned in V0.
        c.S1 = 0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 0, (c.S1));
        c.RA = 0x800660c8;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, (c.RA));
        CheckChaserPosition__16AIHigh_BasicPerpii(c, m);
        c.V1 = ps.ReadU32((c.S0 + 96));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S0 + 96, (c.V1));
        // The result of CheckChaserPosition is compared with offset 96. For example, a stored 2
        // and a returned 3 set offset 96 to 3 and the flag to 1, while a returned 2 leaves both
        // unchanged and the flag at 0.
        if (c.V0 != c.V1)  // bne v0, v1
        {
            c.S1 = 0x1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(17, (c.S1));
            ps.WriteU32((c.S0 + 96), (c.V0));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, c.S0 + 96, (c.V0));
        }
        // No later step writes V0, so the caller receives 1 when offset 96 changed and 0
        // otherwise.
        c.V0 = c.S1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 17, (c.V0));
        // A2 becomes a fixed table base built from an upper half and a negative 16-bit offset.
        c.A2 = 0x80110000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(6, (c.A2));
        prevValue = c.A2;
        c.A2 = c.A2 - 9400;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(6, 6, unchecked((short)(-9400)), c.A2, prevValue);
        // Offset 96 is reloaded after the possible write, so the lookup uses its updated value.
        c.V1 = ps.ReadU32((c.S0 + 96));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S0 + 96, (c.V1));
        c.A1 = ps.ReadU32((c.S0 + 104));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(5, c.S0 + 104, (c.A1));
        // These shifts and adds give A0 = 12 * (offset 96) + 72 * (offset 104) + base, since
        // 2v+v=3v times 4 is 12v and 8a+a=9a times 8 is 72a; with offset 96 = 2 and offset 104 = 1
        // the entry lies 24 + 72 = 96 bytes past the base.
        uint fossil_lhs = (c.V1);  // sll a0, v1, 1
        c.A0 = c.V1 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 3, 1, c.A0, fossil_lhs);
        uint fossil_lhs_0001 = (c.A0);
        uint fossil_rhs_0001 = (c.V1);
        c.A0 = fossil_lhs_0001 + fossil_rhs_0001;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 3, c.A0, fossil_lhs_0001, fossil_rhs_0001);
        uint fossil_lhs_0002 = (c.A0);  // sll a0, a0, 2
        c.A0 = c.A0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, fossil_lhs_0002);
        uint fossil_lhs_0003 = (c.A1);  // sll v1, a1, 3
        c.V1 = c.A1 << 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 5, 3, c.V1, fossil_lhs_0003);
        uint fossil_lhs_0004 = (c.V1);
        uint fossil_rhs_0004 = (c.A1);
        c.V1 = fossil_lhs_0004 + fossil_rhs_0004;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 5, c.V1, fossil_lhs_0004, fossil_rhs_0004);
        uint fossil_newval_0005 = (c.V1);  // sll v1, v1, 3
        c.V1 = c.V1 << 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 3, 3, c.V1, fossil_newval_0005);
        uint fossil_lhs_0006 = (c.A0);
        uint fossil_rhs_0006 = (c.V1);
        c.A0 = fossil_lhs_0006 + fossil_rhs_0006;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 3, c.A0, fossil_lhs_0006, fossil_rhs_0006);
        uint fossil_lhs_0007 = (c.A0);
        uint fossil_rhs_0007 = (c.A2);
        c.A0 = fossil_lhs_0007 + fossil_rhs_0007;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 6, c.A0, fossil_lhs_0007, fossil_rhs_0007);
        // Copies the three words of the selected entry to S2, so the caller must supply 12
        // writable bytes there.
        c.A3 = ps.ReadU32((c.A0));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(7, c.A0, (c.A3));
        c.T0 = ps.ReadU32((c.A0 + 4));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(8, c.A0 + 4, (c.T0));
        c.T1 = ps.ReadU32((c.A0 + 8));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(9, c.A0 + 8, (c.T1));
        ps.WriteU32((c.S2), (c.A3));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(7, c.S2, (c.A3));
        ps.WriteU32((c.S2 + 4), (c.T0));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(8, c.S2 + 4, (c.T0));
        ps.WriteU32((c.S2 + 8), (c.T1));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(9, c.S2 + 8, (c.T1));
        // Restores RA, S2, S1 and S0 and frees the frame; V0 still holds the change flag.
        c.RA = ps.ReadU32((c.SP + 28));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 28, (c.RA));
        c.S2 = ps.ReadU32((c.SP + 24));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(18, c.SP + 24, (c.S2));
        c.S1 = ps.ReadU32((c.SP + 20));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 20, (c.S1));
        c.S0 = ps.ReadU32((c.SP + 16));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 16, (c.S0));
        prevValue = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, prevValue);
    }

    /// <summary>
    /// Slot 202 dispatch: a registered hook replaces CheckForNewTriggers__10AIHigh_Cop entirely;
    /// otherwise CheckForNewTriggers__10AIHigh_Cop_Orig runs.
    /// </summary>
    [HookSlot(202)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CheckForNewTriggers__10AIHigh_Cop(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[202]; if (slot != null) { slot(c, m); return; } CheckForNewTriggers__10AIHigh_Cop_Orig(c, m);
    }
}
