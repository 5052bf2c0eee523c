/*
 * Runs a replacement handler from hook slot 190 if one is set, otherwise the built-in
 * implementation, passing the same CPU context and memory either way.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(190)]
        public static void HighExecute__15AIHigh_Opponent(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The slot is read once into a local, so the null check and the call use the same
            // delegate even if the slot is reassigned meanwhile.
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> t = __HookSlots[190];
            if (t != null) {
                // A registered hook fully replaces the default, so returning here keeps this
                // method from also running the default body.
                t(c, m);
                return;
            }
            HighExecute__15AIHigh_Opponent_Orig(c, m);
        }
        
    }
}
