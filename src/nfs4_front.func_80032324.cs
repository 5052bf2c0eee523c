/*
 * Forwards to func_8001A674 behind hook slot 520 by opening a 24-byte stack frame, saving RA,
 * making the call, then restoring RA and SP. The argument registers and V0 are left alone, so the
 * callee gets the caller's arguments and its result reaches the caller.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled{
public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(520)]
    public static void func_80032324(CpuContext c, IMemory m) {
        var _hook = __HookSlots[520];
        if (_hook != null) { _hook(c, m); return; }
        func_80032324_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032324_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint _t;
        // 0x80032324: addiu $sp, $sp, -0x18
        _t = c.SP;
        c.SP = (uint)(int)((uint)(int)c.SP + (-24));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29 /* sp */, 29 /* sp */, (short)-24, c.SP, _t);
        // 0x80032328: sw $ra, 0x10($sp)
        mem.WriteU32((c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31 /* ra */, c.SP + 16, c.RA);
        // 0x8003232C: jal 0x8001A674
        c.RA = 2147689268u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31 /* ra */, c.RA);
        func_8001A674(c, m);
        // 0x80032330: lw $ra, 0x10($sp)
        c.RA = mem.ReadU32((c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31 /* ra */, c.SP + 16, c.RA);
        // 0x80032334: addiu $sp, $sp, 0x18
        _t = c.SP;
        // Adding back exactly the 24 bytes taken at entry keeps SP balanced for the caller.
        c.SP = (uint)(int)((uint)(int)c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29 /* sp */, 29 /* sp */, (short)24, c.SP, _t);
    }
}}
