/*
 * Checks whether one object entry falls inside a clip test, working on an emulated MIPS register
 * set (CpuContext) and memory. Each public entry point first looks in __HookSlots and runs a
 * registered hook instead of the built-in body. ObjectClipped_Orig builds a three-component
 * position from a table entry plus the words at A2 and passes it to transform. It then adds three
 * words copied from the A0 structure and leaves a 0 or 1 result in V0. The DrawW_DoObjects
 * dispatcher at the end follows the same hook-or-fallback pattern with slot 1403.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Dispatches slot 1402: a non-null hook fully replaces the _Orig body, and the _Orig body runs
    /// only when no hook is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1402)]
    public static void ObjectClipped__FP13DRender_tViewiP8coorddefP25Draw_tGiveShelbyMoreCache(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[1402];
        if (h != null) { h(c, m); return; }
        ObjectClipped__FP13DRender_tViewiP8coorddefP25Draw_tGiveShelbyMoreCache_Orig(c, m);
    }

    /// <summary>
    /// Expects A0 as a structure pointer, A1 as an entry index and A2 as a pointer to three words;
    /// leaves the result in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ObjectClipped__FP13DRender_tViewiP8coorddefP25Draw_tGiveShelbyMoreCache_Orig(CpuContext c, IMemory mb)
    {
        var m = (PSMemory)mb;
        // The 72-byte frame holds the input vector at SP+16..24, the output of transform at
        // SP+32..40, copies at SP+48..56, and saved S0 and RA at SP+64 and SP+68.
        c.SP -= 0x48;
        // Each PgxpCpu call runs only when Pgxp.CpuTracking is set, and receives the register
        // numbers and values already computed by the preceding line.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, c.SP + 0x48);
        // A0 is overwritten with the first argument of transform below, so the structure pointer
        // is kept in A3.
        c.A3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
        // S0 is saved because it holds the entry pointer, which must still be valid after
        // transform returns, and it is restored before return.
        m.WriteU32((uint)(c.SP + 64), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        c.S0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // The table base is the word read from a fixed global address.
        c.S0 = m.ReadU32((uint)(c.S0 - 6228));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.S0 - 6228), c.S0);
        uint before = c.A1;
        c.A1 = c.A1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, before);
        m.WriteU32((uint)(c.SP + 68), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
        c.S0 += 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, c.S0 - 4);
        // Entries are 8 bytes and start 4 bytes past the base; for index 3, A1 << 3 = 24, so S0 =
        // base + 28.
        c.S0 = (uint)((int)c.S0 + (int)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 5, c.S0, (uint)((int)(c.S0 - c.A1)), c.A1);
        // Each signed halfword is shifted left by 10 and added to the matching word at A2. For
        // example, a halfword of 5 gives 5120 plus A2[0].
        c.V0 = (uint)(short)m.ReadU16((uint)(c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
        c.V1 = m.ReadU32((uint)(c.A2));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
        before = c.V0;
        c.V0 = c.V0 << 10;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, before);
        c.V0 += (uint)c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, (uint)((int)(c.V0 - c.V1)), c.V1);
        m.WriteU32((uint)(c.SP + 16), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = (uint)(short)m.ReadU16((uint)(c.S0 + 2));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2, c.V0);
        c.V1 = m.ReadU32((uint)(c.A2 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4, c.V1);
        before = c.V0;
        c.V0 = c.V0 << 10;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, before);
        c.V0 += (uint)c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, (uint)((int)(c.V0 - c.V1)), c.V1);
        m.WriteU32((uint)(c.SP + 20), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = (uint)(short)m.ReadU16((uint)(c.S0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
        c.V1 = m.ReadU32((uint)(c.A2 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 8, c.V1);
        before = c.V0;
        c.V0 = c.V0 << 10;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, before);
        c.V0 += (uint)c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, (uint)((int)(c.V0 - c.V1)), c.V1);
        m.WriteU32((uint)(c.SP + 24), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
        // The words at A3+56, +60 and +64 are copied to the frame before the call, because A3 is
        // not among the registers restored afterwards.
        c.V0 = m.ReadU32((uint)(c.A3 + 56));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 56, c.V0);
        c.A0 = (uint)(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        m.WriteU32((uint)(c.SP + 48), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
        c.V0 = m.ReadU32((uint)(c.A3 + 60));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 60, c.V0);
        c.A1 = c.A3 + 68;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, 68, c.A1, c.A3);
        m.WriteU32((uint)(c.SP + 52), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
        c.V0 = m.ReadU32((uint)(c.A3 + 64));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 64, c.V0);
        c.A2 = (uint)(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, c.SP);
        m.WriteU32((uint)(c.SP + 56), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
        // RA is set to a fixed return address before transform is called directly, matching a
        // jump-and-link.
        c.RA = 2148309432;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // transform reads the vector at SP+16 and the data at A3+68, and writes three words at
        // SP+32.
        transform(c, m);
        c.V1 = m.ReadU32((uint)(c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 32, c.V1);
        c.V0 = m.ReadU32((uint)(c.SP + 48));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
        c.A0 = m.ReadU32((uint)(c.SP + 52));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 52, c.A0);
        c.A1 = m.ReadU32((uint)(c.SP + 56));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 56, c.A1);
        // Adds each copied word to the matching word written by transform, then writes the sums
        // back to SP+32..40.
        c.A2 = (uint)((int)c.V1 + (int)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, (uint)((int)(c.A2 - c.V0)), c.V0);
        c.V0 = m.ReadU32((uint)(c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 36, c.V0);
        c.V1 = m.ReadU32((uint)(c.SP + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40, c.V1);
        m.WriteU32((uint)(c.SP + 32), c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 32, c.A2);
        c.V0 = (uint)((int)c.V0 + (int)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, (uint)((int)(c.V0 - c.A0)), c.A0);
        c.V1 = (uint)((int)c.V1 + (int)c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, (uint)((int)(c.V1 - c.A1)), c.A1);
        m.WriteU32((uint)(c.SP + 36), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36, c.V0);
        m.WriteU32((uint)(c.SP + 40), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
        // The entry's fourth halfword, shifted by 10, is added to the third sum to give the value
        // that is compared.
        c.V0 = (uint)(short)m.ReadU16((uint)(c.S0 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
        before = c.V0;
        c.V0 = c.V0 << 10;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, before);
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, (uint)((int)(c.V1 - c.V0)), c.V0);
        // The result is 1 when that value is less than the first sum. Otherwise the else branch
        // runs.
        c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, c.V1, c.A2);
        if (c.V0 != 0)
        {
            m.WriteU32((uint)(c.SP + 40), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            m.WriteU32((uint)(c.SP + 40), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40, c.V1);
            // The else branch returns 1 when the value is less than the negated first sum. Taken
            // together, V0 is 1 when the value is less than the absolute value of the first sum.
            c.V0 = 0 - c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 6, c.V0, 0, c.A2);
            before = c.V0;
            c.V0 = (uint)((int)c.V1 < (int)before ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, c.V1, before);
        }
        // Restores RA and S0 and pops the frame, so the caller sees both unchanged.
        c.RA = m.ReadU32((uint)(c.SP + 68));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
        c.S0 = m.ReadU32((uint)(c.SP + 64));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        c.SP += 0x48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, c.SP - 0x48);
        return;
    }

    /// <summary>
    /// Dispatches slot 1403 the same way: a registered hook replaces the _Orig body entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1403)]
    public static void DrawW_DoObjects__FP13DRender_tViewP11tBuildEntry(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? h = __HookSlots[1403];
        if (h != null) { h(c, m); return; }
        DrawW_DoObjects__FP13DRender_tViewP11tBuildEntry_Orig(c, m);
    }
}
