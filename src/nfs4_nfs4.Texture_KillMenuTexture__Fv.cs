/*
 * Routes the call through hook slot 1632 of __HookSlots: a registered delegate runs instead of
 * Texture_KillMenuTexture__Fv_Orig with the same context and memory, otherwise the _Orig body
 * runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1632)]
    public static void Texture_KillMenuTexture__Fv(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[1632];
        if(slot != null)
        {
            slot(c, m);
            return;
        }
        Texture_KillMenuTexture__Fv_Orig(c, m);
    }

}
