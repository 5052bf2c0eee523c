/*
 * Dispatches MCRD_savefile through hook slot 899, letting a registered handler replace its body.
 */
namespace Recompiled
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(899)]
        public static void MCRD_savefile(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory>? b = __HookSlots[899];
            if (b != null)
            {
                b(c, m);
                // Returning here keeps MCRD_savefile_Orig from also running once a hook has
                // handled the call.
                return;
            }
            MCRD_savefile_Orig(c, m);
        }
    }
}
