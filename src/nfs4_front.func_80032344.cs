/*
 * Puts the constant 1 in V0 as its only effect, with hook slot 521 able to supply a different
 * result.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled{
public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(521)]
    public static void func_80032344(CpuContext c, IMemory m) {
        var _hook = __HookSlots[521];
        // A registered hook replaces the body entirely, so the V0 = 1 result only appears when the
        // slot is empty.
        if (_hook != null) { _hook(c, m); return; }
        func_80032344_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032344_Orig(CpuContext c, IMemory m) {
        // 0x80032344: addiu $v0, $zero, 0x1
        c.V0 = (uint)(int)((uint)(int)0 + 1);
        // PGXP tracking, when enabled, marks V0 as holding a constant.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* v0 */, c.V0);
    }
}}
