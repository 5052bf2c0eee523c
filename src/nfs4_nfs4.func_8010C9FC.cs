/*
 * Waits on two status bits relative to a base in V1, then acts on a code address read from 0xDFFC.
 * If bit 0x80 at V1+0x1074 is clear, it returns at once. Otherwise it polls V1+0x1044 until that
 * bit clears, then reads the stored address and acts on it: it re-reads, re-waits, restarts,
 * returns or dispatches, depending on the value. The caller must set V1, because every status read
 * is relative to it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>Checks bit 0x80 at v1+0x1074, waits while it is set at v1+0x1044, then continues at the address stored at 0xDFFC. 0x8010C9FC.</summary>
public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2605)]
    public static void func_8010C9FC(CpuContext c, IMemory m) {
        var _h = __HookSlots[2605];
        if (_h != null) { _h(c, m); return; }
        func_8010C9FC_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C9FC_Orig(CpuContext c, IMemory m) {
        var M = (PSMemory)m;
        while (true) {
            // This bit is checked again on each restart, which the value 0x8010D658 triggers
            // below.
            c.V0 = M.ReadU32(c.V1 + 0x1074u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x1074u, c.V0);
            { uint _os0 = c.V0; c.V0 = c.V0 & 0x80u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)128, c.V0, _os0); }
            if (c.V0 == 0u) return;
            uint target;
            while (true) {
                // Interrupts are polled on every pass of the wait, so the loop never spins without
                // servicing them.
                Interrupts.Poll(c, m);
                c.V0 = M.ReadU32(c.V1 + 0x1044u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x1044u, c.V0);
                { uint _os1 = c.V0; c.V0 = c.V0 & 0x80u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)128, c.V0, _os1); }
                // The bit is still set, so keep waiting.
                if (c.V0 != 0u) continue;
                do {
                    c.V0 = 0x10000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // 0x10000 - 0x2004 = 0xDFFC. The word there is re-read for as long as it
                    // equals 0x8010D680.
                    c.V0 = M.ReadU32(c.V0 - 0x2004u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 0x2004u, c.V0);
                    target = c.V0;
                } while (target == 0x8010D680u);
                // If the value is 0x8010D66C, the wait on the 0x1044 bit starts over; any other
                // value leaves the inner loop.
                if (target != 0x8010D66Cu) break;
            }
            // A value of 0x8010D658 restarts from the 0x1074 check, and 0x8010D694 returns without
            // a call.
            if (target == 0x8010D658u) continue;
            if (target == 0x8010D694u) return;
            // Any other stored value is treated as a code address and called, with V0 still
            // holding it.
            Dispatcher.Call(c, m, c.V0);
            return;
        }
    }
}
