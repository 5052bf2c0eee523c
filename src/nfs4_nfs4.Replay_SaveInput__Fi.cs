/*
 * Routes the call through hook slot 1195, running a registered replacement when one is set and
 * otherwise falling back to the _Orig routine.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using System.Runtime.CompilerServices;

    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1195)]
        public static void Replay_SaveInput__Fi(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1195];
            if (slot != null)
            {
                slot(c, m);
                // Returning here skips the original routine entirely, so a registered hook
                // replaces its behavior rather than adding to it.
                return;
            }

            Replay_SaveInput__Fi_Orig(c, m);
        }
    }
}
