/*
 * Sets the return register V0 to 1 and changes nothing else, behind hook slot 517, which can
 * replace that result.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled{
public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(517)]
    public static void func_8003230C(CpuContext c, IMemory m) {
        var _hook = __HookSlots[517];
        // A non-null hook runs instead of the body and returns at once, so V0 is then whatever the
        // hook leaves there.
        if (_hook != null) { _hook(c, m); return; }
        func_8003230C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003230C_Orig(CpuContext c, IMemory m) {
        // 0x8003230C: addiu $v0, $zero, 0x1
        c.V0 = (uint)(int)((uint)(int)0 + 1);
        // With PGXP tracking on, V0 is recorded as a plain constant.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* v0 */, c.V0);
    }
}}
