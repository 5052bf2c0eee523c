using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>Slot-indexed dispatch table; null entries mean "use the original body".</summary>
        public static readonly System.Action<CpuContext, IMemory>[] __HookSlots = new System.Action<CpuContext, IMemory>[5767];
    }
}
