/*
 * Hook slot 518 wraps a body with no instructions, so without a hook a call leaves every register
 * and all memory as they were.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled{
public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(518)]
    public static void func_80032314(CpuContext c, IMemory m) {
        var _hook = __HookSlots[518];
        // A hook installed in slot 518 is the only behaviour this call can have.
        if (_hook != null) { _hook(c, m); return; }
        func_80032314_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032314_Orig(CpuContext c, IMemory m) {
    }
}}
