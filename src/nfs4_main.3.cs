/*
 * Holds the hook table every HookSlot(n) wrapper checks before falling back to its _Orig body.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

public static partial class nfs4_main
{
    /// <summary>
    /// There are 32768 entries, all null until set.
    /// </summary>
    public static readonly Action<CpuContext, IMemory>[] __HookSlots = new Action<CpuContext, IMemory>[32768];

}
