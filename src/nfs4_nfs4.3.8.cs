/*
 * Holds 4867 replaceable handlers indexed by slot number; a non-null entry runs instead of that
 * function's own body.
 */
using System;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using Recompiled;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[4867];
}
