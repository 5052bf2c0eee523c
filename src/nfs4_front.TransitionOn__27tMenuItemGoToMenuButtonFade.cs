/*
 * Hook-slot dispatchers for slots 170 and 171 call a registered mod hook or, when none is set, the
 * matching _Orig method. TransitionOn's _Orig writes fixed halfwords into the object at A0.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(170)]
        public static void TransitionOn__27tMenuItemGoToMenuButtonFade(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so installing or clearing a hook takes effect on the
            // next call.
            var hook = __HookSlots[170];
            if (hook != null)
            {
                // Hook exists; call the hook, allowing the mod to determine if the original should run
                hook(c, m);
            }
            else
            {
                // No hook exists; call the original
                TransitionOn__27tMenuItemGoToMenuButtonFade_Orig(c, m);
            }
        }

        /// <param name="c">CPU context</param>
        /// <param name="m">Memory</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOn__27tMenuItemGoToMenuButtonFade_Orig(CpuContext c, IMemory m)
        {
            // Throws InvalidCastException unless m is a PSMemory.
            var mem = (PSMemory)m;
            unchecked
            {
                c.V0 = 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((c.A0 + 0x20), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.A0 + 0x20), c.V0);
                // Only the low 16 bits are stored, 0xFFE2, which is -30 as a signed halfword.
                c.V0 = 0xFFFFFFE2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((c.A0 + 0x22), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.A0 + 0x22), c.V0);
                // Clears the halfwords at +8 and +0x28.
                mem.WriteU16((c.A0 + 0x8), (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.A0 + 0x8), 0x0);
                mem.WriteU16((c.A0 + 0x28), (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.A0 + 0x28), 0x0);
            }
        }

        /// <param name="c">CPU context</param>
        /// <param name="m">Memory</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(171)]
        public static void TransitionIsFinished__27tMenuItemGoToMenuButtonFade(CpuContext c, IMemory m)
        {
            // When a hook is present the original is not called here; the hook decides.
            var hook = __HookSlots[171];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                TransitionIsFinished__27tMenuItemGoToMenuButtonFade_Orig(c, m);
            }
        }
    }
}
