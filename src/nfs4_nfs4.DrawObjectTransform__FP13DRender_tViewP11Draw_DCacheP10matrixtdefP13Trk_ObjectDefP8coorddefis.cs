/*
 * Dispatches one entry point either to a handler installed in hook slot 1399 or, when none is set,
 * to its default implementation.
 */
namespace Recompiled;

#pragma warning disable RCP001

using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

public static partial class nfs4_nfs4
{
/// <summary>
/// The slot is read once into a local. A non-null handler gets the same CPU context and memory and
/// fully replaces the default _Orig call.
/// </summary>
[HookSlot(1399)][MethodImpl(MethodImplOptions.NoInlining)] public static void DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis(CpuContext c, IMemory m) { var __t = __HookSlots[1399]; if (__t != null) { __t(c, m); return; }; DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis_Orig(c, m); }

}
