/*
 * Calls largestunused and stores the 32-bit value it leaves in V0 at GP+5248, wrapping the call in
 * a 24-byte stack frame that preserves the caller's RA. When Pgxp CPU tracking is on, each guest
 * register change is followed by the matching Pgxp call with register numbers (29 is SP, 31 is RA,
 * 2 is V0).
 */
using System.Runtime.CompilerServices;
using Recompiled;
using static Recompiled.nfs4_nfs4;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Loading_GetInitialMemory__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory) m;
            uint source;
            
            source = c.SP;
            c.SP = c.SP - 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Addi(29, 29, -24, c.SP, source);
            }
            // RA is saved here because the call below overwrites it, and the reload from SP+16
            // gives the caller back its own value instead of the constant set for the call.
            b.WriteU32(c.SP + 16, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sw(31, c.SP + 16, c.RA);
            }
            c.RA = 2148384500;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Const(31, c.RA);
            }
            largestunused(c, m);
            c.RA = b.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Lw(31, c.SP + 16, c.RA);
            }
            b.WriteU32(c.GP + 5248, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Sw(2, c.GP + 5248, c.V0);
            }
            source = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                Addi(29, 29, 24, c.SP, source);
            }
        }
    }
}
