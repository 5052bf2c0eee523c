using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System;
using System.Collections.Concurrent;
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;


public static partial class nfs4_nfs4
{
    /// <summary>
    /// Indexed by the HookSlot number, 0 to 2625. A null entry runs the original routine.
    /// </summary>
    public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[2626];

}
