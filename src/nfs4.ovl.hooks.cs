// AUTO-GENERATED — DO NOT EDIT.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

/// <summary>Auto-generated OVL hook-slot dispatch table.</summary>
public static partial class nfs4_front
{
    public static readonly Action<CpuContext, RecompOne.Runtime.Memory.IMemory>[] __HookSlots = new Action<CpuContext, RecompOne.Runtime.Memory.IMemory>[1024];
}
