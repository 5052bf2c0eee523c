/*
 * Reads a 16-bit index from offset 14 of the object that A0 points to and returns the matching
 * 32-bit entry of a fixed table in V0. It returns 0 when A0 is null. When PGXP CPU tracking is on,
 * each register step is reported alongside it. The second method runs the handler in hook slot
 * 1013 if one is set, and otherwise runs the routine it stands in for.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
#nullable disable
namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Object_GetAnim__FP13Trk_SimObject_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // A null pointer in A0 skips the lookup and leaves 0 in V0.
        if (c.A0 != 0)
        {
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The halfword is sign-extended, so a negative index reads entries below the table
            // start.
            c.V0 = (uint)unchecked((short)mem.ReadU16(c.A0 + 14u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 14u, c.V0);
            var pv0 = c.V1;
            c.V1 = c.V1 + 0x7018u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)28696), c.V1, pv0);
            var pv1 = c.V0;
            // Shifting left by two turns the index into a byte offset.
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, pv1);
            var pv2 = c.V0;
            var pv3 = c.V1;
            // The table starts at 0x80117018 with 4-byte entries; index 3 reads 0x80117024.
            c.V0 = pv2 + pv3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pv2, pv3);
            var pv4 = c.V0;
            c.V0 = mem.ReadU32(pv4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, pv4, c.V0);
            return;
        }
        c.V1 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1013)]
    public static void Object_CheckCollisionResults__FP18Object_tSimObjListiP13BO_tNewtonObj(CpuContext c, IMemory m)
    {
        // When a hook is set, it replaces the routine it stands in for, and that routine is not
        // called.
        var __hook = __HookSlots[1013];
        if (__hook != null) { __hook(c, m); return; }
        Functions.Object_CheckCollisionResults__FP18Object_tSimObjListiP13BO_tNewtonObj_Orig(c, m);
    }
}
