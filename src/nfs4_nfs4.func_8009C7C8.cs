/*
 * Routes func_8009C7C8 to the delegate in hook slot 919 if one is set, otherwise to
 * func_8009C7C8_Orig, passing the same context and memory either way.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [RecompOne.Runtime.Modding.HookSlot(919)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8009C7C8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> target;
            target = Recompiled.nfs4_nfs4.__HookSlots[919];
            if (target != null)
            {
                target(c, m);
                // Returning here makes the hook replace func_8009C7C8_Orig entirely instead of
                // running before it.
                return;
            }

            Recompiled.nfs4_nfs4.func_8009C7C8_Orig(c, m);
        }
    }
}
