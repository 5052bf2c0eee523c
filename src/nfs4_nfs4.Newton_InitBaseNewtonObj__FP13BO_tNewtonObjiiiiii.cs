/*
 * Routes the call to a delegate registered in hook slot 971 when one is set, otherwise to the
 * _Orig routine, passing the same context and memory.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(971)]
    public static void Newton_InitBaseNewtonObj__FP13BO_tNewtonObjiiiiii(CpuContext c, IMemory m) {
        // A set hook fully replaces the original; the return keeps _Orig from also running.
        if (__HookSlots[971] is {} fk) {
            fk(c, m);
            return;
        }
        Newton_InitBaseNewtonObj__FP13BO_tNewtonObjiiiiii_Orig(c, m);
    }
}
