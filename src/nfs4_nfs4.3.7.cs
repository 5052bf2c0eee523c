/*
 * Holds 4096 replaceable handler slots, indexed by hook slot number; each slot starts null.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    public static readonly System.Action<CpuContext, IMemory>[] __HookSlots = new System.Action<CpuContext, IMemory>[0x1000];
}
