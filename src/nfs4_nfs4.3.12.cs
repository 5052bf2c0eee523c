using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// With 2626 slots, 0xA41 (2625) is the highest valid index.
    /// </summary>
    public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[2626];
}
