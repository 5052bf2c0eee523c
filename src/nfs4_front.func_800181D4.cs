/*
 * Two small wrappers call func_80017BE4 with A2 set to 1 or to 0xFFFFFFFF, passing every other
 * register through unchanged. Each public entry first checks its hook slot, and the _Orig body
 * runs only when that slot is empty. Each body builds a 24-byte MIPS stack frame, saves RA at
 * SP+16 around the call, then restores RA and SP. When Pgxp.CpuTracking is on, each register or
 * memory step is mirrored to PgxpCpu using MIPS register numbers (29 SP, 31 RA, 6 A2).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [HookSlot(68)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800181D4(CpuContext c, IMemory m)
    {
        // The index matches the HookSlot attribute; a non-null hook replaces the original body
        // entirely rather than wrapping it.
        var hook = __HookSlots[68];
        if (hook != null) { hook(c, m); return; }
        func_800181D4_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800181D4_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint _pgxp_old_sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _pgxp_old_sp); }
        // RA must be saved because it is overwritten at the call below; restoring it afterwards
        // keeps this function's own return address intact.
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.A2 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 0x800181E4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80017BE4(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint _pgxp_old_sp_1 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(24), c.SP, _pgxp_old_sp_1); }
        return;
    }

    [HookSlot(69)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800181F4(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[69];
        if (hook != null) { hook(c, m); return; }
        func_800181F4_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800181F4_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint _pgxp_old_sp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _pgxp_old_sp); }
        mem.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        // As a signed 32-bit value this is -1, the only difference from func_800181D4, which
        // passes +1.
        c.A2 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 0x80018204;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80017BE4(c, m);
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        uint _pgxp_old_sp_1 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(24), c.SP, _pgxp_old_sp_1); }
        return;
    }

    [HookSlot(70)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ValidCar__16tListIteratorCar7tPlayerc(CpuContext c, IMemory m)
    {
        // Same dispatch as above: slot 70 empty means the _Orig body runs.
        var hook = __HookSlots[70];
        if (hook != null) { hook(c, m); return; }
        ValidCar__16tListIteratorCar7tPlayerc_Orig(c, m);
    }
}
