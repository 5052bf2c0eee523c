/*
 * Holds one table of 1153 delegate slots; a non-null entry replaces the method bound to that slot
 * index.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class nfs4_front {
        public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[1153];
    }
}
