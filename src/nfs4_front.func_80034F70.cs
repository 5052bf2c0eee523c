/*
 * Routes each call to func_80034F70 to the handler in hook slot 579 when one is set, and otherwise
 * to func_80034F70_Orig.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_front {
        // func_80034F70
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(579)]
        public static void func_80034F70(CpuContext c, IMemory m) {
            var nativeMethod = __HookSlots[579];
            if (nativeMethod is not null) {
                nativeMethod(c, m);
                // Returning here means the hook fully replaces the original routine rather than
                // running before it.
                return;
            }

            func_80034F70_Orig(c, m);
        }
    }
}
