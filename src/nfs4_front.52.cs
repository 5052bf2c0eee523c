/*
 * Holds the shared table of 32768 optional delegates that hooked entry points check before falling
 * back to their _Orig bodies.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[32768];
	}
}
