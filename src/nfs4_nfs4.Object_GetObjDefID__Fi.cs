/*
 * Returns in V0 a signed 16-bit value looked up by index A0, with a hook slot that can replace the
 * lookup. Object_GetObjDefID__Fi runs the delegate in __HookSlots[1019] if one is set and
 * otherwise runs the _Orig body. That body reads a pointer word at 0x80140000 − 6240, treats its
 * first word as an entry count, and for an index below the count follows the pointer table at
 * 0x80140000 − 6212 to a halfword. A null pointer or an index at or past the count yields 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1019)]
    public static void Object_GetObjDefID__Fi(CpuContext c, IMemory m)
    {
        // When a hook is set, it is called and the _Orig body is not run.
        var hook = __HookSlots[1019];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Object_GetObjDefID__Fi_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Object_GetObjDefID__Fi_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x80140000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 - 6240);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6240, c.V0);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            uint reg04a = c.A0;
            uint reg02a = c.V0;

            // Signed compare: the index is used only while it is below the count; for example,
            // count 4 accepts index 3 and returns 0 for index 4.
            c.V0 = (int)reg04a < (int)reg02a ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, reg04a, reg02a);
            if (c.V0 == 0)
            {
                uint procA0 = c.A0;
                c.V1 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, procA0);
            }
            else
            {
                uint procA0 = c.A0;
                // Index 2 reads the pointer at table + 8, then the halfword it points to,
                // sign-extended so that 0xFFFF returns −1.
                c.V1 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, procA0);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 - 6212);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6212, c.V0);
                uint reg011 = c.V1;
                uint reg010 = c.V0;

                c.V1 = reg011 + reg010;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, reg011, reg010);
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                c.V0 = mem.ReadU16(c.V0); c.V0 = unchecked((uint)(short)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0, c.V0);
                return;
            }
        }
        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
    }
}
