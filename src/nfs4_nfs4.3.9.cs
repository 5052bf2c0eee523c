using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    // Hookable entry slots — one per JAL target (and function entry).
    // Set `nfs4_nfs4.__HookSlots[slot] = (c, m) => { ...; ..._Orig(c, m); ...; }`
    // to override a function; reset to null to restore the original.
    public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[0x60000];
}
