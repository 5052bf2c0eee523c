using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // Hook slots: Action delegate per function.
    // Each is an Action<CpuContext, IMemory> (null when no hooks).
    public static readonly System.Action<CpuContext, IMemory>[] __HookSlots = new System.Action<CpuContext, IMemory>[3148];

}
