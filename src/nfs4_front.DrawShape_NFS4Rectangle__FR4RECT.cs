/*
 * Routes slot 845 drawing calls through __HookSlots, running a registered hook instead of the
 * _Orig routine when one exists.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static unsafe partial class nfs4_front
    {
        // symbol=DrawShape_NFS4Rectangle__FR4RECT slot=845
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(845)]
        public static void DrawShape_NFS4Rectangle__FR4RECT(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[845];
            // The early return keeps the hook and _Orig from both running, so a hook fully
            // replaces the original.
            if (__hook != null) { __hook(c, m); return; } DrawShape_NFS4Rectangle__FR4RECT_Orig(c, m);
        }
    }
}
