using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

#nullable disable
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1201)]
        public static void Replay_LoadCameraFile__Fv(CpuContext c, IMemory m)
        {
            var _hookDelegate = __HookSlots[1201];
            if (_hookDelegate != null) {
                _hookDelegate(c, m);
                return;
            }
            Replay_LoadCameraFile__Fv_Orig(c, m);
        }
    }
}
