/*
 * Two hookable entry points: each reads its numbered slot in __HookSlots and, if a hook is
 * registered, runs it in place of the default `_Orig` body. The default body of func_8001EFD4
 * returns the constant 0x1E00 in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled;

public static partial class nfs4_front {

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(225)]
public static void func_8001EFD4(CpuContext c, IMemory m) {
    var hook = __HookSlots[225];
    // A non-null hook replaces the default body entirely, so `_Orig` does not run.
    if (hook != null) {
        hook(c, m);
        return;
    }
    func_8001EFD4_Orig(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001EFD4_Orig(CpuContext c, IMemory m) {
    c.V0 = 0x1E00u;
    // Tell the tracker that register 2 (V0) now holds a known constant.
    if (Pgxp.CpuTracking)
        PgxpCpu.Const(2, c.V0);
}

[MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(226)]
public static void ProcessInput__18tInsideBoxSongMenu7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) {
    var hook = __HookSlots[226];
    if (hook != null) {
        hook(c, m);
        return;
    }
    ProcessInput__18tInsideBoxSongMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
}
}
