/*
 * Routes this routine through hook slot 176, so a registered handler runs in place of the original
 * routine, which runs only when the slot is empty.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(176)]
        public static void SetupBlockade__13AIHigh_Player(CpuContext c, IMemory m)
        {
            var handler = __HookSlots[176];
            // The return stops the original routine from also running after the handler.
            if (handler != null) { handler.Invoke(c, m); return; }
            SetupBlockade__13AIHigh_Player_Orig(c, m);
        }
    }
}
