/*
 * Holds two translated routines that work on the shared CpuContext and memory. The first is a
 * dispatcher: it runs the delegate registered for slot 1482 in place of the sky-building body. The
 * second takes the next 12-byte block from a cursor word and splices it into the list headed by
 * the table entry chosen by its second argument. It then passes that block to SetDrawMode_nfs4.
 * Arguments arrive in A0 and A1, as in the guest call convention.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// A non-null delegate in slot 1482 fully replaces the original, so exactly one of the two
    /// bodies runs per call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1482)]
    public static void Hrz_BuildSky__Fv(CpuContext c, IMemory m)
    {
        var __h = __HookSlots[1482];
        if (__h is not null) { __h(c, m); return; }
        Hrz_BuildSky__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Hrz_SetDitheringPrim__Fii_Orig(CpuContext c, IMemory m)
    {
        var mp = (PSMemory)m;

        { uint __pre = c.SP; c.SP = unchecked(c.SP - 32u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, __pre); }
        // The first argument is copied to A2 because A0 is reused for the block pointer, and this
        // copy becomes SetDrawMode_nfs4's third argument.
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.T1 = 0x1F80_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        { uint __pre = c.T1; c.T1 = unchecked(c.T1 | 4u); if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, (ushort)4, c.T1, __pre); }
        c.A3 = 0x00FF_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        { uint __pre = c.A3; c.A3 = unchecked(c.A3 | 65535u); if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, __pre); }
        { var __src = c.A1; var __res = unchecked(c.A1 << 2); c.A1 = __res; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, __src); }
        // A1 was scaled by 4 so each index selects one 32-bit word of the table whose base is read
        // here; index 3 gives base+12.
        c.V0 = 0x1F80_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mp.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        c.T0 = 0xFF00_0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        // RA is saved at SP+24 because the call below overwrites it.
        mp.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        c.A0 = mp.ReadU32(c.T1); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T1, c.A0);
        { var __l = c.A1; var __r = c.V0; var __sum = unchecked(__l + __r); c.A1 = __sum; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __l, __r); }
        c.V1 = mp.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
        c.V0 = mp.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        { var __l = c.V1; var __r = c.T0; var __res = unchecked(__l & __r); c.V1 = __res; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 8, c.V1, __l, __r); }
        { var __l = c.V0; var __r = c.A3; var __res = unchecked(__l & __r); c.V0 = __res; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, __l, __r); }
        { var __l = c.V1; var __r = c.V0; var __res = unchecked(__l | __r); c.V1 = __res; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, __l, __r); }
        // The block keeps its own top byte, and its low 24 bits take the link held in the table
        // entry, so the new block points to whatever the entry pointed to.
        mp.WriteU32(c.A0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
        { uint __pre = c.A0; c.V1 = unchecked(c.A0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, (short)12, c.V1, __pre); }
        c.V0 = mp.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        { var __l = c.A0; var __r = c.A3; var __res = unchecked(__l & __r); c.A3 = __res; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 4, 7, c.A3, __l, __r); }
        // Storing A0+12 advances the cursor past the 12-byte block, so the next caller gets the
        // memory after it.
        mp.WriteU32(c.T1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.T1, c.V1);
        { var __l = c.V0; var __r = c.T0; var __res = unchecked(__l & __r); c.V0 = __res; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, __l, __r); }
        { var __l = c.V0; var __r = c.A3; var __res = unchecked(__l | __r); c.V0 = __res; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, __l, __r); }
        // The entry keeps its top byte and its low 24 bits now hold the new block's address, which
        // puts the block at the head of that list.
        mp.WriteU32(c.A1, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        // The call receives the block in A0, zero in A1, the first argument in A2, 256 in A3, and
        // a zero fifth argument at SP+16.
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A3 = 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        mp.WriteU32(c.SP + 16u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
        c.RA = 0x800D_1788u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetDrawMode_nfs4(c, m);
        // RA and SP are restored so the caller sees its frame unchanged.
        c.RA = mp.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        { uint __pre = c.SP; c.SP = unchecked(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __pre); }
    }
}
