/*
 * Hook slot 519 wraps a body with no instructions, so without a hook a call leaves every register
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
    [HookSlot(519)]
    public static void func_8003231C(CpuContext c, IMemory m) {
        var _hook = __HookSlots[519];
        // A hook installed in slot 519 is the only behaviour this call can have.
        if (_hook != null) { _hook(c, m); return; }
        func_8003231C_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003231C_Orig(CpuContext c, IMemory m) {
    }
}}
