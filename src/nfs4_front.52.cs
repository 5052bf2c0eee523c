using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Wine;
using RecompOne.Runtime.Controller.Events;
using RecompOne.Runtime.Controller.Events.Backends;
using RecompOne.Runtime.Framebuffers;
using RecompOne.Runtime.Input;
using RecompOne.Runtime.Memory.Access;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.PS1Gpu;
using RecompOne.Runtime.PS1Gpu.Managers;
using RecompOne.Runtime.Rom;
using RecompOne.Runtime.Runner;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Indexed by each routine's HookSlot number. A non-null entry replaces that routine
        /// entirely, and a null entry runs its _Orig body.
        /// </summary>
        public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[32768];
	}
}
