using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// With 1794 slots, 0x701 (1793) is the highest valid index.
    /// </summary>
    public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[1794];
}
