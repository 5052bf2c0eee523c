using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Bios;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // Auto-generated per-function hook slots (single-cast). Only methods marked with [HookSlot] are hookable.
    public static readonly System.Action<CpuContext, IMemory>[] __HookSlots = new System.Action<CpuContext, IMemory>[2626];
}
