using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    /// <summary>
    /// Entry hook for <c>_set_drawenv</c>, registered as hook slot 1949. The method reads
    /// <c>__HookSlots[1949]</c> first and only falls through to the original body if the
    /// slot is null.
    /// </summary>
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1949)]
        public static void _set_drawenv(CpuContext c, IMemory m)
        {
            // Read the slot once so the null check and the call use the same delegate, even if the
            // slot is reassigned meanwhile.
            var hook = __HookSlots[1949];
            if (hook != null)
            {
                hook(c, m);
                // Returning keeps the original from also running.
                return;
            }
            _set_drawenv_Orig(c, m);
        }
    }
}
