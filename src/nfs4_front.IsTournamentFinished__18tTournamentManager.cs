/*
 * Implements three tournament-manager routines as register-level operations on a CpuContext over
 * PlayStation memory. Each public entry first checks its numbered hook slot and runs the
 * registered replacement instead of the _Orig body when one is set. IsTournamentFinished reads
 * indices and a table pointer from the manager object passed in A0, walks two levels of records
 * and leaves 1 or 0 in V0. tournPointsCompare takes two pointers whose first bytes index fixed
 * tables and leaves a signed ordering value in V0. While Pgxp.CpuTracking is on, every register
 * write is mirrored to PgxpCpu using the CpuRegs numbers.
 */
#pragma warning disable

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(531)]
    public static void IsTournamentFinished__18tTournamentManager(CpuContext c, IMemory m)
    {
        // A non-null slot fully replaces the original body, and the return skips _Orig, so a hook
        // that still wants the original behaviour must call _Orig itself.
        var __hook__ = __HookSlots[531];
        if (__hook__ is not null) { __hook__(c, m); return; }
        IsTournamentFinished__18tTournamentManager_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void IsTournamentFinished__18tTournamentManager_Orig(CpuContext c, IMemory m)
    {
        // The direct cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var ram = (PSMemory)m;
        // The manager pointer is kept in A1 because A0 is reused below as the record table
        // pointer.
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(CpuRegs.A1, CpuRegs.A0, c.A1);
        // The word at +4 is an index into the table whose base is the word at +24, and the
        // shift-add chain below scales it by 12 (V1*2+V1, then <<2), so index 2 lands at base+24.
        c.V1 = ram.ReadU32(c.A1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(CpuRegs.V1, c.A1 + 4u, c.V1);
        c.A0 = ram.ReadU32(c.A1 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(CpuRegs.A0, c.A1 + 24u, c.A0);
        { var __ts = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.V1, 1, c.V0, __ts); }
        { var __lo = c.V0; var __ro = c.V1; c.V0 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.V0, CpuRegs.V0, CpuRegs.V1, c.V0, __lo, __ro); }
        { var __ts = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.V0, 2, c.V0, __ts); }
        { var __lo = c.A0; var __ro = c.V0; c.V0 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.V0, CpuRegs.A0, CpuRegs.V0, c.V0, __lo, __ro); }
        // This byte field only invalidates the PGXP value instead of recording a load. The byte at
        // +2 of the 12-byte record is added to the word at +8 to form a second index.
        c.V1 = ram.ReadU8(c.V0 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(CpuRegs.V1);
        c.V0 = ram.ReadU32(c.A1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(CpuRegs.V0, c.A1 + 8u, c.V0);
        { var __lo = c.V1; var __ro = c.V0; c.V1 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.V1, CpuRegs.V1, CpuRegs.V0, c.V1, __lo, __ro); }
        { var __ts = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.V1, 2, c.V0, __ts); }
        { var __lo = c.V0; var __ro = c.V1; c.V0 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.V0, CpuRegs.V0, CpuRegs.V1, c.V0, __lo, __ro); }
        { var __ts = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.V0, 2, c.V0, __ts); }
        { var __lo = c.V0; var __ro = c.V1; c.V0 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.V0, CpuRegs.V0, CpuRegs.V1, c.V0, __lo, __ro); }
        { var __ts = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.V0, 2, c.V0, __ts); }
        { var __ts = c.V0; c.V0 = c.V0 + 36u; if (Pgxp.CpuTracking) PgxpCpu.Addi(CpuRegs.V0, CpuRegs.V0, unchecked((short)36u), c.V0, __ts); }
        { var __lo = c.A0; var __ro = c.V0; c.A0 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.A0, CpuRegs.A0, CpuRegs.V0, c.A0, __lo, __ro); }
        // The chain above scales that second index by 84 ((V1*4+V1)*4+V1, then <<2) and adds 36,
        // so index 4 gives base+372. A0 now points at that 84-byte entry.
        c.V0 = ram.ReadU8(c.A0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(CpuRegs.V0);
        // The word at +12 is compared, as signed values, with the byte at +1 of the entry; V0
        // becomes 1 only when the word is smaller.
        c.V1 = ram.ReadU32(c.A1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(CpuRegs.V1, c.A1 + 12u, c.V1);
        { var __lo = c.V1; var __ro = c.V0; c.V0 = ((int)__lo < (int)__ro) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(CpuRegs.V0, CpuRegs.V1, CpuRegs.V0, c.V0, __lo, __ro); }
        // When the word at +12 has already reached the byte count, the routine reports finished
        // with no further reads. For example, a count of 5 and a word of 5 make the comparison 0,
        // so the result is 1.
        bool finished = true;
        if (c.V0 != 0u)
        {
            // When the entry's byte at +5 is zero, V0 stays 0 and the result is 0.
            c.V0 = ram.ReadU8(c.A0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(CpuRegs.V0);
            if (c.V0 != 0u)
            {
                // The halfword at +292 is read zero-extended through ReadU16 and then compared
                // signed against the word at +12 still held in V1; finished means it is smaller.
                c.V0 = ram.ReadU16(c.A1 + 292u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(CpuRegs.V0, c.A1 + 292u, c.V0);
                { var __lo = c.V0; var __ro = c.V1; c.V0 = ((int)__lo < (int)__ro) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slt(CpuRegs.V0, CpuRegs.V0, CpuRegs.V1, c.V0, __lo, __ro); }
            }
            finished = c.V0 != 0u;
        }
        if (finished)
        {
            // The result goes back in V0 as exactly 1 or 0.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(CpuRegs.V0, 1u);
        }
        else
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(CpuRegs.V0, CpuRegs.ZERO, c.V0);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(532)]
    public static void tournPointsCompare__FPcT0(CpuContext c, IMemory m)
    {
        // Same dispatch as slot 531: a registered hook runs instead of the body.
        var __hook__ = __HookSlots[532];
        if (__hook__ is not null) { __hook__(c, m); return; }
        tournPointsCompare__FPcT0_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void tournPointsCompare__FPcT0_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        // V1 becomes a fixed table address: this constant plus 23952 plus 280. The table holds
        // 16-byte records indexed by the first byte of each argument.
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegs.V1, c.V1);
        { var __ts = c.V1; c.V1 = c.V1 + 23952u; if (Pgxp.CpuTracking) PgxpCpu.Addi(CpuRegs.V1, CpuRegs.V1, unchecked((short)23952u), c.V1, __ts); }
        { var __ts = c.V1; c.V1 = c.V1 + 280u; if (Pgxp.CpuTracking) PgxpCpu.Addi(CpuRegs.V1, CpuRegs.V1, unchecked((short)280u), c.V1, __ts); }
        // A1 (second argument) and A0 (first argument) are replaced by the unsigned byte each
        // points to, which serves as the record index.
        c.A1 = ram.ReadU8(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(CpuRegs.A1);
        c.A0 = ram.ReadU8(c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(CpuRegs.A0);
        { var __ts = c.A1; c.V0 = c.A1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.A1, 4, c.V0, __ts); }
        { var __lo = c.V0; var __ro = c.V1; c.A3 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.A3, CpuRegs.V0, CpuRegs.V1, c.A3, __lo, __ro); }
        { var __ts = c.A0; c.V0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.A0, 4, c.V0, __ts); }
        { var __lo = c.V0; var __ro = c.V1; c.A2 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.A2, CpuRegs.V0, CpuRegs.V1, c.A2, __lo, __ro); }
        // The first key is the halfword at +12, taken as second minus first. A negative result
        // therefore means the first record's value is larger; for example, 30 and 50 give 30-50 =
        // -20.
        c.V1 = ram.ReadU16(c.A3 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(CpuRegs.V1, c.A3 + 12u, c.V1);
        c.V0 = ram.ReadU16(c.A2 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(CpuRegs.V0, c.A2 + 12u, c.V0);
        { var __lo = c.V1; var __ro = c.V0; c.V1 = __lo - __ro; if (Pgxp.CpuTracking) PgxpCpu.Sub(CpuRegs.V1, CpuRegs.V1, CpuRegs.V0, c.V1, __lo, __ro); }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(CpuRegs.V0, c.V0);
        // T0 is set to the second table base on both paths, but it is only read by the final
        // tie-break.
        if (c.V1 != 0u)
        {
            { var __lo = c.V0; c.T0 = c.V0 + 3592u; if (Pgxp.CpuTracking) PgxpCpu.Addi(CpuRegs.T0, CpuRegs.V0, unchecked((short)3592u), c.T0, __lo); }
        }
        else
        {
            { var __lo = c.V0; c.T0 = c.V0 + 3592u; if (Pgxp.CpuTracking) PgxpCpu.Addi(CpuRegs.T0, CpuRegs.V0, unchecked((short)3592u), c.T0, __lo); }
            // On a tie, the sign-extended bytes at +5 are compared the same way, second minus
            // first.
            c.V1 = (uint)(sbyte)ram.ReadU8(c.A3 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(CpuRegs.V1);
            c.V0 = (uint)(sbyte)ram.ReadU8(c.A2 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(CpuRegs.V0);
            { var __lo = c.V1; var __ro = c.V0; c.V1 = __lo - __ro; if (Pgxp.CpuTracking) PgxpCpu.Sub(CpuRegs.V1, CpuRegs.V1, CpuRegs.V0, c.V1, __lo, __ro); }
            if (c.V1 != 0u)
            {
                { var __ts = c.A1; c.V0 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.A1, 2, c.V0, __ts); }
            }
            else
            {
                { var __ts = c.A1; c.V0 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.A1, 2, c.V0, __ts); }
                { var __ts = c.A0; c.V1 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V1, CpuRegs.A0, 2, c.V1, __ts); }
                { var __lo = c.V1; var __ro = c.A0; c.V1 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.V1, CpuRegs.V1, CpuRegs.A0, c.V1, __lo, __ro); }
                { var __ts = c.V1; c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V1, CpuRegs.V1, 5, c.V1, __ts); }
                { var __lo = c.V1; var __ro = c.T0; c.V1 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.V1, CpuRegs.V1, CpuRegs.T0, c.V1, __lo, __ro); }
                { var __lo = c.V0; var __ro = c.A1; c.V0 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.V0, CpuRegs.V0, CpuRegs.A1, c.V0, __lo, __ro); }
                { var __ts = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(CpuRegs.V0, CpuRegs.V0, 5, c.V0, __ts); }
                { var __lo = c.V0; var __ro = c.T0; c.V0 = __lo + __ro; if (Pgxp.CpuTracking) PgxpCpu.Add(CpuRegs.V0, CpuRegs.V0, CpuRegs.T0, c.V0, __lo, __ro); }
                // The last tie-break uses 160-byte records from T0 (index*5, then <<5; index 2
                // gives T0+320). The word at +132 is taken as first minus second, the opposite
                // direction to the two keys above.
                c.V1 = ram.ReadU32(c.V1 + 132u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(CpuRegs.V1, c.V1 + 132u, c.V1);
                c.V0 = ram.ReadU32(c.V0 + 132u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(CpuRegs.V0, c.V0 + 132u, c.V0);
                { var __lo = c.V1; var __ro = c.V0; c.V1 = __lo - __ro; if (Pgxp.CpuTracking) PgxpCpu.Sub(CpuRegs.V1, CpuRegs.V1, CpuRegs.V0, c.V1, __lo, __ro); }
            }
        }
        // V0 is zero only when all three keys compare equal.
        c.V0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(CpuRegs.V0, CpuRegs.V1, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(533)]
    public static void UpdateTournFinishMoney__18tTournamentManager(CpuContext c, IMemory m)
    {
        // A hook in slot 533 runs in place of the original body when set.
        var __hook__ = __HookSlots[533];
        if (__hook__ is not null) { __hook__(c, m); return; }
        UpdateTournFinishMoney__18tTournamentManager_Orig(c, m);
    }
}
/// <summary>
/// These are MIPS register numbers, used only to label registers in the PgxpCpu tracking calls
/// above.
/// </summary>
file static class CpuRegs { public const int ZERO = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8; }
