/*
 * Two entry points dispatch through numbered hook slots: each runs the handler stored in
 * __HookSlots if one is set, and otherwise falls through to its _Orig body. func_800206D4_Orig
 * writes the 16-bit value 30 at A0 + 0x84 and leaves 30 in V0, mirroring both steps into PGXP
 * tracking when that is enabled.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        [HookSlot(243)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800206D4(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? __HookSlot = __HookSlots[243];
            // A set handler replaces the body completely, and the return keeps _Orig from also
            // running.
            if (__HookSlot != null) { __HookSlot(c, m); return; }
            func_800206D4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800206D4_Orig(CpuContext c, IMemory m) {
            var sm = (PSMemory)m;
            c.V0 = 0x1Eu;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V0 is 0x1E (30), so masking to 16 bits still stores 30 as a halfword.
            sm.WriteU16(c.A0 + 0x84u, (ushort)(c.V0 & 0xFFFFu));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x84u, c.V0);
        }
        [HookSlot(244)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOn__17tUserNameMenuItem(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? __HookSlot = __HookSlots[244];
            // Slot 244 works the same way, falling back to TransitionOn__17tUserNameMenuItem_Orig
            // when empty.
            if (__HookSlot != null) { __HookSlot(c, m); return; }
            TransitionOn__17tUserNameMenuItem_Orig(c, m);
        }
    }
}
