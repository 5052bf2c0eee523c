/*
 * Two hookable entry points, each running the replacement in its hook slot if one is installed, or
 * else the generated body. The body of func_80046708 writes four caller-supplied outputs and
 * mirrors each load, store and constant into PGXP tracking when that is on.
 */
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
    [HookSlot(770)]
    public static void func_80046708(CpuContext c, IMemory m)
    {
        // An installed hook fully replaces the body, so it must produce every side effect itself.
        if (__HookSlots[770] is { } hook) { hook(c, m); return; }
        func_80046708_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80046708_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The fifth argument is on the stack at SP+16, past the four register arguments, and is
        // used as a target address.
        c.V0 = mem.ReadU32((c.SP + 16u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 16u), c.V0); }
        mem.WriteU16((c.A2), (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (c.A2), 0u); }
        mem.WriteU32((c.V0), 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.V0), 0u); }
        c.V0 = 60u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16((c.A1), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.A1), c.V0); }
        // The lui upper half 0x80010000 plus 8548 gives 0x80012164, which is stored through A3.
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint opA_5 = c.V0;
        c.V0 = (c.V0 + 8548u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)8548, c.V0, opA_5); }
        mem.WriteU32((c.A3), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A3), c.V0); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(771)]
    public static void DrawIcon__14tScreenMemcardP8shapetbliiiis(CpuContext c, IMemory m)
    {
        if (__HookSlots[771] is { } hook) { hook(c, m); return; }
        DrawIcon__14tScreenMemcardP8shapetbliiiis_Orig(c, m);
    }
}
