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
        [HookSlot(169)]
        public static void func_8001C3BC(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so installing or removing a hook takes effect on the
            // next call.
            var hook = __HookSlots[169];
            if (hook != null)
            {
                // Hook exists; call the hook, allowing the mod to determine if the original should run
                hook(c, m);
            }
            else
            {
                // No hook exists; call the original
                func_8001C3BC_Orig(c, m);
            }
        }

        /// <param name="c">CPU context</param>
        /// <param name="m">Memory</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001C3BC_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            unchecked
            {
                // This stores 30 (0x1E) in the halfword at A0+0x22, where TransitionOn stores -30.
                c.V0 = 0x1E;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((c.A0 + 0x22), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.A0 + 0x22), c.V0);
            }
        }
    }
}
