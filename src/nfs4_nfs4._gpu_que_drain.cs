/*
 * Routes each call to _gpu_que_drain through hook slot 1967, running a registered replacement with
 * the same context and memory if present, otherwise _gpu_que_drain_Orig.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
#pragma warning disable CS0162

namespace Recompiled;

#region nfs4
public static partial class nfs4_nfs4
{
    #region Invokers
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1967)]
    public static void _gpu_que_drain(CpuContext c, IMemory m)
    {
        // The slot is read once into a local, so the null check and the call use the same
        // delegate.
        var F = __HookSlots[1967];
        if (F is not null)
        {
            F(c, m);
        }
        else
        {
            _gpu_que_drain_Orig(c, m);
        }
    }
    #endregion
}
#endregion
