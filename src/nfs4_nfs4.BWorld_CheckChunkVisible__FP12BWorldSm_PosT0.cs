/*
 * Decides whether one position's visible-chunk list holds both chunks two steps either side of
 * another position's chunk, and compares a limit value against an argument; every routine reads
 * its inputs from and writes its result to emulated CPU registers. Each public entry point first
 * checks its hook slot and runs the replacement hook instead when one is set, otherwise it calls
 * the matching _Orig routine. In the chunk routine, a ring of 32-byte chunk records supplies the
 * two neighbour ids. A per-row list of halfword entries is then scanned from its last entry back
 * to its first. The result is left in V0 as 1 or 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    // Function: BWorld_CheckChunkVisible__FP12BWorldSm_PosT0
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(589)]
    public static void BWorld_CheckChunkVisible__FP12BWorldSm_PosT0(CpuContext c, IMemory m)
    {
        // A hook set in slot 589 fully replaces the routine: the _Orig body is not run, so the
        // hook must produce V0 itself.
        var hook = __HookSlots[589];
        if (hook != null) { hook(c, m); return; }
        BWorld_CheckChunkVisible__FP12BWorldSm_PosT0_Orig(c, m);
    }

    /// <summary>
    /// A0 and A1 point at two position records. Returns V0 = 1 when they are the same record, or
    /// when the scan finds two unflagged list entries naming the chunks two ahead of and two behind
    /// A1's chunk. Otherwise it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BWorld_CheckChunkVisible__FP12BWorldSm_PosT0_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint lhs, rhs;
        // Identical pointers short-circuit to visible without reading any tables.
        if (c.A0 == c.A1)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            return;
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A3 is the sign-extended chunk index stored at the start of A1's record; V1 becomes the
        // chunk count read from a global word.
        c.A3 = (uint)(short)mem.ReadU16(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.A1, c.A3);
        c.V1 = unchecked((uint)(0x8013 << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = mem.ReadU32(c.V1 + 0xFFFFDABC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFDABC, c.V1);
        lhs = c.A3;
        c.A2 = c.A3 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 7, 2, c.A2, lhs);
        lhs = c.A2;
        rhs = c.V1;
        // The chunk ring wraps: A3 + 2 is kept only if it is below the count (signed compare).
        // Otherwise the else path here subtracts (count - 2) from A3. With count 10 and index 9,
        // 11 is not below 10, so the result is 9 - 8 = 1.
        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 3, c.V0, lhs, rhs);
        if (c.V0 == 0u)
        {
            lhs = c.A2;
            c.V0 = c.A2 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, lhs);
            lhs = c.V1;
            c.V0 = c.V1 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -2, c.V0, lhs);
            lhs = c.A3;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, lhs, rhs);
            // V1 becomes the base of the 32-byte chunk records plus the wrapped index times 32.
            c.V1 = unchecked((uint)(0x8013 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0xFFFFDAB4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFDAB4, c.V1);
            lhs = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, lhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        }
        else
        {
            lhs = c.A2;
            c.V0 = c.A2 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 5, c.V0, lhs);
            c.V1 = unchecked((uint)(0x8013 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0xFFFFDAB4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFDAB4, c.V1);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
        }
        c.A1 = (uint)(short)mem.ReadU16(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1, c.A1);
        // T3 holds the id byte at offset 0x1C of the chunk two ahead; it is one of the two values
        // the scan looks for.
        c.T3 = mem.ReadU8(c.V1 + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        lhs = c.A1;
        c.V0 = c.A1 - 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -2, c.V0, lhs);
        // Backward wrap: if index - 2 goes negative, the index is rebuilt as index + count - 2.
        // With count 10 and index 1, that gives 9. The shifted V0 computed first on this path is
        // overwritten before use.
        if ((int)(c.V0) < 0)
        {
            lhs = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, lhs);
            c.V0 = unchecked((uint)(0x8013 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0xFFFFDABC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFDABC, c.V0);
            c.V1 = unchecked((uint)(0x8013 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0xFFFFDAB4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFDAB4, c.V1);
            lhs = c.V0;
            c.V0 = c.V0 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, lhs);
            lhs = c.A1;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, lhs, rhs);
            lhs = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, lhs);
            lhs = c.V1;
            rhs = c.V0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, lhs, rhs);
        }
        else
        {
            lhs = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, lhs);
            c.V1 = unchecked((uint)(0x8013 << 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32(c.V1 + 0xFFFFDAB4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0xFFFFDAB4, c.V1);
            lhs = c.V1;
            rhs = c.V0;
            c.A1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, lhs, rhs);
        }
        // The byte at offset 0x75 of A0's record selects a row in two global tables. One is a byte
        // table of per-row entry counts, indexed directly. The other is a table of 64-byte rows of
        // halfword entries, indexed by row times 64.
        c.V1 = mem.ReadU8(c.A0 + 0x75);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = unchecked((uint)(0x8013 << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0xFFFFE794);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE794, c.V0);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        lhs = c.V1;
        c.V1 = c.V1 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, lhs);
        c.A3 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.V0 = unchecked((uint)(0x8013 << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0xFFFFE790);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0xFFFFE790, c.V0);
        lhs = c.A3;
        c.A3 = c.A3 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, lhs);
        lhs = c.V0;
        rhs = c.V1;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, lhs, rhs);
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // V1 now holds the id byte of the chunk two behind, the second value the scan looks for.
        c.V1 = mem.ReadU8(c.A1 + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // A row count of zero makes A3 wrap to all ones, equal to V0, so the scan is skipped and
        // A2 stays 0, giving a result of 0.
        if (c.A3 == c.V0)
        {
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        }
        else
        {
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.T1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            c.T2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(10, 2, c.T2);
            lhs = c.T1;
            rhs = c.A3;
            // T0 starts at the last halfword of the row (count - 1 entries times 2). The scan runs
            // backwards until A3 steps below zero (T2 = -1).
            c.V0 = rhs << ((int)lhs & 0x1F);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, (int)lhs & 0x1F, c.V0, rhs);
            lhs = c.V0;
            rhs = c.A0;
            c.T0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 4, c.T0, lhs, rhs);
            bool hit = false;
            while (true)
            {
                // Interrupts are polled once per entry so a long scan still lets pending
                // interrupts run.
                Interrupts.Poll(c, m);
                c.A0 = (uint)(short)mem.ReadU16(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0, c.A0);
                lhs = c.A0;
                // A1 keeps the low 10 bits of the entry as the chunk id; bit 0x800 of the same
                // entry is tested inside MatchChunkEntry.
                c.A1 = c.A0 & 0x3FFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 4, 0x3FF, c.A1, lhs);
                // The ahead chunk is tested first. If both targets share one id, a single
                // unflagged entry can raise A2 twice in this one step.
                if (MatchChunkEntry(c, c.T3) || MatchChunkEntry(c, c.V1))
                {
                    hit = true;
                    break;
                }
                lhs = c.A3;
                c.A3 = c.A3 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -1, c.A3, lhs);
                if (c.A3 == c.T2)
                    break;
                lhs = c.T0;
                c.T0 = c.T0 - 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -2, c.T0, lhs);
            }
            if (!hit)
            {
                lhs = c.T0;
                c.T0 = c.T0 - 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -2, c.T0, lhs);
            }
        }
        // The result is 1 only when A2 reached exactly 2. A flagged match ends the scan with A2 at
        // 0 or 1, so it yields 0.
        lhs = c.A2;
        c.V0 = c.A2 ^ 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, 2, c.V0, lhs);
        lhs = c.V0;
        c.V0 = c.V0 < 1u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, lhs);
    }

    /// <summary>
    /// Compares the current entry's id in A1 with the chunk id. A mismatch returns false with A2
    /// unchanged. A match with bit 0x800 set stops the scan without counting. An unflagged match
    /// raises A2; it returns true (stop) unless A2 just became 1. So the first unflagged match
    /// keeps scanning and the second one stops it.
    /// </summary>
    private static bool MatchChunkEntry(CpuContext c, uint chunk)
    {
        uint src = c.A0;
        c.V0 = c.A0 & 0x800u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 0x800, c.V0, src);
        if (c.A1 != chunk)
            return false;
        if (c.V0 != 0u)
            return true;
        src = c.A2;
        c.V0 = c.A2 ^ 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, 2, c.V0, src);
        src = c.A2;
        c.A2 = c.A2 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, src);
        if (c.A2 != c.T1)
            return true;
        src = c.A2;
        c.V0 = c.A2 ^ 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 6, 2, c.V0, src);
        return false;
    }


    // Function: GetRezIndex__Fi
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(590)]
    public static void GetRezIndex__Fi(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[590];
        if (hook != null) { hook(c, m); return; }
        GetRezIndex__Fi_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetRezIndex__Fi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Follows the pointer stored at GP + 0x248 and loads the word at offset 0x94 of that
        // record as a signed limit.
        c.V0 = mem.ReadU32(c.GP + 0x248);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x248, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 0x94);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x94, c.V0);
        uint lhs = c.V0;
        uint rhs = c.A0;
        // V0 becomes 4 when A0 is at most the limit and 0 otherwise. For example, with a limit of
        // 3, A0 = 2 gives slt 0, xor 1, shift 4, while A0 = 5 gives 0.
        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);
        lhs = c.V0;
        c.V0 = c.V0 ^ 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, lhs);
        lhs = c.V0;
        c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, lhs);
    }


    // Function: func_8007E71C
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(591)]
    public static void func_8007E71C(CpuContext c, IMemory m)
    {
        // Slot 591 works the same way: a set hook runs in place of func_8007E71C_Orig with the
        // same context and memory.
        var hook = __HookSlots[591];
        if (hook != null) { hook(c, m); return; }
        func_8007E71C_Orig(c, m);
    }
}
