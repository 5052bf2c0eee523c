/*
 * Picks a randomized lighting position around a view. It reads three coordinates from the
 * structure in A0 at offsets 44, 48 and 52. For each coordinate it calls random, reduces the
 * result to a bounded offset, and writes the coordinate divided by four plus that offset as a
 * 16-bit value at GP+4928, GP+4930 and GP+4932. The first and third axes get an offset in
 * -4000..3999 and the second an offset in 8000..10999. Hrz_BuildForkLightning runs the hook
 * registered in slot 1476 instead of its original body when one is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Works on the shared CpuContext: it takes a 40-byte stack frame, saves RA at SP+36 and S0 at
    /// SP+32, and restores both before releasing the frame, so callers see S0 unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hrz_SetLightingPosInSky__FP13DRender_tView_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint v0 = 0, at = 0, v1 = 0, sp = 0;
        sp = c.SP;
        c.SP = c.SP - 40u;
        // Each PgxpCpu call mirrors the preceding instruction into the precision tracker, only
        // when Pgxp.CpuTracking is on; the register values computed here do not depend on it.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, sp);
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        // The three words are copied to SP+16..24 because A0 and the other argument registers are
        // not preserved across the random calls, while the stack slots are.
        c.A2 = mem.ReadU32(c.A0 + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A0 + 44u, c.A2);
        c.A3 = mem.ReadU32(c.A0 + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.A0 + 48u, c.A3);
        c.T0 = mem.ReadU32(c.A0 + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0 + 52u, c.T0);
        mem.WriteU32(c.SP + 16u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 16u, c.A2);
        mem.WriteU32(c.SP + 20u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 20u, c.A3);
        mem.WriteU32(c.SP + 24u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 24u, c.T0);
        // The multiplier is built in S0 so it survives the random calls, relying on S0 being
        // callee-saved; that is why S0 is saved in the frame.
        c.S0 = 274857984u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.RA = 2148340416u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // random leaves its result in V0, which the following unsigned multiply takes as its
        // input.
        random(c, m);
        at = c.S0;
        c.S0 = c.S0 | 19923u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)19923, c.S0, at);
        v0 = c.V0;
        v1 = c.S0;
        {
            // Unsigned 64-bit product split into LO and HI; only HI is used afterwards.
            ulong m1 = (ulong)v0 * (ulong)v1;
            c.LO = (uint)m1;
            c.HI = (uint)(m1 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, v0, v1, false);
        c.A0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
        at = c.A0;
        // The arithmetic shift keeps the sign, so a negative coordinate stays negative after the
        // divide by four.
        c.A0 = (uint)((int)c.A0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, at);
        c.A2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
        at = c.A2;
        // HI shifted right by 9 is the quotient of the random value by 8000. The shift-and-add
        // chain below rebuilds 8000 times that quotient (31, 124, 125, then 8000), so subtracting
        // it leaves V0 in 0..7999.
        c.A1 = c.A2 >> 9;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 9, c.A1, at);
        at = c.A1;
        c.V1 = c.A1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 5, c.V1, at);
        at = c.V1;
        v0 = c.A1;
        c.V1 = at - v0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, at, v0);
        v0 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v0);
        v0 = c.V1;
        v1 = c.A1;
        c.V1 = v0 + v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, v0, v1);
        v0 = c.V1;
        c.V1 = c.V1 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, v0);
        at = c.V0;
        v1 = c.V1;
        c.V0 = at - v1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, at, v1);
        at = c.A0;
        v1 = c.V0;
        c.A0 = at + v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, at, v1);
        at = c.A0;
        // Subtracting 4000 centers the offset on the coordinate. For example, a word of 40000
        // gives 10000, a random value of 12345 leaves 4345, and 10000 + 4345 - 4000 = 10345 is
        // stored.
        c.A0 = c.A0 - 4000u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4000, c.A0, at);
        // Only the low 16 bits are written, so sums outside the 16-bit range wrap.
        mem.WriteU16(c.GP + 4928u, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.GP + 4928u, c.A0);
        c.RA = 2148340488u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        random(c, m);
        c.V1 = 91619328u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        at = c.V1;
        c.V1 = c.V1 | 6641u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)6641, c.V1, at);
        v0 = c.V0;
        v1 = c.V1;
        {
            ulong m1 = (ulong)v0 * (ulong)v1;
            c.LO = (uint)m1;
            c.HI = (uint)(m1 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, v0, v1, false);
        c.A0 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 20u, c.A0);
        at = c.A0;
        c.A0 = (uint)((int)c.A0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, at);
        at = c.A0;
        // The second axis is raised by 8000 rather than centered.
        c.A0 = c.A0 + 8000u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)8000, c.A0, at);
        c.A2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
        at = c.A2;
        // HI shifted right by 6 is the quotient by 3000. The chain 3, 48, 47, 376, 375, 3000
        // rebuilds 3000 times that quotient, leaving a remainder in 0..2999, so the stored value
        // is the quarter coordinate plus 8000..10999.
        c.A1 = c.A2 >> 6;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 6, c.A1, at);
        at = c.A1;
        c.V1 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, at);
        at = c.V1;
        v0 = c.A1;
        c.V1 = at + v0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, at, v0);
        at = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, at);
        at = c.V1;
        v0 = c.A1;
        c.V1 = at - v0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, at, v0);
        at = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, at);
        at = c.V1;
        v0 = c.A1;
        c.V1 = at - v0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, at, v0);
        at = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, at);
        at = c.V0;
        v1 = c.V1;
        c.V0 = at - v1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, at, v1);
        at = c.A0;
        v1 = c.V0;
        c.A0 = at + v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, at, v1);
        mem.WriteU16(c.GP + 4930u, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.GP + 4930u, c.A0);
        c.RA = 2148340572u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        random(c, m);
        // The third axis reuses the S0 multiplier and the same mod 8000, minus 4000 sequence as
        // the first.
        v0 = c.V0;
        v1 = c.S0;
        {
            ulong m1 = (ulong)v0 * (ulong)v1;
            c.LO = (uint)m1;
            c.HI = (uint)(m1 >> 32);
        }
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, v0, v1, false);
        c.A0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 24u, c.A0);
        // RA and S0 are restored here, after S0 was last read by the multiply, so the restore does
        // not disturb the result.
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        at = c.A0;
        c.A0 = (uint)((int)c.A0 >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, at);
        c.A2 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, c.A2, c.HI);
        at = c.A2;
        c.A1 = c.A2 >> 9;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 6, 9, c.A1, at);
        at = c.A1;
        c.V1 = c.A1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 5, c.V1, at);
        at = c.V1;
        v0 = c.A1;
        c.V1 = at - v0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, at, v0);
        v0 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v0);
        v0 = c.V1;
        v1 = c.A1;
        c.V1 = v0 + v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, v0, v1);
        v0 = c.V1;
        c.V1 = c.V1 << 6;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, v0);
        at = c.V0;
        v1 = c.V1;
        c.V0 = at - v1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, at, v1);
        at = c.A0;
        v1 = c.V0;
        c.A0 = at + v1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, at, v1);
        at = c.A0;
        c.A0 = c.A0 - 4000u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-4000, c.A0, at);
        mem.WriteU16(c.GP + 4932u, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.GP + 4932u, c.A0);
        sp = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp);
        return;
    }

    /// <summary>
    /// If a hook is registered in slot 1476, it runs in place of the original and the original body
    /// is skipped entirely. Otherwise Hrz_BuildForkLightning__FP11Draw_DCache_Orig runs with the
    /// same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1476)]
    public static void Hrz_BuildForkLightning__FP11Draw_DCache(CpuContext c, IMemory m)
    {
        // The slot is read once into a local, so the null check and the call use the same
        // delegate.
        var hookSlot = __HookSlots[1476];
        if (hookSlot is not null)
        {
            hookSlot(c, m);
            return;
        }

        Hrz_BuildForkLightning__FP11Draw_DCache_Orig(c, m);
    }
}
