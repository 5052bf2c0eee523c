using System;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    // Struct-agnostic hook slots.
    // Games declare __HookSlots[index] and decorate their Orig/detour functions with
    // [HookSlot(index)].
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Slots start null, meaning no detour; valid indices are 0 through 32767.
        /// </summary>
        public static readonly Action<CpuContext, RecompOne.Runtime.Memory.IMemory>[] __HookSlots = new Action<CpuContext, RecompOne.Runtime.Memory.IMemory>[32768];
    }
}
